/*
 * Joins several adapters into one list. AddSection appends a title with its adapter, and every
 * lookup goes through Find, which walks the sections in order to turn a flat position into a
 * section and a row inside it. Each header takes one position and is disabled, so it gives no item
 * and takes no click.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace RenvoNor
{
    // A header row per section, then that section's rows: position N is the item LoadNews numbered N.
    public class SeparatedListAdapter : BaseAdapter
    {
        readonly Activity context;
        readonly List<string> titles = new List<string>();
        readonly List<BaseAdapter> sections = new List<BaseAdapter>();

        public SeparatedListAdapter(Activity context)
        {
            this.context = context;
        }

        public void AddSection(string title, BaseAdapter adapter)
        {
            titles.Add(title);
            sections.Add(adapter);
        }

        // The section of a position and the row in it; row -1 is the section's header.
        bool Find(int position, out int section, out int row)
        {
            // Example with sections of 3 and 2 rows: position 4 gives row 3, which is not below 3,
            // so position drops by 4 to 0 and section 1 yields row -1, its header. Past the end,
            // Find returns false with section equal to the number of sections.
            for (section = 0; section < sections.Count; section++)
            {
                row = position - 1;
                if (row < sections[section].Count)
                    return true;
                position -= sections[section].Count + 1;
            }
            row = -1;
            return false;
        }

        public override int Count
        {
            get
            {
                int count = 0;
                foreach (BaseAdapter adapter in sections)
                    count += adapter.Count + 1;
                return count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return Find(position, out int section, out int row) && row >= 0 ? sections[section].GetItem(row) : null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override bool IsEnabled(int position)
        {
            return Find(position, out int section, out int row) && row >= 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Find(position, out int section, out int row);
            if (row >= 0)
                return sections[section].GetView(row, null, parent);

            TextView header = (TextView)context.LayoutInflater.Inflate(Resource.Layout.RssListHeader, null);
            header.Text = titles[section];
            return header;
        }
    }
}
