/*
 * Checks the helpers without the UI: letter tiles built for an answer, coins and word progress
 * kept in isolated storage, and words loaded from game data.
 */
using System.IO.IsolatedStorage;
using System.Linq;
using WhatWord.Models.Word;
using WhatWord.Utils;
using Xunit;

namespace WhatWord.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void GetLettersGivesATileForEachAnswerLetterAndFillsToFourteen()
        {
            // МОЛОКО has three О, so the tiles must include at least three О as well as М, Л and
            // К.
            var letters = WordHelper.GetLetters("МОЛОКО");

            Assert.Equal(GameSettings.LETTERS_COUNT, letters.Length);
            foreach (var answerLetter in "МОЛОКО".GroupBy(c => c))
                Assert.True(letters.Count(c => c == answerLetter.Key) >= answerLetter.Count());
        }

        [Fact]
        public void ProgressKeepsSignedChangesAndRewardsAWordOnce()
        {
            // An empty store makes the balance start at zero, so 30 and then −20 gives 10.
            IsolatedStorageFile.GetUserStoreForApplication().Remove();

            Assert.Equal(30, Progress.UpdateTotalMoney(30));
            Assert.Equal(10, Progress.UpdateTotalMoney(-20));
            Assert.Equal(10, Progress.GetTotalMoney());
            Assert.False(Progress.GetWordProgress(2).IsAnswered);

            Progress.UpdateWordProgress(new WordProgress { WordId = 2, IsAnswered = true });
            // Saving the same answered word twice adds WORD_REWARD only once.
            Progress.UpdateWordProgress(new WordProgress { WordId = 2, IsAnswered = true });

            Assert.Equal(10 + GameSettings.WORD_REWARD, Progress.GetTotalMoney());
            // The shared word list also shows the saved progress.
            Assert.True(WordsSingletone.WordItems.Single(w => w.Id == 2).WordProgress.IsAnswered);
        }

        [Fact]
        public void WordsAreReadFromTheGameData()
        {
            var words = WordsSingletone.WordItems;

            Assert.Equal(new[] { "КОТ", "cat" }, new[] { words[0].Answer, words[0].ImageTitle });
            Assert.All(words, w => Assert.InRange(w.Answer.Length, 1, GameSettings.MAX_WORD_LETTERS_COUNT));
            // The count of distinct ids equals the count of words, so no id repeats.
            Assert.Equal(words.Count, words.Select(w => w.Id).Distinct().Count());
        }
    }
}
