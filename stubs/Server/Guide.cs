// Stand-in of two outside sites the trip tools use: the destination guide (one page per city from
// data/guide.txt) and the weather feed at the agency's WeatherAPIurl (data/settings.xml), which forecasts
// from the climate normals in data/guide-weather.txt for the requested city, key and number of days.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace AppServer
{
    public class GuideService : Service
    {
        static readonly string[] Sections = { "Overview", "Getting around", "Don't miss" };

        /// <summary>The feed answers at the path of the agency's WeatherAPIurl.</summary>
        public override void Init() =>
            Server.Routes[new Uri(Server.Get<BookingService>().Agency.MobileSetting.WeatherAPIurl).AbsolutePath] = Weather;

        /// <summary>The fields of the data line for that city and country (first two fields, any case), or null.</summary>
        string[] Find(string file, string city, string country) =>
            File.ReadLines(DataFile(file)).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('|'))
                .FirstOrDefault(f => string.Equals(f[0], city?.Trim(), StringComparison.OrdinalIgnoreCase)
                                  && string.Equals(f[1], country?.Trim(), StringComparison.OrdinalIgnoreCase));

        [Route("/DestinationGuide.aspx")]
        public Response Guide(Request req)
        {
            string city = WebUtility.HtmlEncode(req.Query["city"]), country = WebUtility.HtmlEncode(req.Query["country"]);
            var f = Find("guide.txt", req.Query["city"], req.Query["country"]);
            string body = f == null ? "<h1>" + city + ", " + country + "</h1><p>There is no guide for this city yet.</p>"
                : "<h1>" + city + ", " + country + "</h1>" + string.Concat(Sections.Select((s, i) => "<h2>" + s + "</h2><p>" + WebUtility.HtmlEncode(f[i + 2]) + "</p>"));
            var page = Response.Html("<html><head><title>Destination Guide - " + city + "</title></head><body>" + body + "</body></html>");
            page.Status = f == null ? 404 : 200;
            return page;
        }

        /// <summary>GET ?q=City,Country&amp;num_of_days=N&amp;key=K: the current conditions and N days from today.</summary>
        public Response Weather(Request req)
        {
            var q = req.Query;
            if (q["key"] != Server.Get<BookingService>().Agency.MobileSetting.WeatherAPIkey)
                return Error(403, "The API key is not valid.");
            var place = (q["q"] ?? "").Split(',');
            var f = place.Length == 2 ? Find("guide-weather.txt", place[0], place[1]) : null;
            if (f == null)
                return Error(400, "Unable to find any matching weather location to the query submitted!");
            if (!int.TryParse(q["num_of_days"], out int days) || days < 1 || days > 5)
                return Error(400, "num_of_days must be from 1 to 5.");
            DateTime today = DateTime.Today;
            int max = Normal(f[2], today), min = Normal(f[3], today), now = (int)Math.Round((max + min) / 2.0);
            var current = new XElement("current_condition", new XElement("temp_C", now), new XElement("temp_F", F(now)),
                Wind(f, today), new XElement("humidity", f[4]));
            var forecast = Enumerable.Range(0, days).Select(i => today.AddDays(i)).Select(d => new XElement("weather",
                new XElement("date", d.ToString("yyyy-MM-dd")),
                new XElement("tempMaxC", Normal(f[2], d)), new XElement("tempMaxF", F(Normal(f[2], d))),
                new XElement("tempMinC", Normal(f[3], d)), new XElement("tempMinF", F(Normal(f[3], d))), Wind(f, d)));
            return Response.Xml(new XElement("data", new XElement("request", new XElement("query", f[0] + ", " + f[1])), current, forecast).ToString());
        }

        static Response Error(int status, string message) =>
            Response.Xml(new XElement("data", new XElement("error", new XElement("msg", message))).ToString(), status);

        /// <summary>A date's normal: its month's value, moved towards the next month's by the day of the month.</summary>
        static int Normal(string months, DateTime d)
        {
            int[] v = months.Split(' ').Select(int.Parse).ToArray();
            double share = (d.Day - 1.0) / DateTime.DaysInMonth(d.Year, d.Month);
            return (int)Math.Round(v[d.Month - 1] + (v[d.Month % 12] - v[d.Month - 1]) * share);
        }

        static int F(int celsius) => (int)Math.Round(celsius * 9 / 5.0 + 32);

        /// <summary>Wind and weather of the city in the date's month.</summary>
        static IEnumerable<XElement> Wind(string[] f, DateTime d) => new[]
        {
            new XElement("windspeedMiles", (int)Math.Round(int.Parse(f[5]) / 1.609)), new XElement("windspeedKmph", f[5]),
            new XElement("winddirection", f[6]), new XElement("weatherDesc", f[7].Split(',')[d.Month - 1])
        };
    }
}
