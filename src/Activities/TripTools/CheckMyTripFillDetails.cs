/*
 * Collects a reservation number and a last name, checks them in a fixed order, and on success
 * passes both to CheckMyTripWebView as the intent extras "PNR" and "LastName", then closes itself.
 * The title bar buttons open the main page or Help with the same slide animation.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using selteDor.App_Code;
using Android.Content;
using Android.Content.PM;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Check My Trip")]
    public class CheckMyTripFillDetails : Activity 
    {
        protected override void OnCreate(Bundle bundle)
        {
                base.OnCreate(bundle);
                // Adds this activity to the shared GlobalVariables.activities list before any view
                // is set up.
                GlobalVariables.activities.Add(this);

                // RequestWindowFeature must run before SetContentView, because Android refuses
                // window feature requests once content is set. Its result says whether the custom
                // title can be installed.
                var customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
                SetContentView(Resource.Layout.CheckMyTripFillDetails);
                //To initialize title bar buttons
                if (customTitleSupported)
                {
                    // Puts the HomeTitle layout in the title bar. The home and Help buttons are
                    // looked up from it, so they exist only when the custom title is supported.
                    Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HomeTitle); 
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

                EditText ReservationNumber = FindViewById<EditText>(Resource.Id.txtReservationNumber);
                EditText LastName = FindViewById<EditText>(Resource.Id.txtLastName);
                Button CheckMyTrip = FindViewById<Button>(Resource.Id.btnCheckMyTrip);

                CheckMyTrip.Click += delegate
                {
                    string msg="";
                    // The first test that matches wins, so only one message is shown. Example:
                    // "1234" with "Smith" passes the emptiness tests and stops at the length test,
                    // since 4 < 6. Text made only of spaces counts as entered.
                    if (ReservationNumber.Text=="" && LastName.Text == "")
                        msg = "Please enter details.";
                    else if (ReservationNumber.Text == "" && LastName.Text!= "")
                        msg="Please enter Reservation number.";
                    else if (ReservationNumber.Text != "" && LastName.Text == "")
                        msg="Please enter Last Name.";
                    else if (ReservationNumber.Text.Length < 6 && ReservationNumber.Text.Length >0)
                        msg = "Please enter a 6 digit Registration number.";
                    else if (LastName.Text.Length < 2 && LastName.Text.Length >0)
                        msg = "Please enter a valid Last Name.";
                    // A non-empty message means the input was rejected. The alert is shown and the
                    // return below stops the handler before navigation.
                    if (msg.Length > 0)
                    {
                    new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage(msg)
                            .SetNeutralButton("OK", delegate
                            {
                                return;
                            })
                            .Show();
                        return;
                    }


                    Intent newIntent = new Intent(this, typeof(CheckMyTripWebView));
                    newIntent.PutExtra("PNR",ReservationNumber.Text);
                    newIntent.PutExtra("LastName",LastName.Text);
                    // With ClearTop, if CheckMyTripWebView is already in the task, the activities
                    // above it are closed instead of stacking a second copy.
                    newIntent.SetFlags(ActivityFlags.ClearTop);
                    StartActivity(newIntent);
                    OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);

                    // Finish removes the form, so Back from the web view does not return to it.
                    Finish();
                };
            
        }
    }
}
