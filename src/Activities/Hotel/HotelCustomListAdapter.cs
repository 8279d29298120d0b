/*
 * Feeds the hotel results list, one row per hotel with its name, star count and price to two
 * decimals. Rows come from the list taken from GlobalVariables.Item at construction, and callers
 * get a hotel from GetItemAtPosition, since GetItem returns only the position.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;

namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// List adapter for the hotel results screen, reading the hotels from GlobalVariables.Item
    /// when it is built.
    /// </summary>
    internal class HotelCustomListAdapter : BaseAdapter
    {
        Activity context;
        public List<element> hotelItems;

        public HotelCustomListAdapter(Activity context)
        {
            this.context = context;
            // This is the same list object, so hotels added to GlobalVariables.Item later appear
            // here, but a new list assigned there does not reach this adapter.
            hotelItems = GlobalVariables.Item;
        }

        public override int Count
        {
            get { return hotelItems.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            element item = hotelItems[position];
            View view = convertView;
            // A recycled row is reused only if it is a LinearLayout. For the stars, "ThreeStar" is
            // at index 2, giving "3 Star"; an unknown name gives -1 + 1, so "0 Star".
            if (view == null || !(view is LinearLayout))
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.HotelCustomListItem, parent, false);
            }
            // StarRating holds the rating's name, "OneStar" to "FiveStar".
            int stars = Array.IndexOf(new[] { "OneStar", "TwoStar", "ThreeStar", "FourStar", "FiveStar" }, item.StarRating) + 1;
            (view.FindViewById(Resource.Id.hotelListName) as TextView).Text = item.HotelName;
            (view.FindViewById(Resource.Id.hotelListStars) as TextView).Text = stars + " Star";
            (view.FindViewById(Resource.Id.hotelListPrice) as TextView).Text = item.Currency + " " + item.Price.ToString("N2");
            return view;
        }

        public element GetItemAtPosition(int position)
        {
            return hotelItems[position];
        }
    }
}
