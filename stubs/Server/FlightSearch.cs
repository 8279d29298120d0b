// Stand-in of the app's servers: BookingAPI airport list and flight search (GetAirportList, Search).
//
// Data, plain text, '#' lines are comments, fields separated by '|':
//   data/flightsearch_airports.txt   code|city|country|airport name
//   data/flightsearch_schedule.txt   airline code|airline name|flight number|from|to|departs HH:mm|
//                                    duration HH:mm|days it flies (digits, 1=Mon .. 7=Sun)|
//                                    adult economy base fare|adult tax   (GBP; times on one clock)|
//                                    "lcc" for a low-cost airline's flight (empty = not)
// Search builds, for the request's route and date, every non-stop flight and every one-stop pair whose
// second flight leaves 45 minutes to 6 hours after the first lands; a return search pairs each outbound
// itinerary with each inbound one on the return date. Prices per passenger: adult = fare, child = 75 %
// of the base fare with full tax, infant = 10 % of the base fare and no tax; Business costs 2.5 and First
// 4 times the economy base fare; plus a booking fee of 5.00 per itinerary (Fare.OtherCharges). An itinerary
// with a low-cost flight is an LCC fare (IsLcc).
// No itinerary → Result null (the app's "no result"). Each answered search is kept under its session id.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using selteDor.LorraLor;

namespace AppServer
{
    /// <summary>An airport of data/flightsearch_airports.txt.</summary>
    public class Airport
    {
        public string Code, City, Country, Name;
        /// <summary>The airport as the app's pickers and settings write it: "City,Country,(CODE) Name".</summary>
        public override string ToString() => City + "," + Country + ",(" + Code + ") " + Name;
        public WSCity ToCity() => new WSCity { AirportCode = Code, CityCode = Code, CityName = City };
    }

    /// <summary>A flight of data/flightsearch_schedule.txt.</summary>
    public class ScheduledFlight
    {
        public string Airline, AirlineName, Number, From, To, Days;
        public TimeSpan Departs, Duration;
        public decimal Fare, Tax;
        public bool LowCost;
        public bool FliesOn(DateTime day) => Days.Contains(((int)day.DayOfWeek == 0 ? 7 : (int)day.DayOfWeek).ToString());
    }

    public partial class BookingService
    {
        public const decimal BookingFee = 5.00m;
        /// <summary>Every search answered, by its session id.</summary>
        public readonly Dictionary<string, WSSearchResponse> Searches = new Dictionary<string, WSSearchResponse>();

        static IEnumerable<string[]> Rows(string path) =>
            File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(f => f.Trim()).ToArray());

        public List<Airport> Airports() => Rows(DataFile("flightsearch_airports.txt"))
            .Select(r => new Airport { Code = r[0], City = r[1], Country = r[2], Name = r[3] }).ToList();

        public List<ScheduledFlight> Schedule() => Rows(DataFile("flightsearch_schedule.txt"))
            .Select(r => new ScheduledFlight
            {
                Airline = r[0], AirlineName = r[1], Number = r[2], From = r[3], To = r[4],
                Departs = TimeSpan.Parse(r[5], CultureInfo.InvariantCulture), Duration = TimeSpan.Parse(r[6], CultureInfo.InvariantCulture),
                Days = r[7], Fare = decimal.Parse(r[8], CultureInfo.InvariantCulture), Tax = decimal.Parse(r[9], CultureInfo.InvariantCulture),
                LowCost = r.Length > 10 && r[10] == "lcc"
            }).ToList();

        /// <summary>Airports whose code or city starts with the typed text (the app sends it as both).</summary>
        public WSAirportListResponse GetAirportList(WSAirport airport, AuthenticationData auth)
        {
            Authenticate(auth);
            string city = (airport?.CityName ?? "").Trim(), code = (airport?.AirportCode ?? "").Trim();
            var found = Airports().Where(a => city.Length > 0 && a.City.StartsWith(city, StringComparison.OrdinalIgnoreCase)
                                           || code.Length > 0 && a.Code.StartsWith(code, StringComparison.OrdinalIgnoreCase))
                                  .Select(a => a.ToString()).ToArray();
            return new WSAirportListResponse { AirportList = found, Status = Status(found.Length > 0 ? "01" : "02", found.Length + " airport(s) match \"" + city + "\"") };
        }

