/*
 * Static properties carry the chosen album and word between pages.
 */
using WhatWord.Models.Album;
using WhatWord.Models.Word;

namespace WhatWord.Utils
{
    public static class Navigation
    {
        public static Album Album { get; set; }
        public static Word Word { get; set; }
    }
}
