/*
 * Shows the weather for the city, country and day count passed in the intent, using the service
 * URL and key in GlobalVariables.ots. OnCreate shows a progress dialog and starts an asynchronous
 * download. The completion handler parses the XML reply, turns current_condition and each weather
 * element into objects through Read, and fills the text views and the day list. Any failure shows
 * an alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using Android.App;
using Android.OS;
using Android.Widget;
using selteDor.App_Code;

namespace selteDor.Activities.TripTools
{
    /// <summary>
    /// Asks the weather feed for the city, country and number of days chosen on WeatherToolDetails
    /// and shows the current conditions and one row per forecast day.
    /// </summary>
    [Activity(Label = "Weather Tool")]
    public class WeatherToolWeatherResults : Activity
    {
        ProgressDialog dialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            SetContentView(Resource.Layout.WeatherToolWeatherResults);

            string city = Intent.GetStringExtra("cityname");
            string country = Intent.GetStringExtra("countryname");
            FindViewById<TextView>(Resource.Id.txtWeatherCity).Text = city + ", " + country;

            dialog = ProgressDialog.Show(this, "", "Loading weather information.Please wait...", true);
            WebClient client = new WebClient();
            client.DownloadStringCompleted += client_DownloadStringCompleted;
            // The place is sent as one escaped "city,country" value; for example, "New York" and
            // "USA" become "New%20York%2CUSA". The day count is passed as given, and format=xml
            // matches the parsing in the completion handler.
            client.DownloadStringAsync(new Uri(GlobalVariables.ots.WeatherAPIurl + "?q=" + Uri.EscapeDataString(city + "," + country)
                + "&num_of_days=" + Intent.GetStringExtra("daycount") + "&format=xml&key=" + GlobalVariables.ots.WeatherAPIkey));
        }

        /// <summary>
        /// The reply holds one current_condition and one weather element per day; their child
        /// elements are named as the properties of currentInfo and weatherInfo.
        /// </summary>
        void client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // The dialog is dismissed before parsing, so it also closes on failure.
            dialog.Dismiss();
            try
            {
                XmlDocument reply = new XmlDocument();
                // e.Result rethrows a failed or cancelled download, and a reply without
                // current_condition gives Read a null node; both cases end in the catch below.
                reply.LoadXml(e.Result);
                currentInfo current = Read<currentInfo>(reply.SelectSingleNode("/data/current_condition"));
                List<weatherInfo> days = reply.SelectNodes("/data/weather").Cast<XmlNode>().Select(Read<weatherInfo>).ToList();

                FindViewById<TextView>(Resource.Id.txtWeatherTemp).Text = current.temp_C + " °C / " + current.temp_F + " °F";
                FindViewById<TextView>(Resource.Id.txtWeatherDesc).Text = current.weatherDesc;
                FindViewById<TextView>(Resource.Id.txtWeatherWind).Text = current.windspeedKmph + " km/h (" + current.windspeedMiles + " mph) " + current.winddirection;
                FindViewById<TextView>(Resource.Id.txtWeatherHumidity).Text = current.humidity + " %";
                FindViewById<ListView>(Resource.Id.lstWeatherDays).Adapter = new ArrayAdapter<string>(this, Resource.Layout.ListBoxText,
                    days.Select(d => d.date + "  Max " + d.tempMaxC + " °C / " + d.tempMaxF + " °F  Min " + d.tempMinC + " °C / " + d.tempMinF
                        + " °F  " + d.weatherDesc + "  Wind " + d.windspeedKmph + " km/h " + d.winddirection).ToList());
            }
            catch (Exception)
            {
                // Closing the alert also finishes this screen.
                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to load weather information. Please try again.")
                    .SetNeutralButton("OK", delegate { Finish(); }).Show();
            }
        }

        /// <summary>
        /// Fills a new T from the node's children. For &lt;temp_C&gt;21&lt;/temp_C&gt;, it sets
        /// property temp_C to the string "21". Children without a public property of the same
        /// case-sensitive name are skipped, a repeated name keeps the last value, and each matched
        /// property must accept a string.
        /// </summary>
        static T Read<T>(XmlNode node) where T : new()
        {
            T info = new T();
            foreach (XmlNode element in node.ChildNodes)
                typeof(T).GetProperty(element.Name)?.SetValue(info, element.InnerText, null);
            return info;
        }
    }
}
