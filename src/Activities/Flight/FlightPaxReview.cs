/*
 * Shows the passenger and fare review for the flight chosen earlier, and submits its booking.
 * OnCreate reads everything from GlobalVariables: the passenger array of the shared book request,
 * and the selected result's segments, which fill the outbound header and, on a Return search, the
 * return header. The same result's fare breakdown gives each passenger type's base fare, tax and
 * totals. btnBook_Click then either sends a book request through BookingAPI or, for an LCC result
 * with the payment gateway on, opens PaymentProcess directly. ba_BookCompleted routes on the
 * returned status code to payment, confirmation or an error screen, and for some codes starts a
 * cancel whose completion HandleBaCancelCompleted records in a global flag. The CanClick field
 * links the button handler to the completion handler so that one activity instance runs one
 * booking request at a time.
 */
using System;
using Android.App;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Graphics;
using selteDor.LorraLor;
using selteDor.App_Code;

namespace selteDor.Activities.Flight
{
	[Activity (Label = "Pax Review")]			
	public class FlightPaxReview : Activity
	{
		public FlightPassengerDetail pd;
		/// <summary>
		/// Evaluated when the activity object is constructed, so it holds the passenger counts in
		/// GlobalVariables at that moment and not any later change. OnCreate divides the fare-level
		/// extra charges by it, and btnBook_Click sizes an array with it.
		/// </summary>
		public int totalPax = (GlobalVariables.adultCount + GlobalVariables.childCount + GlobalVariables.infantCount);
		/// <summary>
		/// Guards btnBook_Click against a second booking request while one is in flight. The first
		/// tap sets it false; only ba_BookCompleted or a failed connection check sets it true
		/// again.
		/// </summary>
		private bool CanClick = true;
		/// <summary>
		/// Passengers in the order adults, then children, then infants, and the row loops in
		/// OnCreate index it by those counts. OnCreate points it at the same array as
		/// GlobalVariables.bookRequest.Passenger, and btnBook_Click sends that array as the
		/// request's passengers.
		/// </summary>
		public WSPassenger[] paxList;
		public WSSearchResponse response;
		/// <summary>
		/// Set in OnCreate from the selected result; ba_BookCompleted reads its Source when it
		/// builds a cancel request.
		/// </summary>
		public WSResult result;
		/// <summary>
		/// First segment of the selected result; the outbound header takes its airline, icon,
		/// flight number and departure time from it.
		/// </summary>
		public WSSegment segment;
		/// <summary>
		/// First segment whose SegmentIndicator is 2. It stays null when there is none, and only a
		/// Return search reads it.
		/// </summary>
		public WSSegment returnSegment;
		/// <summary>
		/// The result chosen on the results screen; btnBook_Click reads IsLcc and the TBOAir ids
		/// from it.
		/// </summary>
		public WSResult SelectedRes = GlobalVariables.fSelectedResult;
		public int selectedResult;
		/// <summary>
		/// Created in btnBook_Click before any booking call is made, so ba_BookCompleted always has
		/// a dialog to dismiss.
		/// </summary>
		private ProgressDialog dialog;
		/// <summary>
		/// Request built by btnBook_Click from the selected result; the LCC path without a payment
		/// gateway sends GlobalVariables.bookRequest instead.
		/// </summary>
		private WSBookRequest wsBookReq;
		public WSBookRequest wsb;

		/// <summary>
		/// Builds the whole review screen in one pass: flight headers, passenger rows, per-type
		/// fare rows, subtotals, the grand total, then the Book button. It reads only
		/// GlobalVariables and sets paxList, result, segment and returnSegment, which the click
		/// handlers use later.
		/// </summary>
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			GlobalVariables.activities.Add (this);
			// RequestWindowFeature has to be called before SetContentView, because Android rejects
			// window features once content is set. Its result decides below whether the custom
			// title and its buttons are used.
			var isTitleSupported = RequestWindowFeature (WindowFeatures.CustomTitle);
			SetContentView (Resource.Layout.FlightPaxReview);
			var txtSearch = FindViewById<TextView> (Resource.Id.txtsearch);
			txtSearch.Click += new EventHandler (txtSearch_Click);

			var txtNewSearch = FindViewById<TextView> (Resource.Id.txtnewsearch);
			txtNewSearch.Click += new EventHandler (txtNewSearch_Click);

			var fareRule = FindViewById<Button> (Resource.Id.farerule);
			fareRule.Click += new EventHandler (FareRuleOneWay);

			// The Back and Home buttons are wired only when the window accepted the custom title.
			if (isTitleSupported) {
				Window.SetFeatureInt (WindowFeatures.CustomTitle, Resource.Layout.Progress);
				var back = FindViewById<Button> (Resource.Id.Back);
				var home = FindViewById<Button> (Resource.Id.Home);
				// Back finishes this activity, returning to the one beneath it in the task.
				back.Click += delegate {
					Finish ();
				};
				// Home opens the Help activity from the customer care section with a slide
				// animation; this screen stays on the back stack.
				home.Click += delegate {
					var intent = new Intent (this, typeof(selteDor.Activities.CustomerCare.Help));
					StartActivity (intent);
					OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
				};
			}
			// Being offline is only reported here. The screen is still built from the stored data,
			// the Book button is disabled at the end, and a tap rechecks the connection.
			if (GlobalVariables.checkInternetConnection (this) == false) {
				var alrt = new AlertDialog.Builder (this);
				alrt.SetMessage ("Please check your Internet Connection");
				alrt.SetPositiveButton ("ok", (c, ev) => {
					return;
				});
				alrt.Show ();
			}
			paxList = new WSPassenger[totalPax];
			paxList = GlobalVariables.bookRequest.Passenger;
			result = GlobalVariables.fSelectedResult;
			// segments must not be empty, because segments[0] seeds all the segment variables
			// below.
			WSSegment[] segments = GlobalVariables.fSelectedResult.Segment;
			segment = segments [0];
			var lSegment = segments [0];
			var rSegment = segments [0];
			var setSegment = true;

