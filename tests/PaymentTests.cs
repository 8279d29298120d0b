using System;
using System.Linq;
using System.Net;
using Android.App;
using Android.Widget;
using AppServer;
using selteDor.App_Code;
using selteDor.LorraLor;
using Xunit;

/// <summary>Issue 6: payment through the agency's gateway page, ticketing and the e-ticket.</summary>
public class PaymentTests
{
    static BookingService Svc => App.Server.Get<BookingService>();
    static string Text(Phone p, string id) => ((TextView)p.Find(id)).Text;

    /// <summary>Flights (London-Paris tomorrow, one adult), result row, the passenger's details, Review, Book.</summary>
    static Phone Book(string lastName, int row = 1, int cabin = 0, bool accept = false)
    {
        var p = App.Open("Flights");
        p.Run("pick ClassType " + cabin);
        p.Run("tap btnCall");
        p.Run("pick SearchResultListView " + row);
        p.Screen();
        foreach (var c in new[] { "#100 Anna", "~2 " + lastName, "~3 01/02/1985", "~5 anna@example.org", "~6 44", "~7 7700900123",
                                  "~8 1 High Street", "~9 01/01/2032", "~11 1234567890", "~12 United Kingdom" })
            p.Run("type " + c);
        p.Run("tap btnbook");
        Svc.GatewayAccepts = accept;
        try { p.Run("tap btnBook"); }
        finally { Svc.GatewayAccepts = false; }
        Assert.Null(p.LastCrash);
        return p;
    }

    static string Dialog(Phone p) => p.Screen().Split('\n').FirstOrDefault(l => l.Contains("message:"))?.Trim();
    static WSGetBookingResponse Booking() => Svc.Bookings[GlobalVariables.re.BookingId];

    [Fact]
    public void BookOpensTheGatewayPageForTheAmountAfterQueueingThePendingBooking()
    {
        var p = Book("Paige");
        Assert.Equal("PaymentProcess", p.Top.GetType().Name);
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
        Assert.Equal(ITimesBookingStatus.Ticketed, trip.Value.BookingStatus);
        Assert.Equal(ITimesBookingStatus.Moved, Svc.PendingBookings[int.Parse(GlobalVariables.queueId)].BookingStatus);
        Assert.Contains(App.Server.Printed, l => l.Contains("MAIL from bookings@agency.example to anna@example.org: E-ticket, PNR " + b.PNR + ", trip " + trip.Key)
                                                 && l.Contains("Anna Paidwell (Adult), e-ticket " + Svc.Tickets[b.BookingId][0]));
    }

    [Fact]
    public void PaidButNotTicketedShowsThePaymentDetailsAndTheAgencysNumber()
    {
        var p = Book("Unticketed", row: 3, accept: true);   // AF 1381: the airline tickets it itself
        Assert.Equal("FlightBookingWithOutTickect", p.Top.GetType().Name);
        var order = Svc.PaymentOrders[GlobalVariables.orderId];
        var trip = Svc.Trips.Single(t => t.Value.OrderId == order.OrderId);
        Assert.Equal(new[] { "TrackID: " + order.OrderId + "  ", "PaymentID: " + order.PaymentId + "  ", "Amount: 135.000  ", "TripID: " + trip.Key + " ", "Contact us: +445550100200  " },
                     new[] { "TrackID", "PnrNo", "ToPay", "ReferenceID", "ContactUs" }.Select(id => Text(p, id)));
        Assert.False(Svc.Tickets.ContainsKey(GlobalVariables.re.BookingId));
    }

    [Fact]
    public void OrderCancelledAtTheGatewayGoesBackToTheSearch()
    {
        var p = Book("Firstclass", cabin: 2);   // 421.50 is above the merchant's limit of one order
        Assert.Equal("message: \"Payment order Cancelled.\"", Dialog(p));
        Assert.False(Svc.PaymentOrders.ContainsKey(GlobalVariables.orderId));
        p.Run("button OK");
        Assert.Equal("FlightSearch", p.Top.GetType().Name);
    }

    [Fact]
    public void TrackFlightOpensCheckMyTripForThePnrAndLastName()
    {
        var p = Book("Tracker", accept: true);
        string pnr = Booking().PNR;
        p.Run("tap trackFlight");
        var top = p.Top;
        Assert.Equal("CheckMyTripWebView", top.GetType().Name);
        Assert.Equal((pnr, "Tracker"), (top.Intent.GetStringExtra("PNR"), top.Intent.GetStringExtra("LastName")));
    }

