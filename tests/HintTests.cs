/*
 * Drives the app from a fresh store: each test funds coins, opens a level by list position, taps
 * hint buttons, then checks progress, coins, tile opacity or navigation.
 */
using System.Linq;
using System.Windows;
using WhatWord.Pages;
using WhatWord.Utils;
using WindowsPhone;
using Xunit;
using static WhatWord.Tests.Phone;

namespace WhatWord.Tests
{
    /// <summary>The hints' rules, each case a fault once seen.</summary>
    public class HintTests
    {
        [Fact]
        public void AWordFilledByHintsIsSavedAsAnswered()
        {
            Start();
            // This is exactly enough for three letter hints, one for each letter of КОТ.
            Progress.UpdateTotalMoney(3 * GameSettings.OPEN_LETTER_PRICE);
            OpenLevel(0, 0);
            for (int i = 0; i < 3; i++) Tap("btnOpenLetter");

            Assert.True(Progress.GetWordProgress(1).IsAnswered);
            // The balance goes 3×price, then minus three hint prices, then plus one reward, so
            // only the reward remains.
            Assert.Equal("$" + GameSettings.WORD_REWARD, Coins);
            Tap("btnNextlvl");
            Assert.IsType<AlbumPage>(Device.Frame.Content);
        }

        [Fact]
        public void DeletedTilesStayHiddenAfterAnOpenLetter()
        {
            Start();
            Progress.UpdateTotalMoney(GameSettings.DELET_LETTERS_PRICE + GameSettings.OPEN_LETTER_PRICE);
            OpenLevel(0, 0);
            Tap("btnDeleteLetter");
            Tap("btnOpenLetter");

            // Tiles the delete hint hid, whose letters are not in КОТ, must stay at opacity 0.
            Assert.All(Tiles.Where(b => !"КОТ".Contains((char)b.Content)), b => Assert.Equal(0, b.Opacity));
        }

        [Fact]
        public void EachHintOfARepeatedLetterHidesItsOwnTileAndItsSlotStaysFixed()
        {
            Start();
            Progress.UpdateTotalMoney(4 * GameSettings.OPEN_LETTER_PRICE);
            OpenLevel(0, 1);
            var tilesOfO = Shown('О').Length;
            for (int i = 0; i < 4; i++) Tap("btnOpenLetter");

            // Two fewer visible О tiles and four hidden tiles mean each hint hid a separate tile.
            Assert.Equal(tilesOfO - 2, Shown('О').Length);
            Assert.Equal(4, Tiles.Count(b => b.Opacity == 0));
            // Slot w1 must refuse the tap, so the hinted letter stays.
            Assert.False(Tap("w1"));
        }
    }
}