        public WSSearchResponse Search(WSSearchRequest request, AuthenticationData auth)
        {
            Authenticate(auth);
            var airports = Airports().ToDictionary(a => a.Code);
            var flights = Schedule();
            var carriers = (request.PreferredCarrier ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList();
            int pax = request.AdultCount + request.ChildCount + request.InfantCount;
            var results = new List<WSResult>();
            if (pax > 0 && request.AdultCount >= request.InfantCount && request.Origin != request.Destination
                && airports.ContainsKey(request.Origin ?? "") && airports.ContainsKey(request.Destination ?? ""))
            {
                var outs = Legs(flights, request.Origin, request.Destination, request.DepartureDate.Date, carriers);
                if (request.Type == SearchType.Return)
                {
                    var ins = request.ReturnDate.Date < request.DepartureDate.Date ? new List<List<(ScheduledFlight, DateTime)>>()
                            : Legs(flights, request.Destination, request.Origin, request.ReturnDate.Date, carriers);
                    foreach (var o in outs)
                        foreach (var i in ins.Where(i => i[0].Item2 > o.Last().Item2 + o.Last().Item1.Duration))
                            results.Add(Price(request, airports, o, i));
                }
                else
                    results.AddRange(outs.Select(o => Price(request, airports, o, null)));
            }
            var response = new WSSearchResponse
            {
                Result = results.Count > 0 ? results.ToArray() : null,
                SessionId = Guid.NewGuid().ToString(),
                Status = results.Count > 0 ? Status("01", results.Count + " itineraries found") : Status("02", "No flights found for this search")
            };
            Searches[response.SessionId] = response;
            Print("Search " + request.Type + " " + request.Origin + "-" + request.Destination + " " + request.DepartureDate.ToString("yyyy-MM-dd")
                  + (request.Type == SearchType.Return ? "/" + request.ReturnDate.ToString("yyyy-MM-dd") : "") + " "
                  + request.AdultCount + "A" + request.ChildCount + "C" + request.InfantCount + "I " + request.CabinClass + ": " + results.Count + " itineraries");
            return response;
        }

        /// <summary>Non-stop and one-stop itineraries from → to leaving on day, each flight with its departure time.</summary>
        static List<List<(ScheduledFlight, DateTime)>> Legs(List<ScheduledFlight> flights, string from, string to, DateTime day, List<string> carriers)
        {
            bool ok(ScheduledFlight f) => carriers.Count == 0 || carriers.Contains(f.Airline);
            var legs = new List<List<(ScheduledFlight, DateTime)>>();
            foreach (var f in flights.Where(f => f.From == from && f.FliesOn(day) && ok(f)))
            {
                var dep = day + f.Departs;
                if (f.To == to) { legs.Add(new List<(ScheduledFlight, DateTime)> { (f, dep) }); continue; }
                var landed = dep + f.Duration;
                foreach (var g in flights.Where(g => g.From == f.To && g.To == to && ok(g)))
                    for (var d = landed.Date; d <= landed.AddHours(6).Date; d = d.AddDays(1))
                    {
                        var dep2 = d + g.Departs;
                        if (g.FliesOn(d) && dep2 >= landed.AddMinutes(45) && dep2 <= landed.AddHours(6))
                            legs.Add(new List<(ScheduledFlight, DateTime)> { (f, dep), (g, dep2) });
                    }
            }
            return legs.OrderBy(l => l[0].Item2).ToList();
        }

        static string Duration(List<(ScheduledFlight F, DateTime Dep)> leg)
        {
            var t = leg.Last().Dep + leg.Last().F.Duration - leg[0].Dep;
            return ((int)t.TotalHours).ToString("00") + ":" + t.Minutes.ToString("00");
        }

        /// <summary>One result: the segments of both legs, the fare for the request's passengers and cabin.</summary>
        static WSResult Price(WSSearchRequest r, Dictionary<string, Airport> airports, List<(ScheduledFlight F, DateTime Dep)> ob, List<(ScheduledFlight F, DateTime Dep)> ib)
        {
            decimal cabin = r.CabinClass == CabinClass.First ? 4m : r.CabinClass == CabinClass.Business || r.CabinClass == CabinClass.PremiumBusiness ? 2.5m : 1m;
            string fareClass = cabin == 4m ? "F" : cabin == 2.5m ? "C" : "Y";
            var all = ob.Select(s => (s.F, s.Dep, Ind: 1)).Concat((ib ?? new List<(ScheduledFlight F, DateTime Dep)>()).Select(s => (s.F, s.Dep, Ind: 2))).ToList();
            decimal fare = all.Sum(s => s.F.Fare) * cabin, tax = all.Sum(s => s.F.Tax);
            var types = new[] { (PassengerType.Adult, r.AdultCount, fare, tax), (PassengerType.Child, r.ChildCount, fare * 0.75m, tax), (PassengerType.Infant, r.InfantCount, fare * 0.10m, 0m) };
            var breakdown = types.Where(t => t.Item2 > 0).Select(t => new WSPTCFare
            {
                PassengerType = t.Item1, PassengerCount = t.Item2,
                BaseFare = decimal.Round(t.Item3, 2) * t.Item2, Tax = t.Item4 * t.Item2
            }).ToArray();
            return new WSResult
            {
                TripIndicator = ib == null ? 1 : 2,
                Origin = r.Origin, Destination = r.Destination,
                Fare = new WSFare
                {
                    BaseFare = breakdown.Sum(b => b.BaseFare), Tax = breakdown.Sum(b => b.Tax), OtherCharges = BookingFee,
                    AgentRoe = 1, Currency = "GBP", AgentCurrency = "GBP"
                },
                FareBreakdown = breakdown,
                Segment = all.Select(s => new WSSegment
                {
                    SegmentIndicator = s.Ind, Airline = new WSAirline { AirlineCode = s.F.Airline, AirlineName = s.F.AirlineName },
                    FlightNumber = s.F.Number, FareClass = fareClass,
                    Origin = airports[s.F.From].ToCity(), Destination = airports[s.F.To].ToCity(),
                    DepTIme = s.Dep, ArrTime = s.Dep + s.F.Duration
                }).ToArray(),
                ObSegCount = ob.Count, IbSegCount = ib?.Count ?? 0,
                ObDuration = Duration(ob), IbDuration = ib == null ? null : Duration(ib),
                FareBasis = all.Select(s => s.F.Airline + s.F.From + s.F.To + fareClass).ToArray(),
                Source = BookingSource.Amadeus, IsRefundable = true, IsLcc = all.Any(s => s.F.LowCost)
            };
        }
    }
}
