// Stand-in of the app's servers: BookingAPI fare rules, booking and cancelling of a flight itinerary
// (GetFareRule, Book, CancelItinerary), the store of booked itineraries that My Trip, Check My Trip
// and ticketing read (Bookings, FindBooking), and Check My Trip's lookup page (pnr_retrieve?R=PNR&N=last
// name: the booking's PNR, status, flights and passengers when N is one of their last names).
//
// Data, plain text, '#' lines are comments, fields separated by '|':
//   data/flightpax_farerules.txt   airline code|fare class (Y, C, F)|rules, lines joined by <br/>
//   data/flightpax_inventory.txt   airline code|flight number|seats left on each departure|
//                                  live adult base fare (empty = as in the schedule)|PNR ("request" = the
//                                  airline confirms later)   flights not listed: 60 seats, schedule fare, PNR at once
// Book answers, in this order: "02" a passenger name that is not letters only; "03" a flight that no
// longer operates or has fewer seats left than the adults and children; "04" a fare that differs from
// the live price (schedule fare, or the inventory's live fare, priced as Search prices); "05" a
// passenger already booked on the same flight; else "06" with a new PNR (none for "request" flights).
// "03" and "05" leave an unconfirmed itinerary (BookingId) that CancelItinerary releases.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using selteDor.LorraLor;

namespace AppServer
{
    public partial class BookingService
    {
        /// <summary>Booked itineraries (status "06", with or without PNR) by BookingId, for My Trip, Check My Trip and ticketing.</summary>
        public readonly Dictionary<string, WSGetBookingResponse> Bookings = new Dictionary<string, WSGetBookingResponse>();
        /// <summary>Itineraries left unconfirmed by a "03"/"05" answer, until cancelled.</summary>
        readonly HashSet<string> unconfirmed = new HashSet<string>();
        /// <summary>Seats sold per departure ("BA304 2030-01-31").</summary>
        readonly Dictionary<string, int> seatsSold = new Dictionary<string, int>();
        int lastBookingId = 50000;
        readonly Random random = new Random();

        /// <summary>The booked itinerary with this BookingId or PNR (case-insensitive), or null.</summary>
        public WSGetBookingResponse FindBooking(string idOrPnr) =>
            Bookings.Values.FirstOrDefault(b => b.BookingId == idOrPnr || !string.IsNullOrEmpty(b.PNR) && string.Equals(b.PNR, idOrPnr?.Trim(), StringComparison.OrdinalIgnoreCase));

        [Route("/cmt/apf/cmtng/pnr_retrieve")]
        public Response CheckMyTripPage(Request request)
        {
            string pnr = request.Query["R"], name = request.Query["N"];
            var b = FindBooking(pnr);
            if (b == null || !b.Passenger.Any(p => string.Equals(p.LastName?.Trim(), name?.Trim(), StringComparison.OrdinalIgnoreCase)))
                return Response.Html(Page("Check My Trip", "<body><p>No booking matches reference " + WebUtility.HtmlEncode(pnr) + " and name " + WebUtility.HtmlEncode(name) + ".</p></body>"));
            return Response.Html(Page("Check My Trip", "<body><h2>Booking " + b.PNR + "</h2>\n<p>" + WebUtility.HtmlEncode(b.Status?.Description) + "</p>\n<ul>" +
                string.Concat(b.Segment.Select(s => "<li>" + s.Airline?.AirlineCode + " " + s.FlightNumber + " from " + s.Origin?.AirportCode + " to " + s.Destination?.AirportCode + ", departs " +
                                                    s.DepTIme.ToString("dd MMM yyyy HH:mm", CultureInfo.InvariantCulture) + "</li>\n")) + "</ul>\n<ul>" +
                string.Concat(b.Passenger.Select(p => "<li>" + WebUtility.HtmlEncode(p.Title + " " + p.FirstName + " " + p.LastName) + "</li>\n")) + "</ul></body>"));
        }

        class Inventory { public int Seats = 60; public decimal? Fare; public bool OnRequest; }

        Inventory InventoryOf(string airline, string number)
        {
            var r = Rows(DataFile("flightpax_inventory.txt")).FirstOrDefault(x => x[0] == airline && x[1] == number);
            return r == null ? new Inventory() : new Inventory
            {
                Seats = int.Parse(r[2], CultureInfo.InvariantCulture),
                Fare = r.Length > 3 && r[3] != "" ? decimal.Parse(r[3], CultureInfo.InvariantCulture) : (decimal?)null,
                OnRequest = r.Length > 4 && r[4] == "request"
            };
        }

