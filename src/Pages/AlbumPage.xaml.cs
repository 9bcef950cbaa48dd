using System;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using WhatWord.Models.Word;
using WhatWord.Utils;

namespace WhatWord.Pages
{
    public partial class AlbumPage : PhoneApplicationPage
    {
        /// <summary>
        /// The level before the album's first one: album N holds levels 10(N-1)+1 to 10N.
        /// </summary>
        private readonly int _firstLvl = (Navigation.Album.Id - 1) * 10;

        public AlbumPage()
        {
            InitializeComponent();
            // Numbered 1-10 within the album, as WordPage's level label numbers them.
            LevelsList.ItemsSource = WordsSingletone.WordItems.Select(w => w.Lvl - _firstLvl)
                .Where(n => n >= 1 && n <= 10).Distinct().OrderBy(n => n).ToList();
        }

        private void LevelsList_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LevelsList.SelectedItem == null) return;
            var lvl = _firstLvl + (int)LevelsList.SelectedItem;
            // Cleared so the same level can be chosen again after Back.
            LevelsList.SelectedItem = null;
            var words = WordsSingletone.WordItems.Where(w => w.Lvl == lvl).ToList();
            Navigation.Word = words.FirstOrDefault(w => !w.WordProgress.IsAnswered) ?? words.First();
            NavigationService.Navigate(new Uri(Utils.Pages.WORD_PAGE, UriKind.Relative));
        }
    }
}
