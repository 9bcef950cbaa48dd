using WhatWord.Library;

namespace WhatWord.Models.Album
{
    /// <summary>
    /// Album N holds the levels 10(N-1)+1 to 10N, the group of ten that WordPage's level label counts
    /// within.
    /// </summary>
    public class Album : IEntity
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
