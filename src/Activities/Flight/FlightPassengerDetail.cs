using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Net.NetworkInformation;
using selteDor.App_Code;
using System.Linq;
using Android.Graphics;
using System.IO;
using selteDor.LorraLor;
using Mono.Data.Sqlite;
using System.Data;
using System.Globalization;
using selteDor.Activities.CustomerCare;
using selteDor.Activities;   

namespace selteDor.Activities.Flight
{
    /// <summary>
    /// The activity is also the focus listener for its own input fields, which swap their
    /// background in OnFocusChange. Most of its state lives in instance fields filled during
    /// OnCreate. The field arrays, the contact statics and countrySlot are static, however, so they
    /// are shared with any other instance and stay set after this activity starts FlightPaxReview.
    /// </summary>
    [Activity(Label = "Flight Passanger")]
	public class FlightPassengerDetail : Activity, View.IOnFocusChangeListener	
	{
        /// <summary>
        /// File name of the SQLite database under the personal folder. CreateDataBaseSetup,
        /// SaveData and loadPaxAutoData each combine it with that folder, so all three reach the
        /// same file.
        /// </summary>
        private const string dbname = "CyvoVelDB";
        /// <summary>
        /// The ids from here down to 22 are passed to ShowDialog and matched by the switch in
        /// OnCreateDialog. Each must stay distinct, because Android keeps one created dialog per id
        /// and shows that same instance again on later calls.
        /// </summary>
        private const int Empty_field_Dialog_Id = 0;
        private const int Name_Dialog_Id = 1;
        private const int Mob_Dialog_Id = 2;
        private const int Email_Dialog_Id = 3;
        private const int DOB_Dialog_Id = 4;
        private const int DOB_adult_Dialog_ID = 5;
        private const int DOB_Infant_Dialog_Id = 6;
        private const int DOB_Child_Dialog_Id = 7;
        private const int PLEASEWAIT_DIALOG_ID = 8;
        private  const int DOBINVALID_Dialog_Id = 9;
        private const int ChildDOBFormat_InfantDOB_Dialog_Id = 10;
        private const int InfantFormat_ChildDOB_Dialog_Id = 11;
        private const int AdultFormat_AdultDOB_Dialog_Id = 12;
        private const int Mob_CC_Dialog_Id = 13;
        private const int DATE_DIALOG_ID = 14;
        private const int DATE_DIALOG_ID_1 = 15;
        private const int DATE_DIALOG_ID_2 = 16;
        private const int Address_Dialog_Id = 17;
        private const int PassportExp_Dialog_Id = 18;
        private const int PassportNum_Dialog_Id = 19;
        private const int Country_Dialog_Id = 20;
        private const int PassportExp_Dialog_Id_backend = 21;
        private const int DOB_adultFutureDate_Dialog_ID = 22;
        /// <summary>
        /// Computed once, when the activity object is constructed, from the passenger counts held
        /// in GlobalVariables. Every per-passenger array is sized with it, and OnCreate divides the
        /// extra charges by it, so it must be above zero: decimal division by zero throws.
        /// </summary>
        public int totalPax = GlobalVariables.adultCount + GlobalVariables.childCount + GlobalVariables.infantCount;
        /// <summary>
        /// Number of characters that must be typed into an adult first-name field before the
        /// saved-passenger lookup runs.
        /// </summary>
        private int keyCount = 3;
        private List<string> paxList = new List<string>();
        /// <summary>
        /// Validation results shared between Validate and its check helpers. Validate resets
        /// isMobileValid and isCCValid at its start, while isPassportExpValid is overwritten by
        /// every checkPassExp call.
        /// </summary>
        private bool isPassportExpValid = true;
        private bool isMobileValid = true;
        private bool isCCValid = true;

        public TextView tv;
        /// <summary>
        /// Only one e-mail, country code, mobile and address field exist; they are created with the
        /// first adult's rows and serve the whole booking.
        /// </summary>
        public EditText EmailId,LName,LastName,MobileNo, Address,PassportNumber,CCNo;
        public string strline;
        public WSSearchResponse response;
        private DateTime date;
        /// <summary>
        /// Stays null for a one-way result; OnCreate sets it to the first segment marked as a
        /// return segment, and every return-leg view below is built only when it is set.
        /// </summary>
        WSSegment returnSegment = null;
        public int selectedResult;
        public WSResult result;
        public WSFare adultFare, childFare;
        public WSPTCFare breakDown;
        public WSFare infantdFare;
        AutoCompleteTextView FirstName;
        public DateTime DOB;
        /// <summary>
        /// Captured by btnBook_Click from the e-mail field just before Validate runs, because
        /// Validate and the passenger builder read this static rather than the field itself.
        /// </summary>
        public static string eMailString;
        /// <summary>
        /// Set from the mobile field by btnBook_Click. Validate checks its length and digits and
        /// then prefixes the country code, so by the time passengers are built it holds the
        /// combined number.
        /// </summary>
        public static string AdultMobileNumber;
        /// <summary>
        /// Holds 0 until a lookup has run for the current text, then 1 until a first-name field is
        /// emptied. All adult first-name fields share this one flag.
        /// </summary>
        int paxLookupDone = 0;
        ProgressDialog dialog;
        /// <summary>
        /// Set by checkDOB, checkDOBFormatOnly and checkPassExp. Validate reads their combination
        /// to pick among the birth-date dialogs. isValidDateError is set only when checkDOB
        /// receives a passenger type other than adult, child or infant.
        /// </summary>
        bool isDOBinfanterror = false, isDOBchilderror = false,isValidDateError=false,isDOBFormatError=false,isDOBadulterror=false,isDOBfuturedate = false;
        TextView totalFare;
        /// <summary>
        /// Static per-passenger field arrays, all of length totalPax and indexed with adults first,
        /// then children, then infants. Index i in one array therefore belongs to the same
        /// passenger in the others.
        /// </summary>
        public static EditText[] FNameArray;
        public static EditText[] LNameArray;
        public static Spinner[] TitleArray;
        public static EditText[] DOBArray;
        /// <summary>
        /// Target of the calendar picker. ShowDialogCalender points it at the field whose icon was
        /// tapped, and OnDateSet writes the picked date into it. OnCreate gives it a placeholder
        /// EditText so that the early UpdateDisplayChildDob calls have a target.
        /// </summary>
        protected EditText _currentDOB;
        /// <summary>
        /// Passport expiry, number and country fields per passenger, indexed like FNameArray. In
        /// default-detail mode these hold EditTexts that are filled from GlobalVariables.ots and
        /// are not placed in the layout.
        /// </summary>
        protected EditText[] Country, PassportNo, PassportExp;
        /// <summary>
        /// Index of the country field whose picker is open. The field's click handler writes it and
        /// OnActivityResult reads it.
        /// </summary>
        protected static int countrySlot;
        /// <summary>
        /// Next slot for AddPaasport_Expiry_Country to fill. That method runs once per passenger,
        /// in adult, child, infant order, whenever the detailed form is shown, so the counter
        /// matches the passenger's overall index.
        /// </summary>
        int passCount = 0;

        /// <summary>
        /// Counts country picks made from the first passenger's field. OnActivityResult copies a
        /// pick to every country field only while this is still 0.
        /// </summary>
        int FirstTimeInvoke = 0;
        
        /// <summary>
        /// Builds the whole screen in order: window header, per-passenger arrays, flight summary
        /// and total fare, the book button, the SQLite table check, and then the adult, child and
        /// infant input rows. The arrays must exist before the rows are built, because each row
        /// stores its fields into them at the passenger's index.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
		{
            base.OnCreate(bundle);

            _currentDOB = new EditText(this);
            
            // Registers this activity in the shared list of activities held by GlobalVariables.
            GlobalVariables.activities.Add(this);

            //Setting header
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
			// The feature request just above has to come before this call, because Android rejects
			// window feature requests once content has been set.
			SetContentView(Resource.Layout.FlightPassengerDetail);
			
           
            // The custom header and its two buttons are wired only when the platform granted the
            // custom title; otherwise the header buttons are never looked up.
            if (customTitleSupported)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Header);
                Button btnMenu = FindViewById<Button>(Resource.Id.btn_menu);
                Button btnHelp = FindViewById<Button>(Resource.Id.btnHelp);
                Intent menu = new Intent(this, typeof(FlightSearch));
                // Menu only finishes this screen and returns to whatever is below it in the back
                // stack; the FlightSearch Intent built above is not started here.
                btnMenu.Click += (sender, e) =>
                {
                    this.Finish();
                };
                // Help replaces the menu Intent with one for the Help activity and starts it with
                // a slide animation.
                btnHelp.Click += delegate
                {
                    menu = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(menu);

                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                };
              
            }

            FNameArray = new EditText[totalPax];
            LNameArray = new EditText[totalPax];
            TitleArray = new Spinner[totalPax];
            DOBArray = new EditText[totalPax];
            Country = new EditText[totalPax];
            PassportExp = new EditText[totalPax];
            PassportNo = new EditText[totalPax];
            Display display = WindowManager.DefaultDisplay;
            // get the natural scale of the screen
            int scale = Convert.ToInt32(this.ApplicationContext.Resources.DisplayMetrics.Density);
            int text_box_width = display.Width;
            // Each name box gets half of the screen width left after 70 scaled pixels, less
            // another 25 scaled pixels. For example, a 480-pixel screen at scale 1 gives (480 -
            // 70) / 2 - 25 = 180 pixels.
            text_box_width = (((text_box_width - 70 * scale) / 2));
            text_box_width = text_box_width - 25 * scale;
            int width = Convert.ToInt32(scale);
            // Input height is 30 pixels per scale unit, so 60 pixels at scale 2.
            int height = Convert.ToInt32((30 * scale));
            // btnBook_Click fills this with each passenger's birth-date text, in the same
            // passenger order as the field arrays.
            GlobalVariables.DobArray = new string[totalPax];
            // The response and the selected result are read from GlobalVariables. The selected
            // result must already be set when this activity starts, because its segments and fares
            // are read right away.
            response = GlobalVariables.response;
            GlobalVariables.result = response.Result;
            result = GlobalVariables.fSelectedResult;
            
            // Tapping the date text finishes this screen (see txtSearch_Click); tapping the search
            // text starts a fresh FlightSearch.
            TextView txtSearch = FindViewById<TextView>(Resource.Id.txtDate);
            txtSearch.Click+=new System.EventHandler(txtSearch_Click);
            
            TextView txtNewSearch = FindViewById<TextView>(Resource.Id.txtSearch);
            txtNewSearch.Click += new System.EventHandler(txtNewSearch_Click);
            
            // The fare rule button hands this activity to a new FareRule in FareRuleOneWay.
            Button fareBtnoneway = FindViewById<Button>(Resource.Id.farerule);
            fareBtnoneway.Click+=new EventHandler(FareRuleOneWay);
            result = GlobalVariables.fSelectedResult;
            WSSegment[] segments = result.Segment;

            // Keeps the first segment whose SegmentIndicator is 2. When there is none,
            // returnSegment stays null and the screen is laid out as one-way.
            bool isfirstFound = true;
            for (int i = 0; i < segments.Length; i++)
            {
                if (segments[i].SegmentIndicator == 2)
                {
                    if (isfirstFound)
                    {
                        this.returnSegment = segments[i];
                        isfirstFound = false;
                    }
                }
            }

            TextView txtDate = FindViewById<TextView>(Resource.Id.innertxtDate);

            // A return trip shows both dates on two lines; a one-way trip shows only the first
            // date.
            if (this.returnSegment != null)
            {
                txtDate.Text = GlobalVariables.currentDate1 + " , \r\n" + GlobalVariables.currentDate2;
            }
            else
            {
                txtDate.Text = GlobalVariables.currentDate1;
            }

            // Sums base fare and taxes per passenger type in the agent's currency. Each breakdown
            // row's base fare, tax and fees are multiplied by AgentRoe, while WLCharge and the
            // markup are added after that conversion.
            decimal adultBaseFare = 0, childBaseFare = 0, infantBaseFare = 0, adultTax = 0, childTax = 0, infantTax = 0;
            // The result-level extra charges are spread evenly over all passengers. For example,
            // 30 in extra charges across 3 passengers gives a totalTransFee of 10, which the loop
            // adds back per passenger type.
            decimal otherfare = result.Fare.OtherCharges + result.Fare.ServiceTax + result.Fare.AdditionalTxnFee + result.Fare.AirTransFee;
            int adults = 0, children = 0, infants = 0;
            adults = 0; children = 0; infants = 0;
            decimal totalTransFee = otherfare / this.totalPax;
            string fareType = string.Empty, convertCurFrom = result.Fare.AgentCurrency;
            decimal agentRoe = result.Fare.AgentRoe; 
            // A result may hold several breakdown rows of one passenger type. Their amounts add
            // together, and each row counts only toward the total of its own type.
            for (int i = 0; i < result.FareBreakdown.Length; i++)
            {
                if (result.FareBreakdown[i].PassengerType == PassengerType.Adult)
                {
                    adults = adults + result.FareBreakdown[i].PassengerCount;
                    adultBaseFare = adultBaseFare + result.FareBreakdown[i].BaseFare * agentRoe;
                    // The fee share and markup are multiplied by adults, the running count of this type
                    // seen so far, not by this row's count. With a single adult row of count 2,
                    // the fee share adds 10 × 2 = 20 before the exchange rate is applied.
                    adultTax = adultTax + ((result.FareBreakdown[i].Tax + result.FareBreakdown[i].AdditionalTxnFee + result.FareBreakdown[i].AirlineTransFee + totalTransFee * adults) * agentRoe + result.FareBreakdown[i].WLCharge + result.FareBreakdown[i].AgentMarkUp * adults);
                }
                // Children and infants use the same sum as adults, each with its own running
                // count.
                if (result.FareBreakdown[i].PassengerType == PassengerType.Child)
                {
                    children = children + result.FareBreakdown[i].PassengerCount;
                    childBaseFare = childBaseFare + result.FareBreakdown[i].BaseFare * agentRoe;
                    childTax = childTax + ((result.FareBreakdown[i].Tax + result.FareBreakdown[i].AdditionalTxnFee + result.FareBreakdown[i].AirlineTransFee + totalTransFee * children) * agentRoe + result.FareBreakdown[i].WLCharge + result.FareBreakdown[i].AgentMarkUp * children);
                }
                if (result.FareBreakdown[i].PassengerType == PassengerType.Infant)
                {
                    infants = infants + result.FareBreakdown[i].PassengerCount;
                    infantBaseFare = infantBaseFare + result.FareBreakdown[i].BaseFare * agentRoe;
                    infantTax = infantTax + ((result.FareBreakdown[i].Tax + result.FareBreakdown[i].AdditionalTxnFee + result.FareBreakdown[i].AirlineTransFee + totalTransFee * infants) * agentRoe + result.FareBreakdown[i].WLCharge + result.FareBreakdown[i].AgentMarkUp * infants);
                }
            }
            // The displayed total is every type's base fare plus tax, less the discount on the
            // whole result.
            decimal tFare = (adultBaseFare + adultTax + childBaseFare + childTax + infantBaseFare + infantTax);
            tFare = tFare - result.Fare.Discount;
            LinearLayout linlayDisplayflights = FindViewById<LinearLayout>(Resource.Id.linlayoutDisplayFlights);
            #region one way flight code

