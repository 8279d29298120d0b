/*
 * Shown when a flight payment fails. It displays a fixed error message, hides the home button,
 * leaves help available, and offers a button back to FlightSearch. Only the Back key clears the
 * shared search and booking fields in GlobalVariables before leaving. The Back to Search button
 * goes to the same screen without clearing them.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using selteDor.App_Code;

namespace selteDor.Activities.Flight
{
    [Activity(Label = "Payment Error")]
    public class PaymentError : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);

            bool requestWindow = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.FlightBookingFailed);
            if (requestWindow)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.WindowTitle);


                var homeBtn = FindViewById<Button>(Resource.Id.toolbarHome);
                var helpBtn = FindViewById<Button>(Resource.Id.toolbarHelp);
                // The home button is hidden, so from this screen the user can reach help but not
                // the main page.
                homeBtn.Visibility = ViewStates.Gone;
                helpBtn.Click += delegate
                {
                    var intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.fadein, Resource.Animation.fadeout);
                };
            }

            var paymentErrorMsg = FindViewById<TextView>(Resource.Id.PaymentErrorMessage);
            // The message is the same fixed text whatever the payment failure was.
            paymentErrorMsg.Text = "Some technical error occur, please try again latter.";

            var backToSearchButton = FindViewById<Button>(Resource.Id.BackToSearchButton1);
            // Unlike the Back key, this button does not reset GlobalVariables. Counts, results and
            // booking data survive into FlightSearch.
            backToSearchButton.Click += delegate
            {
                this.Finish();
                var intent = new Intent(this, typeof(FlightSearch));
                // ClearTop brings an existing FlightSearch forward and removes the activities
                // above it, instead of opening a new copy.
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            };
        }
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {

            if (keyCode == Keycode.Back)
            {
                // This uses the same reset list as the confirmation screen's exits. Keep it in
                // step with them so that every way out clears the same fields.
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
                // Returning true consumes the key, so the default Back handling is skipped.
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