			// A segment with indicator 2 belongs to the return trip. The loop keeps the first
			// return segment in returnSegment, the last return segment in rSegment and the last
			// other segment in lSegment. Example: indicators [1,1,2,2] give segment = s0, lSegment
			// = s1, returnSegment = s2 and rSegment = s3, so each header runs from its first leg's
			// departure to its last leg's arrival.
			for (var i = 0; i < segments.Length; i++) {
				if (segments [i].SegmentIndicator == 2) {
					if (setSegment) {
						returnSegment = segments [i];

						setSegment = false;
						rSegment = segments [i];
					} else {
						rSegment = segments [i];
					}
				} else {
					lSegment = segments [i];
				}
			}
			var paxContainer = FindViewById<LinearLayout> (Resource.Id.paxContainer);

			// A Return search needs at least one indicator-2 segment; otherwise returnSegment is
			// null and the header below reads it directly.
			if (GlobalVariables.searchType == SearchType.Return) {
				var RetAirName = FindViewById<TextView> (Resource.Id.ReturnAirName);
				RetAirName.Text = returnSegment.Airline.AirlineName;
				var RetUDate = FindViewById<TextView> (Resource.Id.ReturnUDate);
				// The return header swaps Depart and Arrive and the Origin and Destination of the
				// outbound header. The times, airline and flight number come from the return
				// segments.
				RetUDate.Text = GlobalVariables.Arrive;
				var RetUTime = FindViewById<TextView> (Resource.Id.ReturnUTime);
				RetUTime.Text = returnSegment.DepTIme.ToString ("HH:mm");
				var RetUFrom = FindViewById<Button> (Resource.Id.ReturnUFrom);
				RetUFrom.Text = GlobalVariables.searchRequest.Destination;
				var RetAirport = FindViewById<TextView> (Resource.Id.ReturnAirport);
				RetAirport.Text = GlobalVariables.Depart;
				var RetATime = FindViewById<TextView> (Resource.Id.ReturnATime);
				// The arrival time comes from the last return leg; the departure time, airline,
				// flight number and icon come from the first.
				RetATime.Text = rSegment.ArrTime.ToString ("HH:mm");
				var RetFlightNo = FindViewById<TextView> (Resource.Id.ReturnFlightNo);
				RetFlightNo.Text = "" + returnSegment.FlightNumber;
				var RetATo = FindViewById<Button> (Resource.Id.ReturnATo);
				RetATo.Text = GlobalVariables.searchRequest.Origin;
				var RetImage = FindViewById<ImageView> (Resource.Id.ReturnImage);
				RetImage.SetImageResource (AirLineIcon.GetAirLineIcon (returnSegment.Airline.AirlineCode));
				var RetLin = FindViewById<LinearLayout> (Resource.Id.ReturnLin);
				RetLin.Visibility = Android.Views.ViewStates.Visible;
			} else {
				var retLin = FindViewById<LinearLayout> (Resource.Id.ReturnLin);
				// Gone rather than Invisible, so the hidden return block takes no space in the
				// layout.
				retLin.Visibility = ViewStates.Gone;
			}
			// The outbound header mirrors the return one: airline, icon, flight number and
			// departure time come from segments[0], and the arrival time comes from the last
			// outbound leg.
			var lImage = FindViewById<ImageView> (Resource.Id.DepartImage);
			lImage.SetImageResource (AirLineIcon.GetAirLineIcon (segment.Airline.AirlineCode));
			var lAirName = FindViewById<TextView> (Resource.Id.AirName);
			lAirName.Text = segment.Airline.AirlineName;

