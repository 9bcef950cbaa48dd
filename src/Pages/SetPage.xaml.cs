/*
 * Lists the albums read from Data/Albums.xml and, when one is chosen, stores it in
 * Navigation.Album and opens AlbumPage, whose level range is computed from that field as the page
 * is built.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using WhatWord.Models.Album;
using WhatWord.Utils;

namespace WhatWord.Pages
{
    public partial class SetPage : PhoneApplicationPage
    {
        public SetPage()
        {
            InitializeComponent();
            AlbumsList.ItemsSource = (List<Album>)XmlSerialization.Deserialize<List<Album>>(new Uri("/Data/Albums.xml", UriKind.Relative));
        }

        private void AlbumsList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var album = AlbumsList.SelectedItem as Album;
            // Also returns on the second call raised when the selection is cleared below.
            if (album == null) return;
            // Cleared so the same album can be chosen again after Back.
            AlbumsList.SelectedItem = null;
            // Set before Navigate because AlbumPage reads Navigation.Album in a field initializer.
            Navigation.Album = album;
            NavigationService.Navigate(new Uri(Utils.Pages.ALBUM_PAGE, UriKind.Relative));
        }
    }
}
