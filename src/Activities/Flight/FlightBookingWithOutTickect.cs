/*
 * Shows the booking confirmation after a flight booking and gives the user two ways back to a new
 * search. OnCreate fills the labels once from values already held in GlobalVariables and wires the
 * title bar buttons when the custom title is granted. The New Booking button and the Back key both
 * clear the same set of shared search and booking fields before opening FlightSearch. Because
 * those fields live in GlobalVariables, clearing them here is what keeps the next search from
 * inheriting counts, results or booking data from this one.
 */
using selteDor.App_Code;
using selteDor.LorraLor;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace selteDor.Activities.Flight
{
    [Activity(Label = "Booking Confirmation")]
    class FlightBookingWithOutTickect : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Every activity in this flow appends itself to the shared GlobalVariables.activities
            // list as it is created.
            GlobalVariables.activities.Add(this);

            // RequestWindowFeature has to run before SetContentView, or Android throws. A false
            // return means no custom title, and then the toolbar buttons below are never looked up
            // or wired.
            bool requestWindow = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.BookingConfirmation);
            if (requestWindow)
            {
                // The WindowTitle1 layout is expected to hold the toolbarHome and toolbarHelp
                // buttons. If either is missing, FindViewById returns null and the Click
                // subscription throws.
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
            var TrackTextView = FindViewById<TextView>(Resource.Id.TrackID);
            // The labels are written only here, so a later change to these GlobalVariables values
            // is not shown. Note that the PnrNo view is given the payment ID.
            TrackTextView.Text = "TrackID: " + GlobalVariables.orderId.ToString() + "  ";

            var PnrTextView = FindViewById<TextView>(Resource.Id.PnrNo);
            PnrTextView.Text = "PaymentID: " + GlobalVariables.paymentID.ToString() + "  ";

            var topayTextView = FindViewById<TextView>(Resource.Id.ToPay);
            topayTextView.Text = "Amount: " + GlobalVariables.TotalAmount.ToString() + "  ";

            var refIDTextView = FindViewById<TextView>(Resource.Id.ReferenceID);
            refIDTextView.Text = "TripID: " + GlobalVariables.referenceId.ToString() + " ";

            var contactUsTextView = FindViewById<TextView>(Resource.Id.ContactUs);
            contactUsTextView.Text = "Contact us: " + GlobalVariables.AgencyMobile.ToString() + "  ";

            var BackToSearchButton = FindViewById<Button>(Resource.Id.NewBooking);
            BackToSearchButton.Click += delegate
            {
                // This is the same reset list used by OnKeyDown below. Counts and selection
                // indexes go to 0, results and booking request and response are dropped, and the
                // search type goes back to OneWay. Keep the two lists identical, or the two exits
                // leave different state behind.
                GlobalVariables.adultCount = 0;
                GlobalVariables.childCount = 0;
                GlobalVariables.infantCount = 0;
                GlobalVariables.selectedResult = 0;
                GlobalVariables.focussedResult = 0;
                GlobalVariables.result = null;
                GlobalVariables.DobArray = null;
                GlobalVariables.PNR = null;
                GlobalVariables.response = null;
                GlobalVariables.bookRequest = null;
                GlobalVariables.bookResponse = null;
                GlobalVariables.selectedCity = null;
                GlobalVariables.searchType = LorraLor.SearchType.OneWay;
                GlobalVariables.ReturnStopDetails = null;
                GlobalVariables.OneWayStopDetails = null;
                GlobalVariables.txtCity = null;
                // The ClearTop flag makes an existing FlightSearch in the task come forward and
                // close everything above it, instead of stacking a second copy.
                this.Finish();
                var intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            };
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {

            // Back does the same reset as New Booking but does not call Finish. ClearTop closes
            // this activity anyway when a FlightSearch sits below it in the task.
            if (keyCode == Keycode.Back)
            {
                GlobalVariables.adultCount = 0;
                GlobalVariables.childCount = 0;
                GlobalVariables.infantCount = 0;
                GlobalVariables.selectedResult = 0;
                GlobalVariables.focussedResult = 0;
                GlobalVariables.result = null;
                GlobalVariables.DobArray = null;
                GlobalVariables.PNR = null;
                GlobalVariables.response = null;
                GlobalVariables.bookRequest = null;
                GlobalVariables.bookResponse = null;
                GlobalVariables.selectedCity = null;
                GlobalVariables.searchType = LorraLor.SearchType.OneWay;
                GlobalVariables.ReturnStopDetails = null;
                GlobalVariables.OneWayStopDetails = null;
                GlobalVariables.txtCity = null;
                var intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
                // Returning true consumes the key, so the default Back handling in the base class
                // does not also run.
                return true;
            }
            // Every key other than Back gets the default handling.
            return base.OnKeyDown(keyCode, e);
        }
    }
}
