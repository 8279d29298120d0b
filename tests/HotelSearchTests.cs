using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using selteDor.App_Code;
using Xunit;

public class HotelSearchTests
{
    // Stays always in the future; the first crosses a new year (dates kept without their year used to throw).
    static readonly DateTime In = new DateTime(DateTime.Today.Year + 1, 12, 30), Out = In.AddDays(3);

    static string D(DateTime d) => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);

    /// <summary>Hotels, a city picked from the list for the typed text, the dates, then the form commands.</summary>
    static Phone Form(string city, DateTime checkIn, DateTime checkOut, params string[] commands)
    {
        var phone = App.Open("Hotels");
        phone.Run("tap toedittextcity");
        phone.Run("type citySearchText " + city);
        phone.Run("pick citylist 0");
        foreach (var c in new[] { "tap button_date1", "date " + D(checkIn), "tap button_date2", "date " + D(checkOut) }.Concat(commands))
        {
            if (c.StartsWith("tap ~")) phone.Screen(); // handles of views without an id come from the last screen
            phone.Run(c);
        }
        return phone;
    }

    static Phone Search(string city, DateTime checkIn, DateTime checkOut, params string[] commands)
    {
        var phone = Form(city, checkIn, checkOut, commands);
        phone.Run("tap hotel_search_button");
        return phone;
    }

    /// <summary>The result rows as "name | stars | price", top to bottom.</summary>
    static string[] Rows(Phone phone) => Regex.Matches(phone.Screen(),
            "hotelListName TextView \"(.*?)\" \\| hotelListStars TextView \"(.*?)\" \\| hotelListPrice TextView \"(.*?)\"")
        .Cast<Match>().Select(m => m.Groups[1] + " | " + m.Groups[2] + " | " + m.Groups[3]).ToArray();

    [Fact]
    public void CityPickerFillsTheDestination()
    {
        var phone = App.Open("Hotels");
        phone.Run("tap toedittextcity");
        phone.Run("type citySearchText new");
        // Typed on while the list loads: no loading dialog stays behind, and the list is the last text's.
        var field = (Android.Widget.EditText)phone.Find("citySearchText");
        phone.OnUi(() => { field.Text = "new d"; field.Text = "new"; });
        Assert.DoesNotContain("Loading city list", phone.Screen());
        Assert.Contains("\"New York, United States\"", phone.Screen());
        Assert.Contains("\"New Delhi, India\"", phone.Screen());
        phone.Run("pick citylist 1");
        Assert.Equal("HotelSearchPage", phone.Top.GetType().Name);
        Assert.Equal("New Delhi, India", ((Android.Widget.EditText)phone.Find("toedittextcity")).Text);
        Assert.Equal(121, GlobalVariables.CityCode);
    }

    [Fact]
    public void SearchListsTheCitysHotelsPricedForTheStayAcrossTheNewYear()
    {
        // Room 1: 2 adults and a child of 1 (~2 adds an adult, ~4 a child); 3 nights in Paris.
        var phone = Search("par", In, Out, "tap ~2", "tap ~4");
        Assert.Null(phone.LastCrash);
        Assert.Equal(new[]
        {
            "Ibis Paris Gare du Nord | 2 Star | EUR 293.70",     // 3 x 89.00 + 10% tax
            "Hotel Le Marais Central | 3 Star | EUR 511.50",     // 3 x (135.00 + child 20.00) + 10%
            "Pullman Paris Tour Eiffel | 4 Star | EUR 957.00",
            "Hotel Lutetia Rive Gauche | 5 Star | EUR 1,633.50",
        }, Rows(phone));
        Assert.Equal(new[] { 1 }, GlobalVariables.hReq.RoomGuest[0].ChildAge);
        Assert.Contains("start_date TextView \"" + In.ToString("dd MMM yyyy", CultureInfo.InvariantCulture) + "\"", phone.Screen());
    }

    [Fact]
    public void TheFormChecksItsLimitsEachWithItsAlert()
    {
        var phone = App.Open("Hotels");
        phone.Run("tap button_date1"); phone.Run("date " + D(Out));
        phone.Run("tap button_date2"); phone.Run("date " + D(In));
        phone.Run("tap hotel_search_button");
        var screen = phone.Screen();
        Assert.Contains("Please select a valid check out date!", screen);
        Assert.Contains("Please select a destination!", screen);
        phone.Run("button OK");

        void Alert(string command, int times, string message)
        {
            for (int i = 0; i < times; i++) { phone.Screen(); phone.Run(command); }
            Assert.Contains("message: \"" + message + "\"", phone.Screen());
            phone.Run("button OK");
        }
        Alert("tap increase_rooms", 4, "A Maximum Of 4 Rooms Only!");
        Alert("tap ~2", 4, "A Maximum Of 4 Adults Per Room!");
        phone.Screen(); phone.Run("tap ~4");   // a first child: its age buttons (~3 down, ~4 up) go before the children row
        Alert("tap ~6", 2, "A Maximum Of 2 Children Per Room!");
        Alert("tap ~4", 11, "Children allowed only till 11 years of age!");
    }

    [Fact]
    public void SortTogglesPriceOrderAndTheStarFilterKeepsOneRating()
    {
        var phone = Search("par", In, Out);
        var cheapestFirst = Rows(phone);
        phone.Run("tap sort");
        Assert.Equal(cheapestFirst.AsEnumerable().Reverse(), Rows(phone));
        phone.Run("tap sort");
        Assert.Equal(cheapestFirst, Rows(phone));
        phone.Run("pick filter 3");
        Assert.Equal(new[] { "Hotel Le Marais Central | 3 Star | EUR 445.50" }, Rows(phone));
        phone.Run("pick filter 1");
        Assert.Contains("Unable to find hotels with specified star rating.Please try another search", phone.Screen());
        Assert.Empty(Rows(phone));
        phone.Run("button OK");
        phone.Run("pick filter 0");
        Assert.Equal(4, Rows(phone).Length);
    }

    [Fact]
    public void TheStarChoiceKeepsHotelsOfAtMostThoseStars()
    {
        var phone = Search("rom", In, Out, "type ratingbar_star 2");
        Assert.Equal(new[] { "Hotel Colosseum Budget | 2 Star" }, Rows(phone).Select(r => r.Substring(0, r.LastIndexOf(" | "))));
    }

    [Fact]
    public void ACityWithoutHotelsFindsNoResult()
    {
        var phone = Search("reyk", In, Out);
        Assert.Contains("No Result Found. Please try another search.", phone.Screen());
        Assert.Equal("HotelSearchPage", phone.Top.GetType().Name);
    }

    [Fact]
    public void DetailsShowTheHotelAndOpenTheRooms()
    {
        var phone = Search("lon", In, Out);
        int savoy = Array.FindIndex(Rows(phone), r => r.StartsWith("The Savoy"));
        lock (PictureRequests.Threads) PictureRequests.Threads.Clear();
        phone.Run("pick listView " + savoy);
        var screen = phone.Screen();
        for (int t = 0; t < 100 && Regex.Matches(screen, "ImageView bitmap bmp 64x40").Count < 3; t++) { Thread.Sleep(50); screen = phone.Screen(); }
        lock (PictureRequests.Threads) Assert.DoesNotContain("main", PictureRequests.Threads);   // the pictures load off the UI thread
        Assert.Equal("HotelDetails", phone.Top.GetType().Name);
        foreach (var text in new[] { "txtHotelName TextView \"The Savoy\"", "\"Strand, London WC2R 0EZ\"", "Riverside hotel on the Strand",
                                     "image3E ImageView @star", "\\nButler service", "\\nLondon Eye 1.0 km",
                                     "txtCheckIn TextView \"" + In.ToString("ddd dd MMM yyyy", CultureInfo.InvariantCulture) + "\"" })
            Assert.Contains(text, screen);
        Assert.Equal("1,872.00\r\nGBP", ((Android.Widget.TextView)phone.Find("txtPrice")).Text);   // 3 x 520.00 + 20%
        Assert.Equal(3, Regex.Matches(screen, "ImageView bitmap bmp 64x40").Count);
        phone.Run("tap btnRoomDetails");
        Assert.Equal("HotelRoomDetails", phone.Top.GetType().Name);
    }

    [Fact]
    public void EachRoomIsPricedForItsGuestsAndRoomsTheyDoNotFitAreLeftOut()
    {
        // Two rooms in London: room 1 one adult, room 2 three adults and a child (~6 adds an adult, ~8 a child).
        var phone = Search("lon", In, In.AddDays(2), "tap increase_rooms", "tap ~6", "tap ~6", "tap ~8");
        Assert.Equal(new[]
        {
            "Premier Inn London County Hall | 3 Star | GBP 571.20", // 2 rooms x 2 nights x 119.00 + 20%
            "The Savoy | 5 Star | GBP 4,548.00",                     // (2 x 520.00) + 2 x (1150.00 + 150.00 + 75.00), + 20%
        }, Rows(phone));                                            // Kensington Park takes 3 guests a room at most
        Assert.Equal(new[] { 1, 3 }, GlobalVariables.hReq.RoomGuest.Select(g => g.NoOfAdults));
    }

    [Fact]
    public void TheHotelNameNarrowsTheSearchAndBadInputIsRefused()
    {
        var phone = Search("par", In, Out, "type Hotel_Name marais");
        Assert.Equal(new[] { "Hotel Le Marais Central | 3 Star | EUR 445.50" }, Rows(phone));

        // A typed destination without its country: the form's own alert.
        phone = Form("par", In, Out, "type toedittextcity Paris");
        phone.Run("tap hotel_search_button");
        Assert.Contains("Please make sure you have entered all data correctly.", phone.Screen());

        // The same day in and out: no night to stay, and the form's own alert.
        phone = Search("par", In, In);
        Assert.Contains("Please select a valid check out date!", phone.Screen());

        // Text no city matches: the hint row, and tapping it is an error that leads back to the form.
        phone.Run("back");
        phone = App.Open("Hotels");
        phone.Run("tap toedittextcity");
        phone.Run("type citySearchText xyz");
        Assert.Contains("Enter valid city OR Check your internet connection.", phone.Screen());
        phone.Run("pick citylist 0");
        Assert.Contains("Application encountered error. Please try again.", phone.Screen());
    }

    /// <summary>Notes the thread (the UI thread is "main") of each request for a hotel picture, then makes it as usual.</summary>
    class PictureRequests : IWebRequestCreate
    {
        public static readonly List<string> Threads = new List<string>();
        static PictureRequests() { WebRequest.RegisterPrefix("http://images.hotels.example/", new PictureRequests()); }
        public WebRequest Create(Uri uri) { lock (Threads) Threads.Add(Thread.CurrentThread.Name); return WebRequest.CreateDefault(uri); }
    }
}