			var lFlightNo = FindViewById<TextView> (Resource.Id.FlightNo);
			lFlightNo.Text = "" + segment.FlightNumber;
			var lFrom = FindViewById<Button> (Resource.Id.Ufrom);
			lFrom.Text = GlobalVariables.searchRequest.Origin;
			var lUDate = FindViewById<TextView> (Resource.Id.UDate);
			lUDate.Text = GlobalVariables.Depart;
			var lUTime = FindViewById<TextView> (Resource.Id.UTime);
			lUTime.Text = (segment.DepTIme.ToString ("HH:mm"));
			var lTo = FindViewById<Button> (Resource.Id.Ato);
			lTo.Text = GlobalVariables.searchRequest.Destination;
			var lairPort = FindViewById<TextView> (Resource.Id.Airport);
			lairPort.Text = GlobalVariables.Arrive;
			var lATime = FindViewById<TextView> (Resource.Id.ATime);
			lATime.Text = (lSegment.ArrTime.ToString ("HH:mm"));
			// One row per passenger, with the name on the left and the type on the right. The
			// three loops differ only in their index range over paxList: with 2 adults, 1 child
			// and 1 infant they cover indexes 0–1, 2 and 3. paxList must hold at least adultCount
			// + childCount + infantCount entries.
			for (var i = 0; i < GlobalVariables.adultCount; i++) {
				var paxrow = new TableRow (this);
				var paxlay = new TableLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
				paxlay.SetMargins (5, 5, 5, 1);
				paxrow.LayoutParameters = paxlay;
				var title = new TextView (this);
				title.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				title.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				title.SetPadding (5, 0, 0, 0);
				// Title, first and last name are joined with single spaces; a null part becomes an
				// empty string in the concatenation.
				title.Text = "" + paxList [i].Title + " " + paxList [i].FirstName + " " + paxList [i].LastName;
				title.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				title.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				title.Gravity = GravityFlags.Left;
				paxrow.AddView (title);
				var type = new TextView (this);
				type.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				type.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				type.SetPadding (0, 0, 5, 0);
				type.Text = "" + paxList [i].Type;
				type.Gravity = GravityFlags.Right;
				type.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				type.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				paxrow.AddView (type);
				paxContainer.AddView (paxrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}
			// Child rows continue the paxList index where the adult rows stopped.
			for (var i = GlobalVariables.adultCount; i < GlobalVariables.childCount + GlobalVariables.adultCount; i++) {
				var chdrow = new TableRow (this);
				var chdlay = new TableLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
				chdlay.SetMargins (5, 5, 5, 1);
				chdrow.LayoutParameters = chdlay;
				var title = new TextView (this);
				title.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				title.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				title.SetPadding (5, 0, 0, 0);
				title.Text = "" + paxList [i].Title + " " + paxList [i].FirstName + " " + paxList [i].LastName;
				title.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				title.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				title.Gravity = GravityFlags.Left;
				chdrow.AddView (title);
				var type = new TextView (this);
				type.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				type.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				type.SetPadding (0, 0, 5, 0);
				type.Text = "" + paxList [i].Type;
				type.Gravity = GravityFlags.Right;
				type.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				type.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				chdrow.AddView (type);
				paxContainer.AddView (chdrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}

			// Infant rows take the remaining indexes, up to the sum of all three counts.
			for (var i = GlobalVariables.childCount + GlobalVariables.adultCount; i < GlobalVariables.infantCount + GlobalVariables.childCount + GlobalVariables.adultCount; i++) {
				var infrow = new TableRow (this);
				var infLay = new TableLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent);
				infLay.SetMargins (5, 5, 5, 1);
				infrow.LayoutParameters = infLay;
				var title = new TextView (this);
				title.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				title.SetPadding (5, 0, 0, 0);
				title.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				title.Text = "" + paxList [i].Title + " " + paxList [i].FirstName + " " + paxList [i].LastName;
				title.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				title.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				title.Gravity = GravityFlags.Left;
				infrow.AddView (title);
				var type = new TextView (this);
				type.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				type.SetPadding (0, 0, 5, 0);
				type.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				type.Text = "" + paxList [i].Type;
				type.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				type.Gravity = GravityFlags.Right;
				type.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				infrow.AddView (type);
				paxContainer.AddView (infrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}
			// Header row that separates the passenger list from the fare section.
			var headrow = new TableRow (this);
			headrow.SetMinimumHeight (30);
			var headlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.MatchParent);
			headlay.SetMargins (5, 5, 5, 2);
			headrow.LayoutParameters = headlay;
			var head = new TextView (this);
			head.SetTextColor (Android.Graphics.Color.Rgb (255, 255, 255));
			head.SetTextSize (Android.Util.ComplexUnitType.Sp, 16);
			head.SetPadding (5, 5, 5, 2);
			head.SetBackgroundColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
			head.Text = "Fare Details";
			head.SetTypeface (Typeface.Default, TypefaceStyle.Bold);
			head.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 1.0f);
			headrow.AddView (head);
			paxContainer.AddView (headrow, new TableLayout.LayoutParams (LayoutParams.MatchParent, LayoutParams.WrapContent));
			// FB and fresult.FareBreakdown are the same array of the selected result; the loop
			// tests the type on one and reads the amounts from the other.
			var FB = GlobalVariables.fSelectedResult.FareBreakdown;
			var adultb = 0.00m;
			var adultt = 0.00m;
			var childb = 0.00m;
			var childt = 0.00m;
			var infantb = 0.00m;
			var infantt = 0.00m;
			// Counts taken from the fare breakdown, not from GlobalVariables. A type with no
			// breakdown entry keeps a count of 0 and per-passenger amounts of 0.
			decimal adultC = 0, infantC = 0, childC = 0;
			var fresponse = GlobalVariables.response;
			var fresult = GlobalVariables.fSelectedResult;
			// AgentRoe scales only the amounts multiplied by it below; Discount, WLCharge and
			// AgentMarkUp are added without it.
			var CExchangeRate = fresult.Fare.AgentRoe;
			// Fare-level extra charges are shared evenly over all passengers: 20 in charges over 4
			// passengers gives each 5. totalPax must not be 0, because decimal division by zero
			// throws.
			var otherCharges = fresult.Fare.OtherCharges + fresult.Fare.ServiceTax + fresult.Fare.AdditionalTxnFee + fresult.Fare.AirTransFee;
			var otherCharegesPax = otherCharges / totalPax;
			var fare = GlobalVariables.fSelectedResult.Fare;
			// Each breakdown entry yields a per-passenger base fare and a per-passenger tax for
			// its type, and a later entry of the same type overwrites an earlier one. Base example
			// for 2 adults with BaseFare 200, AgentRoe 1.5 and Discount 10: (200 × 1.5 − 10 × 2) /
			// 2 = 140.
			for (var i = 0; i < FB.Length; i++) {
				if (FB [i].PassengerType.Equals (PassengerType.Adult)) {
					// PassengerCount must be non-zero, because both amounts below divide by it.
					adultC = fresult.FareBreakdown [i].PassengerCount;
					adultb = ((fresult.FareBreakdown [i].BaseFare * CExchangeRate - (fresult.FareBreakdown [i].Discount * adultC)) / adultC);
					// The tax per adult adds the entry's fees to the adults' share of the extra
					// charges, converts the sum, then adds WLCharge and the markup for all adults
					// before dividing. Example with Tax 40, AdditionalTxnFee 4, AirlineTransFee 6,
					// share 5, AgentRoe 1.5, WLCharge 2, AgentMarkUp 3 and count 2: ((40 + 4 + 6 +
					// 5 × 2) × 1.5 + 2 + 3 × 2) / 2 = 98 / 2 = 49.
					adultt = (((fresult.FareBreakdown [i].Tax + fresult.FareBreakdown [i].AdditionalTxnFee + fresult.FareBreakdown [i].AirlineTransFee + otherCharegesPax * adultC) * CExchangeRate) + fresult.FareBreakdown [i].WLCharge + (fresult.FareBreakdown [i].AgentMarkUp * adultC)) / adultC;
					adultC = fresult.FareBreakdown [i].PassengerCount;
				} else if (FB [i].PassengerType.Equals (PassengerType.Child)) {
					// Child and infant amounts use the same formulas as the adult ones, each with
					// its own count.
					childC = fresult.FareBreakdown [i].PassengerCount;
					childb = ((fresult.FareBreakdown [i].BaseFare * CExchangeRate - (fresult.FareBreakdown [i].Discount * childC)) / childC);
					childt = (((fresult.FareBreakdown [i].Tax + fresult.FareBreakdown [i].AdditionalTxnFee + fresult.FareBreakdown [i].AirlineTransFee + otherCharegesPax * childC) * CExchangeRate) + fresult.FareBreakdown [i].WLCharge + (fresult.FareBreakdown [i].AgentMarkUp * childC)) / childC;
				} else if (FB [i].PassengerType.Equals (PassengerType.Infant)) {
					infantC = fresult.FareBreakdown [i].PassengerCount;
					infantb = ((fresult.FareBreakdown [i].BaseFare * CExchangeRate - (fresult.FareBreakdown [i].Discount * infantC)) / infantC);
					infantt = (((fresult.FareBreakdown [i].Tax + fresult.FareBreakdown [i].AdditionalTxnFee + fresult.FareBreakdown [i].AirlineTransFee + otherCharegesPax * infantC) * CExchangeRate) + fresult.FareBreakdown [i].WLCharge + (fresult.FareBreakdown [i].AgentMarkUp * infantC)) / infantC;
				}
			}
			// Each type present gets three rows for one passenger: base fare, tax and their sum.
			// The blocks are gated on the GlobalVariables counts, so a type counted there but
			// missing from the breakdown shows 0.00.
			if (GlobalVariables.adultCount > 0) {
				var adultrow = new TableRow (this);
				var adultlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				adultlay.SetMargins (5, 0, 5, 1);
				adultrow.LayoutParameters = adultlay;
				var atitle = new TextView (this);
				atitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				atitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				atitle.Text = "  Adult";
				atitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				atitle.Gravity = GravityFlags.Left;
				atitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				adultrow.AddView (atitle);
				var atotal = new TextView (this);
				atotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				atotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				// ToString("F") prints fixed-point with the current culture's default number of
				// decimal places.
				atotal.Text = adultb.ToString ("F");
				atotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				atotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.86f);
				atotal.Gravity = GravityFlags.Right;
				adultrow.AddView (atotal);
				paxContainer.AddView (adultrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var taxrow = new TableRow (this);
				var tlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				tlay.SetMargins (5, 1, 5, 1);
				taxrow.LayoutParameters = tlay;
				var tTitle = new TextView (this);
				tTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				tTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				tTitle.Text = "  Tax";
				tTitle.Gravity = GravityFlags.Left;
				tTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				tTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				taxrow.AddView (tTitle);
				var ttotal = new TextView (this);
				ttotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				ttotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				ttotal.Text = adultt.ToString ("F");
				ttotal.Gravity = GravityFlags.Right;
				ttotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				ttotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				taxrow.AddView (ttotal);
				paxContainer.AddView (taxrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var atrow = new TableRow (this);
				var atotallay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				atotallay.SetMargins (5, 1, 5, 5);
				atrow.LayoutParameters = atotallay;
				var atotalTitle = new TextView (this);
				atotalTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				atotalTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				atotalTitle.Text = "  Adult Total";
				atotalTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				atotalTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				atrow.AddView (atotalTitle);
				var atotalValue = new TextView (this);
				atotalValue.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				atotalValue.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				// Per-passenger total; with the example numbers above it is 140 + 49 = 189.00.
				atotalValue.Text = (adultb + adultt).ToString ("F");
				atotalValue.Gravity = GravityFlags.Right;
				atotalValue.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				atotalValue.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				atrow.AddView (atotalValue);
				paxContainer.AddView (atrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}
			if (GlobalVariables.childCount > 0) {
				var childrow = new TableRow (this);
				var chlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				chlay.SetMargins (5, 5, 5, 1);
				childrow.LayoutParameters = chlay;
				var cTitle = new TextView (this);
				cTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				cTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				cTitle.Text = "  Children";
				cTitle.Gravity = GravityFlags.Left;
				cTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				cTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				childrow.AddView (cTitle);
				var ctotal = new TextView (this);
				ctotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				ctotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				ctotal.Text = childb.ToString ("F");
				ctotal.Gravity = GravityFlags.Right;
				ctotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				ctotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				childrow.AddView (ctotal);
				paxContainer.AddView (childrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var chtaxrow = new TableRow (this);
				var chtlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				chtlay.SetMargins (5, 1, 5, 1);
				chtaxrow.LayoutParameters = chtlay;
				var cTaxTitle = new TextView (this);
				cTaxTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				cTaxTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				cTaxTitle.Text = "  Tax";
				cTaxTitle.Gravity = GravityFlags.Left;
				cTaxTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				cTaxTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				chtaxrow.AddView (cTaxTitle);
				var ctaxtotal = new TextView (this);
				ctaxtotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				ctaxtotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				ctaxtotal.Text = childt.ToString ("F");
				ctaxtotal.Gravity = GravityFlags.Right;
				ctaxtotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				ctaxtotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				chtaxrow.AddView (ctaxtotal);
				paxContainer.AddView (chtaxrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var chttotlaylay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				chttotlaylay.SetMargins (5, 1, 5, 5);
				var chttotrow = new TableRow (this);
				chttotrow.LayoutParameters = chttotlaylay;
				var chtotaltitle = new TextView (this);
				chtotaltitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				chtotaltitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				chtotaltitle.Text = "  Child Total";
				chtotaltitle.Gravity = GravityFlags.Left;
				chtotaltitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				chtotaltitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				chttotrow.AddView (chtotaltitle);
				var ctotalValue = new TextView (this);
				ctotalValue.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				ctotalValue.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				ctotalValue.Text = (childb + childt).ToString ("F");
				ctotalValue.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				ctotalValue.Gravity = GravityFlags.Right;
				ctotalValue.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				chttotrow.AddView (ctotalValue);
				paxContainer.AddView (chttotrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}

			if (GlobalVariables.infantCount > 0) {
				var infrow = new TableRow (this);
				var inflay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				inflay.SetMargins (5, 5, 5, 1);
				infrow.LayoutParameters = inflay;
				var infTitle = new TextView (this);
				infTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				infTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infTitle.Text = "  Infant";
				infTitle.Gravity = GravityFlags.Left;
				infTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				infTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				infrow.AddView (infTitle);
				var inftotal = new TextView (this);
				inftotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				inftotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				inftotal.Text = infantb.ToString ("F");
				inftotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				inftotal.Gravity = GravityFlags.Right;
				inftotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				infrow.AddView (inftotal);
				paxContainer.AddView (infrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var inftaxrow = new TableRow (this);
				var inftlay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				inftlay.SetMargins (5, 1, 5, 1);
				inftaxrow.LayoutParameters = inftlay;
				var infTaxTitle = new TextView (this);
				infTaxTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				infTaxTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infTaxTitle.Text = "  Tax";
				infTaxTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				infTaxTitle.Gravity = GravityFlags.Left;
				infTaxTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				inftaxrow.AddView (infTaxTitle);
				var inftaxtotal = new TextView (this);
				inftaxtotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				inftaxtotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				inftaxtotal.Text = infantt.ToString ("F");
				inftaxtotal.Gravity = GravityFlags.Right;
				inftaxtotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Normal);
				inftaxtotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				inftaxrow.AddView (inftaxtotal);
				paxContainer.AddView (inftaxrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

				var inftaoltlaylay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				inftaoltlaylay.SetMargins (5, 1, 5, 5);
				var inftoltotrow = new TableRow (this);
				inftoltotrow.LayoutParameters = inftaoltlaylay;
				var infTotalTitle = new TextView (this);
				infTotalTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				infTotalTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infTotalTitle.Text = "  Infant Total";
				infTotalTitle.Gravity = GravityFlags.Left;
				infTotalTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				infTotalTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				inftoltotrow.AddView (infTotalTitle);
				var infTotal = new TextView (this);
				infTotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C2_R, GlobalVariables.C2_G, GlobalVariables.C2_B));
				infTotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infTotal.Text = (infantb + infantt).ToString ("F");
				infTotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				infTotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				infTotal.Gravity = GravityFlags.Right;
				inftoltotrow.AddView (infTotal);
				paxContainer.AddView (inftoltotrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}


			// Type subtotals multiply the per-passenger total by the GlobalVariables count. The
			// adult row is added even when adultCount is 0, while the child and infant rows below
			// appear only for a positive count.
			var adultTotalRow = new TableRow (this);
			var adultTotallay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			adultTotallay.SetMargins (5, 5, 5, 1);
			adultTotalRow.LayoutParameters = adultTotallay;

			var adultTotalT = new TextView (this);
			adultTotalT.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
			adultTotalT.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
			adultTotalT.Text = "  Adult x " + GlobalVariables.adultCount;
			adultTotalT.Gravity = GravityFlags.Left;
			adultTotalT.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
			adultTotalT.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
			adultTotalRow.AddView (adultTotalT);
			var adultTotal = new TextView (this);
			adultTotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
			adultTotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
			// With 2 adults at 189 each, this shows 378.00.
			adultTotal.Text = "" + ((adultb + adultt) * GlobalVariables.adultCount).ToString ("F");
			adultTotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
			adultTotal.Gravity = GravityFlags.Right;
			adultTotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
			adultTotalRow.AddView (adultTotal);
			paxContainer.AddView (adultTotalRow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			if (GlobalVariables.childCount > 0) {
				var childTotalRow = new TableRow (this);
				var childTotallay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				childTotallay.SetMargins (5, 1, 5, 1);
				childTotalRow.LayoutParameters = childTotallay;
				var childTotalT = new TextView (this);
				childTotalT.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				childTotalT.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				childTotalT.Text = "  Child x " + GlobalVariables.childCount;
				childTotalT.Gravity = GravityFlags.Left;
				childTotalT.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				childTotalT.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				childTotalRow.AddView (childTotalT);
				var childTotal = new TextView (this);
				childTotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				childTotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				childTotal.Text = "" + ((childb + childt) * GlobalVariables.childCount).ToString ("F");
				childTotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				childTotal.Gravity = GravityFlags.Right;
				childTotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				childTotalRow.AddView (childTotal);
				paxContainer.AddView (childTotalRow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}
			if (GlobalVariables.infantCount > 0) {
				var infantTotalRow = new TableRow (this);
				var infantTotalLay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
				infantTotalLay.SetMargins (5, 5, 5, 1);
				infantTotalRow.LayoutParameters = infantTotalLay;
				var infantTotalT = new TextView (this);
				infantTotalT.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				infantTotalT.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infantTotalT.Text = "  Infant x " + GlobalVariables.infantCount;
				infantTotalT.Gravity = GravityFlags.Left;
				infantTotalT.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				infantTotalT.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
				infantTotalRow.AddView (infantTotalT);
				var infantTotal = new TextView (this);
				infantTotal.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C4_R, GlobalVariables.C4_G, GlobalVariables.C4_B));
				infantTotal.SetTextSize (Android.Util.ComplexUnitType.Sp, 14);
				infantTotal.Text = "" + ((infantb + infantt) * GlobalVariables.infantCount).ToString ("F");
				infantTotal.Gravity = GravityFlags.Right;
				infantTotal.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
				infantTotal.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
				infantTotalRow.AddView (infantTotal);
				paxContainer.AddView (infantTotalRow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));
			}

			// Grand total, prefixed with the agent currency. It multiplies by the breakdown counts
			// adultC, childC and infantC, not by the GlobalVariables counts used in the subtotal
			// rows, so it matches the sum of those rows only when both sources give the same
			// counts.
			var totalrow = new TableRow (this);
			var totallay = new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent);
			totallay.SetMargins (5, 5, 5, 5);
			totalrow.LayoutParameters = totallay;
			var totalTitle = new TextView (this);
			totalTitle.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
			totalTitle.SetTextSize (Android.Util.ComplexUnitType.Sp, 16);
			totalTitle.Gravity = GravityFlags.Left;
			totalTitle.Text = "  Total";
			totalTitle.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
			totalTitle.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.16f);
			totalrow.AddView (totalTitle);
			var totalValue = new TextView (this);
			totalValue.SetTextColor (Android.Graphics.Color.Rgb (GlobalVariables.C1_R, GlobalVariables.C1_G, GlobalVariables.C1_B));
			totalValue.SetTextSize (Android.Util.ComplexUnitType.Sp, 16);
			totalValue.Text = "" + fare.AgentCurrency + "   " + (((adultb + adultt) * adultC) + ((childb + childt) * childC) + ((infantb + infantt) * infantC)).ToString ("F");
			totalValue.Gravity = GravityFlags.Right;
			totalValue.SetTypeface (Typeface.SansSerif, TypefaceStyle.Bold);
			totalValue.LayoutParameters = new TableRow.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent, 0.84f);
			totalrow.AddView (totalValue);
			paxContainer.AddView (totalrow, new TableLayout.LayoutParams (LayoutParams.WrapContent, LayoutParams.WrapContent));

			// The Click handler has to be attached before Clickable is set. Attaching a click
			// listener makes an Android view clickable, so the reverse order would leave the
			// button enabled while offline.
			Button btnBook = FindViewById<Button> (Resource.Id.btnBook);
			btnBook.Click += new EventHandler (btnBook_Click);
			btnBook.Clickable = GlobalVariables.checkInternetConnection (this);

		}