        static string Departure(WSSegment s) => s.Airline.AirlineCode + s.FlightNumber + " " + s.DepTIme.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        static string FareClass(string fareBasis) => string.IsNullOrEmpty(fareBasis) ? "Y" : fareBasis.Substring(fareBasis.Length - 1);

        public WSFareRuleResponse GetFareRule(WSFareRuleRequest fareRuleRequest, string sessionId, AuthenticationData auth)
        {
            Authenticate(auth);
            var rules = Rows(DataFile("flightpax_farerules.txt")).ToList();
            var answer = (fareRuleRequest?.FareRules ?? new WSFareRule[0]).Select(q => new WSFareRule
            {
                Airline = q.Airline, Origin = q.Origin, Destination = q.Destination, FareBasisCode = q.FareBasisCode,
                DepartureDate = q.DepartureDate, ReturnDate = q.ReturnDate, Source = q.Source,
                FareRuleDetail = rules.FirstOrDefault(r => r[0] == q.Airline && r[1] == FareClass(q.FareBasisCode))?[2]
            }).ToArray();
            return new WSFareRuleResponse { FareRules = answer, Status = Status("01", answer.Count(r => r.FareRuleDetail != null) + " of " + answer.Length + " sector(s) have fare rules") };
        }

        public WSBookResponse Book(WSBookRequest bookRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var pax = bookRequest?.Passenger ?? new WSPassenger[0];
            var segs = bookRequest?.Segment ?? new WSSegment[0];
            WSBookResponse Answer(string code, string text, string id = null, string pnr = null)
            {
                Print("Book " + string.Join(",", segs.Select(Departure)) + " for " + pax.Length + " passenger(s): " + code + " " + text);
                return new WSBookResponse { Status = Status(code, text), BookingId = id, PNR = pnr, ProdType = ProductType.Flight };
            }
            string Unconfirmed() { var id = (++lastBookingId).ToString(CultureInfo.InvariantCulture); unconfirmed.Add(id); return id; }

            var badName = pax.FirstOrDefault(p => !((p.FirstName ?? "") + (p.LastName ?? "")).Trim().All(c => char.IsLetter(c) || c == ' ' || c == '-' || c == '\'') || string.IsNullOrWhiteSpace(p.LastName));
            if (pax.Length == 0 || segs.Length == 0 || badName != null)
                return Answer("02", badName == null ? "The booking has no passengers or flights." : "Passenger name \"" + badName.FirstName + " " + badName.LastName + "\" must be letters only.");

            // The live itinerary: each segment's flight in the schedule, at the inventory's live fare.
            var schedule = Schedule();
            var live = new List<(ScheduledFlight F, DateTime Dep, int Ind)>();
            int seated = pax.Count(p => p.Type != PassengerType.Infant);
            foreach (var s in segs)
            {
                var f = schedule.FirstOrDefault(x => x.Airline == s.Airline?.AirlineCode && x.Number == s.FlightNumber && x.From == s.Origin?.AirportCode && x.To == s.Destination?.AirportCode);
                if (f == null || !f.FliesOn(s.DepTIme.Date) || f.Departs != s.DepTIme.TimeOfDay)
                    return Answer("03", "Flight " + s.Airline?.AirlineCode + " " + s.FlightNumber + " no longer operates on " + s.DepTIme.ToString("dd MMM yyyy", CultureInfo.InvariantCulture) + ".", Unconfirmed());
                var inv = InventoryOf(f.Airline, f.Number);
                seatsSold.TryGetValue(Departure(s), out int sold);
                if (inv.Seats - sold < seated)
                    return Answer("03", "Only " + Math.Max(0, inv.Seats - sold) + " seat(s) left on " + f.Airline + " " + f.Number + " for " + seated + " passenger(s).", Unconfirmed());
                live.Add((new ScheduledFlight { Airline = f.Airline, AirlineName = f.AirlineName, Number = f.Number, From = f.From, To = f.To, Departs = f.Departs, Duration = f.Duration, Days = f.Days, Fare = inv.Fare ?? f.Fare, Tax = f.Tax }, s.DepTIme, s.SegmentIndicator));
            }
            string cls = segs[0].FareClass;
            var quote = new WSSearchRequest
            {
                AdultCount = pax.Count(p => p.Type == PassengerType.Adult), ChildCount = pax.Count(p => p.Type == PassengerType.Child), InfantCount = pax.Count(p => p.Type == PassengerType.Infant),
                CabinClass = cls == "F" ? CabinClass.First : cls == "C" ? CabinClass.Business : CabinClass.Economy, Origin = bookRequest.Origin, Destination = bookRequest.Destination
            };
            var airports = Airports().ToDictionary(a => a.Code);
            var ib = live.Where(l => l.Ind == 2).Select(l => (l.F, l.Dep)).ToList();
            var price = Price(quote, airports, live.Where(l => l.Ind != 2).Select(l => (l.F, l.Dep)).ToList(), ib.Count > 0 ? ib : null).Fare;
            decimal asked = (bookRequest.Fare?.BaseFare ?? 0) + (bookRequest.Fare?.Tax ?? 0), now = price.BaseFare + price.Tax;
            if (asked != now)
                return Answer("04", "The fare has changed from " + asked.ToString("0.00", CultureInfo.InvariantCulture) + " to " + now.ToString("0.00", CultureInfo.InvariantCulture) + " " + price.Currency + ".");

            foreach (var b in Bookings.Values)
                foreach (var p in pax)
                    if (b.Passenger.Any(q => string.Equals(q.FirstName?.Trim(), p.FirstName?.Trim(), StringComparison.OrdinalIgnoreCase) && string.Equals(q.LastName?.Trim(), p.LastName?.Trim(), StringComparison.OrdinalIgnoreCase))
                        && b.Segment.Any(x => segs.Any(s => Departure(s) == Departure(x))))
                        return Answer("05", "Duplicate booking: " + p.FirstName + " " + p.LastName + " is already booked on this flight (booking " + b.BookingId + ").", Unconfirmed());

            bool onRequest = live.Any(l => InventoryOf(l.F.Airline, l.F.Number).OnRequest);
            string pnr = null;
            while (!onRequest && (pnr == null || FindBooking(pnr) != null))
                pnr = new string(Enumerable.Range(0, 6).Select(_ => "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"[random.Next(32)]).ToArray());
            foreach (var s in segs) { seatsSold.TryGetValue(Departure(s), out int sold); seatsSold[Departure(s)] = sold + seated; }
            var id = (++lastBookingId).ToString(CultureInfo.InvariantCulture);
            var status = onRequest ? Status("06", "Booking " + id + " is on request: the airline has not confirmed it yet, its PNR will be sent to " + pax[0].Email + ".")
                                   : Status("06", "Booked, PNR " + pnr + ".");
            Bookings[id] = new WSGetBookingResponse
            {
                BookingId = id, PNR = pnr ?? "", Origin = bookRequest.Origin, Destination = bookRequest.Destination, Source = bookRequest.Source,
                CreatedOn = DateTime.Now, LastTicketDate = new[] { DateTime.Now.AddDays(3), segs[0].DepTIme.AddDays(-1) }.Min(),
                Fare = bookRequest.Fare, Passenger = pax, Segment = segs, Status = status
            };
            return Answer("06", status.Description, id, pnr);
        }

        /// <summary>Releases an unconfirmed itinerary, or cancels a booking and gives its seats back; BookingId is null when there was none.</summary>
        public WSCancelItineraryResponse CancelItinerary(WSCancelItineraryRequest cancelItineraryRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            string id = cancelItineraryRequest?.BookingId;
            bool found = id != null && (unconfirmed.Remove(id) || Bookings.ContainsKey(id));
            if (found && Bookings.TryGetValue(id, out var b))
            {
                foreach (var s in b.Segment) seatsSold[Departure(s)] -= b.Passenger.Count(p => p.Type != PassengerType.Infant);
                Bookings.Remove(id);
            }
            Print("CancelItinerary " + (id ?? "(no booking id)") + ": " + (found ? "cancelled" : "no such itinerary"));
            return new WSCancelItineraryResponse
            {
                BookingId = found ? id : null,
                Status = found ? Status("01", "Itinerary " + id + " cancelled.") : Status("02", "No itinerary " + (id ?? "(none)") + " to cancel.")
            };
        }
    }
}
