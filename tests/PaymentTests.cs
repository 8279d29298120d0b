/*
 * Books a one-adult flight through the app's flight screens and follows the payment through the
 * agency's gateway page into ticketing, the confirmation page and the mailed e-ticket. Book drives
 * the whole flow. It sets the booking service's GatewayAccepts flag only around the final tap and
 * clears it in finally, so a failing step cannot leave later bookings paid. The tests then look up
 * the server's pending bookings, payment orders, trips, tickets and printed mail by the ids the
 * app leaves in GlobalVariables.
 */
using System;
using System.Linq;
using Android.App;
using Android.Widget;
using AppServer;
using selteDor.App_Code;
using selteDor.LorraLor;
using Xunit;
using static App;

/// <summary>Issue 6: payment through the agency's gateway page, ticketing and the e-ticket.</summary>
public class PaymentTests
{
    static BookingService Svc => App.Server.Get<BookingService>();

    /// <summary>Flights (London-Paris tomorrow, or the route's commands, one adult), result row, the passenger's details, Review, Book.</summary>
    internal static Phone Book(string lastName, int row = 1, int cabin = 0, bool accept = false, params string[] route)
    {
        // The route commands run before the cabin and the search. An empty route keeps the form's
        // default search.
        var p = App.Open("Flights");
        foreach (var c in route) p.Run(c);
        p.Run("pick ClassType " + cabin);
        p.Run("tap btnCall");
        p.Run("pick SearchResultListView " + row);
        // The screen is read before typing, so the ~ handles below refer to the passenger form
        // that has just opened.
        p.Screen();
        foreach (var c in new[] { "#100 Anna", "~2 " + lastName, "~3 01/02/1985", "~5 anna@example.org", "~6 44", "~7 7700900123",
                                  "~8 1 High Street", "~9 01/01/2032", "~11 1234567890", "~12 United Kingdom" })
            p.Run("type " + c);
        // The lower-case btnbook tap moves on from the passenger form, and btnBook then books.
        // GatewayAccepts is set just for that last step.
        p.Run("tap btnbook");
        Svc.GatewayAccepts = accept;
        try { p.Run("tap btnBook"); }
        finally { Svc.GatewayAccepts = false; }
        Assert.Null(p.LastCrash);
        return p;
    }

    /// <summary>
    /// Returns the trimmed line holding the alert message, or null when no dialog message is on
    /// screen.
    /// </summary>
    static string Dialog(Phone p) => p.Screen().Split('\n').FirstOrDefault(l => l.Contains("message:"))?.Trim();
    /// <summary>
    /// The lookup throws if the server's store has no booking under the id the app kept.
    /// </summary>
    static WSGetBookingResponse Booking() => Svc.Bookings[GlobalVariables.bookResponse.BookingId];

    [Fact]
    public void BookOpensTheGatewayPageForTheAmountAfterQueueingThePendingBooking()
    {
        var p = Book("Paige");
        Assert.Equal("PaymentProcess", p.Top.GetType().Name);
        // queueId holds the pending booking's key as text. That entry must carry the booking's PNR
        // and the same 145.50 that the gateway order carries.
        var pending = Svc.PendingBookings[int.Parse(GlobalVariables.queueId)];
        Assert.Equal(Booking().PNR, pending.OutPNR);
        Assert.Equal(145.50m, pending.PaymentAmount);
        var order = Svc.PaymentOrders[GlobalVariables.orderId];
        Assert.Equal((145.50m, "GBP", "YOUR_ACCOUNT_CODE"), (order.Amount, order.Currency, order.Account));
    }

    [Fact]
    public void UnpaidPaymentIsRecordedAsRejectedAndGoesBackToTheSearch()
    {
        var p = Book("Unpaid");
        var pending = Svc.PendingBookings[int.Parse(GlobalVariables.queueId)];
        // With GatewayAccepts left false, the pending booking is marked Rejected, and the alert
        // leads back to the flight search.
        Assert.Equal(PaymentStatus.Rejected, pending.PaymentStatus);
        Assert.Equal("message: \"Payment  not done successfuly. Please try again latter.\"", Dialog(p));
        p.Run("button OK");
        Assert.Equal("FlightSearch", p.Top.GetType().Name);
    }

    [Fact]
    public void PaidBookingIsTicketedConfirmedAndTheETicketMailed()
    {
        var p = Book("Paidwell", accept: true);
        Assert.Equal("FlightBookingConfirmation", p.Top.GetType().Name);
        var b = Booking();
        Assert.Equal("PNR: " + b.PNR + "  ", Text(p, "pnrTitle"));
        Assert.Equal("09", b.Status.StatusCode);
        var trip = Svc.Trips.Single(t => t.Value.OutPNR == b.PNR);
        // The trip becomes Ticketed while the queue entry is marked Moved. A single mail line must
        // name the PNR, the trip id and the passenger with the first ticket number issued for the
        // booking.
        Assert.Equal(ITimesBookingStatus.Ticketed, trip.Value.BookingStatus);
        Assert.Equal(ITimesBookingStatus.Moved, Svc.PendingBookings[int.Parse(GlobalVariables.queueId)].BookingStatus);
        Assert.Contains(App.Server.Printed, l => l.Contains("MAIL from bookings@agency.example to anna@example.org: E-ticket, PNR " + b.PNR + ", trip " + trip.Key)
                                                 && l.Contains("Anna Paidwell (Adult), e-ticket " + Svc.Tickets[b.BookingId][0]));
    }

