/*
 * Lists flight tracker entries through FlightTrackerAirportDetailsListAdapter and opens the
 * details screen for the row the user taps. The selection is passed on through shared state, not
 * the intent. Before starting FlightTrackerFlightDetails, the tapped item is stored in both
 * GlobalVariables.selectedItem and serviceResponseFlight, and its position in indexSelected.
 * selectedItem is cleared on every create, so a stale choice from an earlier visit is not left in
 * place. If launching the details screen throws, the error is sent through BookingAPI.AuditMobile
 * and an alert is shown.
 */
using System;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;
using Android.Views;

using selteDor.App_Code;
using selteDor.LorraLor;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Flight tracker")]
    public class FlightTrackerAirportDetailsList : Activity
    {
        /// <summary>
        /// The adapter is kept so the click handler can turn a row position back into its item.
        /// </summary>
        private FlightTrackerAirportDetailsListAdapter listAdapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // This runs before anything else in OnCreate, so selectedItem stays null until a row
            // is tapped on this screen.
            GlobalVariables.selectedItem = null;
            base.OnCreate(savedInstanceState);
            GlobalVariables.activities.Add(this);
            bool requestWindow = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.FlightTracker);
            if (requestWindow)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.WindowTitle1);
                var homeBtn = FindViewById<Button>(Resource.Id.toolbarHome);
                var helpBtn = FindViewById<Button>(Resource.Id.toolbarHelp);
                homeBtn.Click += delegate
               {
                   var intent = new Intent(this, typeof(TravelForceLiveMainPage));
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
            listAdapter = new FlightTrackerAirportDetailsListAdapter(this);
            var FlightListView = FindViewById<ListView>(Resource.Id.FlightDetailList);
            FlightListView.Adapter = listAdapter;
            FlightListView.ItemClick += FlightList_ItemClick;
        }


        void FlightList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // All three shared values are set before StartActivity, so they are already in place
            // when the next screen is created. This lookup is outside the try, so an error here is
            // not reported.
            GlobalVariables.selectedItem = listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent(this, typeof(FlightTrackerFlightDetails));
            GlobalVariables.serviceResponseFlight = GlobalVariables.selectedItem;
            GlobalVariables.indexSelected = e.Position;
            
            // The try covers only starting the details screen and its transition.
            try
            {
                intent.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
            }
            catch (System.Exception ex)
            {
                // The report uses event type Search, Low severity and user id 0, plus the agency
                // name, message, stack trace and device id. Authentication uses the account code
                // or the site name, as elsewhere.
                selteDor.LorraLor.AuthenticationData _authData = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI _bs = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode)
                    _authData.AccountCode = GlobalVariables.accountCode;
                else
                    _authData.SiteName = GlobalVariables.siteName;
                _bs.AuthenticationDataValue = _authData;

                WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                wsAudit.EVType = EventType.Search;
                wsAudit.EVSeverity = Severity.Low;
                wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsAudit.UserId = 0;
                wsAudit.DeviceId = GlobalVariables.deviceId;
                wsAudit.MobileType = BookingTypeId.Android;
                _bs.AuditMobile(wsAudit);

                // The alert only acknowledges the error. This activity stays open and the list can
                // still be tapped.
                new AlertDialog.Builder(this)
                .SetTitle("")
                .SetMessage("An error has occurrred.The application cannot proceed further.")
                .SetNeutralButton("OK", delegate
                {

                })
                .Show();
            }
            
        }

    }
}
