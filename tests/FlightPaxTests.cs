using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using AppServer;
using selteDor.Activities.Flight;
using selteDor.App_Code;
using selteDor.LorraLor;
using Xunit;
using static App;

/// <summary>Issue 5: passenger details, country picker, fare rules, saved passengers, review and booking
/// (the agency's payment gateway off).</summary>
public class FlightPaxTests
{
    static BookingService Svc => App.Server.Get<BookingService>();
    /// <summary>
    /// This gives the first Wednesday at least two days ahead. If today is a Monday, that is today
    /// + 2; if today is a Tuesday, the loop starts on Thursday and stops on the Wednesday 8 days
    /// away.
    /// </summary>
    static DateTime Wed { get { var x = DateTime.Today.AddDays(2); while (x.DayOfWeek != DayOfWeek.Wednesday) x = x.AddDays(1); return x; } }

    /// <summary>Flights with the gateway off (and any other setting changed), the counts, then the search.</summary>
    static Phone Search(bool ret, int adults, int children, int infants, Action<WSMobileSetting> adjust, params string[] before)
    {
        // Adjust only needs to be in effect while the app opens and reads its settings; the
        // finally block clears it even if opening fails, so other tests are not left with the
        // gateway off.
        Svc.Adjust = s => { s.IsPaymentGetewayOn = false; adjust?.Invoke(s); };
        Phone p;
        try { p = App.Open("Flights"); }
        finally { Svc.Adjust = null; }
        // The adult spinner has no zero row, so 1 adult is row 0, while the children and infant
        // rows equal their counts. A one-way search runs an empty command in place of "tap
        // btnReturn". The caller's commands (date, destination) run before the counts and the
        // search.
        foreach (var c in before.Concat(new[] { ret ? "tap btnReturn" : "", "pick CountAdult " + (adults - 1), "pick CountChilds " + children, "pick CountInfant " + infants, "tap btnCall" }))
            p.Run(c);
        return p;
    }

    /// <summary>Return London-Paris tomorrow; row 3 is BA 304 out, AF 1380 back.</summary>
    static Phone Return(int row = 3, int adults = 1, int children = 0, int infants = 0)
    {
        var p = Search(true, adults, children, infants, null);
        p.Run("pick flight_return_resultlist " + row);
        return p;
    }

    /// <summary>One way from London on Wed (to Paris: 1 BA 304, 4 BA 308, 5 AF 1181).</summary>
    static Phone OneWay(int row, int adults = 1, string to = null, Action<WSMobileSetting> adjust = null)
    {
        // With a destination, the city picker is opened, the text typed and the first match
        // picked; without one, the default destination is kept, which the summary above gives as
        // Paris.
        var p = Search(false, adults, 0, 0, adjust, to == null ? new[] { "tap PickDate", "date " + Wed.ToString("yyyy-MM-dd") }
            : new[] { "tap PickDate", "date " + Wed.ToString("yyyy-MM-dd"), "tap btnToCity", "type txtCity " + to, "pick CityList 0" });
        p.Run("pick SearchResultListView " + row);
        Assert.Equal("FlightPassengerDetail", p.Top.GetType().Name);
        return p;
    }

    static void Type(Phone p, params string[] fields) { p.Screen(); foreach (var f in fields) p.Run("type " + f); }

    /// <summary>A valid lead passenger, the only adult (#100 first name ... ~12 country).</summary>
    static void Lead(Phone p, string first, string last) =>
        Type(p, "#100 " + first, "~2 " + last, "~3 15/04/1985", "~5 " + first.ToLower() + "@mail.example", "~6 44", "~7 7700900123",
             "~8 1 High Street, Leeds", "~9 20/06/2040", "~11 P123456789", "~12 GB");

    static void Book(Phone p) { p.Run("tap btnbook"); p.Run("tap btnBook"); Assert.Null(p.LastCrash); }

    /// <summary>
    /// This captures the quoted text of the last "message:" in the dump: the lookahead rejects any
    /// match that another "message:" follows. Escaped \n sequences become real line breaks. With no
    /// dialog shown, the failed match yields an empty string.
    /// </summary>
    static string Msg(Phone p) => Regex.Match(p.Screen(), @"message: ""(.*)""\n(?![\s\S]*message:)").Groups[1].Value.Replace("\\n", "\n");
    static readonly Random random = new Random();
    /// <summary>
    /// Random lowercase letters keep names unique across runs, so saved passengers left by earlier
    /// tests cannot match the typed prefix.
    /// </summary>
    static string Letters(int n) => new string(Enumerable.Range(0, n).Select(_ => (char)('a' + random.Next(26))).ToArray());
    /// <summary>
    /// Example: Ago(8) is today's date eight years back, and Ago(0, 6) is six months back, both as
    /// dd/MM/yyyy as the form expects.
    /// </summary>
    static string Ago(int years, int months = 0) => DateTime.Today.AddYears(-years).AddMonths(-months).ToString("dd/MM/yyyy");

