/*
 * Builds the tile letters for a word from its own letters plus random alphabet letters up to
 * LETTERS_COUNT, shuffled by sorting on fresh GUIDs. A 5-letter word gets 9 random fillers for 14
 * tiles; a word of 14 or more letters gets none.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WhatWord.Utils
{
    public static class WordHelper
    {
        public static char[] GetLetters(string word)
        {
            List<char> listResult =  word.ToList();
            int count = listResult.Count;

            Random rand = new Random();
            int alphabetLength = GameSettings.ALPHABET.Length;
            for (int i = 0; i < GameSettings.LETTERS_COUNT - count; i++)
            {
                listResult.Add(GameSettings.ALPHABET[rand.Next(alphabetLength)]);
            }

            return listResult.OrderBy(n => Guid.NewGuid()).ToArray();
        }
    }
}
