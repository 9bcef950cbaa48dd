/*
 * Gives every instance the same static AppResources object through an instance property.
 */
using WhatWord.Resources;

namespace WhatWord.Utils
{
    public class LocalizedStrings
    {
        private static AppResources localizedResources = new AppResources();
        public AppResources AppResources { get { return localizedResources; } }
    }
}
