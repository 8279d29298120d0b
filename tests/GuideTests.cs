/*
 * Drives the Destination Guide and Weather screens on a simulated phone. A city is picked through
 * each screen's search list, the form is submitted, and the result screen or the alert shown is
 * checked. Weather fills the weather form with the first suggestion for the typed text and a
 * day-count spinner row. The offline and wrong-key tests check that each failure ends on an alert
 * or a hint row rather than a crash.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using selteDor.App_Code;
using Xunit;
using static App;

public class GuideTests
{

    /// <summary>Weather with a city picked from the list for the typed text and the Nth day count.</summary>
    static Phone Weather(string typed, int dayChoice)
    {
        // The city is chosen before the day count. dayChoice is a spinner row index, and row 3
        // gives four forecast days.
        var phone = App.Open("Weather");
        phone.Run("tap WT_txtCitySearch");
        phone.Run("type txtCitySearch " + typed);
        phone.Run("pick lstWeatherCitySearch 0");
        phone.Run("pick WT_txtDaysspnr " + dayChoice);
        return phone;
    }

    [Fact]
    public void DestinationGuideShowsThePageOfThePickedCity()
    {
        var phone = App.Open("Destination Guide");
        phone.Run("tap txtCityName");
        // The guide's search field has the id hotelSearch. Picking the first row fills both the
        // city and the country labels.
        phone.Run("type hotelSearch bar");
        phone.Run("pick CityList 0");
        Assert.Equal("Barcelona", Text(phone, "txtCityName"));
        Assert.Equal("Spain", Text(phone, "txtCountryName"));
        phone.Run("tap btnSubmit");
        Assert.Equal("DestinationGuideWebView", phone.Top.GetType().Name);
        // The screen dump holds both the guide text and the query the page loaded, built from the
        // city and the country.
        Assert.Contains("The Sagrada Família, Park Güell and the Gothic Quarter.", phone.Screen());
        Assert.Contains("city=Barcelona&country=Spain", phone.Screen());
    }

    [Fact]
    public void WeatherShowsCurrentConditionsAndOneRowPerDay()
    {
        var phone = Weather("tok", 3);
        Assert.Equal("Tokyo", Text(phone, "WT_txtCitySearch"));
        Assert.Equal("Japan", Text(phone, "WT_txtCountry"));
        phone.Run("tap btnSearch");
        Assert.Equal("WeatherToolWeatherResults", phone.Top.GetType().Name);
        // Both scales must agree: Fahrenheit is Celsius × 1.8 + 32, rounded, so 20 °C must read 68
        // °F.
        var now = Regex.Match(Text(phone, "txtWeatherTemp"), @"^(-?\d+) °C / (-?\d+) °F$");
        Assert.True(now.Success, Text(phone, "txtWeatherTemp"));
        Assert.Equal(Math.Round(int.Parse(now.Groups[1].Value) * 1.8 + 32), double.Parse(now.Groups[2].Value));
        Assert.Equal("65 %", Text(phone, "txtWeatherHumidity"));
        // 12 km/h is about 7.46 mph, shown as 7.
        Assert.Equal("12 km/h (7 mph) N", Text(phone, "txtWeatherWind"));
        var list = (ListView)phone.Find("lstWeatherDays");
        // Rows are read from the adapter on the UI thread. They run from today through today + 3,
        // and each starts with its date in yyyy-MM-dd form.
        var rows = phone.OnUi(() => Enumerable.Range(0, list.Count).Select(i => list.Adapter.GetItem(i).ToString()).ToList());
        Assert.Equal(4, rows.Count);
        Assert.Equal(Enumerable.Range(0, 4).Select(i => DateTime.Today.AddDays(i).ToString("yyyy-MM-dd")), rows.Select(r => r.Substring(0, 10)));
        Assert.All(rows, r => Assert.Matches(@"  Max -?\d+ °C / -?\d+ °F  Min -?\d+ °C / -?\d+ °F  \w.*  Wind 12 km/h N$", r));
    }

    [Fact]
    public void BothFormsAskForACityFirst()
    {
        var phone = App.Open("Destination Guide");
        // Submitting with no city shows the alert and leaves the form on top.
        phone.Run("tap btnSubmit");
        Assert.Contains("message: \"Please select a city.\"", phone.Screen());
        Assert.Equal("DestinationGuideDetails", phone.Top.GetType().Name);
        phone = App.Open("Weather");
        phone.Run("tap btnSearch");
        Assert.Contains("message: \"Please select a city.\"", phone.Screen());
        Assert.Equal("WeatherToolDetails", phone.Top.GetType().Name);
    }

    [Fact]
    public void CitySearchesShowTheHintForAnUnknownCity()
    {
        const string Hint = "\"Enter valid city OR Check your internet connection.\"";
        var phone = App.Open("Destination Guide");
        phone.Run("tap txtCityName");
        // An unknown text lists the hint as a row. Picking it in the guide tries to load that city
        // and shows the load error.
        phone.Run("type hotelSearch qqq");
        Assert.Contains(Hint, phone.Screen());
        phone.Run("pick CityList 0");
        Assert.Contains("Unable to load information. Please try again.", phone.Screen());

        phone = App.Open("Weather");
        phone.Run("tap WT_txtCitySearch");
        phone.Run("type txtCitySearch zzz");
        Assert.Contains(Hint, phone.Screen());
        // In Weather, picking the hint row raises an alert. Closing it must leave the form on top
        // with no crash.
        phone.Run("pick lstWeatherCitySearch 0");
        phone.Run("button OK");
        Assert.Equal("WeatherToolDetails", phone.Top.GetType().Name);
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void WeatherCitySearchKeepsOneProgressAndShowsTheHintWhenOffline()
    {
        var phone = App.Open("Weather");
        phone.Run("tap WT_txtCitySearch");
        var field = (EditText)phone.Find("txtCitySearch");
        // Both texts are set in one UI step, so the second lookup starts before the first reply
        // arrives. No progress dialog may be left open once both replies are in.
        phone.OnUi(() => { field.Text = "tok"; field.Text = "toky"; });   // the fourth letter before the first reply
        Assert.Contains("\"Tokyo, Japan\"", phone.Screen());
        Assert.Null(phone.OpenDialog);
        // Offline, the lookup fails and the same hint row appears instead of an alert.
        Offline(phone, "type txtCitySearch par");
        Assert.Contains("\"Enter valid city OR Check your internet connection.\"", phone.Screen());
        Assert.Null(phone.OpenDialog);
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void WeatherFeedRefusesAWrongKey()
    {
        var phone = Weather("par", 0);
        // With a key the feed refuses, the results screen shows the load alert and an empty
        // temperature. OK returns to the form.
        phone.OnUi(() => GlobalVariables.ots.WeatherAPIkey = "WRONG-KEY");
        phone.Run("tap btnSearch");
        Assert.Contains("Unable to load weather information. Please try again.", phone.Screen());
        Assert.Equal("", Text(phone, "txtWeatherTemp"));
        phone.Run("button OK");
        Assert.Equal("WeatherToolDetails", phone.Top.GetType().Name);
    }
}
