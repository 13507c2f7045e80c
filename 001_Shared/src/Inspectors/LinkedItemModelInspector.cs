/*
 * Plain property holder for the picker; clear sets all three back to null, which leaves Items null
 * rather than an empty list.
 */
using System.Collections.Generic;

namespace Shared
{
    /// <summary>
    /// What the linked-item picker shows.
    /// </summary>
    public class LinkedItemModelInspector : ILinkedItemModelInspector
    {
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public List<LinkedItem> Items { get; set; }

        public void clear()
        {
            Title = null;
            Subtitle = null;
            Items = null;
        }
    }
}
