// Stand-in of the hotel booking web service (HotelBookingAPI), booking part: the cancellation policy of a
// room offer (GetCancellationPolicy) and the booking of the chosen rooms (Book), on the searches kept by
// HotelSearch.cs (its data: the hotels' cancellation rules, room types and rates) and this file:
//
// data/hotelbooking_roomsleft.txt  hotelCode|roomTypeCode|rooms left each night (types not listed: 10)
//
// GetCancellationPolicy: unknown session or hotel → Status "02" and no policy (null); codes no offer of the
// hotel has → "02" and an empty policy; else "01" and one line per cancellation rule of the hotel (a hotel
// without rules, as EDI01: an empty policy), dated from the stay's check-in and charged on the price of
// that room type for the search's rooms.
// Book answers, in this order: "02" unknown session, hotel or a room option not offered for its room (Tourico
// offers are per room: SequenceNo = room number); "03" guests that do not match the rooms searched (adults
// and children per room, names, one lead guest with e-mail and phone); "04" an amount other than the sum
// of the chosen offers' prices; "05" a room type with too few rooms left on a night of the stay; else "01"
// with a confirmation number. Bookings are kept in HotelBookings for the run; the confirmation mail to the
// lead guest is printed on the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using selteDor.BeltaraHotelService;

namespace AppServer
{
    public partial class HotelService
    {
        public class HotelBooking
        {
            public string ConfirmationNo, Currency;
            public Hotel Hotel;
            public WSHotelSearchRequest Stay;
            public WSHotelRoomsDetails[] Rooms;
            public WSGuest[] Guests;
            public decimal Amount;
        }

        /// <summary>Confirmed hotel bookings by confirmation number.</summary>
        public readonly Dictionary<string, HotelBooking> HotelBookings = new Dictionary<string, HotelBooking>();
        /// <summary>Rooms booked per "hotel|roomType|yyyy-MM-dd".</summary>
        readonly Dictionary<string, int> roomsBooked = new Dictionary<string, int>();

        static readonly CultureInfo En = CultureInfo.InvariantCulture;

        /// <summary>The price of an offer as the app computes it.</summary>
        public static decimal Price(WSRoomRate r) =>
            (r.TotalRoomRate + r.TotalRoomTax + r.OtherCharges + r.ServiceTax + r.ExtraGuestCharges - r.DisCount) * r.AgentRoe + r.AgentMarkUp + r.WlCharge;

        (SearchSession, int) Find(string sessionId, int index) =>
            sessionId != null && Sessions.TryGetValue(sessionId, out var s) && index >= 1 && index <= s.Hotels.Count ? (s, index - 1) : (null, -1);

        public WSGetCancellationPolicyResponse GetCancellationPolicy(WSGetCancellationPolicyRequest cancellationPolicyRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var q = cancellationPolicyRequest;
            var (s, i) = Find(q?.SessionId, q?.Index ?? 0);
            if (s == null)
                return new WSGetCancellationPolicyResponse { Status = Status("02", "The search session or hotel is unknown.") };
            var offers = s.Results[i].RoomDetails.Where(d => d.RoomTypeCode == q.RoomTypeCode && d.RatePlanCode == q.RatePlanCode).ToList();
            if (offers.Count == 0)
                return new WSGetCancellationPolicyResponse { CancellationPolicy = new string[0], Status = Status("02", "No room " + q.RoomTypeCode + "/" + q.RatePlanCode + " in this hotel.") };
            var h = s.Hotels[i];
            // The stay of that room type: each room's own offer (Tourico), else the one offer for every room.
            decimal stay = h.Source == HotelBookingSource.Tourico ? offers.Sum(d => Price(d.RoomRate)) : Price(offers[0].RoomRate) * s.Request.NoOfRooms;
            string cur = offers[0].RoomRate.AgentCurrency;
            DateTime checkIn = s.Request.CheckInDate.Date;
            string Day(int daysBefore) => checkIn.AddDays(-daysBefore).ToString("ddd dd MMM yyyy", En);
            var rules = h.Cancellation;
            var lines = rules.Select((r, k) =>
                (k == 0 ? "Cancelled by " + Day(r.Days)
                        : "Cancelled from " + Day(rules[k - 1].Days - 1) + (r.Days == 0 ? " on, or no-show" : " to " + Day(r.Days)))
                + ": " + (r.Percent == 0 ? "no charge" : r.Percent.ToString("0.##", En) + "% of the stay, " + cur + " " + (stay * r.Percent / 100).ToString("N2", En)) + ".");
            return new WSGetCancellationPolicyResponse
            {
                CancellationPolicy = lines.ToArray(),
                Status = Status("01", "Cancellation policy of " + q.RoomTypeCode + "/" + q.RatePlanCode + " at " + h.Name),
            };
        }

        int RoomsLeft(string hotel, string type) =>
            Lines(DataFile("hotelbooking_roomsleft.txt")).Where(f => f[0] == hotel && f[1] == type).Select(f => int.Parse(f[2])).DefaultIfEmpty(10).First();