		/// <summary>
		/// Reopens the passenger detail screen. ClearTop brings an existing FlightPassengerDetail
		/// in this task to the front and finishes the activities above it, this one included.
		/// </summary>
		public void txtChangePaxDetail_Click (object sender, EventArgs arg)
		{
			var intent = new Intent (this, typeof(FlightPassengerDetail));
			intent.SetFlags (ActivityFlags.ClearTop | ActivityFlags.NewTask);
			StartActivity (intent);
			OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);

		}

		public void FareRuleOneWay (object sender, EventArgs arg)
		{
			// The FareRule object is not kept; this handler only constructs it with this activity.
			new FareRule (this);
		}

		/// <summary>
		/// OneWay and Return searches both finish this screen and return to the previous one; a tap
		/// under any other search type has no effect.
		/// </summary>
		public void txtSearch_Click (object sender, EventArgs arg)
		{
			if (GlobalVariables.searchType == SearchType.OneWay) {
				Finish ();
			}			
			else 
			if (GlobalVariables.searchType == SearchType.Return) {
				Finish ();
			}					
		}

		/// <summary>
		/// Starts over at the search form; ClearTop removes the screens between an existing
		/// FlightSearch and this one.
		/// </summary>
		public void txtNewSearch_Click (object sender, EventArgs arg)
		{
			var intent = new Intent (this, typeof(FlightSearch));
			intent.SetFlags (ActivityFlags.ClearTop | ActivityFlags.NewTask);
			StartActivity (intent);
			OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
		}

