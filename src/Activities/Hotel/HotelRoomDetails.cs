/*
 * Shows the room options of the hotel picked on an earlier screen and records the user's choice in
 * the shared GlobalVariables before booking continues. OnCreate reads the hotel's booking source,
 * room options and guest entries from the stored search response. It then builds tappable cards
 * for GTA, HotelsPro and TBOHotel (one per option, or per option repeated across every room), or,
 * for other sources with several guest entries, a table of radio rows per room. The tap handlers
 * recolour the cards or radios, rewrite GlobalVariables.RoomDetails and recompute DisplayPrice by
 * parsing the price text the cards show, so the text formats built in OnCreate and the parsing in
 * the handlers must change together. The ClX Policy buttons send a cancellation policy request to
 * the hotel service and DisplayCancellationPolicy shows the answer in an alert. Book opens
 * HotelGuestDetails unless the radio handler has flagged mismatched room types.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.Animations;
using Android.Content.PM;
using selteDor;
using selteDor.BeltaraHotelService;
using Java;
using Java.IO;
using Java.Net;
using selteDor.App_Code;
using selteDor.Activities;
using selteDor.Activities.Hotel;
using Android.Graphics;
using selteDor.Activities.CustomerCare;
using Android.Telephony;
using Android.Provider;
namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// The fields hold the selected hotel's response data and the selection state that OnCreate
    /// builds and the click handlers read back, so the handlers only work after OnCreate has run.
    /// </summary>
    [Activity(Label = "Hotel")]
    public class HotelRoomDetails : Activity
    {
        /// <summary>
        /// Header price view; OnCreate and every selection handler write the current DisplayPrice
        /// into it.
        /// </summary>
        private TextView Price;
        /// <summary>
        /// Room options of the selected hotel in response order; btn_click and Select_Room_click
        /// take a card's position in the container as an index into this array.
        /// </summary>
        private WSHotelRoomsDetails[] Details;
        /// <summary>
        /// One entry per combination card; the entries all point to the same array.
        /// </summary>
        private List<int[]> Sequence;
        /// <summary>
        /// Rebuilt for every combination card, so once OnCreate ends it holds the last card's
        /// rooms.
        /// </summary>
        private List<WSHotelRoomsDetails> Combination_Set;
        /// <summary>
        /// Its length chooses between the single-room list and the multi-room layouts.
        /// </summary>
        private WSRoomGuestData[] Guests;
        /// <summary>
        /// Per-room option lists for the radio layout: sequence[0] is room 1, sequence[1] room 2,
        /// and Other_Sources_btn_click maps a table to its list by position.
        /// </summary>
        private List<WSHotelRoomsDetails>[] sequence;
        /// <summary>
        /// 0 lets Book continue to guest details and 1 makes it show an alert; only
        /// Other_Sources_btn_click changes it after OnCreate.
        /// </summary>
        private int other_sources_flag_check;

        /// <summary>
        /// Everything is built here in one pass: title bar, header texts, image download, stars,
        /// the Book button and then the option cards. The layout branches set the default room
        /// choice and the opening price, so the handlers below always find RoomDetails and
        /// DisplayPrice filled when their cards exist.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            App_Code.GlobalVariables.activities.Add(this);

            // One slot per room in the search request. Each layout branch fills slot 0, and the
            // multi-room branches the slots they cover, with a default option, so a user who taps
            // nothing still has a choice recorded; the click handlers overwrite the slots.
            App_Code.GlobalVariables.RoomDetails = new WSHotelRoomsDetails[App_Code.GlobalVariables.hReq.NoOfRooms];

            // The custom title feature must be requested before SetContentView; when it is refused
            // the call returns false and the Home and Help buttons are left unwired.
            bool customTitle = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.hotelpage1);
            if (customTitle)
            {
                // ButtonHome and ButtonHelp live in the bookmark title layout, so they can only be
                // found after this call.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.bookmark);
                var buttonHome = FindViewById<Button>(Resource.Id.ButtonHome);
                var buttonHelp = FindViewById<Button>(Resource.Id.ButtonHelp);
                buttonHome.Click += delegate
                {
                    var nextScreen = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(nextScreen);
                    OverridePendingTransition(Resource.Layout.ScreenLeft, Resource.Layout.ScreenRight);
                };

                buttonHelp.Click += delegate
                {
                    var nextScreen = new Intent(this, typeof(Help));
                    StartActivity(nextScreen);
                    OverridePendingTransition(Resource.Layout.ScreenLeft, Resource.Layout.ScreenRight);
                };
            }

            Price = FindViewById<TextView>(Resource.Id.txetprice);

            // Cleared so a value left in the shared field is not shown; each layout branch below
            // sets it again from its first option or combination.
            App_Code.GlobalVariables.DisplayPrice = null;

            // A later radio choice with matching room types sets it back to 0.
            other_sources_flag_check = 0;

            var hotelName = FindViewById<TextView>(Resource.Id.hotelName);
            var hotelImage = FindViewById<ImageView>(Resource.Id.hotelImage);
            var chkIn = FindViewById<TextView>(Resource.Id.chkin);
            var chkOut = FindViewById<TextView>(Resource.Id.chkout);
            var roomPrice = FindViewById<TextView>(Resource.Id.roomPrice);
            var selectRoomLabel = FindViewById<TextView>(Resource.Id.Sel_room);
            var submit = FindViewById<Button>(Resource.Id.btnBook);

            hotelName.Text = App_Code.GlobalVariables.Selected_hotel.HotelName;
            chkIn.Text = " " + App_Code.GlobalVariables.currentDate1;
            chkOut.Text = " " + App_Code.GlobalVariables.currentDate2;
            roomPrice.Text = "Total\r\nPrice";

            #region Image Display

            // The downloads run off the UI thread, which may not use the network, and the bitmap
            // is set back on it. When the not-found image fails as well, the image stays empty.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    URL url = new URL(App_Code.GlobalVariables.Selected_hotel.Image);
                    // Rebuilding the address through the seven-part URI constructor
                    // percent-encodes characters the path or query cannot hold, such as spaces,
                    // before the stream is opened.
                    URI uri = new URI(url.Protocol, url.UserInfo, url.Host, url.Port, url.Path, url.Query, url.Ref);
                    url = uri.ToURL();
                    using (var stream = url.OpenStream())
                    {
                        // DecodeStream returns null for data it cannot decode, and the null bitmap
                        // is then set, which leaves the image empty.
                        var bmp = BitmapFactory.DecodeStream(stream);
                        RunOnUiThread(() => hotelImage.SetImageBitmap(bmp));
                    }
                }
                catch
                {
                    try
                    {
                        URL url = new URL("http://www.hotelpictures.example/Graphics/image-not-found.jpg");
                        using (var stream = url.OpenStream())
                        {
                            var ibmp = BitmapFactory.DecodeStream(stream);
                            RunOnUiThread(() => hotelImage.SetImageBitmap(ibmp));
                        }
                    }
                    catch
                    {
                    }
                }
            });

            #endregion

            #region Star Rating

            // Starts at five stars: a StarRating string matching none of the names below, null
            // included, shows all five.
            int rating = 5;
            
            if (App_Code.GlobalVariables.selected_item.StarRating == "OneStar")
            {
                rating = 1;
            }
            else if (App_Code.GlobalVariables.selected_item.StarRating == "TwoStar")
            {
                rating = 2;
            }
            else if (App_Code.GlobalVariables.selected_item.StarRating == "ThreeStar")
            {
                rating = 3;
            }
            else if (App_Code.GlobalVariables.selected_item.StarRating == "FourStar")
            {
                rating = 4;
            }
            else if (App_Code.GlobalVariables.selected_item.StarRating == "FiveStar")
            {
                rating = 5;
            }
            var image1 = FindViewById(Resource.Id.star1) as ImageView;
            var image2 = FindViewById(Resource.Id.star2) as ImageView;
            var image3 = FindViewById(Resource.Id.star3) as ImageView;
            var image4 = FindViewById(Resource.Id.star4) as ImageView;
            var image5 = FindViewById(Resource.Id.star5) as ImageView;
            // Each case makes only the first stars up to the rating visible and touches none of
            // the rest, so higher stars keep the visibility the layout gives them.
            if (rating == 1)
            {
                image1.Visibility = ViewStates.Visible;
            }
            if (rating == 2)
            {
                image1.Visibility = ViewStates.Visible;
                image2.Visibility = ViewStates.Visible;
            }
            if (rating == 3)
            {
                image1.Visibility = ViewStates.Visible;
                image2.Visibility = ViewStates.Visible;
                image3.Visibility = ViewStates.Visible;
            }
            if (rating == 4)
            {
                image1.Visibility = ViewStates.Visible;
                image2.Visibility = ViewStates.Visible;
                image3.Visibility = ViewStates.Visible;
                image4.Visibility = ViewStates.Visible;
            }
            if (rating == 5)
            {
                image1.Visibility = ViewStates.Visible;
                image2.Visibility = ViewStates.Visible;
                image3.Visibility = ViewStates.Visible;
                image4.Visibility = ViewStates.Visible;
                image5.Visibility = ViewStates.Visible;
            }

            #endregion
            
            // Book checks the flag only when tapped; the room choices are already stored in
            // GlobalVariables.RoomDetails by then.
            submit.Click += (object sender, EventArgs e) =>
            {
                if (other_sources_flag_check == 0)
                {

                    var nextScreen = new Intent(this, typeof(HotelGuestDetails));
                    nextScreen.SetFlags(ActivityFlags.NoAnimation);
                    StartActivity(nextScreen);
                    OverridePendingTransition(Resource.Layout.ScreenLeft, Resource.Layout.ScreenRight);
                }
                else
                {
                    // The alert only informs; the user stays on this screen and must pick the
                    // radio rows again until the flag returns to 0.
                    new Android.App.AlertDialog.Builder(this)
                                   .SetTitle("Alert").SetMessage("Please select rooms again!")
                                   .SetNeutralButton("OK", (sender6, args6) =>
                                   {
                                       return;
                                   })
                                   .Show();
                }
            
            };

            #region Multiple Booking Options Display

            // Selected_Hotel_Index is one-based: hotel 1 is Result[0]. The cancellation policy
            // requests below send the same index unchanged.
            HotelBookingSource bookings = App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].BookingSource;
            
            Details = App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].RoomDetails;

            Guests = App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].RoomGuestDetails;
            
            int items_count = Details.Length;
            // Select_Room_click uses this as the number of cards to recolour, which matches
            // because the single-room list adds one card per option.
            App_Code.GlobalVariables.Count_For_Single_Room = items_count;

            

                // These three sources get cards; every other source, in the else branch, gets
                // radio rows per room for several guest entries. In each, one guest entry gives
                // the single-room list and more than one the multi-room layout; with no guest
                // entries neither block runs and no option is shown.
                if (bookings == HotelBookingSource.GTA || bookings == HotelBookingSource.HotelsPro || bookings == HotelBookingSource.TBOHotel)
                {
                    

                if (Guests.Length == 1)
                {

                    selectRoomLabel.Text = "Select Any One Room";

                    // The customer price adds rate, tax, other charges, service tax and extra
                    // guest charges, subtracts the discount, converts with AgentRoe, then adds
                    // AgentMarkUp and WlCharge. For example 100 + 10 + 0 + 5 + 0 − 15 = 100, times
                    // AgentRoe 2 = 200, plus markup 20 and WlCharge 5 gives 225.00. N2 adds group
                    // separators, so 1234.5 shows as 1,234.50 under an English culture.
                    App_Code.GlobalVariables.DisplayPrice = Details[0].RoomRate.AgentCurrency + "\r\n" + 
                        (((Details[0].RoomRate.TotalRoomRate + Details[0].RoomRate.TotalRoomTax + 
                        Details[0].RoomRate.OtherCharges + Details[0].RoomRate.ServiceTax+Details[0].RoomRate.ExtraGuestCharges) 
                        - Details[0].RoomRate.DisCount) * Details[0].RoomRate.AgentRoe + 
                        Details[0].RoomRate.AgentMarkUp + Details[0].RoomRate.WlCharge).ToString("N2");

                    // The first option stays the selection until a card is tapped.
                    App_Code.GlobalVariables.RoomDetails[0] = Details[0];

                    

                    // Cards are appended in Details order, and Select_Room_click and
                    // ClXPolicy_Click take a card's position in the container as its Details
                    // index.
                    for (int i = 0; i < items_count; i++)
                    {
                        string[] Amenities = Details[i].Amenities;
                        string Rate = Details[i].Rate;
                        string RatePlanCode = Details[i].RatePlanCode;
                        WSRoomRate RoomRate = Details[i].RoomRate;
                        string RoomTypeCode = Details[i].RoomTypeCode;
                        string RoomTypeName = Details[i].RoomTypeName;
                        string SequenceNo = Details[i].SequenceNo;

                        string AgentCurrency = RoomRate.AgentCurrency;
                        decimal AgentMarkUp = RoomRate.AgentMarkUp;
                        decimal AgentRoe = RoomRate.AgentRoe;
                        WSDayRate[] DayRates = RoomRate.DayRates;
                        decimal DisCount = RoomRate.DisCount;
                        decimal ExtraGuestCharges = RoomRate.ExtraGuestCharges;
                        decimal OtherCharges = RoomRate.OtherCharges;
                        decimal ServiceTax = RoomRate.ServiceTax;
                        decimal TotalRoomRate = RoomRate.TotalRoomRate;
                        decimal TotalRoomTax = RoomRate.TotalRoomTax;
                        decimal WlCharge = RoomRate.WlCharge;


                        LinearLayout insertPoint = FindViewById<LinearLayout>(Resource.Id.sel_room_linear);
                        TableLayout tableLayout = new TableLayout(this);
                        TableRow tr = new TableRow(this);
                        TableRow tr1 = new TableRow(this);
                        tableLayout.SetBackgroundResource(Resource.Drawable.round_cornermulti);
                        tableLayout.SetPadding(6, 6, 6, 6);
                        Button btn = new Button(this);

                        TextView text2 = new TextView(this);

                        TextView text = new TextView(this);
                        text.Text = "  " + RoomTypeName + "   ";
                        text.SetWidth(160);
                        text.SetSingleLine(false);
                        text.SetLines(3);
                        text.SetTextColor(Android.Graphics.Color.Black);
                        text.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);

                        TextView text1 = new TextView(this);
                        // The text is two spaces, the currency, a space, CR LF and the N2 amount;
                        // Select_Room_click strips the two spaces and splits at the line feed to
                        // rebuild DisplayPrice, so this format and that parsing must stay in step.
                        text1.Text = "  " + AgentCurrency + " \r\n" + (((TotalRoomRate + TotalRoomTax + ServiceTax + OtherCharges + ExtraGuestCharges) - DisCount) * AgentRoe + AgentMarkUp + WlCharge).ToString("N2");
                        text1.SetTextColor(Android.Graphics.Color.Rgb(1, 103, 166));
                        text1.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text1.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);

                        btn.SetPadding(3, 0, 3, 0);

                        TableLayout.LayoutParams param = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                        TableLayout.LayoutParams param2 = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                        
                        tr1.LayoutParameters = param2;
                        
                        param2.SetMargins(0, 5, 0, 5);

                        decimal roomTotal = (TotalRoomRate + TotalRoomTax + ExtraGuestCharges + OtherCharges + ServiceTax - DisCount) * AgentRoe + AgentMarkUp + WlCharge;
                        
                        string Inclusions = null;
                        // Inclusions starts null and concatenation treats null as empty, so an
                        // option with no amenities shows "Inclusions:" followed only by spaces.
                        for (int k = 0; k < Amenities.Length; k++)
                        {
                            Inclusions += Amenities[k] + " ";
                        }

                        text2.Text = "Inclusions: " + Inclusions + "  ";
                        text2.SetTextColor(Android.Graphics.Color.Rgb(1, 103, 166));
                        text2.SetTextSize(Android.Util.ComplexUnitType.Dip, 8);
                        text2.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                        text2.SetPadding(5, 0, 0, 0);

                        btn.SetBackgroundResource(Resource.Drawable.btnBack);
                        btn.Text = "ClXPolicy";
                        btn.SetHeight(15);
                        btn.SetWidth(35);
                        btn.SetTextColor(Android.Graphics.Color.White);
                        btn.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                        btn.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);

                        // ClXPolicy_Click climbs from the button through this row to the card to
                        // find the card's position.
                        tr1.AddView(text2, 0);
                        tr1.AddView(btn, 1);



                        param.SetMargins(5, 5, 5, 5);
                        tableLayout.LayoutParameters = param;
                        tr.AddView(text);
                        tr.AddView(text1);
                        tableLayout.AddView(tr);
                        tableLayout.AddView(tr1);
                        insertPoint.AddView(tableLayout);

                        tableLayout.Clickable = true;
                        // A tap anywhere on the card selects it; the ClX Policy button inside has
                        // its own handler and does not change the selection.
                        tableLayout.Click += new EventHandler(Select_Room_click);
                        btn.Click += new EventHandler(ClXPolicy_Click);
                        


                    }
                }

                else if (Guests.Length > 1)
                {
                    
                    


                    Sequence = new List<int[]>();
                    int[] selected_room_array = new int[App_Code.GlobalVariables.hReq.NoOfRooms];
                    selectRoomLabel.Text = "Select Any One Room Combination";

                    // The list gets one entry per room option (the same option in every room), and
                    // all of them reference the one shared array. That count becomes
                    // number_of_combinations, which btn_click uses as its loop bound over the cards.
                    for (int i = 0; i < items_count; i++)
                    {
                        Sequence.Add(selected_room_array);
                    }
                    int combination_count = Sequence.Count;

                    // btn_click loops this many times over the container's children, so it must
                    // equal the number of cards added below.
                    App_Code.GlobalVariables.number_of_combinations = combination_count;

                    LinearLayout insertPointmulti = FindViewById<LinearLayout>(Resource.Id.sel_room_linear);
                    // Each pass builds one card: a row per room with name and price, then a last
                    // row with the inclusions and the ClX Policy button.
                    for (int seq = 0; seq < combination_count; seq++)
                    {
                        // Card seq's Details entry is added NoOfRooms times: with 2 rooms card 1
                        // holds B, B.
                        Combination_Set = new List<WSHotelRoomsDetails>();
                        {
                            for (int temp = 0; temp < App_Code.GlobalVariables.hReq.NoOfRooms; temp++)
                            {
                                Combination_Set.Add(Details[seq]);
                            }
                        }
                    

                    TableLayout tableLayout = new TableLayout(this);
                    TableLayout.LayoutParams param = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                    TableRow.LayoutParams param2 = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

                    param.SetMargins(5, 5, 5, 5);
                    tableLayout.LayoutParameters = param;

                    tableLayout.SetPadding(6, 6, 6, 6);
                    tableLayout.Clickable = true;
                    tableLayout.SetBackgroundResource(Resource.Drawable.round_cornermulti);

                    TableRow tr_for_clXpolicy = new TableRow(this);
                    tr_for_clXpolicy.LayoutParameters = param2;
                    param2.SetMargins(0, 5, 0, 5);

                    Button btn_for_multi = new Button(this);
                    btn_for_multi.SetBackgroundResource(Resource.Drawable.btnBack);
                    btn_for_multi.Text = "ClX Policy";
                    btn_for_multi.SetTextColor(Android.Graphics.Color.White);
                    btn_for_multi.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                    btn_for_multi.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                    btn_for_multi.SetHeight(15);
                    btn_for_multi.SetWidth(35);
                    btn_for_multi.SetPadding(3, 0, 3, 0);

                    // ClXPolicy_Click takes the card's position, which equals seq, so it looks up
                    // Details[seq], the option this card repeats.
                    btn_for_multi.Click += new EventHandler(ClXPolicy_Click);

                    TextView inclusionsText = new TextView(this);

                    string Inclusions = " ";
                    // Inclusions come from the first room only, since every room of a card holds
                    // the same option.
                    for (int k = 0; k < Combination_Set[0].Amenities.Length; k++)
                    {
                        Inclusions += Combination_Set[0].Amenities[k] + " ";
                    }

                    inclusionsText.Text = "Inclusions: " + Inclusions + "   ";
                    inclusionsText.SetTextColor(Android.Graphics.Color.Rgb(1, 103, 166));
                    inclusionsText.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                    inclusionsText.SetTextSize(Android.Util.ComplexUnitType.Dip, 8);

                    tr_for_clXpolicy.AddView(inclusionsText, 0);
                    tr_for_clXpolicy.AddView(btn_for_multi, 1);
                    inclusionsText.SetPadding(5, 0, 0, 0);

                    // Equals NoOfRooms; the opening price below and btn_click multiply one room's
                    // price by it to get the card total.
                    App_Code.GlobalVariables.combination_set_count = Combination_Set.Count;

                    for (int rooms = 0; rooms < Combination_Set.Count; rooms++)
                    {
                        // Only the first card fills RoomDetails, so it is the default combination
                        // until btn_click replaces it.
                        if (seq == 0) App_Code.GlobalVariables.RoomDetails[rooms] = Combination_Set[rooms];

                        TableRow tr = new TableRow(this);

                        TextView text = new TextView(this);
                        TextView text1 = new TextView(this);

                        text.SetTextColor(Android.Graphics.Color.Rgb(0, 0, 0));
                        text.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);

                        text1.SetTextColor(Android.Graphics.Color.Rgb(1, 103, 166));
                        text1.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text1.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);

                        text.Text = "  " + Combination_Set[rooms].RoomTypeName + "   ";
                        text.SetWidth(160);
                        text.SetLines(3);
                        text.SetSingleLine(false);
                        // Same format as the single-room cards: two spaces, currency, a space, CR
                        // LF and the N2 amount; btn_click reads the first room's text of this
                        // form.
                        text1.Text = "  " + Combination_Set[rooms].RoomRate.AgentCurrency + " \r\n" + ((Combination_Set[rooms].RoomRate.TotalRoomRate + Combination_Set[rooms].RoomRate.TotalRoomTax + Combination_Set[rooms].RoomRate.ServiceTax + Combination_Set[rooms].RoomRate.OtherCharges + Combination_Set[rooms].RoomRate.ExtraGuestCharges - Combination_Set[rooms].RoomRate.DisCount) * Combination_Set[rooms].RoomRate.AgentRoe + Combination_Set[rooms].RoomRate.AgentMarkUp + Combination_Set[rooms].RoomRate.WlCharge).ToString("N2");

                        tr.AddView(text);
                        tr.AddView(text1);
                        tableLayout.AddView(tr);

                        // Splitting "  EUR \r\n1,200.00" at the line feed gives the currency part
                        // and "1,200.00"; with 2 rooms the opening total is 2,400.00. The currency
                        // part keeps its padding and carriage return, and Convert.ToDecimal reads
                        // the group separator under the same culture that wrote it.
                        if (rooms == 0 && seq == 0)
                        {
                            string[] get_the_price = text1.Text.Split('\n');
                            int length = get_the_price.Length;
                            string get_the_price_last = get_the_price[length - 1];
                            decimal get_the_price_final = Convert.ToDecimal(get_the_price_last) * App_Code.GlobalVariables.combination_set_count;
                            App_Code.GlobalVariables.DisplayPrice = get_the_price[length - 2] + "\r\n" + get_the_price_final.ToString("N2");

                            Price.Text = App_Code.GlobalVariables.DisplayPrice;
                        }
                    }

                    tableLayout.AddView(tr_for_clXpolicy);
                    insertPointmulti.AddView(tableLayout);

                    // Tapping a card highlights it, sets the total and copies its option into
                    // every RoomDetails slot.
                    tableLayout.Click += new EventHandler(btn_click);
                    
                }
                }

                    // The single-guest block above sets DisplayPrice without showing it, so this
                    // line puts it in the header; with no guest entries DisplayPrice is still null
                    // here.
                    Price.Text = App_Code.GlobalVariables.DisplayPrice;

                    


                
            }
            else
            {

                // Same single-room cards as above, except that the header price is set right away
                // and the inclusions text is black.
                if (Guests.Length == 1)
                {

                    selectRoomLabel.Text = "Select Any One Room";

                    App_Code.GlobalVariables.DisplayPrice = Details[0].RoomRate.AgentCurrency + "\r\n" +
                        (((Details[0].RoomRate.TotalRoomRate + Details[0].RoomRate.TotalRoomTax +
                        Details[0].RoomRate.OtherCharges + Details[0].RoomRate.ServiceTax + Details[0].RoomRate.ExtraGuestCharges)
                        - Details[0].RoomRate.DisCount) * Details[0].RoomRate.AgentRoe +
                        Details[0].RoomRate.AgentMarkUp + Details[0].RoomRate.WlCharge).ToString("N2");

                    Price.Text = App_Code.GlobalVariables.DisplayPrice;

                    // The first option stays the selection until a card is tapped, as in the
                    // branch above.
                    App_Code.GlobalVariables.RoomDetails[0] = Details[0];

                    for (int i = 0; i < items_count; i++)
                    {
                        string[] Amenities = Details[i].Amenities;
                        string Rate = Details[i].Rate;
                        string RatePlanCode = Details[i].RatePlanCode;
                        WSRoomRate RoomRate = Details[i].RoomRate;
                        string RoomTypeCode = Details[i].RoomTypeCode;
                        string RoomTypeName = Details[i].RoomTypeName;
                        string SequenceNo = Details[i].SequenceNo;

                        string AgentCurrency = RoomRate.AgentCurrency;
                        decimal AgentMarkUp = RoomRate.AgentMarkUp;
                        decimal AgentRoe = RoomRate.AgentRoe;
                        WSDayRate[] DayRates = RoomRate.DayRates;
                        decimal DisCount = RoomRate.DisCount;
                        decimal ExtraGuestCharges = RoomRate.ExtraGuestCharges;
                        decimal OtherCharges = RoomRate.OtherCharges;
                        decimal ServiceTax = RoomRate.ServiceTax;
                        decimal TotalRoomRate = RoomRate.TotalRoomRate;
                        decimal TotalRoomTax = RoomRate.TotalRoomTax;
                        decimal WlCharge = RoomRate.WlCharge;

                        LinearLayout insertPoint = FindViewById<LinearLayout>(Resource.Id.sel_room_linear);
                        TableLayout tableLayout = new TableLayout(this);
                        TableRow tr = new TableRow(this);
                        TableRow tr1 = new TableRow(this);
                        tableLayout.SetBackgroundResource(Resource.Drawable.round_cornermulti);
                        tableLayout.SetPadding(6, 6, 6, 6);

                        Button btn = new Button(this);

                        TextView text2 = new TextView(this);

                        TextView text = new TextView(this);
                        text.Text = "  " + RoomTypeName + "   ";
                        text.SetWidth(160);
                        text.SetSingleLine(false);
                        text.SetLines(3);
                        text.SetTextColor(Android.Graphics.Color.Black);
                        text.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);

                        TextView text1 = new TextView(this);
                        text1.Text = "  " + AgentCurrency + " \r\n" + (((TotalRoomRate + TotalRoomTax + ServiceTax + OtherCharges + ExtraGuestCharges) - DisCount) * AgentRoe + AgentMarkUp + WlCharge).ToString("N2");
                        text1.SetTextColor(Android.Graphics.Color.Rgb(1, 103, 166));
                        text1.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                        text1.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);

                        btn.SetPadding(3, 0, 3, 0);

                        TableLayout.LayoutParams param = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);
                        TableLayout.LayoutParams param2 = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                        param2.SetMargins(0, 5, 0, 5);
                        
                        tr1.LayoutParameters = param2;
                        

                        string Inclusions = null;
                        for (int k = 0; k < Amenities.Length; k++)
                        {
                            Inclusions += Amenities[k] + " ";
                        }
                        text2.Text = "Inclusions: " + Inclusions + "  ";
                        
                        text2.SetTextColor(Android.Graphics.Color.Black);
                        text2.SetTextSize(Android.Util.ComplexUnitType.Dip, 8);
                        text2.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                        
                        text2.SetPadding(5, 0, 0, 0);

                        tr1.AddView(text2, 0);
                        
                        btn.SetBackgroundResource(Resource.Drawable.btnBack);
                        btn.Text = "ClXPolicy";
                        btn.SetHeight(15);
                        btn.SetWidth(35);
                        btn.SetTextColor(Android.Graphics.Color.White);
                        btn.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                        btn.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);

                        tr1.AddView(btn, 1);

                        param.SetMargins(5, 5, 5, 5);
                        tableLayout.LayoutParameters = param;
                        tr.AddView(text);
                        tr.AddView(text1);
                        tableLayout.AddView(tr);
                        tableLayout.AddView(tr1);
                        insertPoint.AddView(tableLayout);
                        
                        tableLayout.Clickable = true;
                        // Select_Room_click and ClXPolicy_Click read this card's position as its
                        // Details index, as for the cards above.
                        tableLayout.Click += new EventHandler(Select_Room_click);
                        btn.Click += new EventHandler(ClXPolicy_Click);
                        
                        
                    }

                }

                else if (Guests.Length > 1)
                {

                    // One option list per guest entry, in room order.
                    sequence = new List<WSHotelRoomsDetails>[Guests.Length];

                    for (int i = 0; i < Guests.Length; i++)
                    {
                        sequence[i] = new List<WSHotelRoomsDetails>();
                        for (int j = 0; j < items_count; j++)
                        {
                            string SequenceNo = Details[j].SequenceNo;
                            // An option joins room i+1's list when its SequenceNo contains that
                            // number as text, so "1" joins room 1 only while "12" joins rooms 1
                            // and 2; the Contains check skips an entry already in the list.
                            if (SequenceNo.Contains((i + 1).ToString()) && !sequence[i].Contains(Details[j]))
                                sequence[i].Add(Details[j]);
                        }
                    }

                    LinearLayout insertPointmulti = FindViewById<LinearLayout>(Resource.Id.sel_room_linear);
                    // Running sum of each room's first option, which is the default choice.
                    decimal optionsTotal = 0;

                    // Each room adds its option table to the container, followed by a header row
                    // for the next room, so tables sit at even indexes and headers at odd ones.
                    for (int g = 0; g < Guests.Length; g++)
                    {

                        // Set to the same text on every pass; the labels for later rooms come from
                        // the header rows added below.
                        selectRoomLabel.Text = "Showing Options for Room 1";

                        TableLayout tableLayout1 = new TableLayout(this);
                        TableLayout.LayoutParams param1 = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.MatchParent);

                        param1.SetMargins(5, 5, 5, 5);
                        tableLayout1.LayoutParameters = param1;

                        tableLayout1.SetBackgroundResource(Resource.Drawable.round_cornermulti);

                        for (int i = 0; i < sequence[g].Count; i++)
                        {
                            // Each room defaults to its first option, which
                            // Other_Sources_btn_click also treats as the previously chosen row
                            // until a radio is tapped.
                            App_Code.GlobalVariables.RoomDetails[g] = sequence[g][0];

                            RadioButton mRadioButton = new RadioButton(this);

                            Button btn = new Button(this);
                            btn.SetBackgroundResource(Resource.Drawable.btnBack);
                            btn.Text = "ClX Policy";
                            btn.SetTextColor(Android.Graphics.Color.White);
                            btn.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                            btn.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                            btn.SetHeight(15);
                            btn.SetWidth(35);
                            btn.SetPadding(2, 0, 2, 0);

                            mRadioButton.SetButtonDrawable(Resource.Drawable.MultiSelect);
                            mRadioButton.SetWidth(10);
                            mRadioButton.SetHeight(10);
                            mRadioButton.SetMaxHeight(10);
                            mRadioButton.SetMaxWidth(10);

                            // The radios sit in separate TableRows rather than a RadioGroup, so
                            // Android does not uncheck the others; Other_Sources_btn_click does
                            // that for each room's table.
                            mRadioButton.Click += new EventHandler(Other_Sources_btn_click);
                            btn.Click += new EventHandler(Othersrc_Multiroom_ClXpolicy_btn_click);

                            TableRow tr = new TableRow(this);
                            TableLayout.LayoutParams param = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                            tr.LayoutParameters = param;

                            TextView text = new TextView(this);
                            TextView text1 = new TextView(this);

                            text.SetTextColor(Color.Black);
                            text.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                            text.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Normal);
                            text.SetWidth(130);

                            text1.SetTextColor(Android.Graphics.Color.Black);
                            text1.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
                            text1.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                            

                            // Two spaces go before the name and one after.
                            // Othersrc_Multiroom_ClXpolicy_btn_click trims them before matching.
                            text.Text = "  " + sequence[g][i].RoomTypeName + " ";
                           
                            // No leading spaces here: the text is currency, a space, CR LF and the
                            // N2 amount, and Other_Sources_btn_click reads the part after the line
                            // feed.
                            text1.Text = sequence[g][i].RoomRate.AgentCurrency + " \r\n" + ((sequence[g][i].RoomRate.TotalRoomRate + sequence[g][i].RoomRate.TotalRoomTax + sequence[g][i].RoomRate.ServiceTax + sequence[g][i].RoomRate.OtherCharges + sequence[g][i].RoomRate.ExtraGuestCharges - sequence[g][i].RoomRate.DisCount) * sequence[g][i].RoomRate.AgentRoe + sequence[g][i].RoomRate.AgentMarkUp + sequence[g][i].RoomRate.WlCharge).ToString("N2");

                            text.SetHeight(50);
                            text1.SetHeight(50);

                            // Child order is radio 0, name 1, price 2, button 3;
                            // Other_Sources_btn_click reads the radio at 0 and the price at 2, and
                            // the ClX Policy handler reads the name at 1.
                            tr.AddView(mRadioButton);
                            tr.AddView(text);
                            tr.AddView(text1);
                            tr.AddView(btn);
                            tableLayout1.AddView(tr);

                        }

                        insertPointmulti.AddView(tableLayout1);

                        
                        // Adds this room's first option, for example 90.00 for room 1 and 165.00
                        // for room 2 make 255.00. sequence[g] needs at least one entry, since
                        // entry 0 is read here.
                        optionsTotal += ((sequence[g][0].RoomRate.TotalRoomRate + sequence[g][0].RoomRate.TotalRoomTax + sequence[g][0].RoomRate.ServiceTax + sequence[g][0].RoomRate.OtherCharges + sequence[g][0].RoomRate.ExtraGuestCharges - sequence[g][0].RoomRate.DisCount) * sequence[g][0].RoomRate.AgentRoe + sequence[g][0].RoomRate.AgentMarkUp + sequence[g][0].RoomRate.WlCharge);

                        // Rewritten after every room, so after the last pass it holds the full
                        // total; the currency always comes from room 1's first option.
                        App_Code.GlobalVariables.DisplayPrice = sequence[0][0].RoomRate.AgentCurrency + "\r\n" + optionsTotal.ToString("N2");

                        Price.Text = App_Code.GlobalVariables.DisplayPrice;

                        // Headers go only between tables, none after the last, which keeps each
                        // room's table at index 2 × room in the container.
                        if (g >= 0 && g < Guests.Length - 1)
                        {
                            TableRow multi_room_option_tr = new TableRow(this);
                            TableLayout.LayoutParams multi_room_option_param = new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                            multi_room_option_tr.LayoutParameters = multi_room_option_param;

                            multi_room_option_tr.SetBackgroundResource(Resource.Drawable.round_corners_normal);

                            TextView roomHeader = new TextView(this);
                            roomHeader.Text = "Showing Options for Room " + (g + 2);
                            roomHeader.SetTextColor(Color.White);
                            roomHeader.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                            roomHeader.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);

                            multi_room_option_tr.AddView(roomHeader);
                            insertPointmulti.AddView(multi_room_option_tr);
                        }
                    }
                }





            }

            #endregion
        }

        /// <summary>
        /// Handles a radio tap in the per-room tables: unchecks the room's other radios, swaps the
        /// old option's price for the new one in DisplayPrice, stores the new option in RoomDetails
        /// and, for Tourico, checks that the chosen rooms share a room type.
        /// </summary>
        public void Other_Sources_btn_click(Object sender, EventArgs arg)
        {
            
            var selectedButton = (View)sender;
            // Climbs radio, row, room table, container: the table's position in the container
            // gives the room, and the row's position in its table gives the option index in that
            // room's sequence list.
            var parent = selectedButton.Parent as TableRow;
            var parent1 = parent.Parent as TableLayout;
            var parent2 = parent1.Parent as LinearLayout;
            int tableIndex = parent2.IndexOfChild(parent1);
            int row_source = parent1.IndexOfChild(parent);

            for (int k = 0; k < parent1.ChildCount; k++)
            {
                if (k != row_source)
                {
                    // Child 0 of each row is its radio, as added in OnCreate.
                    var otherRow = parent1.GetChildAt(k) as TableRow;
                    var otherRadio = otherRow.GetChildAt(0) as RadioButton;
                    otherRadio.Checked = false;
                }

                // Only the tapped row updates the price and the room choice; the other rows were
                // just unchecked.
                if (k == row_source)
                {
                    // The amount subtracted is the one on the row chosen before in this room (row 0
                    // by default). For example, with a total of 255.00, that row at 90.00 and the
                    // tapped row at 110.00, the new total is 275.00.
                    var previousRow = parent1.GetChildAt(sequence[tableIndex / 2].IndexOf(App_Code.GlobalVariables.RoomDetails[tableIndex / 2])) as TableRow;
                    var prev_rmprice = previousRow.GetChildAt(2) as TextView;
                    string[] strprev = prev_rmprice.Text.Split('\n');

                    // DisplayPrice has the form currency, CR LF, total, as set in OnCreate or by
                    // an earlier tap, so the part after the line feed is the running total.
                    string[] strDisp = App_Code.GlobalVariables.DisplayPrice.Split('\n');

                    // Convert.ToDecimal reads the N2 group separators under the current culture,
                    // the same one that wrote them.
                    decimal disp_mv = Convert.ToDecimal(strDisp[1]);

                    disp_mv -= Convert.ToDecimal(strprev[1]);
                    var tappedRow = parent1.GetChildAt(k) as TableRow;
                    var tappedPrice = tappedRow.GetChildAt(2) as TextView;
                    string[] strdd = tappedPrice.Text.Split('\n');

                    // Tapping the row already chosen subtracts and adds the same amount, leaving
                    // the total unchanged.
                    disp_mv += Convert.ToDecimal(strdd[1]);

                    App_Code.GlobalVariables.DisplayPrice = strDisp[0] + "\r\n" + disp_mv.ToString("N2");

                    Price.Text = App_Code.GlobalVariables.DisplayPrice;


                    // Tables sit at even list indexes, so half the index is the room slot: index 2
                    // gives slot 1, index 4 slot 2.
                    if (tableIndex > 0)
                    {
                        App_Code.GlobalVariables.RoomDetails[tableIndex / 2] = sequence[tableIndex / 2][row_source];
                    }
                    else if (tableIndex == 0)
                    {
                        App_Code.GlobalVariables.RoomDetails[0] = sequence[0][row_source];
                    }

                    // Adjacent chosen rooms are compared in pairs. The first mismatch under the
                    // checked booking source raises the alert and blocks Book, and ends the check;
                    // with none, the last matching pair resets the flag to 0.
                    for (int temp = 1; temp < App_Code.GlobalVariables.RoomDetails.Length; temp++)
                    {
                        // Check if two rooms have same room type

                        if (((App_Code.GlobalVariables.RoomDetails[temp].RoomTypeCode != App_Code.GlobalVariables.RoomDetails[temp - 1].RoomTypeCode) && (App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].BookingSource == HotelBookingSource.Tourico)))
                        {

                            new Android.App.AlertDialog.Builder(this)
                                .SetTitle("Alert").SetMessage("Please select rooms of same type only!")
                                .SetNeutralButton("OK", (sender6, args6) =>
                                {
                                    return;
                                })
                                .Show();

                            other_sources_flag_check = 1;
                            break;
                        }

                        // Any matching pair clears the flag, so a block left by an earlier tap is
                        // lifted once the rooms match; for sources other than Tourico the flag is
                        // never set to 1 here.
                        if ((App_Code.GlobalVariables.RoomDetails[temp].RoomTypeCode == App_Code.GlobalVariables.RoomDetails[temp - 1].RoomTypeCode))
                        {
                            other_sources_flag_check = 0;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Handles a tap on a combination card: marks it green and the others plain, sets
        /// DisplayPrice to one room's price times the room count, and copies the card's Details
        /// entry into every RoomDetails slot.
        /// </summary>
        public void btn_click(Object sender, EventArgs arg)
        {

            // The sender is the card itself; its position in the container is its combination
            // index, which also indexes Details.
            var selectedlayout = (View)sender;
            var parent = selectedlayout.Parent as LinearLayout;

            int index = parent.IndexOfChild(selectedlayout);

            var selectedlayout1 = parent.GetChildAt(index) as TableLayout;
            var tr = selectedlayout1.GetChildAt(0) as TableRow;
            // The second view of the card's first row is room 1's price text.
            var txt = tr.GetChildAt(1) as TextView;

            // Cards must be children 0 to number_of_combinations − 1 of the container, as OnCreate
            // adds them.
            for (int i = 0; i < App_Code.GlobalVariables.number_of_combinations; i++)
            {

                if (i != index)
                {
                    var selectedlayout0 = parent.GetChildAt(i) as TableLayout;

                    // round_corners_normal1 marks an unselected card and green_corner the chosen
                    // one; until the first tap every card keeps round_cornermulti.
                    selectedlayout0.SetBackgroundResource(Resource.Drawable.round_corners_normal1);
                    var k = selectedlayout0.GetChildAt(0);
                    selectedlayout0.ClearFocus();

                }

                if (i == index)
                {
                    selectedlayout1.RequestFocus();
                    selectedlayout1.SetBackgroundResource(Resource.Drawable.green_corner);
                    // Splitting "  EUR \r\n1,200.00" at spaces gives "", "", "EUR" and
                    // "\r\n1,200.00"; the last parses because leading white space is allowed, so
                    // with 2 rooms DisplayPrice becomes "EUR", CR LF, "2,400.00".
                    string[] display = txt.Text.Split(' ');
                    int length = display.Length;
                    decimal display_price = Convert.ToDecimal(display[length - 1]) * App_Code.GlobalVariables.combination_set_count;
                    App_Code.GlobalVariables.DisplayPrice = display[length - 2] + "\r\n" + display_price.ToString("N2");

                    Price.Text = App_Code.GlobalVariables.DisplayPrice;
                    // Card index is Details entry index taken for every room; the loop below
                    // copies it into each room slot.
                    var combination = Sequence[index];
                    List<WSHotelRoomsDetails> Sel_room_details_two = Enumerable.Repeat(Details[index], App_Code.GlobalVariables.hReq.NoOfRooms).ToList();

                    for (int count = 0; count < Sel_room_details_two.Count; count++)
                    {
                        App_Code.GlobalVariables.RoomDetails[count] = Sel_room_details_two[count];
                    }
                }

            }


        }

        /// <summary>
        /// Handles a tap on a single-room card: highlights it, rebuilds DisplayPrice from the
        /// card's price text and stores the Details entry at the card's position in RoomDetails[0].
        /// </summary>
        public void Select_Room_click(Object sender, EventArgs arg)
        {

            var selectedlayout = sender as TableLayout;
            var parent = selectedlayout.Parent as LinearLayout;

            int index = parent.IndexOfChild(selectedlayout);

            var selectedlayout1 = parent.GetChildAt(index) as TableLayout;
            var tr = selectedlayout1.GetChildAt(0) as TableRow;
            var txt = tr.GetChildAt(1) as TextView;

            // Count_For_Single_Room equals the number of cards, so this covers every card in the
            // container.
            for (int i = 0; i < App_Code.GlobalVariables.Count_For_Single_Room; i++)
            {

                if (i != index)
                {
                    var selectedlayout0 = parent.GetChildAt(i) as TableLayout;

                    selectedlayout0.SetBackgroundResource(Resource.Drawable.round_corners_normal1);
                    var k = selectedlayout0.GetChildAt(0);
                    selectedlayout0.ClearFocus();
                }
                if (i == index)
                {
                    selectedlayout1.RequestFocus();
                    selectedlayout1.SetBackgroundResource(Resource.Drawable.green_corner);
                    // Dropping the two leading spaces and splitting "EUR \r\n1,234.50" at the line
                    // feed gives "EUR \r" and "1,234.50"; splitting the first part at spaces
                    // yields "EUR", so DisplayPrice becomes "EUR", CR LF, "1,234.50" without
                    // reparsing the number.
                    string display = txt.Text.Substring(2, txt.Text.Length - 2);
                    string[] display1 = display.Split('\n');
                    string[] display2 = display1[0].Split(' ');
                    App_Code.GlobalVariables.DisplayPrice = display2[0] + "\r\n" + display1[1];

                    Price.Text = App_Code.GlobalVariables.DisplayPrice;
                    // i equals index here, so the tapped card's Details entry becomes the single
                    // room's choice.
                    App_Code.GlobalVariables.RoomDetails[0] = Details[i];

                }
            }

        }

        /// <summary>
        /// Looks up the room type and rate plan for the tapped card by its position in the list,
        /// then requests the cancellation policy asynchronously.
        /// </summary>
        public void ClXPolicy_Click(Object sender, EventArgs arg)
        {

            string AccRoomTypeCode = null;
            string AccRatePlanCode = null;

            // Button, row, card, container: the card's position in the container is taken as its
            // Details index.
            View selectedButton = (View)sender;
            var parent = selectedButton.Parent as TableRow;
            var parent1 = parent.Parent as TableLayout;
            var parent2 = parent1.Parent as LinearLayout;

            int selectedRoomIndex = parent2.IndexOfChild(parent1);

            WSHotelRoomsDetails[] details = App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].RoomDetails;

            // Cards are added in details order, so the card's position picks its entry, also when
            // several rooms share a name.
            for (int i = 0; i < details.Length; i++)
            {
                // With no entry at that position both codes stay null and are sent as null.
                if (i == selectedRoomIndex)
                {
                    AccRoomTypeCode = details[i].RoomTypeCode;
                    AccRatePlanCode = details[i].RatePlanCode;
                }
            }

            WSGetCancellationPolicyRequest req = new WSGetCancellationPolicyRequest();

            // Sent one-based, as stored, while the Result lookups in this class subtract one.
            req.Index = App_Code.GlobalVariables.Selected_Hotel_Index;

            req.NoOfRooms = App_Code.GlobalVariables.hReq.NoOfRooms;

            req.RatePlanCode = AccRatePlanCode;

            req.RoomTypeCode = AccRoomTypeCode;

            req.SessionId = App_Code.GlobalVariables.SessionId;

            HotelBookingAPI Api = new HotelBookingAPI();

            AuthenticationData Auth = new AuthenticationData();

            Auth.AccountCode = App_Code.GlobalVariables.accountCode;

            Api.AuthenticationDataValue = Auth;

            // Each tap makes a new service object and subscribes before starting the call, so each
            // request's completion reaches DisplayCancellationPolicy once.
            Api.GetCancellationPolicyCompleted += new GetCancellationPolicyCompletedEventHandler(DisplayCancellationPolicy);

            Api.GetCancellationPolicyAsync(req);

        }

        /// <summary>
        /// Handles ClX Policy in the per-room tables, where a row's position indexes that room's
        /// sequence list and not Details, so the option is found by its displayed name instead.
        /// </summary>
        public void Othersrc_Multiroom_ClXpolicy_btn_click(Object sender, EventArgs arg)
        {

            string AccRoomTypeCode = null;
            string AccRatePlanCode = null;

            View selectedButton = (View)sender;
            var parent = selectedButton.Parent as TableRow;

            // Child 1 of the row is the name text built in OnCreate with padding spaces around the
            // name.
            var nameText = parent.GetChildAt(1) as TextView;

            int length = nameText.Text.Length;

            // Drops the spaces padding the name text.
            String roomName = nameText.Text.Trim();

            WSHotelRoomsDetails[] details = App_Code.GlobalVariables.Response.Result[App_Code.GlobalVariables.Selected_Hotel_Index - 1].RoomDetails;

            // The loop does not stop at a match: when several entries share the name, the last
            // one's codes are sent, and with no match both codes stay null.
            for (int i = 0; i < details.Length; i++)
            {
                if (details[i].RoomTypeName == roomName)
                {
                    AccRoomTypeCode = details[i].RoomTypeCode;
                    AccRatePlanCode = details[i].RatePlanCode;
                }
            }

            WSGetCancellationPolicyRequest req = new WSGetCancellationPolicyRequest();

            req.Index = App_Code.GlobalVariables.Selected_Hotel_Index;

            // The room count comes from number_of_rooms here, while ClXPolicy_Click sends
            // hReq.NoOfRooms.
            req.NoOfRooms = App_Code.GlobalVariables.number_of_rooms;

            req.RatePlanCode = AccRatePlanCode;

            req.RoomTypeCode = AccRoomTypeCode;

            req.SessionId = App_Code.GlobalVariables.SessionId;

            HotelBookingAPI Api = new HotelBookingAPI();

            AuthenticationData Auth = new AuthenticationData();

            Auth.AccountCode = App_Code.GlobalVariables.accountCode;

            Api.AuthenticationDataValue = Auth;

            Api.GetCancellationPolicyCompleted += new GetCancellationPolicyCompletedEventHandler(DisplayCancellationPolicy);

            Api.GetCancellationPolicyAsync(req);

        }

        /// <summary>
        /// Completion handler for both ClX Policy buttons; joins the policy lines and shows them,
        /// or a notice, in an alert.
        /// </summary>
        public void DisplayCancellationPolicy(Object sender, GetCancellationPolicyCompletedEventArgs args)
        {
            // Stays null until a non-empty entry is found, which is how the no-policy case is told
            // apart below.
            string text = null;

            // A failed or cancelled call and a null policy array are treated as a service failure.
            // An array whose entries are all null or empty leaves text null and shows the "not
            // available" notice instead.
            if (args.Error == null && !args.Cancelled && args.Result.CancellationPolicy != null)
            {
                // args.Result is read only after the Error and Cancelled checks, because on
                // generated async proxies reading Result of a failed call throws. Each non-empty
                // line is prefixed with CR LF, so the message starts with a line break.
                for (int i = 0; i < args.Result.CancellationPolicy.Length; i++)
                {
                    if (!string.IsNullOrEmpty(args.Result.CancellationPolicy[i]))
                    {
                        text = text + "\r\n" + args.Result.CancellationPolicy[i];
                    }

                }

                if (text != null)
                {
                    new Android.App.AlertDialog.Builder(this)
                                                   .SetTitle("Alert").SetMessage(text)
                                                   .SetNeutralButton("OK", (sender6, args6) =>
                                                   {
                                                       return;
                                                   })
                                                   .Show();
                }
                else
                {
                    new Android.App.AlertDialog.Builder(this)
                                   .SetTitle("Alert").SetMessage("Cancellation Policy Not Available")
                                   .SetNeutralButton("OK", (sender6, args6) =>
                                   {
                                       return;
                                   })
                                   .Show();
                }
            }
            else
            {
                new Android.App.AlertDialog.Builder(this)
                                   .SetTitle("Alert").SetMessage("The application has encountered techincal dificulties. Unable to get canellation policy")
                                   .SetNeutralButton("OK", (sender6, args6) =>
                                   {
                                       return;
                                   })
                                   .Show();
            }


        }
    }
}
