/*
 * Lets the user search cities by name and pick one, which opens WeatherToolDetails with that city
 * and country. Each text change of three or more characters starts an asynchronous GetAllCityList
 * call on the hotel service. The completion handler keeps only the reply of the newest call,
 * splits each entry at its pipes into a code in cityCode and a display string in
 * cityListWithoutCode at the same index, and binds the display strings to the list. A tap splits
 * the chosen display string at its first comma into city and country. The search button opens
 * WeatherToolDetails without a city.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Util;
using Android.Text.Method;
using System.IO.Compression;
using Java.Util;
using selteDor.App_Code;
using selteDor.BeltaraHotelService;
using Android.Content.PM;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Weather Tool")]
    public class WeatherToolCitySearch : Activity
    {
        /// <summary>
        /// cityListWithCode holds the raw service entries. cityListWithoutCode holds the "city,
        /// country" strings shown in the list. cityCode holds the text before each entry's first
        /// pipe, at the same index as its display string.
        /// </summary>
        List<string> cityListWithCode;
        List<string> cityListWithoutCode;
        List<string> cityCode;
        /// <summary>
        /// The progress dialog of the newest lookup. It is dismissed when a newer lookup starts or
        /// when that lookup's reply arrives.
        /// </summary>
        ProgressDialog dialog;
        /// <summary>The service of the latest lookup; replies from earlier ones are dropped.</summary>
        object lastLookup;
        EditText SearchText;
        /// <summary>
        /// Minimum text length that starts a lookup. Shorter text sends nothing and leaves the
        /// current list as it is.
        /// </summary>
        int keyCount = 3;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            var customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.WeatherToolCitySearch);
            if (customTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HomeTitle);
                //To initialize title bar buttons                
                Button homeButton = FindViewById<Button>(Resource.Id.homeButton);
                Button CCButton = FindViewById<Button>(Resource.Id.ccButton);
                homeButton.Click += delegate
                {
                    Intent newIntent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(newIntent);
                    OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);

                };
                CCButton.Click += delegate
                {
                    Intent newIntent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(newIntent);
                    OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);

                };
            }

            SearchText = FindViewById<EditText>(Resource.Id.txtCitySearch);
            Button search = FindViewById<Button>(Resource.Id.search_button);
            ListView lstWeatherCitySearch = FindViewById<ListView>(Resource.Id.lstWeatherCitySearch);



            SearchText.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(SearchText_TextChanged);


            // The tapped position indexes cityListWithoutCode, which the adapter below shows in
            // the same order.
            lstWeatherCitySearch.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>((object sender, AdapterView.ItemClickEventArgs args) =>
                {
                    try
                    {
                        if (cityListWithoutCode != null)
                        {
                            if (cityListWithoutCode.Count >= args.Position)
                            {
                                string cityString = cityListWithoutCode[args.Position].ToString();
                                int cityCodeSubStringIndex = 0;
                                string cityName;
                                string countryName;

                                // The string is split at its first comma. "Lyon, France" gives
                                // index 5, cityName "Lyon" and, after Trim, countryName "France".
                                // A row with no comma, such as the "Enter valid city OR Check your
                                // internet connection." marker, gives index 0, so Substring(0, -1)
                                // throws and the catch shows its alert.
                                cityCodeSubStringIndex = cityString.IndexOf(',') + 1;
                                cityName = cityString.Substring(0, cityCodeSubStringIndex - 1);

                                countryName = cityString.Substring(cityCodeSubStringIndex).Trim();
                                string dCode = cityCode[args.Position];
                                Intent sendResultIntent = new Intent();
                                // The chosen string is stored as the result under "key". Finish
                                // below returns it to any caller that started this screen for a
                                // result.
                                sendResultIntent.PutExtra("key", cityString);
                                SetResult(Result.Ok, sendResultIntent);
                                Intent searchResult = new Intent(this, typeof(WeatherToolDetails));
                                searchResult.PutExtra("city", cityName);
                                searchResult.PutExtra("country", countryName);
                                // ClearTop closes any activities above an existing
                                // WeatherToolDetails in the task, and Finish then removes this
                                // search screen.
                                searchResult.SetFlags(ActivityFlags.ClearTop);                              
                                StartActivity(searchResult);
                                OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);
                                Finish();
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // After an error, OK opens WeatherToolDetails with no city extras and
                        // leaves this screen open.
                        new Android.App.AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Application encountered error. Please try again.")
                        .SetNeutralButton("OK", delegate
                        {
                            Intent newIntentX = new Intent(this, typeof(WeatherToolDetails));
                            newIntentX.SetFlags(ActivityFlags.ClearTop);
                            StartActivity(newIntentX);
                            OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);
                        })
                        .Show();
                    }
                });

            // The search button does not read the typed text. It opens WeatherToolDetails without
            // extras and closes this screen.
            search.Click += new EventHandler((sender,e)=>
                {
                               Intent newIntentX = new Intent(this, typeof(WeatherToolDetails));
                                newIntentX.SetFlags(ActivityFlags.ClearTop);
                                StartActivity(newIntentX);
                                OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);
                                Finish();
                });


        }

        protected void SearchText_TextChanged(object sender, EventArgs arg)
        {
            // The sender is the EditText this handler was attached to. Reassigning SearchText
            // keeps the field pointing at it.
            SearchText = ((EditText)sender);
            string txt = SearchText.Text;
            // Every change at or above keyCount characters sends a new request and opens a new
            // progress dialog, so each keystroke past the third triggers another lookup; the
            // dialog of an earlier one is closed first.
            if (txt.Length >= keyCount)
            {
                if (dialog != null)
                    dialog.Dismiss();
                // The indeterminate dialog stays up until the reply for this lookup arrives or the
                // next qualifying keystroke replaces it.
                dialog = ProgressDialog.Show(this, "", "Loading city list.Please wait...", true);
                WSIPhoneHotelCityListRequest cityReq = new WSIPhoneHotelCityListRequest();
                cityReq.Language = "ENG";
                cityReq.CityName = txt;
                HotelBookingAPI hotelAPI = new HotelBookingAPI();
                selteDor.BeltaraHotelService.AuthenticationData authentication = new selteDor.BeltaraHotelService.AuthenticationData();
                // Only one credential is set: the account code when GlobalVariables.useAccountCode
                // is true, otherwise the site name.
                if (selteDor.App_Code.GlobalVariables.useAccountCode)
                    authentication.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
                else
                    authentication.SiteName = selteDor.App_Code.GlobalVariables.siteName;
                hotelAPI.AuthenticationDataValue = authentication;

                try
                {
                    // The completed handler is attached to a fresh HotelBookingAPI each time, so
                    // one handler runs per request; only the latest one's reply is used.
                    lastLookup = hotelAPI;
                    hotelAPI.GetAllCityListCompleted += new GetAllCityListCompletedEventHandler(hotelAPI_GetAllCityListCompleted);
                    // GetAllCityListAsync returns at once, and the reply arrives later through the
                    // Completed event. The catch below sees only failures thrown while starting
                    // the call; errors of the call itself come back in arg.Error.
                    hotelAPI.GetAllCityListAsync(cityReq);
                }
                catch (Exception)
                {
                    new Android.App.AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to load city list. Please try again.")
                    .SetNeutralButton("OK", delegate
                    {
                        Intent newIntentX = new Intent(this, typeof(WeatherToolDetails));
                        newIntentX.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(newIntentX);
                        OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);
                    })
                    .Show();
                }
            }
        }

        /// <summary>
        /// Runs when the city list call returns. A reply to an earlier lookup is dropped; for the
        /// latest one the three lists are recreated first.
        /// </summary>
        protected void hotelAPI_GetAllCityListCompleted(object sender, GetAllCityListCompletedEventArgs arg)
        {
            // The sender is compared by reference with the service object stored when the lookup
            // started.
            if (sender != lastLookup)
                return;

            cityListWithoutCode = new List<string>();
            cityListWithCode = new List<string>();
            cityCode = new List<string>();
            // Only status "01" with at least one city is treated as a result; a failed call, any
            // other status or an empty list leaves a single "Unable to load list." marker.
            if (arg.Error == null && !arg.Cancelled && arg.Result.Status.StatusCode == "01")
            {
                if (arg.Result.HotelCityList.Length > 0)
                    cityListWithCode = arg.Result.HotelCityList.ToList<string>();

                else if (arg.Result.HotelCityList.Length <= 0)
                    cityListWithCode.Add("Unable to load list.");



            }
            else
            {
                cityListWithCode.Add("Unable to load list.");
            }

            // RunOnUiThread makes the dialog and list updates run on the UI thread, whichever
            // thread raises the completion.
            RunOnUiThread(() =>
                {
                    // This is always true here, because each branch above leaves at least one
                    // entry in cityListWithCode.
                    if (cityListWithCode.Count > 0)
                    {

                        // Stale replies returned earlier, so this dismisses the dialog of the
                        // lookup being shown.
                        dialog.Dismiss();
                        if (cityListWithCode[0] == "Unable to load list.")
                            cityListWithoutCode.Add("Enter valid city OR Check your internet connection.");
                        else
                        {
                            for (int i = 0; i < cityListWithCode.Count; i++)
                            {
                                string str = cityListWithCode[i];
                                // Example "X1|Lyon|France": secPipeIndex is 3 and cityCode gets
                                // "X1"; country is "Lyon|France", thirdPipeIndex is 5, and
                                // fullCity becomes "Lyon, France".
                                int secPipeIndex = str.IndexOf('|') + 1;
                                cityCode.Add(str.Substring(0, secPipeIndex - 1));
                                string country = str.Substring(secPipeIndex);
                                int thirdPipeIndex = country.IndexOf('|') + 1;
                                string fullCity = country.Substring(0, thirdPipeIndex - 1);
                                fullCity += ", ";
                                fullCity += country.Substring(thirdPipeIndex);
                                cityListWithoutCode.Add(fullCity);
                            }
                        }
                        // Each accepted reply builds a new adapter over the new display list,
                        // replacing the previous rows. Each row uses the ListBoxText layout.
                        ListView lstWeatherCitySearch = FindViewById<ListView>(Resource.Id.lstWeatherCitySearch);
                        ArrayAdapter<string> citysearch = new ArrayAdapter<string>(this, Resource.Layout.ListBoxText, cityListWithoutCode);
                        lstWeatherCitySearch.Adapter = citysearch;

                    }
                });
        }
    }
}
