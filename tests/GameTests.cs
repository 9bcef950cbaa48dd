/*
 * Plays the game from its first page through Device and checks what each page shows, what Progress
 * saved and the coin total. Every test begins with Start, then drives the pages with list choices,
 * taps and the Back key, and asserts on elements found by name. Storyboards end only when
 * Device.Tick runs, so the picture test ticks between taps.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using WhatWord.Pages;
using WhatWord.Utils;
using WindowsPhone;
using Xunit;
using static WhatWord.Tests.Phone;

namespace WhatWord.Tests
{
    /// <summary>The game, played from its first page through the phone stand-in.</summary>
    public class GameTests
    {
        [Fact]
        public void ChoosingAnAlbumAndALevelShowsTheLevelsWord()
        {
            Start();
            Assert.True(Device.Select(Find<ListBox>("AlbumsList"), 0));
            // AlbumPage shows each level as Lvl minus (Id - 1) * 10, kept to 1 to 10, so the first
            // album must hold levels 1 to 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, Find<ListBox>("LevelsList").ItemsSource.Cast<int>());
            Assert.True(Device.Select(Find<ListBox>("LevelsList"), 0));

            Assert.Equal("Уровень 1", Find<TextBlock>("TxtLevel").Text);
            Assert.Equal("$0", Coins);
            Assert.Equal("/assets/pictures/cat_4.jpg", Find<Image>("Image4").Source.UriSource.OriginalString);
            // Of the slots w1 to w10, exactly three are shown, one for each letter of КОТ.
            Assert.Equal(3, Enumerable.Range(1, 10).Count(i => Find<Button>("w" + i).Visibility == Visibility.Visible));
            Assert.All("КОТ", letter => Assert.NotEmpty(Shown(letter)));
        }

        [Fact]
        public void BackReturnsToTheLevelsAndTheSecondAlbumHasItsOwn()
        {
            Start();
            OpenLevel(0, 0);
            Assert.True(Device.Back());
            // Choosing the same level again works only because AlbumPage cleared its selection;
            // ListBox raises no event for an unchanged value.
            Assert.True(Device.Select(Find<ListBox>("LevelsList"), 0));
            Assert.IsType<WordPage>(Device.Frame.Content);

            Device.Back();
            Device.Back();
            OpenLevel(1, 0);
            // For the second album _firstLvl is 10, so its level 1 is the word with Lvl 11.
            Assert.Equal("Уровень 1", Find<TextBlock>("TxtLevel").Text);
            Assert.Equal("/assets/pictures/water_1.jpg", Find<Image>("Image1").Source.UriSource.OriginalString);
            Device.Back();
            Device.Back();
            // Only SetPage is left, so Back returns false.
            Assert.False(Device.Back());
        }

        [Fact]
        public void TheRightAnswerIsSavedAndRewarded()
        {
            Start();
            OpenLevel(0, 0);
            Spell("КОТ");

            // Word Id 1 must be the first level's word, КОТ.
            Assert.True(Progress.GetWordProgress(1).IsAnswered);
            Assert.Equal("$" + GameSettings.WORD_REWARD, Coins);
            Assert.Equal(Visibility.Visible, Find<Border>("btnNextlvl").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<FrameworkElement>("lettersPanel").Visibility);
        }

        [Fact]
        public void AWrongAnswerShowsTheMessageAndSavesNothing()
        {
            Start();
            OpenLevel(0, 0);
            // MessageBox writes its caption and text to the console, so the output is captured and
            // restored before the asserts.
            var output = new StringWriter();
            var console = Console.Out;
            Console.SetOut(output);
            Spell("ТОК");
            Console.SetOut(console);

            Assert.Contains("Неправильное слово! Повторите попытку!", output.ToString());
            Assert.False(Progress.GetWordProgress(1).IsAnswered);
            Assert.Equal("$0", Coins);
            Assert.Equal(Visibility.Collapsed, Find<Border>("btnNextlvl").Visibility);
        }

        [Fact]
        public void TappingAFilledSlotGivesItsTileBack()
        {
            Start();
            OpenLevel(0, 0);
            var tile = Shown('К')[0];
            Device.Tap(tile);
            Assert.Equal("К", Find<Button>("w1").Content);
            Assert.False(tile.IsEnabled);

            Assert.True(Tap("w1"));
            Assert.Equal("", Find<Button>("w1").Content);
            Assert.Equal(1, tile.Opacity);
            Assert.True(tile.IsEnabled);
        }

        [Fact]
        public void OpenLetterCostsTwentyAndFillsTheNextSlot()
        {
            Start();
            // One coin short of the price: the button is dim and a tap leaves w1 empty.
            Progress.UpdateTotalMoney(GameSettings.OPEN_LETTER_PRICE - 1);
            OpenLevel(0, 0);
            Assert.True(Find<Button>("btnOpenLetter").Opacity < 1);
            Tap("btnOpenLetter");
            Assert.Equal("", Find<Button>("w1").Content);

            Device.Back();
            // Adding 1 makes the total exactly the price; reopening the level builds a new page.
            // After the purchase the total is price - 1 + 1 - price = 0.
            Progress.UpdateTotalMoney(1);
            Assert.True(Device.Select(Find<ListBox>("LevelsList"), 0));
            // Counted first, so the check below needs only one fewer К tile, whatever the count.
            var tilesOfK = Shown('К').Length;
            Tap("btnOpenLetter");

            Assert.Equal('К', Find<Button>("w1").Content);
            Assert.False(Find<Button>("w1").IsEnabled);
            Assert.Equal(tilesOfK - 1, Shown('К').Length);
            Assert.Equal("$0", Coins);
        }

        [Fact]
        public void DeleteLettersCostsFiftyAndHidesTilesNotInTheAnswer()
        {
            Start();
            Progress.UpdateTotalMoney(GameSettings.DELET_LETTERS_PRICE - 1);
            OpenLevel(0, 0);
            Tap("btnDeleteLetter");
            Assert.Equal(14, Tiles.Count(b => b.Opacity == 1));

            Device.Back();
            Progress.UpdateTotalMoney(1);
            Assert.True(Device.Select(Find<ListBox>("LevelsList"), 0));
            Tap("btnDeleteLetter");

            // After the purchase, a tile is at full opacity exactly when its letter is К, О or Т.
            Assert.All(Tiles, b => Assert.Equal("КОТ".Contains((char)b.Content), b.Opacity == 1));
            Assert.Equal("$0", Coins);
        }

        [Fact]
        public void APictureZoomsOnTopAndBack()
        {
            Start();
            OpenLevel(0, 0);
            var picture = Find<Border>("picture2");
            var close = Find<Storyboard>("picture1AnimationClose");

            Tap("picture2");
            Assert.Equal(1, picture.GetValue(Canvas.ZIndexProperty));
            // Tapped again before any Tick, the closing storyboard does not begin.
            Tap("picture2");
            Assert.Equal(ClockState.Stopped, close.GetCurrentState());

            // Tick ends the running storyboards; a tap then begins the close, and a second Tick
            // returns picture2 to ZIndex 0.
            Device.Tick();
            Tap("picture2");
            Assert.Equal(ClockState.Active, close.GetCurrentState());
            Device.Tick();
            Assert.Equal(0, picture.GetValue(Canvas.ZIndexProperty));
        }

        [Fact]
        public void NextLoadsTheLevelsNextWordThenReturnsToTheLevels()
        {
            Start();
            // Level index 1 is level 2, answered here as МОЛОКО and then ДОМ.
            OpenLevel(0, 1);
            Spell("МОЛОКО");
            Tap("btnNextlvl");
            Assert.Equal(3, Enumerable.Range(1, 10).Count(i => Find<Button>("w" + i).Visibility == Visibility.Visible));
            Assert.Equal(Visibility.Collapsed, Find<Border>("btnNextlvl").Visibility);

            Spell("ДОМ");
            Tap("btnNextlvl");
            // After the level's last word, Next leads back to AlbumPage.
            Assert.IsType<AlbumPage>(Device.Frame.Content);
        }

        [Fact]
        public void WhatWasWonLastsToTheNextRun()
        {
            Start();
            OpenLevel(0, 0);
            Spell("КОТ");

            // The reward and the answered word must outlast this second Start; Progress keeps both
            // in isolated storage files.
            Start(newGame: false);
            OpenLevel(0, 0);
            Assert.Equal("$" + GameSettings.WORD_REWARD, Coins);
            // An answered word reopens with its slots spelling КОТ, w1 disabled and the letter
            // tiles hidden.
            Assert.Equal("КОТ", string.Concat(Enumerable.Range(1, 3).Select(i => Find<Button>("w" + i).Content)));
            Assert.False(Find<Button>("w1").IsEnabled);
            Assert.Equal(Visibility.Collapsed, Find<FrameworkElement>("lettersPanel").Visibility);
        }
    }
}