        public WSHotelBookResponse Book(WSBookRequest bookRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var b = bookRequest;
            WSHotelBookResponse No(string code, string why)
            {
                Print("Book refused (" + code + "): " + why);
                return new WSHotelBookResponse { Status = Status(code, why) };
            }
            var (s, i) = Find(b?.SessionId, b?.Index ?? 0);
            if (s == null || s.Hotels[i].Code != b.HotelCode)
                return No("02", "The search session or hotel is unknown.");
            var h = s.Hotels[i];
            var rooms = s.Request.RoomGuest;
            if (b.NoOfRooms != rooms.Length || b.RoomDetails?.Length != rooms.Length || b.RoomCodes?.Length != rooms.Length)
                return No("02", "Give one room option for each of the " + rooms.Length + " rooms searched.");
            var chosen = new WSHotelRoomsDetails[rooms.Length];
            for (int j = 0; j < rooms.Length; j++)
            {
                var c = b.RoomDetails[j];
                string seq = h.Source == HotelBookingSource.Tourico ? (j + 1).ToString() : "";
                chosen[j] = c == null ? null : s.Results[i].RoomDetails.FirstOrDefault(d => d.RoomTypeCode == c.RoomTypeCode && d.RatePlanCode == c.RatePlanCode && d.SequenceNo == seq);
                if (chosen[j] == null || b.RoomCodes[j] != chosen[j].RoomTypeCode + "###" + chosen[j].RatePlanCode)
                    return No("02", "Room " + (j + 1) + ": that option is not offered for its guests.");
            }
            var guests = b.Guest ?? new WSGuest[0];
            var lead = guests.Where(g => g.LeadGuest).ToList();
            for (int j = 0; j < rooms.Length; j++)
            {
                var inRoom = guests.Where(g => g.RoomIndex == j + 1).ToList();
                if (inRoom.Count(g => g.GuestType == WSHotelGuestType.Adult) != rooms[j].NoOfAdults || inRoom.Count(g => g.GuestType == WSHotelGuestType.Child) != rooms[j].NoOfChild)
                    return No("03", "Room " + (j + 1) + " was searched for " + rooms[j].NoOfAdults + " adults and " + rooms[j].NoOfChild + " children.");
            }
            if (guests.Length != rooms.Sum(r => r.NoOfAdults + r.NoOfChild) || guests.Any(g => string.IsNullOrWhiteSpace(g.FirstName) || string.IsNullOrWhiteSpace(g.LastName))
                || lead.Count != 1 || string.IsNullOrWhiteSpace(lead[0].Email) || string.IsNullOrWhiteSpace(lead[0].Phoneno))
                return No("03", "Each guest needs a name, and one lead guest an e-mail address and a phone number.");
            decimal total = chosen.Sum(d => Price(d.RoomRate));
            string cur = chosen[0].RoomRate.AgentCurrency;
            if (b.PaymentInfo == null || b.PaymentInfo.Amount != total)
                return No("04", "The price of these rooms is " + cur + " " + total.ToString("N2", En) + ".");
            var nights = Enumerable.Range(0, s.Nights).Select(n => s.Request.CheckInDate.Date.AddDays(n).ToString("yyyy-MM-dd", En)).ToList();
            foreach (var type in chosen.GroupBy(d => d.RoomTypeCode))
            {
                int left = RoomsLeft(h.Code, type.Key) - nights.Max(n => roomsBooked.TryGetValue(h.Code + "|" + type.Key + "|" + n, out int x) ? x : 0);
                if (left < type.Count())
                    return No("05", "Only " + Math.Max(left, 0) + " " + type.First().RoomTypeName + " rooms are left for these nights.");
            }
            foreach (var d in chosen)
                foreach (var n in nights)
                {
                    string key = h.Code + "|" + d.RoomTypeCode + "|" + n;
                    roomsBooked[key] = (roomsBooked.TryGetValue(key, out int x) ? x : 0) + 1;
                }
            string no = "HB" + (200001 + HotelBookings.Count);
            HotelBookings[no] = new HotelBooking { ConfirmationNo = no, Hotel = h, Stay = s.Request, Rooms = chosen, Guests = guests, Amount = total, Currency = cur };
            Print("MAIL to " + lead[0].Email + ": Dear " + lead[0].Title + " " + lead[0].FirstName + " " + lead[0].LastName + ", your booking " + no + " at " + h.Name
                  + " is confirmed: " + s.Request.CheckInDate.ToString("ddd dd MMM yyyy", En) + " to " + s.Request.CheckOutDate.ToString("ddd dd MMM yyyy", En) + ", "
                  + string.Join(", ", chosen.Select((d, j) => "room " + (j + 1) + " " + d.RoomTypeName)) + "; total " + cur + " " + total.ToString("N2", En) + ".");
            return new WSHotelBookResponse { ConfirmationNo = no, Status = Status("01", "Booking " + no + " confirmed.") };
        }
    }
}
