/*
 * Shows one hotel picked from a search result: its name, address, description, star icons, stay
 * dates, total price, facilities and attractions, with a strip of pictures. OnCreate reads
 * everything from the shared GlobalVariables, so the screen that starts it must already have
 * filled Response, Selected_Hotel_Index, Selected_hotel, selected_item and the two date strings.
 * Text fields are filled at once on the UI thread. Pictures are downloaded on a pool thread and
 * added to the LinearImage layout as each one arrives or fails. The title bar buttons lead home or
 * to help, and the room button opens HotelRoomDetails.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Graphics;
using selteDor.App_Code;
using Android.Net;
using Java.Net;
using System.Threading;
using Android.Views;
using Android.Text;

namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// Label sets the title shown for this activity; the custom title layout set below takes the
    /// place of the standard bar only when the window grants that feature.
    /// </summary>
    [Activity(Label = "Hotel")]
    public class HotelDetails : Activity
    {
        /// <summary>
        /// Room entries of the selected search result; here only the first entry is read, for the
        /// currency shown under the price.
        /// </summary>
        BeltaraHotelService.WSHotelRoomsDetails[] Details;
        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            // Each instance adds itself to the shared GlobalVariables.activities when it is created.
            GlobalVariables.activities.Add(this);

            // Android accepts window features only before content is added, so the request comes
            // before SetContentView; the returned flag tells whether the custom title can be used.
            bool customTitle = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.HotelDetails);
            // The Home and CC buttons belong to the custom title layout, so their click handlers
            // are wired only when the feature was granted.
            if (customTitle)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.custom_title);

                Button btnHome = FindViewById<Button>(Resource.Id.btnHome);
                Button btnCC = FindViewById<Button>(Resource.Id.btnCC);

                btnHome.Click += delegate
                {
                    // Starts the main page activity with a fade; this activity is not finished and
                    // stays on the back stack.
                    Intent i = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(i);
                    OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                };
                btnCC.Click += delegate
                  {
                      // Opens the customer care help screen with the same fade transition as the
                      // Home button.
                      Intent i = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                      StartActivity(i);
                      OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                  };
            }

            // Selected_Hotel_Index is treated as counting from 1, so an index of 3 reads
            // Result[2]; an index of 0 or one past the result count throws before any view is
            // filled.
            Details = GlobalVariables.Response.Result[GlobalVariables.Selected_Hotel_Index-1].RoomDetails;

            TextView txtAdd = FindViewById<TextView>(Resource.Id.txtHotelAdd);
            TextView txtName = FindViewById<TextView>(Resource.Id.txtHotelName);
            TextView txtCheckIn = FindViewById<TextView>(Resource.Id.txtCheckIn);
            TextView txtCheckOut = FindViewById<TextView>(Resource.Id.txtCheckOut);
            TextView txtPrice = FindViewById<TextView>(Resource.Id.txtPrice);
            TextView txtHotelFacilities = FindViewById<TextView>(Resource.Id.txtHotelFacilities);
            HorizontalScrollView hsView = FindViewById<HorizontalScrollView>(Resource.Id.scrollView1);
            TextView txtHotelDes = FindViewById<TextView>(Resource.Id.txtHotelDes);
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.LinearImage);
            TextView txtAttractions = FindViewById<TextView>(Resource.Id.txtAttractions);
            Button btnRoomDetails = FindViewById<Button>(Resource.Id.btnRoomDetails);

            LinearLayout HSvLayout = FindViewById<LinearLayout>(Resource.Id.llHsv);

            // Name, address and description come from Selected_hotel, while the stars and price
            // below come from selected_item, so both globals must describe the same hotel.
            txtName.Text = GlobalVariables.Selected_hotel.HotelName;
            // The width of 200 is in pixels, not dp, so the name wraps at a different visual width
            // on screens of different density.
            txtName.SetWidth(200);
            txtAdd.Text = GlobalVariables.Selected_hotel.Address;
            txtHotelDes.Text = GlobalVariables.Selected_hotel.Description;
            // Each named rating makes the first that many star images visible: OneStar shows
            // image3A, TwoStar adds image3B, and so on up to FourStar with image3D. Any other
            // string, null included, falls to the last branch and shows all five.
            if (GlobalVariables.selected_item.StarRating == "OneStar")
            {
                ImageView img1 = this.FindViewById(Resource.Id.image3A) as ImageView;
                img1.Visibility = ViewStates.Visible;
            }
            else if (GlobalVariables.selected_item.StarRating == "TwoStar")
            {
                ImageView img1 = this.FindViewById(Resource.Id.image3A) as ImageView;
                img1.Visibility = ViewStates.Visible;
                ImageView img2 = this.FindViewById(Resource.Id.image3B) as ImageView;
                img2.Visibility = ViewStates.Visible;
            }
            else if (GlobalVariables.selected_item.StarRating == "ThreeStar")
            {
                ImageView img1 = this.FindViewById(Resource.Id.image3A) as ImageView;
                img1.Visibility = ViewStates.Visible;
                ImageView img2 = this.FindViewById(Resource.Id.image3B) as ImageView;
                img2.Visibility = ViewStates.Visible;
                ImageView img3 = this.FindViewById(Resource.Id.image3C) as ImageView;
                img3.Visibility = ViewStates.Visible;
            }
            else if (GlobalVariables.selected_item.StarRating == "FourStar")
            {
                ImageView img1 = this.FindViewById(Resource.Id.image3A) as ImageView;
                img1.Visibility = ViewStates.Visible;
                ImageView img2 = this.FindViewById(Resource.Id.image3B) as ImageView;
                img2.Visibility = ViewStates.Visible;
                ImageView img3 = this.FindViewById(Resource.Id.image3C) as ImageView;
                img3.Visibility = ViewStates.Visible;
                ImageView img4 = this.FindViewById(Resource.Id.image3D) as ImageView;
                img4.Visibility = ViewStates.Visible;
            }
            else
            {
                ImageView img1 = this.FindViewById(Resource.Id.image3A) as ImageView;
                img1.Visibility = ViewStates.Visible;
                ImageView img2 = this.FindViewById(Resource.Id.image3B) as ImageView;
                img2.Visibility = ViewStates.Visible;
                ImageView img3 = this.FindViewById(Resource.Id.image3C) as ImageView;
                img3.Visibility = ViewStates.Visible;
                ImageView img4 = this.FindViewById(Resource.Id.image3D) as ImageView;
                img4.Visibility = ViewStates.Visible;
                ImageView img5 = this.FindViewById(Resource.Id.image3E) as ImageView;
                img5.Visibility = ViewStates.Visible;
            }

            // The dates are shown exactly as the globals hold them, with no parsing or formatting.
            txtCheckIn.Text = GlobalVariables.currentDate1;
            txtCheckOut.Text = GlobalVariables.currentDate2;

            var Guest_Details = GlobalVariables.Response.Result[GlobalVariables.Selected_Hotel_Index - 1].RoomGuestDetails;

            Decimal total;
            // The price is the one the result list computed for this hotel, over all the rooms.
            total = GlobalVariables.selected_item.Price;
            // N2 formats with group separators and two decimals in the current culture, so 1234.5
            // becomes 1,234.50 under an English culture; the first room's agent currency goes on
            // the next line. An empty room list throws here.
            txtPrice.Text = total.ToString("N2") + "\r\n" + Details[0].RoomRate.AgentCurrency;

            
            // The pictures are fetched off the UI thread, where Android allows no network access;
            // each view change is posted back to it.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Three cases pick the pictures: no URL list shows the single main Image in a 170
                // by 170 box, an empty list shows it filling the layout, and a non-empty list
                // tries each URL in turn.
                if (GlobalVariables.Selected_hotel.ImageUrls != null)
                {
                    if (GlobalVariables.Selected_hotel.ImageUrls.Length == 0)
                    {
                        ImageView roomImage = new ImageView(this);

                        // With the list present but empty, the main Image gets one view that fills
                        // the layout, with no margins.
                        LinearLayout.LayoutParams roomParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.FillParent);
                        roomParams.SetMargins(0, 0, 0, 0);
                        roomImage.LayoutParameters = roomParams;
           


                        // Any failure in building the URL, opening it or reading it lands in the
                        // catch, which shows the noimage1 placeholder instead.
                        try
                        {

                            URL url = new URL(GlobalVariables.Selected_hotel.Image);
                            Bitmap roomBitmap;
                            using (var stream = url.OpenStream())
                                roomBitmap = BitmapFactory.DecodeStream(stream);


                            // The bitmap is decoded here on the pool thread; only attaching it
                            // happens on the UI thread, so the view joins the layout after its
                            // download has finished.
                            RunOnUiThread(() =>
                            {
                                roomImage.SetImageBitmap(roomBitmap);
                                layout.AddView(roomImage);
                                roomImage.SetPadding(0, 0, 0, 0);
                                roomImage.SetBackgroundColor(Color.Black);
                                layout.SetBackgroundColor(Color.Black);
                            });

                        }
                        catch (Exception e)
                        {

                            RunOnUiThread(() =>
                            {
                                roomImage.SetImageResource(Resource.Drawable.noimage1);
                                layout.AddView(roomImage);
                                roomImage.SetPadding(0, 0, 0, 0);
                                roomImage.SetBackgroundColor(Color.Black);
                                layout.SetBackgroundColor(Color.Black);
                            });
                        }
                    }
                    else
                    {
                        // Pictures are appended in list order, each in its own view that fills the
                        // width and is 170 pixels tall, with 3 pixel margins left and right.
                        for (Int32 i = 0; i < GlobalVariables.Selected_hotel.ImageUrls.Length; i++)
                        {
                            ImageView roomImage = new ImageView(this);

                            LinearLayout.LayoutParams roomParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, 170);
                            roomParams.SetMargins(3, 0, 3, 0);
                            roomImage.LayoutParameters = roomParams;

                            // fetched becomes 1 only after an image has been fetched. A failure
                            // before that point leads to the fallback below.
                            Int32 fetched = 0;
                            try
                            {
                                string imageUrl = GlobalVariables.Selected_hotel.ImageUrls[i];
                                URL urlvalue = new URL(imageUrl);
                                // Rebuilding through the multi-part URI constructor quotes
                                // characters a URL may not carry, so a path such as /img/room
                                // 1.jpg becomes /img/room%201.jpg before the request is made.
                                URI uri1 = new URI(urlvalue.Protocol, urlvalue.UserInfo, urlvalue.Host, urlvalue.Port, urlvalue.Path, urlvalue.Query, urlvalue.Ref);
                         
                                 urlvalue = uri1.ToURL();


                                Bitmap roomBitmap;
                                using (var stream = urlvalue.OpenStream())
                                    roomBitmap = BitmapFactory.DecodeStream(stream);


                                RunOnUiThread(() =>
                                {
                                    roomImage.SetImageBitmap(roomBitmap);
                                    layout.AddView(roomImage);
                                    roomImage.SetPadding(0, 0, 0, 0);
                                    roomImage.SetBackgroundColor(Color.Black);
                                    layout.SetBackgroundColor(Color.Black);
                                });
                                fetched = 1;
                            }
                            catch
                            {
                                if (fetched == 1)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        roomImage.SetImageResource(Resource.Drawable.noimage1);
                                        layout.AddView(roomImage);
                                        roomImage.SetPadding(0, 0, 0, 0);
                                        roomImage.SetBackgroundColor(Color.Black);
                                        layout.SetBackgroundColor(Color.Black);
                                    });
                                }
                                // When this URL fails, the main Image is tried for the same slot.
                                // If that works, the break ends the loop, so any later URLs are
                                // not tried and the strip keeps the pictures added so far plus the
                                // main one.
                                if (fetched == 0)
                                {
                                    try
                                    {


                                        URL url = new URL(GlobalVariables.Selected_hotel.Image);
                                        Bitmap roomBitmap;
                                        using (var stream = url.OpenStream())
                                            roomBitmap = BitmapFactory.DecodeStream(stream);


                                        RunOnUiThread(() =>
                                        {
                                            roomImage.SetImageBitmap(roomBitmap);
                                            layout.AddView(roomImage);
                                            roomImage.SetPadding(0, 0, 0, 0);
                                            roomImage.SetBackgroundColor(Color.Black);
                                            layout.SetBackgroundColor(Color.Black);
                                        });
                                        break;

                                    }
                                    catch (Exception e)
                                    {

                                        // The main Image failed as well, so this slot gets the
                                        // placeholder and the loop goes on to the next URL.
                                        RunOnUiThread(() =>
                                        {
                                            roomImage.SetImageResource(Resource.Drawable.noimage1);
                                            layout.AddView(roomImage);
                                            roomImage.SetPadding(0, 0, 0, 0);
                                            roomImage.SetBackgroundColor(Color.Black);
                                            layout.SetBackgroundColor(Color.Black);
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                else 
                {
                    ImageView roomImage = new ImageView(this);

                    // Without any URL list only the main Image is shown, in a fixed box of 170 by
                    // 170 pixels.
                    LinearLayout.LayoutParams roomParams = new LinearLayout.LayoutParams(170, 170);
                    roomParams.SetMargins(3,0,3,0);
                    roomImage.LayoutParameters = roomParams;

                    try{
                        URL url = new URL(GlobalVariables.Selected_hotel.Image);
                        Bitmap roomBitmap;
                        using (var stream = url.OpenStream())
                            roomBitmap = BitmapFactory.DecodeStream(stream);


                        RunOnUiThread(() =>
                        {
                            roomImage.SetImageBitmap(roomBitmap);
                            layout.AddView(roomImage);
                            roomImage.SetPadding(0,0,0,0);
                            roomImage.SetBackgroundColor(Color.Black);
                            layout.SetBackgroundColor(Color.Black);
                        });

                    }
                    catch (Exception e)
                    {
                
                        // The placeholder takes the same place and black background that the
                        // downloaded picture would have had.
                        RunOnUiThread(() =>
                        {
                            roomImage.SetImageResource(Resource.Drawable.noimage1);
                            layout.AddView(roomImage);
                            roomImage.SetPadding(0, 0, 0, 0);
                            roomImage.SetBackgroundColor(Color.Black);
                            layout.SetBackgroundColor(Color.Black);
                        });
                    }
  
            

            

                }
            });
            // Each facility is prefixed with three spaces and a line break, so ["Pool","Gym"]
            // gives "   \r\nPool   \r\nGym" and the text opens on an empty line; an empty array
            // leaves the field blank.
            string facilities = "";
            for (Int32 i = 0; i < GlobalVariables.Selected_hotel.HotelFacilities.Length; i++)
            {
                facilities = facilities + "   \r\n" + GlobalVariables.Selected_hotel.HotelFacilities[i];
            }

            // Colour, a size of 10 dip and the sans serif face are set in code, overriding
            // whatever the layout gives this field.
            txtHotelFacilities.SetTextColor(Color.Black);
            txtHotelFacilities.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
            txtHotelFacilities.SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
            txtHotelFacilities.Text = facilities;

            //Attractions Text

            string Attractions = null;
            // c1 and c2 never change; they only select row 0 and row 1 of Attractions.
            int c1=0,c2=1;
            // Attractions holds two parallel rows: row 0 sets the count and row 1 gives the text
            // at the same position, so row 1 must be at least as long as row 0. The string starts
            // as null, which concatenation treats as empty, so [["Museum","Park"],["2 km","5 km"]]
            // gives "\r\nMuseum 2 km\r\nPark 5 km".
            for (Int32 i1 = 0; i1 < GlobalVariables.Selected_hotel.Attractions[0].Length; i1++)
            {
                Attractions = Attractions + "\r\n" + GlobalVariables.Selected_hotel.Attractions[c1][i1] + " " + GlobalVariables.Selected_hotel.Attractions[c2][i1];
            }
            txtAttractions.SetTextColor(Color.Black);
            txtAttractions.SetTextSize(Android.Util.ComplexUnitType.Dip, 10);
            txtAttractions.SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
            txtAttractions.Text = Attractions;

            btnRoomDetails.Click += (sender, e) =>
            {
                btnRoomDetails.Clickable = false;

                // Opens HotelRoomDetails, started with the NoAnimation flag and then given the
                // same fade transition as the title bar buttons.
                Intent i = new Intent(this,typeof(HotelRoomDetails));
                i.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(i);
                OverridePendingTransition(Resource.Animation.FadeIn, Resource.Animation.FadeOut);
                btnRoomDetails.Clickable = true;

            };
        }
    }
}
