using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using selteDor.App_Code;
using selteDor.LorraLor;

namespace selteDor.Activities.TripTools
{
    /// <summary>
    /// Airport picker of the flight tracker. Once three characters are typed it asks the booking
    /// service for matching airports, as FlightCitySearch does, and returns the tapped entry
    /// ("Name (ABC)") in the "key" extra; the caller reads the code after the first "(".
    /// </summary>
    [Activity(Label = "Airport Search")]
    public class AirportSelection : Activity
    {
        private string[] airportList;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            SetContentView(Resource.Layout.AirportSelection);

            FindViewById<EditText>(Resource.Id.AirportText).TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(AirportText_TextChanged);
            // Leaves without a result, so the caller keeps its current airport.
            FindViewById<Button>(Resource.Id.CancelButton).Click += delegate { Finish(); };
            FindViewById<ListView>(Resource.Id.AirportListView).ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args)
            {
                Intent returnIntent = new Intent();
                returnIntent.PutExtra("key", airportList[args.Position]);
                SetResult(Result.Ok, returnIntent);
                Finish();
            };
        }

        protected void AirportText_TextChanged(object sender, EventArgs arg)
        {
            string text = ((EditText)sender).Text;
            if (text.Length < 3)
                return;
            // The same text is sent as city name and airport code, so either kind of match comes back.
            WSAirport _ws = new WSAirport();
            _ws.Language = "ENG";
            _ws.CityName = text;
            _ws.AirportCode = text;

            BookingAPI _bs = new BookingAPI();
            AuthenticationData _authData = new AuthenticationData();
            if (GlobalVariables.useAccountCode)
                _authData.AccountCode = GlobalVariables.accountCode;
            else
                _authData.SiteName = GlobalVariables.siteName;
            _bs.AuthenticationDataValue = _authData;
            _bs.GetAirportListCompleted += new GetAirportListCompletedEventHandler(ba_GetAirportListCompleted);
            _bs.GetAirportListAsync(_ws);
        }

        protected void ba_GetAirportListCompleted(object sender, GetAirportListCompletedEventArgs arg)
        {
            if (arg.Error != null)
            {
                new AlertDialog.Builder(this).SetTitle("").SetMessage("Unable to load airports. Please try again.").SetNeutralButton("OK", delegate { }).Show();
                return;
            }
            airportList = arg.Result.AirportList.ToArray();
            FindViewById<ListView>(Resource.Id.AirportListView).Adapter = new ArrayAdapter<string>(this, Resource.Layout.AirportListFormat, airportList);
        }
    }
}
