/*
 * Title, subtitle and item list for the linked-item picker, reset by clear.
 */
using System.Collections.Generic;

namespace Shared
{
    public interface ILinkedItemModelInspector
    {
        string Title { get; set; }
        string Subtitle { get; set; }
        List<LinkedItem> Items { get; set; }
        void clear();
    }
}