		/// <summary>
		/// Builds and sends the booking, or hands over to payment. A non-LCC result is booked first
		/// in every case. An LCC result goes straight to PaymentProcess when the payment gateway is
		/// on and is booked otherwise. Every booking call answers in ba_BookCompleted.
		/// </summary>
		public void btnBook_Click (object sender, EventArgs arg)
		{
			// A tap while CanClick is false is ignored. CanClick is cleared before any work is
			// done, so a second tap cannot start another request.
			if (CanClick) {
				CanClick = false;
				if (GlobalVariables.checkInternetConnection (this)) {
					dialog = new ProgressDialog (this);
					var webservice = new BookingAPI ();
					var authData = new AuthenticationData ();
					// Authentication carries either the account code or the site name, as
					// GlobalVariables.useAccountCode chooses.
					if (GlobalVariables.useAccountCode) {
						authData.AccountCode = GlobalVariables.accountCode;
					} else {
						authData.SiteName = GlobalVariables.siteName;
					}
					webservice.AuthenticationDataValue = authData;
					// Route, fare, fare basis, segments and source are copied from the selected
					// result, and the session id comes from the shared book request. Payment is
					// set to the credit limit through the API customer gateway.
					wsBookReq = new WSBookRequest ();
					wsBookReq.Origin = GlobalVariables.fSelectedResult.Origin;
					wsBookReq.Destination = GlobalVariables.fSelectedResult.Destination;
					wsBookReq.Fare = GlobalVariables.fSelectedResult.Fare;
					wsBookReq.FareBasis = GlobalVariables.fSelectedResult.FareBasis;
					wsBookReq.FareType = "PUB";
					wsBookReq.PaymentInformation = new WSPaymentInformation ();
					wsBookReq.PaymentInformation.PaymentGateway = PaymentGatewaySource.APICustomer;
					wsBookReq.PaymentInformation.PaymentModeType = PaymentModeType.CreditLimit;
					wsBookReq.Segment = GlobalVariables.fSelectedResult.Segment;
					wsBookReq.SessionId = GlobalVariables.bookRequest.SessionId;
					wsBookReq.Source = GlobalVariables.fSelectedResult.Source;
					wsBookReq.BookTypeId = BookingTypeId.Android;
					// The TBOAir booking source and session ids are copied only for results from
					// that source.
					if(GlobalVariables.fSelectedResult.Source == BookingSource.TBOAir)
				   {
						wsBookReq.TboAirBookingSourceId = SelectedRes.TboAirBookingSourceId;
						wsBookReq.TboAirSessionId = SelectedRes.TboAirSessionId;
					}
					wsBookReq.Passenger = new WSPassenger[totalPax];
					wsBookReq.Passenger = paxList;
					// Non-LCC: the booking is sent now, and the message shown while it runs
					// depends only on whether the payment gateway is on.
					if (SelectedRes.IsLcc == false) {						
						// The handler is attached before BookAsync so that the completion is not
						// missed.
						webservice.BookCompleted += new BookCompletedEventHandler(ba_BookCompleted);
                        webservice.BookAsync(wsBookReq);
						if (GlobalVariables.ots.IsPaymentGetewayOn) {
							dialog.SetMessage ("Rechecking..,Please wait");
							dialog.Indeterminate = true;
							dialog.SetCancelable (false);
							dialog.Show ();
						} else {
							dialog.SetMessage ("Please wait while generating PNR.");
							dialog.Indeterminate = true;
							dialog.SetCancelable (false);
							dialog.Show ();
						}
					} else {
						if (GlobalVariables.ots.IsPaymentGetewayOn) {
							// No booking is made before payment: the ticket brings its id and PNR.
							GlobalVariables.bookResponse = new WSBookResponse ();
							var objPaymentProcess = new PaymentProcess ();
							var intent = new Intent (this, typeof(PaymentProcess));
							StartActivity (intent);
							OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
							// CanClick stays false on this path; the activity finishes, so no
							// further tap reaches it.
							this.Finish ();
						} else {							
							// LCC without the gateway books at once, sending the shared
							// GlobalVariables.bookRequest rather than wsBookReq.
							dialog.SetMessage ("Please wait while generating PNR.");
							dialog.Indeterminate = true;
							dialog.SetCancelable (false);
							dialog.Show ();
							webservice.BookCompleted += new BookCompletedEventHandler(ba_BookCompleted);
                            webservice.BookAsync(GlobalVariables.bookRequest);
						}

					}
				} else {
					// Offline: the tap is released so the user can retry, and dialog 0 is the
					// connection alert built by OnCreateDialog.
					CanClick = true;
					ShowDialog (0);
				}
			}
		}

