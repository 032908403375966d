/*
 * Holds one feed item's text fields and its Position.
 */
namespace RenvoNor
{
    public class RssData {
        public string Title { get; set; }
        public string Link { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public int Position { get; set; }
    }
}
