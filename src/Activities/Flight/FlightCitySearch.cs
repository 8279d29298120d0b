/*
 * Lets the user type part of a city or airport name and pick an airport from the results. Each
 * text change goes to txtCity_TextChanged, which compares the new length with keyCount. It starts
 * an asynchronous lookup through BookingAPI only when the text has grown to 3 or 4 characters. The
 * completion handler runs off the UI thread and stores the reply in cityList, then rebuilds the
 * list on the UI thread. A tap on a row reads the same cityList, takes the code between the
 * parentheses and hands it back as the "key" extra before the activity finishes.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Content;
using Android.Util;
using selteDor.App_Code;
using selteDor.LorraLor;
using Android.Text;
using System.Linq;
using System.Net.NetworkInformation;
using Android.Widget;

namespace selteDor.Activities.Flight
{
    [Activity(Label = "City Search")]
    public class FlightCitySearch : Activity
    {
        /// <summary>
        /// Holds the most recent successful lookup reply. It stays null until the first reply
        /// arrives, and the item-click handler indexes into it.
        /// </summary>
        private string[] cityList;
        /// <summary>
        /// Holds the text length seen at the previous TextChanged event. A lookup can start only
        /// when the new text is longer than this, so deleting characters never sends a query.
        /// </summary>
        private int keyCount = 0;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            bool requestWindow = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.CitySearch);
            if (requestWindow)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.WindowTitle);
                var homeBtn = FindViewById<Button>(Resource.Id.toolbarHome);
                var helpBtn = FindViewById<Button>(Resource.Id.toolbarHelp);
                homeBtn.Click += delegate
               {
                   var intent = new Intent(this, typeof(FlightSearch));
                   StartActivity(intent);
                   OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
               };
                helpBtn.Click += delegate
                {
                    var intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
                };
            }

            // The editor is also stored in GlobalVariables.txtCity. The reset code in other
            // activities clears that field back to null.
            GlobalVariables.txtCity = FindViewById<EditText>(Resource.Id.txtCity);
            GlobalVariables.txtCity.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(txtCity_TextChanged);

            var CityListView = FindViewById<ListView>(Resource.Id.CityList);
            CityListView.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args)
            {
                // The first check covers a tap before any reply has arrived. The second covers a
                // position past the end of the current array.
                if (cityList != null)
                {
                    if (cityList.Length > args.Position)
                    {
                        GlobalVariables.selectedCity = cityList[args.Position];
                        // Entries are expected to look like "Name (CODE)". With "Paris (CDG)", the
                        // text between the parentheses is "CDG". An entry without "(" makes
                        // byParen[1] throw.
                        string[] byParen = GlobalVariables.selectedCity.Split(new char[] { '(' });
                        string[] codeParts = byParen[1].Split(new char[] { ')' });
                        GlobalVariables.displaycity = codeParts[0];

                        // The code goes back in the "key" extra. SetResult reaches only a caller
                        // that started this activity for a result, and it is delivered when Finish
                        // runs.
                        Intent returnIntent = new Intent();
                        returnIntent.PutExtra("key", GlobalVariables.displaycity);
                        SetResult(Result.Ok, returnIntent);

                        Intent intent = new Intent(this, typeof(FlightSearch));
                        intent.PutExtra("FirstData", GlobalVariables.displaycity);
                        intent.PutExtra("DestVal", GlobalVariables.displaycity);
                        OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
                        Finish();

                    }
                }
            };
        }

        protected void txtCity_TextChanged(object sender, EventArgs arg)
        {
            GlobalVariables.txtCity = (EditText)sender;
            string strCityValue = GlobalVariables.txtCity.Text;

            // Worked example: typing "Par" one letter at a time raises keyCount 1, 2, 3, and a
            // lookup starts at 3. "Pari" (4) starts another lookup, and "Paris" (5) does not.
            // Deleting back to "Pari" goes to the else branch and sets keyCount to 4. Retyping to
            // "Paris" then finds 5 too long, so no query is sent. Pasting "Lon" at once moves 0 to
            // 3 and triggers one lookup.
            if (keyCount < strCityValue.Length)
            {
                keyCount = strCityValue.Length;
                if (strCityValue.Length > 2)
                {
                    if (strCityValue.Length < 5)
                    {

                        if (GlobalVariables.checkInternetConnection(this))
                        {
                            // The typed text goes out as both CityName and AirportCode, so one
                            // query can match either.
                            WSAirport _ws = new WSAirport();
                            _ws.Language = "ENG";
                            _ws.CityName = strCityValue;
                            _ws.AirportCode = strCityValue;

                            selteDor.LorraLor.BookingAPI _bs = new selteDor.LorraLor.BookingAPI();
                            selteDor.LorraLor.AuthenticationData _authData = new selteDor.LorraLor.AuthenticationData();
                            // Authentication uses either the account code or the site name, chosen
                            // by GlobalVariables.useAccountCode, never both.
                            if (GlobalVariables.useAccountCode)
                                _authData.AccountCode = GlobalVariables.accountCode;
                            else
                                _authData.SiteName = GlobalVariables.siteName;
                            _bs.AuthenticationDataValue = _authData;
                            // Each qualifying keystroke creates its own BookingAPI with its own
                            // handler. The reply that completes last is the one left in cityList.
                            _bs.GetAirportListCompleted += new GetAirportListCompletedEventHandler(ba_GetAirportListCompleted);
                            _bs.GetAirportListAsync(_ws);
                        }
                        else
                        {
                            // Dialog id 0 is built by OnCreateDialog below.
                            ShowDialog(0);
                        }
                    }
                }
            }
            else
            {
                keyCount = strCityValue.Length;
            }

        }


        /// <summary>
        /// Runs off the UI thread. The array is stored here, and views are touched only inside
        /// RunOnUiThread. A failed or cancelled lookup keeps the list and shows the connection
        /// dialog.
        /// </summary>
        protected void ba_GetAirportListCompleted(object sender, GetAirportListCompletedEventArgs arg)
        {
            // Only logs the shared focussedResult value under a fixed tag.
            Log.Debug("Line 197", GlobalVariables.focussedResult.ToString ());
            if (arg.Error != null || arg.Cancelled)
            {
                RunOnUiThread(() => ShowDialog(0));
                return;
            }
            // cityList is assigned before the UI update is queued. That way the click handler
            // indexes the same array that the adapter is given.
            cityList = arg.Result.AirportList.ToArray();

            RunOnUiThread(() =>
            {
                // Every reply replaces the list, an empty one too, so no row of an earlier reply
                // stays on screen to be tapped.
                {
                    var CityListView = FindViewById<ListView>(Resource.Id.CityList);
                    // Each row is one airport string, drawn with the DefaultListItem layout.
                    var dAdapter = new ArrayAdapter<string>(this, Resource.Layout.DefaultListItem, cityList);
                    CityListView.Adapter = dAdapter;
                }
            });
        }


        /// <summary>
        /// Android builds a dialog once per id and reuses it after that. Because the id is ignored
        /// here, any id shows this connection message. The empty "ok" handler just lets the button
        /// close the dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);

            builder.SetMessage("Please check your Internet Connection");
            builder.SetPositiveButton("ok", delegate(System.Object objSender, DialogClickEventArgs args)
            {
            });
            return builder.Create();
        }


    }

}
