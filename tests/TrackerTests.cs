/*
 * UI tests for the Flight Tracker screens, run on a scripted phone. Each test opens the app,
 * switches tabs, types, taps and picks by control name, then checks the screen text dump or the
 * type name of the top activity. The Airport and ByFlight helpers bundle repeated input steps.
 * Expected flights are fixed data keyed to tomorrow's date, so expected times are built with At
 * from the same day. One test changes the shared login password and puts it back in a finally
 * block.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using selteDor.App_Code;
using Xunit;
using static App;

public class TrackerTests
{
    /// <summary>
    /// The searches use dates relative to today, and the expected times are built from this same
    /// value.
    /// </summary>
    static readonly DateTime Tomorrow = DateTime.Today.AddDays(1);
    /// <summary>
    /// Adds hours and minutes to the day and formats with en-US rules, so the text does not depend
    /// on the machine culture; At(Tomorrow, 8, 20) gives tomorrow at 8:20 AM in the M/d/yyyy
    /// h:mm:ss tt form.
    /// </summary>
    static string At(DateTime day, int h, int m) => day.AddHours(h).AddMinutes(m).ToString(new CultureInfo("en-US"));


    /// <summary>Picks the first airport the airport search lists for the typed text.</summary>
    static void Airport(Phone phone, string field, string typed)
    {
        phone.Run("tap " + field);
        phone.Run("type AirportText " + typed);
        // Row 0 is taken blindly, so the typed text must rank the wanted airport first; the route
        // test relies on "new" giving JFK.
        phone.Run("pick AirportListView 0");
    }

    /// <summary>
    /// Fills and submits the flight form on tab 1, then returns the phone on whatever screen the
    /// search opened, leaving callers to check it.
    /// </summary>
    static Phone ByFlight(string airline, string number, DateTime day)
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 1");
        phone.Run("type Airline " + airline);
        phone.Run("type FlightNum " + number);
        Date(phone, "selectFlightDate", day);
        phone.Run("tap SearchByFlight");
        return phone;
    }

    [Fact]
    public void AirlineLookupListsMatchesAndReturnsTheTappedCode()
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 1");
        phone.Run("tap Airline");
        phone.Run("type FlightText luft");
        Assert.Contains("[0] - TextView \"LH( Lufthansa) LH,DLH\"", phone.Screen());
        phone.Run("pick FlightListview 0");
        // Picking a row returns to the form instead of opening a new screen, and only the
        // two-letter code goes into Airline.
        Assert.Equal("FlightTrackerDetails", phone.Top.GetType().Name);
        Assert.Equal("LH", Text(phone, "Airline"));
    }

    [Fact]
    public void AirlineLookupKeepsOneProgressAndEmptiesItsListWhenNothingMatches()
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 1");
        phone.Run("tap Airline");
        var field = (EditText)phone.Find("FlightText");
        // Both changes run in one UI callback, so the search for "luf" is still pending when
        // "luft" starts; the checks then need the "luft" row and no dialog left open.
        phone.OnUi(() => { field.Text = "luf"; field.Text = "luft"; });   // the fourth letter before the first reply
        Assert.Contains("LH( Lufthansa) LH,DLH", phone.Screen());
        Assert.Null(phone.OpenDialog);
        phone.Run("type FlightText zzzz");
        // A string that matches nothing must clear the old rows, not keep them.
        Assert.Contains("FlightListview ListView (0 rows)", phone.Screen());
    }

    [Fact]
    public void AFailedFlightSearchShowsItsError()
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 1");
        phone.Run("type Airline BA");
        phone.Run("type FlightNum 117");
        Date(phone, "selectFlightDate", Tomorrow);
        Offline(phone, "tap SearchByFlight");
        Assert.Contains("An error has occurred while getting information.", phone.Screen());
        // The failed search has to be handled in the app: the error text shows and no crash is
        // recorded.
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void ByFlightShowsDepartureAndArrivalOfThatFlight()
    {
        // The airline is typed in lower case, yet the result shows BA, so case does not affect the
        // lookup.
        var phone = ByFlight("ba", "117", Tomorrow);
        Assert.Equal("FlightTrackerFlightDetails", phone.Top.GetType().Name);
        Assert.Equal("(BA) British Airways 117", Text(phone, "txtAirline"));
        Assert.Equal("LHR Heathrow", Text(phone, "txtOrigin"));
        Assert.Equal("Delayed", Text(phone, "txtFlightStatusDeparture"));
        Assert.Equal(At(Tomorrow, 8, 20), Text(phone, "txtDepartureTime"));
        // A flight that has not flown yet shows N/A for its actual times.
        Assert.Equal("N/A", Text(phone, "txtActDepTime"));
        Assert.Equal("Carousel 6", Text(phone, "txtBaggageClaimDeparture"));
        // On the details screen, tab 1 holds the arrival side.
        phone.Run("tab 1");
        Assert.Equal("JFK John F Kennedy", Text(phone, "txtArrivalAirPort"));
        Assert.Equal(At(Tomorrow, 11, 15), Text(phone, "txtScheduledArrivalDate"));
        Assert.Equal("N/A", Text(phone, "txtArrivalActualDate"));
    }

    [Fact]
    public void ByRouteShowsTheFirstFlightOfThePickedAirports()
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 2");
        Airport(phone, "RouteDeparture", "lon");
        Airport(phone, "RouteDestination", "new");
        Assert.Equal("New York,United States,(JFK) John F Kennedy", Text(phone, "RouteDestination"));
        Date(phone, "RouteDefaultDate", Tomorrow);
        phone.Run("tap SearchByRoute");
        Assert.Equal("(BA) British Airways 117", Text(phone, "txtAirline"));
        phone.Run("tab 1");
        Assert.Equal("JFK John F Kennedy", Text(phone, "txtArrivalAirPort"));
    }

    [Fact]
    public void AirportBoardListsArrivalsInTheTimeWindowAndOpensTheTappedFlight()
    {
        var phone = App.Open("Flight Tracker");
        Airport(phone, "Airport", "lhr");
        phone.Run("tap ArrivalPick");
        Date(phone, "AirportDepartureDate", Tomorrow);
        phone.Run("pick AirportTimeZone 2");   // 0600-1200
        phone.Run("tap SearchByAirport");
        Assert.Equal("FlightTrackerAirportDetailsList", phone.Top.GetType().Name);
        // AA 101 left New York the evening before and lands at 06:20; EK 1 lands at 12:30, outside the window.
        var rows = Regex.Matches(phone.Screen(), "tvAirline TextView \"([^\"]*)\" \\| txtFlightTrackerOrigin TextView \"([^\"]*)\"")
            .Cast<Match>().Select(m => m.Groups[1].Value + ", " + m.Groups[2].Value);
        Assert.Equal(new[] { "AA 101 (American Airlines), JFK to LHR", "KL 1001 (KLM Royal Dutch Airlines), AMS to LHR",
                             "LH 901 (Lufthansa), FRA to LHR", "AF 1681 (Air France), CDG to LHR" }, rows);
        // Index 2 is LH 901 in the expected list above.
        phone.Run("pick FlightDetailList 2");
        Assert.Equal("(LH) Lufthansa 901", Text(phone, "txtAirline"));
        Assert.Equal("FRA Frankfurt am Main", Text(phone, "txtOrigin"));
    }

    [Fact]
    public void FlightFormChecksItsFieldsAndReportsAnUnknownFlight()
    {
        var phone = App.Open("Flight Tracker");
        phone.Run("tab 1");
        // Today is an accepted date, so each case below fails on its fields alone.
        Date(phone, "selectFlightDate", DateTime.Today);
        foreach (var (airline, number, message) in new[] {
            ("", "", "No field can be empty.Please enter details."), ("BAW", "12", "Enter two letter Airline code."),
            ("BA", "12a", "Enter valid flight number") })
        {
            // Each case retypes both fields and closes its alert with OK before the next one.
            phone.Run("type Airline " + airline);
            phone.Run("type FlightNum " + number);
            phone.Run("tap SearchByFlight");
            Assert.Contains("message: \"" + message + "\"", phone.Screen());
            phone.Run("button OK");
        }
        // Airline still holds BA from the last case, so only the number changes here.
        phone.Run("type FlightNum 999");
        phone.Run("tap SearchByFlight");
        Assert.Contains("message: \"Information not found for the flight you mentioned.\"", phone.Screen());
        phone.Run("button OK");
        // Yesterday's date is refused even with a valid number, and the app stays on the form.
        Date(phone, "selectFlightDate", DateTime.Today.AddDays(-1));
        phone.Run("type FlightNum 304");
        phone.Run("tap SearchByFlight");
        Assert.Contains("message: \"Date cannot be less than today's date.\"", phone.Screen());
        Assert.Equal("FlightTrackerDetails", phone.Top.GetType().Name);
    }

    [Fact]
    public void AirportBoardAsksForAnAirport()
    {
        var phone = App.Open("Flight Tracker");
        // With no airport picked, the search gives an alert instead of opening the list.
        phone.Run("tap SearchByAirport");
        Assert.Contains("message: \"Enter airport\"", phone.Screen());
        Assert.Equal("FlightTrackerDetails", phone.Top.GetType().Name);
    }

    [Fact]
    public void BothServicesRefuseALoginThatIsNotTheAgencys()
    {
        var phone = App.Open("Flight Tracker");
        // The password lives in a shared global, so it is saved first and restored in finally for
        // the other tests.
        string password = phone.OnUi(() => GlobalVariables.ots.FsPassword);
        try
        {
            phone.OnUi(() => GlobalVariables.ots.FsPassword = "wrong");
            phone.Run("tab 1");
            phone.Run("tap Airline");
            phone.Run("type FlightText brit");
            Assert.Contains("message: \"Unable to load list. Contact administrator\"", phone.Screen());
            phone.Run("button OK");
            phone.Run("tap buttonSearch");
            phone.Run("type Airline BA");
            phone.Run("type FlightNum 304");
            Date(phone, "selectFlightDate", Tomorrow);
            phone.Run("tap SearchByFlight");
            // With a bad login the flight search reports "No result found", not the unknown-flight
            // message.
            Assert.Contains("message: \"No result found\"", phone.Screen());
        }
        finally { phone.OnUi(() => GlobalVariables.ots.FsPassword = password); }
    }
}