		/// <summary>
		/// Routes on the booking status. Status "06" with a PNR goes to payment or confirmation,
		/// and "06" without one goes to FlightErrorPNR. "03", "04" and "05" start a cancel of the
		/// booking, any other code goes to PaymentError, and a null result goes to FlightErrorPage.
		/// Any exception in the block is audited and answered with the connection alert.
		/// </summary>
		protected void ba_BookCompleted (object sender, BookCompletedEventArgs bargs)
		{
			// Released first, so every outcome below, including an exception, leaves the Book
			// button usable again.
			CanClick = true;
			dialog.Dismiss ();
			try {
				if (bargs.Result != null) {
					// Stored before any branch, so each screen opened below can read the response
					// from GlobalVariables.bookResponse.
					GlobalVariables.bookResponse = bargs.Result;
					if (bargs.Result.Status.StatusCode == "06") {
						GlobalVariables.bookResponse = bargs.Result;
						// With status "06" and an empty PNR, FlightErrorPNR shows the status
						// description.
						if (!string.IsNullOrEmpty (bargs.Result.PNR)) {
							if (GlobalVariables.ots.IsPaymentGetewayOn) {
								var intent = new Intent (this, typeof(PaymentProcess));
								intent.SetFlags (ActivityFlags.NewTask);
								StartActivity (intent);
								OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
								// Finishing here removes the review screen before payment; the
								// other outcomes leave it on the back stack.
								this.Finish ();

							} else {
								// The PNR is copied to the global only on the confirmation path.
								// The payment path reads it from GlobalVariables.bookResponse.
								GlobalVariables.PNR = GlobalVariables.bookResponse.PNR;
								var intent = new Intent (this, typeof(FlightBookingConfirmation));
								intent.SetFlags (ActivityFlags.NewTask);
								StartActivity (intent);
								OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
							}
						} else {
							var intent = new Intent (this, typeof(FlightErrorPNR));
							intent.SetFlags (ActivityFlags.NewTask);
							StartActivity (intent);
							OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
						}
					} else {
						// These codes cancel the itinerary by its BookingId;
						// HandleBaCancelCompleted then records the outcome and opens
						// FlightErrorPage.
						if (bargs.Result.Status.StatusCode == "03"
						    || bargs.Result.Status.StatusCode == "04" || bargs.Result.Status.StatusCode == "05") {
							var authData = new AuthenticationData ();
							var webservice = new BookingAPI ();
							try {
								var lstICPCC = bargs.Result.BookingId;
								var cancelItinerary = new WSCancelItineraryRequest ();
								authData.AccountCode = GlobalVariables.accountCode;
								webservice.AuthenticationDataValue = authData;
								cancelItinerary.BookingId = bargs.Result.BookingId;
								// Source comes from the result field set in OnCreate.
								cancelItinerary.Source = result.Source;
								webservice.CancelItineraryCompleted += new CancelItineraryCompletedEventHandler(HandleBaCancelCompleted);
								webservice.CancelItineraryAsync (cancelItinerary);
							} catch (Exception ex) {
								var objaudit = new WSAuditMobileRequest ();
								objaudit.EVType = EventType.Search;
								objaudit.EVSeverity = Severity.Normal;
								objaudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace + "";
								objaudit.UserId = 0;
								objaudit.DeviceId = GlobalVariables.deviceId;
								objaudit.MobileType = BookingTypeId.Android;
								webservice.AuditMobile (objaudit);
							}
						} else {
							var intent = new Intent (this, typeof(PaymentError));
							intent.SetFlags (ActivityFlags.NewTask);
							StartActivity (intent);
							OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
						}
					}
				} else {
					var intent = new Intent (this, typeof(FlightErrorPage));
					intent.SetFlags (ActivityFlags.NewTask);
					StartActivity (intent);
					OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
				}
			} catch (Exception ers) {
				var authData = new AuthenticationData ();
				var webservice = new BookingAPI ();
				if (GlobalVariables.useAccountCode) {
					authData.AccountCode = GlobalVariables.accountCode;
				} else {
					authData.SiteName = GlobalVariables.siteName;
				}
				webservice.AuthenticationDataValue = authData;
				var objaudit = new WSAuditMobileRequest ();
				objaudit.EVType = EventType.Search;
				objaudit.EVSeverity = Severity.High;
				objaudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ers.Message + ", Stack Trace : " + ers.StackTrace + "";
				objaudit.UserId = 0;
				objaudit.DeviceId = GlobalVariables.deviceId;
				objaudit.MobileType = BookingTypeId.Android;
				// The audit may fail as the booking did; the alert is shown all the same.
				try { webservice.AuditMobile (objaudit); } catch (Exception) { }
				// ShowDialog is posted to the UI thread, and dialog 0 is the connection alert from
				// OnCreateDialog.
				RunOnUiThread (() => {
					ShowDialog (0);
				});
			}
		}