    static string Gateway(string query)
    {
        using (var c = new WebClient()) return c.DownloadString("http://mobile.example/csPayment.aspx?" + query + "&locale=en");
    }

    [Fact]
    public void GatewayCancelsOrdersItCannotTake()
    {
        _ = App.Server;
        Assert.Contains("cancelled: unknown merchant account NOBODY", Gateway("Amount=10.00&currency=GBP&OrderId=81&AccountCode=NOBODY"));
        Assert.Contains("cancelled: currency USD is not taken", Gateway("Amount=10.00&currency=USD&OrderId=82&AccountCode=YOUR_ACCOUNT_CODE"));
        Assert.Contains("cancelled: no amount to pay", Gateway("Amount=&currency=GBP&OrderId=83&AccountCode=YOUR_ACCOUNT_CODE"));
        Assert.Contains("name=\"OrderId\" value=\"84\"", Gateway("Amount=400.00&currency=EUR&OrderId=84&AccountCode=YOUR_ACCOUNT_CODE"));
        Assert.Contains("cancelled: order 84 was already sent", Gateway("Amount=40.00&currency=EUR&OrderId=84&AccountCode=YOUR_ACCOUNT_CODE"));
    }

    [Fact]
    public void TicketNeedsTheGatewaysAcceptedPaymentAndMailsOnlyTicketedBookings()
    {
        var api = new BookingAPI { AuthenticationDataValue = new AuthenticationData { AccountCode = "YOUR_ACCOUNT_CODE" } };
        Svc.Bookings["91"] = new WSGetBookingResponse
        {
            BookingId = "91", PNR = "TEST91", Fare = new WSFare { BaseFare = 90, Tax = 10 }, Passenger = new[] { new WSPassenger { FirstName = "Ann", LastName = "Lee" } },
            Segment = new[] { new WSSegment { Airline = new WSAirline { AirlineCode = "BA" }, FlightNumber = "304", Origin = new WSCity(), Destination = new WSCity() } }
        };
        Gateway("Amount=100.00&currency=GBP&OrderId=91&AccountCode=YOUR_ACCOUNT_CODE");   // declined
        Svc.GatewayAccepts = true;
        try { Gateway("Amount=100.00&currency=GBP&OrderId=92&AccountCode=YOUR_ACCOUNT_CODE"); }
        finally { Svc.GatewayAccepts = false; }
        string Ticket(string booking, int order, decimal amount) => api.Ticket(new WSTicketRequest { BookingID = booking, Source = BookingSource.Amadeus, PaymentInformation = new WSPaymentInformation
            { TrackId = order, Amount = amount, PaymentId = Svc.PaymentOrders[order.ToString()].PaymentId } }).Status.StatusCode;
        var mail = new WSSaveTicketDetailRequest { Booking_Id = 91, FromEmail = "a@b.example", ToArray = new[] { "ann@lee.example" } };
        Assert.Equal("03", api.SaveAndEmailTicketDetails(mail).StatusCode);
        Assert.Equal(new[] { "11", "11", "02", "09" }, new[] { Ticket("91", 91, 100m), Ticket("91", 92, 99m), Ticket("99", 92, 100m), Ticket("91", 92, 100m) });
        Assert.Equal("01", api.SaveAndEmailTicketDetails(mail).StatusCode);
    }

    [Fact]
    public void PendingQueueTakesOnlyKnownBookingsAndQueues()
    {
        var api = new BookingAPI { AuthenticationDataValue = new AuthenticationData { AccountCode = "YOUR_ACCOUNT_CODE" } };
        Assert.Null(api.AddPendingBookingDetail(new WSAddPendingBookingRequest { BookingIdOut = 999999, PaymentAmount = 10 }).QueueId);
        Assert.Null(api.AddPendingBookingDetail(new WSAddPendingBookingRequest { PaymentAmount = 0 }).QueueId);
        Assert.Equal("02", api.UpdatePendingBookingDetail(new WSUpdatePendingBookingRequest { QueueId = 999999 }).Status.StatusCode);
    }
}
