// Stand-in of the hotel booking web service (HotelBookingAPI), search part: the city list (GetAllCityList,
// also asked by the destination guide and weather city pickers), the hotel search priced for the stay
// (Search), the hotel details (GetHotelDetails) and the hotel pictures, all from these data files:
//
// data/hotelsearch_cities.txt  code|City|Country
// data/hotelsearch_hotels.txt  code|cityCode|name|stars|source|currency|taxPercent|address|description|facilities|attractions|images|cancellation
//   stars 1-5; source GTA, HotelsPro, TBOHotel or Tourico; facilities "a;b"; attractions "name@distance;...";
//   images "name;..." served at http://images.hotels.example/hotelimages/<code>/<name>.bmp (the first is the
//   hotel's picture); cancellation "days:percent;...": cancelling at least <days> days before check-in costs
//   <percent> of the stay (the first rule the booking meets), e.g. "7:0;2:50;0:100".
// data/hotelsearch_rooms.txt   hotelCode|roomTypeCode|roomTypeName|ratePlanCode|nightlyRate|extraAdultPerNight|childPerNight|maxGuests|amenities
//   the nightly rate is for one room with up to two adults; each further adult and each child adds its charge
//   a night. A room type is offered for a room when its guests fit (adults + children <= maxGuests); a hotel is
//   found when every requested room has an offer.
//
// One room's price for the stay: TotalRoomRate = nights x (rate + extra adults x extraAdult + children x child),
// TotalRoomTax = taxPercent of it, one WSDayRate a night; AgentRoe 1, the other charges 0, the hotel's currency.
// GTA, HotelsPro and TBOHotel answer one RoomDetails entry per room type and rate plan that fits all the
// rooms, for all of them (NoOfUnits = rooms, SequenceNo "", the rates those of one room, averaged over the
// rooms); Tourico answers one entry per room type and rate plan for each requested room it fits (SequenceNo
// "1".."4", NoOfUnits 1, the rates of that room's guests). Entries are cheapest first (per room for Tourico).
// Index is 1-based. Each search is kept for the run in Sessions under its SessionId, with the request, the
// results and the hotel of each Index.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using selteDor.BeltaraHotelService;

namespace AppServer
{
    public partial class HotelService
    {
        public const string ImageHost = "http://images.hotels.example/hotelimages/";

        public class City { public int Code; public string Name, Country; }

        public class Room
        {
            public string TypeCode, TypeName, RatePlanCode;
            public decimal Rate, ExtraAdult, Child;
            public int MaxGuests;
            public string[] Amenities;
            /// <summary>The charge a night of one room for these guests.</summary>
            public decimal Nightly(WSRoomGuestData g) => Rate + Math.Max(0, g.NoOfAdults - 2) * ExtraAdult + g.NoOfChild * Child;
            public bool Fits(WSRoomGuestData g) => g.NoOfAdults + g.NoOfChild <= MaxGuests;
        }

        public class Hotel
        {
            public string Code, Name, Currency, Address, Description;
            public int CityCode, Stars;
            public HotelBookingSource Source;
            public decimal TaxPercent;
            public string[] Facilities, Images;
            public string[][] Attractions;
            /// <summary>(days before check-in, percent of the stay charged), as listed.</summary>
            public List<(int Days, decimal Percent)> Cancellation;
            public List<Room> Rooms = new List<Room>();
            public string ImageUrl(string name) => ImageHost + Code + "/" + name + ".bmp";
        }

        public class SearchSession
        {
            public WSHotelSearchRequest Request;
            public WSHotelResult[] Results;
            /// <summary>The hotel of Results[i] (Index i+1).</summary>
            public List<Hotel> Hotels = new List<Hotel>();
            public int Nights => (Request.CheckOutDate.Date - Request.CheckInDate.Date).Days;
        }

        public readonly Dictionary<string, SearchSession> Sessions = new Dictionary<string, SearchSession>();

        static IEnumerable<string[]> Lines(string path) =>
            File.ReadLines(path).Where(l => l.Trim() != "" && !l.StartsWith("#")).Select(l => l.Split('|'));
        static decimal Dec(string s) => decimal.Parse(s, CultureInfo.InvariantCulture);
        static string[] List(string s) => s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>The data files, read at each call so an edit shows at once.</summary>
        public List<City> Cities => Lines(DataFile("hotelsearch_cities.txt"))
            .Select(f => new City { Code = int.Parse(f[0]), Name = f[1], Country = f[2] }).ToList();

