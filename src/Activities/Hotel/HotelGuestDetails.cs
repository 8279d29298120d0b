/*
 * Builds the hotel guest-details screen. The top shows the chosen hotel's name, image, star
 * rating, dates and price. Below it is one card per room, with a name row for every adult and
 * child and contact rows for the first guest of room 1. On Submit the code walks the cards by
 * child position to build GlobalVariables.guestlist and checks names, mobile and email with
 * regular expressions. If every check passes, it stores the lead guest in a local SQLite table and
 * opens HotelGuestDetailsDisplay. The same table feeds the lead's first-name autocomplete, and
 * CreateDataBaseSetup runs in OnCreate before any of this, so the table exists before it is read
 * or written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using selteDor.Activities.CustomerCare;
using selteDor.App_Code;
using selteDor.BeltaraHotelService;
using Mono.Data.Sqlite;
using System.IO;
using System.Text.RegularExpressions;

namespace selteDor.Activities.Hotel
{
	[Activity (Label = "Hotel")]
	public class HotelGuestDetails : Activity
	{
		ScrollView scrolls;
		LinearLayout paxdetails, outer;
		LinearLayout paxdetails1, outer1, baselayout;
		TableLayout t1, t2, t3, t, tc;
		TableRow tr1, tr2, tr3, tr;
		Button submit;
		TextView roomno, guestno, name, mbl, email, star, plus, v, grtotal, pricetotal;
		/// <summary>
		/// FirstName (below), LastName, Code, Number and EmailId end up as the lead guest's
		/// controls and are read directly by Submit, SaveData and the autocomplete. firstname and
		/// lastname are reassigned for every other guest and finally refer to the last guest row
		/// built.
		/// </summary>
		EditText firstname, lastname, LastName, Number, Code, EmailId;
		AutoCompleteTextView FirstName;
		/// <summary>
		/// Characters needed before suggestions load; with 3, the database query fires when the
		/// lead first name reaches its third character.
		/// </summary>
		int keyCount=3;
		Spinner titledrop;
		/// <summary>
		/// These static strings are set during Submit validation to the values last checked. The
		/// two name strings end as the last guest's names, while eMailString and AdultMobileNumber
		/// come only from the lead guest. Being static, they outlive this activity instance.
		/// </summary>
		public static string eMailString;
		public static string fNameString;
		public static string lNameString;
		public static string AdultMobileNumber;
		/// <summary>
		/// Backs the first-name autocomplete adapter, so the list has to live on after
		/// loadPaxAutoData returns.
		/// </summary>
		List<string> savedFirstNames = new List<string>();
		/// <summary>
		/// Stays 0 until the first suggestion load and is then 1. Because of it, the query and the
		/// ItemClick subscription happen once per activity instance.
		/// </summary>
		int suggestionsLoaded=0;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Registers this instance in the shared activity list kept in GlobalVariables.
			GlobalVariables.activities.Add (this);

            // RequestWindowFeature has to come before SetContentView, because Android rejects
            // feature requests once content is set. The custom title layout and its buttons are
            // wired only when the feature was granted.
            bool customTitle = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.GuestHotel);
         
            if (customTitle)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.CustomTitle);

                Button backbutton = FindViewById<Button>(Resource.Id.Button01);
                Button helpbutton = FindViewById<Button>(Resource.Id.Button02);

                // Starts TravelForceLiveMainPage as a new activity rather than finishing this one,
                // so this screen stays on the back stack beneath it.
                backbutton.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Layout.slide1, Resource.Layout.slideout1);
                };
                helpbutton.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Layout.slide1, Resource.Layout.slideout1);
                };
            }

			// The scrolling form built in the rest of OnCreate is inserted into this inflated
			// layout at the very end.
			LinearLayout fp1 = FindViewById<LinearLayout>(Resource.Id.linearLayout1);


			// Runs before the form is built, so the PaxDetails table exists before the
			// autocomplete query or SaveData can reach it.
			CreateDataBaseSetup();
					
			// These layout parameter objects are shared. fwrap is reused by every room card,
			// fwrapv by every guest block after the lead, and wwrap centres the Submit button with
			// a 5-pixel margin.
			var fparams = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.FillParent);
			fparams.SetMargins (2, 5, 2, 5);
			var fwrap = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);
			fwrap.SetMargins (2, 5, 2, 5);
			var fwrapv = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);
			fwrapv.SetMargins (1, 1, 1, 1);
			var wfwrap = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
			var wwrap = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.WrapContent, LinearLayout.LayoutParams.WrapContent);
			wwrap.SetMargins (5, 5, 5, 5);
			wwrap.Gravity = GravityFlags.CenterHorizontal;
			var tv_params = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);

			scrolls = new ScrollView (this);
			scrolls.SetBackgroundResource (Resource.Drawable.Background);
			baselayout = new LinearLayout (this);
			baselayout.Orientation = Orientation.Vertical;
			baselayout.SetBackgroundResource (Resource.Drawable.Background);
			baselayout.LayoutParameters = fparams;
			baselayout.SetPadding(2,5,2,5);

			TextView HotelName=FindViewById<TextView>(Resource.Id.hotelname);
			ImageView HotelImage=FindViewById<ImageView>(Resource.Id.hotelimage);
			TextView Checkin=FindViewById<TextView>(Resource.Id.checkin);
			TextView Checkout=FindViewById<TextView>(Resource.Id.checkout);
			HotelName.Text=GlobalVariables.Selected_hotel.HotelName;
			Checkin.Text=" "+ GlobalVariables.currentDate1;
			Checkout.Text=" " +GlobalVariables.currentDate2;

			
			// The downloads run off the UI thread, which may not use the network, and the bitmap
			// is set back on it. When the not-found image fails as well, the image stays empty.
			ThreadPool.QueueUserWorkItem(_ =>
			{
				try
				{
					Java.Net.URL url = new Java.Net.URL(GlobalVariables.Selected_hotel.Image);
					Java.Net.URI uri = new Java.Net.URI(url.Protocol, url.UserInfo, url.Host, url.Port, url.Path, url.Query, url.Ref);
					url = uri.ToURL();

					using (var stream = url.OpenStream())
					{
						Bitmap bmp = global::Android.Graphics.BitmapFactory.DecodeStream(stream);
						RunOnUiThread(() => HotelImage.SetImageBitmap(bmp));
					}
				}
				catch
				{
					try
					{
						Java.Net.URL url = new Java.Net.URL("http://www.tbunker.com.au/Graphics/image-not-found.jpg");
						using (var stream = url.OpenStream())
						{
							Bitmap bmp = global::Android.Graphics.BitmapFactory.DecodeStream(stream);
							RunOnUiThread(() => HotelImage.SetImageBitmap(bmp));
						}
					}
					catch
					{
					}
				}
			});


			// Maps the StarRating text to a count. Any value not listed, null included, keeps the
			// default of 5.
			int rating = 5;
			
			if (GlobalVariables.selected_item.StarRating == "OneStar"){
				rating = 1;
			}else if (GlobalVariables.selected_item.StarRating == "TwoStar"){
				rating = 2;

			}else if(GlobalVariables.selected_item.StarRating == "ThreeStar"){
				rating = 3;

			}else if(GlobalVariables.selected_item.StarRating == "FourStar"){
				rating = 4;

			}else if (GlobalVariables.selected_item.StarRating == "FiveStar"){
				rating = 5;

			}


			ImageView one=this.FindViewById (Resource.Id.Star1) as ImageView;
			ImageView two=this.FindViewById (Resource.Id.Star2) as ImageView;
			ImageView three=this.FindViewById (Resource.Id.Star3) as ImageView;
			ImageView four=this.FindViewById (Resource.Id.Star4) as ImageView;
			ImageView five=this.FindViewById (Resource.Id.Star5) as ImageView;
		
				
			// Only turns stars on, the first rating of them. For example, rating 3 makes Star1 to
			// Star3 visible and leaves Star4 and Star5 as the layout set them.
			if (rating==1){
				one.Visibility=ViewStates.Visible;
				
			}
			else if (rating==2){
				one.Visibility=ViewStates.Visible;
				two.Visibility=ViewStates.Visible;
				
			}
			else if (rating==3){ 
				one.Visibility=ViewStates.Visible;
				two.Visibility=ViewStates.Visible;
				three.Visibility=ViewStates.Visible;
				
			}
			else if(rating==4){
				one.Visibility=ViewStates.Visible;
				two.Visibility=ViewStates.Visible;
				three.Visibility=ViewStates.Visible;
				four.Visibility=ViewStates.Visible;
				
			}
			else if(rating==5){
				one.Visibility=ViewStates.Visible;
				two.Visibility=ViewStates.Visible;
				three.Visibility=ViewStates.Visible;
				four.Visibility=ViewStates.Visible;
				five.Visibility=ViewStates.Visible;
				
			}


			TableRow totalrow = FindViewById<TableRow>(Resource.Id.tableRow2);
			totalrow.SetPadding (5, 5, 5, 5);
			grtotal = FindViewById<TextView>(Resource.Id.textView1);
			grtotal.SetTextColor (Color.White);
			pricetotal = FindViewById<TextView>(Resource.Id.textView2);
			pricetotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 15);
			grtotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 15);
			pricetotal.SetTextColor (Color.White);
			// DisplayPrice must hold at least one newline; its first two lines are shown joined by
			// a space, so "X\nY" becomes "X Y". With no newline, price[1] throws
			// IndexOutOfRangeException.
			string[] price = GlobalVariables.DisplayPrice.Split ('\n');
			grtotal.Text = "Grand Total\t\t\t\t";
			grtotal.Gravity = GravityFlags.Left;
			pricetotal.Text = price [0] + " " + price [1];
			pricetotal.Gravity = GravityFlags.Right;
			pricetotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
			// Number of rooms requested. RoomGuest needs an entry for each room, since room k
			// reads RoomGuest[k].
			int roomcount = GlobalVariables.hReq.NoOfRooms;
			
			// Card for room 1. Its children end as room title at 0, divider at 1, lead guest block
			// at 2, then further adults and then children. Submit depends on this exact order.
			paxdetails = new LinearLayout (this);
			paxdetails.Orientation = Orientation.Vertical;
			paxdetails.SetBackgroundColor (Color.White);
			paxdetails.LayoutParameters = fwrap;
			paxdetails.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.hotelroom));
			paxdetails.SetPadding(5,5,5,5);
			
			outer = new LinearLayout (this);
			outer.Orientation = Orientation.Vertical;
			outer.LayoutParameters = fwrap;
			outer.SetPadding(5,5,5,5);
			
			roomno = new TextView (this);
			roomno.SetTextColor (Color.Rgb (1, 103, 166));
			roomno.Text = "Room 1";
			roomno.TextSize = 18;
			roomno.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
			roomno.Gravity = GravityFlags.Left;

			v = new TextView (this);
			v.SetBackgroundColor (Color.DarkGray);
			v.SetHeight (2);
			v.SetPadding (0, 0, 0, 0);
			
			
			// The lead guest block is the only one with mobile and email rows. Its label contains
			// "Adult", which Submit uses to set the guest type.
			guestno = new TextView (this);
			guestno.SetTextColor (Color.Rgb (1, 103, 166));
			guestno.Text = "Guest 1-Adult(Lead Passenger)";
			guestno.SetTypeface (Typeface.Default, TypefaceStyle.Normal);
			guestno.SetPadding(5,5,5,5);


			t1 = new TableLayout (this);
			tr1 = new TableRow (this);
			
			name = new TextView (this);
			name.SetTextColor (Color.Black);
			name.Text = "Name";
			
			star = new TextView (this);
			star.SetTextColor (Color.Red);
			star.Text = "*";
			star.SetPadding (0, 0, 5, 0);
			
			// Inflating with tr1 as parent and attachToRoot false only lends the parent's layout
			// parameters. The spinner is added to the row by hand below.
			titledrop = (Spinner)LayoutInflater.From (this).Inflate (Resource.Layout.SpinnerLayout, tr1, false);
			
			titledrop.SetPadding (3, 3, 3, 3);
			
			var adapter = ArrayAdapter.CreateFromResource (this, Resource.Array.Titles, Android.Resource.Layout.SimpleSpinnerItem);
			adapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			
			titledrop.Adapter = adapter;
			
			FirstName = (AutoCompleteTextView)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout, tr1, false);
			FirstName.SetWidth (55);
			FirstName.SetLines (2);
			FirstName.SetSingleLine (false);
			FirstName.SetPadding (3, 3, 3, 3);
			FirstName.SetHeight (36);
			
			FirstName.Gravity = GravityFlags.CenterVertical;
			FirstName.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
			FirstName.Hint = "First Name";
			FirstName.SetHintTextColor (Color.Gray);
			
			LastName = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr1, false);
			LastName.SetWidth (55);
			LastName.SetLines (2);
			LastName.SetSingleLine (false);
			LastName.SetPadding (3, 3, 3, 3);
			LastName.SetHeight (36);
			LastName.Gravity = GravityFlags.CenterVertical;
			LastName.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
			LastName.Hint = "Last Name";
			LastName.SetHintTextColor (Color.Gray);
			
			// Submit relies on the row order name, star, title spinner, first name, last name,
			// reading indices 2, 3 and 4.
			tr1.AddView (name);
			tr1.AddView (star);
			tr1.AddView (titledrop);
			tr1.AddView (FirstName);
			tr1.AddView (LastName);
			t1.AddView (tr1);
			
			t2 = new TableLayout (this);
			tr2 = new TableRow (this);
			
			mbl = new TextView (this);
			mbl.SetTextColor (Color.Black);
			mbl.Text = "Mobile";
			
			star = new TextView (this);
			star.SetTextColor (Color.Red);
			star.Text = "*";
			star.SetPadding (0, 0, 4, 0);
			
			plus = new TextView (this);
			plus.SetTextColor (Color.Black);
			plus.Text = "+";
			plus.SetPadding (0, 0, 0, 0);
			
			Code = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr1, false);
			
			Code.SetWidth (40);
			Code.SetPadding (3, 3, 3, 3);
			Code.SetHeight (24);
			Code.Gravity = GravityFlags.CenterVertical;
			Code.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
			Code.Hint = "CC";
			Code.SetHintTextColor (Color.Gray);
			
			Number = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr2, false);
			
			Number.SetWidth (90);
			Number.SetPadding (3, 3, 3, 3);
			Number.SetHeight (24);
			Number.Gravity = GravityFlags.CenterVertical;
			Number.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
			Number.Hint = "Mobile No.";
			Number.SetHintTextColor (Color.Gray);

			// Submit reads the country code at index 3 and the number at index 4 of this row, so
			// the label, star and plus must stay ahead of them.
			tr2.AddView (mbl);
			tr2.AddView (star);
			tr2.AddView (plus);
			tr2.AddView (Code);
			tr2.AddView (Number);
			t2.AddView (tr2);
			
			t3 = new TableLayout (this);
			tr3 = new TableRow (this);
			
			email = new TextView (this);
			email.SetTextColor (Color.Black);
			email.Text = "Email";
			
			star = new TextView (this);
			star.SetTextColor (Color.Red);
			star.Text = "*";
			star.SetPadding (0, 0, 7, 0);
			
			EmailId = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr3, false);
			EmailId.SetWidth (150);
			EmailId.SetLines (2);
			EmailId.SetSingleLine (false);
			EmailId.SetPadding (3, 3, 3, 3);
			EmailId.SetHeight (24);
			EmailId.Gravity = GravityFlags.CenterVertical;
			EmailId.SetTextSize (Android.Util.ComplexUnitType.Sp, 10);
			EmailId.Hint = "Email Id";
			EmailId.SetHintTextColor (Color.Gray);
			
			
			// Submit reads the email address from index 2 of this row.
			tr3.AddView (email);
			tr3.AddView (star);
			tr3.AddView (EmailId);

			t3.AddView (tr3);

			// The lead block's order is label, name table, mobile table, email table. Submit reads
			// these as children 0 to 3.
			outer.AddView (guestno);
			outer.AddView (t1);
			outer.AddView (t2);
			outer.AddView (t3);


            #region event
            // Only the lead guest's first name is hooked to the autocomplete; the other guests'
            // name fields get no suggestions.
            FirstName.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(firstname_textchanged);
            #endregion


			paxdetails.AddView (outer);

			// Room 1's remaining adults are numbered from 2, since the lead is adult 1. With
			// NoOfAdults 1 or 0 the loop does nothing, and room 1 still has the lead block.
			int n = GlobalVariables.hReq.RoomGuest [0].NoOfAdults;

			// With 3 adults, blocks labelled "Guest 2- Adult" and "Guest 3- Adult" follow the lead
			// block.
			for (int i = 2; i <= n; i++) {
				
				outer = new LinearLayout (this);
				outer.Orientation = Orientation.Vertical;
				outer.LayoutParameters = fwrapv;
				outer.SetPadding(5,1,5,1);
				
				guestno = new TextView (this);
				
				guestno.SetTextColor (Color.Rgb (1, 103, 166));
				guestno.Text = "Guest " + i.ToString () + "- Adult";
				guestno.SetTypeface (Typeface.Default, TypefaceStyle.Normal);
				guestno.SetPadding(5,0,5,0);

				t = new TableLayout (this);
				tr = new TableRow (this);
				
				name = new TextView (this);
				name.SetTextColor (Color.Black);
				name.Text = "Name";
				
				star = new TextView (this);
				star.SetTextColor (Color.Red);
				star.Text = "*";
				star.SetPadding (0, 0, 5, 0);
				
				titledrop = (Spinner)LayoutInflater.From (this).Inflate (Resource.Layout.SpinnerLayout, tr1, false);
				
				titledrop.SetPadding (3, 3, 3, 3);
				var adapter1 = ArrayAdapter.CreateFromResource (this, Resource.Array.Titles, Android.Resource.Layout.SimpleSpinnerItem);
				adapter1.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
				
				titledrop.Adapter = adapter1;
				
				firstname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
				firstname.SetWidth (55);
				firstname.SetLines (2);
				firstname.SetSingleLine (false);
				firstname.SetPadding (3, 3, 3, 3);
				firstname.SetHeight (24);
				firstname.Gravity = GravityFlags.CenterVertical;
				firstname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
				firstname.Hint = "First Name";
				firstname.SetHintTextColor (Color.Gray);
				
				lastname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
				lastname.SetWidth (55);
				lastname.SetLines (2);
				lastname.SetSingleLine (false);
				lastname.SetPadding (3, 3, 3, 3);
				lastname.SetHeight (24);
				lastname.Gravity = GravityFlags.CenterVertical;
				lastname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
				lastname.Hint = "Last Name";
				lastname.SetHintTextColor (Color.Gray);
				
				tr.AddView (name);
				tr.AddView (star);
				tr.AddView (titledrop);
				tr.AddView (firstname);
				tr.AddView (lastname);
				
				t.AddView (tr);
				
				outer.AddView (guestno);
				outer.AddView (t);
				
				paxdetails.AddView (outer);

			}
			
			// Child blocks come after all adults and fill their title spinner from Titles1 instead
			// of Titles.
			int n1 = GlobalVariables.hReq.RoomGuest [0].NoOfChild;
			for (int i = 1; i <= n1; i++) {
				
				outer = new LinearLayout (this);
				outer.Orientation = Orientation.Vertical;
				outer.LayoutParameters = fwrapv;
				outer.SetPadding(5,1,5,1);
				
				
				guestno = new TextView (this);
				
				guestno.SetTextColor (Color.Rgb (1, 103, 166));
				guestno.Text = "Child " + i.ToString ();
				guestno.SetTypeface (Typeface.Default, TypefaceStyle.Normal);
				guestno.SetPadding(5,5,5,5);
				
				tc = new TableLayout (this);
				tr = new TableRow (this);
				
				name = new TextView (this);
				name.SetTextColor (Color.Black);
				name.Text = "Name";
				
				star = new TextView (this);
				star.SetTextColor (Color.Red);
				star.Text = "*";
				star.SetPadding (0, 0, 5, 0);
				
				titledrop = (Spinner)LayoutInflater.From (this).Inflate (Resource.Layout.SpinnerLayout, tr1, false);
				
				titledrop.SetPadding (3, 3, 3, 3);
				var adapter2 = ArrayAdapter.CreateFromResource (this, Resource.Array.Titles1, Android.Resource.Layout.SimpleSpinnerItem);
				adapter2.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
				
				titledrop.Adapter = adapter2;
				
				firstname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
				firstname.SetWidth (55);
				firstname.SetSingleLine (false);
				firstname.SetLines (2);
				firstname.SetPadding (3, 3, 3, 3);
				firstname.SetHeight (24);
				firstname.Gravity = GravityFlags.CenterVertical;
				firstname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
				firstname.Hint = "First Name";
				firstname.SetHintTextColor (Color.Gray);
				
				lastname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
				lastname.SetWidth (55);
				lastname.SetSingleLine (false);
				lastname.SetLines (2);
				lastname.SetPadding (3, 3, 3, 3);
				lastname.SetHeight (24);
				lastname.Gravity = GravityFlags.CenterVertical;
				lastname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
				lastname.Hint = "Last Name";
				lastname.SetHintTextColor (Color.Gray);
				
				tr.AddView (name);
				tr.AddView (star);
				tr.AddView (titledrop);
				tr.AddView (firstname);
				tr.AddView (lastname);
				
				tc.AddView (tr);
				
				outer.AddView (guestno);
				outer.AddView (tc);
				
				paxdetails.AddView (outer);
			}
			
			// The title and divider are inserted at positions 0 and 1 only after the guests are
			// added, and before the room loop reassigns roomno and v. For example, 2 adults and 1
			// child give the children title, divider, lead, Guest 2, Child 1.
			paxdetails.AddView (roomno, 0);
			paxdetails.AddView (v, 1);
			baselayout.AddView (paxdetails, 0);

			// Builds rooms 2 onward, each read from RoomGuest[k] and labelled k + 1; with
			// roomcount 1 nothing runs. Each card is appended after room 1, so the cards sit in
			// room order at indices 0 to roomcount - 1 of baselayout.
			for (int k = 1; k < roomcount; k++) {


				v = new TextView (this);
				v.SetBackgroundColor (Color.DarkGray);
				v.SetHeight (2);
				v.SetPadding (0, 0, 0, 0);

				paxdetails1 = new LinearLayout (this);
				paxdetails1.Orientation = Orientation.Vertical;
				paxdetails1.SetBackgroundColor (Color.White);
				paxdetails1.LayoutParameters = fwrap;
				paxdetails1.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.hotelroom));
				paxdetails1.SetPadding(2,5,2,5);
			
				outer1 = new LinearLayout (this);
				outer1.Orientation = Orientation.Vertical;
				outer1.LayoutParameters = fwrap;
				outer1.SetPadding(2,5,2,5);
			
				roomno = new TextView (this);
				roomno.SetTextColor (Color.Rgb (1, 103, 166));
				roomno.Text = "Room " + (k + 1).ToString ();
				roomno.TextSize = 18;
				roomno.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				roomno.Gravity = (GravityFlags.Left);
				
				    n = GlobalVariables.hReq.RoomGuest [k].NoOfAdults;

				// Adults in later rooms are numbered from 1, and none of their blocks carry mobile
				// or email rows.
				for (int i = 1; i <= n; i++) {
					
					outer1 = new LinearLayout (this);
					outer1.Orientation = Orientation.Vertical;
					outer1.LayoutParameters = fwrapv;
					outer1.SetPadding(5,1,5,1);
					
					guestno = new TextView (this);
					
					guestno.SetTextColor (Color.Rgb (1, 103, 166));
					guestno.Text = "Guest " + i.ToString () + "- Adult";
					guestno.SetTypeface (Typeface.Default, TypefaceStyle.Normal);
					guestno.SetPadding(5,5,5,5);

					t = new TableLayout (this);
					tr = new TableRow (this);
					
					name = new TextView (this);
					name.SetTextColor (Color.Black);
					name.Text = "Name";
					
					star = new TextView (this);
					star.SetTextColor (Color.Red);
					star.Text = "*";
					star.SetPadding (0, 0, 5, 0);
					
					titledrop = (Spinner)LayoutInflater.From (this).Inflate (Resource.Layout.SpinnerLayout, tr1, false);
					
					titledrop.SetPadding (3, 3, 3, 3);
					
					var adapter3 = ArrayAdapter.CreateFromResource (this, Resource.Array.Titles, Android.Resource.Layout.SimpleSpinnerItem);
					adapter3.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
					
					titledrop.Adapter = adapter3;
					
					firstname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
					firstname.SetWidth (55);
					firstname.SetSingleLine (false);
					firstname.SetLines (2);
					firstname.SetPadding (3, 3, 3, 3);
					firstname.SetHeight (24);
					firstname.Gravity = GravityFlags.CenterVertical;
					firstname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
					firstname.Hint = "First Name";
					firstname.SetHintTextColor (Color.Gray);
					
					lastname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
					lastname.SetWidth (55);
					lastname.SetPadding (3, 3, 3, 3);
					lastname.SetLines (2);
					lastname.SetSingleLine (false);
					lastname.SetHeight (24);
					lastname.Gravity = GravityFlags.CenterVertical;
					lastname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
					lastname.Hint = "Last Name";
					lastname.SetHintTextColor (Color.Gray);
					
					tr.AddView (name);
					tr.AddView (star);
					tr.AddView (titledrop);
					tr.AddView (firstname);
					tr.AddView (lastname);
					
					t.AddView (tr);
					
					outer1.AddView (guestno);
					outer1.AddView (t);
					
					paxdetails1.AddView (outer1);
				}
				    n1 = GlobalVariables.hReq.RoomGuest [k].NoOfChild;
				for (int i = 1; i <= n1; i++) {
					
					outer1 = new LinearLayout (this);
					outer1.Orientation = Orientation.Vertical;
					outer1.LayoutParameters = fwrapv;
					outer1.SetPadding(5,1,5,1);

					
					guestno = new TextView (this);
					
					guestno.SetTextColor (Color.Rgb (1, 103, 166));
					guestno.Text = "Child " + i.ToString ();
					guestno.SetTypeface (Typeface.Default, TypefaceStyle.Normal);
					guestno.SetPadding(5,5,5,5);
					tc = new TableLayout (this);
					tr = new TableRow (this);
					
					name = new TextView (this);
					name.SetTextColor (Color.Black);
					name.Text = "Name";
					
					star = new TextView (this);
					star.SetTextColor (Color.Red);
					star.Text = "*";
					star.SetPadding (0, 0, 5, 0);
					
					titledrop = (Spinner)LayoutInflater.From (this).Inflate (Resource.Layout.SpinnerLayout, tr1, false);
					
					titledrop.SetPadding (3, 3, 3, 3);
					
					var adapter4 = ArrayAdapter.CreateFromResource (this, Resource.Array.Titles1, Android.Resource.Layout.SimpleSpinnerItem);
					adapter4.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
					
					titledrop.Adapter = adapter4;
					
					firstname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
					firstname.SetWidth (55);
					firstname.SetSingleLine (false);
					firstname.SetLines (2);
					firstname.SetPadding (3, 3, 3, 3);
					firstname.SetHeight (24);
					firstname.Gravity = GravityFlags.CenterVertical;
					firstname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
					firstname.Hint = "First Name";
					firstname.SetHintTextColor (Color.Gray);
					
					lastname = (EditText)LayoutInflater.From (this).Inflate (Resource.Layout.TextLayout1, tr, false);
					lastname.SetWidth (55);
					lastname.SetSingleLine (false);
					lastname.SetLines (2);
					lastname.SetPadding (3, 3, 3, 3);
					lastname.SetHeight (24);
					lastname.Gravity = GravityFlags.CenterVertical;
					lastname.SetTextSize (Android.Util.ComplexUnitType.Sp, 12);
					lastname.Hint = "Last Name";
					lastname.SetHintTextColor (Color.Gray);
					
					tr.AddView (name);
					tr.AddView (star);
					tr.AddView (titledrop);
					tr.AddView (firstname);
					tr.AddView (lastname);
					
					tc.AddView (tr);
					
					outer1.AddView (guestno);
					outer1.AddView (tc);
					
					paxdetails1.AddView (outer1);
				}
					// As for room 1, the title and divider go in front of the guest blocks, so the
					// guests start at index 2.
					paxdetails1.AddView (roomno, 0);
					paxdetails1.AddView (v, 1);
					baselayout.AddView (paxdetails1);
			}

			submit = new Button (this);
			submit.Text = "Submit";
			submit.TextSize = 18;
			submit.SetTextColor (Color.White);
			submit.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.Button));
			submit.Gravity = GravityFlags.CenterHorizontal;
			submit.LayoutParameters = wwrap;
			// The guest list is rebuilt from the views on every press, so pressing again after a
			// failed check starts from an empty list.
			submit.Click += delegate {


				
				GlobalVariables.guestlist = new List<WSGuest>();
				
				bool formvalidation = true;
			
				// baselayout holds one card per room followed by the Submit button and the link
				// row, which is why the loop runs over roomcount - 2 cards. For example, 3 rooms
				// give 5 children, and i runs from 0 to 2.
				roomcount = baselayout.ChildCount;
				// The trimmed text is written back into the fields, so both the checks and
				// SaveData, which reads Code and Number directly, see it. Setting FirstName.Text
				// also raises its TextChanged event, which can start the suggestion load.
				FirstName.Text=FirstName.Text.Trim();
				LastName.Text=LastName.Text.Trim();
				EmailId.Text=EmailId.Text.Trim();
				Code.Text=Code.Text.Trim();
				Number.Text=Number.Text.Trim();
					
				for(int i=0;i<roomcount-2;i++){
					LinearLayout room=baselayout.GetChildAt(i) as LinearLayout;
					int guestinroom=room.ChildCount;
					// Guest blocks start at index 2, after the room title and divider. Each block
					// becomes one WSGuest with a 1-based RoomIndex.
					for(int j=2;j<guestinroom;j++){
						WSGuest pax=new WSGuest();
						pax.RoomIndex=i+1;
						pax.LeadGuest=false;
						LinearLayout guest=room.GetChildAt(j) as LinearLayout;
						TextView text=guest.GetChildAt(0) as TextView;
						
						// The guest type comes from the label text: adult labels contain "Adult"
						// and child labels contain "Child".
						if(text.Text.Contains("Adult")){
							pax.GuestType=WSHotelGuestType.Adult;
						}
						if(text.Text.Contains("Child")){
							pax.GuestType=WSHotelGuestType.Child;
						}
						
						TableLayout line1=guest.GetChildAt(1) as TableLayout;
						TableRow field1=line1.GetChildAt(0) as TableRow;
						Spinner titleSpinner=field1.GetChildAt(2) as Spinner;
						// SelectedItem is the spinner's current entry, so a spinner nobody touched
						// gives its first title.
						pax.Title=titleSpinner.SelectedItem.ToString();
					
						TextView firstNameField=field1.GetChildAt(3) as TextView;
						pax.FirstName=firstNameField.Text;
						TextView lastNameField=field1.GetChildAt(4) as TextView;
						pax.LastName=lastNameField.Text;
						
						// Only room 1's first block is the lead guest, and only it has the mobile
						// and email tables at children 2 and 3.
						if(i==0 && j==2){
							pax.LeadGuest=true;
							TableLayout line2=guest.GetChildAt(2) as TableLayout;
							TableRow field2=line2.GetChildAt(0) as TableRow;
							string countrycode="0";
							string mobileno="0";
							TextView codeField=field2.GetChildAt(3) as TextView;
							countrycode=codeField.Text;
							TextView numberField=field2.GetChildAt(4) as TextView;
							mobileno=numberField.Text;
							pax.Countrycode=countrycode;
							pax.Phoneno=mobileno;
							// This is plain string concatenation of the trimmed country code and
							// number; "61" and "412345678" give "61412345678".
							string fullNumber=countrycode + mobileno;
							
							pax.Addressline1 = "asdfa";
							pax.Addressline2 = "asdfa";
							pax.Zipcode = "111111";
							pax.State = "test";
							pax.Country = "test";
							pax.Areacode = "0";
							
							TableLayout line3=guest.GetChildAt(3) as TableLayout;
							TableRow field3=line3.GetChildAt(0) as TableRow;
							TextView emailField=field3.GetChildAt(2) as TextView;
							pax.Email=emailField.Text;

							// Each failed check clears formvalidation and shows its own alert.
							// Show does not block, so checking carries on and several alerts can
							// stack up. The return in the OK delegate only leaves that delegate.
							if(pax.FirstName == ""){
								formvalidation = false;
								new AlertDialog.Builder (this)
									.SetTitle ("Alert")
										.SetMessage ("No field can be empty.")
											.SetNeutralButton ("OK", delegate {
											return;
										})
									.Show ();
							} else if (pax.FirstName != "") {
								
								fNameString=pax.FirstName;
								// The first name must be one letter followed by any mix of
								// letters, dots and spaces. "Jo Ann" passes, while ".Jo" and "J0"
								// fail.
								string firstname = "^[a-zA-Z]{1,1}[a-zA-Z. ]{0,}$";
								
								Regex reFirstname = new Regex (firstname);

								if (!reFirstname.IsMatch (fNameString)) {
									formvalidation = false;
									new AlertDialog.Builder (this)

										.SetTitle ("Alert")

											.SetMessage ("Enter a valid First Name.")

											.SetNeutralButton ("OK", delegate {
											return;
										})
											.Show ();
								}
							}
							
							
							if(pax.LastName == ""){
								formvalidation = false;
								new AlertDialog.Builder (this)
									.SetTitle ("Alert")
										.SetMessage ("No field can be empty.")
											.SetNeutralButton ("OK", delegate {
											return;
										})
									.Show ();
							} else if(pax.LastName != "") {
							
								lNameString=pax.LastName;
								// The last name needs two letters first, then letters, dots or
								// spaces. "Li" and "Le Roux" pass, while a one-letter "L" fails.
								string lastname = "^[a-zA-Z]{2,2}[a-zA-Z. ]{0,}$";

								Regex reLastname = new Regex (lastname);
								if (!reLastname.IsMatch (lNameString)) {
									formvalidation = false;
									new AlertDialog.Builder (this)

										.SetTitle ("Alert")

											.SetMessage ("Enter a valid Last Name.")

											.SetNeutralButton ("OK", delegate {
											return;
										})
											.Show ();
								}
							}
							
							
							// fullNumber is empty only when both the code and the number are
							// empty. If either part is filled, the value goes on to the numeric
							// check below.
							if(fullNumber == ""){
								formvalidation = false;
								new AlertDialog.Builder (this)
									.SetTitle ("Alert")
										.SetMessage ("No field can be empty.")
											.SetNeutralButton ("OK", delegate {
											return;
										})
									.Show ();
							}

							if(fullNumber !=""){

								AdultMobileNumber = fullNumber;
								

								double parsedNumber;
								// A valid number needs at least 8 characters and must be text
								// double.TryParse accepts. "9112345" fails on length (7
								// characters), and "61abc45678" fails the parse.
								bool isValid = double.TryParse(AdultMobileNumber,out parsedNumber);
								

								if (AdultMobileNumber.Length < 8 || !isValid )
								{
									
									formvalidation = false;
									
									new AlertDialog.Builder(this)
										.SetTitle("Alert")
											.SetMessage("Enter a valid Mobile number.")
												.SetNeutralButton("OK", delegate
								
									{
										return;
									})
										.Show();


								}

							}
							
							if(pax.Email == ""){
								formvalidation = false;
								new AlertDialog.Builder (this)
									.SetTitle ("Alert")
										.SetMessage ("No field can be empty.")
											.SetNeutralButton ("OK", delegate {
											return;
										})
									.Show ();

							}
							if (pax.Email !="") {

								eMailString=pax.Email;
								string pattern = @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";
								
								Regex reEmail = new Regex (pattern);
								
								if (!reEmail.IsMatch (eMailString)) 
								{
									formvalidation = false;
									
									new AlertDialog.Builder (this)

										.SetTitle ("Alert")

											.SetMessage ("Enter a valid Email address.")

											.SetNeutralButton ("OK", delegate {
											return;
										})
											.Show ();
								}
							}
						}
						// These name checks run for every guest, the lead included, using the same
						// patterns as above.
						if(pax.FirstName == ""){
							formvalidation = false;
							new AlertDialog.Builder (this)
								.SetTitle ("Alert")
									.SetMessage ("No field can be empty.")
										.SetNeutralButton ("OK", delegate {
										return;
									})
								.Show ();
						} else if(pax.FirstName != "") {
							
							fNameString=pax.FirstName;
							string firstname = "^[a-zA-Z]{1,1}[a-zA-Z. ]{0,}$";
							Regex reFirstname = new Regex (firstname);
							
							if (!reFirstname.IsMatch (fNameString)) {
								formvalidation = false;
								new AlertDialog.Builder (this)

									.SetTitle ("Alert")

										.SetMessage ("Enter a valid First Name.")

										.SetNeutralButton ("OK", delegate {
										return;
									})
										.Show ();
							}
						}
						
						
						if(pax.LastName == ""){
							formvalidation = false;
							new AlertDialog.Builder (this)
								.SetTitle ("Alert")
									.SetMessage ("No field can be empty.")
										.SetNeutralButton ("OK", delegate {
										return;
									})
								.Show ();
						}
							else if(pax.LastName != "") {
								
								lNameString=pax.LastName;
								string lastname = "^[a-zA-Z]{2,2}[a-zA-Z. ]{0,}$";
								
								Regex reLastname = new Regex (lastname);
								
								if (!reLastname.IsMatch (lNameString)) {
									formvalidation = false;
									new AlertDialog.Builder (this)
										
										.SetTitle ("Alert")
											
											.SetMessage ("Enter a valid Last Name.")
											
											.SetNeutralButton ("OK", delegate {
											return;
										})
											.Show ();
								}
							}
												
						// The guest is added whether or not its checks passed; only formvalidation
						// decides whether the screen moves on.
						GlobalVariables.guestlist.Add(pax);
					}}

				// SaveData handles its own database errors, so a failed save still leads on to
				// HotelGuestDetailsDisplay. By this point GlobalVariables.guestlist holds every
				// guest in room and block order.
				if(formvalidation){
					SaveData();
										
					Intent intent=new Intent(this,typeof(HotelGuestDetailsDisplay));
					intent.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intent);
					OverridePendingTransition(Resource.Layout.slide1,Resource.Layout.slideout1);
					}
				};
			
			// Link row below Submit. wfwrap's margins and gravity are changed after the
			// assignment, but tr5 holds that same object and has not been laid out yet.
			TableRow tr5 = new TableRow (this);
			tr5.LayoutParameters = wfwrap;
			wfwrap.SetMargins (5, 5, 5, 5);
			wfwrap.Gravity = GravityFlags.CenterHorizontal;
			tr5.Orientation = (Orientation.Horizontal);
			
			
			TextView new_hotel= new TextView(this);
			new_hotel.Text="Choose Another Hotel";
			new_hotel.SetTextSize(Android.Util.ComplexUnitType.Sp,12);
			new_hotel.SetTextColor(Color.Black);
			new_hotel.SetPadding(3,1,3,1);
			
			TextView new_search= new TextView(this);
			new_search.Text="New Search";
			new_search.SetTextSize(Android.Util.ComplexUnitType.Sp,12);
			new_search.SetTextColor(Color.Black);
			new_search.SetPadding(3,1,1,1);
			// ClearTop with NewTask brings up HotelSearchPage and, when it is already in the task,
			// finishes the activities above it. The orange text marks the tap.
			new_search.Click+=delegate{
				new_search.SetTextColor(Android.Graphics.Color.DarkOrange);
				Intent intent=new Intent(this,typeof(HotelSearchPage));
				intent.SetFlags(Android.Content.ActivityFlags.ClearTop|Android.Content.ActivityFlags.NewTask);
				StartActivity(intent);
				OverridePendingTransition(Resource.Layout.slide1,Resource.Layout.slideout1);
			};
				// Same navigation as New Search, but to CustomList.
				new_hotel.Click+=delegate{
				new_hotel.SetTextColor(Android.Graphics.Color.DarkOrange);
				Intent intent=new Intent(this,typeof(CustomList));
				intent.SetFlags(Android.Content.ActivityFlags.ClearTop|Android.Content.ActivityFlags.NewTask);
				StartActivity(intent);
				OverridePendingTransition(Resource.Layout.slide1,Resource.Layout.slideout1);
					};
			TextView line= new TextView(this);
			line.SetTextSize(Android.Util.ComplexUnitType.Sp,8);
			line.Text="|";
			line.SetTextColor(Color.Black);
			
			tr5.AddView(new_hotel,0);
			tr5.AddView(line,1);
			tr5.AddView(new_search,2);
			
			
			// Submit and the link row must stay the last two children of baselayout, because
			// Submit counts rooms as ChildCount - 2.
			baselayout.AddView (submit);
			baselayout.AddView (tr5);
			scrolls.AddView (baselayout);
			
			// Index 1 places the form after the first child of linearLayout1.
			fp1.AddView (scrolls, 1);
		}
		
		/// <summary>
		/// Suggestions load once, the first time the lead first name reaches keyCount characters.
		/// Only the prefix present at that moment is queried: typing "Ann" loads names starting
		/// with "Ann", and later changing the text to "Bob" loads nothing new.
		/// </summary>
		protected void firstname_textchanged(object sender, EventArgs arg)
		{
		
			if (FirstName.Text.Length >= keyCount && suggestionsLoaded==0) {
				
				loadPaxAutoData();
				suggestionsLoaded=1;
			}
			
		}
		
		
		
		/// <summary>
		/// Makes sure the PaxDetails table exists in the file test1 under the app's documents
		/// folder, creating the file when it is missing. OnCreate calls it, and it must run before
		/// SaveData and loadPaxAutoData.
		/// </summary>
		protected void CreateDataBaseSetup (){
			string dbpath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
			string path = System.IO.Path.Combine (dbpath, "test1");
			bool exists = File.Exists (path);
			if(exists==false){				
				SqliteConnection.CreateFile(path);                                     
				var conn=new SqliteConnection ("Data Source=" + path);		
				// On a newly created file the DROP finds nothing to remove before the CREATE. Each
				// statement opens and closes the connection around itself.
				string[] commands1 ={"DROP TABLE IF EXISTS PaxDetails",
				"CREATE TABLE PaxDetails (PaxId INTEGER PRIMARY KEY AUTOINCREMENT,Title VARCHAR(10),FName VARCHAR(200),LName VARCHAR(200), CountryCode Int, MobileNo VARCHAR(200), EmailId Varchar(200) , PaxType Varchar(20))"};
				foreach(string command in commands1)
				{
					
					using(var c = conn.CreateCommand()){
						c.CommandText=command;
						c.CommandType= System.Data.CommandType.Text;
						conn.Open();
						c.ExecuteNonQuery();	
						conn.Close();
					}
				}
			}else{
				// count(...) returns one row whether or not the table exists, so its value tells
				// the two cases apart.
				string query1 = "select count(type) from sqlite_master where type='table' and name='PaxDetails'";
				var conn = new SqliteConnection("Data Source=" + path);
        		SqliteCommand command1 = new SqliteCommand(query1, conn);
        		conn.Open();
        		SqliteDataReader reader = command1.ExecuteReader();
				
				// A zero count means the file exists without the table, so only the CREATE
				// statement is run.
				if (reader.Read() && reader.GetInt32(0) == 0)
				{
				
					var conn1=new SqliteConnection ("Data Source=" + path);		
						string[] commands1 ={"CREATE TABLE PaxDetails (PaxId INTEGER PRIMARY KEY AUTOINCREMENT,Title VARCHAR(10),FName VARCHAR(200),LName VARCHAR(200), CountryCode Int, MobileNo VARCHAR(200), EmailId Varchar(200) , PaxType Varchar(20))"};
						foreach(string command in commands1)
						{
							
							using(var c1 = conn.CreateCommand()){
								c1.CommandText=command;
								c1.CommandType= System.Data.CommandType.Text;
								conn1.Open();
								c1.ExecuteNonQuery();	
								conn1.Close();
							}
						}
				
				
				}
				// The reader is closed before the connection so the connection can be closed and
				// disposed.
				reader.Close();
				conn.Close();
				
				conn.Dispose();
			}
		}
		
		/// <summary>
		/// Stores the lead guest as one PaxDetails row unless a row with the same first name
		/// already exists. For example, with "Anna" saved, a later booking for "Anna" with a
		/// different last name leaves the table unchanged.
		/// </summary>
		private void SaveData()
		{
			string dbpath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);

			string path = System.IO.Path.Combine (dbpath, "test1");
			SqliteConnection m_dbConnection = new SqliteConnection("Data Source=" + path);
			
			// The duplicate check uses the FirstName field's text as Submit trimmed it. SQLite's =
			// compares case-sensitively by default, so "anna" and "Anna" count as different names.
			string sql="SELECT COUNT(*) FROM PaxDetails where Fname= @Fname";

			SqliteCommand command = new SqliteCommand (sql, m_dbConnection);
			command.Parameters.Add (new SqliteParameter("@Fname", FirstName.Text));
			try {
				m_dbConnection.Open ();
				int count = Convert.ToInt32 (command.ExecuteScalar ());

				command.Dispose ();
				// A count of 1 or more skips the insert entirely, and the finally block still
				// closes the connection.
				if (count == 0) {
 
				SqliteCommand m_dbCommandNew = new SqliteCommand();
				
				// guestlist[0] is the lead guest because room 1's first block is read first. The
				// country code and number are taken from the lead's own fields instead.
				SqliteParameter param = new SqliteParameter("@Title", GlobalVariables.guestlist[0].Title);
				m_dbCommandNew.Parameters.Add (param);
				param = new SqliteParameter("@Fname", GlobalVariables.guestlist[0].FirstName);
				m_dbCommandNew.Parameters.Add (param);
				param = new SqliteParameter("@Lname", GlobalVariables.guestlist[0].LastName);
				m_dbCommandNew.Parameters.Add (param);
				// CountryCode was declared Int, so SQLite's integer affinity turns a code such as
				// "061" into 61, and it is read back without the leading zero.
				param = new SqliteParameter("@CountryCode", Code.Text);
				m_dbCommandNew.Parameters.Add (param);
				param = new SqliteParameter("@MobileNo", Number.Text);
				m_dbCommandNew.Parameters.Add (param);
				param = new SqliteParameter("@EmailId", GlobalVariables.guestlist[0].Email);
				m_dbCommandNew.Parameters.Add (param);
				// Stores the enum name of the lead's guest type, for example "Adult".
				param = new SqliteParameter("@PaxType", GlobalVariables.guestlist[0].GuestType.ToString());
				m_dbCommandNew.Parameters.Add (param);
				string m_strSQLCommand = "insert into PaxDetails (Title, Fname, Lname, CountryCode, MobileNo, EmailId, PaxType) VALUES (@Title, @Fname, @Lname, @CountryCode, @MobileNo, @EmailId, @PaxType)";
				m_dbCommandNew.CommandText = m_strSQLCommand;
				m_dbCommandNew.Connection = m_dbConnection;	
				
				m_dbCommandNew.ExecuteNonQuery();
				
				
				m_dbConnection.Close();
				
				m_dbCommandNew.Dispose();
				}
			}
			catch (Exception ex) 
			{ 
				// Any database error is only written to the console, and the caller carries on as
				// though the save succeeded.
				Console.WriteLine (ex.StackTrace + " -- " + ex.Message);
			}
			finally
			{
			    // Closes the connection if it is still open and disposes it on every path,
			    // including the path where the insert was skipped.
			    if (m_dbConnection.State != System.Data.ConnectionState.Closed)
			    {
				 	m_dbConnection.Close();
				}
			m_dbConnection.Dispose();
			m_dbConnection = null;
			}
		
			
		}
		
		
		/// <summary>
		/// Queries PaxDetails for first names starting with the typed text and binds them to the
		/// lead's FirstName autocomplete. Picking a suggestion fills in the lead's last name,
		/// country code, email and mobile.
		/// </summary>
		protected void loadPaxAutoData(){
			string dbpath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.MyDocuments);
			
			string autodata = String.Empty;
			
			// At most 200 matches fit; entry i here belongs to entry i of savedFirstNames, so both
			// must be filled in the same order.
			List <string>[] PaxData = new List<string>[200];
			string path = System.IO.Path.Combine (dbpath, "test1");

			
			string sql = "select * from PaxDetails where Fname like @Fname";

			SqliteConnection conn = new SqliteConnection ("Data Source=" + path);
			
			SqliteDataReader reader;
			SqliteCommand command = new SqliteCommand (sql, conn);
			// The trailing % makes this a prefix match. SQLite LIKE ignores case for ASCII
			// letters, so "ann" also finds "Anna".
			command.Parameters.Add (new SqliteParameter("@Fname", FirstName.Text + "%"));
			
			try {
				conn.Open ();
				reader = command.ExecuteReader ();
				
				
				if (reader.HasRows == true) {
					int i = 0;
					while (reader.Read () == true) {
						// savedFirstNames is a field and is only ever added to, which is harmless
						// here because this method runs once per screen.
						savedFirstNames.Add (reader ["Fname"].ToString ());
						
						// Values are added as last name, country code, email, mobile, which is the
						// order ItemClick reads as indices 0 to 3.
						PaxData [i] = new List<string> ();
						PaxData [i].Add (reader ["Lname"].ToString ());
						PaxData [i].Add (reader ["CountryCode"].ToString ());
						PaxData [i].Add (reader ["EmailId"].ToString ());
						PaxData [i].Add (reader ["MobileNo"].ToString ());
						i++;
					}
					reader.Close ();
					reader.Dispose ();
					conn.Close ();
					conn.Dispose();
					if (conn.State!=System.Data.ConnectionState.Closed) {
						if(conn!=null){
							conn.Close();
							conn.Dispose();
							reader.Dispose();
							conn=null;
						}
					}
					if(conn!=null){
						conn.Dispose();
						conn=null;		
					}
				}
			} catch (Exception ex) {
			}	
			
			// The adapter filters savedFirstNames itself as the user keeps typing. A query with no
			// rows, or one that failed, leaves the list empty and shows no suggestions.
			ArrayAdapter<String> autoCompleteAdapter = new ArrayAdapter<String>(this, 
            		Resource.Layout.CustomAutocompleteLayout, savedFirstNames);
			FirstName.Adapter= autoCompleteAdapter;
            FirstName.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args) {
                try {
                FirstName.PerformCompletion();
                    // The saved details of the first entry whose name equals the chosen text are
                    // copied in; names shared by several rows always pick the earliest one. The
                    // loop is bounded by 200, and reading past the end of savedFirstNames throws,
                    // which the catch below absorbs, leaving the fields unchanged.
                    for(int i1=0;i1<200;i1++){

						// The comparison is exact, so it succeeds only when the field holds
						// precisely the saved name, which is the case after a suggestion has been
						// picked.
						if(savedFirstNames[i1]==FirstName.Text){
							LastName.Text=PaxData[i1][0];
							Code.Text=PaxData[i1][1];
							EmailId.Text=PaxData[i1][2];
							Number.Text=PaxData[i1][3];
							break;

							}
                 
						}
                }
                catch (Exception ex)
                {
                }
			};
			
		}
		
	}
}
