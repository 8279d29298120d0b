// Stand-in of the flight-status servers: FlightHistoryGetRecords (flight history) and AirlineGetAirlines
// (airline look-up). Both take the login in the request body; it must be the agency's FsAccountCode,
// FsUserName and FsPassword (data/settings.xml), else the answer is an Error with MajorCode "4".
//
// Data, plain text, '#' lines are comments, fields separated by '|':
//   data/tracker_airlines.txt   airline code|name|IATA code|ICAO code
//   data/tracker_flights.txt    airline|number|from|to|departs HH:mm|arrives HH:mm[+1]|delay minutes or C|baggage claim
// Airport names come from the booking server's airports (data/flightsearch_airports.txt).
// Every flight runs daily. A request gets the flights of the days its date range touches that match its
// airline and number, departure airport, arrival airport and departure or arrival time window. Status
// and actual gate times follow the server's clock; flights come in departure order, and no matching
// flight gives no FlightHistory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FT = selteDor.FlightTrackerService;
using AL = selteDor.FlightTrackerAirlineService;

namespace AppServer
{
    public partial class FlightHistoryService
    {
        static IEnumerable<string[]> Rows(string path) =>
            File.ReadAllLines(path).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|').Select(f => f.Trim()).ToArray());

        /// <summary>The login check of both flight-status services: null when it is the agency's, else the reason.</summary>
        public string LoginError(string accountId, string userId, string password)
        {
            var s = Server.Get<BookingService>().Agency.MobileSetting;
            return accountId == s.FsAccountCode && userId == s.FsUserName && password == s.FsPassword ? null
                 : "Login failed: unknown account, user or password.";
        }

        public List<string[]> Airlines() => Rows(DataFile("tracker_airlines.txt")).ToList();

        public FT.FlightHistoryGetRecordsResponse FlightHistoryGetRecordsOperation(FT.FlightHistoryGetRecordsRequest request)
        {
            string login = LoginError(request.Login?.AccountId, request.Login?.UserId, request.Login?.Password);
            if (login != null) return Failure("4", login);
            var info = request.FlightHistoryGetRecordsInfo ?? new FT.FlightHistoryGetRecordsInfo();
            var r = info.SpecificationDateRange ?? new FT.SpecificationDateRange();
            DateTime? depMin = r.DepartureDateTimeMinSpecified ? r.DepartureDateTimeMin : (DateTime?)null,
                      depMax = r.DepartureDateTimeMaxSpecified ? r.DepartureDateTimeMax : (DateTime?)null,
                      arrMin = r.ArrivalDateTimeMinSpecified ? r.ArrivalDateTimeMin : (DateTime?)null,
                      arrMax = r.ArrivalDateTimeMaxSpecified ? r.ArrivalDateTimeMax : (DateTime?)null;
            DateTime? from = depMin ?? arrMin?.AddDays(-1), to = depMax ?? arrMax;
            if (from == null || to == null || to < from || (to.Value - from.Value).TotalDays > 7)
                return Failure("2", "A departure or arrival date range of at most 7 days is required.");

            var flight = info.SpecificationFlight?.FirstOrDefault();
            string airline = flight?.Airline?.AirlineCode, number = flight?.FlightNumber?.TrimStart('0');
            string origin = info.SpecificationDeparture?.FirstOrDefault()?.Airport?.AirportCode;
            string destination = info.SpecificationArrival?.FirstOrDefault()?.Airport?.AirportCode;
            var airlines = Airlines().ToDictionary(a => a[0], a => a[1], StringComparer.OrdinalIgnoreCase);
            var airports = Server.Get<BookingService>().Airports().ToDictionary(a => a.Code, a => a.Name, StringComparer.OrdinalIgnoreCase);
            Func<string, string, bool> same = (a, b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

            var found = new List<FT.FlightHistory>();
            for (var day = from.Value.Date.AddDays(-1); day <= to.Value.Date; day = day.AddDays(1))
                foreach (var f in Rows(DataFile("tracker_flights.txt")))
                {
                    if (airline != null && !same(f[0], airline) || !string.IsNullOrEmpty(number) && f[1] != number
                        || origin != null && !same(f[2], origin) || destination != null && !same(f[3], destination))
                        continue;
                    DateTime dep = day + TimeSpan.Parse(f[4], CultureInfo.InvariantCulture);
                    DateTime arr = day.AddDays(f[5].EndsWith("+1") ? 1 : 0) + TimeSpan.Parse(f[5].Replace("+1", ""), CultureInfo.InvariantCulture);
                    if (dep < depMin || dep >= depMax || arr < arrMin || arr >= arrMax)
                        continue;
                    found.Add(Record(f, dep, arr, airlines, airports));
                }
            Print("FlightHistoryGetRecords " + (airline + " " + number).Trim() + " " + origin + "-" + destination + " " + from + " .. " + to + ": " + found.Count + " flight(s)");
            return new FT.FlightHistoryGetRecordsResponse { FlightHistory = found.Count > 0 ? found.OrderBy(h => h.DepartureDate).ToArray() : null };
        }

        static FT.FlightHistoryGetRecordsResponse Failure(string code, string message) =>
            new FT.FlightHistoryGetRecordsResponse { Error = new FT.Error { MajorCode = code, MinorCode = "0", Message = message } };

        /// <summary>One day's run of a flight, as it stands now: its actual gate times once they have passed.</summary>
        static FT.FlightHistory Record(string[] f, DateTime dep, DateTime arr, Dictionary<string, string> airlines, Dictionary<string, string> airports)
        {
            bool cancelled = f[6] == "C";
            int delay = cancelled ? 0 : int.Parse(f[6], CultureInfo.InvariantCulture);
            DateTime actualDep = dep.AddMinutes(delay), actualArr = arr.AddMinutes(delay), now = DateTime.Now;
            bool departed = !cancelled && now >= actualDep, landed = !cancelled && now >= actualArr;
            Func<string, FT.Airport> airport = c => new FT.Airport { AirportCode = c, Name = airports.TryGetValue(c, out var n) ? n : c };
            return new FT.FlightHistory
            {
                Airline = new FT.Airline { AirlineCode = f[0], Name = airlines.TryGetValue(f[0], out var name) ? name : f[0] },
                FlightNumber = f[1], Origin = airport(f[2]), Destination = airport(f[3]),
                Status = cancelled ? "Cancelled" : landed ? "Landed" : departed ? "En Route" : delay > 0 ? "Delayed" : "Scheduled",
                DepartureDate = dep, ArrivalDate = arr,
                ScheduledGateDepartureDate = dep, ScheduledGateDepartureDateSpecified = true,
                ScheduledGateArrivalDate = arr, ScheduledGateArrivalDateSpecified = true,
                ActualGateDepartureDate = departed ? actualDep : DateTime.MinValue, ActualGateDepartureDateSpecified = departed,
                ActualGateArrivalDate = landed ? actualArr : DateTime.MinValue, ActualGateArrivalDateSpecified = landed,
                BaggageClaim = f.Length > 7 && f[7] != "" ? f[7] : null
            };
        }
    }

