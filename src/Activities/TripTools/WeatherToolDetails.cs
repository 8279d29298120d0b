/*
 * Collects the input for a weather lookup: a city and a country arriving as extras on the
 * launching intent, and a number of days chosen from a spinner filled from the days string array.
 * Tapping the city box hands over to the city search screen and closes this one. The search button
 * either warns that no city is set or passes the cityname, countryname and daycount extras to the
 * weather results screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using selteDor.App_Code;

namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Weather Tool")]
    public class WeatherToolDetails : Activity  
    {
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
             
            bool hasTitleBar = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.ActWthertoolWeatherTool);
            if (hasTitleBar)
            {

                this.Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.TitleBar_WithEarth_WithoutTrip);

                Button buttonBack = FindViewById<Button>(Resource.Id.btnBack);
                Button buttonHelp = FindViewById<Button>(Resource.Id.btnHelp);

                buttonBack.Click += (object sender, EventArgs e) =>
                {
                    // Back opens the main page as a new activity instead of finishing this one.
                    var activity2 = new Intent(this,typeof(TravelForceLiveMainPage));
                    this.StartActivity(activity2);
                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
    
                };

                buttonHelp.Click += (object sender, EventArgs e) =>
                {
                    var activity2 = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    this.StartActivity(activity2);
                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
         
                };
            }

           
            Button btnsearch = FindViewById<Button>(Resource.Id.btnSearch);

            EditText EnterCity = FindViewById<EditText>(Resource.Id.WT_txtCitySearch);

            TextView Country = FindViewById<TextView>(Resource.Id.WT_txtCountry);
            Spinner Days = FindViewById<Spinner>(Resource.Id.WT_txtDaysspnr);

            // The spinner's entries come from the days array resource, and the selected entry's
            // text is later sent as the daycount extra.
            ArrayAdapter adapter = ArrayAdapter.CreateFromResource(this, Resource.Array.days, Android.Resource.Layout.SimpleSpinnerItem);
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            Days.Adapter = adapter;

            EnterCity.Click += delegate
            {
                var citySearch = new Intent(this, typeof(WeatherToolCitySearch));
                // ClearTop followed by Finish keeps this screen from staying underneath the city
                // search.
                citySearch.SetFlags(ActivityFlags.ClearTop);
                this.StartActivity(citySearch);
                OverridePendingTransition(Resource.Animation.slide_in_right , Resource.Animation.slide_out_left);
                Finish();
            };

            // GetStringExtra returns null when an extra is absent, so both fields show nothing
            // when the screen is started without them.
            EnterCity.Text = Intent.GetStringExtra("city");
            Country.Text = Intent.GetStringExtra("country");

            btnsearch.Click += delegate
            {
                 // Only an empty city is rejected; the country may be blank and is forwarded as it
                 // is.
                 if (EnterCity.Text == "")
                    {
                        AlertDialog.Builder alertDialog = new AlertDialog.Builder(this);
                        alertDialog.SetTitle("Alert");
                        alertDialog.SetMessage("Please select a city.");
                        alertDialog.SetNeutralButton("OK", delegate(object sender, DialogClickEventArgs args)
                        {
                        });
                        alertDialog.Show();
                    }
                    else
                    {
                        var nextScreen = new Intent(this, typeof(WeatherToolWeatherResults));
                        nextScreen.PutExtra("cityname", EnterCity.Text);
                        nextScreen.PutExtra("countryname", Country.Text);
                        // Days.SelectedItem is the spinner's current entry, sent on in its string
                        // form.
                        nextScreen.PutExtra("daycount", Days.SelectedItem.ToString());
                        nextScreen.SetFlags(ActivityFlags.ClearTop);
                        this.StartActivity(nextScreen);
                        OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                    }

            };

        }
    }
}