    [Fact]
    public void FormHasABlockPerPassengerTheLeadsContactAndTheFlightAndTotal()
    {
        var s = Return(adults: 2, children: 1, infants: 1).Screen();
        Assert.Contains("#112 TextView \"BA-304\"", s);
        Assert.Contains("#117 TextView \"AF-1380\"", s);
        Assert.Contains("TextView \"765.500\"", s);   // 2 x 263.75 + 218.75 + 19.25 (booking fee shared by all four)
        foreach (var label in new[] { "Adult1:", "Adult2:", "Child 1:", "Infant 1:" }) Assert.Contains("\"" + label + "\"", s);
        // Four passenger blocks each ask for a passport and a country, but only the lead passenger
        // gives an e-mail.
        Assert.Equal(4, Regex.Matches(s, "PassportNo\\.: ").Count);
        Assert.Equal(4, Regex.Matches(s, "Country:").Count);
        Assert.Equal(1, Regex.Matches(s, "E-mail:").Count);
        Assert.Contains("Spinner \"Mr.\" of [Mr.|Mrs.|Miss]", s);
        Assert.Contains("Spinner \"Mstr.\" of [Mstr.|Miss]", s);
    }

    [Fact]
    public void EachCheckOfTheFormShowsItsDialog()
    {
        var p = Return(children: 1, infants: 1);
        p.Run("tap btnbook");
        Assert.Equal("Please provide the required details", Msg(p));
        p.Run("button ok");
        Lead(p, "Maria", "Lopez");
        Type(p, "~14 Pablo", "~15 Lopez", "~16 " + Ago(8), "~18 01/01/2040", "~20 ESP0011111", "#1 ES",
                "~22 Lucia", "~23 Lopez", "~24 " + Ago(0, 6), "~26 01/01/2040", "~28 ESP0022222", "#2 ES");
        // Each case breaks one field, books, checks the dialog, dismisses it and restores the good
        // value, so exactly one check fails at a time. Ago(17) makes an adult too young, Ago(3) an
        // infant too old and Ago(12) a child too old. The impossible date 31/02/2040 gets the same
        // message as an expiry date of today.
        foreach (var (bad, good, message) in new[] {
            ("#100 M", "#100 Maria", "First Name & Last name should be more than two letters"),
            ("~5 maria@mail", "~5 maria@mail.example", "Please enter a valid Email ID"),
            ("~7 1234567", "~7 7700900123", "Please enter minimum 8 digit and maximum 12 digit mobile No"),
            ("~3 " + Ago(17), "~3 02/03/1980", "Adult age should be 18 or more"),
            ("~24 " + Ago(3), "~24 " + Ago(0, 6), "Infant age should be 0-2 years on the date of journey"),
            ("~16 " + Ago(12), "~16 " + Ago(8), "Child age should be 2-11 years on the date of journey"),
            ("~9 " + DateTime.Today.ToString("dd/MM/yyyy"), "~9 20/06/2040", "Passport expiry date (DD/MM/YYY) in format, It's should be greater than travel date."),
            ("~11 P12345", "~11 P123456789", "Please Enter Passport Number in minnimum 10 digit"),
            ("~9 31/02/2040", "~9 20/06/2040", "Passport expiry date (DD/MM/YYY) in format, It's should be greater than travel date.") })
        {
            Type(p, bad);
            p.Run("tap btnbook");
            Assert.Equal(message, Msg(p));
            p.Run("button ok");
            Type(p, good);
        }
        p.Run("tap btnbook");
        Assert.Equal("FlightPaxReview", p.Top.GetType().Name);
    }

    [Fact]
    public void CountryPickerFiltersOnThreeLettersAndPutsTheCodeInTheField()
    {
        var p = Return();
        Lead(p, "Carla", "Pick");
        p.Run("tap ~12");
        Assert.Equal("FlightCountrySearch", p.Top.GetType().Name);
        // Two letters list nothing; the filter starts at three letters.
        p.Run("type sCity un");
        Assert.Contains("sCityList ListView (0 rows)", p.Screen());
        p.Run("type sCity uni");
        Assert.Contains("[0] - TextView \"United Arab Emirates (AE)\"\n    [1] - TextView \"United Kingdom (GB)\"\n    [2] - TextView \"United States (US)\"", p.Screen());
        // Row 2 is the United States, so only the code "US" goes back into the lead's country
        // field.
        p.Run("pick sCityList 2");
        Assert.Equal("FlightPassengerDetail", p.Top.GetType().Name);
        Assert.Contains("\"Country:\" | ~12 EditText \"US\"", p.Screen());
    }