        public List<Hotel> Hotels
        {
            get
            {
                var hotels = Lines(DataFile("hotelsearch_hotels.txt")).Select(f => new Hotel
                {
                    Code = f[0], CityCode = int.Parse(f[1]), Name = f[2], Stars = int.Parse(f[3]),
                    Source = (HotelBookingSource)Enum.Parse(typeof(HotelBookingSource), f[4]), Currency = f[5],
                    TaxPercent = Dec(f[6]), Address = f[7], Description = f[8], Facilities = List(f[9]),
                    Attractions = new[] { List(f[10]).Select(a => a.Split('@')[0]).ToArray(), List(f[10]).Select(a => a.Split('@')[1]).ToArray() },
                    Images = List(f[11]),
                    Cancellation = List(f[12]).Select(c => c.Split(':')).Select(c => (int.Parse(c[0]), Dec(c[1]))).ToList(),
                }).ToList();
                foreach (var f in Lines(DataFile("hotelsearch_rooms.txt")))
                    hotels.First(h => h.Code == f[0]).Rooms.Add(new Room
                    {
                        TypeCode = f[1], TypeName = f[2], RatePlanCode = f[3], Rate = Dec(f[4]), ExtraAdult = Dec(f[5]),
                        Child = Dec(f[6]), MaxGuests = int.Parse(f[7]), Amenities = List(f[8]),
                    });
                return hotels;
            }
        }

        /// <summary>The hotel service knows the same agency as the booking service.</summary>
        public Agency Authenticate(AuthenticationData auth) => Server.Get<BookingService>().Authenticate(auth == null ? null
            : new selteDor.LorraLor.AuthenticationData { AccountCode = auth.AccountCode, SiteName = auth.SiteName });

        public static WSStatus Status(string code, string description) => new WSStatus { StatusCode = code, Description = description };

