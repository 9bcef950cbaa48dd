using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Xml.Serialization;
using WhatWord.Models.Word;

namespace WhatWord.Utils
{
    public static class Progress
    {
        /// <summary>
        /// Files in the app's isolated storage, read and written on each call so a new run finds
        /// what the last one saved.
        /// </summary>
        private const string MONEY_FILE = "Money.xml";
        private const string WORDS_FILE = "WordProgress.xml";

        public static int GetTotalMoney()
        {
            return Load(MONEY_FILE, 0);
        }

        /// <summary>
        /// Adds a signed change to the total, saves it and returns the new total.
        /// </summary>
        public static int UpdateTotalMoney(int change)
        {
            var money = GetTotalMoney() + change;
            Save(MONEY_FILE, money);
            return money;
        }

        public static WordProgress GetWordProgress(int wordId)
        {
            return Load(WORDS_FILE, new List<WordProgress>()).FirstOrDefault(p => p.WordId == wordId)
                ?? new WordProgress { WordId = wordId };
        }

        /// <summary>
        /// Saves the word's progress; a word answered for the first time adds the reward.
        /// </summary>
        public static void UpdateWordProgress(WordProgress wordProgress)
        {
            var words = Load(WORDS_FILE, new List<WordProgress>());
            var saved = words.FirstOrDefault(p => p.WordId == wordProgress.WordId);
            if (wordProgress.IsAnswered && (saved == null || !saved.IsAnswered))
            {
                UpdateTotalMoney(GameSettings.WORD_REWARD);
            }
            words.Remove(saved);
            words.Add(wordProgress);
            Save(WORDS_FILE, words);
        }

        private static T Load<T>(string fileName, T empty)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.FileExists(fileName)) return empty;
                using (var stream = store.OpenFile(fileName, FileMode.Open))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
        }

        private static void Save<T>(string fileName, T value)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var stream = store.CreateFile(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }
    }
}
