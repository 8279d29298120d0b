/*
 * Lets the user find a city by typing and then opens the destination guide for it. Once the search
 * box holds at least keyCount characters, each text change starts an asynchronous city-list
 * request and shows a progress dialog. The completion handler splits each "code|city|country"
 * result into a code list and a "city, country" display list, and it fills the ListView on the UI
 * thread. Tapping a row passes the city and country to DestinationGuideDetails and closes this
 * screen. The search button opens the same screen with no extras.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using System;
using System.Collections.Generic;

using selteDor.App_Code;
using selteDor.BeltaraHotelService;
using selteDor.Activities.Hotel;
using System.Linq;
using Android.Runtime;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Destination Guide")]
    public class DestinationGuideCitySelection : Activity
    {
        /// <summary>
        /// Minimum number of typed characters before a lookup is sent.
        /// </summary>
        private int keyCount = 3;
        /// <summary>
        /// Raw "code|city|country" strings, or the failure sentinel, as returned by the service.
        /// </summary>
        private List<string> cityListWithCode;
        /// <summary>
        /// Display strings bound to the ListView, so their positions are the list positions used by
        /// ItemClick.
        /// </summary>
        private List<string> cityListWithoutCode;
        /// <summary>
        /// City codes in the same order as the display list, and left empty when loading fails.
        /// </summary>
        private List<string> cityCodeList;
        /// <summary>
        /// Progress dialog created by each lookup and dismissed by the completion handler.
        /// </summary>
        private ProgressDialog dialog;
        private EditText SearchText;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The feature must be requested before SetContentView, which Android requires.
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);

            // Create your application here
            SetContentView(Resource.Layout._DestinationGuideCitySelection);
            if (customTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout._CustomTapTitle);

                Button imgHome = FindViewById<Button>(Resource.Id.imgHome);
                Button imgProfile = FindViewById<Button>(Resource.Id.imgProfile);

                 imgHome.Click += delegate
                {
                    Intent aboutUs = new Intent(this, typeof(TravelForceLiveMainPage));
                    this.StartActivity(aboutUs);

                    OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                };

                imgProfile.Click += delegate
                {
                    Intent myProfile = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    this.StartActivity(myProfile);

                    OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                };
            }

            Button btnSearch = FindViewById<Button>(Resource.Id.btnSearch);
            SearchText = FindViewById<EditText>(Resource.Id.hotelSearch);
            ListView lstCityList = FindViewById<ListView>(Resource.Id.CityList);

            SearchText.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(SearchText_TextChanged);
            lstCityList.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(delegate(object sender, Android.Widget.AdapterView.ItemClickEventArgs args)
            {
                try
                {
                    // A null list means no lookup has completed yet, so taps are ignored until
                    // then.
                    if (this.cityListWithoutCode != null && this.cityListWithoutCode.Count >= args.Position)
                    {
                        string cityElement = this.cityListWithoutCode[args.Position].ToString();


                        // Splits at the first comma, so "Paris, France" gives index 6, cityName
                        // "Paris" and countryName "France". With no comma, index is 0 and
                        // Substring(0, -1) throws, and the catch below shows the alert; the
                        // failure message row ends up there when tapped.
                        int index = cityElement.IndexOf(',') + 1;

                        string cityName = cityElement.Substring(0, index - 1);
                        string countryName = cityElement.Substring(index).Trim();
                        

                        // Reads the code list by the same position as the display list, and when
                        // that list is empty (the failure case) this also throws into the catch.
                        string cityCode = cityCodeList[args.Position];

                        Intent data = new Intent();
                        data.PutExtra("key", cityElement);
                        // The chosen "city, country" string is returned to any caller that started
                        // this screen for a result, before it finishes.
                        this.SetResult(Result.Ok, data);


                        Intent hotelDestinationGuide = new Intent(this, typeof(DestinationGuideDetails));
                        hotelDestinationGuide.PutExtra("city", cityName);
                        hotelDestinationGuide.PutExtra("country", countryName);
                        hotelDestinationGuide.SetFlags(ActivityFlags.NoAnimation);

                        this.StartActivity(hotelDestinationGuide);
                        OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                        // Finishing removes this selection screen, so going back from the details
                        // screen skips it.
                        Finish();
                    }
                }
                catch (Exception ex)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage("Unable to load information. Please try again.");
                    alert.SetNeutralButton("OK", delegate
                    {

                    });
                    alert.Show();
                }
            });
            // Opens the details screen without city or country extras.
            btnSearch.Click += delegate
            {
                Intent hotelDestinationGuide = new Intent(this, typeof(DestinationGuideDetails));
                hotelDestinationGuide.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(hotelDestinationGuide);
                OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                Finish();
            };
        }

        /// <summary>
        /// Runs on every text change. Each change of at least keyCount characters sends another
        /// request and opens another progress dialog, and the dialog field keeps only the newest
        /// one.
        /// </summary>
        protected void SearchText_TextChanged(object sender, EventArgs arg)
        {
            SearchText = (EditText)sender;
            string str = SearchText.Text;
            if (str.Length >= keyCount)
            {
                dialog = ProgressDialog.Show(this, "", "Loading city list. Please wait...", true);

                WSIPhoneHotelCityListRequest query = new WSIPhoneHotelCityListRequest();
                query.Language = "ENG";
                query.CityName = str;

                HotelBookingAPI hotelAPI = new HotelBookingAPI();
                AuthenticationData authenticationData = new AuthenticationData();

                // Always authenticates with the account code, unlike the FAQ audit, which can use
                // the site name instead.
                authenticationData.AccountCode = GlobalVariables.accountCode;
                hotelAPI.AuthenticationDataValue = authenticationData;

                try
                {
                    // A new API object and handler are created for each lookup, so each completion
                    // fires only its own handler.
                    hotelAPI.GetAllCityListCompleted +=
                       new GetAllCityListCompletedEventHandler(hotelAPI_GetAllCityListCompleted);
                    // The call returns immediately, and the result arrives later in
                    // hotelAPI_GetAllCityListCompleted.
                    hotelAPI.GetAllCityListAsync(query);
                }
                catch (Exception ex)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage("Unable to load city list. Please try again.");
                    alert.SetNeutralButton("OK", delegate
                    {

                    });
                    alert.Show();
                }
            }
        }

        /// <summary>
        /// Rebuilds all three lists from scratch on every completion, so results from an earlier
        /// request are discarded.
        /// </summary>
        protected void hotelAPI_GetAllCityListCompleted(object sender, GetAllCityListCompletedEventArgs arg)
        {
            cityListWithoutCode = new List<string>();
            cityListWithCode = new List<string>();
            cityCodeList = new List<string>();

            // The result is used only without error or cancellation and with status code "01".
            // Anything else, and an empty city array, leaves the single sentinel string.
            if (arg.Error == null && !arg.Cancelled && arg.Result.Status.StatusCode == "01")
            {
                if (arg.Result.HotelCityList.Length > 0)
                {
                    cityListWithCode = arg.Result.HotelCityList.ToList();
                }
                else if (arg.Result.HotelCityList.Length <= 0)
                {
                    cityListWithCode.Add("Unable to load list.");
                }
            }
            else
            {
                cityListWithCode.Add("Unable to load list.");
            }

            // Dismissing the dialog and binding the adapter touch views, so they are posted to the
            // UI thread.
            this.RunOnUiThread(() =>
                {
                    // The list always holds at least one entry here, either results or the
                    // sentinel, so this branch always runs.
                    if (cityListWithCode.Count > 0)
                    {
                        dialog.Dismiss();

                        // The sentinel is replaced by a help message for display, and no codes are
                        // added.
                        if (cityListWithCode[0] == "Unable to load list.")
                        {
                            cityListWithoutCode.Add("Enter valid city OR Check your internet connection.");
                        }
                        else
                        {
                            for (int i = 0; i < cityListWithCode.Count; i++)
                            {
                                string cityElement = cityListWithCode[i];

                                // For "PAR|Paris|France", cityLength is 4 and the code is "PAR".
                                // extracted is then "Paris|France" and index is 6, which gives
                                // "Paris, France". A string without both separators makes
                                // Substring throw inside this callback.
                                int cityLength = cityElement.IndexOf('|') + 1;

                                cityCodeList.Add(cityElement.Substring(0, cityLength - 1));

                                string extracted = cityElement.Substring(cityLength);
                                int index = extracted.IndexOf('|') + 1;

                                string city = extracted.Substring(0, index - 1);
                                city += ", ";
                                city += extracted.Substring(index);

                                cityListWithoutCode.Add(city);
                            }
                        }

                        ListView lstCityList = FindViewById<ListView>(Resource.Id.CityList);

                        // A new adapter is bound on each completion, and its rows line up by
                        // position with cityCodeList for the ItemClick handler.
                        ArrayAdapter<string> adapter = new ArrayAdapter<string>(this,
                            Resource.Layout._simplerow, cityListWithoutCode);

                        lstCityList.Adapter = adapter;

                    }
                });
        }
    }
}
