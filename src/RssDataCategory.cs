/*
 * A titled group of feed items, shown as one grid section.
 */
using System.Collections.Generic;

namespace RenvoNor
{
    public class RssDataCategory {
        public string Title { get; set; }
        public List<RssData> Items { get; set; }
    }
}