    [Fact]
    public void StopArrowsShowTheSegmentsOfEachLeg()
    {
        var p = Return(row: 0);   // KL 1000 + KL 1223 via Amsterdam, back KL 1234 + KL 1007
        p.Run("tap #114");
        var d = DateTime.Today.AddDays(1);
        // The outbound dialog writes dates as d/M/yy, while the return dialog writes d/M/yyyy with
        // sector headings, so the two expected strings are built differently.
        Assert.Equal("KLM-KL1000\nLHR-" + d.ToString("d/M/yy") + "||06:30\nAMS-" + d.ToString("d/M/yy") + "||07:45\nDuration : 03:45\n-------------------------------\n\n"
                   + "KLM-KL1223\nAMS-" + d.ToString("d/M/yy") + "||09:00\nCDG-" + d.ToString("d/M/yy") + "||10:15\nDuration : 03:45\n-------------------------------\n\n", Msg(p));
        p.Run("button Ok");
        p.Run("tap #119");
        string day = d.Day + "/" + d.Month + "/" + d.Year;
        Assert.Contains("Paris-Amsterdam\n.................................\nKLM-KL1234\nCDG-" + day + "||11:00\nAMS-" + day + "||12:20\nDuration : 03:40", Msg(p));
        Assert.Contains("Amsterdam-London\n.................................\nKLM-KL1007\nAMS-" + day + "||13:30\nLHR-" + day + "||14:40", Msg(p));
    }

    [Fact]
    public void FareRuleButtonShowsTheServersRulesForEachSector()
    {
        var p = Return();
        p.Run("tap farerule");
        Assert.Contains("dialog: AlertDialog \"Fare Rule\"", p.Screen());
        // The text is compared exactly, including the two spaces after each airline code and the
        // separator lines.
        Assert.Equal("BA  (LHR-CDG)\n.................................\nChanges: GBP 40 per passenger plus any fare difference, before departure only.\n"
                   + "Cancellation: GBP 60 per passenger before departure; no refund after departure.\nBaggage: 1 bag of 23 kg.\n-------------------------------\n\n"
                   + "AF  (CDG-LHR)\n.................................\nChanges: EUR 50 per passenger plus any fare difference.\n"
                   + "Cancellation: non-refundable; airport taxes are refunded.\nBaggage: 1 bag of 23 kg.\n-------------------------------\n\n", Msg(p));
    }

    [Fact]
    public void SavedPassengersAreOfferedOnThreeLettersAndFillTheField()
    {
        // a and b share their first three letters but differ in the fourth. Typing three letters
        // therefore offers both, while typing all of b leaves only b.
        string stem = "Q" + Letters(2), a = stem + "a" + Letters(3), b = stem + "z" + Letters(3);   // the same first three letters
        foreach (var (name, last) in new[] { (a, "Early"), (b, "Later") })
        {
            var p = Return();
            Lead(p, name, last);
            // A distinct passport per saved passenger lets the later check (~21) prove that
            // picking b filled b's own data.
            Type(p, "~11 SAVED" + last.ToUpper() + "1");
            p.Run("tap btnbook");   // the lead passenger is saved on the way to the review
            Assert.Equal("FlightPaxReview", p.Top.GetType().Name);
        }
        var f = Return(adults: 2);
        Type(f, "~15 " + a.Substring(0, 3));
        Assert.Contains("] " + a + " Early(7700900123)", f.Screen());
        Assert.Contains("] " + b + " Later(7700900123)", f.Screen());
        Type(f, "~15 " + b);
        f.Run("pick ~15 0");   // the second adult's field; the filtered list holds only b
        var s = f.Screen();
        Assert.Contains("~15 AutoCompleteTextView \"" + b + "\"\n    ~16 EditText \"Later\"", s);
        Assert.Contains("~21 EditText \"SAVEDLATER1\"", s);
        // Picking into the second adult's field leaves the lead's last name empty, so its hint
        // still shows.
        Assert.Contains("~3 EditText hint:\"  Last Name  \"", s);   // the lead's name is left alone
    }

