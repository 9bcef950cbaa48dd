using System;
using System.Collections.Generic;
using WhatWord.Utils;

namespace WhatWord.Models.Word
{
    public static class WordsSingletone
    {
        private static List<Word> _wordItems;

        /// <summary>
        /// Every word of the game, read once from Data/Words.xml.
        /// </summary>
        public static List<Word> WordItems
        {
            get
            {
                return _wordItems ?? (_wordItems = (List<Word>)XmlSerialization.Deserialize<List<Word>>(new Uri("/Data/Words.xml", UriKind.Relative)));
            }
        }
    }
}
