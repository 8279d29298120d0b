/*
 * Lets the user pick a city and opens its destination guide. The city and country arrive as Intent
 * extras. Tapping the city field opens DestinationGuideCitySelection, and Submit passes both names
 * to DestinationGuideWebView once a city is set.
 */
using System.Web;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Text.Util;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using Mono.Data.Sqlite;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Destination Guide")]
    public class DestinationGuideDetails : Activity
    {

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);

            var customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);

            SetContentView(Resource.Layout.DestinationGuideDetails);

            if (customTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.header);
                Button backHome = FindViewById<Button>(Resource.Id.headerButtonHome);
                Button sendFeedback = FindViewById<Button>(Resource.Id.headerButtonSendFeedback);
                backHome.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));

                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                };
                sendFeedback.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));

                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                };
            }
            EditText CityName = FindViewById<EditText>(Resource.Id.txtCityName);
            TextView CountryName = FindViewById<TextView>(Resource.Id.txtCountryName);
            Button Submit = FindViewById<Button>(Resource.Id.btnSubmit);
            // A tap on the city field opens the selection screen without finishing this one, so
            // this screen stays on the back stack.
            CityName.Click += (c, e) =>
            {
                Intent intent = new Intent(this, typeof(DestinationGuideCitySelection));
                intent.SetFlags(ActivityFlags.NoAnimation);
                this.StartActivity(intent);
                OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);

            };


            // Without extras both fields receive null, which Android shows as empty text, so the
            // Submit check below then finds no city.
            CityName.Text = Intent.GetStringExtra("city");
            CountryName.Text = Intent.GetStringExtra("country");
            Submit.Click += (c, e) =>
            {
                // An empty city shows an alert whose OK button only closes it. The outer return
                // stops the navigation.
                if (CityName.Text == "")
                {
                    new AlertDialog.Builder(this).SetTitle("Alert").
                        SetMessage("Please select a city.").
                        SetNeutralButton("OK", (sender, args) =>
                        {
                            return;
                        }).
                        Show();
                    return;
                }

                // The country and city names travel on as the countryname and cityname extras.
                Intent intent = new Intent(this, typeof(DestinationGuideWebView));
                intent.PutExtra("countryname", CountryName.Text);
                intent.PutExtra("cityname", CityName.Text);
                intent.SetFlags(ActivityFlags.NoAnimation);
                this.StartActivity(intent);
                OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                // Finishing removes this screen, so Back from the web view does not return here.
                this.Finish();

            };
        }
    }
}
