/*
 * Shown when a booking did not produce a PNR. It displays the status description from
 * GlobalVariables.bookResponse and offers a way back to the flight search. Its custom title bar
 * hides the home button and keeps only help. Continue finishes this screen and returns to
 * FlightSearch with the shared state untouched, while the back key first resets the booking state
 * in GlobalVariables, as the booking confirmation screen does.
 */
namespace selteDor.Activities.Flight
{
    using Android.App;
    using Android.OS;
    using Android.Views;
    using Android.Widget;
    using Android.Content;
    using selteDor.App_Code;
    using selteDor.LorraLor;
    using selteDor.Activities.CustomerCare;

    /// <summary>
    ///   Error Page if PNR is not Created
    /// </summary>
    /// 
    [Activity(Label = "Error PNR")]

    public class FlightErrorPNR : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            bool isTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
           
            SetContentView(Resource.Layout.PNR_Error);
            if (isTitleSupported)
            {

               
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HelpError_TitleBar);
                var btnHome = FindViewById<Button>(Resource.Id.btnHome);
                var btnHelpCustom = FindViewById<Button>(Resource.Id.btnHelpCustom);
                // Gone rather than Invisible, so the home button also takes no space in the title
                // bar. Only help stays active on this screen.
                btnHome.Visibility = ViewStates.Gone;
                btnHelpCustom.Click += delegate
                {
                    var intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(intent);
                   OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                    
                };
            }
            var lblPNRNotCreatedError = FindViewById<TextView>(Resource.Id.lblPNRNotCreatedError);
            // GlobalVariables.bookResponse must be set before this screen opens; the back key clears it, so
            // it is read only here.
            lblPNRNotCreatedError.Text = GlobalVariables.bookResponse.Status.Description.ToString();
            var btnContinue = FindViewById<Button>(Resource.Id.btnContinue);
            //Event Handling for button Continue

            btnContinue.Click += delegate
                {
                    // Finish plus ClearTop removes this error screen and any screens above an
                    // existing FlightSearch, so back cannot return to the failed booking. The
                    // booking globals are kept.
                    Finish();
                    var intent = new Intent(this, typeof(FlightSearch));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);

                };
        }
        //Event Handling for back key
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                // These lines reset everything to starting values: zero passenger counts and
                // indexes, null results, requests and responses, and a one-way search type. A new
                // search therefore starts without the failed booking's data.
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
                GlobalVariables.searchType = SearchType.OneWay;
                GlobalVariables.ReturnStopDetails = null;
                GlobalVariables.OneWayStopDetails = null;
                GlobalVariables.txtCity = null;
             

                var intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                // Returning true consumes the back key, so the base handler does not also finish
                // this screen.
                return true;

            }
            return base.OnKeyDown(keyCode, e);
        }

    }
}
