/*
 * Shows a completed hotel reservation from values other screens left in GlobalVariables: hotel
 * name and image from Selected_hotel, stay dates, star rating from selected_item, the display
 * price and the confirmation number. The hotel image is downloaded on a thread-pool thread, with a
 * fixed fallback image if that fails, while the rest of OnCreate goes on without waiting for it.
 * Continue and the back key both open HotelSearchPage without clearing the shared hotel state. The
 * file also declares element, a plain holder of hotel fields.
 */
namespace selteDor.Activities.Hotel
{
    using System;
    using System.Threading;
    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.Gestures;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using Java.Net;
    using selteDor.App_Code;

    /// <summary>
    ///  Hotel Confirmation Activity Page
    /// </summary>
    [Activity(Label = "Hotel")]
    
    public class HotelConfirmation : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Registered in GlobalVariables.activities with the other open screens.
            selteDor.App_Code.GlobalVariables.activities.Add(this);
            // Create your application here
            bool isTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
          
            SetContentView(Resource.Layout.HotelReservationConfirmation);

            if (isTitleSupported)
            {

                // The home and help buttons exist only in the custom title layout, so they are
                // wired only when the title feature was granted.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HotelResultCustomTitle);
                var btnHome = FindViewById<Button>(Resource.Id.btnHome);
                var btnHelpCustom = FindViewById<Button>(Resource.Id.btnHelpCustom);
                btnHome.Click += delegate
                {
                    var intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };

                btnHelpCustom.Click += delegate
                {
                    var intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };
            }

            var hotelNameValue = FindViewById<TextView>(Resource.Id.txtHotelNameValue);
            var image = FindViewById<ImageView>(Resource.Id.imgvwHotel);
            var txtcheckInDate = FindViewById<TextView>(Resource.Id.txtStayNight);
            var txtcheckOutDate = FindViewById<TextView>(Resource.Id.txtEndNight);
            // Selected_hotel and selected_item must be set before this screen opens. If either is
            // null, it throws here or at the star lookup.
            hotelNameValue.Text = GlobalVariables.Selected_hotel.HotelName;

            // The dates are shown exactly as stored in GlobalVariables, with a space prefixed and
            // no parsing or formatting.
            txtcheckInDate.Text = " " + GlobalVariables.currentDate1;
            txtcheckOutDate.Text = " " + GlobalVariables.currentDate2;

            // The downloads run off the UI thread, which may not use the network, and the bitmap
            // is set back on it.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try {
                    string path = GlobalVariables.Selected_hotel.Image;
                    URL HotelImage = new URL(path);
                    // Rebuilding through the multi-part java.net.URI constructor quotes characters
                    // that are illegal in a URI. For example, a space in the path becomes %20
                    // before the stream is opened.
                    URI HotelImageUrl = new URI(HotelImage.Protocol, 
                  HotelImage.UserInfo, 
                  HotelImage.Host, 
                  HotelImage.Port, 
                  HotelImage.Path, 
                  HotelImage.Query, 
                  HotelImage.Ref);
                          HotelImage = HotelImageUrl.ToURL();