    [Fact]
    public void ReviewListsThePassengersTheFarePerPassengerTypeAndTheTotal()
    {
        var p = Return(children: 1);
        Lead(p, "Rita", "Review");
        Type(p, "~14 Remy", "~15 Review", "~16 " + Ago(8), "~18 01/01/2040", "~20 GBR0011111", "#1 GB");
        p.Run("tap btnbook");
        var s = p.Screen();
        Assert.Contains("ReturnUFrom Button \"CDG\" | ReturnUDate TextView \"Paris\" | ReturnUTime TextView \"17:45\"", s);
        Assert.Contains("ReturnATo Button \"LHR\" | ReturnAirport TextView \"London\" | ReturnATime TextView \"19:00\"", s);
        Assert.Contains("\"Mr. Rita Review\" | - TextView \"Adult\"\n    - TextView \"Mstr. Remy Review\" | - TextView \"Child\"", s);
        // The total is the adult line plus the child total: 265.00 + 220.00 = 485.00.
        foreach (var row in new[] { "\"  Adult\" | - TextView \"180.00\"", "\"  Children\" | - TextView \"135.00\"", "\"  Child Total\" | - TextView \"220.00\"",
                                    "\"  Adult x 1\" | - TextView \"265.00\"", "\"  Total\" | - TextView \"GBP   485.00\"" })
            Assert.Contains(row, s);
    }

    [Fact]
    public void BookingWithTheGatewayOffStoresItAndShowsThePnr()
    {
        var p = OneWay(1);
        Lead(p, "Bella", "Booked");
        Book(p);
        Assert.Equal("FlightBookingConfirmation", p.Top.GetType().Name);
        // bookResponse.BookingId keys the stored booking. The PNR is then looked up in lower case,
        // so FindBooking must match it regardless of case.
        var b = Svc.Bookings[GlobalVariables.bookResponse.BookingId];
        Assert.Equal("PNR: " + b.PNR + "  ", Text(p, "pnrTitle"));
        Assert.Same(b, Svc.FindBooking(b.PNR.ToLower()));
        // Wed.AddHours(7.25) is 07:15 on that Wednesday, BA 304's departure.
        Assert.Equal(("Bella", "Booked", "BA", "304", Wed.AddHours(7.25)), (b.Passenger[0].FirstName, b.Passenger[0].LastName, b.Segment[0].Airline.AirlineCode, b.Segment[0].FlightNumber, b.Segment[0].DepTIme));
    }

    [Fact]
    public void BookingWithTheNetworkDownShowsTheConnectionAlert()
    {
        var p = OneWay(1);
        Lead(p, "Nora", "Offline");
        p.Run("tap btnbook");
        // The review page is reached online; only the final booking tap runs with the network
        // down.
        Offline(p, "tap btnBook");
        Assert.Null(p.LastCrash);
        Assert.Equal("Please check your Internet Connection", Msg(p));
    }

    [Fact]
    public void SeatsOrFareFailuresCancelTheItineraryAndShowTheErrorPage()
    {
        // Two adults ask for more seats than the one left, so the booking fails and the server
        // must log that the itinerary was cancelled.
        var p = OneWay(5, adults: 2);   // AF 1181 has one seat left
        // The fields are typed one by one because this two-adult form numbers them differently
        // from what Lead assumes.
        Type(p, "~2 Sam", "~3 Seats", "~4 15/04/1985", "~6 sam@mail.example", "~7 44", "~8 7700900123", "~9 1 High Street", "~10 20/06/2040", "~12 P123456789", "~13 GB",
                "~15 Sue", "~16 Seats", "~17 15/04/1986", "~19 20/06/2040", "~21 P987654321", "#1 GB");
        Book(p);
        Assert.Equal("Can not create Booking right now. Please try again", Text(p, "txtErrorMsg"));
        Assert.Contains(App.Server.Printed, l => l.EndsWith("CancelItinerary " + GlobalVariables.bookResponse.BookingId + ": cancelled"));
        p = OneWay(4);   // BA 308: its live fare is above the searched one
        Lead(p, "Fay", "Fares");
        Book(p);
        // Status "04" is the changed-fare answer that the app turns into this error text.
        Assert.Equal("04", GlobalVariables.bookResponse.Status.StatusCode);
        Assert.Equal("Fare has been changed, Please try again", Text(p, "txtErrorMsg"));
    }

