using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WindowsPhone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WhatWord.Tests
{
    /// <summary>Plays the app through the phone stand-in, as a player does.</summary>
    internal static class Phone
    {
        /// <summary>Starts the app as the phone does; a new game begins with an empty isolated storage.</summary>
        public static void Start(bool newGame = true)
        {
            if (newGame) IsolatedStorageFile.GetUserStoreForApplication().Remove();
            Device.Start(new App());
        }

        public static T Find<T>(string name) => (T)Device.Frame.Content.FindName(name);

        public static bool Tap(string name) => Device.Tap(Find<FrameworkElement>(name));

        /// <summary>Chooses album and level by their place in the lists.</summary>
        public static void OpenLevel(int album, int level)
        {
            Assert.True(Device.Select(Find<ListBox>("AlbumsList"), album));
            Assert.True(Device.Select(Find<ListBox>("LevelsList"), level));
        }

        public static Button[] Tiles => Enumerable.Range(1, 14).Select(i => Find<Button>("b" + i)).ToArray();

        public static Button[] Shown(char letter) => Tiles.Where(b => (char)b.Content == letter && b.Opacity == 1).ToArray();

        /// <summary>Taps, for each letter, the first tile that shows it.</summary>
        public static void Spell(string letters)
        {
            foreach (var letter in letters) Assert.True(Device.Tap(Shown(letter)[0]));
        }

        public static string Coins => Find<TextBlock>("TxtCoins").Text;
    }
}