                    // A failure anywhere in this block falls back to the not-found image.
                    using (var stream = HotelImage.OpenStream())
                    {
                        // DecodeStream returns null when the data is not a decodable image. That
                        // leaves the view empty without reaching the fallback.
                        Bitmap bitmap1 = BitmapFactory.DecodeStream(stream);
                        RunOnUiThread(() => image.SetImageBitmap(bitmap1));
                    }
                }
                catch {
                    // The fallback download has its own guard: when it fails too, the image stays
                    // empty.
                    try {
                        URL url = new URL("http://www.images.example/Graphics/image-not-found.jpg");
                        using (var stream = url.OpenStream())
                        {
                            Bitmap bitmap = BitmapFactory.DecodeStream(stream);
                            RunOnUiThread(() => image.SetImageBitmap(bitmap));
                        }
                    }
                    catch {
                    }
                }
            });
            
            // The default is 5, so a StarRating that matches none of the names below, or is null,
            // shows five stars. For example, "ThreeStar" gives 3.
            int totalstars = 5;   
            if (GlobalVariables.selected_item.StarRating == "OneStar")
            {
                totalstars = 1;
            }
            else if (GlobalVariables.selected_item.StarRating == "TwoStar")
            {
                totalstars = 2;
            }
            else if (GlobalVariables.selected_item.StarRating == "ThreeStar")
            {
                totalstars = 3;
            }
            else if (GlobalVariables.selected_item.StarRating == "FourStar")
            {
                totalstars = 4;
            }
           
            
            else if (GlobalVariables.selected_item.StarRating == "FiveStar")
            {
                totalstars = 5;
            }
            ImageView star1 = (ImageView)this.FindViewById(Resource.Id.star_oneConfirm);
            ImageView star2 = (ImageView)this.FindViewById(Resource.Id.star_twoConfirm);
            ImageView star3 = (ImageView)this.FindViewById(Resource.Id.star_threeConfirm);
            ImageView star4 = (ImageView)this.FindViewById(Resource.Id.star_fourConfirm);
            ImageView star5 = (ImageView)this.FindViewById(Resource.Id.star_fiveConfirm);

            // Stars are only made visible here, never hidden. For 3, star1 to star3 are set
            // Visible, and star4 and star5 keep the visibility set in the layout.
            if (totalstars == 1)
            {
                star1.Visibility = ViewStates.Visible;
            }
            else if (totalstars == 2)
            {
                star1.Visibility = ViewStates.Visible;
                star2.Visibility = ViewStates.Visible;
            }
            else if (totalstars == 3)
            {
                star1.Visibility = ViewStates.Visible;
                star2.Visibility = ViewStates.Visible;
                star3.Visibility = ViewStates.Visible;
            }
            else if (totalstars == 4)
            {
                star1.Visibility = ViewStates.Visible;
                star2.Visibility = ViewStates.Visible;
                star3.Visibility = ViewStates.Visible;
                star4.Visibility = ViewStates.Visible;
            }
            else if (totalstars == 5)
            {
                star1.Visibility = ViewStates.Visible;
                star2.Visibility = ViewStates.Visible;
                star3.Visibility = ViewStates.Visible;
                star4.Visibility = ViewStates.Visible;
                star5.Visibility = ViewStates.Visible;
            }
            var txtAddress = FindViewById<TextView>(Resource.Id.txtAddress);
            var txtPhone = FindViewById<TextView>(Resource.Id.txtPhone);

            var btnContinue = FindViewById<Button>(Resource.Id.btnContinue);

            var txtTotalPrice = FindViewById<TextView>(Resource.Id.txtTotalPrice);
            // DisplayPrice must contain at least one newline; with no newline priceParts[1]
            // throws IndexOutOfRangeException.
            string[] priceParts = GlobalVariables.DisplayPrice.Split('\n');

            // For a DisplayPrice of USD, a newline, then 120.00, the parts are "USD" and "120.00",
            // shown as "USD 120.00" after the label. Anything after a second newline is dropped.
            txtTotalPrice.Text = "Grand Total\t\t\t\t\t\t" + priceParts[0] + " " + priceParts[1];

            // The CRLF puts the confirmation number on its own line under the label.
            txtPhone.Text = "Confirmation Number " +"\r\n"+ GlobalVariables.confirmationNo;

            btnContinue.Click += delegate
            {
                // SetFlags leaves NoAnimation as the only flag. This screen is not finished, so it
                // stays in the back stack beneath the new search page.
                var intent = new Intent(this, typeof(HotelSearchPage));
                intent.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(intent);

                OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
            };

        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            // Unlike the flight screens, the back key here resets nothing in GlobalVariables. It
            // opens HotelSearchPage as Continue does and returns true, so the default back
            // handling that would finish this screen does not run.
            if (keyCode == Keycode.Back)
            {
               

                var intent = new Intent(this, typeof(HotelSearchPage));
                intent.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                return true;

            }
            return base.OnKeyDown(keyCode, e);
        }
    }


    /// <summary>
    /// Plain data holder for one hotel's name, currency, description, image path, star rating,
    /// price and index. The empty constructor leaves the strings null and the numbers at zero.
    /// </summary>
    public class element
    {
        public string HotelName { get; set; }
        public string Currency { get; set; }
        public string HotelDesc { get; set; }
        public string ImgPath { get; set; }
        public string StarRating { get; set; }
        public decimal Price { get; set; }
        public int ResIndex { get; set; }


        public element()
        { }
    }


}
