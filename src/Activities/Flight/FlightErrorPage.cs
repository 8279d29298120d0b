/*
 * Shows a booking error after a flight attempt and sends the user back to FlightSearch. The text
 * depends on GlobalVariables.bookingcancelled: 0 gives the fare-changed message and any other
 * value gives the booking-failed one. OK finishes this page and brings FlightSearch forward. Back
 * does the same, but it first clears the passenger counts, selections, results and booking objects
 * kept in GlobalVariables and sets the search type back to OneWay, so the next search starts
 * empty.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.Activities.CustomerCare;
using selteDor.LorraLor;


namespace selteDor.Activities.Flight
{
    [Activity(Label = "Error Page")]
    public class FlightErrorPage : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            GlobalVariables.activities.Add(this);
            bool isTitleDisplayed = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.FlightError);
                
            

            if (isTitleDisplayed)
            {
                // This page uses the TitleBar layout and hides Cancel, so Help is the only title
                // action.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.TitleBar);

                Button cancel = FindViewById<Button>(Resource.Id.btnCancel);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);

                cancel.Visibility = ViewStates.Gone;
                help.Click += new EventHandler(delegate
                {
                    Intent objIntent1 = new Intent(this, typeof(Help));
                    StartActivity(objIntent1);
                    OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                });
            }

            TextView txtMsg = (TextView)FindViewById(Resource.Id.txtErrorMsg);
            if (GlobalVariables.bookingcancelled == 0)
            {
                txtMsg.Text = "Fare has been changed, Please try again";
            }
            else
            {
                txtMsg.Text = "Can not create Booking right now. Please try again";
            }
            Button btnOK = FindViewById<Button>(Resource.Id.btnOk);
            btnOK.Click += new EventHandler(delegate
            {
                // Finishing takes this page off the stack, and ClearTop then closes any activities
                // above an existing FlightSearch and brings it forward. Unlike Back, this path
                // leaves the booking globals set.
                Finish();

                Intent intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
            });
                
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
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


                Intent intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                // Returning true consumes the key, so the default Back handling, which would just
                // finish this page, does not also run.
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
    }
}
