// Stand-in of the app's servers: the agency's payment gateway pages (csPayment.aspx, CSreceipt.aspx on the
// mobile.example host) and the BookingAPI operations around a paid flight booking: the pending-booking
// queue (AddPendingBookingDetail, UpdatePendingBookingDetail), Ticket, the trip record (AddBookingDetail),
// GetBooking and the e-ticket mail (SaveAndEmailTicketDetails, printed on the console).
//
// Data, plain text, '#' lines are comments, fields separated by '|':
//   data/payment_gateway.txt     merchant account code|currencies taken (comma-separated)|largest order
//   data/payment_ticketing.txt   airline code|flight number|why the airline does not let the agency ticket it
// The gateway is a billing stand-in: it takes no cards and declines every payment (decision REJECT) unless
// a test's own call sets GatewayAccepts. csPayment.aspx cancels an order of an unknown account, a currency
// not taken, no or too large an amount, or an order id that is missing or already sent: it sends the WebView
// to the receipt address with the reason in its query. Otherwise it records the order and posts its id to
// the bare receipt address, whose first form holds the inputs in the order the app reads them (decision,
// reference number, order, message, amount, currency). Ticket answers "02" for an unknown booking, "11"
// when the gateway holds no accepted payment matching the request, "10" for a flight the airline does not
// let the agency ticket, else "09" ("14" for an LCC request) with e-ticket numbers per passenger. An LCC
// request without a booking id is booked once paid, by Book's rules (its answer when it does not book).
// Ticket or GetBooking answers a server fault when a test's own call names it in Failing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using selteDor.LorraLor;

namespace AppServer
{
    public partial class BookingService
    {
        /// <summary>Set only by a test's own call: the gateway then takes payments (ACCEPT). Nothing else switches it.</summary>
        public bool GatewayAccepts;
        /// <summary>Set only by a test's own call: the operation of this name (Ticket or GetBooking) fails, as on a server that is down.</summary>
        public string Failing;
        void FailIf(string operation)
        {
            if (Failing == operation) throw new SoapException(operation + " is not available.", SoapException.ServerFaultCode);
        }

        public class PaymentOrder { public string OrderId, Account, Currency, Decision, PaymentId; public decimal Amount; }
        /// <summary>Orders the gateway took, by order id.</summary>
        public readonly Dictionary<string, PaymentOrder> PaymentOrders = new Dictionary<string, PaymentOrder>();
        /// <summary>Bookings waiting for payment and ticket, by queue id.</summary>
        public readonly Dictionary<int, WSAddPendingBookingRequest> PendingBookings = new Dictionary<int, WSAddPendingBookingRequest>();
        /// <summary>Trips recorded after ticketing, by reference id (the app's trip id).</summary>
        public readonly Dictionary<string, WSAddBookingRequest> Trips = new Dictionary<string, WSAddBookingRequest>();
        /// <summary>E-ticket numbers of ticketed bookings (one per passenger), by BookingId.</summary>
        public readonly Dictionary<string, string[]> Tickets = new Dictionary<string, string[]>();
        int lastQueueId = 300, lastTripId = 700000;
        long lastNumber = 1250000000000;

        static string Money(decimal d) => d.ToString("0.00", CultureInfo.InvariantCulture);
        static string Page(string title, string body) => "<html><head><title>" + title + "</title></head>" + body + "</html>";

        [Route("/csPayment.aspx")]
        public Response PaymentPage(Request request)
        {
            var q = request.Query;
            string order = q["OrderId"] ?? "", account = q["AccountCode"], currency = q["currency"];
            var merchant = Rows(DataFile("payment_gateway.txt")).FirstOrDefault(m => m[0] == account);
            bool priced = decimal.TryParse(q["Amount"], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal amount) && amount > 0;
            string cancel = merchant == null ? "unknown merchant account " + account
                : !merchant[1].Split(',').Contains(currency) ? "currency " + currency + " is not taken"
                : !priced ? "no amount to pay"
                : amount > decimal.Parse(merchant[2], CultureInfo.InvariantCulture) ? "amount " + Money(amount) + " is above the limit of " + merchant[2] + " for one order"
                : !int.TryParse(order, NumberStyles.None, CultureInfo.InvariantCulture, out int n) || n < 1 ? "no order id"
                : PaymentOrders.ContainsKey(order) ? "order " + order + " was already sent" : null;
            if (cancel != null)
            {
                Print("GATEWAY order " + order + " cancelled: " + cancel);
                return Response.Redirect("CSreceipt.aspx?OrderId=" + Uri.EscapeDataString(order) + "&reason=" + Uri.EscapeDataString(cancel));
            }
            string id;
            do id = random.Next(100000000, 999999999).ToString(CultureInfo.InvariantCulture);
            while (PaymentOrders.Values.Any(o => o.PaymentId == id));
            var p = PaymentOrders[order] = new PaymentOrder { OrderId = order, Account = account, Currency = currency, Amount = amount, PaymentId = id, Decision = GatewayAccepts ? "ACCEPT" : "REJECT" };
            Print("GATEWAY order " + order + " of " + account + ": " + Money(amount) + " " + currency + ", payment " + id + " " + p.Decision);
            return Response.Html(Page("Payment", "<body onload=\"document.forms[0].submit()\"><p>Paying " + Money(amount) + " " + currency + " for order " + order +
                "...</p><form method=\"post\" action=\"CSreceipt.aspx\"><input type=\"hidden\" name=\"OrderId\" value=\"" + order + "\"></form></body>"));
        }

