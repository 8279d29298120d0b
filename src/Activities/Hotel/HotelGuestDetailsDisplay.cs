/*
 * Shows the chosen hotel, stay dates, price and guests, and sends the booking when Submit is
 * tapped. OnCreate reads everything from shared GlobalVariables fields and loads the hotel photo
 * on a pool thread. It builds the guest table and Submit button in code and inserts them into the
 * inflated layout. The Submit handler assembles a WSBookRequest and calls BookAsync, and
 * HandleHotelAPIBookCompleted opens the confirmation or error screen from the reply. The dialog
 * field links the two: the click shows it, and the handler or the click's catch dismisses it.
 */
using System;
using System.Threading;
using System.Net;
using System.Web;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.Activities;
using Java.Lang;
using selteDor.BeltaraHotelService;
using Mono.Data.Sqlite;

namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// The view fields hold views built in code. row, guestName and guestRoom are reassigned for
    /// each guest, so after OnCreate they refer only to the last row built.
    /// </summary>
    [Activity(Label = "Hotel")]
    public class HotelGuestDetailsDisplay : Activity
    {
        LinearLayout baselayout;
        TableLayout showdetails;
        TableRow row;
        TextView grtotal, pricetotal;
        ScrollView scrolls;
        Button proceed;
        View v;
        TextView guestName, guestRoom, guestDetailsTitle;
        ProgressDialog dialog;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            GlobalVariables.activities.Add(this);
            // The custom-title request has to come before SetContentView, because Android rejects
            // window features once content is set. The returned flag tells whether the header
            // layout can be used.
            var customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);

            SetContentView(Resource.Layout.HotelGuestDetailsDisplay);

            // The header buttons exist only in the custom title layout, so they are looked up and
            // wired only when that feature was granted.
            if (customTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.header);
                Button backHome = FindViewById<Button>(Resource.Id.headerButtonHome);
                Button sendFeedback = FindViewById<Button>(Resource.Id.headerButtonSendFeedback);
                backHome.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));

                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                };
                sendFeedback.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));

                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                };
            }

            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.hoteldetailsrow);

            TextView hotelname = FindViewById<TextView>(Resource.Id.hotelname);
            ImageView img = FindViewById<ImageView>(Resource.Id.hotelImage);
            TextView datein = FindViewById<TextView>(Resource.Id.checkInDate);
            TextView dateout = FindViewById<TextView>(Resource.Id.checkOutDate);

            // The hotel name comes from Selected_hotel, while the star rating below reads
            // selected_item, a separate shared field.
            hotelname.Text = GlobalVariables.Selected_hotel.HotelName;
            datein.Text = " " + GlobalVariables.currentDate1;
            dateout.Text = " " + GlobalVariables.currentDate2;
            // The downloads run off the UI thread, which may not use the network, and the bitmap
            // is set back on it. When the not-found image fails as well, the image stays empty.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {


                    // Rebuilding the address through the seven-part URI constructor quotes
                    // characters that a raw image address may carry, such as spaces, before it is
                    // opened.
                    Java.Net.URL url = new Java.Net.URL(GlobalVariables.Selected_hotel.Image);
                    Java.Net.URI newUri = new Java.Net.URI(url.Protocol, url.UserInfo, url.Host, url.Port, url.Path, url.Query, url.Ref);
                    url = newUri.ToURL();

                    using (var stream = url.OpenStream())
                    {
                        Bitmap bitmap = BitmapFactory.DecodeStream(stream);
                        // Image views may be touched only on the UI thread, so the decoded bitmap
                        // is posted there. A stream that is not an image decodes to null and
                        // leaves the view blank.
                        RunOnUiThread(() => img.SetImageBitmap(bitmap));
                    }

                }
                catch
                {
                    try
                    {
                        // Any exception from the first fetch, including a malformed address, falls
                        // through to this fixed picture.
                        Java.Net.URL url = new Java.Net.URL("http://www.imagehost.example/Graphics/image-not-found.jpg");

                        using (var stream = url.OpenStream())
                        {
                            Bitmap bitmap = BitmapFactory.DecodeStream(stream);
                            RunOnUiThread(() => img.SetImageBitmap(bitmap));
                        }
                    }
                    catch
                    {
                    }
                }
            });

            // Five is the default, so an unknown or null StarRating string shows five stars.
            int rating = 5;
            if (GlobalVariables.selected_item.StarRating == "OneStar")
            { rating = 1; }
            else if (GlobalVariables.selected_item.StarRating == "TwoStar")
            { rating = 2; }
            else if (GlobalVariables.selected_item.StarRating == "ThreeStar")
            { rating = 3; }
            else if (GlobalVariables.selected_item.StarRating == "FourStar")
            { rating = 4;}
            else if (GlobalVariables.selected_item.StarRating == "FiveStar")
            { rating = 5;}

            ImageView one = this.FindViewById(Resource.Id.oneStar) as ImageView;
            ImageView two = this.FindViewById(Resource.Id.TwoStar) as ImageView;
            ImageView three = this.FindViewById(Resource.Id.threeStar) as ImageView;
            ImageView four = this.FindViewById(Resource.Id.FourStar) as ImageView;
            ImageView five = this.FindViewById(Resource.Id.FiveStar) as ImageView;
            // Stars are shown from the first up to the rating. The rest keep the visibility they
            // have in the layout.
            if (rating == 1)
            { one.Visibility = ViewStates.Visible; }
            else if (rating ==   2 )
            { one.Visibility = ViewStates.Visible; two.Visibility = ViewStates.Visible; }
            else if (rating == 3)
            { one.Visibility = ViewStates.Visible; two.Visibility = ViewStates.Visible; three.Visibility = ViewStates.Visible; }
            else if (rating == 4)
            { one.Visibility = ViewStates.Visible; two.Visibility = ViewStates.Visible; three.Visibility = ViewStates.Visible; four.Visibility = ViewStates.Visible; }
            else if (rating == 5)
            { one.Visibility = ViewStates.Visible; two.Visibility = ViewStates.Visible; three.Visibility = ViewStates.Visible; four.Visibility = ViewStates.Visible; five.Visibility = ViewStates.Visible; }
            // These margins and paddings are raw pixels, unlike the 60 dp top margin computed
            // further down.
            LinearLayout.LayoutParams tlp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
            tlp.SetMargins(2, 5, 2, 5);
            LinearLayout.LayoutParams vp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
            vp.SetMargins(2, 5, 2, 5);
            LinearLayout.LayoutParams tp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            tp.SetMargins(2, 5, 2, 5);
            LinearLayout.LayoutParams pp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            RelativeLayout.LayoutParams ip = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            // The views built in code nest as scroll view, then base layout, then the details
            // table and Submit button.
            scrolls = new ScrollView(this);
            scrolls.SetBackgroundResource(Resource.Drawable.gradientcolor2);
            baselayout = new LinearLayout(this);
            baselayout.Orientation = Android.Widget.Orientation.Vertical;
            baselayout.SetBackgroundResource(Resource.Drawable.gradientcolor2);
            baselayout.LayoutParameters = tlp;
            baselayout.SetPadding(2, 5, 2, 5);

            TableRow row1 = FindViewById<TableRow>(Resource.Id.secondrow);

                row1.SetPadding(5, 5, 5, 5);
            // The grand total label and amount live in the inflated layout's secondrow; only their
            // text and style are set here.
            grtotal = FindViewById<TextView>(Resource.Id.grandtotal);
            grtotal.SetTextColor(Android.Graphics.Color.White);
            pricetotal = FindViewById<TextView>(Resource.Id.pricetotal);
            pricetotal.SetTextSize(ComplexUnitType.Dip, 15);
            grtotal.SetTextSize(ComplexUnitType.Dip, 15);
            pricetotal.SetTextColor(Android.Graphics.Color.White);
            string[] pricetmp = GlobalVariables.DisplayPrice.Split('\n');

            grtotal.Text = "Grand Total\t\t\t\t";
            grtotal.Gravity = GravityFlags.Left;
            pricetotal.Text = pricetmp[0] + " " + pricetmp[1];
            pricetotal.Gravity = GravityFlags.Right;
            pricetotal.SetTypeface(Typeface.SansSerif, TypefaceStyle.Bold);
            showdetails = new TableLayout(this);
            showdetails.Orientation = Android.Widget.Orientation.Vertical;
            showdetails.SetBackgroundColor(Color.White);
            showdetails.LayoutParameters = vp;
            showdetails.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.edit_roundedshap));
            showdetails.SetPadding(2, 5, 2, 5);
            proceed = new Button(this);
            proceed.Text = "Submit";
            proceed.TextSize = 18;

            proceed.SetTextColor(Android.Graphics.Color.White);
            proceed.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.my_button));
            tp.Gravity = GravityFlags.CenterHorizontal;
            proceed.LayoutParameters = tp;
            proceed.Gravity = GravityFlags.CenterHorizontal;

            // Converts 60 dp to pixels, rounding by adding 0.5 before truncating: at density 1.5
            // this gives 90.5, so 90 pixels. tp is the same object the button already holds, so
            // this top margin replaces the earlier 2, 5, 2, 5.
            float scale = Resources.DisplayMetrics.Density;
            int dpAsPixels = (int)(60 * scale + 0.5f);
            tp.SetMargins(0, dpAsPixels, 0, 0);

            proceed.Click += (c, e) =>
            {
                // The dialog is stored in a field so HandleHotelAPIBookCompleted can dismiss it
                // once the reply arrives.
                dialog = ProgressDialog.Show(this, "", "Confirming your hotel.Please wait...", true);
                WSBookRequest BReq = new WSBookRequest();
                BReq.FlightInfo = "";
                BReq.HotelCode = GlobalVariables.Selected_hotel.HotelCode.Trim();
                
                BReq.HotelName = GlobalVariables.Selected_hotel.HotelName;
                BReq.Index = GlobalVariables.Selected_Hotel_Index;
                BReq.NoOfRooms = GlobalVariables.hReq.NoOfRooms;
                BReq.RoomDetails = new WSHotelRoomsDetails[BReq.NoOfRooms];
                BReq.RoomDetails = GlobalVariables.RoomDetails;
                BReq.BookTypeId = BookingTypeId.Android;
                BReq.PaymentInfo = new WSPaymentInformation();
                // The amount is the second DisplayPrice line and must parse as a decimal under the
                // current culture. This conversion runs before the try below.
                string[] price = GlobalVariables.DisplayPrice.Split('\n');
                BReq.PaymentInfo.Amount = Convert.ToDecimal(price[1]);
                BReq.PaymentInfo.PaymentModeType = WSPaymentModeType.Deposited;
                BReq.PaymentInfo.IPAddress = "0.0.0.0";
                BReq.PaymentInfo.PaymentGateway = WSPaymentGatewaySource.APICustomer;
                BReq.PaymentInfo.PaymentId = "";
                BReq.PaymentInfo.TrackId = 1;
                BReq.SessionId = GlobalVariables.SessionId;
                BReq.SpecialRequest = "";
                BReq.Guest = new WSGuest[GlobalVariables.guestlist.Count];
                // Each room code joins room type and rate plan with ###, so DLX and BAR become
                // DLX###BAR. Codes follow the order of RoomDetails.
                BReq.RoomCodes = new string[GlobalVariables.RoomDetails.Length];
                for (int j = 0; j < GlobalVariables.RoomDetails.Length; j++)
                {
                    BReq.RoomCodes[j] = GlobalVariables.RoomDetails[j].RoomTypeCode + "###" + GlobalVariables.RoomDetails[j].RatePlanCode;
                }
                // Guests are copied in list order into an array sized to the list, so every slot
                // is filled.
                for (int i = 0; i < GlobalVariables.guestlist.Count; i++)
                {
                    BReq.Guest[i] = GlobalVariables.guestlist[i];
                }
                AuthenticationData AuthDataValue = new AuthenticationData();
                // A new proxy is made on each tap, so the completion handler is attached once to
                // each request.
                HotelBookingAPI hBAPI = new HotelBookingAPI();
                // Only errors raised while starting the call land in this catch. Failures of the
                // call itself are reported through HandleHotelAPIBookCompleted.
                try
                {
                    AuthDataValue.AccountCode = GlobalVariables.accountCode;
                    hBAPI.AuthenticationDataValue = AuthDataValue;
                    hBAPI.BookCompleted += HandleHotelAPIBookCompleted;
                    hBAPI.BookAsync(BReq);
                    
                }
                catch (System.Exception)
                {
                    Intent intent = new Intent(this, typeof(HotelErrorPage));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                    dialog.Dismiss();
                }
            };
            guestDetailsTitle = new TextView(this);
            guestDetailsTitle.Text = "Guest Details";
            guestDetailsTitle.SetTextColor(Color.Rgb(1, 103, 166));
            guestDetailsTitle.SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
            guestDetailsTitle.Gravity = GravityFlags.Left;
            v = new View(this);
            v.SetBackgroundColor(Color.DarkGray);
            v.SetMinimumHeight(2);
            v.SetPadding(0, 0, 0, 0);

            // The table starts with a title at index 0 and a 2-pixel divider at index 1. Guest
            // rows are appended after them.
            showdetails.AddView(guestDetailsTitle, 0);
            showdetails.AddView(v, 1);
            // Each guest gets one row, with the full name on the left and the room number with
            // Adult or Child on the right. A guest of any other type gets an empty right cell.
            for (int i = 0; i < GlobalVariables.guestlist.Count; i++)
            {
                row = new TableRow(this);
                row.SetBackgroundColor(Android.Graphics.Color.White);
                row.SetPadding(5, 5, 5, 5);
                string titlename = "";
                string roomAndType = "";
                titlename = GlobalVariables.guestlist[i].Title + " " + GlobalVariables.guestlist[i].FirstName + " " + GlobalVariables.guestlist[i].LastName;
                if (GlobalVariables.guestlist[i].GuestType == WSHotelGuestType.Adult)
                {
                    roomAndType = "Room " + GlobalVariables.guestlist[i].RoomIndex + "-"+"Adult";
                    
                }
                if (GlobalVariables.guestlist[i].GuestType == WSHotelGuestType.Child)
                {
                    roomAndType = "Room " + GlobalVariables.guestlist[i].RoomIndex + "-"+"Child";
                   
                }
                guestName = new TextView(this);
                guestName.SetTextColor(Android.Graphics.Color.Black);
                // Fixed pixel widths and two lines make long names wrap inside the row instead of
                // widening the table.
                guestName.Text = titlename; guestName.SetWidth(110); guestName.SetSingleLine(false); guestName.SetLines(2);
                guestName.Gravity = GravityFlags.Left;
                guestName.SetPadding(5, 3, 5, 3);


                guestRoom = new TextView(this);
                guestRoom.SetTextColor(Android.Graphics.Color.Black);
                guestRoom.Text = roomAndType;
                guestRoom.Gravity = GravityFlags.Right;
                guestRoom.SetWidth(100); guestRoom.SetSingleLine(false); guestRoom.SetLines(2);
                guestRoom.SetPadding(5, 3, 5, 3);
                row.AddView(guestName);
                row.AddView(guestRoom);
                showdetails.AddView(row);

            }

            baselayout.AddView(showdetails);
            baselayout.AddView(proceed);
            scrolls.AddView(baselayout);
            // The scroll view goes in at index 1 of the hotel details layout, which must already
            // hold at least one child.
            layout.AddView(scrolls, 1);

        }
        /// <summary>
        /// Status code 01 counts as success and stores the confirmation number for
        /// HotelConfirmation. Any other status, a null Status or a thrown error leads to
        /// HotelErrorPage. In the event-based async pattern, reading args.Result rethrows the
        /// call's error when it failed, which the catch turns into the error screen.
        /// </summary>
        void HandleHotelAPIBookCompleted(object sender, BookCompletedEventArgs args)
        {
            try
            {
                if (args.Result.Status != null && args.Result.Status.StatusCode == "01")//success
                {
                    GlobalVariables.confirmationNo = args.Result.ConfirmationNo;
                    Intent intent = new Intent(this, typeof(HotelConfirmation));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                    dialog.Dismiss();

                }
                else
                {
                    Intent intent = new Intent(this, typeof(HotelErrorPage));
                    intent.SetFlags(ActivityFlags.NoAnimation);
                    this.StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                    dialog.Dismiss();
                }
            }
            catch (System.Exception)
            {
                Intent intent = new Intent(this, typeof(HotelErrorPage));
                intent.SetFlags(ActivityFlags.NoAnimation);
                this.StartActivity(intent);
                OverridePendingTransition(Resource.Animation.FlipLeft, Resource.Animation.FlipRight);
                dialog.Dismiss();
            }
        }

    }
}
