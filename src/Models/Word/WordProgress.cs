/*
 * Holds whether the word with this WordId has been answered.
 */
namespace WhatWord.Models.Word
{
    public class WordProgress
    {
        public int WordId { get; set; }
        public bool IsAnswered { get; set; }
    }
}