        [Route("/CSreceipt.aspx")]
        public Response ReceiptPage(Request request)
        {
            var q = request.Query;
            if (q["reason"] != null)
                return Response.Html(Page("Payment cancelled", "<body><p>Payment order " + WebUtility.HtmlEncode(q["OrderId"]) + " cancelled: " + WebUtility.HtmlEncode(q["reason"]) + ".</p></body>"));
            if (!PaymentOrders.TryGetValue(request.Form["OrderId"] ?? "", out var o))
                return Response.Html(Page("Payment receipt", "<body><p>No payment order.</p></body>"));
            string message = o.Decision == "ACCEPT" ? "Request was processed successfully." : "Declined: this billing stand-in takes no card payments.";
            string Field(string name, string value) => "<input type=\"hidden\" name=\"" + name + "\" value=\"" + value + "\">";
            return Response.Html(Page("Payment receipt", "<body><p>" + message + "</p><form>" + Field("decision", o.Decision) + Field("req_reference_number", o.PaymentId) +
                Field("req_order", o.OrderId) + Field("message", message) + Field("req_amount", Money(o.Amount)) + Field("req_currency", o.Currency) + "</form></body>"));
        }

        public WSAddPendingBookingResponse AddPendingBookingDetail(WSAddPendingBookingRequest addPendingBookingRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var r = addPendingBookingRequest;
            string refused = r == null ? "The request is empty."
                : r.BookingIdOut != 0 && !Bookings.ContainsKey(r.BookingIdOut.ToString(CultureInfo.InvariantCulture)) ? "No booking " + r.BookingIdOut + "."
                : r.PaymentAmount <= 0 ? "No amount to pay." : null;
            if (refused != null) return new WSAddPendingBookingResponse { Status = Status("02", refused) };
            int id = ++lastQueueId;
            PendingBookings[id] = r;
            Print("Pending booking " + id + ": booking " + r.BookingIdOut + " PNR " + r.OutPNR + " " + r.Sector + ", " + Money(r.PaymentAmount) + " by " + r.PaySource + ", " + r.BookingStatus + "/" + r.PaymentStatus);
            return new WSAddPendingBookingResponse { QueueId = id.ToString(CultureInfo.InvariantCulture), Status = Status("01", "Pending booking " + id + " saved.") };
        }

        public WSUpdatePendingBookingResponse UpdatePendingBookingDetail(WSUpdatePendingBookingRequest updatePendingBookingRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var u = updatePendingBookingRequest;
            if (u == null || !PendingBookings.TryGetValue(u.QueueId, out var p))
                return new WSUpdatePendingBookingResponse { Status = Status("02", "No pending booking " + u?.QueueId + ".") };
            p.BookingIdOut = u.BookingIdOut; p.BookingIdIn = u.BookingIdIn; p.OutPNR = u.OutPNR; p.InPNR = u.InPNR; p.OutTicketed = u.OutTicketed; p.InTicketed = u.InTicketed;
            p.BookingStatus = u.BookingStatus; p.PaymentStatus = u.PaymentStatus; p.PaySource = u.PaySource; p.PaymentId = u.PaymentId; p.OrderId = u.OrderId; p.Remarks = u.Remarks;
            Print("Pending booking " + u.QueueId + ": " + p.BookingStatus + "/" + p.PaymentStatus + ", payment " + p.PaymentId + " order " + p.OrderId + ": " + p.Remarks);
            return new WSUpdatePendingBookingResponse { Status = Status("01", "Pending booking " + u.QueueId + " updated.") };
        }

