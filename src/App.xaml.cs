using System.Windows;
using Microsoft.Phone.Controls;

namespace WhatWord
{
    public partial class App : Application
    {
        /// <summary>
        /// The frame that holds the app's pages; the phone navigates it to the manifest's start page.
        /// </summary>
        public static PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;
        }
    }
}