        /// <summary>Cities with a word of their name starting with the typed text, as "code|City|Country".</summary>
        public WSIPhoneHotelCityListResponse GetAllCityList(WSIPhoneHotelCityListRequest cityListRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            string typed = (cityListRequest?.CityName ?? "").Trim();
            var found = typed == "" ? new string[0] : Cities
                .Where(c => c.Name.Split(' ', '-').Any(w => w.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                         || c.Name.StartsWith(typed, StringComparison.OrdinalIgnoreCase))
                .Select(c => c.Code + "|" + c.Name + "|" + c.Country).ToArray();
            return new WSIPhoneHotelCityListResponse { HotelCityList = found, Status = Status("01", found.Length + " cities match " + typed) };
        }

        public WSHotelSearchResponse Search(WSHotelSearchRequest request, AuthenticationData auth)
        {
            Authenticate(auth);
            var r = request;
            var guests = r.RoomGuest ?? new WSRoomGuestData[0];
            string error = r.CheckOutDate.Date <= r.CheckInDate.Date ? "The check-out date must be after the check-in date."
                : r.CheckInDate.Date < DateTime.Today ? "The check-in date has passed."
                : r.NoOfRooms < 1 || r.NoOfRooms > 4 || guests.Length != r.NoOfRooms ? "Give the guests of each room, 1 to 4 rooms."
                : guests.Any(g => g.NoOfAdults < 1 || g.NoOfAdults > 4 || g.NoOfChild < 0 || g.NoOfChild > 2
                                  || (g.ChildAge ?? new int[0]).Length != g.NoOfChild || (g.ChildAge ?? new int[0]).Any(a => a < 1 || a > 11))
                    ? "Each room takes 1 to 4 adults and up to 2 children aged 1 to 11." : null;
            if (error != null)
                return new WSHotelSearchResponse { Status = Status("02", error) };
            var cities = Cities;
            var city = cities.FirstOrDefault(c => c.Code == r.CityId && string.Equals(c.Name, r.CityReference?.Trim(), StringComparison.OrdinalIgnoreCase))
                ?? cities.FirstOrDefault(c => string.Equals(c.Name, r.CityReference?.Trim(), StringComparison.OrdinalIgnoreCase)
                                          && string.Equals(c.Country, r.CountryName?.Trim(), StringComparison.OrdinalIgnoreCase));
            int maxStars = r.Rating == WSHotelRatingInput.All ? 5 : (int)r.Rating;
            var session = new SearchSession { Request = r };
            var results = new List<WSHotelResult>();
            foreach (var h in Hotels.Where(h => city != null && h.CityCode == city.Code && h.Stars <= maxStars
                         && (string.IsNullOrEmpty(r.HotelName) || h.Name.IndexOf(r.HotelName.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)))
            {
                var details = RoomDetails(h, r);
                if (details.Length == 0) continue;
                session.Hotels.Add(h);
                results.Add(new WSHotelResult
                {
                    Index = results.Count + 1,
                    BookingSource = h.Source,
                    HotelInfo = new WSHotelInfo
                    {
                        HotelCode = h.Code, HotelName = h.Name, HotelDescription = h.Description,
                        HotelPicture = h.ImageUrl(h.Images[0]), Rating = (HotelRating)h.Stars,
                    },
                    RoomDetails = details,
                    RoomGuestDetails = guests,
                });
            }
            session.Results = results.ToArray();
            string id = Guid.NewGuid().ToString("N");
            Sessions[id] = session;
            string where = city == null ? r.CityReference + " (unknown city)" : city.Name + ", " + city.Country;
            return new WSHotelSearchResponse
            {
                Result = session.Results, SessionId = id,
                Status = Status("01", results.Count + " hotels in " + where + " for " + session.Nights + " nights"),
            };
        }

        /// <summary>The offers of a hotel for the request, priced for the stay (see the top of this file).</summary>
        WSHotelRoomsDetails[] RoomDetails(Hotel h, WSHotelSearchRequest r)
        {
            int nights = (r.CheckOutDate.Date - r.CheckInDate.Date).Days;
            var fit = h.Rooms.Where(t => r.RoomGuest.All(t.Fits)).ToList();
            WSHotelRoomsDetails Offer(Room t, string seq, int units, decimal nightly) => new WSHotelRoomsDetails
            {
                SequenceNo = seq, NoOfUnits = units, RoomTypeCode = t.TypeCode, RoomTypeName = t.TypeName,
                RatePlanCode = t.RatePlanCode, Rate = nightly.ToString("0.00", CultureInfo.InvariantCulture), Amenities = t.Amenities,
                RoomRate = new WSRoomRate
                {
                    TotalRoomRate = nightly * nights, TotalRoomTax = Math.Round(nightly * nights * h.TaxPercent / 100, 2),
                    AgentRoe = 1, AgentCurrency = h.Currency,
                    DayRates = Enumerable.Range(0, nights).Select(i => new WSDayRate { Date = r.CheckInDate.Date.AddDays(i), Rate = nightly }).ToArray(),
                },
            };
            if (h.Source != HotelBookingSource.Tourico)
                return fit.Select(t => Offer(t, "", r.NoOfRooms, Math.Round(r.RoomGuest.Sum(t.Nightly) / r.NoOfRooms, 2)))
                          .OrderBy(d => d.RoomRate.TotalRoomRate).ToArray();
            var perRoom = r.RoomGuest.Select((g, k) => h.Rooms.Where(t => t.Fits(g)).Select(t => Offer(t, (k + 1).ToString(), 1, t.Nightly(g)))
                                                       .OrderBy(d => d.RoomRate.TotalRoomRate).ToList()).ToList();
            return perRoom.Any(l => l.Count == 0) ? new WSHotelRoomsDetails[0] : perRoom.SelectMany(l => l).ToArray();
        }

        public WSGetHotelDetailResponse GetHotelDetails(WSGetHotelDetailRequest hotelDetailRequest, AuthenticationData auth)
        {
            Authenticate(auth);
            var q = hotelDetailRequest;
            if (q?.SessionId == null || !Sessions.TryGetValue(q.SessionId, out var s))
                return new WSGetHotelDetailResponse { Status = Status("02", "The search session is unknown or has expired.") };
            if (q.Index < 1 || q.Index > s.Hotels.Count)
                return new WSGetHotelDetailResponse { Status = Status("02", "No hotel " + q.Index + " in this search.") };
            var h = s.Hotels[q.Index - 1];
            return new WSGetHotelDetailResponse
            {
                Status = Status("01", "Details of " + h.Name),
                HotelDetail = new WSHotelDetail
                {
                    HotelCode = h.Code, HotelName = h.Name, Address = h.Address, Description = h.Description,
                    Image = h.ImageUrl(h.Images[0]), ImageUrls = h.Images.Select(h.ImageUrl).ToArray(),
                    HotelFacilities = h.Facilities, Attractions = h.Attractions,
                },
            };
        }

        /// <summary>A hotel's picture: a small bitmap drawn from the hotel and picture name (a 404 for others).</summary>
        [Route("/hotelimages/")]
        public Response Picture(Request req)
        {
            var p = req.Path.Substring("/hotelimages/".Length).Split('/');
            var h = p.Length == 2 && p[1].EndsWith(".bmp") ? Hotels.FirstOrDefault(x => x.Code == p[0]) : null;
            if (h == null || !h.Images.Contains(p[1].Substring(0, p[1].Length - 4)))
                return Response.NotFound(req.Url.ToString());
            const int w = 64, ht = 40;
            int seed = (h.Code + p[1]).Aggregate(17, (a, c) => a * 31 + c);
            var bmp = new byte[54 + w * ht * 3];
            bmp[0] = (byte)'B'; bmp[1] = (byte)'M';
            BitConverter.GetBytes(bmp.Length).CopyTo(bmp, 2);
            BitConverter.GetBytes(54).CopyTo(bmp, 10);
            BitConverter.GetBytes(40).CopyTo(bmp, 14);
            BitConverter.GetBytes(w).CopyTo(bmp, 18);
            BitConverter.GetBytes(ht).CopyTo(bmp, 22);
            BitConverter.GetBytes((short)1).CopyTo(bmp, 26);
            BitConverter.GetBytes((short)24).CopyTo(bmp, 28);
            for (int y = 0; y < ht; y++)
                for (int x = 0; x < w; x++)
                {
                    int i = 54 + (y * w + x) * 3, shade = y < ht / 2 ? seed : seed >> 8;
                    bmp[i] = (byte)shade; bmp[i + 1] = (byte)(shade >> 4); bmp[i + 2] = (byte)(shade >> 12);
                }
            return Response.Bytes(bmp, "image/bmp");
        }
    }
}
