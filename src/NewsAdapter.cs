/*
 * Backs a list with the given RssData list. Each position maps straight to that list and doubles
 * as the row id. A row shows the title and the description, and the title's colour depends on
 * whether LoadNews reports the item's link as read for this adapter's file id.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace RenvoNor
{
    // The rows of one category; a row already read has a grey title.
    public class NewsAdapter : BaseAdapter<RssData>
    {
        readonly Activity context;
        readonly List<RssData> items;
        readonly int fileId;

        public NewsAdapter(Activity context, List<RssData> items, int fileId)
        {
            this.context = context;
            this.items = items;
            this.fileId = fileId;
        }

        public override RssData this[int position] => items[position];

        public override int Count => items.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            RssData item = items[position];
            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.RssListItem, null);

            TextView title = view.FindViewById<TextView>(Resource.Id.title);
            title.Text = item.Title;
            // Both colours are set because a recycled convertView may still carry the grey of the
            // row it showed before.
            title.SetTextColor(LoadNews.ItemIsRead(fileId, item.Link) ? Color.Gray : Color.Black);
            view.FindViewById<TextView>(Resource.Id.description).Text = item.Description;
            return view;
        }
    }
}
