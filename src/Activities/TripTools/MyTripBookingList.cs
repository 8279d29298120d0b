/*
 * Shows the user's trip bookings in a list through MyTripBookingListAdapter and opens
 * MyTripFareDetails for the tapped one. The chosen item is passed through GlobalVariables.item
 * rather than intent extras. If the details screen fails to start, the error is audited on the
 * server and reported with an alert.
 */
namespace selteDor.Activities.TripTools
{
    using global::Android.App;
    using global::Android.OS;
    using global::Android.Content;
    using global::Android.Widget;
    using global::Android.Views;
    using selteDor.App_Code;
    using selteDor.LorraLor;
    using System;

    [Activity(Label="My Trip")]
    public class MyTripBookingList : Activity
    {
        /// <summary>
        /// Supplies the list rows, and is asked again on each tap for the item at the clicked
        /// position.
        /// </summary>
        private MyTripBookingListAdapter listAdapter;
        #region onCreate
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            bool enabled = base.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.MyTripBookingList);
            // Only the title bar buttons depend on the custom title; the list below is set up
            // either way.
            if (enabled)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.CustomTitleBar);
                Button btnHome = FindViewById<Button>(Resource.Id.btnHome);
                Button btnHelp = FindViewById<Button>(Resource.Id.btnHelp);
                btnHome.Click += new EventHandler((sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    this.StartActivity(intent);
                    base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
                });
                btnHelp.Click += new EventHandler((sender, e) =>
                {
                    Intent intent2 = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    this.StartActivity(intent2);
                    base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
                });
            }
            this.listAdapter = new MyTripBookingListAdapter(this);
            ListView listView = base.FindViewById<ListView>(Resource.Id.MyTripBooingList);
            listView.Adapter = this.listAdapter;
            listView.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs>(this.listView_ItemClick);
        }
        #endregion

        /// <summary>
        /// The item is stored first, so it is already in GlobalVariables.item when
        /// MyTripFareDetails starts.
        /// </summary>
        private void listView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            GlobalVariables.item = this.listAdapter.GetItemAtPosition(e.Position);
            Intent intent = new Intent(this, typeof(MyTripFareDetails));
            try
            {
                intent.SetFlags(ActivityFlags.NoAnimation);
                this.StartActivity(intent);
                base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
            }
            catch (Exception exception)
            {
                // A failed start is audited with Low severity and tagged with the device id. The
                // audit authenticates by account code or by site name, as
                // GlobalVariables.useAccountCode selects.
                selteDor.LorraLor.AuthenticationData authentication = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI api = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode)
                {
                    authentication.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    authentication.SiteName = GlobalVariables.siteName;
                }
                api.AuthenticationDataValue = authentication;
                selteDor.LorraLor.WSAuditMobileRequest request = new selteDor.LorraLor.WSAuditMobileRequest();
                request.EVType = selteDor.LorraLor.EventType.Search;
                request.EVSeverity = selteDor.LorraLor.Severity.Low;
                request.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exception.Message + ", Stack Trace : " + exception.StackTrace;
                request.UserId = 0;
                request.DeviceId = GlobalVariables.deviceId;
                request.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                // The audit may fail too (e.g. offline); the alert is shown either way.
                try
                {
                    api.AuditMobile(request);
                }
                catch (Exception)
                {
                }
                // The alert only closes on OK, and the list stays on screen so the user can tap
                // again.
                new AlertDialog.Builder(this).SetTitle("").SetMessage("An error has occurrred.The application cannot proceed further.").SetNeutralButton("OK", delegate
                {
                }).Show();
            }
        }
    }
}