    public partial class AirlineService
    {
        /// <summary>Airlines whose code, IATA or ICAO code starts with, or whose name contains, the match text.</summary>
        public AL.AirlineGetAirlinesResponse AirlineGetAirlinesOperation(AL.AirlineGetAirlinesRequest request)
        {
            var tracker = Server.Get<FlightHistoryService>();
            string login = tracker.LoginError(request.Login?.AccountId, request.Login?.UserId, request.Login?.Password);
            if (login != null)
                return new AL.AirlineGetAirlinesResponse { Error = new AL.Error { MajorCode = "4", MinorCode = "0", Message = login } };
            var m = request.AirlineGetAirlinesInfo?.SpecificationMatching ?? new AL.SpecificationMatching();
            Func<string, string, bool> starts = (value, text) => !string.IsNullOrEmpty(text) && value.StartsWith(text.Trim(), StringComparison.OrdinalIgnoreCase);
            Func<string, string, bool> contains = (value, text) => !string.IsNullOrEmpty(text) && value.IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;
            var found = tracker.Airlines()
                .Where(a => starts(a[0], m.MatchAirlineCode) || starts(a[2], m.MatchAirlineCode) || starts(a[3], m.MatchAirlineCode)
                         || contains(a[1], m.MatchAirlineName) || contains(a[1], m.MatchString))
                .Select(a => new AL.Airline { AirlineCode = a[0], Name = a[1], IATACode = a[2], ICAOCode = a[3] }).ToArray();
            Print("AirlineGetAirlines \"" + (m.MatchString ?? m.MatchAirlineName ?? m.MatchAirlineCode) + "\": " + found.Length + " airline(s)");
            return found.Length > 0 ? new AL.AirlineGetAirlinesResponse { Airline = found }
                 : new AL.AirlineGetAirlinesResponse { Error = new AL.Error { MajorCode = "2", MinorCode = "0", Message = "No airline matches." } };
        }
    }
}
