using System.Xml.Serialization;
using WhatWord.Library;
using WhatWord.Utils;

namespace WhatWord.Models.Word
{
    public class Word : IEntity
    {
        public int Id { get; set; }
        public int Lvl { get; set; }
        /// <summary>
        /// Upper-case, at most GameSettings.MAX_WORD_LETTERS_COUNT letters.
        /// </summary>
        public string Answer { get; set; }
        /// <summary>
        /// The pictures are /assets/pictures/ImageTitle_1.jpg to _4.jpg.
        /// </summary>
        public string ImageTitle { get; set; }

        /// <summary>
        /// Not in the XML: the word's saved progress.
        /// </summary>
        [XmlIgnore]
        public WordProgress WordProgress
        {
            get { return Progress.GetWordProgress(Id); }
        }
    }
}