		/// <summary>
		/// Stores 1 in GlobalVariables.bookingcancelled when the cancel succeeded and 0 otherwise,
		/// then opens FlightErrorPage in either case. The Error and Cancelled checks come first, so
		/// Result is read only for a call that ended without error or cancellation.
		/// </summary>
		private void HandleBaCancelCompleted (object sender, CancelItineraryCompletedEventArgs args)
		{
			// A failed cancel call counts as no booking cancelled.
			if (args.Error != null || args.Cancelled || args.Result.BookingId == null) {				
				GlobalVariables.bookingcancelled = 0;
			} else {
				GlobalVariables.bookingcancelled = 1;
			}
			try {
				var intent = new Intent (this, typeof(FlightErrorPage));
				intent.AddFlags (ActivityFlags.ClearTop);
				intent.SetFlags (ActivityFlags.NoAnimation);
				StartActivity (intent);
				OverridePendingTransition (Resource.Animation.slide_in_left, Resource.Animation.slide_out_left);
			} catch (Exception wy) {
				var authData = new AuthenticationData ();
				var webservice = new BookingAPI ();
				if (GlobalVariables.useAccountCode) {
					authData.AccountCode = GlobalVariables.accountCode;
				} else {
					authData.SiteName = GlobalVariables.siteName;
				}
				webservice.AuthenticationDataValue = authData;
				var objaudit = new WSAuditMobileRequest ();
				objaudit.EVType = EventType.Search;
				objaudit.EVSeverity = Severity.Low;
				objaudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + wy.Message + ", Stack Trace : " + wy.StackTrace + "";
				objaudit.UserId = 0;
				objaudit.DeviceId = GlobalVariables.deviceId;
				objaudit.MobileType = BookingTypeId.Android;
				webservice.AuditMobile (objaudit);
			}
		}

		/// <summary>
		/// Called by ShowDialog. The id is ignored, so every id yields the same connection alert,
		/// and Android builds a managed dialog once per id and reuses it on later ShowDialog calls.
		/// </summary>
		protected override Dialog OnCreateDialog (int id)
		{
			var alrt = new AlertDialog.Builder (this);
			alrt.SetMessage ("Please check your Internet Connection");
			// The OK button has no action of its own, and the alert closes when it is tapped.
			alrt.SetPositiveButton ("ok", (objSender, args) => {
				return;
			});
			return alrt.Create ();
		}
	}
}