        public WSTicketResponse Ticket(WSTicketRequest ticketRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            FailIf("Ticket");
            var pay = ticketRequest?.PaymentInformation;
            Bookings.TryGetValue(ticketRequest?.BookingID ?? "", out var b);
            PaymentOrders.TryGetValue(pay?.TrackId.ToString(CultureInfo.InvariantCulture) ?? "", out var o);
            bool paid = o != null && o.Decision == "ACCEPT" && o.PaymentId == pay.PaymentId && o.Amount == pay.Amount;
            bool lcc = ticketRequest?.IsLcc == true && string.IsNullOrEmpty(ticketRequest.BookingID);
            var booked = lcc && paid ? Book(new WSBookRequest { Origin = ticketRequest.Origin, Destination = ticketRequest.Destination, Fare = ticketRequest.Fare,
                                                                Passenger = ticketRequest.Passenger, Segment = ticketRequest.Segment, Source = ticketRequest.Source }, auth) : null;
            if (booked?.Status.StatusCode == "06") b = Bookings[booked.BookingId];
            var closed = b == null ? null : Rows(DataFile("payment_ticketing.txt")).FirstOrDefault(x => b.Segment.Any(s => s.Airline?.AirlineCode == x[0] && s.FlightNumber == x[1]));
            string code = "10", text;
            if (b == null && !lcc) { code = "02"; text = "No booking " + ticketRequest?.BookingID + " to ticket."; }
            else if (!paid)
            { code = "11"; text = "The gateway has no accepted payment " + pay?.PaymentId + " of " + Money(pay?.Amount ?? 0) + " for order " + pay?.TrackId + "."; }
            else if (b == null) { code = booked.Status.StatusCode; text = booked.Status.Description; }
            else if (closed != null) text = "Ticket not issued for " + closed[0] + " " + closed[1] + ": " + closed[2];
            else
            {
                if (!Tickets.ContainsKey(b.BookingId))
                    Tickets[b.BookingId] = b.Passenger.Select(_ => (++lastNumber).ToString(CultureInfo.InvariantCulture)).ToArray();
                code = ticketRequest.IsLcc ? "14" : "09";
                text = "Ticketed, PNR " + b.PNR + ", e-tickets " + string.Join(", ", Tickets[b.BookingId]) + ".";
                b.Status = Status(code, text);
            }
            Print("Ticket booking " + (b?.BookingId ?? ticketRequest?.BookingID) + ": " + code + " " + text);
            return new WSTicketResponse { BookingId = b?.BookingId, PNR = b?.PNR, Status = Status(code, text) };
        }

        public WSAddBookingResponse AddBookingDetail(WSAddBookingRequest addBookingRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var r = addBookingRequest;
            if (r == null || !Bookings.ContainsKey(r.BookingIdOut ?? ""))
                return new WSAddBookingResponse { Status = Status("02", "No booking " + r?.BookingIdOut + ".") };
            string id = (++lastTripId).ToString(CultureInfo.InvariantCulture);
            Trips[id] = r;
            Print("Trip " + id + ": booking " + r.BookingIdOut + " PNR " + r.OutPNR + " " + r.Sector + ", " + r.BookingStatus + ", " + Money(r.PaymentAmount) +
                  " paid by " + r.PaySource + " (payment " + r.PaymentId + ", order " + r.OrderId + ")" + (string.IsNullOrEmpty(r.Remarks) ? "" : ": " + r.Remarks));
            return new WSAddBookingResponse { ReferenceId = id, Status = Status("01", "Trip " + id + " recorded.") };
        }

        public WSGetBookingResponse GetBooking(WSGetBookingRequest getBookingRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            FailIf("GetBooking");
            string id = getBookingRequest?.BookingId;
            return (id != null && Bookings.TryGetValue(id, out var b) ? b : null)
                ?? new WSGetBookingResponse { BookingId = id, Status = Status("02", "No booking " + id + ".") };
        }

        public WSStatus SaveAndEmailTicketDetails(WSSaveTicketDetailRequest saveTicketDetailRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var r = saveTicketDetailRequest;
            string id = r?.Booking_Id.ToString(CultureInfo.InvariantCulture) ?? "";
            var to = (r?.ToArray ?? new string[0]).Where(a => !string.IsNullOrWhiteSpace(a)).ToArray();
            if (!Bookings.TryGetValue(id, out var b)) return Status("02", "No booking " + id + ".");
            if (!Tickets.TryGetValue(id, out var numbers)) return Status("03", "Booking " + id + " has no ticket yet; no e-ticket mailed.");
            if (to.Length == 0) return Status("04", "No address to mail the e-ticket of booking " + id + " to.");
            Print("MAIL from " + r.FromEmail + " to " + string.Join(", ", to) + ": E-ticket, PNR " + b.PNR + ", trip " + r.Trip_Id +
                  string.Concat(b.Passenger.Select((p, i) => "\n  " + p.Title + " " + p.FirstName + " " + p.LastName + " (" + p.Type + "), e-ticket " + numbers[i])) +
                  string.Concat(b.Segment.Select(s => "\n  " + s.Airline?.AirlineCode + " " + s.FlightNumber + " " + s.Origin?.AirportCode + "-" + s.Destination?.AirportCode + " " +
                                                      s.DepTIme.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture) + " class " + s.FareClass)) +
                  "\n  Total " + Money(b.Fare.BaseFare + b.Fare.Tax + b.Fare.OtherCharges) + " " + b.Fare.Currency);
            return Status("01", "E-ticket of booking " + id + " mailed to " + string.Join(", ", to) + ".");
        }
    }
}
