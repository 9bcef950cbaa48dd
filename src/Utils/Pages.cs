/*
 * Page path constants are built by joining the pages folder with each XAML file name, for example
 * "/Pages/WordPage.xaml".
 */
using System.Windows.Threading;

namespace WhatWord.Utils
{
    public static class Pages
    {
        public const string PAGES_FOLDER = "/Pages";
        public const string SETS_PAGE = PAGES_FOLDER + "/SetPage.xaml";
        public const string ALBUM_PAGE = PAGES_FOLDER + "/AlbumPage.xaml";
        public const string WORD_PAGE = PAGES_FOLDER + "/WordPage.xaml";
    }
}
