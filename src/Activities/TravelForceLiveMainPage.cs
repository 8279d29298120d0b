/*
 * Starts the app: after checking the network, it asks the booking service for the mobile settings,
 * copies them into GlobalVariables and builds the main menu from them. OnCreate only sends the
 * request and shows a progress dialog. HandleGetMobileSettingCompleted stores the settings,
 * refills GlobalVariables.mainList in display order and attaches the list adapter. view_ItemClick
 * then opens the screen whose name matches the tapped entry. If the network check or the settings
 * load fails, an alert is shown and the menu gets no adapter.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.LorraLor;
using selteDor.Activities.CustomerCare;
using selteDor.Activities.Flight;
using selteDor.Activities.Hotel;
using selteDor.Activities.TripTools;

namespace selteDor.Activities
{
    /// <summary>
    /// Main menu: loads the agency's settings from the booking service into GlobalVariables, then
    /// lists the entry screens the settings allow.
    /// </summary>
    [Activity(Label = "Travel", MainLauncher = true)]
    public class TravelForceLiveMainPage : Activity
    {
        ProgressDialog dialog;
        TravelForceLiveMainPageListAdapter adapter;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            // The custom title must be requested before SetContentView, and its layout can only be
            // set after that call.
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.TravelForceLiveMainPage);
            if (customTitleSupported)
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HomePageTitleBar);

            GlobalVariables.DeviceID(this);
            // Without a connection no request is sent, so no settings are loaded and no menu is
            // built.
            if (!GlobalVariables.checkInternetConnection(this))
            {
                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Please check your Internet Connection").SetNeutralButton("OK", delegate { }).Show();
                return;
            }

            AuthenticationData objAuth = new AuthenticationData();
            // The request carries either the account code or the site name, never both, as chosen
            // by useAccountCode.
            if (GlobalVariables.useAccountCode)
                objAuth.AccountCode = GlobalVariables.accountCode;
            else
                objAuth.SiteName = GlobalVariables.siteName;
            BookingAPI objAPI = new BookingAPI();
            objAPI.AuthenticationDataValue = objAuth;
            objAPI.GetMobileSettingCompleted += HandleGetMobileSettingCompleted;
            objAPI.GetMobileSettingAsync();
            dialog = ProgressDialog.Show(this, "", "Loading.Please wait...", true);
        }

        void HandleGetMobileSettingCompleted(object sender, GetMobileSettingCompletedEventArgs args)
        {
            // The dialog is dismissed first, so it closes whether or not the reply can be read.
            dialog.Dismiss();
            // Any exception raised while reading the reply or its fields shows the alert and
            // returns before the menu is built.
            try
            {
                WSMobileSetting s = args.Result;
                GlobalVariables.AgencyEmail = s.AgencyEmail;
                GlobalVariables.AgencyMobile = s.AgencyMobile;
                GlobalVariables.AgencyAboutUs = s.AgencyAboutUs;
                GlobalVariables.DefaultSource = s.DefaultSource;
                GlobalVariables.DefaultDest = s.DefaultDest;
                // A missing preferred-airline list becomes an empty array, so blockedAirline is
                // not null after a successful load.
                GlobalVariables.blockedAirline = s.PrefAirline ?? new string[0];
                GlobalVariables.OriginDisable = s.OrginDisable;
                GlobalVariables.DateDays = s.Datedays;
                GlobalVariables.AndroidAppUrl = s.AndroidAppUrl;
                GlobalVariables.ots = new OtherSettings
                {
                    CountryCode = s.CountryCode, DefaultPaxDetail = s.DefaultPaxDetail, IsPaymentGetewayOn = s.IsPaymentGetewayOn,
                    AdultDOB = s.AdultDOB, PassPortNo = s.PassPortNo, PassPortExp = s.PassPortExp,
                    FsAccountCode = s.FsAccountCode, FsUserName = s.FsUserName, FsPassword = s.FsPassword,
                    WeatherAPIurl = s.WeatherAPIurl, WeatherAPIkey = s.WeatherAPIkey, IsMyTripAllow = s.IsMyTripAllow,
                    IsWeatherToolAllow = s.IsWeatherToolAllow, IsFlightStatusAllow = s.IsFlightStatusAllow
                };
            }
            catch (Exception)
            {
                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to load settings right now.Please try again later.").SetNeutralButton("OK", delegate { }).Show();
                return;
            }

            // A new list replaces any earlier one. The order of the AddItem calls is the menu
            // order, and three entries depend on the settings flags: with all three flags off the
            // menu has six entries, and with all on it has nine.
            GlobalVariables.mainList = new List<MainListItem>();
            AddItem(Resource.Drawable.MainListplane, "Flights");
            AddItem(Resource.Drawable.MainListhotels, "Hotels");
            if (GlobalVariables.ots.IsMyTripAllow)
                AddItem(Resource.Drawable.MainListmytrip, "My Trip");
            AddItem(Resource.Drawable.MainListcheckmytrip, "Check My Trip");
            if (GlobalVariables.ots.IsFlightStatusAllow)
                AddItem(Resource.Drawable.MainListflighttracker, "Flight Tracker");
            if (GlobalVariables.ots.IsWeatherToolAllow)
                AddItem(Resource.Drawable.MainListweather, "Weather");
            AddItem(Resource.Drawable.Destination, "Destination Guide");
            AddItem(Resource.Drawable.Feedback, "Feedback");
            AddItem(Resource.Drawable.MainListhelp, "Help");

            adapter = new TravelForceLiveMainPageListAdapter(this);
            var view = FindViewById<ListView>(Resource.Id.MainPageItem);
            view.Adapter = adapter;
            view.ItemClick += view_ItemClick;
        }

        static void AddItem(int icon, string name)
        {
            GlobalVariables.mainList.Add(new MainListItem { itemIcon = icon, itemName = name });
        }

        /// <summary>
        /// The tapped entry is matched by its name, so each name given to AddItem must equal a case
        /// label exactly; any other name opens Help.
        /// </summary>
        void view_ItemClick(object sender, AdapterView.ItemClickEventArgs arg)
        {
            Type screen;
            switch (adapter.GetItemAtPosition(arg.Position).itemName)
            {
                case "Flights": screen = typeof(FlightSearch); break;
                case "Hotels": screen = typeof(HotelSearchPage); break;
                case "My Trip": screen = typeof(MyTripTabs); break;
                case "Check My Trip": screen = typeof(CheckMyTripFillDetails); break;
                case "Flight Tracker": screen = typeof(FlightTrackerDetails); break;
                case "Weather": screen = typeof(WeatherToolDetails); break;
                case "Destination Guide": screen = typeof(DestinationGuideDetails); break;
                case "Feedback": screen = typeof(Feedback); break;
                default: screen = typeof(Help); break;
            }
            StartActivity(new Intent(this, screen));
            // This must follow StartActivity directly for the fade animations to apply to that
            // screen change.
            OverridePendingTransition(Resource.Animation.fade_in, Resource.Animation.fade_out);
        }
    }
}
