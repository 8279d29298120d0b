/*
 * Drives the hotel booking flow on a simulated phone, from search and hotel list through room
 * options, guest details and review to confirmation. It checks prices, chosen room codes, alerts
 * and the bookings the in-process server records. Rooms carries each test to the room options for
 * a city text and a hotel name, with extra form commands such as added rooms. Do runs commands and
 * fails at the first crash, and "~N" handles refer to the screen dump taken just before the
 * command. Alerts reads and closes the open messages, and Codes lists each room's chosen type and
 * rate plan.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Widget;
using AppServer;
using selteDor.App_Code;
using Xunit;
using static App;

public class HotelBookingTests
{
    // Three nights, always ahead.
    static readonly DateTime In = new DateTime(DateTime.Today.Year + 1, 3, 6), Out = In.AddDays(3);

    /// <summary>Hotels → a search (city typed, dates, extra form commands) → that hotel → its rooms.</summary>
    static Phone Rooms(string city, string hotel, params string[] form)
    {
        // Stay dates are always In and Out. The extra form commands run after the dates and before
        // the search button, so they act on the filled form.
        var phone = App.Open("Hotels");
        Do(phone, new[] { "tap toedittextcity", "type citySearchText " + city, "pick citylist 0",
            "tap button_date1", "date " + In.ToString("yyyy-MM-dd"), "tap button_date2", "date " + Out.ToString("yyyy-MM-dd") }
            .Concat(form).Concat(new[] { "tap hotel_search_button" }).ToArray());
        // The hotel's row index is read from the "[N]" before its name in the dump, so the test
        // does not depend on the server's list order.
        var row = Regex.Match(Screen(phone), @"\[(\d+)\] hotelListName TextView """ + hotel);
        Assert.True(row.Success, hotel + " not found");
        Do(phone, "pick listView " + row.Groups[1].Value, "tap btnRoomDetails");
        Assert.Equal("HotelRoomDetails", phone.Top.GetType().Name);
        return phone;
    }

    /// <summary>Runs device commands; "~N" handles come from the screen shown before the command.</summary>
    static void Do(Phone phone, params string[] commands)
    {
        foreach (var c in commands)
        {
            // The screen is read first only for commands with a "~" handle, so those handles count
            // views of the current screen.
            if (c.Contains(" ~")) phone.Screen();
            phone.Run(c);
            Assert.Null(phone.LastCrash);
        }
    }

    /// <summary>The messages of the open alerts, which are then closed.</summary>
    static string[] Alerts(Phone phone)
    {
        // One OK is pressed per message found, closing each alert. Messages are returned in screen
        // order, with duplicates kept.
        var messages = Regex.Matches(Screen(phone), "message: \"(.*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        foreach (var _ in messages) phone.Run("button OK");
        return messages;
    }

    /// <summary>The screen without the carriage returns the app leaves in its texts.</summary>
    static string Screen(Phone phone) => phone.Screen().Replace("\r", "");
    /// <summary>
    /// Joins each chosen room's type and rate plan in room order, e.g. "DBL-DLX/BAR-BB" for one
    /// room, with more rooms separated by commas.
    /// </summary>
    static string Codes() => string.Join(",", GlobalVariables.RoomDetails.Select(d => d.RoomTypeCode + "/" + d.RatePlanCode));

    /// <summary>The lead guest's form of a one-room stay: title, first, last, country code, number, e-mail.</summary>
    static void Lead(Phone phone, string first, string last, string cc, string number, string email) =>
        Do(phone, "type ~2 " + first, "type ~3 " + last, "type ~4 " + cc, "type ~5 " + number, "type ~6 " + email);

    [Fact]
    public void OneRoomShowsTheOptionsAsCardsAndATapSelectsOne()
    {
        // The first option is selected on opening at EUR 1,485.00. Tapping ~3 selects the option
        // with breakfast, 1,683.00, and the BB rate plan.
        var phone = Rooms("par", "Hotel Lutetia");
        var screen = Screen(phone);
        foreach (var card in new[] { "Deluxe Double   \" | - TextView \"  EUR \\n1,485.00", "Inclusions: Free WiFi Minibar   \"",
                                     "Inclusions: Free WiFi Minibar Breakfast   \"", "Junior Suite   \" | - TextView \"  EUR \\n2,574.00" })
            Assert.Contains(card, screen);
        Assert.Equal("EUR\r\n1,485.00", Text(phone, "txetprice"));
        Do(phone, "tap ~3");
        Assert.Equal("EUR\r\n1,683.00", Text(phone, "txetprice"));
        Assert.Equal("DBL-DLX/BAR-BB", Codes());
    }

    [Fact]
    public void SeveralRoomsKeepEachRoomsChoiceAndSumTheTotal()
    {
        // GTA, two rooms: one card per option taken for both rooms.
        var phone = Rooms("par", "Hotel Lutetia", "tap increase_rooms");
        // With two rooms each card doubles: 2 × 1,485.00 = 2,970.00. After the breakfast option is
        // chosen, 2 × 1,683.00 = 3,366.00, with the same codes for both rooms.
        Assert.Contains("Select Any One Room Combination", Screen(phone));
        Assert.EndsWith("\n2,970.00", Text(phone, "txetprice"));
        Do(phone, "tap ~3");
        Assert.Equal("EUR\r\n3,366.00", Text(phone, "txetprice"));
        Assert.Equal("DBL-DLX/BAR-BB,DBL-DLX/BAR-BB", Codes());

        // Tourico, three rooms: a choice per room (King 994.88, Two Queens 1,063.73 each).
        phone = Rooms("new y", "Hilton Garden", "tap increase_rooms", "tap increase_rooms");
        // Three King rooms total 3 × 994.88 = 2,984.64. Switching room 2 to Two Queens gives 2 ×
        // 994.88 + 1,063.73 = 3,053.49, and only that room's code changes.
        Assert.EndsWith("\n2,984.64", Text(phone, "txetprice"));
        Do(phone, "check ~7", "button OK");                     // room 2: Two Queens
        Assert.Equal("KNG-STD/BAR-RO,QQ-STD/BAR-RO,KNG-STD/BAR-RO", Codes());
        Assert.EndsWith("\n3,053.49", Text(phone, "txetprice"));
        Do(phone, "check ~5");                                  // room 2 back to King
        Assert.EndsWith("\n2,984.64", Text(phone, "txetprice"));
        Do(phone, "check ~11", "button OK");                    // room 3: Two Queens
        Assert.Equal("KNG-STD/BAR-RO,KNG-STD/BAR-RO,QQ-STD/BAR-RO", Codes());
    }

    [Fact]
    public void ThePolicyButtonShowsTheServersRulesForThatRoom()
    {
        // Day gives the date the given number of days before check-in, in the invariant culture so
        // it matches the policy text. Half of 1,485.00 is 742.50.
        string Day(int before) => In.AddDays(-before).ToString("ddd dd MMM yyyy", CultureInfo.InvariantCulture);
        var phone = Rooms("par", "Hotel Lutetia");
        Do(phone, "tap ~2");                                    // the cheaper of two "Deluxe Double" cards
        Assert.Equal(new[] { "\\nCancelled by " + Day(14) + ": no charge.\\nCancelled from " + Day(13) + " to " + Day(3) +
            ": 50% of the stay, EUR 742.50.\\nCancelled from " + Day(2) + " on, or no-show: 100% of the stay, EUR 1,485.00." }, Alerts(phone));

        // With both rooms of Two Queens, the full charge covers both: 2 × 1,063.73 = 2,127.46.
        phone = Rooms("new y", "Hilton Garden", "tap increase_rooms");
        Do(phone, "tap ~8");                                    // room 2's Two Queens row: both rooms of that type
        Assert.Contains("100% of the stay, USD 2,127.46.", Alerts(phone).Single());

        phone = Rooms("edinb", "The Balmoral");                 // a hotel with no rules
        Do(phone, "tap ~2");
        Assert.Equal(new[] { "Cancellation Policy Not Available" }, Alerts(phone));

        // Offline only for that tap, the policy request fails and shows its own alert.
        Offline(phone, () => Do(phone, "tap ~2"));   // the phone goes offline
        Assert.Equal(new[] { "The application has encountered techincal dificulties. Unable to get canellation policy" }, Alerts(phone));
    }

    [Fact]
    public void TouricoRoomsOfDifferentTypesAreRefused()
    {
        // These rooms must all be of one type. A mixed choice alerts at once and again on booking.
        // Checking ~3 makes the rooms match again, and booking opens the guest form.
        var phone = Rooms("new y", "Hilton Garden", "tap increase_rooms");
        Do(phone, "check ~7");
        Assert.Equal(new[] { "Please select rooms of same type only!" }, Alerts(phone));
        Do(phone, "tap btnBook");
        Assert.Equal(new[] { "Please select rooms again!" }, Alerts(phone));
        Do(phone, "check ~3", "tap btnBook");
        Assert.Equal("HotelGuestDetails", phone.Top.GetType().Name);

        // Three rooms, room 3 then room 2 Two Queens: room 1 still differs from both.
        phone = Rooms("new y", "Hilton Garden", "tap increase_rooms", "tap increase_rooms");
        // After both changes room 1 is still King, so the set stays mixed and booking is refused.
        Do(phone, "check ~11", "button OK", "check ~7");
        Assert.Equal(new[] { "Please select rooms of same type only!" }, Alerts(phone));
        Do(phone, "tap btnBook");
        Assert.Equal(new[] { "Please select rooms again!" }, Alerts(phone));
    }

    [Fact]
    public void TheBookingScreensOpenWithoutAHotelPictureThatCannotBeHad()
    {
        // The hotel's picture, and the not-found one, cannot be had: each screen opens without it.
        var phone = Rooms("new y", "Hilton Garden");
        // The image is set to a path on the image host that the server cannot serve. Going back
        // and reopening the rooms rebuilds the screens with it, and the confirmation must open
        // with an empty image view.
        phone.OnUi(() => GlobalVariables.Selected_hotel.Image = HotelService.ImageHost + "NYC03/gone.bmp");
        Do(phone, "back", "tap btnRoomDetails", "tap btnBook");
        Lead(phone, "Ines", "Duarte", "351", "912345678", "ines@mail.example");
        // On a one-room stay, ~7 submits the guest form and ~1 books from the review screen.
        Do(phone, "tap ~7", "tap ~1");
        Assert.Equal("HotelConfirmation", phone.Top.GetType().Name);
        Assert.Contains("imgvwHotel ImageView (no image)", Screen(phone));
    }

    [Fact]
    public void TheGuestFormChecksItsFieldsAndOffersTheSavedLeadGuest()
    {
        var phone = Rooms("new y", "Hilton Garden");
        Do(phone, "tap btnBook", "tap ~7");
        // With every field empty, each field raises the same alert, so only one distinct message
        // remains.
        Assert.Equal("No field can be empty.", Alerts(phone).Distinct().Single());
        Lead(phone, "J3", "Q", "44", "12", "quilla@mail");
        Do(phone, "tap ~7");
        // The first name, last name, number and e-mail given here are each refused, while country
        // code 44 is accepted. The alerts come in field order.
        Assert.Equal(new[] { "Enter a valid First Name.", "Enter a valid Last Name.", "Enter a valid Mobile number.", "Enter a valid Email address." },
                     Alerts(phone).Distinct());
        Lead(phone, "Quilla", "Marsh", "44", "7700900123", "quilla@mail.example");
        Do(phone, "tap ~7");
        Assert.Equal("HotelGuestDetailsDisplay", phone.Top.GetType().Name);

        phone = Rooms("new y", "Hilton Garden");
        // The guest submitted earlier in this test is offered as a suggestion after typing "Qui".
        // Picking it fills the remaining lead fields.
        Do(phone, "tap btnBook", "type ~2 Qui");
        var screen = Screen(phone);
        Assert.Contains("suggestions: [0] Quilla", screen);
        Do(phone, "pick ~2 0");
        screen = Screen(phone);
        foreach (var field in new[] { "EditText \"Marsh\"", "EditText \"44\" | ~5 EditText \"7700900123\"", "EditText \"quilla@mail.example\"" })
            Assert.Contains(field, screen);
    }

    [Fact]
    public void ReviewAndBookShowTheConfirmationNumberOrTheErrorPage()
    {
        var phone = Rooms("new y", "Hilton Garden", "tap increase_rooms");
        Do(phone, "tap btnBook");
        Lead(phone, "Ines", "Duarte", "351", "912345678", "ines@mail.example");
        // With two rooms, ~8 and ~9 fill room 2's guest and ~10 submits. The review names each
        // guest by room and totals 2 × 994.88 = USD 1,989.76, which the server's booking must also
        // record.
        Do(phone, "type ~8 Rui", "type ~9 Duarte", "tap ~10");
        var screen = Screen(phone);
        foreach (var text in new[] { "\"Mr Ines Duarte\" | - TextView \"Room 1-Adult\"", "\"Mr Rui Duarte\" | - TextView \"Room 2-Adult\"", "pricetotal TextView \"USD 1,989.76\"" })
            Assert.Contains(text, screen);
        Do(phone, "tap ~1");
        Assert.Equal("HotelConfirmation", phone.Top.GetType().Name);
        var booking = App.Server.Get<HotelService>().HotelBookings[GlobalVariables.confirmationNo];
        Assert.Equal("Confirmation Number \r\n" + booking.ConfirmationNo, Text(phone, "txtPhone"));
        Assert.Equal(1989.76m, booking.Amount);
        // The server prints a mail to the lead guest's address carrying the confirmation number.
        Assert.Contains(App.Server.Printed, l => l.Contains("MAIL to ines@mail.example") && l.Contains(booking.ConfirmationNo));

        // The Eiffel View room has one left a night: a second booking of it is refused.
        foreach (var last in new[] { "Lamy", "Roux" })
        {
            // Each pass books the same room for the same nights. The first takes the last one
            // left, so the second ends on the error page; phone holds the second pass.
            phone = Rooms("par", "Pullman Paris");
            Do(phone, "tap ~3", "tap btnBook");
            Lead(phone, "Odile", last, "33", "612345678", "odile@mail.example");
            Do(phone, "tap ~7", "tap ~1");
        }
        Assert.Equal("HotelErrorPage", phone.Top.GetType().Name);
        Assert.Contains(App.Server.Printed, l => l.Contains("Book refused (05): Only 0 Eiffel View Double rooms are left"));
    }

    [Fact]
    public void TheScreensButtonsLeadHomeToHelpAndBackToTheSearch()
    {
        Phone phone = null;
        // After runs the commands and returns the name of the screen on top. phone is assigned
        // before each use because the local function reads the variable itself.
        string After(params string[] commands) { Do(phone, commands); return phone.Top.GetType().Name; }
        phone = Rooms("new y", "Hilton Garden");
        Assert.Equal("Help", After("tap ButtonHelp"));
        Assert.Equal("TravelForceLiveMainPage", After("back", "tap ButtonHome"));
        phone = Rooms("new y", "Hilton Garden");
        Assert.Equal("Help", After("tap btnBook", "tap Button02"));
        // From the guest form, back and then ~8 returns to the hotel list, and ~9 starts a new
        // search.
        Assert.Equal("CustomList", After("back", "tap ~8"));                   // Choose Another Hotel
        Assert.Equal("HotelSearchPage", After("pick listView 0", "tap btnRoomDetails", "tap btnBook", "tap ~9"));   // New Search
        phone = Rooms("new y", "Hilton Garden");
        Do(phone, "tap btnBook");
        Lead(phone, "Ines", "Duarte", "351", "912345678", "ines@mail.example");
        Assert.Equal("Help", After("tap ~7", "tap headerButtonSendFeedback"));
        Assert.Equal("Help", After("back", "tap ~1", "tap btnHelpCustom"));
        Assert.Equal("HotelSearchPage", After("back", "tap btnContinue"));
        // Booking this hotel ends on a screen whose btnHelp opens Help and whose btnOk returns to
        // the search.
        phone = Rooms("nice", "Hotel Negresco");                              // sold out
        Do(phone, "tap btnBook");
        Lead(phone, "Ines", "Duarte", "351", "912345678", "ines@mail.example");
        Assert.Equal("Help", After("tap ~7", "tap ~1", "tap btnHelp"));
        Assert.Equal("HotelSearchPage", After("back", "tap btnOk"));
    }
}
