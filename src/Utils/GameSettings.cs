using WhatWord.Resources;

namespace WhatWord.Utils
{
    public static class GameSettings
    {
        /// <summary>
        /// Must match the letter tiles b1-b14 and the word slots w1-w10 in WordPage.
        /// </summary>
        public const int LETTERS_COUNT = 14;
        public const int MAX_WORD_LETTERS_COUNT = 10;
        public const int OPEN_LETTER_PRICE = 20;
        public const int DELET_LETTERS_PRICE = 50;
        /// <summary>
        /// Coins added when a word is answered for the first time.
        /// </summary>
        public const int WORD_REWARD = 10;
        /// <summary>
        /// Filler letters come from the localized alphabet, so they follow the resource culture.
        /// </summary>
        public static string ALPHABET = AppResources.Alphabet;
    }
}