            #region first row code
            // Row 1 of the summary holds the outbound flight number, its plane icon and arrow, and
            // the currency code in the centre; a return trip adds its own flight number and icons
            // on the right. The numeric view ids are what the RelativeLayout rules refer to, so
            // changing an id means changing every rule that names it.
            RelativeLayout r1 = new RelativeLayout(this);
			r1.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.FillParent,ViewGroup.LayoutParams.WrapContent);
			TextView tvFlightNoTop=new TextView(this);
			tvFlightNoTop.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
			tvFlightNoTop.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Bold);
			// The flight number shown is the first segment's airline code and flight number,
			// joined by a hyphen.
			tvFlightNoTop.Text= result.Segment[0].Airline.AirlineCode+"-"+result.Segment[0].FlightNumber;
			tvFlightNoTop.SetPadding(3,0,0,0);
			tvFlightNoTop.Id=112;
			RelativeLayout.LayoutParams rLayparam1=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			rLayparam1.AddRule(LayoutRules.AlignParentLeft);
			tvFlightNoTop.LayoutParameters=rLayparam1;

			ImageView imgleft=new ImageView(this);
			imgleft.Id=113;
			
			Bitmap imgleftBM=Android.Graphics.BitmapFactory.DecodeResource(Resources,Resource.Drawable.FlightImageLeft);
						
			imgleft.SetImageBitmap(imgleftBM);
			RelativeLayout.LayoutParams rlayparamimgleft=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			rlayparamimgleft.LeftMargin=2;
			// Places the plane icon just right of the flight number, whose id is 112.
			rlayparamimgleft.AddRule(LayoutRules.RightOf,112);
			rlayparamimgleft.AddRule(LayoutRules.CenterVertical);
			imgleft.LayoutParameters=rlayparamimgleft;


			ImageView imgright=new ImageView(this);
			imgright.Id=114;
			
			Bitmap imgrightBM=Android.Graphics.BitmapFactory.DecodeResource(Resources,Resource.Drawable.Arrowicon);
						
			imgright.SetImageBitmap(imgrightBM);
			RelativeLayout.LayoutParams rlayparamimgright=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			rlayparamimgright.LeftMargin=10;
			rlayparamimgright.AddRule(LayoutRules.RightOf,113);
			rlayparamimgright.AddRule(LayoutRules.CenterVertical);
			imgright.LayoutParameters=rlayparamimgright;
			// The outbound arrow opens the outbound stop details through StopDetailOneWay.
			imgright.Click+=new System.EventHandler(StopDetailOneWay);

			
			TextView tvCurrencyCode=new TextView(this);			
			RelativeLayout.LayoutParams rLayparam2=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			// The currency label is the agent currency, the same currency the fare loop converted
			// into with AgentRoe.
			tvCurrencyCode.Text=result.Fare.AgentCurrency;
			tvCurrencyCode.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
			rLayparam2.AddRule(LayoutRules.CenterHorizontal);
			rLayparam2.LeftMargin=12;
			tvCurrencyCode.Id=115;
			tvCurrencyCode.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Bold);
			tvCurrencyCode.LayoutParameters=rLayparam2;

	
			r1.AddView(tvFlightNoTop);
			r1.AddView(imgleft);
			r1.AddView(imgright);
			r1.AddView(tvCurrencyCode);
            int left = 0, right = 0;
            if (this.returnSegment != null)
            {
                TextView tvFlightNoTopReturn1 = new TextView(this);
                tvFlightNoTopReturn1.Id = 117;
                tvFlightNoTopReturn1.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
                tvFlightNoTopReturn1.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Bold);
                tvFlightNoTopReturn1.Text = this.returnSegment.Airline.AirlineCode + "-" + this.returnSegment.FlightNumber;
                RelativeLayout.LayoutParams rLayparamind1Return1 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                rLayparamind1Return1.LeftMargin = 12;
                // The return flight number sits left of its plane icon (118), which sits left of
                // the arrow (119), which is pinned to the right edge; the three therefore read
                // right to left from that edge.
                rLayparamind1Return1.AddRule(LayoutRules.LeftOf, 118);
                tvFlightNoTopReturn1.LayoutParameters = rLayparamind1Return1;

                ImageView imgleftindl1Return1 = new ImageView(this);
                imgleftindl1Return1.Id = 118;
                Bitmap imglindl1Return1 = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.FlightImageRight);
                imgleftindl1Return1.SetImageBitmap(imglindl1Return1);
                RelativeLayout.LayoutParams rlayerimgleftind1Return1 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                rlayerimgleftind1Return1.AddRule(LayoutRules.LeftOf, 119);
                rlayerimgleftind1Return1.AddRule(LayoutRules.CenterVertical);
                rlayerimgleftind1Return1.LeftMargin = 2;
                imgleftindl1Return1.LayoutParameters = rlayerimgleftind1Return1;

                ImageView imgrightindl1 = new ImageView(this);
                imgrightindl1.Id = 119;
                Bitmap imglrindl1 = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.Arrowicon);
                imgrightindl1.SetImageBitmap(imglrindl1);
                imgrightindl1.SetAdjustViewBounds(true);
                RelativeLayout.LayoutParams rlayerimgrightind1 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                rlayerimgrightind1.LeftMargin = 2;
                rlayerimgrightind1.RightMargin = 2;
                rlayerimgrightind1.AddRule(LayoutRules.AlignParentRight);
                imgrightindl1.LayoutParameters = rlayerimgrightind1;
                // left is the combined intrinsic width of the outbound plane and arrow images; the
                // rows below use it as the base for their right-hand margins.
                left = imgleft.Drawable.IntrinsicWidth + imgright.Drawable.IntrinsicWidth;
                // The return arrow opens StopDetail, which lists the segments after the outbound
                // ones.
                imgrightindl1.Click += new System.EventHandler(StopDetail);

                r1.AddView(tvFlightNoTopReturn1);
                r1.AddView(imgleftindl1Return1);
                r1.AddView(imgrightindl1);
            }

			// The rows are inserted at positions 0 to 3 of the flights container, so they come
			// first and in this order, ahead of any children the layout file already put there.
			linlayDisplayflights.AddView(r1,0);

			RelativeLayout r2 = new RelativeLayout(this);
			r2.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.FillParent,ViewGroup.LayoutParams.WrapContent);

			TextView tvDepartAirport = new TextView(this);
			tvDepartAirport.Id = 211;
            // The departure label uses the global Depart text only when the origin has a city
            // name; otherwise it shows the city code.
            if (result.Segment[0].Origin.CityName != null && result.Segment[0].Origin.CityName.Length > 0)
            {
                tvDepartAirport.Text = GlobalVariables.Depart;
            }
            else
            {
                tvDepartAirport.Text = result.Segment[0].Origin.CityCode;
            }
			tvDepartAirport.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
			tvDepartAirport.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Normal);
			tvDepartAirport.TextSize=12;
			RelativeLayout.LayoutParams rLayparam4=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			tvDepartAirport.Gravity=GravityFlags.Left;
			tvDepartAirport.LayoutParameters=rLayparam4;
			tvDepartAirport.SetPadding(3,0,0,0);


			totalFare = new TextView(this);			
			RelativeLayout.LayoutParams rLayparam6=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);			
			rLayparam6.AddRule(LayoutRules.CenterHorizontal);
            // Formatted with the invariant culture, so the group separator is always a comma and
            // the decimal point a dot; for example, 1234.5 becomes "1,234.500". btnBook_Click
            // depends on this when it strips the commas.
            totalFare.Text = tFare.ToString("0,0.000", CultureInfo.InvariantCulture);
			totalFare.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
			totalFare.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Bold);
			totalFare.LayoutParameters=rLayparam6;

			r2.AddView(tvDepartAirport);
			r2.AddView(totalFare);
            if (this.returnSegment != null)
            {
                TextView tvArriveAirportReturn11 = new TextView(this);
                tvArriveAirportReturn11.Id = 311;
                // The return label tests the return segment's origin city name, showing
                // GlobalVariables.Arrive when the name exists and the city code otherwise.
                if (returnSegment.Origin.CityName != null && returnSegment.Origin.CityName.Length > 0)
                {
                    tvArriveAirportReturn11.Text = GlobalVariables.Arrive;
                }
                else
                {
                    tvArriveAirportReturn11.Text = returnSegment.Origin.CityCode;
                }
                tvArriveAirportReturn11.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
                tvArriveAirportReturn11.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                tvArriveAirportReturn11.TextSize = 12;
                RelativeLayout.LayoutParams rLayparamind1Return11 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                rLayparamind1Return11.AddRule(LayoutRules.AlignParentRight);
                // The right margin is the width of the outbound icons plus 10 pixels, and right
                // keeps the label's character count for the margins of the two rows below.
                rLayparamind1Return11.RightMargin = left + 10;
                tvArriveAirportReturn11.LayoutParameters = rLayparamind1Return11;
                right = tvArriveAirportReturn11.Text.Length;
                r2.AddView(tvArriveAirportReturn11);
            }
			linlayDisplayflights.AddView(r2,1);

			RelativeLayout r3 = new RelativeLayout(this);
			r3.LayoutParameters= new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.FillParent,ViewGroup.LayoutParams.WrapContent);
			TextView tvTotalDurationOW=new TextView(this);
			RelativeLayout.LayoutParams rLayparam7=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			tvTotalDurationOW.Id=222;
			rLayparam7.AddRule(LayoutRules.AlignParentLeft);
			// The outbound duration is shown as the result provides it, with no formatting
			// applied.
			tvTotalDurationOW.Text="Duration : "+result.ObDuration;
			tvTotalDurationOW.TextSize=12;
			tvTotalDurationOW.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
			tvTotalDurationOW.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Normal);
			tvTotalDurationOW.LayoutParameters=rLayparam7;
			tvTotalDurationOW.SetPadding(3,0,0,0);
			r3.AddView(tvTotalDurationOW);

            if (this.returnSegment != null)
            {
                TextView tvDepTimeDurationReturn1 = new TextView(this);
                tvDepTimeDurationReturn1.Id = 312;
                RelativeLayout.LayoutParams rLayparam7c1 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                tvDepTimeDurationReturn1.Text = "Duration : " + result.IbDuration;
                tvDepTimeDurationReturn1.TextSize = 12;
                rLayparam7c1.AddRule(LayoutRules.AlignParentRight);
                // The margin subtracts character counts from the pixel width in left: the duration
                // text length plus the arrival label length. For example, with left at 60, a
                // 7-character duration and a 6-character label, it is 60 - 13 = 47 pixels.
                rLayparam7c1.RightMargin = left - (result.IbDuration.Length + right);
                tvDepTimeDurationReturn1.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
                tvDepTimeDurationReturn1.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                tvDepTimeDurationReturn1.LayoutParameters = rLayparam7c1;
                r3.AddView(tvDepTimeDurationReturn1);
            }
			linlayDisplayflights.AddView(r3,2);

			RelativeLayout r4=new RelativeLayout(this);
			r4.LayoutParameters=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.FillParent,ViewGroup.LayoutParams.WrapContent);
			TextView tvDepTimeOW=new TextView(this);
			RelativeLayout.LayoutParams rLayparam8=new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,ViewGroup.LayoutParams.WrapContent);
			tvDepTimeOW.Id=401;
            // Departure time is shown in 24-hour hours and minutes.
            tvDepTimeOW.Text = "Departure : " + result.Segment[0].DepTIme.ToString("HH:mm");
			tvDepTimeOW.TextSize=12;
			tvDepTimeOW.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
			tvDepTimeOW.SetTypeface(Android.Graphics.Typeface.SansSerif,Android.Graphics.TypefaceStyle.Normal);
			rLayparam8.AddRule(LayoutRules.AlignParentLeft);
			tvDepTimeOW.LayoutParameters=rLayparam8;
			tvDepTimeOW.SetPadding(3,0,0,0);
			r4.AddView(tvDepTimeOW);
            if (this.returnSegment != null)
            {
                TextView tvDepTimeReturn1 = new TextView(this);
                tvDepTimeReturn1.Id = 411;
                RelativeLayout.LayoutParams rLayparamReturn1 = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                tvDepTimeReturn1.Text = "Departure : " + this.returnSegment.DepTIme.ToString("HH:mm");
                tvDepTimeReturn1.TextSize = 12;
                tvDepTimeReturn1.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
                tvDepTimeReturn1.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
                rLayparamReturn1.AddRule(LayoutRules.AlignParentRight);
                // "HH:mm" always gives 5 characters, so with left at 60 and right at 6 the margin
                // is 60 - (5 + 2 + 6) = 47 pixels.
                rLayparamReturn1.RightMargin = left - (this.returnSegment.DepTIme.ToString("HH:mm").Length + 2 + right);
                tvDepTimeReturn1.LayoutParameters = rLayparamReturn1;
                r4.AddView(tvDepTimeReturn1);
            }
			linlayDisplayflights.AddView(r4,3);
			#endregion

			#endregion

            Button bookinProceed = FindViewById<Button>(Resource.Id.btnbook);

            // Booking goes through btnBook_Click, which validates every field built below before
            // anything is saved or sent.
            bookinProceed.Click += new System.EventHandler(btnBook_Click);
            // Makes sure the PaxDetails table exists before the autocomplete or SaveData can query
            // it.
            CreateDataBaseSetup();

            TableLayout lin = FindViewById<TableLayout>(Resource.Id.paxDetail);
            // Adult rows fill indexes 0 to adultCount - 1 in every per-passenger array.
            for (int i = 0; i < GlobalVariables.adultCount; i++)
            {
                //LinearLayout line : Adult () ,DOB Label,DOB Value, LoadImage Value
                LinearLayout l1 = new LinearLayout(this);
                // Minimum row height scales with density, so it is 80 pixels at scale 2.
                l1.SetMinimumHeight(40 * scale);
                TableLayout.LayoutParams lp = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lp.SetMargins(3, 3, 2, 10);
                l1.LayoutParameters = lp;


                TextView tv = new TextView(this);
                tv.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                tv.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                tv.Text = "Adult" + (i + 1) + ":";
                tv.Layout(05, 10, 30, 10);
                tv.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                tv.SetWidth(45 * width);
                l1.AddView(tv);

                // The title spinner comes from a layout resource, and its root view is cast to
                // Spinner when stored, so that layout's root must be a Spinner.
                var inflator = (LayoutInflater)this.GetSystemService(Context.LayoutInflaterService);
                var view = inflator.Inflate(Resource.Layout.SpinnerLayout, null);
                view.SetPadding(3, 1, 2, 1);
                l1.AddView(view);

                // Adults get an AutoCompleteTextView so earlier passengers can be offered. The
                // FirstName field is reassigned on each pass, so it ends up as the last adult's
                // field until typing in another adult's field changes it.
                FirstName = new AutoCompleteTextView(this);
                FirstName.SetWidth(text_box_width);
                FirstName.SetLines(2);
                FirstName.SetBackgroundResource(Resource.Drawable.cardProfile);
                FirstName.SetSingleLine(false);
                FirstName.SetPadding(3, 3, 3, 3);
                FirstName.SetHeight(36);
                FirstName.Gravity = GravityFlags.CenterVertical;
                FirstName.InputType = Android.Text.InputTypes.ClassText;
                FirstName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                FirstName.Hint = "First Name";
                // All adult first-name fields share the id 100.
                FirstName.Id = 100;
                FirstName.SetTextColor(Android.Graphics.Color.Black);
                FirstName.SetHintTextColor(Android.Graphics.Color.Gray);
                // Making this activity the focus listener lets the field switch its background
                // through OnFocusChange.
                FirstName.OnFocusChangeListener = this;
                FirstName.SetHeight(height);
                FirstName.SetPadding(3, 1, 2, 1);
                FirstName.Layout(3, 25, 5, 10);
                l1.AddView(FirstName);


                LastName = new EditText(this);
                LastName.Hint = "  Last Name  ";
                LastName.SetTextColor(Android.Graphics.Color.Black);
                LastName.InputType = Android.Text.InputTypes.ClassText;
                LastName.SetLines(1);
                LastName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                LastName.SetPadding(3, 1, 2, 1);
                LastName.SetHeight(height);
                LastName.OnFocusChangeListener = this;
                LastName.SetWidth(text_box_width);
                LastName.Layout(3, 25, 5, 10);
                LastName.SetBackgroundResource(Resource.Drawable.cardProfile);
                l1.AddView(LastName);

                // Storing the fields at index i ties them to this passenger for Validate, SaveData
                // and btnBook_Click.
                FNameArray[i] = FirstName;
                LNameArray[i] = LastName;
                TitleArray[i] = (Spinner)view;
                lin.AddView(l1, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                // Only adult rows use an AutoCompleteTextView and this handler. The field last
                // typed into becomes FirstName, which autofill reads.
                FirstName.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(firstname_textchanged);

                // Each adult gets its own nested TableLayout for the birth-date row; the first
                // adult's contact rows are added to the same table.
                TableLayout tl = new TableLayout(this);
                lin.AddView(tl);
                TableRow tr2 = new TableRow(this);
                tr2.SetMinimumHeight(40 * scale);
                TableLayout.LayoutParams lp1 = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lp1.SetMargins(3, 3, 2, 10);
                tr2.LayoutParameters = lp1;

                // When the site supplies default passenger details, adults get no visible
                // birth-date or passport rows. Hidden EditTexts carrying the defaults are stored
                // instead, so that the arrays stay fully populated.
                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    TextView tventerdob = new TextView(this);
                    tventerdob.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                    tventerdob.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    tventerdob.Text = "D.O.B.:";
                    tventerdob.Layout(05, 10, 30, 10);
                    tventerdob.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                    tventerdob.SetWidth(45 * width);
                    tr2.AddView(tventerdob);
                    EditText DOB = new EditText(this);
                    DOB = new EditText(this);
                    DOB.Hint = " dd/mm/yyyy   ";
                    DOB.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C3_R, GlobalVariables.C3_G, GlobalVariables.C3_B));
                    DOB.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    DOB.SetPadding(10, 1, 5, 1);
                    DOB.OnFocusChangeListener = this;
                    DOB.InputType = Android.Text.InputTypes.ClassText;
                    DOB.SetHeight(height);
                    DOB.SetWidth(text_box_width);
                    DOB.Layout(3, 25, 5, 10);
                    DOB.SetBackgroundResource(Resource.Drawable.cardProfile);

                    tr2.AddView(DOB);

                    ImageView view1 = new ImageView(this);
                    Bitmap bmImg = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.calender);
                    view1.SetImageBitmap(bmImg);
                    view1.SetPadding(3, 0, 0, 0);
                    // The lambda captures this row's DOB field, so each icon fills its own
                    // passenger's field through ShowDialogCalender.
                    view1.Click += (object sender, EventArgs e) =>
                    {
                        ShowDialogCalender(DATE_DIALOG_ID, DOB);
                    };
                    // Sets the picker date to today plus GlobalVariables.DateDays and writes it
                    // into _currentDOB. At this point that is still the placeholder created at the
                    // start of OnCreate, because no calendar has been opened yet.
                    this.date = DateTime.Today.AddDays(GlobalVariables.DateDays);
                    UpdateDisplayChildDob();
                    tr2.AddView(view1);
                    tl.AddView(tr2, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                    // Stored at i so that Validate and btnBook_Click read this adult's date.
                    DOBArray[i] = DOB;
                    try
                    {
                        // Adds the passport expiry, number and country rows for this passenger.
                        // The slot used is passCount, not i.
                        AddPaasport_Expiry_Country(lin, scale, width, height, text_box_width, i);

                    }
                    catch (Exception ex)
                    {
                        // A failure while building these rows is reported as a high-severity audit
                        // event through BookingAPI, authenticated with the account code or the
                        // site name. The screen then carries on without those rows.
                        AuthenticationData AuthData = new AuthenticationData();
                        BookingAPI api = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            AuthData.AccountCode = GlobalVariables.accountCode;
                        else
                            AuthData.SiteName = GlobalVariables.siteName;

                        api.AuthenticationDataValue = AuthData;
                        WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                        wsauditmobile.EVType = EventType.Search;
                        wsauditmobile.EVSeverity = Severity.High;
                        wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        wsauditmobile.UserId = 0;
                        wsauditmobile.DeviceId = GlobalVariables.DeviceID(this);
                        wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(wsauditmobile);
                    }
                }
                else
                {
                    // These hidden fields take the adult birth date, passport expiry, passport
                    // number and country from GlobalVariables.ots and are not added to any layout.
                    EditText DOB = new EditText(this);
                    DOB.Text = GlobalVariables.ots.AdultDOB;
                    DOBArray[i] = DOB;

                    EditText PassportExp = new EditText(this);
                    PassportExp.Text = GlobalVariables.ots.PassPortExp;
                    this.PassportExp[i] = PassportExp;

                    EditText PassportNo = new EditText(this);
                    PassportNo.Text = GlobalVariables.ots.PassPortNo;
                    this.PassportNo[i] = PassportNo;

                    EditText Country = new EditText(this);
                    Country.Text = GlobalVariables.ots.CountryCode;
                    this.Country[i] = Country;
                }

                // The contact rows (e-mail, mobile with country code, and address) are built once,
                // after the first adult's rows. The fields they create are the single EmailId,
                // CCNo, MobileNo and Address used for the whole booking.
                if (i == 0)
                {
                    //Email
                    TableRow trEmail = new TableRow(this);
                    trEmail.SetMinimumHeight(40 * scale);
                    TableLayout.LayoutParams lpre = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    lp1.SetMargins(3, 3, 2, 10);
                    trEmail.LayoutParameters = lp1;

                    TextView tvemail = new TextView(this);
                    tvemail.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                    tvemail.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    tvemail.Text = "E-mail:";
                    tvemail.Layout(05, 10, 30, 10);
                    tvemail.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                    tvemail.SetWidth(45 * width);
                    trEmail.AddView(tvemail);
                    EmailId = new EditText(this);
                    EmailId.Hint = " Enter E-mail ID   ";
                    EmailId.SetTextColor(Android.Graphics.Color.Black);
                    EmailId.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    EmailId.SetPadding(10, 1, 5, 1);
                    EmailId.OnFocusChangeListener = this;
                    EmailId.InputType = Android.Text.InputTypes.ClassText;
                    EmailId.SetHeight(height);
                    EmailId.SetWidth(text_box_width * 2);
                    EmailId.Layout(3, 25, 5, 10);
                    EmailId.SetBackgroundResource(Resource.Drawable.cardProfile);
                    trEmail.AddView(EmailId);
                    tl.AddView(trEmail, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                    //Mobile
                    TableLayout tl2 = new TableLayout(this);
                    tl.AddView(tl2);
                    TableRow trMob = new TableRow(this);
                    trMob.SetMinimumHeight(40 * scale);
                    TableLayout.LayoutParams lpplpl1 = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    lpplpl1.SetMargins(3, 3, 2, 10);
                    trMob.LayoutParameters = lpre;

                    TextView tvMobile = new TextView(this);
                    tvMobile.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                    tvMobile.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    tvMobile.Text = "Mobile:";
                    tvMobile.Layout(05, 10, 30, 10);
                    tvMobile.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                    tvMobile.SetWidth(45 * width);
                    trMob.AddView(tvMobile);

                    TextView tvWhere = new TextView(this);
                    tvWhere.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                    tvWhere.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    // A plus-sign label that sits in front of the country code box.
                    tvWhere.Text = "+";
                    tvWhere.Layout(05, 10, 30, 10);
                    tvWhere.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                    tvWhere.SetWidth(8);
                    trMob.AddView(tvWhere);

                    CCNo = new EditText(this);
                    CCNo.Hint = "CC";
                    // Both the country code and the mobile number use the phone keyboard; Validate
                    // still checks that each parses as a number.
                    CCNo.InputType = Android.Text.InputTypes.ClassPhone;
                    CCNo.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    CCNo.OnFocusChangeListener = this;
                    CCNo.SetHeight(height);
                    CCNo.SetPadding(3, 1, 2, 1);
                    CCNo.SetWidth(40);
                    CCNo.Layout(3, 25, 5, 10);
                    CCNo.SetBackgroundResource(Resource.Drawable.cardProfile);
                    trMob.AddView(CCNo);

                    MobileNo = new EditText(this);
                    MobileNo.Hint = " Enter Mobile Number  ";
                    MobileNo.SetTextColor(Android.Graphics.Color.Black);
                    MobileNo.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    MobileNo.SetPadding(5, 1, 5, 1);
                    MobileNo.OnFocusChangeListener = this;
                    MobileNo.InputType = Android.Text.InputTypes.ClassPhone;
                    MobileNo.SetHeight(height);
                    MobileNo.SetWidth(text_box_width * 2);
                    MobileNo.Layout(3, 25, 5, 10);
                    MobileNo.SetBackgroundResource(Resource.Drawable.cardProfile);
                    trMob.AddView(MobileNo);
                    tl2.AddView(trMob);

                    //Address
                    TableLayout tl3 = new TableLayout(this);
                    tl.AddView(tl3);
                    TableRow trAdd = new TableRow(this);
                    trAdd.SetMinimumHeight(40 * scale);
                    lpplpl1.SetMargins(3, 3, 2, 10);
                    trAdd.LayoutParameters = lpplpl1;

                    TextView tvAdd = new TextView(this);
                    tvAdd.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                    tvAdd.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    tvAdd.Text = "Address:";
                    tvAdd.Layout(05, 10, 30, 10);
                    tvAdd.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                    tvAdd.SetWidth(50 * width);
                    trAdd.AddView(tvAdd);

                    Address = new EditText(this);
                    Address.Hint = " Enter Your Address ";
                    Address.SetTextColor(Android.Graphics.Color.Black);
                    Address.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                    Address.SetPadding(5, 1, 5, 1);
                    Address.OnFocusChangeListener = this;
                    Address.InputType = Android.Text.InputTypes.ClassText;
                    Address.SetHeight(height);
                    Address.SetWidth(text_box_width * 2);
                    Address.Layout(3, 25, 5, 10);
                    Address.SetBackgroundResource(Resource.Drawable.cardProfile);
                    trAdd.AddView(Address);
                    tl3.AddView(trAdd);
                }
                
            }

            

            // Child rows fill indexes adultCount to adultCount + childCount - 1. Children use
            // plain EditText for their names, so no autocomplete is offered, and their title
            // spinner comes from the child spinner layout.
            for (int i = 0; i < GlobalVariables.childCount; i++)
            {
                //LinearLayout line : Child () ,DOB Label,DOB Value, LoadImage Value
                LinearLayout l1 = new LinearLayout(this);
                l1.SetMinimumHeight(40 * scale);
                LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lp.SetMargins(3, 3, 2, 10);
                l1.LayoutParameters = lp;

                TextView tv = new TextView(this);
                tv.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                tv.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                tv.Text = "Child " + (i + 1) + ":";
                tv.Layout(05, 10, 30, 10);
                tv.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                tv.SetWidth(45 * width);
                l1.AddView(tv);

                var inflator = (LayoutInflater)this.GetSystemService(Context.LayoutInflaterService);
                var view = inflator.Inflate(Resource.Layout.SpinnerLayoutChild, null);
                view.SetPadding(0, 1, 2, 1);
                l1.AddView(view);

                EditText FirstName = new EditText(this);
                FirstName.Hint = "  First Name  ";
                FirstName.SetSingleLine(true);
                FirstName.InputType = Android.Text.InputTypes.ClassText;
                FirstName.SetTextColor(Android.Graphics.Color.Black);
                FirstName.OnFocusChangeListener = this;
                FirstName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                FirstName.SetBackgroundResource(Resource.Drawable.cardProfile);
                FirstName.SetHeight(height);
                FirstName.SetPadding(3, 1, 2, 1);
                FirstName.SetWidth(text_box_width);
                FirstName.Layout(3, 25, 5, 10);
                l1.AddView(FirstName);

                EditText LastName = new EditText(this);
                LastName.Hint = "  Last Name  ";
                LastName.InputType = Android.Text.InputTypes.ClassText;
                LastName.SetSingleLine(true);
                LastName.SetTextColor(Android.Graphics.Color.Black);
                LastName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                LastName.OnFocusChangeListener = this;
                LastName.SetPadding(3, 1, 2, 1);
                LastName.SetHeight(height);
                LastName.SetWidth(text_box_width);
                LastName.Layout(3, 25, 5, 10);
                LastName.SetBackgroundResource(Resource.Drawable.cardProfile);
                l1.AddView(LastName);

                FNameArray[i + GlobalVariables.adultCount] = FirstName;
                LNameArray[i + GlobalVariables.adultCount] = LastName;
                TitleArray[i + GlobalVariables.adultCount] = (Spinner)view;
                lin.AddView(l1, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                TableRow tr2 = new TableRow(this);
                tr2.SetMinimumHeight(40 * scale);
                TableLayout.LayoutParams lpplp = new TableLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                lpplp.SetMargins(3, 3, 2, 10);
                tr2.LayoutParameters = lpplp;
                TextView tventerdob = new TextView(this);
                tventerdob.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                tventerdob.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                tventerdob.Text = " D.O.B.";
                tventerdob.Layout(05, 10, 30, 10);
                tventerdob.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                tventerdob.SetWidth(45 * width);
                tr2.AddView(tventerdob);
                // Children always get a visible birth-date field, even in default-detail mode,
                // because Validate checks child and infant ages in both modes.
                EditText DOB = new EditText(this);
                DOB.Hint = " dd/mm/yyyy  ";
                DOB.SetTextColor(Android.Graphics.Color.Black);
                DOB.InputType = Android.Text.InputTypes.ClassText;
                DOB.OnFocusChangeListener = this;
                DOB.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                DOB.InputType = Android.Text.InputTypes.ClassText;
                DOB.SetBackgroundResource(Resource.Drawable.cardProfile);
                DOB.SetHeight(height);
                DOB.SetPadding(3, 1, 2, 1);
                DOB.SetWidth(text_box_width);
                DOB.Layout(3, 25, 5, 10);
                tr2.AddView(DOB);
                ImageView tv1 = new ImageView(this);
                Bitmap bmImg1 = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.calender);
                tv1.SetImageBitmap(bmImg1);
                tv1.SetPadding(3, 0, 0, 0);
                tv1.Click += (object sender, EventArgs e) =>
                {
                    ShowDialogCalender(DATE_DIALOG_ID, DOB);
                };
                this.date = DateTime.Today.AddDays(GlobalVariables.DateDays);
                UpdateDisplayChildDob();
                tr2.AddView(tv1);
                // Offsetting by adultCount keeps child dates after the adult entries, in line with
                // the name and title arrays.
                DOBArray[i + GlobalVariables.adultCount] = DOB;
                lin.AddView(tr2, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
                // Passport rows follow the adult rule. When details are not defaulted they are
                // built and stored through passCount; otherwise hidden EditTexts holding the
                // defaults are stored at the child's index.
                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    try
                    {
                        AddPaasport_Expiry_Country(lin, scale, width, height, text_box_width, i);
                    }
                    catch (Exception ex)
                    {
                        AuthenticationData AuthData = new AuthenticationData();
                        BookingAPI api = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            AuthData.AccountCode = GlobalVariables.accountCode;
                        else
                            AuthData.SiteName = GlobalVariables.siteName;

                        api.AuthenticationDataValue = AuthData;
                        WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                        wsauditmobile.EVType = EventType.Search;
                        wsauditmobile.EVSeverity = Severity.High;
                        wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        wsauditmobile.UserId = 0;
                        wsauditmobile.DeviceId = GlobalVariables.DeviceID(this);
                        wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(wsauditmobile);
                    }
                }
                else
                {
                    EditText PassportExp = new EditText(this);
                    PassportExp.Text = GlobalVariables.ots.PassPortExp;
                    this.PassportExp[i + GlobalVariables.adultCount] = PassportExp;

                    EditText PassportNo = new EditText(this);
                    PassportNo.Text = GlobalVariables.ots.PassPortNo;
                    this.PassportNo[i + GlobalVariables.adultCount] = PassportNo;

                    EditText Country = new EditText(this);
                    Country.Text = GlobalVariables.ots.CountryCode;
                    this.Country[i + GlobalVariables.adultCount] = Country;
                }
            }

            // Infant rows come last, at indexes from adultCount + childCount onward, and mirror
            // the child rows.
            for (int i = 0; i < GlobalVariables.infantCount; i++)
            {
                //LinearLayout line : Infant () ,DOB Label,DOB Value, LoadImage Value
                LinearLayout l1 = new LinearLayout(this);
                l1.SetMinimumHeight(40 * scale);
                LinearLayout.LayoutParams lp = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lp.SetMargins(3, 3, 2, 10);
                l1.LayoutParameters = lp;

                TextView tv = new TextView(this);
                tv.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                tv.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                tv.Text = "Infant " + (i + 1) + ":";
                tv.Layout(05, 10, 30, 10);
                tv.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                tv.SetWidth(45 * width);
                l1.AddView(tv);

                var inflator = (LayoutInflater)this.GetSystemService(Context.LayoutInflaterService);
                var view = inflator.Inflate(Resource.Layout.SpinnerLayoutChild, null);
                view.SetPadding(0, 1, 2, 1);
                l1.AddView(view);

                EditText FirstName = new EditText(this);
                FirstName.Hint = "  First Name  ";
                FirstName.SetSingleLine(true);
                FirstName.InputType = Android.Text.InputTypes.ClassText;
                FirstName.SetTextColor(Android.Graphics.Color.Black);
                FirstName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                FirstName.OnFocusChangeListener = this;
                FirstName.SetBackgroundResource(Resource.Drawable.cardProfile);
                FirstName.SetHeight(height);
                FirstName.SetPadding(3, 1, 2, 1);
                FirstName.SetWidth(text_box_width);
                FirstName.Layout(3, 25, 5, 10);
                l1.AddView(FirstName);

                EditText LastName = new EditText(this);
                LastName.Hint = "  Last Name  ";
                LastName.SetSingleLine(true);
                LastName.SetTextColor(Android.Graphics.Color.Black);
                LastName.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                LastName.SetPadding(3, 1, 2, 1);
                LastName.SetHeight(height);
                LastName.SetWidth(text_box_width);
                LastName.InputType = Android.Text.InputTypes.ClassText;
                LastName.OnFocusChangeListener = this;
                LastName.Layout(3, 25, 5, 10);
                LastName.SetBackgroundResource(Resource.Drawable.cardProfile);
                l1.AddView(LastName);

                FNameArray[i + GlobalVariables.adultCount + GlobalVariables.childCount] = FirstName;
                LNameArray[i + GlobalVariables.adultCount + GlobalVariables.childCount] = LastName;
                TitleArray[i + GlobalVariables.adultCount + GlobalVariables.childCount] = (Spinner)view;
                lin.AddView(l1, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                TableRow tr2 = new TableRow(this);
                tr2.SetMinimumHeight(40 * scale);
                TableRow.LayoutParams lpp = new TableRow.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lpp.Span = 2;
                TableLayout.LayoutParams lpplp = new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lpplp.SetMargins(3, 3, 2, 10);
                tr2.LayoutParameters = lpplp;
                TextView tventerdob = new TextView(this);
                tventerdob.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
                tventerdob.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                tventerdob.Text = " D.O.B.";
                tventerdob.Layout(05, 10, 30, 10);
                tventerdob.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
                tventerdob.SetWidth(45 * width);
                tr2.AddView(tventerdob);
                EditText DOB = new EditText(this);
                DOB.Hint = " dd/mm/yyyy  ";
                DOB.SetTextColor(Android.Graphics.Color.Black);
                DOB.InputType = Android.Text.InputTypes.ClassText;
                DOB.OnFocusChangeListener = this;
                DOB.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
                DOB.InputType = Android.Text.InputTypes.ClassText;
                DOB.SetBackgroundResource(Resource.Drawable.cardProfile);
                DOB.SetHeight(height);
                DOB.SetPadding(3, 1, 2, 1);
                DOB.SetWidth(text_box_width);
                DOB.Layout(3, 25, 5, 10);
                tr2.AddView(DOB);


                ImageView tv1 = new ImageView(this);
                Bitmap bmImg11 = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.calender);
                tv1.SetImageBitmap(bmImg11);
                tv1.Click += (object sender, EventArgs e) =>
                {
                    ShowDialogCalender(DATE_DIALOG_ID, DOB);
                };
                this.date = DateTime.Today.AddDays(GlobalVariables.DateDays);
                UpdateDisplayChildDob();
                tr2.AddView(tv1);
                DOBArray[i + GlobalVariables.adultCount + GlobalVariables.childCount] = DOB;
                lin.AddView(tr2, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    try
                    {
                        AddPaasport_Expiry_Country(lin, scale, width, height, text_box_width, i);
                    }
                    catch (Exception ex)
                    {
                        AuthenticationData AuthData = new AuthenticationData();
                        BookingAPI api = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            AuthData.AccountCode = GlobalVariables.accountCode;
                        else
                            AuthData.SiteName = GlobalVariables.siteName;

                        api.AuthenticationDataValue = AuthData;
                        WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                        wsauditmobile.EVType = EventType.Search;
                        wsauditmobile.EVSeverity = Severity.High;
                        wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        wsauditmobile.UserId = 0;
                        wsauditmobile.DeviceId = GlobalVariables.deviceId;
                        wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(wsauditmobile);
                    }

                }
                else
                {
                    EditText PassportExp = new EditText(this);
                    PassportExp.Text = GlobalVariables.ots.PassPortExp;
                    this.PassportExp[i + GlobalVariables.adultCount + GlobalVariables.childCount] = PassportExp;

                    EditText PassportNo = new EditText(this);
                    PassportNo.Text = GlobalVariables.ots.PassPortNo;
                    this.PassportNo[i + GlobalVariables.adultCount + GlobalVariables.childCount] = PassportNo;

                    EditText Country = new EditText(this);
                    Country.Text = GlobalVariables.ots.CountryCode;
                    this.Country[i + GlobalVariables.adultCount + GlobalVariables.childCount] = Country;
                }
            }
        }

        /// <summary>
        /// Appends three single-row tables to tablelayout for passport expiry, passport number and
        /// country, stores the three fields at index passCount, and then increments passCount. The
        /// pax argument is not read, so callers must invoke this in passenger order for the slots
        /// to line up. The expiry field gets a calendar icon like the birth-date fields, while the
        /// country field cannot be typed into; tapping it opens FlightCountrySearch and waits for a
        /// result.
        /// </summary>
        private void AddPaasport_Expiry_Country(TableLayout tablelayout, int scale, int width, int height, int txtbox_Width, int pax)
        {
            
            TableLayout tl = new TableLayout(this);
            tablelayout.AddView(tl);
            TableRow tr2 = new TableRow(this);
            tr2.SetMinimumHeight(40 * scale);
            TableLayout.LayoutParams lp = new TableLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
            lp.SetMargins(3, 3, 2, 10);
            tr2.LayoutParameters = lp;
            TextView tvpassportexp = new TextView(this);
            tvpassportexp.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
            tvpassportexp.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            tvpassportexp.Text = "PassportExp: ";
            tvpassportexp.Layout(05, 10, 30, 10);
            tvpassportexp.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
            tvpassportexp.SetWidth(90 * width);
            tr2.AddView(tvpassportexp);

            EditText DOB = new EditText(this);
            DOB.Hint = " dd/mm/yyyy  ";
            DOB.InputType = Android.Text.InputTypes.ClassText;
            DOB.OnFocusChangeListener = this;
            DOB.SetTextColor(Android.Graphics.Color.Black);
            DOB.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            DOB.InputType = Android.Text.InputTypes.ClassText;
            DOB.SetBackgroundResource(Resource.Drawable.cardProfile);
            DOB.SetHeight(height);
            DOB.SetPadding(3, 1, 2, 1);
            DOB.SetWidth(txtbox_Width);
            DOB.Layout(3, 25, 5, 10);
            tr2.AddView(DOB);
            // Stored at passCount, which equals this passenger's index when the calls follow
            // passenger order.
            PassportExp[passCount] = DOB;

            ImageView view1 = new ImageView(this);
            Bitmap bmImg = Android.Graphics.BitmapFactory.DecodeResource(Resources, Resource.Drawable.calender);
            view1.SetImageBitmap(bmImg);
            view1.SetPadding(3, 0, 0, 0);
            view1.Click += (object c, EventArgs e) =>
            {
                ShowDialogCalender(DATE_DIALOG_ID, DOB);
            };
            // As in OnCreate, this writes a date into _currentDOB, which is still the placeholder
            // while the screen is being built.
            this.date = DateTime.Today.AddDays(GlobalVariables.DateDays);
            UpdateDisplayChildDob();
            tr2.AddView(view1);
            tl.AddView(tr2, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

            TableLayout tl2 = new TableLayout(this);
            tablelayout.AddView(tl2);
            TableRow tr3 = new TableRow(this);
            tr3.SetMinimumHeight(40 * scale);            
            // tr3 and trAdd reuse tr2's LayoutParams object, so changing lp affects all three
            // rows.
            tr3.LayoutParameters = lp;
            TextView tvpassportNo = new TextView(this);
            tvpassportNo.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
            tvpassportNo.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            tvpassportNo.Text = "PassportNo.: ";
            tvpassportNo.Layout(05, 10, 30, 10);
            tvpassportNo.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
            tvpassportNo.SetWidth(90 * width);
            tr3.AddView(tvpassportNo);

            EditText PassportNo = new EditText(this);
            PassportNo.Hint = "Enter Passport Number ";
            PassportNo.InputType = Android.Text.InputTypes.ClassText;
            PassportNo.OnFocusChangeListener = this;
            PassportNo.SetTextColor(Android.Graphics.Color.Black);
            PassportNo.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            PassportNo.InputType = Android.Text.InputTypes.ClassText;
            PassportNo.SetBackgroundResource(Resource.Drawable.cardProfile);
            PassportNo.SetHeight(height);
            PassportNo.SetPadding(3, 1, 2, 1);
            PassportNo.SetWidth(txtbox_Width * 2);
            PassportNo.Layout(3, 25, 5, 10);
            // The number field shares its slot with the expiry field stored above.
            this.PassportNo[passCount] = PassportNo;
            tr3.AddView(PassportNo);
            tl2.AddView(tr3, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));

            TableLayout tl3 = new TableLayout(this);
            tablelayout.AddView(tl3);
            TableRow trAdd = new TableRow(this);
            trAdd.SetMinimumHeight(40 * scale);
            trAdd.LayoutParameters = lp;

            TextView tvAdd = new TextView(this);
            tvAdd.SetTextColor(Android.Graphics.Color.Rgb(GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
            tvAdd.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            tvAdd.Text = "Country:";
            tvAdd.Layout(05, 10, 30, 10);
            tvAdd.SetTypeface(Android.Graphics.Typeface.SansSerif, TypefaceStyle.Bold);
            tvAdd.SetWidth(50 * width);
            trAdd.AddView(tvAdd);

            EditText country = new EditText(this);
            country.Hint = " Enter Your Country ";
            country.SetTextColor(Android.Graphics.Color.Black);
            country.SetTextSize(Android.Util.ComplexUnitType.Dip, 12);
            country.SetPadding(5, 1, 5, 1);
            // Not focusable, so no keyboard opens and the country comes only from the picker. Its
            // view id is set to its slot so the click handler can tell which passenger it belongs
            // to.
            country.Focusable = false;
            country.Clickable = true;
            country.Id = passCount;
            country.SetHeight(height);
            country.SetWidth(txtbox_Width * 2);
            country.Layout(3, 25, 5, 10);
            country.SetBackgroundResource(Resource.Drawable.cardProfile);
            this.Country[passCount] = country;
           this.Country[passCount].Click += (sender, e) => { 
               
                // The slot is recorded before the picker starts so that OnActivityResult writes
                // the returned country into the right field; request code 1 is the code
                // OnActivityResult matches.
                countrySlot = country.Id;
                Intent countryInt = new Intent(this,typeof(FlightCountrySearch));
                countryInt.PutExtra("key", "good");
                StartActivityForResult(countryInt, 1);
                countryInt.SetFlags(ActivityFlags.NoAnimation);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
            };
            trAdd.AddView(country);
            tl3.AddView(trAdd, new TableLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            // Advancing the counter after all three fields are stored puts the next passenger's
            // fields at the next index.
            passCount++;
           
        }

        #region DOB METHODS
        /// <summary>
        /// Every DatePickerDialog built in OnCreateDialog calls this method. It keeps the picked
        /// date and writes it into whichever field _currentDOB points at.
        /// </summary>
        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDisplayChildDob();
        }

        //Only Pax DOB Changed
        private void UpdateDisplayChildDob()
        {
            // Writes a two-digit day and month and a four-digit year, the form that Validate's
            // checks and btnBook_Click split on slashes.
            _currentDOB.Text = date.Date.ToString("dd/MM/yyyy");
        }
        #endregion

        /// <summary>
        /// Hands this activity to a new FareRule; the instance is not kept here.
        /// </summary>
        public void FareRuleOneWay(Object sender, EventArgs arg)
        {
            new FareRule(this);
        }
        /// <summary>
        /// Lists the outbound segments, which are the first ObSegCount entries of result.Segment.
        /// Each gets a block with the airline name, airline code and flight number, the origin code
        /// with date and time, the destination code with date and time, and the outbound duration.
        /// The blocks are shown in an alert.
        /// </summary>
        public void StopDetailOneWay(Object sender, EventArgs arg)
        {

            WSSegment[] segment = result.Segment;

            string sumDepAirport="";
            string sumDepDate = "";
            string sumDepString = string.Empty;
            string sumArrString = string.Empty;
            string sumAirlineDetails=string.Empty;
            string sumDurationString = string.Empty;

            for (int i = 0; i < result.ObSegCount; i++)
            {
                WSSegment target = segment[i];
                WSAirline airlines = target.Airline;
                WSCity arr = target.Destination;
                // Dates use d/M/yy without zero padding, and times use 24-hour HH:mm, with the two
                // joined by a pair of bars.
                sumAirlineDetails = airlines.AirlineName + "-" + airlines.AirlineCode + target.FlightNumber;
                
                sumDepString = target.Origin.CityCode+ "-" + target.DepTIme.ToString("d/M/yy")+ "||" + target.DepTIme.ToString("HH:mm");
                sumDurationString = "Duration : " +result.ObDuration.ToString();
                sumArrString = target.Destination.CityCode + "-" + target.ArrTime.ToString("d/M/yy") + "||" +target.ArrTime.ToString("HH:mm");
                // Each segment's block is appended in turn, so the message lists the segments in
                // order, each followed by a dashed divider.
                sumDepAirport = sumDepAirport + sumAirlineDetails + "\n" + sumDepString + "\n" + sumArrString + "\n" + sumDurationString;
                sumDepAirport = sumDepAirport + "\n-------------------------------\n\n";

                Android.Util.Log.Debug("Line 406", "StopDetailsCheck");
                    
            }


            // The Ok button's handler does nothing beyond closing the alert.
            AlertDialog onewaydialog = new AlertDialog.Builder(this).Create();
            onewaydialog.SetMessage(sumDepAirport);
            //display dialog box
            onewaydialog.SetButton("Ok", (c, e) => { });
            onewaydialog.Show();

            Android.Util.Log.Debug("Line 406", "StopDetailsCheck");    


        }
        /// <summary>
        /// Lists the return segments, from index ObSegCount to the end of result.Segment, building
        /// them into GlobalVariables.ReturnStopDetails and showing them in an alert with an Ok
        /// button.
        /// </summary>
        public void StopDetail(Object sender, EventArgs arg)
        {
            WSSegment[] segment = result.Segment;
            string depAirlines = string.Empty;
            string airports = string.Empty, sumDepAirport = string.Empty;
            // Both global stop-detail strings are reset first, so the dialog shows the return
            // blocks after two blank lines from the empty one-way string.
            GlobalVariables.OneWayStopDetails = string.Empty;
            GlobalVariables.ReturnStopDetails = string.Empty;

            for (int i = result.ObSegCount; i < segment.Length; i++)
            {
                WSSegment target = segment[i];
                WSAirline airlines = target.Airline;
                string dep = target.Origin.CityName;
                string arr = target.Destination.CityName;
                sumDepAirport =  dep + "-" + arr;
                depAirlines = target.Airline.AirlineName + "-" + target.Airline.AirlineCode + target.FlightNumber;
                // Dates here are built from Day, Month and Year with no padding and a full
                // four-digit year, unlike the two-digit year in the outbound dialog.
                string sumDepString = target.Origin.CityCode + "-" + target.DepTIme.Day.ToString() + "/" + target.DepTIme.Month.ToString() + "/" + target.DepTIme.Year.ToString() + "||" + target.DepTIme.ToString("HH:mm");
                string sumDurationString = "Duration : " + result.IbDuration.ToString();
                string sumArrString = target.Destination.CityCode+ "-" + target.ArrTime.Day.ToString() + "/" + target.ArrTime.Month.ToString() + "/" + target.ArrTime.Year.ToString() + "||" + target.ArrTime.ToString("HH:mm");
                GlobalVariables.ReturnStopDetails = GlobalVariables.ReturnStopDetails+ sumDepAirport;
                GlobalVariables.ReturnStopDetails = GlobalVariables.ReturnStopDetails + "\n.................................";
                GlobalVariables.ReturnStopDetails = GlobalVariables.ReturnStopDetails + "\n" + depAirlines + "\n" + sumDepString + "\n" + sumArrString + "\n" + sumDurationString;
                GlobalVariables.ReturnStopDetails = GlobalVariables.ReturnStopDetails + "\n\n-------------------------------\n\n";

                Android.Util.Log.Debug("Line 465", GlobalVariables.ReturnStopDetails);
            }

            AlertDialog returndialog = new AlertDialog.Builder(this).Create();
            returndialog.SetMessage(GlobalVariables.OneWayStopDetails + "\n\n" + GlobalVariables.ReturnStopDetails);

            returndialog.SetButton("Ok", (c, e) => { });
            returndialog.Show();


        }


        /// <summary>
        /// Checks every field gathered on the screen and returns true only when all of them pass.
        /// It walks each passenger once, adding one True or False per checked birth date to the DOB
        /// string and per expiry to PassExp, so a failure on any passenger is still seen after
        /// later passengers pass. Dialogs are raised along the way, and several may appear at once.
        /// btnBook_Click must set eMailString and AdultMobileNumber first, because Validate reads
        /// those statics.
        /// </summary>
        public bool Validate()
        {
            // Placeholder texts that count as empty, along with the empty string.
            string fname = "First Name";
            string lname = "Last Name";
            string DOB = "", PassExp="";
            bool nameStatus = true, emailStatus = true, dobStatus = true, fnameLongEnough = true, lnameLongEnough = true, dob = true;
            isDOBinfanterror = false;
            isDOBchilderror = false;
            isValidDateError = false;
            isDOBFormatError = false;
            isDOBfuturedate = false;
            isDOBadulterror = false;

            isMobileValid = true;
            bool address = true, passportnumber = true, country = true;
            isCCValid = true;
            for (int i = 0; i < totalPax; i++)
            {
                // A first name that is empty or equals the placeholder marks the form incomplete.
                // A one-letter name such as "A" fails only the length check.
                if ((FNameArray[i].Text.ToString().Equals("") || fname.Equals(FNameArray[i].Text.ToString())))
                {
                    nameStatus = false;
                }
                else if (FNameArray[i].Text.ToString().Length < 2)
                {
                    fnameLongEnough = false;

                }

                if ((LNameArray[i].Text.ToString().Equals("") || lname.Equals(LNameArray[i].Text.ToString())))
                {
                    nameStatus = false;
                }
                else if (LNameArray[i].Text.ToString().Length < 2)
                {
                    lnameLongEnough = false;

                }
                // Birth dates are checked for every passenger when details are not defaulted or
                // the result's source is the one tested here; otherwise only child and infant
                // dates are checked, in the branch below.
                if (!GlobalVariables.ots.DefaultPaxDetail || result.Source == BookingSource.TBOAir)
                {
                    // An empty date, or one equal to the hint text, counts as missing. A date that
                    // fails its check is cleared, so the user has to enter it again.
                    if (DOBArray[i].Text.Equals("") || DOBArray[i].Text.Equals("dd/mm/yyyy"))
                    {
                        nameStatus = false;
                    }
                    else
                    {
                        // Only the first adult gets the age check.
                        if (i == 0)
                        {
                            PassengerType passengertype = PassengerType.Adult;
                            dob = checkDOB(DOBArray[i].Text, passengertype);
                            DOB = DOB + dob.ToString() + ",";

                            if (!dob)
                                DOBArray[i].Text = "";
                        }
                        else if (i > 0 && i < GlobalVariables.adultCount)
                        {
                            // Later adults are checked only for format and for a date before
                            // today.
                            dob = checkDOBFormatOnly(DOBArray[i].Text);
                            DOB = DOB + dob.ToString() + ",";

                            if (!dob)
                                DOBArray[i].Text = "";
                        }
                        else if (i >= GlobalVariables.adultCount)
                        {
                            PassengerType passengertype = PassengerType.Child;

                            // Indexes at or beyond adultCount + childCount are infants and the
                            // rest are children. For example, with 2 adults, 1 child and 1 infant,
                            // index 2 is checked as a child and index 3 as an infant.
                            if ((i >= GlobalVariables.adultCount + GlobalVariables.childCount))
                                passengertype = PassengerType.Infant;

                            dob = checkDOB(DOBArray[i].Text, passengertype);

                            DOB = DOB + dob.ToString() + ",";

                            if (!dob)
                                DOBArray[i].Text = "";
                        }

                    }
                }
                else
                {
                    // With defaulted details, adult birth dates are the hidden defaults and are
                    // not checked.
                    if (i >= GlobalVariables.adultCount)
                    {
                        if (String.IsNullOrEmpty(DOBArray[i].Text) || DOBArray[i].Text.Equals("") || DOBArray[i].Text.Equals("dd/mm/yyyy"))
                        {
                            nameStatus = false;
                        }
                        else
                        {
                            PassengerType passengertype = PassengerType.Child;

                            if ((i >= GlobalVariables.adultCount + GlobalVariables.childCount))
                                passengertype = PassengerType.Infant;

                            dob = checkDOB(DOBArray[i].Text, passengertype);

                            DOB = DOB + dob.ToString() + ",";

                            if (!dob)
                                DOBArray[i].Text = "";
                        }
                    }
                }

                // Passport data is checked only when the passport rows were shown.
                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    if (String.IsNullOrEmpty(PassportExp[i].Text) || PassportExp[i].Text.Trim().Equals("dd/mm/yyyy"))
                    {
                        nameStatus = false;
                    }
                    else
                    {
                        // Each passenger's result overwrites isPassportExpValid, so PassExp keeps
                        // the history that the dialog step reads.
                        isPassportExpValid = checkPassExp(PassportExp[i].Text);

                        PassExp = PassExp + isPassportExpValid.ToString() + ",";

                        if (!isPassportExpValid)
                            PassportExp[i].Text = "";

                    }
                }

                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    if (String.IsNullOrEmpty(PassportNo[i].Text.Trim()))
                    {
                        nameStatus = false;
                    }
                    else
                    {
                        // A passport number must have at least 10 characters after trimming. Any
                        // passenger's short number clears the flag.
                        if (PassportNo[i].Text.Trim().Length < 10)
                            passportnumber = false;
                    }

                    // An empty country does not mark the form incomplete; it fails on its own and
                    // raises the country dialog.
                    if (String.IsNullOrEmpty(Country[i].Text.Trim()))
                    {
                        country = false;
                    }
                }


            }

            // The e-mail is tested through eMailString, which btnBook_Click captured from this
            // field, so both hold the same text here.
            if (EmailId.Text.ToString().Equals(""))
            {
                nameStatus = false;
            }
            else if (!EmailValid(eMailString))
            {
                emailStatus = false;
            }
            else
            {
                emailStatus = true;
            }

            // An empty country code marks the form incomplete.
            if (CCNo.Text.ToString().Equals(""))
            {
                nameStatus = false;
            }
            else
            {
                double number;
                // The country code must parse as a number, so text such as "a1" sets isCCValid to
                // false.
                bool ccnumber = double.TryParse(CCNo.Text.Trim(), out number);
                if (!ccnumber || CCNo.Text.Trim().Length < 1)
                {
                    isCCValid = false;

                }
            }

            if (MobileNo.Text.ToString().Equals(""))
            {
                nameStatus = false;
            }
            else
            {
                double number;
                // The mobile number must parse as a number and have 8 to 12 characters. For
                // example, 7 digits fail and 10 pass.
                bool isnumber = double.TryParse(AdultMobileNumber, out number);

                if ((AdultMobileNumber.Length < 8) || (!isnumber) || AdultMobileNumber.Length>12)
                {
                    isMobileValid = false;

                }
                // The country code is prefixed after the check, so a code of "1" and a mobile of
                // "98765432" leave AdultMobileNumber as "198765432" for the booking request.
                // btnBook_Click resets the static from the field on each press, so repeated
                // presses do not stack prefixes.
                AdultMobileNumber = CCNo.Text.Trim()+AdultMobileNumber;
            }

            // A missing address fails on its own and raises the address dialog, but only when no
            // other required field is empty.
            if (string.IsNullOrEmpty(Address.Text))
            {
                address = false;
            }

            Android.Util.Log.Debug("Checking Valid", nameStatus.ToString());
            Android.Util.Log.Debug("Checking Valid", emailStatus.ToString());
            Android.Util.Log.Debug("Checking Valid", isMobileValid.ToString());
            // When required fields are missing, only the empty-field dialog is shown from this
            // block; the birth-date dialogs below are still considered.
            if (!nameStatus)
            {
                ShowDialog(Empty_field_Dialog_Id);
            }
            else
            {
                if (!fnameLongEnough || !lnameLongEnough)
                {
                    ShowDialog(Name_Dialog_Id);
                }
                if (!emailStatus)
                {
                    ShowDialog(Email_Dialog_Id);
                }
                if (!isMobileValid)
                {
                    ShowDialog(Mob_Dialog_Id);
                }
                if(!isCCValid)
                {
                    ShowDialog(Mob_CC_Dialog_Id);
                }
                if(!address)
                {
                    ShowDialog(Address_Dialog_Id);
                }

                // PassExp containing False means at least one passenger's expiry failed. With
                // defaulted details the administrator message is shown instead of the format
                // message.
                if (PassExp.Contains("False") || !isPassportExpValid)
                {
                    isPassportExpValid = false;
                    if (!GlobalVariables.ots.DefaultPaxDetail)
                        ShowDialog(PassportExp_Dialog_Id);
                    else
                        ShowDialog(PassportExp_Dialog_Id_backend);
                }
                // The passport number dialog covers any passenger whose number was shorter than 10
                // characters.
                if (!passportnumber)
                {
                    ShowDialog(PassportNum_Dialog_Id);
                }

                if (!country)
                {
                    ShowDialog(Country_Dialog_Id);
                }

            }

            // The birth-date dialogs run when any passenger's date failed or the last check
            // failed, and the flags set by the helpers pick the message. A format error together
            // with an infant, child or adult age error gets a combined message, a format error on
            // its own gets the format message, and a date of today or later for a later adult gets
            // the future-date message.
            if (DOB.Contains("False") || !dob)
            {
                if (DOB.Contains("False") && !isDOBchilderror || DOB.Contains("False") && !isDOBinfanterror || DOB.Contains("False") && !isDOBadulterror || DOB.Contains("False") && !isDOBfuturedate || DOB.Contains("False") && !isDOBinfanterror && !isDOBchilderror && !isDOBadulterror || isDOBFormatError || isValidDateError)
                {
                    dob = false;

                    if (isDOBinfanterror && isDOBFormatError)
                    {
                        ShowDialog(ChildDOBFormat_InfantDOB_Dialog_Id);
                    }
                    else if (isDOBchilderror && isDOBFormatError)
                    {
                        ShowDialog(InfantFormat_ChildDOB_Dialog_Id);
                    }
                    else if (isDOBadulterror && isDOBFormatError)
                    {
                        ShowDialog(AdultFormat_AdultDOB_Dialog_Id);
                    }
                    else if (isDOBFormatError)
                    {
                        ShowDialog(DOBINVALID_Dialog_Id);
                    }
                    else if (isDOBfuturedate)
                    {
                        ShowDialog(DOB_adultFutureDate_Dialog_ID);
                    }
                }

                // The age messages follow. All three age errors together give the combined child
                // and infant message; otherwise the adult, child and infant errors are tested in
                // that order, so only one age dialog is shown.
                if (isDOBchilderror && isDOBinfanterror && isDOBadulterror)
                {
                    ShowDialog(DOB_Dialog_Id);
                }
                else if (isDOBadulterror)
                {
                    ShowDialog(DOB_adult_Dialog_ID);
                }
                else if (isDOBchilderror)
                {
                    ShowDialog(DOB_Child_Dialog_Id);
                }
                else if (isDOBinfanterror)
                {
                    ShowDialog(DOB_Infant_Dialog_Id);
                }
            }

            // Every status must be true for the booking to go ahead; any false leaves Validate
            // returning false after its dialogs.
            if (nameStatus && fnameLongEnough && lnameLongEnough)
            {
                if (emailStatus)
                {
                    if (dobStatus)
                    {
                        if (dob)
                        {
                            if ((emailStatus && isMobileValid && isCCValid))
                            {
                                if (address && isPassportExpValid)
                                {
                                    if (passportnumber)
                                    {
                                        if (country)
                                        {
                                            return true;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;

        }

        public bool EmailValid(string email)
        {


            String end = email;
            int subEmail1 = end.IndexOf("@");
            int emailLength = end.Length;
            if (subEmail1 > 0 && subEmail1 <= (emailLength - 6))
            {
                String emailSub = end.Substring((subEmail1 + 1), (emailLength - subEmail1 - 1));
                emailLength = emailSub.Length;
                if (emailSub.IndexOf("..") >= 0)
                {
                    return false;
                }
                int subEmail2 = emailSub.LastIndexOf('.');
                if (subEmail2 > 0 && subEmail2 <= (emailLength - 3))
                {
                    return true;
                }
                else
                {
                    return false;

                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Highlights the focused input with cardProfile1 and restores cardProfile when focus
        /// leaves. Every field that set this activity as its listener behaves this way.
        /// </summary>
        public void OnFocusChange(View v, bool focus)
        {
           if(focus)
                v.SetBackgroundResource(Resource.Drawable.cardProfile1);
           else
                v.SetBackgroundResource(Resource.Drawable.cardProfile);
        }

        /// <summary>
        /// Finishes this screen for one-way and return searches; any other search type leaves it
        /// open.
        /// </summary>
        public void txtSearch_Click(object sender, EventArgs arg)
        {
            if (GlobalVariables.searchType == SearchType.OneWay)
            {
                Finish();
            }
            else if (GlobalVariables.searchType == SearchType.Return)
            {
                Finish();
            }

           
            
        }

        /// <summary>
        /// Starts FlightSearch with ClearTop and NewTask, so an existing FlightSearch in the task
        /// is brought forward and the activities above it, this one included, are removed.
        /// </summary>
        public void txtNewSearch_Click(object sender, EventArgs arg)
        {
            Intent cancel = new Intent(this, typeof(FlightSearch));
            cancel.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
            StartActivity(cancel);
            OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
        }

        /// <summary>
        /// Runs the booking step. It stores the plain total in GlobalVariables and captures the
        /// mobile and e-mail into the statics that Validate reads. Only when Validate passes does
        /// it save the first passenger to SQLite, build one WSPassenger per passenger with per-head
        /// fares, wrap them in a WSBookRequest stored in GlobalVariables.bookRequest, and open
        /// FlightPaxReview. Birth-date and expiry texts are split on slashes, so they must already
        /// be in day/month/year form.
        /// </summary>
        public void btnBook_Click(object sender, EventArgs arg)
        {
            string plainAmount = "";
            string amount = totalFare.Text;
            // The total was shown as "0,0.000" in the invariant culture, so group separators are
            // removed to leave a plain number. For example, "12,345.678" becomes "12345.678".
            if (amount.Contains(","))
                plainAmount = amount.Replace(",", string.Empty);
            else
                plainAmount = amount;

            GlobalVariables.TotalAmount = plainAmount;
            AdultMobileNumber = MobileNo.Text.ToString();
            eMailString = EmailId.Text.ToString();
            if (this.Validate())
            {
                // SaveData runs before the request is built, so the first passenger is stored for
                // later autocomplete before any of the steps below.
                SaveData();
                // FirstName holds the adult field last typed into, or the last adult's field; only
                // that field's text is trimmed.
                FirstName.Text = FirstName.Text.Trim();
                GlobalVariables.bookRequest = new WSBookRequest();

                WSPTCFare[] breakdown = result.FareBreakdown;
                WSFare apiFare = new WSFare();
                // One passenger entry per field-array slot, in the same order as the arrays.
                WSPassenger[] paxarr = new WSPassenger[totalPax];
                for (int i = 0; i < totalPax; i++)
                {
                    WSPassenger pax = new WSPassenger();
                    WSFare paxFare = new WSFare();
                    pax.FirstName = FNameArray[i].Text;
                    pax.LastName = LNameArray[i].Text;
                    // The title is the text of the spinner's selected item, and that text also
                    // decides the gender below.
                    pax.Title = TitleArray[i].SelectedItem.ToString();

                    // For defaulted details on the Amadeus source, adult birth dates are not read
                    // from the fields. Only children and infants are parsed, as d/M/yyyy with any
                    // culture, the form checkDOB accepted.
                    if (GlobalVariables.ots.DefaultPaxDetail && result.Source == BookingSource.Amadeus)
                    {
                        if (i >= GlobalVariables.adultCount)
                        {
                            GlobalVariables.DobArray[i] = DOBArray[i].Text.ToString();
                            pax.DateOfBirth = DateTime.ParseExact(DOBArray[i].Text, "d/M/yyyy", CultureInfo.InvariantCulture);
                        }

                    }
                    else
                    {
                        GlobalVariables.DobArray[i] = DOBArray[i].Text.ToString();
                        string[] dobParts = DOBArray[i].Text.Split('/');
                        // Builds the date from the three slash-separated parts: for text in
                        // d/m/yyyy form, part 2 is the year, part 1 the month and part 0 the day.
                        pax.DateOfBirth = new DateTime(Convert.ToInt32(dobParts[2]), Convert.ToInt32(dobParts[1]), Convert.ToInt32(dobParts[0]));
                    }

                    // Mr. and Mstr. map to male, and Miss and Mrs. to female; any other title
                    // leaves the gender at its default value.
                    if (pax.Title == "Mr." || pax.Title == "Mstr.")
                        pax.Gender = Gender.Male;
                    else if (pax.Title == "Miss" || pax.Title == "Mrs.")
                        pax.Gender = Gender.Female;

                    // Per-passenger fares divide each breakdown row's amounts by its
                    // PassengerCount. For example, a row for 3 adults with a base fare of 300
                    // gives each adult 100. Discount and markup are copied without being divided,
                    // and when several rows share a type, the last one wins.
                    if (i < GlobalVariables.adultCount)
                    {
                        //Adult
                        pax.Type = PassengerType.Adult;
                        for (int k = 0; k < breakdown.Length; k++)
                        {
                            if (breakdown[k].PassengerType == PassengerType.Adult)
                            {
                                WSPTCFare adultBreak = breakdown[k];
                                paxFare.AirTransFee = breakdown[k].AirlineTransFee / breakdown[k].PassengerCount;
                                paxFare.BaseFare = breakdown[k].BaseFare / breakdown[k].PassengerCount;
                                paxFare.Tax = breakdown[k].Tax / breakdown[k].PassengerCount;
                                paxFare.WLCharge = breakdown[k].WLCharge / breakdown[k].PassengerCount;
                                paxFare.Discount = breakdown[k].Discount;
                                paxFare.AgentMarkUp = breakdown[k].AgentMarkUp;
                                paxFare.AdditionalTxnFee = breakdown[k].AdditionalTxnFee / breakdown[k].PassengerCount;
                                paxFare.FuelSurcharge = breakdown[k].FuelSurcharge / breakdown[k].PassengerCount;
                            }
                        }
                    }
                    else if (i < GlobalVariables.adultCount + GlobalVariables.childCount)
                    {
                        //Child
                        pax.Type = PassengerType.Child;
                        for (int k = 0; k < breakdown.Length; k++)
                        {
                            if (breakdown[k].PassengerType == PassengerType.Child)
                            {
                                WSPTCFare childBreak = breakdown[k];
                                paxFare.AirTransFee = breakdown[k].AirlineTransFee / breakdown[k].PassengerCount;
                                paxFare.BaseFare = breakdown[k].BaseFare / breakdown[k].PassengerCount;
                                paxFare.Tax = breakdown[k].Tax / breakdown[k].PassengerCount;
                                paxFare.WLCharge = breakdown[k].WLCharge / breakdown[k].PassengerCount;
                                paxFare.AdditionalTxnFee = breakdown[k].AdditionalTxnFee / breakdown[k].PassengerCount;
                                paxFare.FuelSurcharge = breakdown[k].FuelSurcharge / breakdown[k].PassengerCount;
                                paxFare.Discount = breakdown[k].Discount;
                                paxFare.AgentMarkUp = breakdown[k].AgentMarkUp;
                            }
                        }
                    }
                    else
                    {
                        //Infant
                        pax.Type = PassengerType.Infant;
                        for (int k = 0; k < breakdown.Length; k++)
                        {
                            if (breakdown[k].PassengerType == PassengerType.Infant)
                            {
                                WSPTCFare infantBreak = breakdown[k];
                                paxFare.AirTransFee = breakdown[k].AirlineTransFee / breakdown[k].PassengerCount;
                                paxFare.BaseFare = breakdown[k].BaseFare / breakdown[k].PassengerCount;
                                paxFare.Tax = breakdown[k].Tax / breakdown[k].PassengerCount;
                                paxFare.WLCharge = breakdown[k].WLCharge / breakdown[k].PassengerCount;
                                paxFare.AdditionalTxnFee = breakdown[k].AdditionalTxnFee / breakdown[k].PassengerCount;
                                paxFare.FuelSurcharge = breakdown[k].FuelSurcharge / breakdown[k].PassengerCount;
                                paxFare.Discount = breakdown[k].Discount;
                                paxFare.AgentMarkUp = breakdown[k].AgentMarkUp;
                            }
                        }
                    }

                    // Result-level charges are shared evenly; for example, 90 in other charges
                    // over 3 passengers gives 30 each.
                    paxFare.OtherCharges = result.Fare.OtherCharges / totalPax;
                    paxFare.ServiceTax = result.Fare.ServiceTax / totalPax;
                    paxFare.Currency = result.Fare.Currency;
                    paxFare.ChargeBU = new ChargeBreakUp[] { };
                    pax.Fare = paxFare;
                    pax.Email = eMailString;
                    pax.Phone = AdultMobileNumber;
                    // For defaulted details on this source, no passport data is set and the
                    // address is a single space. Otherwise the address, passport number and expiry
                    // come from the fields, with the expiry split the same way as the birth date.
                    if (GlobalVariables.ots.DefaultPaxDetail && result.Source == BookingSource.Amadeus)
                    {
                        pax.AddressLine1 = " ";
                    }
                    else
                    {
                        pax.AddressLine1 = Address.Text.Trim();
                        pax.AddressLine2 = "";
                        pax.PassportNumber = this.PassportNo[i].Text;
                        string[] expiryParts = this.PassportExp[i].Text.Split('/');
                        pax.PassportExpiry = new DateTime(Convert.ToInt32(expiryParts[2]), Convert.ToInt32(expiryParts[1]), Convert.ToInt32(expiryParts[0]));
                    }
                    pax.PinCode = "6fgyf7";
                    pax.Country = Country[i].Text;

                    pax.FFAirline = "";
                    pax.FFNumber = "";

                    pax.Meal = new Meal();
                    pax.Meal.Code = "";

                    pax.Seat = new Seat();
                    pax.Seat.Code = "";
                    pax.Seat.Description = "";
                    // Both address lines are then set to the address field's text, replacing the
                    // values written in the branch above.
                    pax.AddressLine1 = Address.Text;
                    pax.AddressLine2 = Address.Text;
                    paxarr[i] = pax;
                }

                // The request copies the route, fare, fare basis, segments and source data from
                // the selected result, then adds fixed payment details, the session id, the
                // passengers and the Android booking type.
                WSBookRequest r1 = new WSBookRequest();
                r1.Destination = result.Destination;
                r1.Fare = result.Fare;
                r1.FareBasis = result.FareBasis;
                r1.Origin = result.Origin;
                r1.Segment = result.Segment;
                r1.Source = result.Source;
                r1.IsLcc = result.IsLcc;
                r1.TboAirBookingSourceId = result.TboAirBookingSourceId;
                r1.TboAirSessionId = result.TboAirSessionId;
                r1.FareType = "PUB";
                WSPaymentInformation paymentInfo = new WSPaymentInformation();
                paymentInfo.InvoiceNumber = 0;
                paymentInfo.PaymentGateway = PaymentGatewaySource.APICustomer;
                paymentInfo.PaymentModeType = PaymentModeType.CreditCard;
                r1.PaymentInformation = paymentInfo;
                // The flight session id from GlobalVariables is sent as text.
                r1.SessionId = GlobalVariables.FlightSessionId.ToString();

                r1.Passenger = paxarr;
                r1.BookTypeId = BookingTypeId.Android;
                // The request is stored before FlightPaxReview is started.
                GlobalVariables.bookRequest = r1;

                Android.Util.Log.Debug("Error Occurs", r1.Passenger.Length.ToString());
                Intent reviewFlight = new Intent(this, typeof(FlightPaxReview));
                reviewFlight.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(reviewFlight);
                OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);

            }
        }

        /// <summary>
        /// Checks a date of birth typed as d/m/yyyy against the age band for the passenger type on
        /// the date of journey and returns true when it passes. Failures also set the matching
        /// error flag (infant, child, adult, format or other) that Validate reads to choose a
        /// dialog. The flags are only ever set here, never cleared, so Validate resets them before
        /// each pass.
        /// </summary>
        public bool checkDOB(string dob, PassengerType paxType)
        {
            // The text must split into exactly three parts, each an integer; anything else is a
            // format error.
            string[] name = dob.Split('/');
            bool returnVal = false;

            // Today's date on the device clock is used only by the infant check that the birth
            // date is before today.
            int currYear = DateTime.Now.Year, currMonth = DateTime.Now.Month, currDay = DateTime.Now.Day;
            if (name.Length == 3)
            {
                int day, month, year;
                bool convert_day, convert_month, convert_year;
                convert_day = int.TryParse(name[0], out day);
                convert_month = int.TryParse(name[1], out month);
                convert_year = int.TryParse(name[2], out year);

                if (convert_day && convert_month && convert_year)
                {
                    int childCheck = 0, infantCheck = 0, adultCheck = 0, sysyear;
                    DateTime dobdate, sysdate;
                    try
                    {

                        // An impossible date, such as day 31 in a 30-day month, throws here and is
                        // treated as a format error.
                        dobdate = new DateTime(year, month, day);
                        // Ages are judged on the date of journey, as the messages say.
                        sysdate = System.Convert.ToDateTime(GlobalVariables.currentDate1).Date;

                        // Each band limit is the exact number of days in that many calendar years
                        // back from the date of journey, so leap days count. For example, two
                        // years is 730 or 731 days, depending on whether a 29 February falls in
                        // the span.
                        childCheck = sysdate.Subtract(sysdate.AddYears(-2)).Days;
                        // infantCheck holds the 11-year span and adultCheck the 18-year span, each
                        // counted in days the same way.
                        infantCheck = sysdate.Subtract(sysdate.AddYears(-11)).Days;
                        adultCheck = sysdate.Subtract(sysdate.AddYears(-18)).Days;

                        // This is the passenger's age in whole days on the date of journey.
                        sysyear = sysdate.Subtract(dobdate).Days;

                    }
                    catch (Exception e)
                    {
                        // A date that cannot be built, or a journey date that Convert.ToDateTime
                        // cannot read, is reported as a high-severity audit event and counted as a
                        // format error.
                        AuthenticationData AuthData = new AuthenticationData();
                        BookingAPI api = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            AuthData.AccountCode = GlobalVariables.accountCode;
                        else
                            AuthData.SiteName = GlobalVariables.siteName;

                        api.AuthenticationDataValue = AuthData;
                        WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                        wsauditmobile.EVType = EventType.Search;
                        wsauditmobile.EVSeverity = Severity.High;
                        wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                        wsauditmobile.UserId = 0;
                        wsauditmobile.DeviceId = GlobalVariables.deviceId;
                        wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(wsauditmobile);
                        Android.Util.Log.Debug("Line 1899", "date did not convert");
                        isDOBFormatError = true;
                        returnVal = true;
                        return false;
                    }
                    if (paxType.Equals(PassengerType.Infant))
                    {
                        // An infant must be born before today and younger than the two-year
                        // span. A birth date of today fails here.
                        if (sysyear >= childCheck || dobdate >= new DateTime(currYear, currMonth, currDay))
                        {
                            isDOBinfanterror = true;
                            returnVal = true;
                        }
                    }
                    else if (paxType.Equals(PassengerType.Child))
                    {
                        // A child must be at least as old as the two-year span and younger than
                        // the 11-year span held in infantCheck. For example, with a two-year span
                        // of 731 days, an age of 731 days passes as a child but fails as an
                        // infant.
                        if (sysyear >= infantCheck || sysyear < childCheck)
                        {
                            isDOBchilderror = true;
                            returnVal = true;
                        }
                    }
                    else if (paxType.Equals(PassengerType.Adult))
                    {
                        // An adult must be older than the 18-year span, so an adult whose
                        // eighteenth birthday falls on the journey date fails.
                        if (sysyear <= adultCheck)
                        {
                            isDOBadulterror = true;
                            returnVal = true;
                        }
                    }
                    else
                    {
                        // Any other passenger type is flagged as an invalid date.
                        isValidDateError = true;
                        returnVal = true;
                    }
                }
                else
                {
                    isDOBFormatError = true;
                    returnVal = true;
                }
            }
            else
            {
                isDOBFormatError = true;
                returnVal = true;
            }


            // returnVal is set only on paths that also set a flag, so the result is false exactly
            // when this call found a problem; flags left over from earlier passengers do not fail
            // this call.
            if (isDOBchilderror && returnVal || isDOBinfanterror && returnVal || isDOBadulterror && returnVal || isDOBFormatError && returnVal || isValidDateError && returnVal)
                return false;
            else
                return true;

        }
        /// <summary>
        /// Accepts an expiry in d/m/yyyy form only when it is later than the journey date held in
        /// GlobalVariables.currentDate1, so an expiry on the journey date fails. It sets
        /// isPassportExpValid as well as returning the result, and malformed text sets
        /// isDOBFormatError, a flag that Validate's birth-date dialogs also read.
        /// </summary>
        public bool checkPassExp(string dob)
        {
            string[] name = dob.Split('/');
            bool returnVal = false;


            if (name.Length == 3)
            {
                int day, month, year;
                bool convert_day, convert_month, convert_year;
                convert_day = int.TryParse(name[0], out day);
                convert_month = int.TryParse(name[1], out month);
                convert_year = int.TryParse(name[2], out year);

                if (convert_day && convert_month && convert_year)
                {
                    try
                    {
                        DateTime passExpinDate;
                        // Convert.ToDateTime parses with the current culture; text it cannot read
                        // throws and is treated by the catch below as an invalid expiry.
                        DateTime sysdate = System.Convert.ToDateTime(GlobalVariables.currentDate1);
                        passExpinDate = new DateTime(year, month, day);


                        // Only the expiry's date part is compared, so the expiry must fall on a
                        // later day than the journey value.
                        if (passExpinDate.Date > sysdate)
                        {
                            isPassportExpValid = true;
                            returnVal = false;
                        }
                        else
                        {
                            isPassportExpValid = false;
                            returnVal = true;

                        }

                    }
                    catch (Exception)
                    {
                        // Any failure here, whether in parsing the journey date or in building the
                        // expiry, marks the expiry invalid instead of raising a format error.
                        Android.Util.Log.Debug("Line 1899", "date did not convert");
                        isPassportExpValid = false;
                        returnVal = true;
                    }

                }
                else
                {
                    isDOBFormatError = true;
                    returnVal = true;
                }
            }
            else
            {
                isDOBFormatError = true;
                returnVal = true;
            }


            // As in checkDOB, the result is false only when this call itself set a flag.
            if (!isPassportExpValid && returnVal || isDOBFormatError && returnVal || isValidDateError && returnVal)
                return false;
            else
                return true;

        }
        /// <summary>
        /// Checks that a birth date has the d/m/yyyy shape, is a real calendar date and falls
        /// before today on the device clock; no age limit is applied. A date of today or later sets
        /// isDOBfuturedate.
        /// </summary>
        public bool checkDOBFormatOnly(string dob)
        {
            string[] name = dob.Split('/');
            bool returnVal = false;

            int currYear = DateTime.Now.Year, currMonth = DateTime.Now.Month, currDay = DateTime.Now.Day;
            if (name.Length == 3)
            {
                int day, month, year;
                bool convert_day, convert_month, convert_year;
                convert_day = int.TryParse(name[0], out day);
                convert_month = int.TryParse(name[1], out month);
                convert_year = int.TryParse(name[2], out year);

                if (convert_day && convert_month && convert_year)
                {
                    DateTime dobdate, sysdate;
                    try
                    {
                        dobdate = new DateTime(year, month, day);
                        // Today is rebuilt from its year, month and day so that the comparison
                        // ignores the time of day.
                        sysdate = new DateTime(currYear, currMonth, currDay);

                    }
                    catch (Exception e)
                    {
                        AuthenticationData AuthData = new AuthenticationData();
                        BookingAPI api = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            AuthData.AccountCode = GlobalVariables.accountCode;
                        else
                            AuthData.SiteName = GlobalVariables.siteName;

                        api.AuthenticationDataValue = AuthData;
                        WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                        wsauditmobile.EVType = EventType.Search;
                        wsauditmobile.EVSeverity = Severity.High;
                        wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                        wsauditmobile.UserId = 0;
                        wsauditmobile.DeviceId = GlobalVariables.deviceId;
                        wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(wsauditmobile);
                        Android.Util.Log.Debug("Line 1899", "date did not convert");
                        isDOBFormatError = true;
                        returnVal = true;
                        return false;
                    }

                    // A birth date equal to today counts as a future date.
                    if (dobdate >= sysdate)
                    {
                        isDOBfuturedate = true;
                        returnVal = true;
                    }

                }
                else
                {
                    isDOBFormatError = true;
                    returnVal = true;
                }
            }
            else
            {
                isDOBFormatError = true;
                returnVal = true;
            }


            // The result is false only when this call set one of the flags it tests.
            if (isDOBfuturedate && returnVal || isDOBFormatError && returnVal || isValidDateError && returnVal)
                return false;
            else
                return true;

        }
        
        /// <summary>
        /// Points _currentDOB at the field that OnDateSet will fill, then opens DATE_DIALOG_ID; the
        /// id parameter is not consulted.
        /// </summary>
        protected void ShowDialogCalender(int id,EditText et)
		{
			this._currentDOB=et;
			ShowDialog(DATE_DIALOG_ID);	
		}

        /// <summary>
        /// Same as ShowDialogCalender but opens DATE_DIALOG_ID_1, and ShowDialogCalender2 opens
        /// DATE_DIALOG_ID_2. All three pickers report to OnDateSet, so they differ only in which
        /// cached dialog instance is shown.
        /// </summary>
        protected void ShowDialogCalender1(int id, EditText et)
        {
			this._currentDOB=et;
            ShowDialog(DATE_DIALOG_ID_1);
        }
		protected void ShowDialogCalender2(int id, EditText et)
        {
			this._currentDOB=et;
            ShowDialog(DATE_DIALOG_ID_2);
        }

		/// <summary>
		/// Builds the dialog for each id on first use. Android keeps it and shows the same instance
		/// for later ShowDialog calls with that id, so the messages are fixed and each date picker
		/// starts at the date that was current when it was first created. The alerts have a single
		/// ok button that only closes them. An id not in the switch returns the dialog field, which
		/// holds the progress dialog once PLEASEWAIT_DIALOG_ID has been created and is null before
		/// that.
		/// </summary>
		protected override Dialog OnCreateDialog(int id)
		{
			switch (id)
			{
				case DATE_DIALOG_ID:
					date = DateTime.Now ;
					// DatePickerDialog takes a zero-based month, hence Month - 1.
					return new DatePickerDialog(this, OnDateSet, date.Year, date.Month-1, date.Day);
				case DATE_DIALOG_ID_1:
					date = DateTime.Now ;
					return new DatePickerDialog(this, OnDateSet, date.Year, date.Month-1, date.Day);
				case DATE_DIALOG_ID_2:
					date = DateTime.Now ;
					return new DatePickerDialog(this, OnDateSet, date.Year, date.Month-1, date.Day);
                case Empty_field_Dialog_Id:
			        var alertBuilder = new AlertDialog.Builder (this);
			        alertBuilder.SetMessage ("Please provide the required details");
			        alertBuilder.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder.Create ();
                case PLEASEWAIT_DIALOG_ID:

                    // The progress dialog is indeterminate and cancellable, and is kept in the
                    // dialog field.
                    dialog = new ProgressDialog(this);
                    dialog.SetMessage("Please wait while booking ticket");
                    dialog.Indeterminate = true;
                    dialog.SetCancelable(true);
                    return dialog;
			   
                case Name_Dialog_Id:
			        var alertBuilder1 = new AlertDialog.Builder (this);
			        alertBuilder1.SetMessage ("First Name & Last name should be more than two letters");
			        alertBuilder1.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder1.Create ();
                case Email_Dialog_Id:
			        var alertBuilder3 = new AlertDialog.Builder (this);
			        alertBuilder3.SetMessage ("Please enter a valid Email ID");
			        alertBuilder3.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder3.Create ();

                case Mob_Dialog_Id:
			        var alertBuilder2 = new AlertDialog.Builder (this);
			        alertBuilder2.SetMessage ("Please enter minimum 8 digit and maximum 12 digit mobile No");
			        alertBuilder2.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder2.Create ();
                case Mob_CC_Dialog_Id:
                    var alertBuilder10 = new AlertDialog.Builder(this);
                    alertBuilder10.SetMessage("Please enter minimum 1 digit country code");
                    alertBuilder10.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder10.Create();
                case Address_Dialog_Id:
                    var alertBuilder11 = new AlertDialog.Builder(this);
                    alertBuilder11.SetMessage("Please enter Address");
                    alertBuilder11.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder11.Create();
                case PassportExp_Dialog_Id:
                    var alertBuilder12 = new AlertDialog.Builder(this);
                    alertBuilder12.SetMessage("Passport expiry date (DD/MM/YYY) in format, It's should be greater than travel date.");
                    alertBuilder12.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder12.Create();

                case PassportExp_Dialog_Id_backend:
                    var alertBuilder13 = new AlertDialog.Builder(this);
                    alertBuilder13.SetMessage("Passport expiry date error, Please contact administrator.");
                    alertBuilder13.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder13.Create();

                case PassportNum_Dialog_Id:
                    var alertBuilder14 = new AlertDialog.Builder(this);
                    alertBuilder14.SetMessage("Please Enter Passport Number in minnimum 10 digit");
                    alertBuilder14.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder14.Create();

                case Country_Dialog_Id:
                    var alertBuilder15 = new AlertDialog.Builder(this);
                    alertBuilder15.SetMessage("Please Enter Country Name");
                    alertBuilder15.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder15.Create();

				case DOB_Dialog_Id:
			        var alertBuilder4 = new AlertDialog.Builder (this);
			        alertBuilder4.SetMessage ("Child age should be 2-11 years \n Infant age should be 0-2 years on the date of journey");
			        alertBuilder4.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder4.Create ();
				case DOB_adult_Dialog_ID:
			        var alertBuilder5 = new AlertDialog.Builder (this);
			        alertBuilder5.SetMessage ("Adult age should be 18 or more");
			        alertBuilder5.SetPositiveButton ("ok", (sender, args) => {
			        });
                    return alertBuilder5.Create();
                case DOB_adultFutureDate_Dialog_ID:
                    var alertBuilder22 = new AlertDialog.Builder(this);
                    alertBuilder22.SetMessage("You cannot enter the future date.");
                    alertBuilder22.SetPositiveButton("ok", (sender, args) =>
                    {
                    });
                    return alertBuilder22.Create();
				case ChildDOBFormat_InfantDOB_Dialog_Id:
			        var alertBuilder6 = new AlertDialog.Builder (this);
			        alertBuilder6.SetMessage ("Please enter valid date. \n  format should be(dd/mm/yyyy) \n Infant age should be 0-2 years on the date of journey");
			        alertBuilder6.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder6.Create ();
				case InfantFormat_ChildDOB_Dialog_Id:
			        var alertBuilder7 = new AlertDialog.Builder (this);
			        alertBuilder7.SetMessage ("Please enter valid date. \n  format should be(dd/mm/yyyy) \n Child age should be 2-11 years on the date of journey");
			        alertBuilder7.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder7.Create ();
				case AdultFormat_AdultDOB_Dialog_Id:
			        var alertBuilder8 = new AlertDialog.Builder (this);
			        alertBuilder8.SetMessage ("Please enter valid date. \n  format should be(dd/mm/yyyy) \n Adult age should be greater than 18 on the date of journey");
			        alertBuilder8.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder8.Create ();
				case DOB_Infant_Dialog_Id:
			        var alertBuilder9 = new AlertDialog.Builder (this);
			        alertBuilder9.SetMessage ("Infant age should be 0-2 years on the date of journey");
			        alertBuilder9.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder9.Create ();
				case DOB_Child_Dialog_Id:
			        var alertBuilder16 = new AlertDialog.Builder (this);
			        alertBuilder16.SetMessage ("Child age should be 2-11 years on the date of journey");
			        alertBuilder16.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder16.Create ();
				case DOBINVALID_Dialog_Id:
			        var alertBuilder17 = new AlertDialog.Builder (this);
			        alertBuilder17.SetMessage ("Please enter valid date. \n  format should be(dd/mm/yyyy)");
			        alertBuilder17.SetPositiveButton ("ok", (sender, args) => {
			        });
			        return alertBuilder17.Create ();
			}
			return dialog;
		}

        /// <summary>
        /// Makes the field being typed into the current FirstName, then runs the saved-passenger
        /// lookup once, when its text reaches keyCount characters. Emptying the field re-arms the
        /// lookup. For example, typing "Abc" triggers the lookup at the third letter, and further
        /// letters do not trigger it again until the field has been emptied.
        /// </summary>
        protected void firstname_textchanged(object sender, EventArgs arg)
        {
            FirstName = (AutoCompleteTextView)sender;
            if (FirstName.Text.Length >= keyCount && paxLookupDone == 0)
            {
                loadPaxAutoData();
                paxLookupDone = 1;
            }
            else if (FirstName.Text.Length == 0 && paxLookupDone == 1)
            {
                
                // Only an empty field resets the flag; deleting back to one or two letters keeps
                // the earlier lookup's suggestions.
                paxLookupDone = 0;
            }
            
        }

       

        /// <summary>
        /// Makes sure the PaxDetails table exists in the SQLite file. A missing file is created and
        /// the table built fresh; for an existing file, sqlite_master is queried and the table is
        /// created only when no table of that name is counted.
        /// </summary>
        protected void CreateDataBaseSetup()
        {
            // Create a path to the database on the users file system
            string sPersonal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string dbPath = System.IO.Path.Combine(sPersonal, dbname);

            bool exists = System.IO.File.Exists(dbPath);

            if (!exists)
            {
                SqliteConnection.CreateFile(dbPath);
                // Open a connection to the database to create our SQL table
                var conn = new SqliteConnection("Data Source=" + dbPath);

                // PaxId autoincrements; the other columns hold one passenger's title, names,
                // country code, mobile, e-mail, type, birth date, passport data, country and
                // address, as written by SaveData.
                var commands = new[] 
			{
				"DROP TABLE IF EXISTS PaxDetails",
				"CREATE TABLE PaxDetails (PaxId INTEGER PRIMARY KEY AUTOINCREMENT,Title VARCHAR(10),FName VARCHAR(200),LName VARCHAR(200), CountryCode Int, MobileNo VARCHAR(200), EmailId Varchar(200) , PaxType Varchar(20),DOB VARCHAR(200), PassportNo Varchar(30), PassportExp Varchar(30), Country Varchar(5), Address Varchar(200))"
					
			};
                foreach (var cmd in commands)
                {
                    using (var c = conn.CreateCommand())
                    {
                        c.CommandText = cmd;
                        c.CommandType = CommandType.Text;
                        // The connection is opened and closed around each statement.
                        conn.Open();
                        c.ExecuteNonQuery();
                        conn.Close();
                    }
                }
            }
            else
            {
                // sqlite_master lists the database's schema objects, so this counts the tables
                // named PaxDetails.
                string selectQuery = "select count(type) from sqlite_master where type='table' and name='PaxDetails'";
                using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath))
                {
                    using (SqliteCommand cmd = new SqliteCommand(selectQuery, conn))
                    {
                        conn.Open();
                        SqliteDataReader myreader = cmd.ExecuteReader();
                        // No row, or a count of zero, means the table is missing.
                        if (!myreader.Read() || myreader.GetInt64(0) == 0)
                        {
                            var conn1 = new SqliteConnection("Data Source=" + dbPath);

                            var commands = new[] 
                            {
                                "CREATE TABLE PaxDetails (PaxId INTEGER PRIMARY KEY AUTOINCREMENT,Title VARCHAR(10),FName VARCHAR(200),LName VARCHAR(200), CountryCode Int, MobileNo VARCHAR(200), EmailId Varchar(200) , PaxType Varchar(20),DOB VARCHAR(200), PassportNo Varchar(30), PassportExp Varchar(30), Country Varchar(5), Address Varchar(200))"

                            };
                            foreach (var cmd1 in commands)
                            {
                                using (var c = conn.CreateCommand())
                                {
                                    c.CommandText = cmd1;
                                    c.CommandType = CommandType.Text;
                                    conn1.Open();
                                    c.ExecuteNonQuery();
                                    conn1.Close();
                                }
                            }
                        }

                        // The reader and the connection are closed here as well as by the using
                        // blocks, whose disposal then repeats the close.
                        myreader.Close();
                        conn.Close();
                        conn.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Stores only the first passenger and the shared contact details. It counts rows with the
        /// same first name and e-mail: none means an insert, otherwise the matching rows are
        /// updated in place, so the first name plus e-mail acts as the record's key. Failures are
        /// reported as a normal-severity audit event, and the finally block closes and disposes the
        /// connection either way.
        /// </summary>
        private void SaveData()
        {
            // Create a path to the database on the users file system
            string sPersonal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string dbPath = System.IO.Path.Combine(sPersonal, dbname);

            var conn = new SqliteConnection("Data Source=" + dbPath);
            try
            {
                // The values are bound as parameters, so quotes or other SQL characters in names
                // are stored as typed.
                string count = "SELECT COUNT(*) FROM PaxDetails where Fname= @countFname and EmailId= @countEmailId ";               
                SqliteCommand cmd1 = new SqliteCommand(count, conn);
                cmd1.Parameters.Add(new SqliteParameter("@countFname", FNameArray[0].Text));
                cmd1.Parameters.Add(new SqliteParameter("@countEmailId", EmailId.Text));
                conn.Open();
                // ExecuteScalar returns the single count value, and Convert turns it into an int.
                int paxCount = Convert.ToInt32(cmd1.ExecuteScalar());
                cmd1.Dispose();
                
                
                var cmd = new SqliteCommand();
                var _stringQuery = String.Empty;

                // The title stored is the first passenger's selected spinner text, and PaxType is
                // always Adult.
                SqliteParameter p1 = new SqliteParameter("@Title", TitleArray[0].SelectedItem.ToString());
                cmd.Parameters.Add(p1);

                SqliteParameter p2 = new SqliteParameter("@Fname", FNameArray[0].Text);
                cmd.Parameters.Add(p2);

                SqliteParameter p3 = new SqliteParameter("@Lname", LNameArray[0].Text);
                cmd.Parameters.Add(p3);

                SqliteParameter p6 = new SqliteParameter("@CountryCode", CCNo.Text);
                cmd.Parameters.Add(p6);

                SqliteParameter p4 = new SqliteParameter("@MobileNo", MobileNo.Text);
                cmd.Parameters.Add(p4);


                SqliteParameter p5 = new SqliteParameter("@EmailId", EmailId.Text);
                cmd.Parameters.Add(p5);

                SqliteParameter p9 = new SqliteParameter("@country", Country[0].Text);
                cmd.Parameters.Add(p9);

                SqliteParameter p8 = new SqliteParameter("@address", Address.Text);
                cmd.Parameters.Add(p8);
                
                SqliteParameter p20 = new SqliteParameter("@PaxType", (PassengerType.Adult).ToString());
                cmd.Parameters.Add(p20);

                // Passport and birth-date values are bound only in these two cases. With detailed
                // entry they come from the first passenger's fields; with defaulted details on
                // this source they are single spaces.
                if (!GlobalVariables.ots.DefaultPaxDetail)
                {
                    SqliteParameter p10 = new SqliteParameter("@passportNo", PassportNo[0].Text);
                    cmd.Parameters.Add(p10);

                    SqliteParameter p11 = new SqliteParameter("@passportExp", PassportExp[0].Text);
                    cmd.Parameters.Add(p11);

                    SqliteParameter p19 = new SqliteParameter("@DOB", DOBArray[0].Text);
                    cmd.Parameters.Add(p19);
                }
                else if (GlobalVariables.ots.DefaultPaxDetail && result.Source == BookingSource.Amadeus)
                {
                    SqliteParameter p10 = new SqliteParameter("@passportNo", " ");
                    cmd.Parameters.Add(p10);

                    SqliteParameter p11 = new SqliteParameter("@passportExp", " ");
                    cmd.Parameters.Add(p11);

                    SqliteParameter p19 = new SqliteParameter("@DOB", " ");
                    cmd.Parameters.Add(p19);
                }

                // A zero count inserts a new row; any other count updates every row keyed by the
                // same first name and e-mail.
                if (paxCount == 0)
                {
                    _stringQuery = _stringQuery = "insert into PaxDetails (Title, Fname, Lname, CountryCode, MobileNo, EmailId, PaxType,DOB, PassportNo, PassportExp, Country, Address) VALUES (@Title, @Fname, @Lname, @CountryCode, @MobileNo, @EmailId, @PaxType, @DOB, @passportNo, @passportExp, @country, @address)";
                    cmd.CommandText = _stringQuery;
                    cmd.Connection = conn;

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();

                    conn.Close();
                    
                    
                }
                else
                {
                    cmd.Parameters.Add(new SqliteParameter("@keyFname", FNameArray[0].Text));
                    cmd.Parameters.Add(new SqliteParameter("@keyEmailId", EmailId.Text));
                    _stringQuery = "update PaxDetails set Title =@Title ,Lname= @Lname, MobileNo=@MobileNo, PaxType= @PaxType, PassportExp=@passportExp, DOB=@DOB, PassportNo=@passportNo, PassportExp=@passportExp, CountryCode=@CountryCode, Address=@address where FName=@keyFname and EmailId=@keyEmailId";
                    cmd.CommandText = _stringQuery;
                    cmd.Connection = conn;
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                AuthenticationData AuthData = new AuthenticationData();
                BookingAPI api = new BookingAPI();
                if (GlobalVariables.useAccountCode)
                    AuthData.AccountCode = GlobalVariables.accountCode;
                else
                    AuthData.SiteName = GlobalVariables.siteName;

                api.AuthenticationDataValue = AuthData;
                WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                wsauditmobile.EVType = EventType.Search;
                wsauditmobile.EVSeverity = Severity.Normal;
                wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                wsauditmobile.UserId = 0;
                wsauditmobile.DeviceId = GlobalVariables.deviceId;
                wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                api.AuditMobile(wsauditmobile);
            }
            finally
            {
                // Closing here covers the paths where the try block threw before reaching its own
                // Close.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                    
                }
                conn.Dispose();
                conn = null;
            }

        }

        /// <summary>
        /// Loads saved passengers whose first name starts with the text in the current FirstName
        /// field and fills that field's drop-down with "first last(mobile)" entries. It also
        /// attaches an ItemClick handler that fills that passenger's names, birth date and passport
        /// fields, plus the shared contact fields, from the picked row. Each call attaches a
        /// further handler to the field it targets.
        /// </summary>
        protected void loadPaxAutoData()
        {
            string resultCCNum = string.Empty;
            // Row i in sequence matches entry i in autovalue, so the picked text finds that row's
            // details. At most 200 rows fit.
            List<String>[] sequence = new List<String>[200];
            string sPersonal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            string dbPath = System.IO.Path.Combine(sPersonal, dbname);

            string query = "select * from PaxDetails where Fname like @fnamePrefix";

            SqliteConnection conn = new SqliteConnection("Data Source=" + dbPath);
            SqliteDataReader myreader;
            SqliteCommand cmd = new SqliteCommand(query, conn);
            // The trailing % makes LIKE match names that start with the typed text; SQLite's LIKE
            // ignores case for ASCII letters.
            cmd.Parameters.Add(new SqliteParameter("@fnamePrefix", FirstName.Text + "%"));
            List<string> autovalue = new List<string>();
            try
            {
                conn.Open();
                myreader = cmd.ExecuteReader();
                if (myreader.HasRows)
                {
                    int i = 0;
                    while (myreader.Read())
                    {
                        // Each entry reads like "Ab Cd(12345678)"; the ItemClick handler strips
                        // the last name and the mobile back out of this text.
                        string displayRecord = myreader["Fname"].ToString() + " " + myreader["Lname"].ToString() + "(" + myreader["MobileNo"].ToString() + ")";
                        autovalue.Add(displayRecord.ToString());
                        sequence[i] = new List<string>();
                        // Column order in each list is 0 last name, 1 country code, 2 e-mail, 3
                        // mobile, 4 birth date, 5 passport number, 6 passport expiry, 7 country
                        // and 8 address. The handler below reads them by these positions.
                        sequence[i].Add(myreader["Lname"].ToString());
                        sequence[i].Add(myreader["CountryCode"].ToString());
                        sequence[i].Add(myreader["EmailId"].ToString());
                        sequence[i].Add(myreader["MobileNo"].ToString());
                        sequence[i].Add(myreader["DOB"].ToString());
                        sequence[i].Add(myreader["PassportNo"].ToString());
                        sequence[i].Add(myreader["PassportExp"].ToString());
                        sequence[i].Add(myreader["Country"].ToString());
                        sequence[i].Add(myreader["Address"].ToString());

                        i++;
                    }
                    myreader.Close();
                    myreader.Dispose();
                    conn.Close();
                    conn.Dispose();
                    if (conn.State != ConnectionState.Closed)
                    {
                        if (conn != null)
                        {
                            conn.Close();
                            conn.Dispose();
                            myreader.Dispose();
                            conn = null;
                        }
                    }
                    if (conn != null)
                    {
                    conn.Dispose();
                    conn = null;
                    }


                }
            }
            catch (Exception e)
            {
                AuthenticationData AuthData = new AuthenticationData();
                BookingAPI api = new BookingAPI();
                if (GlobalVariables.useAccountCode)
                    AuthData.AccountCode = GlobalVariables.accountCode;
                else
                    AuthData.SiteName = GlobalVariables.siteName;

                api.AuthenticationDataValue = AuthData;
                WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                wsauditmobile.EVType = EventType.Search;
                wsauditmobile.EVSeverity = Severity.Normal;
                wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                wsauditmobile.UserId = 0;
                wsauditmobile.DeviceId = GlobalVariables.deviceId;
                wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                api.AuditMobile(wsauditmobile);
            }
            // The adapter is built even when the query failed or found nothing, which leaves an
            // empty drop-down.
            var adapter = new ArrayAdapter<String>(this, Resource.Layout.SimpleAutoList, autovalue);
            this.FirstName.Adapter = adapter;
            this.FirstName.ItemClick += (sender, args) =>
            {
                try
                {
                    // The picked text finds its record, as the drop-down's position counts only the
                    // rows left by the filter; its field finds the passenger's slot.
                    int i = autovalue.IndexOf(FirstName.Text);
                    int slot = Array.IndexOf(FNameArray, FirstName);
                    this.FirstName.PerformCompletion();
                    // Strips the picked entry back to the first name. For example, "Ab
                    // Cd(12345678)" loses "Cd" and then "12345678", leaving "Ab ()"; removing "()"
                    // leaves "Ab ", and the first space-separated word, "Ab", is kept.
                    FirstName.Text = FirstName.Text.Replace(sequence[i][0], string.Empty);
                    FirstName.Text = FirstName.Text.Replace(sequence[i][3], string.Empty);
                    FirstName.Text = FirstName.Text.Replace("()", string.Empty);
                    string[] ms = FirstName.Text.Split(' ');
                    FirstName.Text = ms[0];
                    LNameArray[slot].Text = sequence[i][0];
                    // Country code, e-mail, mobile and address are shared fields, so picking a
                    // record from any adult's field overwrites the booking's contact details.
                    CCNo.Text = sequence[i][1];
                    EmailId.Text = sequence[i][2];
                    MobileNo.Text = sequence[i][3];
                    // Birth date and passport data are filled from the saved row in the same cases
                    // in which Validate checks them; otherwise single spaces go into those fields.
                    if (!GlobalVariables.ots.DefaultPaxDetail || result.Source == BookingSource.TBOAir)
                    {
                        DOBArray[slot].Text = sequence[i][4];
                        PassportNo[slot].Text = sequence[i][5];
                        PassportExp[slot].Text = sequence[i][6];
                    }
                    else
                    {
                        DOBArray[slot].Text = " ";
                        PassportNo[slot].Text = " ";
                        PassportExp[slot].Text = " ";
                    }
                    Country[slot].Text = sequence[i][7];
                    Address.Text = sequence[i][8];

                }
                catch (Exception e)
                {
                    // A failed fill, for example when the picked text is no longer in autovalue
                    // and the index is -1, is reported as an audit event, and the fields keep
                    // whatever was set before the failure.
                    AuthenticationData AuthData = new AuthenticationData();
                    BookingAPI api = new BookingAPI();
                    if (GlobalVariables.useAccountCode)
                        AuthData.AccountCode = GlobalVariables.accountCode;
                    else
                        AuthData.SiteName = GlobalVariables.siteName;

                    api.AuthenticationDataValue = AuthData;
                    WSAuditMobileRequest wsauditmobile = new WSAuditMobileRequest();
                    wsauditmobile.EVType = EventType.Search;
                    wsauditmobile.EVSeverity = Severity.Normal;
                    wsauditmobile.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                    wsauditmobile.UserId = 0;
                    wsauditmobile.DeviceId = GlobalVariables.deviceId;
                    wsauditmobile.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                    api.AuditMobile(wsauditmobile);
                }

            };
        }

        /// <summary>
        /// Lets the base class save view state first, then adds one string entry under the key
        /// "del".
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            String deliberatedProblem = "dasd";
            base.OnSaveInstanceState(outState);
            outState.PutString("del", deliberatedProblem);
        }

        /// <summary>
        /// Handles the country picker's reply. Only results with Result.Ok and request code 1 are
        /// used, and the country text is read from the "key" extra.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case (1):
                        // The first pick made from the first passenger's field fills every country
                        // field at once. After that, each pick fills only the field recorded in
                        // countrySlot.
                        if (countrySlot == 0 && FirstTimeInvoke==0)
                        {
                            Country.ToList().ForEach(e => { e.Text = data.GetStringExtra("key"); });
                            FirstTimeInvoke++;
                        }else
                            Country[countrySlot].Text = data.GetStringExtra("key");
                        break;
                    default:
                        break;
                }
            }
        }


	}
}
