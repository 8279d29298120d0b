/*
 * Android tab screen that looks up flights three ways: by airline code and flight number, by one
 * airport with an optional airline and time window, or by a departure and arrival airport pair.
 * OnCreate builds the tabs and wires each field to a picker activity or a date dialog;
 * OnActivityResult writes the picks back and cuts a three-character code from each airport string.
 * Each search validates its fields, builds a FlightHistoryGetRecords request with the stored login
 * and calls the service asynchronously behind a progress dialog. A completion handler then shows
 * an alert, or stores the response in GlobalVariables and opens a results screen.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;


namespace selteDor.Activities.TripTools {
	/// <summary>
	/// Tab host activity with tabs in the order airport (0), flight (1), route (2); every
	/// CurrentTab assignment in this class depends on that order.
	/// </summary>
	[global::Android.App.ActivityAttribute (Label="Flight tracker")]
	public class FlightTrackerDetails : global::Android.App.TabActivity {
		/// <summary>
		/// Date text boxes for the airport, flight and route tabs. The UpdateDisplay methods write
		/// their text and each search parses it back with Convert.ToDateTime, so both sides use the
		/// current culture's short date format.
		/// </summary>
		private global::Android.Widget.EditText DateAirport;
		private global::Android.Widget.EditText DepartureDateFlight;
		private global::Android.Widget.EditText DateRoute;
		private global::Android.Widget.EditText Airport;
		private global::Android.Widget.EditText RDeparture;
		private global::Android.Widget.EditText RArrival;
		private global::Android.Widget.EditText Airline;
		private global::Android.Widget.EditText AirlineOptional;
		private global::Android.Widget.Button pickDate;
		private global::Android.Widget.Button pickDepartureDate;
		private global::Android.Widget.Button SearchByFlight;
		private global::Android.Widget.Button SearchByAirport;
		private global::Android.Widget.Button SearchByRoute;
		private global::Android.Widget.Button AirportDeparture;
		private global::Android.Widget.Button AirportArrival;
		private global::Android.Widget.Button pickDate1;
		/// <summary>
		/// These are static, so a date picked on one tab outlives this activity instance. The next
		/// instance shows it again if it is still later than the current time. Until a pick is
		/// made, each holds DateTime.MinValue.
		/// </summary>
		private static DateTime airportDate;
		private static DateTime flightDate;
		private static DateTime routeDate;
		/// <summary>
		/// Shared seed for all three date dialogs and the lower bound used by the UpdateDisplay
		/// methods. It starts at DateTime.Now and then holds whichever date was last picked on any
		/// tab.
		/// </summary>
		private DateTime date;
		/// <summary>
		/// Time window spinner for the airport search; the search splits its selected text on '-'.
		/// </summary>
		private global::Android.Widget.Spinner TimePeriod;
		/// <summary>
		/// The flight and route searches share searchDialog, while the airport search has its own
		/// dialog, so each completion handler dismisses the dialog that its search opened.
		/// </summary>
		private global::Android.App.ProgressDialog searchDialog;
		private global::Android.App.ProgressDialog airportSearchDialog;

		/// <summary>
		/// Dialog ids passed to ShowDialog. OnCreateDialog switches on the same values written as
		/// the literals 0, 1 and 2, so the two must stay in step.
		/// </summary>
		private static readonly int DATE_DIALOG_ID_FLIGHT = 0;
		private static readonly int DATE_DIALOG_ID_AIRPORT = 1;
		private static readonly int DATE_DIALOG_ID_ROUTE = 2;

		/// <summary>
		/// Builds the whole screen in one pass. Several handlers capture locals (isFlight, isRoute,
		/// dep, arr, FlightNumber and the tab views), so that state lives in the closures rather
		/// than in fields.
		/// </summary>
		protected override void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// Registers this instance in the app-wide activities list held by GlobalVariables.
			selteDor.App_Code.GlobalVariables.activities.Add (this);

			// The custom title has to be requested before SetContentView, because Android rejects
			// window feature requests once content has been added. The result records whether the
			// feature was granted.
			bool customTitleSupported =
				RequestWindowFeature (global::Android.Views.WindowFeatures.CustomTitle);
			
			this.SetContentView (Resource.Layout.FlightTrackerDetails);

			if (customTitleSupported) {
				// Installs the windowtitle layout as the title bar. The two buttons are looked up
				// only inside this branch because they belong to that layout and do not exist when
				// the feature was refused.
				this.Window.SetFeatureInt (global::Android.Views.WindowFeatures.CustomTitle, Resource.Layout.windowtitle);
				Button buttonwel = FindViewById<Button> (Resource.Id.buttonwel);
				Button buttonhelp = FindViewById<Button> (Resource.Id.buttonhelp);
				// Both title buttons open another screen on top of this one without finishing it.
				buttonwel.Click += delegate {
					global::Android.Content.Intent i = new global::Android.Content.Intent (this, typeof(TravelForceLiveMainPage));
					StartActivity (i);
					OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
				};
				buttonhelp.Click += delegate {
					global::Android.Content.Intent j = new global::Android.Content.Intent (this, typeof(selteDor.Activities.CustomerCare.Help));
					StartActivity (j);
					OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
				};
			}

			TextView tabFlight = new TextView (this);
			// A single LayoutParams instance, 120 by 50 pixels with weight 0.5, is shared by all
			// three tab indicators.
			var tabParams = new LinearLayout.LayoutParams (120, 50, 0.5f);
			tabFlight.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.passive));
			tabFlight.Text = "By Flight";
			tabFlight.SetTypeface (Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
			tabFlight.SetTextColor (Android.Graphics.Color.Black);
			tabFlight.Gravity = Android.Views.GravityFlags.Center;
			tabFlight.LayoutParameters = tabParams;

			TextView tabAirport = new TextView (this);
			// The airport indicator starts in the active style (act background, white text)
			// because tab 0 is the default selection.
			tabAirport.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.act));
			tabAirport.Text = "By Airport";
			tabAirport.SetTypeface (Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
			tabAirport.SetTextColor (Android.Graphics.Color.White);
			tabAirport.Gravity = Android.Views.GravityFlags.Center;
			tabAirport.LayoutParameters = tabParams;

			TextView tabRoute = new TextView (this);
			tabRoute.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.passive));
			tabRoute.Text = "By Route";
			tabRoute.SetTypeface (Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
			tabRoute.SetTextColor (Android.Graphics.Color.Black);
			tabRoute.Gravity = Android.Views.GravityFlags.Center;
			tabRoute.LayoutParameters = tabParams;

			TabHost.TabSpec spec;

			// Tabs are added as airport, flight, route, which gives indices 0, 1 and 2.
			spec = TabHost.NewTabSpec ("airport");
			spec.SetIndicator (tabAirport);
			spec.SetContent (Resource.Id.AirportTab);
			TabHost.AddTab (spec);

			spec = TabHost.NewTabSpec ("flight");
			spec.SetIndicator (tabFlight);
			spec.SetContent (Resource.Id.FlightTab);
			TabHost.AddTab (spec);

			spec = TabHost.NewTabSpec ("route");
			spec.SetIndicator (tabRoute);
			spec.SetContent (Resource.Id.RouteTab);
			TabHost.AddTab (spec);

			// A select1 extra containing "true" opens the flight tab at index 1. A missing, empty
			// or other value falls back to the airport tab.
			var select1 = Intent.GetStringExtra ("select1");
			if (!string.IsNullOrEmpty (select1)) {
				if (select1.Contains ("true")) {
					TabHost.CurrentTab = 1;
				} else {
					TabHost.CurrentTab = 0;
				}
			} else {
				TabHost.CurrentTab = 0;
			}



			// By flights code

			Airline = FindViewById<EditText> (Resource.Id.Airline);
			// The flight number box is kept as a local and is captured by the flight search
			// handler below.
			EditText FlightNumber = FindViewById<EditText> (Resource.Id.FlightNum);
			RDeparture = FindViewById<EditText> (Resource.Id.RouteDeparture);
			RArrival = FindViewById<EditText> (Resource.Id.RouteDestination);
			// Captured value sent as the select extra. It is set to "true" for the required
			// airline field and to "false" for the optional airline on the airport tab.
			String isFlight = "true";

			// Opens the airline picker with request code 4; case 4 in OnActivityResult writes the
			// returned Airline extra into this field.
			Airline.Click += delegate {
				isFlight = "true";
				Intent i = new Intent (this, typeof(selteDor.Activities.TripTools.FlightTracker.AirlineSearch));
				i.SetFlags (ActivityFlags.NoAnimation);
				i.PutExtra ("select", isFlight);
				StartActivityForResult (i, 4);
				OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
			};

			// Must run before the UpdateDisplay calls below, because they compare the stored
			// static dates against this value.
			date = DateTime.Now;

			DepartureDateFlight = FindViewById<EditText> (Resource.Id.FlightDate);
			pickDepartureDate = FindViewById<Button> (Resource.Id.selectFlightDate);

			pickDepartureDate.Click += delegate {
				ShowDialog (DATE_DIALOG_ID_FLIGHT);
			};
			UpdateDisplayFlight ();

			// By airport tab code
			Airport = FindViewById<EditText> (Resource.Id.Airport);
			AirlineOptional = FindViewById<EditText> (Resource.Id.AirlineOptional);
			var air = Intent.GetStringExtra ("air");

			// Airline picker for the optional field, using request code 5. It also passes the
			// airport chosen so far under the AirpotChoosen key.
			AirlineOptional.Click += delegate {
				isFlight = "false";
				Intent i = new Intent (this, typeof(selteDor.Activities.TripTools.FlightTracker.AirlineSearch));
				i.SetFlags (ActivityFlags.NoAnimation);
				i.PutExtra ("select", isFlight);
				i.PutExtra ("AirpotChoosen", Airport.Text);

				StartActivityForResult (i, 5);
				OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
			};

			// Test when back to Previous Page. If Not Null then Assign the Selected Value to the Airpot.
			var airpotChoosen = Intent.GetStringExtra ("AirpotChoosen");
			// When this screen starts with an AirpotChoosen extra, the airport field is filled and
			// its code is extracted as the three characters after the first '('. For "Example Intl
			// (ABC)", IndexOf gives 13, codeStart is 14, and airportCode becomes "ABC". With no
			// '(' present, IndexOf returns -1, so the first three characters are taken. The text
			// must hold at least three characters from codeStart, or Substring throws.
			if (!string.IsNullOrEmpty (airpotChoosen)) {
				Airport.Text = Intent.GetStringExtra ("AirpotChoosen");

				if (Airport.Text != "") {
					var chosenAirport = Intent.GetStringExtra ("AirpotChoosen");

					var codeStart = chosenAirport.IndexOf ("(") + 1;
					airportCode = chosenAirport.Substring (codeStart, 3);
				}
			}

			// Each indicator handler repaints all three indicators, white on act for the chosen
			// tab and black on passive for the rest, then switches to that tab's index.
			tabAirport.Click += delegate {
				tabAirport.SetTextColor (Android.Graphics.Color.White);
				tabRoute.SetTextColor (Android.Graphics.Color.Black);
				tabFlight.SetTextColor (Android.Graphics.Color.Black);
				tabAirport.SetBackgroundResource (Resource.Drawable.act);
				tabFlight.SetBackgroundResource (Resource.Drawable.passive);
				tabRoute.SetBackgroundResource (Resource.Drawable.passive);
				TabHost.CurrentTab = 0;
			};

			tabFlight.Click += delegate {
				
				tabFlight.SetTextColor (Android.Graphics.Color.White);
				tabAirport.SetTextColor (Android.Graphics.Color.Black);
				tabRoute.SetTextColor (Android.Graphics.Color.Black);
				tabFlight.SetBackgroundResource (Resource.Drawable.act);
				tabAirport.SetBackgroundResource (Resource.Drawable.passive);
				tabRoute.SetBackgroundResource (Resource.Drawable.passive);
				TabHost.CurrentTab = 1;
			};

			tabRoute.Click += delegate {
				tabRoute.SetTextColor (Android.Graphics.Color.White);
				tabAirport.SetTextColor (Android.Graphics.Color.Black);
				tabFlight.SetTextColor (Android.Graphics.Color.Black);
				tabRoute.SetBackgroundResource (Resource.Drawable.act);
				tabAirport.SetBackgroundResource (Resource.Drawable.passive);
				tabFlight.SetBackgroundResource (Resource.Drawable.passive);
				TabHost.CurrentTab = 2;
			};

			// by route code
			String isRoute = "false";

			// The route departure and arrival fields both open AirportSelection with tabselect set
			// to "true". Request codes 2 and 3 tell OnActivityResult which text field and which
			// code field to fill.
			RDeparture.Click += delegate {
				isRoute = "true";

				Intent i = new Intent (this, typeof(AirportSelection));
				i.SetFlags (ActivityFlags.NoAnimation);
				i.PutExtra ("tabselect", isRoute);
				StartActivityForResult (i, 2);
				OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
			};

			// This runs after the select1 check, so a tabselect extra overrides it. A value
			// containing "true" shows the route tab, any other non-empty value shows the airport
			// tab, and an empty or missing value keeps the earlier choice.
			var selectTab = Intent.GetStringExtra ("tabselect");
			if (!string.IsNullOrEmpty (selectTab)) {
				if (selectTab.Contains ("true")) {
					TabHost.CurrentTab = 2;
				} else {
					TabHost.CurrentTab = 0;
				}
			}
			RArrival.Click += delegate {
				isRoute = "true";

				Intent i = new Intent (this, typeof(AirportSelection));
				i.SetFlags (ActivityFlags.NoAnimation);
				i.PutExtra ("tabselect", isRoute);
				StartActivityForResult (i, 3);
				OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
			};

			// The airport picker receives the optional airline text as key1 and returns under
			// request code 1, which sets both this field and airportCode.
			Airport.Click += delegate {
				Intent i = new Intent (this, typeof(AirportSelection));
				i.SetFlags (ActivityFlags.NoAnimation);
				i.PutExtra ("key1", AirlineOptional.Text);
				StartActivityForResult (i, 1);
				OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
			};

			// A non-empty air extra prefills the optional airline field.
			if (!string.IsNullOrEmpty (air)) {
				AirlineOptional.Text = Intent.GetStringExtra ("air");
			}

			//common code
			DateAirport = FindViewById<EditText> (Resource.Id.AirportDate);
			DateRoute = FindViewById<EditText> (Resource.Id.RouteDate);
			pickDate = FindViewById<Button> (Resource.Id.AirportDepartureDate);
			pickDate1 = FindViewById<Button> (Resource.Id.RouteDefaultDate);

			// The airport and route date buttons open dialogs 1 and 2, and each picked date
			// updates only its own tab's field.
			pickDate.Click += delegate {
				ShowDialog (DATE_DIALOG_ID_AIRPORT);
			};

			UpdateDisplayAirport ();

			pickDate1.Click += delegate {
				ShowDialog (DATE_DIALOG_ID_ROUTE);
			};

			UpdateDisplayRoute ();

			TimePeriod = FindViewById<Spinner> (Resource.Id.AirportTimeZone);
			// Spinner items come from the TimePeriod string array resource. The airport search
			// recognises four "start-end" strings among them.
			ArrayAdapter adapter1 = ArrayAdapter.CreateFromResource (this, Resource.Array.TimePeriod, Android.Resource.Layout.SimpleSpinnerItem);
			adapter1.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			TimePeriod.Adapter = adapter1;

			SearchByFlight = FindViewById<Button> (Resource.Id.SearchByFlight);
			SearchByAirport = FindViewById<Button> (Resource.Id.SearchByAirport);
			SearchByRoute = FindViewById<Button> (Resource.Id.SearchByRoute);

			// Route search. The checks run in order and each failure overwrites alert1, so only
			// the last failing check is shown. For example, with an empty arrival and a past date,
			// the user sees the date message.
			SearchByRoute.Click += delegate {
				// Set to false before validation, so it is false after any route or flight search
				// attempt, whether or not the attempt passes.
				selteDor.App_Code.GlobalVariables.byAirport = false;
				var alert1 = "";
				if (RDeparture.Text == "" || RArrival.Text == "") {
					alert1 = "No field can be empty.Please enter Airpot.";
				}

				// Parses with the current culture, matching the "d" text written by
				// UpdateDisplayRoute. Today's date passes because DateTime.Today is midnight and
				// the parsed date is also midnight.
				if (Convert.ToDateTime (DateRoute.Text) < DateTime.Today) {
					alert1 = "Date cannot be less than today's date.";
				}

				if (alert1.Length > 0) {
					new AlertDialog.Builder (this).SetTitle ("").SetMessage (alert1).SetNeutralButton ("OK", delegate {
					}).Show ();
				} else {
					// Builds the request: the login from the stored ots credentials, one departure
					// and one arrival airport using the codes saved by OnActivityResult, and a
					// departure time window.
					selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding i = new selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding ();
					selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest j = new selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest ();
					selteDor.FlightTrackerService.Login l = new selteDor.FlightTrackerService.Login ();
					l.AccountId = selteDor.App_Code.GlobalVariables.ots.FsAccountCode;
					l.UserId = selteDor.App_Code.GlobalVariables.ots.FsUserName;
					l.Password = selteDor.App_Code.GlobalVariables.ots.FsPassword;
					j.Login = l;
					selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo info = new selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo ();

					selteDor.FlightTrackerService.SpecificationDeparture[] departure = new selteDor.FlightTrackerService.SpecificationDeparture[1];
					selteDor.FlightTrackerService.SpecificationDeparture departureObj = new selteDor.FlightTrackerService.SpecificationDeparture ();
					selteDor.FlightTrackerService.Airport departureAirport = new selteDor.FlightTrackerService.Airport ();
					departureAirport.AirportCode = RDepartureCode; 
					departureObj.Airport = departureAirport;

					departure [0] = departureObj;
					info.SpecificationDeparture = departure;

					selteDor.FlightTrackerService.SpecificationArrival[] arrival = new selteDor.FlightTrackerService.SpecificationArrival[1];
					selteDor.FlightTrackerService.SpecificationArrival arrivalObj = new selteDor.FlightTrackerService.SpecificationArrival ();
					selteDor.FlightTrackerService.Airport arrivalAirport = new selteDor.FlightTrackerService.Airport ();
					arrivalAirport.AirportCode = RArrivalCode; 
					arrivalObj.Airport = arrivalAirport;

					arrival [0] = arrivalObj;
					info.SpecificationArrival = arrival;

					selteDor.FlightTrackerService.SpecificationDateRange dateRange = new selteDor.FlightTrackerService.SpecificationDateRange ();

					// The window covers 24 hours from the parsed midnight. A field showing the 5th
					// gives a range from 00:00 on the 5th to 00:00 on the 6th.
					dateRange.DepartureDateTimeMin = Convert.ToDateTime (DateRoute.Text);
					dateRange.DepartureDateTimeMax = Convert.ToDateTime (DateRoute.Text).AddHours (24);
					// The Specified flags are set so that the min and max values are included in
					// the serialized request rather than omitted.
					dateRange.DepartureDateTimeMinSpecified = true;
					dateRange.DepartureDateTimeMaxSpecified = true;
					info.SpecificationDateRange = dateRange;

					j.FlightHistoryGetRecordsInfo = info;

					// Stored in searchDialog, which
					// service_FlightHistoryGetRecordsOperationCompleted dismisses.
					searchDialog = ProgressDialog.Show (this, "", "Searching. Please wait..");

					// Each search creates a new binding, so the handler is attached once to that
					// binding. The catch only sees exceptions thrown while starting the call;
					// results and failures of the call itself arrive through the completion event.
					try {
						// Event Handler when the Service is Completed.
						i.FlightHistoryGetRecordsOperationCompleted +=
							new selteDor.FlightTrackerService.FlightHistoryGetRecordsOperationCompletedEventHandler (service_FlightHistoryGetRecordsOperationCompleted);
						// Call Web Service
						i.FlightHistoryGetRecordsOperationAsync (j);
					} catch (Exception ee) {

						// Log error.
						new selteDor.LorraLor.AuthenticationData ();

						// Reports the failure to the audit service with the agency name, message
						// and stack trace, then closes the progress dialog and asks the user to
						// try again.
						selteDor.LorraLor.BookingAPI b = new selteDor.LorraLor.BookingAPI ();

						selteDor.LorraLor.WSAuditMobileRequest wSAud = new selteDor.LorraLor.WSAuditMobileRequest ();
						wSAud.EVType = selteDor.LorraLor.EventType.Search;
						wSAud.EVSeverity = selteDor.LorraLor.Severity.Low;
						wSAud.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ee.Message + ", Stack Trace : " + ee.StackTrace;
						wSAud.UserId = 0;
						wSAud.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
						wSAud.MobileType = selteDor.LorraLor.BookingTypeId.Android;
						b.AuditMobile (wSAud);

						searchDialog.Dismiss ();

						new AlertDialog.Builder (this).SetTitle ("").SetMessage ("Unable to get information. Please try again.").SetNeutralButton ("OK", delegate { }).Show ();
					}
				}
			};

			// By Flight / Flight Number.
			SearchByFlight.Click += delegate {
				// Flight search. As in the route search, a later failing check overwrites an
				// earlier message, so only the last failure is shown.
				selteDor.App_Code.GlobalVariables.byAirport = false;
				var alert1 = "";
				if (Airline.Text == "" || FlightNumber.Text == "") {
					alert1 = "No field can be empty.Please enter details.";
				}

				// An empty airline has length 0 and passes this check, so the empty-field message
				// is kept. One letter, or three or more letters, replaces it.
				if (Airline.Text.Length == 1 || Airline.Text.Length > 2) {
					alert1 = "Enter two letter Airline code.";
				}

				int flightNo;
				bool number;
				// The number only has to parse as an int; the original text is sent unchanged, so
				// "0123" goes out with its leading zero and "12a" is rejected.
				if (FlightNumber.Text != "") {
					number = int.TryParse (FlightNumber.Text, out flightNo);


					if (number == false) {
						alert1 = "Enter valid flight number";
					}
				}

				if (Convert.ToDateTime (DepartureDateFlight.Text) < DateTime.Today) {
					alert1 = "Date cannot be less than today's date.";
				}

				if (alert1.Length > 0) {
					new AlertDialog.Builder (this).SetTitle ("").SetMessage (alert1).SetNeutralButton ("OK", delegate {
					}).Show ();
				} else {
					selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding i = new selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding ();
					selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest j = new selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest ();
					selteDor.FlightTrackerService.Login l = new selteDor.FlightTrackerService.Login ();
					l.AccountId = selteDor.App_Code.GlobalVariables.ots.FsAccountCode;
					l.UserId = selteDor.App_Code.GlobalVariables.ots.FsUserName;
					l.Password = selteDor.App_Code.GlobalVariables.ots.FsPassword;
					j.Login = l;
					selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo info = new selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo ();

					selteDor.FlightTrackerService.SpecificationFlight[] objspecflight = new selteDor.FlightTrackerService.SpecificationFlight[1];
					selteDor.FlightTrackerService.SpecificationFlight objspec = new selteDor.FlightTrackerService.SpecificationFlight ();
					objspec.Airline = new selteDor.FlightTrackerService.Airline (); 
					// The airline code is upper-cased before sending. The optional airline in the
					// airport search is sent exactly as entered.
					objspec.Airline.AirlineCode = Airline.Text.ToUpper ();
					objspec.FlightNumber = FlightNumber.Text;
					objspecflight [0] = objspec;
					info.SpecificationFlight = objspecflight;

					selteDor.FlightTrackerService.SpecificationDateRange dateRange = new selteDor.FlightTrackerService.SpecificationDateRange ();

					dateRange.DepartureDateTimeMin = Convert.ToDateTime (DepartureDateFlight.Text); 
					dateRange.DepartureDateTimeMax = Convert.ToDateTime (DepartureDateFlight.Text).AddHours (24); 
					dateRange.DepartureDateTimeMinSpecified = true;
					dateRange.DepartureDateTimeMaxSpecified = true;
					info.SpecificationDateRange = dateRange;

					j.FlightHistoryGetRecordsInfo = info;

					searchDialog = ProgressDialog.Show (this, "", "Searching. Please wait..");

					try {
						// Event Handler when the Service is Completed.
						i.FlightHistoryGetRecordsOperationCompleted +=
							new selteDor.FlightTrackerService.FlightHistoryGetRecordsOperationCompletedEventHandler (service_FlightHistoryGetRecordsOperationCompleted);
						// Call Web Service
						i.FlightHistoryGetRecordsOperationAsync (j);
					} catch (Exception ee) {
						// Log error.
						new selteDor.LorraLor.AuthenticationData ();

						selteDor.LorraLor.BookingAPI b = new selteDor.LorraLor.BookingAPI ();

						selteDor.LorraLor.WSAuditMobileRequest wSAud = new selteDor.LorraLor.WSAuditMobileRequest ();
						wSAud.EVType = selteDor.LorraLor.EventType.Search;
						wSAud.EVSeverity = selteDor.LorraLor.Severity.Low;
						wSAud.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ee.Message + ", Stack Trace : " + ee.StackTrace;
						wSAud.UserId = 0;
						wSAud.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
						wSAud.MobileType = selteDor.LorraLor.BookingTypeId.Android;
						b.AuditMobile (wSAud);

						searchDialog.Dismiss ();

						new AlertDialog.Builder (this).SetTitle ("").SetMessage ("Unable to get information. Please try again.").SetNeutralButton ("OK", delegate { }).Show ();
					}
				}
			};

			// By Airport /Departure & Arrival.
			Button AirportDeparture = FindViewById<Button> (Resource.Id.DeparturePick);
			Button AirportArrival = FindViewById<Button> (Resource.Id.ArrivalPick);

			// Captured toggle read by the airport search. After any click exactly one of dep and
			// arr is true, and departure is the default.
			Boolean dep = true;
			Boolean arr = false;

			// Each toggle button paints itself as selected and the other one as unselected.
			AirportDeparture.Click += delegate {
				dep = true;
				arr = false;
				if (dep == true && arr == false) {
					AirportDeparture.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.DepartureSelected));
					AirportDeparture.SetTextColor (Android.Graphics.Color.White);
					AirportArrival.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.Arrival));
					AirportArrival.SetTextColor (Android.Graphics.Color.DarkGray);
				}
			};

			AirportArrival.Click += delegate {
				dep = false;
				arr = true;
				if (dep == false) {
					if (arr == true) {
						AirportDeparture.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.Departure));
						AirportArrival.SetBackgroundDrawable (Resources.GetDrawable (Resource.Drawable.ArrivalSelected));
						AirportArrival.SetTextColor (Android.Graphics.Color.White);
						AirportDeparture.SetTextColor (Android.Graphics.Color.DarkGray);
					}
				}
			};

			// Airport search. Here the empty-airport check runs after the date check, so its
			// message wins when both fail. byAirport is set to true even when validation then
			// fails.
			SearchByAirport.Click += delegate {
				var alert1 = "";
				if (Convert.ToDateTime (DateAirport.Text) < DateTime.Today) {
					alert1 = "Date cannot be less than today's date.";
				}

				selteDor.App_Code.GlobalVariables.byAirport = true;

				if (Airport.Text == "") {
					alert1 = "Enter airport";
				}
			
				if (alert1.Length > 0) {
					new AlertDialog.Builder (this).SetTitle ("").SetMessage (alert1).SetNeutralButton ("OK", delegate {
					}).Show ();
				} else {
					selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding i = new selteDor.FlightTrackerService.FlightHistoryGetRecordsSOAPBinding ();
					selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest j = new selteDor.FlightTrackerService.FlightHistoryGetRecordsRequest ();
					selteDor.FlightTrackerService.Login l = new selteDor.FlightTrackerService.Login ();
					l.AccountId = selteDor.App_Code.GlobalVariables.ots.FsAccountCode;
					l.UserId = selteDor.App_Code.GlobalVariables.ots.FsUserName;
					l.Password = selteDor.App_Code.GlobalVariables.ots.FsPassword;
					j.Login = l;
					// The selected text is split on '-' and matched against four fixed windows;
					// for example, "0600-1200" gives start 6 and stop 12. Any other text keeps the
					// full day, 0 to 24. Because each test checks splitTime[0] first and &&
					// short-circuits, an item with no '-' only indexes splitTime[1] if its text
					// equals one of the four start values.
					var s = TimePeriod.SelectedItem.ToString ();
					var splitTime = s.Split ('-');
					double start = 0;
					double stop = 24;

					if (splitTime [0] == "0000" && splitTime [1] == "0600") {
						start = 0;
						stop = 6;
					} else if (splitTime [0] == "0600" && splitTime [1] == "1200") {
						start = 6;
						stop = 12;
					} else if (splitTime [0] == "1200" && splitTime [1] == "1800") {
						start = 12;
						stop = 18;
					} else if (splitTime [0] == "1800" && splitTime [1] == "0000") {
						// The last window ends at hour 24, so it runs to midnight of the following
						// day.
						start = 18;
						stop = 24;
					}
					selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo info = new selteDor.FlightTrackerService.FlightHistoryGetRecordsInfo ();
					// A non-empty optional airline narrows the results through a flight
					// specification that carries only the airline code.
					if (AirlineOptional.Text != "") {
						selteDor.FlightTrackerService.SpecificationFlight[] objspecflight = new selteDor.FlightTrackerService.SpecificationFlight[1];
						selteDor.FlightTrackerService.SpecificationFlight objspec = new selteDor.FlightTrackerService.SpecificationFlight ();
						objspec.Airline = new selteDor.FlightTrackerService.Airline (); 
						objspec.Airline.AirlineCode = AirlineOptional.Text;
						objspecflight [0] = objspec;
						info.SpecificationFlight = objspecflight;
					}
				
					// In departure mode the search filters departures from airportCode and sets
					// the departure time range; arrival mode does the same with the arrival
					// fields. airportCode comes from case 1 in OnActivityResult or from the
					// AirpotChoosen extra.
					if (dep == true) {
						selteDor.FlightTrackerService.SpecificationDeparture[] departure = new selteDor.FlightTrackerService.SpecificationDeparture[1];
						selteDor.FlightTrackerService.SpecificationDeparture departureObj = new selteDor.FlightTrackerService.SpecificationDeparture ();
						selteDor.FlightTrackerService.Airport departureAirport = new selteDor.FlightTrackerService.Airport ();
						departureAirport.AirportCode = airportCode;
						departureObj.Airport = departureAirport;
					
						departure [0] = departureObj;
						info.SpecificationDeparture = departure;
					
						selteDor.FlightTrackerService.SpecificationDateRange dateRange = new selteDor.FlightTrackerService.SpecificationDateRange ();
					
						// Hours are added to the parsed midnight, so start 6 and stop 12 give a
						// range from 06:00 to 12:00 on the chosen day.
						dateRange.DepartureDateTimeMin = Convert.ToDateTime (DateAirport.Text).AddHours (start);
						dateRange.DepartureDateTimeMax = Convert.ToDateTime (DateAirport.Text).AddHours (stop);
						dateRange.DepartureDateTimeMinSpecified = true;
						dateRange.DepartureDateTimeMaxSpecified = true;
						info.SpecificationDateRange = dateRange;
					} else if (arr == true) {
					
						selteDor.FlightTrackerService.SpecificationArrival[] arrival = new selteDor.FlightTrackerService.SpecificationArrival[1];
						selteDor.FlightTrackerService.SpecificationArrival arrivalObj = new selteDor.FlightTrackerService.SpecificationArrival ();
						selteDor.FlightTrackerService.Airport arrivalAirport = new selteDor.FlightTrackerService.Airport ();
						arrivalAirport.AirportCode = airportCode; 
						arrivalObj.Airport = arrivalAirport;
					
						arrival [0] = arrivalObj;
						info.SpecificationArrival = arrival;
					
						selteDor.FlightTrackerService.SpecificationDateRange dateRange = new selteDor.FlightTrackerService.SpecificationDateRange ();
					
						dateRange.ArrivalDateTimeMin = Convert.ToDateTime (DateAirport.Text).AddHours (start);
						dateRange.ArrivalDateTimeMax = Convert.ToDateTime (DateAirport.Text).AddHours (stop);
						dateRange.ArrivalDateTimeMinSpecified = true;
						dateRange.ArrivalDateTimeMaxSpecified = true;
						info.SpecificationDateRange = dateRange;
					}

					j.FlightHistoryGetRecordsInfo = info;
					// Uses its own dialog and the _Airport completion handler.
					airportSearchDialog = ProgressDialog.Show (this, "", "Searching. Please wait..");
					try {
						// Event Handler when the Service is Completed.
						i.FlightHistoryGetRecordsOperationCompleted +=
							new selteDor.FlightTrackerService.FlightHistoryGetRecordsOperationCompletedEventHandler (service_FlightHistoryGetRecordsOperationCompleted_Airport);
						// Call Web Service
						i.FlightHistoryGetRecordsOperationAsync (j);
					} catch (Exception ee) {
						// Log error.
						new selteDor.LorraLor.AuthenticationData ();

						selteDor.LorraLor.BookingAPI b = new selteDor.LorraLor.BookingAPI ();

						selteDor.LorraLor.WSAuditMobileRequest wSAud = new selteDor.LorraLor.WSAuditMobileRequest ();
						wSAud.EVType = selteDor.LorraLor.EventType.Search;
						wSAud.EVSeverity = selteDor.LorraLor.Severity.Low;
						wSAud.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ee.Message + ", Stack Trace : " + ee.StackTrace;
						wSAud.UserId = 0;
						wSAud.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
						wSAud.MobileType = selteDor.LorraLor.BookingTypeId.Android;
						b.AuditMobile (wSAud);

						airportSearchDialog.Dismiss ();

						new AlertDialog.Builder (this).SetTitle ("").SetMessage ("Unable to get information. Please try again.").SetNeutralButton ("OK", delegate { }).Show ();
					}
				}
			};
		}

		/// <summary>
		/// Three-character codes cut from the picked airport strings. They stay empty until a pick
		/// or the AirpotChoosen extra fills them.
		/// </summary>
		private string RDepartureCode = "";
		private string airportCode = "";
		private string RArrivalCode = "";

		/// <summary>
		/// Shows flightDate when it is later than date, otherwise date itself, using the culture's
		/// short date pattern "d". On a first run flightDate is MinValue, so today's date is shown.
		/// </summary>
		private void UpdateDisplayFlight ()
		{
			this.DepartureDateFlight.Text = flightDate > date ? flightDate.ToString ("d") : date.ToString ("d");
		}

		private void UpdateDisplayAirport ()
		{
			this.DateAirport.Text = airportDate > date ? airportDate.ToString ("d") : date.ToString ("d");
		}

		private void UpdateDisplayRoute ()
		{
			this.DateRoute.Text = routeDate > date ? routeDate.ToString ("d") : date.ToString ("d");
		}

		/// <summary>
		/// Each of the three dialog handlers stores the pick in its own static field and in the
		/// shared date, then refreshes only its own tab's field. The shared date therefore seeds
		/// any dialog created later, whichever tab it belongs to.
		/// </summary>
		private void OnDateSetFlight (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = flightDate = e.Date;
			UpdateDisplayFlight ();
		}

		private void OnDateSetAirport (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = airportDate = e.Date;
			UpdateDisplayAirport ();
		}

		private void OnDateSetRoute (object sender, DatePickerDialog.DateSetEventArgs e)
		{
			date = routeDate = e.Date;
			UpdateDisplayRoute ();
		}

		/// <summary>
		/// Creates the date dialog for the id passed to ShowDialog, seeded from date.
		/// DatePickerDialog months run from 0 to 11, hence Month - 1: March (Month 3) opens at
		/// index 2. Managed dialogs are created once per id and reused afterwards, so later changes
		/// to date only seed dialogs not yet shown. Unknown ids return null.
		/// </summary>
		protected override Dialog OnCreateDialog (int id)
		{
			switch (id) {
			case 0:
				return new DatePickerDialog (this, OnDateSetFlight, date.Year, date.Month - 1, date.Day);
			case 1:
				return new DatePickerDialog (this, OnDateSetAirport, date.Year, date.Month - 1, date.Day);
			case 2:
				return new DatePickerDialog (this, OnDateSetRoute, date.Year, date.Month - 1, date.Day);
			}
			return null;
		}

		/// <summary>
		/// Completion handler for the flight and route searches. Result is read before the dialog
		/// is dismissed, so if reading it throws, the finally block still closes searchDialog. A
		/// null result, a response Error or a missing FlightHistory each produce an alert.
		/// Otherwise the response is stored in GlobalVariables.serviceResponseFlight, the flight
		/// details screen opens and this activity finishes.
		/// </summary>
		protected void service_FlightHistoryGetRecordsOperationCompleted (object sender, 
                                             selteDor.FlightTrackerService.FlightHistoryGetRecordsOperationCompletedEventArgs arg)
		{
			try {
				selteDor.FlightTrackerService.FlightHistoryGetRecordsResponse result = arg.Result;
				if (searchDialog != null) {
					searchDialog.Dismiss ();
					// Set to null after dismissal so the finally block does not dismiss the same
					// dialog a second time.
					searchDialog = null;
				}

				if (result == null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("Server error occurred. Please try later.");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else if (result.Error != null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("No result found");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else if (result.FlightHistory == null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("Information not found for the flight you mentioned.");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else {
					Intent newData = new Intent (this, typeof(FlightTrackerFlightDetails));
					// The response is handed over through GlobalVariables rather than as an intent
					// extra, and it is set before StartActivity.
					selteDor.App_Code.GlobalVariables.serviceResponseFlight = result;
					newData.SetFlags (ActivityFlags.NoAnimation);
					StartActivity (newData);
					OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
					// Finishing removes this screen from the back stack, so leaving the results
					// does not return here.
					this.Finish ();
				}
			} catch (Exception ee) {
				selteDor.LorraLor.AuthenticationData aData = new selteDor.LorraLor.AuthenticationData ();
				selteDor.LorraLor.BookingAPI LSR = new selteDor.LorraLor.BookingAPI ();
				// The audit request authenticates with either the account code or the site name,
				// depending on useAccountCode.
				if (selteDor.App_Code.GlobalVariables.useAccountCode) {
					aData.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
				} else {
					aData.SiteName = selteDor.App_Code.GlobalVariables.siteName;
				}
				LSR.AuthenticationDataValue = aData;

				selteDor.LorraLor.WSAuditMobileRequest wSAud = new selteDor.LorraLor.WSAuditMobileRequest ();
				wSAud.EVType = selteDor.LorraLor.EventType.Search;
				wSAud.EVSeverity = selteDor.LorraLor.Severity.Low;
				wSAud.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ee.Message + ", Stack Trace : " + ee.StackTrace;
				wSAud.UserId = 0;
				wSAud.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
				wSAud.MobileType = selteDor.LorraLor.BookingTypeId.Android;
				// The audit may fail for the same reason as the search; the error is shown either way.
				try {
					LSR.AuditMobile (wSAud);
				} catch (Exception) {
				}

				global::Android.App.AlertDialog.Builder al = new
					global::Android.App.AlertDialog.Builder (this);
				al.SetTitle ("");
				// The exception message is appended to the alert text.
				al.SetMessage ("An error has occurred while getting information. " + ee.Message);
				al.SetNeutralButton ("OK", delegate {
				});
				al.Show ();
			} finally {
				if (searchDialog != null) {
					searchDialog.Dismiss ();
				}
			}
		}

		/// <summary>
		/// Same flow as the flight and route handler, applied to the airport search. It uses
		/// airportSearchDialog, its own alert wording, GlobalVariables.serviceResponseAirport and
		/// the airport list screen.
		/// </summary>
		protected void service_FlightHistoryGetRecordsOperationCompleted_Airport (object senders, 
		                                                                          selteDor.FlightTrackerService.FlightHistoryGetRecordsOperationCompletedEventArgs args)
		{
			try {
				selteDor.FlightTrackerService.FlightHistoryGetRecordsResponse result = args.Result;


				if (airportSearchDialog != null) {
					airportSearchDialog.Dismiss ();
					airportSearchDialog = null;
				}

				if (result == null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("Null error encountered.");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else if (result.Error != null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("Error completing request.");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else if (result.FlightHistory == null) {
					global::Android.App.AlertDialog.Builder al = new
						global::Android.App.AlertDialog.Builder (this);
					al.SetTitle ("");
					al.SetMessage ("No flight history.");
					al.SetNeutralButton ("OK", delegate {
					});
					al.Show ();
				} else {
					Intent newData = new Intent (this, typeof(FlightTrackerAirportDetailsList));
					selteDor.App_Code.GlobalVariables.serviceResponseAirport = result;
					newData.SetFlags (ActivityFlags.NoAnimation);
					StartActivity (newData);
					OverridePendingTransition (Resource.Animation.bottom_up, Resource.Animation.stay_in_position);
					this.Finish ();
				}
			} catch (Exception ee) {
				selteDor.LorraLor.AuthenticationData aData = new selteDor.LorraLor.AuthenticationData ();
				selteDor.LorraLor.BookingAPI LSR = new selteDor.LorraLor.BookingAPI ();
				if (selteDor.App_Code.GlobalVariables.useAccountCode) {
					aData.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
				} else {
					aData.SiteName = selteDor.App_Code.GlobalVariables.siteName;
				}
				LSR.AuthenticationDataValue = aData;

				selteDor.LorraLor.WSAuditMobileRequest wSAud = new selteDor.LorraLor.WSAuditMobileRequest ();
				wSAud.EVType = selteDor.LorraLor.EventType.Search;
				wSAud.EVSeverity = selteDor.LorraLor.Severity.Low;
				wSAud.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ee.Message + ", Stack Trace : " + ee.StackTrace;
				wSAud.UserId = 0;
				wSAud.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
				wSAud.MobileType = selteDor.LorraLor.BookingTypeId.Android;
				// The audit may fail for the same reason as the search; the error is shown either way.
				try {
					LSR.AuditMobile (wSAud);
				} catch (Exception) {
				}

				global::Android.App.AlertDialog.Builder al = new
					global::Android.App.AlertDialog.Builder (this);
				al.SetTitle ("");
				al.SetMessage ("An error has occurred while getting information. " + ee.Message);
				al.SetNeutralButton ("OK", delegate {
				});
				al.Show ();
			} finally {
				if (airportSearchDialog != null) {
					airportSearchDialog.Dismiss ();
				}
			}
		}

		// Airports

		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
		{						
			base.OnActivityResult (requestCode, resultCode, data);


			// Applies picker results by request code. Codes 1 to 3 come from AirportSelection and
			// fill the airport, route departure or route arrival field together with its code
			// field. Codes 4 and 5 come from AirlineSearch and fill the required or optional
			// airline. Each case acts only on Result.Ok, so a cancelled picker, which may return
			// no data, changes nothing.
			switch (requestCode) {
			case (1):
				{
					if (resultCode == Android.App.Result.Ok) {
						Airport.Text = data.GetStringExtra ("key");
						var airportText = Airport.Text;
						var codeStart = airportText.IndexOf ("(") + 1;
						// Same extraction as the AirpotChoosen path: the three characters after
						// the first '(', or the first three characters when there is no '('.
						airportCode = airportText.Substring (codeStart, 3);
					}
				}
				break;

			case (2):
				{
					if (resultCode == Android.App.Result.Ok) {
						RDeparture.Text = data.GetStringExtra ("key");
						var departureText = RDeparture.Text;
						var codeStart = departureText.IndexOf ("(") + 1;
						RDepartureCode = departureText.Substring (codeStart, 3);
					}
				}
				break;

			case (3):
				{
					if (resultCode == Android.App.Result.Ok) {
						RArrival.Text = data.GetStringExtra ("key");
						var arrivalText = RArrival.Text;
						var codeStart = arrivalText.IndexOf ("(") + 1;
						RArrivalCode = arrivalText.Substring (codeStart, 3);
					}
				}
				break;

			case (4):
				{
					if (resultCode == Android.App.Result.Ok) {
						// AirlineSearch returns its choice under the Airline key for both request
						// code 4 and request code 5.
						Airline.Text = data.GetStringExtra ("Airline");
					}
				}
				break;

			case (5):
				{
					if (resultCode == Android.App.Result.Ok) {
						AirlineOptional.Text = data.GetStringExtra ("Airline");
					}
				}
				break;
			}
		}
	}
}
