/*
 * Runs one puzzle screen. It shows four pictures for the current word, up to ten answer slots
 * (w1–w10) and fourteen letter tiles (b1–b14) that mix the answer's letters with random filler
 * letters. Tapping a tile moves its letter into the leftmost empty slot and stores the tile number
 * in that slot's Tag, and tapping a slot clears it and shows that tile again. Three collections
 * are kept in step with the buttons: _openWordLetters holds the slot letters, _openLetters the
 * hint-filled slots and _closedTiles the tiles hidden by hints. A correct full word is saved
 * through Progress and the next-level button replaces the tiles; that button then loads another
 * unanswered word of the same level, or goes back when none is left.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using WhatWord.Models.Word;
using WhatWord.Resources;
using System.Windows.Threading;
using WhatWord.Utils;
using System.Linq;
using WhatWord.Library;

namespace WhatWord.Pages
{
    public partial class WordPage : PhoneApplicationPage
    {
        /// <summary>
        /// Letter tile numbers (1-14) hidden by the open-letter and delete-letters hints;
        /// RefreshLettersState leaves these tiles hidden.
        /// </summary>
        private List<int> _closedTiles = new List<int>();
        /// <summary>
        /// Word being played; every Init method and handler reads it, so it must be set before
        /// LoadWord's steps run.
        /// </summary>
        private Word _currentWord;
        /// <summary>
        /// 1-based slot that the last tapped tile filled, or -1 when no slot was empty.
        /// </summary>
        private int _currentLetterPosition = 1;
        /// <summary>
        /// Shuffled tile letters, where index i-1 belongs to tile b{i}; RefreshLettersState
        /// restores tile contents from here.
        /// </summary>
        private char[] _letters;
        /// <summary>
        /// 1-based slot positions filled by the open-letter hint; ShowWordPanel skips them when
        /// resetting, and RefreshLettersState keeps their letters.
        /// </summary>
        private List<int> _openLetters = new List<int>();
        /// <summary>
        /// Coin total as last returned by Progress.UpdateTotalMoney.
        /// </summary>
        int _money;
        /// <summary>
        /// Number of hint-filled slots. Hints fill from the left, so this is also the 0-based index
        /// of the next slot a hint opens.
        /// </summary>
        int _openLetterCount;
        /// <summary>
        /// Letter in each answer slot, with '\0' meaning empty; its length equals the answer
        /// length.
        /// </summary>
        char[] _openWordLetters;

        public WordPage()
        {
            InitializeComponent();
            _currentWord = Navigation.Word;
            LoadWord(_currentWord);
        }

        public void InitMoney()
        {
            // A change of zero refreshes the displayed total without spending.
            InitMoney(0);
        }

        public void InitMoney(int money)
        {
            // UpdateTotalMoney takes a signed change, and the hints pass their negative price.
            _money = Progress.UpdateTotalMoney(money);
            TxtCoins.Text = "$" + _money;
        }

        public void InitHelpers()
        {
            // Example with prices 20 and 50: 30 coins enables only open-letter, 60 coins enables
            // both, and 10 coins enables neither.
            var money = Progress.GetTotalMoney();
            // The click handlers spend only when opacity is exactly 1.
            if (money < GameSettings.OPEN_LETTER_PRICE)
            {
                btnOpenLetter.Opacity = .5;
                btnDeleteLetter.Opacity = .5;
            }
            else if (money < GameSettings.DELET_LETTERS_PRICE)
            {
                btnOpenLetter.Opacity = 1;
                btnDeleteLetter.Opacity = .5;
            }
            else
            {
                btnOpenLetter.Opacity = 1;
                btnDeleteLetter.Opacity = 1;
            }
        }

        public void LoadWord(Word word)
        {
            _currentWord = word;
            // Shows Lvl within its group of ten, with the localized word first: Lvl 23 shows 3,
            // and Lvl 20 shows 10 instead of 0.
            TxtLevel.Text = string.Format("{1} {0}", word.Lvl % 10 == 0 ? 10 : word.Lvl % 10, AppResources.Level);
            InitPictures();
            InitLetters();
            InitHelpers();
            InitMoney();
        }

        public void ShowNextLvl()
        {
            InitMoney();

            lettersPanel.Visibility = Visibility.Collapsed;
            btnNextlvl.Visibility = Visibility.Visible;
        }

        public void HideNextLvl()
        {
            lettersPanel.Visibility = Visibility.Visible;
            btnNextlvl.Visibility = Visibility.Collapsed;
        }

        private void BtnResumeGame_OnTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Null means every word of this level is answered, so the page returns to the previous
            // one.
            var newWord = GetNextWord(_currentWord);
            if (newWord == null)
            {
                NavigationService.GoBack();

            }
            else
            {
                _currentWord = newWord;
                LoadWord(newWord);
                HideNextLvl();
            }
        }

        /// <summary>
        /// Considers only unanswered words with the same Lvl. It takes the first one in WordItems
        /// order whose Id is greater than the current Id, or wraps to the first one. With
        /// unanswered Ids 2, 5, 8: current 5 gives 8, and current 8 gives 2.
        /// </summary>
        private Word GetNextWord(Word currentWord)
        {
            var words = WordsSingletone.WordItems.Where(w => w.Lvl == currentWord.Lvl && !w.WordProgress.IsAnswered);
            if (!words.Any()) return null;
            var nextWord = words.FirstOrDefault(w => w.Id > currentWord.Id);
            if (nextWord != null) return nextWord;

            return words.FirstOrDefault();
        }

        public void InitPictures()
        {
            // Each picture is a relative asset path built from ImageTitle plus the suffixes _1 to
            // _4.
            Image1.Source = new BitmapImage(new Uri("/assets/pictures/" + _currentWord.ImageTitle + "_1.jpg", UriKind.Relative));
            Image2.Source = new BitmapImage(new Uri("/assets/pictures/" + _currentWord.ImageTitle + "_2.jpg", UriKind.Relative));
            Image3.Source = new BitmapImage(new Uri("/assets/pictures/" + _currentWord.ImageTitle + "_3.jpg", UriKind.Relative));
            Image4.Source = new BitmapImage(new Uri("/assets/pictures/" + _currentWord.ImageTitle + "_4.jpg", UriKind.Relative));
        }

        public void InitLetters()
        {
            // Per-word state is cleared so hints and placements from the previous word don't carry
            // over; the new char array starts all '\0', meaning all slots are empty.
            _openLetters = new List<int>();
            _closedTiles = new List<int>();
            _openWordLetters = new char[_currentWord.Answer.Length];
            _openLetterCount = 0;

            // Runs after _openLetters is cleared, so every slot is reset for the new word.
            ShowWordPanel();
            if (!_currentWord.WordProgress.IsAnswered)
            {
                _letters = WordHelper.GetLetters(_currentWord.Answer);

                // Assumes GetLetters returns exactly LETTERS_COUNT letters, one per tile b1-b14.
                for (int i = 1; i <= GameSettings.LETTERS_COUNT; i++)
                {
                    var bt = FindName("b" + i) as Button;
                    bt.Content = _letters[i - 1];
                    bt.Opacity = 1;
                    bt.IsEnabled = true;
                }
            }
            else
            {
                // An answered word already shows its answer in the slots through ShowWordPanel, so
                // only the tiles are hidden.
                lettersPanel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Undoes the player's own placements. It empties every slot that is not hint-filled and
        /// shows again every tile that is not hidden by a hint.
        /// </summary>
        public void RefreshLettersState()
        {
            ShowWordPanel();
            for (int i = 0; i < _currentWord.Answer.Length; i++)
            {
                if (!_openLetters.Contains(i+1))
                {
                    _openWordLetters[i] = '\0';
                }
            }

            for (int i = 1; i <= GameSettings.LETTERS_COUNT; i++)
            {
                if (!_closedTiles.Contains(i))
                {
                    var bt = FindName("b" + i) as Button;
                    bt.Content = _letters[i - 1];
                    bt.Opacity = 1;
                    bt.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Reveals the next answer letter from the left in a gray, disabled slot, then hides one
        /// tile that holds that letter. For the answer "CAT" after two hints, _openLetterCount is
        /// 2, so w3 gets 'T' and the count becomes 3, which completes the word.
        /// </summary>
        public void OpenLetter()
        {
            var bt = FindName("w" + (_openLetterCount + 1)) as Button;
            bt.Background = new SolidColorBrush(Colors.DarkGray);
            bt.IsEnabled = false;
            _openLetters.Add(_openLetterCount+1);
            bt.Content = _currentWord.Answer[_openLetterCount];
            _openWordLetters[_openLetterCount] = _currentWord.Answer[_openLetterCount];
            _openLetterCount++;

            // When the hints fill the whole word it is saved as answered and the next-level view
            // opens.
            if (_openLetterCount == _currentWord.Answer.Length)
            {
                Progress.UpdateWordProgress(new WordProgress { WordId = _currentWord.Id, IsAnswered = true });
                ShowNextLvl();
            }

            for (int i = 1; i <= GameSettings.LETTERS_COUNT; i++)
            {
                var bt1 = FindName("b" + i) as Button;
                // Tile contents are boxed chars taken from _letters. After the increment,
                // _openLetterCount-1 indexes the letter just revealed.
                var letter = (char)bt1.Content;
                // Hides only the first tile still shown that holds the revealed letter, since the
                // answer may repeat a letter.
                if (!_closedTiles.Contains(i) && letter.Equals(_currentWord.Answer[_openLetterCount-1]))
                {
                    _closedTiles.Add(i);
                    bt1.Opacity = 0;
                    bt1.IsEnabled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Hides every tile whose letter occurs nowhere in the answer and records it in
        /// _closedTiles, so RefreshLettersState keeps it hidden. Surplus copies of answer letters
        /// stay: for "CAT" with tiles C, A, T, X, A, only X is hidden.
        /// </summary>
        public void DeleteLetters()
        {
            for (int i = 1; i <= GameSettings.LETTERS_COUNT; i++)
            {
                var bt1 = FindName("b" + i) as Button;
                var letter = (char)bt1.Content;
                if (!_currentWord.Answer.Contains(letter))
                {
                    _closedTiles.Add(i);
                    bt1.Opacity = 0;
                    bt1.IsEnabled = false;
                }
            }
        }

        private void ShowWordPanel()
        {
            // The first pass resets and collapses all ten slots except hint-filled ones, which
            // keep their letter, color and disabled state.
            for (int i = 1; i <= GameSettings.MAX_WORD_LETTERS_COUNT; i++)
            {
                if (!_openLetters.Contains(i))
                {
                    var bt = FindName("w" + i) as Button;
                    bt.Content = "";
                    bt.Tag = null;
                    bt.IsEnabled = true;
                    bt.Background = new SolidColorBrush(Colors.Black);
                    bt.Visibility = Visibility.Collapsed;
                    bt.IsEnabled = false;
                }
            }

            // The second pass makes only the first Answer.Length slots visible. An answered word
            // shows its full answer in disabled slots.
            for (int i = 1; i <= _currentWord.Answer.Length; i++)
            {
                var bt = FindName("w" + i) as Button;
                bt.Visibility = Visibility.Visible;
                if (_currentWord.WordProgress.IsAnswered)
                {
                    bt.IsEnabled = false;
                    bt.Content = _currentWord.Answer[i - 1];
                }
                else
                {
                    // Hint-filled slots stay disabled, so their letter can't be taken out.
                    bt.IsEnabled = !_openLetters.Contains(i);
                }
            }
        }

        /// <summary>
        /// Returns the 1-based position of the leftmost '\0' slot, or -1 when all are filled. For
        /// slots C, '\0', T it returns 2.
        /// </summary>
        private int GetFirstEmptyLetter()
        {
            for (int i = 0; i < _currentWord.Answer.Length; i++)
            {
                if (_openWordLetters[i] == '\0')
                {
                    return i + 1;
                }
            }
            return -1;
        }

        private void Letter_OnClick(object sender, RoutedEventArgs e)
        {
            // A tile tap does nothing once every slot is filled.
            _currentLetterPosition = GetFirstEmptyLetter();
            if (_currentLetterPosition != -1)
            {
                var bt = sender as Button;
                bt.Opacity = 0;
                bt.IsEnabled = false;
                // The tile number is the name without its leading 'b', so "b12" gives 12. It is
                // kept in the slot's Tag so WordLetter_OnClick can bring that tile back.
                var letterId = int.Parse(bt.Name.Remove(0, 1));
                var letter = (char)bt.Content;

                (FindName("w" + _currentLetterPosition) as Button).Content = letter.ToString();
                (FindName("w" + _currentLetterPosition) as Button).Tag = letterId;
                _openWordLetters[_currentLetterPosition - 1] = letter;


                // The word is checked only when the last empty slot was just filled. A wrong word
                // stays in place until the player clears slots.
                if (GetFirstEmptyLetter() == -1)
                {
                    // Compares the slot letters as one string against the answer, so the order of
                    // the letters matters.
                    if (_currentWord.Answer.Equals(new string(_openWordLetters)))
                    {
                        Progress.UpdateWordProgress(new WordProgress { WordId = _currentWord.Id, IsAnswered = true });
                        ShowNextLvl();
                    }
                    else
                    {
                        MessageBox.Show(AppResources.TryAgain, AppResources.WrongWord, MessageBoxButton.OK);
                    }
                }
            }
        }

        private void WordLetter_OnClick(object sender, RoutedEventArgs e)
        {
            // The slot number is the name without its leading 'w', so "w3" gives 3. The slot's
            // letter is cleared before the Tag check.
            var id =  int.Parse((sender as Button).Name.Remove(0, 1));
            _openWordLetters[id - 1] = '\0';
            var letterId = (sender as Button).Tag;
            // Tag holds a tile number only for a slot filled from a tile; the visible letter and
            // the tile are restored only then.
            if (letterId != null)
            {
                var bt = FindName("w" + id) as Button;
                bt.Tag = null;
                bt.Content = "";
                var bt1 = FindName("b" + letterId) as Button;
                bt1.Opacity = 1;
                bt1.IsEnabled = true;
            }
        }

        private void BtnOpenLetter_OnClick(object sender, RoutedEventArgs e)
        {
            if (btnOpenLetter.Opacity == 1)
            {
                // Clears the player's placements first, so the slot the hint opens is empty and
                // the tile holding its letter is visible, ready to be hidden. Paying and
                // re-checking affordability come before the reveal.
                RefreshLettersState();
                InitMoney(-GameSettings.OPEN_LETTER_PRICE);
                InitHelpers();
                OpenLetter();

            }
        }

        private void BtnDeleteLetter_OnClick(object sender, RoutedEventArgs e)
        {
            if (btnDeleteLetter.Opacity == 1)
            {
                // Tiles are hidden where they stand, without clearing the slots first, before the
                // price is taken.
                DeleteLetters();
                InitMoney(-GameSettings.DELET_LETTERS_PRICE);
                InitHelpers();

            }
        }

        private void Picture1Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Taps are ignored while either storyboard is running, so an open and a close never
            // overlap.
            if (picture1AnimationOpen.GetCurrentState() == ClockState.Active ||
                picture1AnimationClose.GetCurrentState() == ClockState.Active)
                return;

            var pict = sender as Border;
            // ZIndex 0 means the picture is at rest. It is raised to 1 before opening so the
            // enlarged picture draws above the others.
            if ((int)pict.GetValue(Canvas.ZIndexProperty) == 0)
            {
                pict.SetValue(Canvas.ZIndexProperty, 1);
                picture1AnimationOpen.Stop();
                // The shared storyboard is stopped first so it can be retargeted to the tapped
                // picture.
                Storyboard.SetTarget(picture1AnimationOpen, pict);
                picture1AnimationOpen.Begin();
            }
            else
            {
                picture1AnimationClose.Stop();
                Storyboard.SetTarget(picture1AnimationClose, pict);
                picture1AnimationClose.Begin();
                // Each close adds a Completed handler that resets ZIndex on its own picture and then
                // removes itself, so it doesn't reset that picture on a later close.
                EventHandler closed = null;
                closed = (o, args) => { pict.SetValue(Canvas.ZIndexProperty, 0); picture1AnimationClose.Completed -= closed; };
                picture1AnimationClose.Completed += closed;
            }
        }
    }
}
