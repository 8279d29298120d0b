/*
 * Drives the My Trip and Check My Trip screens on the simulated phone against the in-process
 * server: sign-up, login, password reset and booking lookup. Passwords are never known in advance;
 * MailedPassword reads them back from the mail lines the server prints. Each test therefore signs
 * up a fresh address from NewEmail, so its mail and account stay apart from other tests. Booked
 * writes bookings straight into the server's store, which lets the login test decide exactly which
 * bookings carry the user's address.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using AppServer;
using selteDor.LorraLor;
using Xunit;
using static App;

public class MyTripTests
{
    /// <summary>
    /// Eight hex digits of a new GUID make each address new to the server. The login test later
    /// builds a PNR from characters 3 to 7 of it.
    /// </summary>
    static string NewEmail() => "ann" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.example";
    /// <summary>
    /// Returns the first alert message on screen. If no message line is present it returns an empty
    /// string, because a failed match has an empty group value.
    /// </summary>
    static string Alert(Phone phone) => Regex.Match(phone.Screen(), "message: \"(.*)\"").Groups[1].Value;
    /// <summary>The password in the last mail the server printed to this address.</summary>
    static string MailedPassword(string email) { lock (App.Server.Printed) return App.Server.Printed.Last(l => l.Contains("MAIL") && l.Contains(" to " + email + ":")).Split(' ').Last(); }

    /// <summary>Runs the steps with the app set to name its agency by site name, with no account code.</summary>
    internal static void BySiteName(Action steps)
    {
        // The account code is saved so the finally block can put it back. useAccountCode, however,
        // is always set back to true, not to its earlier value.
        string code = selteDor.App_Code.GlobalVariables.accountCode;
        selteDor.App_Code.GlobalVariables.useAccountCode = false;
        selteDor.App_Code.GlobalVariables.accountCode = "";
        try { steps(); }
        finally { selteDor.App_Code.GlobalVariables.useAccountCode = true; selteDor.App_Code.GlobalVariables.accountCode = code; }
    }

    /// <summary>
    /// The sign-up alert is left open, so the caller can read it with Alert and must dismiss it
    /// before the next step.
    /// </summary>
    static Phone SignUp(string email)
    {
        var phone = App.Open("My Trip");
        phone.Run("tab 1");
        phone.Run("type semail " + email);
        phone.Run("tap signUp_Button");
        return phone;
    }

    /// <summary>
    /// Switches to the login tab first, so this works right after a sign-up or after an alert on
    /// either tab.
    /// </summary>
    static void LogIn(Phone phone, string email, string password)
    {
        phone.Run("tab 0");
        phone.Run("type email " + email);
        phone.Run("type password " + password);
        phone.Run("tap logIn_Button");
    }

    /// <summary>Puts a booking in the server's booking store, as Book leaves it: LHR-CDG and back, GBP.</summary>
    static void Booked(string pnr, params WSPassenger[] pax) =>
        App.Server.Get<BookingService>().Bookings["T" + pnr] = new WSGetBookingResponse
        {
            BookingId = "T" + pnr, PNR = pnr, Source = BookingSource.Amadeus, Origin = "LHR", Destination = "CDG", CreatedOn = new DateTime(2026, 1, 5), LastTicketDate = new DateTime(2026, 1, 8),
            Fare = new WSFare { AgentCurrency = "GBP", AgentRoe = 1, OtherCharges = 30, Discount = 10 }, Passenger = pax,
            Segment = new[]
            {
                new WSSegment { SegmentIndicator = 1, Airline = new WSAirline { AirlineCode = "BA" }, FlightNumber = "304", DepTIme = new DateTime(2026, 2, 9, 7, 15, 0) },
                new WSSegment { SegmentIndicator = 2, Airline = new WSAirline { AirlineCode = "BA" }, FlightNumber = "305", DepTIme = new DateTime(2026, 2, 12, 8, 30, 0) }
            }
        };

    /// <summary>
    /// Each passenger's fare is only base fare plus tax. The email is optional and is set only on
    /// the passengers whose address the test wants matched.
    /// </summary>
    static WSPassenger Pax(string first, PassengerType type, decimal baseFare, decimal tax, string email = null) =>
        new WSPassenger { Title = "Mr.", FirstName = first, LastName = "Lee", Type = type, Email = email, Fare = new WSFare { BaseFare = baseFare, Tax = tax } };

    [Fact]
    public void SignUpMailsAPasswordOnce()
    {
        string email = NewEmail();
        var phone = SignUp(email);
        Assert.Equal("Sign Up succesful! Your password has been mailed to your email id.", Alert(phone));
        // The password is the last word of the server's mail line and must be eight lowercase
        // letters or digits.
        Assert.Matches("^[a-z0-9]{8}$", MailedPassword(email));
        phone.Run("button OK");
        // The address is still typed in the sign-up tab, so this second tap signs up the same
        // address again.
        phone.Run("tap signUp_Button");
        Assert.Equal("User Already signed up!", Alert(phone));
    }

    [Fact]
    public void LogInListsTheBookingsLedByTheUserAndATapShowsTheirFares()
    {
        // The PNR comes from the random part of the address. For example, ann3f9a2c1b gives
        // Q3F9A2, so runs do not collide in the shared booking store.
        string email = NewEmail(), pnr = "Q" + email.Substring(3, 5).ToUpperInvariant();
        var phone = SignUp(email);
        // In the first booking the lead passenger carries the user's address in upper case. In the
        // second, the user is only the second passenger. The list must show exactly one row, so
        // the test expects a match on the lead passenger, ignoring letter case.
        Booked(pnr, Pax("Ann", PassengerType.Adult, 100, 20, email.ToUpperInvariant()), Pax("Bo", PassengerType.Adult, 100, 20), Pax("Cy", PassengerType.Child, 80, 10));
        Booked("X" + pnr, Pax("Di", PassengerType.Adult, 90, 20, "di@mail.example"), Pax("Ann", PassengerType.Adult, 90, 20, email));
        phone.Run("button OK");
        LogIn(phone, email, MailedPassword(email));

        Assert.Equal("MyTripBookingList", phone.Top.GetType().Name);
        Assert.Contains("(1 rows)", phone.Screen());
        // GBP 350 is the passengers' fares, 120 + 120 + 90 = 330, plus other charges of 30 less
        // the discount of 10. The class row counts two adults and one child. The three dates come
        // from CreatedOn, the first segment's departure and LastTicketDate.
        Assert.Equal(new[] { "PNR-" + pnr, "BA|304", "LHR-CDG-LHR", "GBP 350", "Mr. Ann Lee", "2 ADT|1 CNN", "Mon,5 Jan 26", "Mon,9 Feb 26", "Thu,8 Jan 26" },
            new[] { "txt_pnr", "txt_carrierFlightNo", "txt_destination", "txt_fare", "txt_guest_name", "txt_passsenger_class", "txt_booking_date", "txt_departure_date", "txt_ticket_last_date" }.Select(id => Text(phone, id)));

        phone.Run("pick MyTripBooingList 0");
        Assert.Equal("MyTripFareDetails", phone.Top.GetType().Name);
        string screen = phone.Screen();
        // Each adult is 100 + 20 plus a third of the 30 other charges, giving 130. The child is 80
        // + 10 + 10 = 100. So 2 x 130 + 100 = 360, and the discount of 10 brings the total to 350.
        Assert.Contains("\"Adult x 2: GBP 130.00 each, GBP 260.00\"", screen);
        Assert.Contains("\"Child x 1: GBP 100.00 each, GBP 100.00\"", screen);
        Assert.Equal("Discount: GBP 10.00\nTotal: GBP 350", Text(phone, "CurrencyFareDet"));
    }

    [Fact]
    public void LogInWithoutBookingsOrWithAWrongPasswordStaysWithItsAlert()
    {
        string email = NewEmail();
        var phone = SignUp(email);
        phone.Run("button OK");
        // A wrong password must not lock the account. The correct one then logs in and reaches the
        // no-bookings alert, since nothing is stored for this address.
        LogIn(phone, email, MailedPassword(email) + "x");
        Assert.Equal("Incorrect email or password.", Alert(phone));
        phone.Run("button OK");
        LogIn(phone, email, MailedPassword(email));
        Assert.Equal("You have no bookings to show.", Alert(phone));
        // Without bookings, the tabs screen stays on top instead of the booking list opening.
        Assert.Equal("MyTripTabs", phone.Top.GetType().Name);
    }

    [Fact]
    public void ForgotPasswordMailsANewPasswordThatLogsIn()
    {
        string email = NewEmail();
        var phone = SignUp(email);
        // The first mailed password is kept so the test can show that the reset replaces it.
        string old = MailedPassword(email);
        phone.Run("button OK");
        phone.Run("tab 0");
        phone.Run("tap forgot_pass");
        // An address the server has no account for gets its own alert, and no password is mailed.
        phone.Run("type etRetriveTripPNR nobody" + email);
        phone.Run("tap bRetriveTripMyTrip");
        Assert.Equal("Email id does not exists.", Alert(phone));
        phone.Run("button OK");
        phone.Run("type etRetriveTripPNR " + email);
        phone.Run("tap bRetriveTripMyTrip");
        Assert.Equal("New password has been sent to email id, please check", Alert(phone));
        phone.Run("button OK");
        Assert.Equal("MyTripTabs", phone.Top.GetType().Name);
        // MailedPassword now finds the newer mail line, whose password must differ from the old
        // one.
        Assert.NotEqual(old, MailedPassword(email));
        LogIn(phone, email, old);
        Assert.Equal("Incorrect email or password.", Alert(phone));
        phone.Run("button OK");
        LogIn(phone, email, MailedPassword(email));
        Assert.Equal("You have no bookings to show.", Alert(phone));
    }

    [Fact]
    public void MyTripWorksForAnAppThatNamesItsSite()
    {
        string email = NewEmail();
        // The whole sign-up, login and reset flow runs with the agency named by site name.
        // BySiteName restores the account settings even if an assertion inside fails.
        BySiteName(() =>
        {
            var phone = SignUp(email);
            Assert.Equal("Sign Up succesful! Your password has been mailed to your email id.", Alert(phone));
            phone.Run("button OK");
            LogIn(phone, email, MailedPassword(email));
            Assert.Equal("You have no bookings to show.", Alert(phone));
            phone.Run("button OK");
            phone.Run("tap forgot_pass");
            phone.Run("type etRetriveTripPNR " + email);
            phone.Run("tap bRetriveTripMyTrip");
            Assert.Equal("New password has been sent to email id, please check", Alert(phone));
        });
    }

    [Fact]
    public void AFailedPasswordResetShowsItsAlert()
    {
        var phone = App.Open("My Trip");
        phone.Run("tap forgot_pass");
        phone.Run("type etRetriveTripPNR ann@mail.example");
        // The reset is tapped through App's Offline helper. The app must show its own error alert
        // and record no crash.
        Offline(phone, "tap bRetriveTripMyTrip");
        Assert.Equal("An error Occured please try again latter.", Alert(phone));
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void MyTripFormsCheckTheirFieldsBeforeCallingTheServer()
    {
        var phone = App.Open("My Trip");
        // Each tuple holds the email, the password and the alert expected: both fields empty,
        // password missing, then an incomplete address with a password.
        foreach (var (email, password, message) in new[] { ("", "", "Enter valid email address and password."), ("ann@mail.example", "", "Enter password"), ("ann@mail", "pw", "Enter valid email address.") })
        {
            LogIn(phone, email, password);
            Assert.Equal(message, Alert(phone));
            phone.Run("button OK");
        }
        phone.Run("tab 1");
        // The sign-up tab has its own checks and wording for an empty or incomplete address.
        foreach (var (email, message) in new[] { ("", "Please enter email."), ("ann@", "Enter a valid Email address.") })
        {
            phone.Run("type semail " + email);
            phone.Run("tap signUp_Button");
            Assert.Equal(message, Alert(phone));
            phone.Run("button OK");
        }
    }

    [Fact]
    public void CheckMyTripShowsTheBookingForItsPnrAndSurnameAndClosesItsProgress()
    {
        // A booking is first made through the flight flow, so a real PNR exists on the server
        // under the surname Lookup.
        PaymentTests.Book("Lookup");
        string booked = selteDor.App_Code.GlobalVariables.bookResponse.PNR;
        var phone = App.Open("Check My Trip");
        // One screen checks each field rule in turn: both fields empty, no reference, no surname,
        // a reference shorter than six characters, and a one-letter surname.
        foreach (var (pnr, name, message) in new[] { ("", "", "Please enter details."), ("", "Lee", "Please enter Reservation number."), ("DVLF6N", "", "Please enter Last Name."), ("DVL", "Lee", "Please enter a 6 digit Registration number."), ("DVLF6N", "L", "Please enter a valid Last Name.") })
        {
            phone.Run("type txtReservationNumber " + pnr);
            phone.Run("type txtLastName " + name);
            phone.Run("tap btnCheckMyTrip");
            Assert.Equal(message, Alert(phone));
            phone.Run("button OK");
        }
        // Each lookup uses a fresh screen. The booked reference must show the passenger and the
        // flight. An unknown reference must show the not-found text without the flight line.
        // Either way, no progress dialog may stay open.
        foreach (var (reference, found) in new[] { (booked, "Mr. Anna Lookup"), ("ZZZZZZ", "No booking matches reference ZZZZZZ and name Lookup.") })
        {
            phone = App.Open("Check My Trip");
            phone.Run("type txtReservationNumber " + reference);
            phone.Run("type txtLastName Lookup");
            phone.Run("tap btnCheckMyTrip");
            string page = phone.Screen();
            Assert.Contains(found, page);
            Assert.Equal(reference == booked, page.Contains("BA 304 from LHR to CDG"));
            Assert.Null(phone.OpenDialog);
            Assert.Null(phone.LastCrash);
        }
    }
}
