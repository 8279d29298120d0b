/*
 * Drives the flight screens on a simulated phone through text commands and checks what the screen
 * dump shows: the airport picker, form validation, one-way and return result lists with their
 * sorting and stop filter, and the chosen result. Each test opens a fresh phone, so state carries
 * over only through static GlobalVariables and the in-process server. The helpers work in order:
 * ToDelhi fills the form through Pick and Date, Search taps the search button and asserts the
 * screen that must follow, and All reads back every view text for an id so that rows can be
 * compared in screen order.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using AppServer;
using selteDor.Activities.Flight;
using selteDor.App_Code;
using Xunit;
using static App;

/// <summary>Issue 4: airport picker, one-way and return search, result sorting and stop filter.</summary>
public class FlightSearchTests
{
    /// <summary>The first such weekday at least two days ahead (settings: DateDays = 1).</summary>
    static DateTime Next(DayOfWeek d) { var x = DateTime.Today.AddDays(2); while (x.DayOfWeek != d) x = x.AddDays(1); return x; }
    /// <summary>
    /// Computed once for the whole run, so every test searches the same date. From a Monday it
    /// lands two days ahead. From a Tuesday it starts at Thursday and walks on to the next
    /// Wednesday, eight days ahead.
    /// </summary>
    static readonly DateTime Wed = Next(DayOfWeek.Wednesday);

    /// <summary>The texts of every shown view with that id, in screen order (list rows included).</summary>
    static string[] All(Phone p, string id) =>
        Regex.Matches(p.Screen(), @"(?<!\w)" + id + @" \w+ ""([^""]*)""").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

    /// <summary>
    /// Opens the airport picker from the given form button, types the search text and picks that
    /// row of CityList, which returns to the form. Row counts from zero over the list as shown.
    /// </summary>
    static void Pick(Phone p, string button, string typed, int row = 0)
    {
        p.Run("tap " + button);
        p.Run("type txtCity " + typed);
        p.Run("pick CityList " + row);
    }


    /// <summary>The form, London (the agency default) to Delhi, departing on Wed.</summary>
    static Phone ToDelhi(int adults = 1, int children = 0)
    {
        // Only the destination is picked, so the origin stays at the London default. The adult
        // spinner is picked at adults - 1 because its row 0 means one adult, while the child
        // spinner row equals the child count.
        var p = App.Open("Flights");
        Pick(p, "btnToCity", "del");
        p.Run("pick CountAdult " + (adults - 1));
        p.Run("pick CountChilds " + children);
        Date(p, "PickDate", Wed);
        return p;
    }

    /// <summary>
    /// Fails at once if the app crashed or if the screen on top is not the expected one, so a wrong
    /// navigation is caught at the step that caused it.
    /// </summary>
    static void Search(Phone p, string screen)
    {
        p.Run("tap btnCall");
        Assert.Null(p.LastCrash);
        Assert.Equal(screen, p.Top.GetType().Name);
    }

    [Fact]
    public void AirportPickerReturnsTheCodeToTheButtonAndTheCityToItsLabel()
    {
        // Typing "par" lists both Paris airports as rows without an id ("-"). Picking the second
        // sends its code to the button and its city to the label under it, and closes the picker.
        var p = App.Open("Flights");
        p.Run("tap btnToCity");
        Assert.Equal("FlightCitySearch", p.Top.GetType().Name);
        p.Run("type txtCity par");
        Assert.Equal(new[] { "Paris,France,(CDG) Charles de Gaulle", "Paris,France,(ORY) Orly" }, All(p, "-").Where(t => t.StartsWith("Paris")));
        p.Run("pick CityList 1");
        Assert.Equal("FlightSearch", p.Top.GetType().Name);
        Assert.Equal("ORY", Text(p, "btnToCity"));
        Assert.Equal("Paris", Text(p, "txtDepDest"));
    }

    [Fact]
    public void OneWaySearchListsEachItineraryPricedForThePassengers()
    {
        // With two adults and one child the three itineraries come back in departure-time order,
        // 11:00, 14:30, 21:00. The sort tests also return to this order.
        var p = ToDelhi(adults: 2, children: 1);
        Search(p, "FlightSearchResult");
        Assert.Equal("London to Delhi", Text(p, "tvSearchText"));
        Assert.Equal(Wed.ToString("ddd dd MMM yyyy"), Text(p, "tvSearchDate"));
        Assert.Equal(new[] { "AI-162", "EK-2", "BA-257" }, All(p, "FlightListText3"));
        Assert.Equal(new[] { "11:00", "14:30", "21:00" }, All(p, "FlightListTextTime"));
        Assert.Equal(new[] { "[Non-Stop]", "[1-Stop]", "[Non-Stop]" }, All(p, "FlightListText13"));
        Assert.Equal(new[] { "08:50hrs", "12:50hrs", "08:45hrs" }, All(p, "FlightListTextTime1"));
        // 2 adults at fare+tax, 1 child at 75 % of the fare + tax, plus the 5.00 booking fee.
        Assert.Equal(new[] { "1655.00", "1598.75", "1823.75" }, All(p, "FlightListTextPriceValue"));
        Assert.All(All(p, "FlightListTextPriceCurreny"), c => Assert.Equal("GBP", c));
        // The first row's logo view shows the AI image.
        Assert.Contains("FlightListImageview ImageView @AI", p.Screen());
    }

    [Fact]
    public void PriceAndTimeButtonsReorderAndTheStopsSpinnerFilters()
    {
        var p = ToDelhi();
        Search(p, "FlightSearchResult");
        // With one adult the first tap orders by price from highest to lowest. The second tap
        // reverses it, so EK-2 at 570.00 comes first and BA-257 at 650.00 comes last.
        p.Run("tap SortbyPriceButton");
        Assert.Equal(new[] { "650.00", "590.00", "570.00" }, All(p, "FlightListTextPriceValue"));
        p.Run("tap SortbyPriceButton");
        Assert.Equal(new[] { "EK-2", "AI-162", "BA-257" }, All(p, "FlightListText3"));
        // SortButton orders by departure time, which restores the order the search returned.
        p.Run("tap SortButton");
        Assert.Equal(new[] { "11:00", "14:30", "21:00" }, All(p, "FlightListTextTime"));
        // Spinner row 1 keeps only non-stop flights and row 2 only one-stop flights. Row 3 leaves
        // this route empty.
        p.Run("pick SortbyStopsButton 1");
        Assert.Equal(new[] { "AI-162", "BA-257" }, All(p, "FlightListText3"));
        p.Run("pick SortbyStopsButton 2");
        Assert.Equal(new[] { "EK-2" }, All(p, "FlightListText3"));
        p.Run("pick SortbyStopsButton 3");
        Assert.Empty(All(p, "FlightListText3"));
    }

    [Fact]
    public void ReturnSearchShowsBothLegsSortsAndFilters()
    {
        var p = ToDelhi();
        // Switching to a return trip enables the return picker, pickDate, which differs from the
        // departure picker PickDate only in case. Each date shows its day number in its own view.
        p.Run("tap btnReturn");
        var back = Wed.AddDays(4);
        Date(p, "pickDate", back);
        Assert.Equal(back.Day.ToString(), Text(p, "datedisplay"));
        Assert.Equal(Wed.Day.ToString(), Text(p, "dateDisplay"));
        // Six rows appear before any filter. The one-stop filter then leaves the single EK-2
        // outbound, paired with EK-511 back.
        Search(p, "FlightReturnTripResult");
        Assert.Equal(Wed.ToString("ddd dd MMM yyyy") + "\r\n" + back.ToString("ddd dd MMM yyyy"), Text(p, "FlightResultDateInfo"));
        Assert.Equal(6, All(p, "rtAirline").Length);
        p.Run("pick flightStopsSpinner 2");
        Assert.Equal(new[] { "EK-2" }, All(p, "rtAirline"));
        Assert.Equal(new[] { "EK-511" }, All(p, "rtAirline2"));
        Assert.Equal(new[] { "04:30Hrs" }, All(p, "rtdepTime"));
        // The non-stop filter keeps two rows, both returning on AI-161. The first price tap then
        // puts the highest first, BA-257 at 1210.00 before AI-162 at 1150.00, as on the one-way
        // screen.
        p.Run("pick flightStopsSpinner 1");
        Assert.Equal(new[] { "AI-161", "AI-161" }, All(p, "rtAirline2"));
        p.Run("tap flightPriceButton");
        Assert.Equal(new[] { "BA-257", "AI-162" }, All(p, "rtAirline"));
        Assert.Equal(new[] { "1210.00", "1150.00" }, All(p, "txtPrice"));
    }

    [Fact]
    public void TheReturnPickerLeavesTheDepartureDate()
    {
        var p = App.Open("Flights");
        p.Run("tap btnReturn");
        Date(p, "pickDate", Wed.AddDays(3));
        // After a return date is set, the departure picker must still open on its default of today
        // plus DateDays. This shows the return picker did not write into the departure date.
        p.Run("tap PickDate");
        Assert.Equal(DateTime.Today.AddDays(GlobalVariables.DateDays), ((DatePickerDialog)p.OpenDialog).DatePicker.DateTime);
    }

    [Fact]
    public void TheFormChecksEachRuleWithItsOwnDialog()
    {
        // The server's search count is read before the test and compared after it, so every
        // failing rule must stop the form before any request is sent.
        int searches = App.Server.Get<BookingService>().Searches.Count;
        var p = App.Open("Flights");
        void Fails(string message) { p.Run("tap btnCall"); Assert.Contains("message: \"" + message + "\"", p.Screen()); p.Run("button ok"); }
        // "lhr" makes the destination equal to the London default origin. Each later step clears
        // the previous rule before breaking the next one, so each dialog is checked on its own.
        Pick(p, "btnToCity", "lhr");
        Fails("Origin and Destination should be different.");
        Pick(p, "btnToCity", "cdg");
        // Infant row 2 exceeds the adults on the default form.
        p.Run("pick CountInfant 2");
        Fails("Number of infants can't be greater than number of adults.");
        p.Run("pick CountInfant 0");
        p.Run("tap btnReturn");
        Date(p, "PickDate", Wed);
        Date(p, "pickDate", Wed.AddDays(-1));
        Fails("Return date can't be less than Departure date.");
        // Back on one way, a departure of today is refused because the earliest allowed date is
        // tomorrow, as the date in the message shows.
        p.Run("tap btnOneWay");
        Date(p, "PickDate", DateTime.Today);
        Fails("Departure date can't be less than " + DateTime.Today.AddDays(1).ToString("dd MMM yyyy") + ".");
        Assert.Equal(searches, App.Server.Get<BookingService>().Searches.Count);
    }

    [Fact]
    public void ARouteWithoutFlightsSaysNoResult()
    {
        var p = App.Open("Flights");
        // This pair of airports has no flights on the server, so the form stays on top with the
        // no-result alert.
        Pick(p, "btnFromCity", "man");
        Pick(p, "btnToCity", "bom");
        p.Run("tap btnCall");
        Assert.Equal("FlightSearch", p.Top.GetType().Name);
        Assert.Contains("message: \"NO Result Found Try Different Search \"", p.Screen());
    }

    [Fact]
    public void AgencyDefaultsFillTheFormAndALockedOriginStays()
    {
        var p = App.Launch();
        // The lock is set on the UI thread before the menu row is picked, so the form reads it as
        // it opens. The flag is static and the tests run one at a time, so the finally block
        // restores it for later tests.
        p.OnUi(() => GlobalVariables.OriginDisable = true);
        try
        {
            p.Run("pick MainPageItem 0");
            // Agency defaults fill the hints of the airport buttons and city labels, not their
            // texts.
            Assert.Equal("LHR", ((Button)p.Find("btnFromCity")).Hint);
            Assert.Equal("London", ((TextView)p.Find("txtDepOrgin")).Hint);
            Assert.Equal("CDG", ((Button)p.Find("btnToCity")).Hint);
            Assert.Equal("Paris", ((TextView)p.Find("txtDepDest")).Hint);
            // With the origin locked, tapping it leaves the form on top instead of opening the
            // picker.
            p.Run("tap btnFromCity");
            Assert.Equal("FlightSearch", p.Top.GetType().Name);
            Search(p, "FlightSearchResult");
            Assert.Equal("London to Paris", Text(p, "tvSearchText"));
        }
        finally { GlobalVariables.OriginDisable = false; }
    }

    [Fact]
    public void TappingAResultOpensThePassengerScreenWithThatFlight()
    {
        var p = ToDelhi();
        Search(p, "FlightSearchResult");
        // After one price tap the first row is BA-257, the dearest. Picking row 0 therefore stores
        // flight 257 as the selected result.
        p.Run("tap SortbyPriceButton");
        p.Run("pick SearchResultListView 0");
        Assert.Equal("FlightPassengerDetail", p.Top.GetType().Name);
        Assert.Equal("257", GlobalVariables.fSelectedResult.Segment[0].FlightNumber);
    }

    // ---- rules the jobs rest on

    [Fact]
    public void PickerAsksFromThreeLettersAndMatchesCityOrCode()
    {
        var p = App.Open("Flights");
        p.Run("tap btnFromCity");
        // Searches start at three letters: "lo" gives no airport rows, and "lon" gives both London
        // airports.
        p.Run("type txtCity lo");
        Assert.DoesNotContain(All(p, "-"), t => t.Contains("("));
        p.Run("type txtCity lon");
        Assert.Equal(new[] { "London,United Kingdom,(LHR) Heathrow", "London,United Kingdom,(LGW) Gatwick" }, All(p, "-").Where(t => t.Contains("(")));
        // Typing an empty text clears the field, so the next search starts fresh. A code such as
        // "ams" matches, while unmatched text gives no airport rows.
        p.Run("type txtCity ");
        p.Run("type txtCity ams");
        Assert.Equal(new[] { "Amsterdam,Netherlands,(AMS) Schiphol" }, All(p, "-").Where(t => t.Contains("(")));
        p.Run("type txtCity ");
        p.Run("type txtCity xyz");
        Assert.DoesNotContain(All(p, "-"), t => t.Contains("("));
    }

    [Fact]
    public void CabinAndInfantsChangeThePrice()
    {
        var p = ToDelhi();
        p.Run("pick CountInfant 1");
        p.Run("pick ClassType 1");
        // Business is ClassType row 1. For AI-162, 2.5 × 420 = 1050, and adding 165 tax makes
        // 1215. The infant adds 105 and the fee adds 5, giving 1325.00.
        Search(p, "FlightSearchResult");
        // AI-162 in Business: 2.5 x 420 + 165 tax, infant 10 % of that fare and no tax, plus the fee.
        Assert.Equal("1325.00", All(p, "FlightListTextPriceValue")[0]);
        Assert.Equal("Business", All(p, "FlightListText6")[0]);
    }

    [Fact]
    public void OfTwoFaresOnTheSameFirstFlightTheTappedOneIsChosen()
    {
        var p = App.Open("Flights");
        // Both results of this route share their first flight. Row 1 connects on 1511, so the
        // selected result's second segment must carry that number rather than the other fare's.
        Pick(p, "btnFromCity", "edi");
        Pick(p, "btnToCity", "jfk");
        Date(p, "PickDate", Wed);
        Search(p, "FlightSearchResult");
        // BA 1433 to London, then AA 101 or its BA 1511 code-share at their own fares.
        Assert.Equal(new[] { "669.00", "684.00" }, All(p, "FlightListTextPriceValue"));
        p.Run("pick SearchResultListView 1");
        Assert.Equal("1511", GlobalVariables.fSelectedResult.Segment[1].FlightNumber);
    }

    [Fact]
    public void AFailedCallShowsTheScreensErrorWithoutACrash()
    {
        var p = ToDelhi();
        // Offline points the proxy at a closed port for one command only. The search, the airport
        // lookup and the fare rule each fail in turn, and each must end on its own alert, or on no
        // dialog, with no crash logged.
        Offline(p, "tap btnCall");
        Assert.Empty(p.Crashes);
        Assert.Contains("message: \"NO Result Found Try Different Search \"", p.Screen());
        p.Run("button ok");
        p.Run("tap btnFromCity");
        Offline(p, "type txtCity par");
        Assert.Empty(p.Crashes);
        Assert.Contains("message: \"Please check your Internet Connection\"", p.Screen());
        p.Run("button ok");
        // Back closes the picker, and the network is up again, so this search must succeed.
        p.Run("back");
        Search(p, "FlightSearchResult");
        p.Run("pick SearchResultListView 0");
        Offline(p, "tap farerule");
        Assert.Empty(p.Crashes);
        Assert.Null(p.OpenDialog);
    }

    [Fact]
    public void RoundTripRowsShowTheirOwnReturnAndItsFareRulesAreAsked()
    {
        var p = ToDelhi();
        p.Run("tap btnReturn");
        Date(p, "pickDate", Wed.AddDays(4));
        Search(p, "FlightReturnTripResult");
        // A reply whose second result does not mark its return leg.
        p.OnUi(() => { foreach (var s in GlobalVariables.response.Result[1].Segment) s.SegmentIndicator = 0; });
        // Switching the filter away and back rebuilds the list from the edited reply. Every row
        // must still show a return flight, with no crash.
        p.Run("pick flightStopsSpinner 1");
        p.Run("pick flightStopsSpinner 0");
        Assert.Null(p.LastCrash);
        Assert.Equal(new[] { "AI-161", "EK-511", "AI-161", "EK-511", "AI-161", "EK-511" }, All(p, "rtAirline2"));
        var screen = (FlightReturnTripResult)p.Top;
        // FareRules is called directly on the UI thread, and WaitIdle waits for the server's reply
        // before the dialog is checked.
        p.OnUi(() => screen.FareRules(0));
        p.WaitIdle();
        Assert.Contains("dialog: AlertDialog \"Fare Rule\"", p.Screen());
        p.Run("button Ok");
        // Run offline, the same call must end with no dialog and no crash.
        Offline(p, () => p.OnUi(() => screen.FareRules(0)));
        Assert.Empty(p.Crashes);
        Assert.Null(p.OpenDialog);
    }

}
