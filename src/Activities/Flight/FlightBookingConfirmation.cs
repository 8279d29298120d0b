/*
 * Shows the result of a completed flight booking: the PNR, a button back to the flight search, and
 * an underlined link that opens the trip checker for this booking. It reads PNR and bookRequest,
 * which earlier screens leave in GlobalVariables, so both must be set before it opens. Leaving by
 * the back key resets that shared booking state to its defaults and returns to FlightSearch. The
 * other exits leave the state as it is.
 */
namespace selteDor.Activities.Flight
{
    using Android.App;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using selteDor.LorraLor;
    using selteDor.App_Code;
    using Android.Content;

    /// Booking Confirmation Page
    /// 
    [Activity(Label = "Booking Confirmation")]
    public class FlightBookingConfirmation : Activity
    {
        public WSSearchResponse response;
        public WSResult[] result1;
        public WSSegment segment;
        public int selectedResult;
        public WSSegment returnSegment;

        /// <summary>
        /// Summed from the GlobalVariables passenger counts once, when the activity object is
        /// constructed. Later changes to the counts do not update it.
        /// </summary>
        public int totalPax = GlobalVariables.adultCount + GlobalVariables.childCount + GlobalVariables.infantCount;

        private Android.Webkit.WebView webView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);

            // This must run before SetContentView, as Android requires.
            bool isTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
             SetContentView(Resource.Layout.PNREnd);

            if (isTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HotelResultCustomTitle);
                var btnHome = FindViewById<Button>(Resource.Id.btnHome);
                var btnHelpCustom = FindViewById<Button>(Resource.Id.btnHelpCustom);
                btnHome.Click += delegate
                {
                    var intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };

                btnHelpCustom.Click += delegate
                {
                    var intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };
            }
            var pnrTitle = FindViewById<TextView>(Resource.Id.pnrTitle);
            // ToString on a null PNR throws, so the PNR must be set before this screen starts. The
            // two trailing spaces are part of the shown text.
            pnrTitle.Text = "PNR: " + GlobalVariables.PNR.ToString() + "  ";
            var btnMyResults = FindViewById<Button>(Resource.Id.btnMyResults);
            btnMyResults.Click += delegate
            {
                // Finishing first and starting FlightSearch with ClearTop removes this screen. If
                // a FlightSearch is already in the task, the screens above it are removed too, so
                // back does not return to the confirmation.
                Finish();
                var intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                
            };
            var btnTrack = FindViewById<TextView>(Resource.Id.trackFlight);
            btnTrack.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
            btnTrack.Click += delegate
            {
               // Only the first passenger of the booking request is used, and an empty passenger
               // array throws here. Its last name and the PNR reach the trip checker as the
               // "LastName" and "PNR" extras.
               var passenger = GlobalVariables.bookRequest.Passenger[0];

                var intent = new Intent(this, typeof(selteDor.Activities.TripTools.CheckMyTripWebView));
                intent.PutExtra("PNR", GlobalVariables.PNR);
                intent.PutExtra("LastName", passenger.LastName);
                // SetFlags replaces any earlier flags with NoAnimation. This screen is then
                // finished, so back from the checker skips it.
                intent.SetFlags(ActivityFlags.NoAnimation);
                
                StartActivity(intent);
                 OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                 Finish();
            };
        }
        //Back key Event
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // The back key clears the booking state in GlobalVariables, so the next search starts
            // with zero passengers, a one-way search type and no PNR, results or responses.
            // Returning true consumes the key, so the default back handling that would finish this
            // screen does not run.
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
                GlobalVariables.searchType = SearchType.OneWay;
                GlobalVariables.ReturnStopDetails = null;
                GlobalVariables.OneWayStopDetails = null;
                GlobalVariables.txtCity = null;
            

                var intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                return true;

            }
            return base.OnKeyDown(keyCode, e);
        }
    }

       
}
