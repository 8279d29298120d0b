/*
 * Shows hotel search results as a list that can be sorted by price and filtered by star rating,
 * and opens the details of a tapped hotel. OnCreate sorts GlobalVariables.Item by ascending price,
 * wires the title bar, spinner, sort button and list, and keeps in ListItem the list that filters
 * start from. Sorting and filtering both write GlobalVariables.Item and then attach a new
 * HotelCustomListAdapter, and filter_click ends by calling Sort_click. Tapping a row opens a
 * progress dialog and sends an asynchronous detail request. Its completion handler stores the
 * hotel, opens the detail or error page and closes that dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using selteDor;
using selteDor.App_Code;
using selteDor.Activities;
using selteDor.BeltaraHotelService;

namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// The activity reads its results, city and dates from GlobalVariables, so those must be filled
    /// before it starts.
    /// </summary>
    [Activity(Label = "Hotel")]
    public class CustomList : Activity
    {
        /// <summary>
        /// Replaced on every sort and filter; the row click reads this field, so it always uses the
        /// adapter attached last.
        /// </summary>
        HotelCustomListAdapter listAdapter;
        string Filter_string;
        /// <summary>
        /// Counts sort clicks; odd means descending price and even means ascending, starting at 0.
        /// </summary>
        int sort_count;
        Button Sort;
        Spinner Filter;
        /// <summary>
        /// Filters always start from this list, not from GlobalVariables.Item, so choosing "3"
        /// after "5" does not search only the five-star results.
        /// </summary>
        List<element> ListItem;
        /// <summary>
        /// Opened by a row tap and dismissed by the completion handler or by the catch block in the
        /// tap handler.
        /// </summary>
        ProgressDialog dialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            ListItem = GlobalVariables.Item;

            // Android requires window features to be requested before SetContentView, and the
            // custom title layout can only be applied afterwards with SetFeatureInt.
            bool IsCustomTitle = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.Hotelresult);
            if (IsCustomTitle)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Titlebar);
                // These buttons live in the Titlebar layout, so they exist only when the custom
                // title was applied.
                Button home = FindViewById<Button>(Resource.Id.btnHome);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);
                home.Click += delegate
                {
                    Intent n = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(n);
                    OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                };
                help.Click += delegate
                {
                    Intent i = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(i);
                    OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                };
            }
            Spinner spinner = FindViewById<Spinner>(Resource.Id.filter);
            // "All Star" is not a digit, so filter_click treats it as "show everything".
            var adapter = new ArrayAdapter<String>(this, Resource.Layout.list_star, new[]
      { "All Star","1", "2", "3","4","5"});
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = adapter;
            this.Filter = spinner;

            // Every selection reruns the filter through Spinner_click.
            spinner.ItemSelected += (object sender, Spinner.ItemSelectedEventArgs e) =>
                {
                    Spinner_click(sender, e);
                };
            Button back = FindViewById<Button>(Resource.Id.back_button);
            this.Sort = FindViewById<Button>(Resource.Id.sort);
            TextView from = FindViewById<TextView>(Resource.Id.city_from);
            from.Text = GlobalVariables.hReq.CityReference;
            TextView start = FindViewById<TextView>(Resource.Id.start_date);
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // text it cannot parse; nothing here catches it.
            start.Text = Convert.ToDateTime(GlobalVariables.currentDate1).ToString("dd MMM yyyy");

            List<element> Hotel_items = GlobalVariables.Item;
            int n1 = Hotel_items.Count;
            // Bubble sort by ascending price, with n-1 passes over adjacent pairs. Prices
            // 300,100,200 become 100,300,200 and then 100,200,300 in the first pass. Lists with 0
            // or 1 item skip the loop, and equal prices are never swapped, so ties keep their
            // order.
            for (int i1 = 1; i1 < n1; i1++)
            {
                for (int j = 0; j < n1 - 1; j++)
                {
                    if (Hotel_items[j].Price > Hotel_items[j + 1].Price)
                    {
                        element temp = Hotel_items[j];
                        Hotel_items[j] = Hotel_items[j + 1];
                        Hotel_items[j + 1] = temp;
                    }
                }
            }
            GlobalVariables.Item = Hotel_items;

            listAdapter = new HotelCustomListAdapter(this);
            ListView lv = FindViewById<ListView>(Resource.Id.listView);
            lv.Adapter = listAdapter;
            back.Click += delegate
            {
                this.Finish();
            };

            this.Sort.Click += Sort_click;
            TextView end = FindViewById<TextView>(Resource.Id.end_date);
            end.Text = Convert.ToDateTime(GlobalVariables.currentDate2).ToString("dd MMM yyyy");
            lv.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs e)
            {
                // The dialog is indeterminate and stays up until the completion handler or the
                // catch below dismisses it.
                dialog = ProgressDialog.Show(this, "", "Loading Data.Please wait...", true);

                element itemSelected = listAdapter.GetItemAtPosition(e.Position);
                GlobalVariables.selected_item = itemSelected;

                try
                {
                    WSGetHotelDetailRequest wsrequest = new WSGetHotelDetailRequest();

                    wsrequest.Index = itemSelected.ResIndex;
                    GlobalVariables.Selected_Hotel_Index = itemSelected.ResIndex;
                    wsrequest.SessionId = GlobalVariables.SessionId;

                    HotelBookingAPI ws = new HotelBookingAPI();

                    AuthenticationData authData = new AuthenticationData();
                    authData.AccountCode = GlobalVariables.accountCode;
                    ws.AuthenticationDataValue = authData;

                    // The reply arrives through GetHotelDetailsCompleted, which runs
                    // HandleHotelDetailsCompletedForDesc.
                    ws.GetHotelDetailsAsync(wsrequest);
                    ws.GetHotelDetailsCompleted += new GetHotelDetailsCompletedEventHandler(HandleHotelDetailsCompletedForDesc);
                }
                catch (Exception ex)
                {
                    // Only exceptions raised while building or starting the request land here;
                    // failures of the request itself reach the completion handler.
                    Intent sd = new Intent(this, typeof(HotelErrorPage));
                    sd.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(sd);
                    OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                    dialog.Dismiss();
                }
            };

        }

        public void Spinner_click(object sender, EventArgs args)
        {
            // SelectedItem returns the spinner entry, whose text is "All Star" or a digit from "1"
            // to "5".
            Filter_string = this.Filter.SelectedItem.ToString();
            filter_click(Filter_string);
        }

        /// <summary>
        /// Runs when the detail request completes. A null Result, like a failed request, opens the
        /// error page, and the progress dialog is dismissed on every path.
        /// </summary>
        public void HandleHotelDetailsCompletedForDesc(object sender, GetHotelDetailsCompletedEventArgs args)
        {
            try
            {
                if (args.Result != null)
                {
                    // Dictionary keys are compared case-sensitively, so the differently cased list
                    // tags below are distinct keys; adding an existing key would throw and send
                    // the user to the error page.
                    Dictionary<string, string> mapEscapeCharacters = new Dictionary<string, string>();
                    mapEscapeCharacters.Add("\\", "\\\\");
                    mapEscapeCharacters.Add("\"", "\\\"");
                    mapEscapeCharacters.Add("\n", "\\n");
                    mapEscapeCharacters.Add("'", "\\'");
                    mapEscapeCharacters.Add("\0", "\\0");
                    mapEscapeCharacters.Add("\a", "\\a");
                    mapEscapeCharacters.Add("\b", "\\b");
                    mapEscapeCharacters.Add("\f", "\\f");
                    mapEscapeCharacters.Add("\r", "\\r");
                    mapEscapeCharacters.Add("\t", "\\t");
                    mapEscapeCharacters.Add("\v", "\\v");
                    mapEscapeCharacters.Add("\r\n", "\\r\\n");
                    mapEscapeCharacters.Add("\\uxxxx", "\\\\uxxxx");
                    mapEscapeCharacters.Add("\\x\n[\n][\n][\n]", "\\\\x\n[\n][\n][\n]");
                    mapEscapeCharacters.Add("\\Uxxxxxxxx", "\\\\Uxxxxxxxx");
                    // String.Replace is case-sensitive, so each casing of the tag needs its own
                    // entry. These entries cover "UL" or "ul" followed by any casing of "li".
                    mapEscapeCharacters.Add("<UL><li>", "");
                    mapEscapeCharacters.Add("<UL><LI>", "");
                    mapEscapeCharacters.Add("<UL><lI>", "");
                    mapEscapeCharacters.Add("<UL><Li>", "");
                    mapEscapeCharacters.Add("<ul><li>", "");
                    mapEscapeCharacters.Add("<ul><LI>", "");
                    mapEscapeCharacters.Add("<ul><lI>", "");
                    mapEscapeCharacters.Add("<ul><Li>", "");

                    // Each replacement works on the output of the one before it. A name such as He
                    // said "Hi" becomes He said \"Hi\". A null HotelName makes Replace throw,
                    // which leads to the error page.
                    foreach (KeyValuePair<string, string> escape in mapEscapeCharacters)
                    {
                        args.Result.HotelDetail.HotelName = args.Result.HotelDetail.HotelName.Replace(escape.Key, escape.Value);
                    }
                    GlobalVariables.Selected_hotel = args.Result.HotelDetail;
                    //call res page
                    Intent i = new Intent(this, typeof(HotelDetails));
                    i.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(i);
                    OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                    dialog.Dismiss();
                }
                else
                {
                    Intent i = new Intent(this, typeof(HotelErrorPage));
                    i.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(i);
                    OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                Intent i = new Intent(this, typeof(HotelErrorPage));
                i.SetFlags(ActivityFlags.NoAnimation);
                this.StartActivity(i);
                OverridePendingTransition(Resource.Animation.slide_from_left, Resource.Animation.slide_to_right);
                dialog.Dismiss();
            }
        }

        public void Sort_click(object sender, EventArgs arg)
        {
            // The first click raises sort_count from 0 to 1, which is odd, so the list switches to
            // descending price.
            sort_count++;
            List<element> Hotel_items = GlobalVariables.Item;
            int n = Hotel_items.Count;
            if (sort_count % 2 == 0)
            {
                // The btn_plus_down image marks ascending order and btn_minus_up marks descending
                // order.
                this.Sort.SetBackgroundResource(Resource.Drawable.btn_plus_down);
                for (int i = 1; i < n; i++)
                {
                    for (int j = 0; j < n - 1; j++)
                    {
                        if (Hotel_items[j].Price > Hotel_items[j + 1].Price)
                        {
                            element temp = Hotel_items[j];
                            Hotel_items[j] = Hotel_items[j + 1];
                            Hotel_items[j + 1] = temp;
                        }
                    }
                }
            }
            if (sort_count % 2 == 1)
            {
                this.Sort.SetBackgroundResource(Resource.Drawable.btn_minus_up);
                for (int i = 1; i < n; i++)
                {
                    for (int j = 0; j < n - 1; j++)
                    {
                        // Same bubble sort as above with the comparison reversed, so the highest
                        // price moves to the front.
                        if (Hotel_items[j].Price < Hotel_items[j + 1].Price)
                        {
                            element temp = Hotel_items[j];
                            Hotel_items[j] = Hotel_items[j + 1];
                            Hotel_items[j + 1] = temp;
                        }
                    }
                }
            }
            GlobalVariables.Item = Hotel_items;

            // A new adapter is attached so the list view redraws from the reordered
            // GlobalVariables.Item.
            listAdapter = new HotelCustomListAdapter(this);
            ListView lv = FindViewById<ListView>(Resource.Id.listView);
            lv.Adapter = listAdapter;
        }

        public void filter_click(String s)
        {
            // Only the five digit entries filter; every other value falls through to restoring the
            // full list.
            if (s == "1" || s == "2" || s == "3" || s == "4" || s == "5")
            {

                List<element> matches = new List<element>();

                int count = ListItem.Count;
                int j = 0;

                for (j = 0; j < count; j++)
                {
                    // Ratings are mapped from their word form, such as "ThreeStar", to the
                    // spinner's digit so that the two can be compared.
                    element hotel = ListItem[j];
                    // A rating outside OneStar to FiveStar leaves starDigit null. It never equals
                    // a digit string, so that hotel is never included by a star filter.
                    String starDigit = null;
                    if (hotel.StarRating == "OneStar")
                    {
                        starDigit = "1";
                    }
                    else if (hotel.StarRating == "TwoStar")
                    {
                        starDigit = "2";
                    }
                    else if (hotel.StarRating == "ThreeStar")
                    {
                        starDigit = "3";

                    }
                    else if (hotel.StarRating == "FourStar")
                    {
                        starDigit = "4";

                    }
                    else if (hotel.StarRating == "FiveStar")
                    {
                        starDigit = "5";
                    }

                    if (starDigit == s)
                    {
                        matches.Add(hotel);
                    }
                }
                // The empty list is still stored, so the view goes blank behind the alert.
                GlobalVariables.Item = matches;
                // The OK handler is empty; pressing the neutral button just closes the alert.
                if(matches.Count==0)
                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to find hotels with specified star rating.Please try another search")
                    .SetNeutralButton("OK", (sender6, args6) =>
                    {

                    }).Show();
                listAdapter = new HotelCustomListAdapter(this);
                ListView lv = FindViewById<ListView>(Resource.Id.listView);
                lv.Adapter = listAdapter;


            }
            else
            {
                // "All Star" restores the full list kept in ListItem.
                GlobalVariables.Item = ListItem;
                listAdapter = new HotelCustomListAdapter(this);
                ListView lv = FindViewById<ListView>(Resource.Id.listView);
                lv.Adapter = listAdapter;
            }
            // The new list takes the price order the sort button is set to.
            sort_count--;
            // Lowering sort_count first means the increment in Sort_click restores its parity: 1
            // becomes 0 and then 1 again, which keeps descending order, and 0 becomes -1 and then
            // 0, which keeps ascending order.
            Sort_click(this, EventArgs.Empty);
        }


    }
}