    [Fact]
    public void OtherStatusShowsPaymentErrorAndABookingWithoutPnrShowsItsStatus()
    {
        var p = OneWay(1);
        // The lead's first name holds a digit; that booking comes back with status 02, which the
        // app shows as PaymentError.
        Lead(p, "Ol1ver", "Digits");
        Book(p);
        Assert.Equal("PaymentError", p.Top.GetType().Name);
        Assert.Equal("02", GlobalVariables.bookResponse.Status.StatusCode);
        p = OneWay(0, to: "Mad");   // IB 3167: the airline confirms later
        Lead(p, "Ramon", "Request");
        Book(p);
        Assert.Equal("FlightErrorPNR", p.Top.GetType().Name);
        Assert.Equal("Booking " + GlobalVariables.bookResponse.BookingId + " is on request: the airline has not confirmed it yet, its PNR will be sent to ramon@mail.example.", Text(p, "lblPNRNotCreatedError"));
        // A booking on request is stored with an empty PNR, not a null one.
        Assert.Equal("", Svc.Bookings[GlobalVariables.bookResponse.BookingId].PNR);
    }

    [Fact]
    public void DefaultPassengerDetailsFillPassportAndBirthDataAndTheBookingGoesThrough()
    {
        // With DefaultPaxDetail the passport and birth-date fields are hidden and filled with
        // defaults, so the visible fields shift numbers (~3 is the e-mail here).
        var p = OneWay(1, adjust: s => s.DefaultPaxDetail = true);
        var s0 = p.Screen();
        Assert.DoesNotContain("PassportNo", s0);
        Assert.DoesNotContain("D.O.B.", s0);
        // The defaults are read on the UI thread, partly through Field, which reaches the
        // activity's private field arrays.
        Assert.Equal(("01/01/1980", "000000000", "01/01/2035", "GB"), p.OnUi(() => (FlightPassengerDetail.DOBArray[0].Text, Field(p, "PassportNo"), Field(p, "PassportExp"), Field(p, "Country"))));
        Type(p, "#100 Dora", "~2 Default", "~3 dora@mail.example", "~4 44", "~5 7700900555", "~6 3 Mill Lane, Hull");
        Book(p);
        Assert.Equal("FlightBookingConfirmation", p.Top.GetType().Name);
        Assert.Equal("GB", Svc.Bookings[GlobalVariables.bookResponse.BookingId].Passenger[0].Country);
    }

    [Fact]
    public void TitlesGiveTheGenderAndChildrenAreAgedOnTheDayOfTravelFromAnyDateForm()
    {
        var p = Search(false, 1, 2, 0, s => s.DefaultPaxDetail = true, "tap PickDate", "date " + Wed.ToString("yyyy-MM-dd"));
        p.Run("pick SearchResultListView 1");
        Type(p, "#100 Dora", "~2 Gender", "~3 dora@mail.example", "~4 44", "~5 7700900555", "~6 3 Mill Lane, Hull",
                "~8 Tom", "~9 Gender", "~10 " + Wed.AddYears(-2).ToString("dd/MM/yyyy"),   // two years old on the day of travel
                "~13 Tia", "~14 Gender", "~15 5/6/" + (Wed.Year - 8));
        p.Run("pick ~1 1");   // Mrs.
        p.Run("pick ~12 1");   // Miss
        Book(p);
        Assert.Equal("FlightBookingConfirmation", p.Top.GetType().Name);
        var b = Svc.Bookings[GlobalVariables.bookResponse.BookingId];
        // Mrs. gives the lead a female gender, Tom's default title a male one, and Miss gives Tia
        // a female one.
        Assert.Equal(new[] { Gender.Female, Gender.Male, Gender.Female }, b.Passenger.Select(x => x.Gender).ToArray());
        Assert.Equal(new DateTime(Wed.Year - 8, 6, 5), b.Passenger[2].DateOfBirth);
    }

    [Fact]
    public void APhoneWithACommaDecimalMarkPaysTheTotalShown()
    {
        var p = App.Open("Flights");   // the gateway on
        // A German culture on the UI thread makes decimals print with a comma; the amount sent for
        // payment must still be 145.50 and not a misread number.
        p.OnUi(() => System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE"));
        Date(p, "PickDate", Wed);
        p.Run("tap btnCall");
        p.Run("pick SearchResultListView 1");
        Lead(p, "Greta", "Komma");
        Book(p);
        // With the gateway on, the booking waits for payment under the queue id, so that id keys
        // the pending booking.
        Assert.Equal(145.50m, Svc.PendingBookings[int.Parse(GlobalVariables.queueId)].PaymentAmount);
    }

    /// <summary>
    /// This reads a non-public EditText array of FlightPassengerDetail by reflection and returns
    /// the first passenger's field; a missing field name makes GetValue throw.
    /// </summary>
    static string Field(Phone p, string name) =>
        ((Android.Widget.EditText[])typeof(FlightPassengerDetail).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(p.Top))[0].Text;

}