    [Fact]
    public void PaidLowCostFareIsBookedByItsTicketConfirmedAndTheETicketMailed()
    {
        var p = Book("Lowcost", 0, 0, true, "tap btnFromCity", "type txtCity LGW", "pick CityList 0", "tap btnToCity", "type txtCity ORY", "pick CityList 0");
        Assert.Equal("FlightBookingConfirmation", p.Top.GetType().Name);
        // The booking is found by the passenger's surname in the server store, and its id must be
        // the pending entry's outbound booking id.
        var b = Svc.Bookings.Values.Single(x => x.Passenger[0].LastName == "Lowcost");
        Assert.Equal(("14", "PNR: " + b.PNR + "  "), (b.Status.StatusCode, Text(p, "pnrTitle")));
        Assert.Equal(b.BookingId, Svc.PendingBookings[int.Parse(GlobalVariables.queueId)].BookingIdOut.ToString());
        Assert.Contains(App.Server.Printed, l => l.Contains("MAIL from bookings@agency.example to anna@example.org: E-ticket, PNR " + b.PNR) && l.Contains("U2 8011 LGW-ORY"));
    }

    [Fact]
    public void PaidButNotTicketedShowsThePaymentDetailsAndTheAgencysNumber()
    {
        var p = Book("Unticketed", row: 3, accept: true);   // AF 1381: the airline tickets it itself
        Assert.Equal("FlightBookingWithOutTickect", p.Top.GetType().Name);
        var order = Svc.PaymentOrders[GlobalVariables.orderId];
        var trip = Svc.Trips.Single(t => t.Value.OrderId == order.OrderId);
        // The expected texts keep the trailing spaces the page writes, and the amount is shown
        // with three decimals.
        Assert.Equal(new[] { "TrackID: " + order.OrderId + "  ", "PaymentID: " + order.PaymentId + "  ", "Amount: 135.000  ", "TripID: " + trip.Key + " ", "Contact us: +445550100200  " },
                     new[] { "TrackID", "PnrNo", "ToPay", "ReferenceID", "ContactUs" }.Select(id => Text(p, id)));
        Assert.False(Svc.Tickets.ContainsKey(GlobalVariables.bookResponse.BookingId));
    }

    [Fact]
    public void OrderCancelledAtTheGatewayGoesBackToTheSearch()
    {
        var p = Book("Firstclass", cabin: 2);   // 421.50 is above the merchant's limit of one order
        Assert.Equal("message: \"Payment order Cancelled.\"", Dialog(p));
        // A cancelled order no longer appears among the server's payment orders.
        Assert.False(Svc.PaymentOrders.ContainsKey(GlobalVariables.orderId));
        p.Run("button OK");
        Assert.Equal("FlightSearch", p.Top.GetType().Name);
    }

    [Fact]
    public void CancelledOrderWasAskedOverHttpsAndItsPendingBookingHoldsTheOrderId()
    {
        var p = Book("Secure", cabin: 2);   // above the merchant's limit: cancelled
        // The WebView's Url is read on the UI thread through OnUi.
        Assert.StartsWith("https://mobile.example/CSreceipt.aspx?", p.OnUi(() => p.Top.FindViewById<Android.Webkit.WebView>(selteDor.Resource.Id.Pay_Gateway_WebView).Url));
        Assert.Equal(GlobalVariables.orderId, Svc.PendingBookings[int.Parse(GlobalVariables.queueId)].OrderId);
    }

    [Fact]
    public void PaidBookingWhoseTicketOrLookupFailsStillEndsOnItsPage()
    {
        // Each case makes one server call fail. A failed ticket call ends on the page for paid but
        // unticketed bookings, and a failed booking lookup still ends on the confirmation.
        foreach (var (failing, last, page) in new[] { ("Ticket", "Noticket", "FlightBookingWithOutTickect"), ("GetBooking", "Nolookup", "FlightBookingConfirmation") })
        {
            Svc.Failing = failing;
            Phone p;
            try { p = Book(last, accept: true); }
            finally { Svc.Failing = null; }
            Assert.Equal(page, p.Top.GetType().Name);
        }
    }

    [Fact]
    public void PaidLowCostFareBookedTwiceShowsThePaymentDetails()
    {
        var route = new[] { "tap btnFromCity", "type txtCity LGW", "pick CityList 0", "tap btnToCity", "type txtCity ORY", "pick CityList 0" };
        Book("Twice", 0, 0, true, route);
        var p = Book("Twice", 0, 0, true, route);   // the airline refuses a passenger already booked
        // The trip id is empty, so only the label and its trailing spaces remain.
        Assert.Equal(("FlightBookingWithOutTickect", "TripID:  "), (p.Top.GetType().Name, Text(p, "ReferenceID")));
    }

    [Fact]
    public void ReceiptOfFewerPartsIsRead()
    {
        // paymentDecision is cleared first, so the check cannot pass on a value left by another
        // test. The receipt holds only the decision and the reference number, and the reference
        // lands in paymentID.
        GlobalVariables.paymentDecision = "";
        new selteDor.Activities.Flight.MyJavaScriptInterface().processHTML("<head><input type=\"hidden\" name=\"decision\" value=\"ACCEPT\"><input type=\"hidden\" name=\"req_reference_number\" value=\"4711\"></head>");
        Assert.Equal(("ACCEPT", "4711"), (GlobalVariables.paymentDecision, GlobalVariables.paymentID));
    }

    [Fact]
    public void TrackFlightOpensCheckMyTripForThePnrAndLastName()
    {
        var p = Book("Tracker", accept: true);
        string pnr = Booking().PNR;
        // The app opens CheckMyTripWebView and passes the booking's PNR and last name to it as
        // intent extras.
        p.Run("tap trackFlight");
        var top = p.Top;
        Assert.Equal("CheckMyTripWebView", top.GetType().Name);
        Assert.Equal((pnr, "Tracker"), (top.Intent.GetStringExtra("PNR"), top.Intent.GetStringExtra("LastName")));
    }
}
