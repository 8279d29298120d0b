/*
 * Lets the user pick an airline by typing. Once the text reaches keyCount characters, each change
 * starts an asynchronous lookup on the flight tracker airline SOAP service behind a progress
 * dialog. HandleAirlineGetAirlinesOperationCompleted then fills airlineEntries and the list, but
 * only for a reply that belongs to the latest lookup. Tapping a row cuts the text before the first
 * '(', hands it back to the caller as the "Airline" extra with Result.Ok, and finishes; the search
 * button closes the screen without a result. Exceptions in these paths are reported through
 * BookingAPI.AuditMobile with the agency name, message and stack trace, then shown in an alert
 * whose OK also closes the screen.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Text;
using selteDor.LorraLor;
using System.Collections.Generic;
using selteDor.App_Code;
using Android.Content.PM;


namespace selteDor.Activities.TripTools.FlightTracker
{
    [Activity(Label = "Airline Search")]
    class AirlineSearch : Activity
    {
        FlightTrackerDetails sf;
        /// <summary>
        /// Shared between SearchText_TextChanged, which shows it, and the completion handler, which
        /// dismisses it.
        /// </summary>
        private ProgressDialog dialog;
        private EditText SearchText;
        /// <summary>
        /// Row texts in the same order as the list adapter's items, so a clicked position indexes
        /// straight into this list. Each reply that passes the lastLookup check replaces it with a
        /// new list.
        /// </summary>
        private List<string> airlineEntries;
        /// <summary>The binding of the latest lookup; replies from earlier ones are dropped.</summary>
        private object lastLookup;
        /// <summary>
        /// Minimum typed length before a lookup starts: with 3, "ab" does nothing and "abc" starts
        /// one.
        /// </summary>
        private int keyCount = 3;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Android requires RequestWindowFeature before SetContentView; its result decides
            // whether the custom top bar is installed.
            bool customTitleSupported = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.Airport_Search);
            if (customTitleSupported == true)
            {

                // The home and help buttons live in the TopBar layout, so they are looked up and
                // wired only when the custom title was accepted.
                this.Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.TopBar);
                Button homeButton = this.FindViewById<Button>(Resource.Id.homeButton);
                Button helpButton = this.FindViewById<Button>(Resource.Id.helpButton);
                homeButton.Click += delegate {
                    Intent nextPage = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(nextPage);
                    OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                };
                helpButton.Click += delegate
                {
                    Intent nextPage = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(nextPage);
                    OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                };
            }


              SearchText = FindViewById<EditText>(Resource.Id.FlightText);
               var buttonSearch = FindViewById<Button>(Resource.Id.buttonSearch);
                airlineEntries = new List<string>();
                var airline_listview = FindViewById<ListView>(Resource.Id.FlightListview);
                SearchText.TextChanged += new EventHandler<TextChangedEventArgs>(SearchText_TextChanged);
                // The caller's extras, put back under "select1" and under "AirpotChoosen" or "key"
                // in the intents built below.
                var smallData = Intent.GetStringExtra("select");
                var mainData = Intent.GetStringExtra("AirpotChoosen");
               
                airline_listview.ItemClick += delegate(object sender, AdapterView.ItemClickEventArgs args)
                {
                    try
                    {
                        if (airlineEntries != null)
                        {
                            // The list is rebuilt from the same results, so Position normally
                            // falls inside it; a position outside it is ignored.
                            if (airlineEntries.Count > args.Position)
                            {
                                string full_airline = airlineEntries[args.Position].ToString();
                                // Entries look like "XY( Sample Air) XY,XYZ": IndexOf gives 2,
                                // index1 becomes 3, and Substring(0, 2) yields "XY". A text with
                                // no '(' gives index1 0, and Substring(0, -1) throws, which the
                                // catch below reports.
                                int index1 = full_airline.IndexOf('(');
                                index1++;
                                string dataToBeWritten = full_airline.Substring(0, index1 - 1);
                                Intent intentMessage = new Intent();
                                intentMessage.PutExtra("Airline", dataToBeWritten);

                                // Result.Ok with the "Airline" extra is what the calling screen
                                // receives once Finish closes this one.
                                SetResult(Result.Ok, intentMessage);
                                Intent nextPage = new Intent(this, typeof(FlightTrackerDetails));
                                nextPage.SetFlags(ActivityFlags.ReorderToFront);
                                nextPage.PutExtra("select1", smallData);
                                nextPage.PutExtra("AirpotChoosen", mainData);
                                OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                                Finish();
                               
                            }
                        }
                    }
                    catch(Exception e)
                    {
                        // Builds an audit entry for the failure and sends it through
                        // BookingAPI.AuditMobile before the alert; it authenticates by account
                        // code or by site name, depending on GlobalVariables.useAccountCode. The
                        // alert's OK closes the screen.
                        AuthenticationData auth = new AuthenticationData();
                        BookingAPI objBooking = new BookingAPI();
                        if (GlobalVariables.useAccountCode)
                            auth.AccountCode = GlobalVariables.accountCode;
                        else
                            auth.SiteName = GlobalVariables.siteName;
                        objBooking.AuthenticationDataValue = auth;
                        WSAuditMobileRequest logRequest = new WSAuditMobileRequest();
                        logRequest.EVType = EventType.Search;
                        logRequest.EVSeverity = Severity.Low;
                        logRequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + e.Message + ", Stack Trace : " + e.StackTrace;
                        logRequest.UserId = 0;
                        logRequest.DeviceId = GlobalVariables.deviceId;
                        logRequest.MobileType = BookingTypeId.Android;
                        objBooking.AuditMobile(logRequest);

                        new AlertDialog.Builder(this).
                            SetTitle("Alert").
                            SetMessage("Application encountered error. Please try again.").
                            SetNeutralButton("OK", (senderx, argsx) => 
                            {
                                Intent nextPage = new Intent(this, typeof(FlightTrackerDetails));
                                nextPage.SetFlags(ActivityFlags.ReorderToFront);
                                OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                                nextPage.PutExtra("select1", smallData);
                                nextPage.PutExtra("key", mainData);
                                Finish();
                            }).
                            Show();
                    }
                };

                // Closes the screen without calling SetResult, so the caller receives no airline;
                // Android reports such a finish as canceled.
                buttonSearch.Click += delegate {
                    Intent nextPage = new Intent(this, typeof(FlightTrackerDetails));
                    nextPage.SetFlags(ActivityFlags.ReorderToFront);
                    OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                    nextPage.PutExtra("select1", smallData);
                    nextPage.PutExtra("key", mainData);
                    Finish();
                };
        }

        /// <summary>
        /// Runs on every edit of the search field. Text shorter than keyCount leaves the previous
        /// list and entries in place.
        /// </summary>
        protected void SearchText_TextChanged(object sender, EventArgs arg)
        {
            var smallData = Intent.GetStringExtra("select");
            // This handler reads the "key" extra, where OnCreate reads "AirpotChoosen"; here the
            // values only go into the error alert's intent.
            var mainData = Intent.GetStringExtra("key");
            SearchText = (EditText)sender;
            string typedText = SearchText.Text;

            if (typedText.Length >= keyCount)
            {
                // Dismissed in the completion handler; a second keystroke before the first reply
                // closes the earlier dialog before this field takes the new one.
                if (dialog != null)
                    dialog.Dismiss();
                dialog = ProgressDialog.Show(this, "", "Loading Airline list.Please wait...", true);



                selteDor.FlightTrackerAirlineService.AirlineGetAirlinesSOAPBinding getAirlines = new selteDor.FlightTrackerAirlineService.AirlineGetAirlinesSOAPBinding();
                selteDor.FlightTrackerAirlineService.AirlineGetAirlinesRequest getAirlineRequest = new selteDor.FlightTrackerAirlineService.AirlineGetAirlinesRequest();
                selteDor.FlightTrackerAirlineService.Login login_request = new selteDor.FlightTrackerAirlineService.Login();

                // Flight tracker credentials come from the shared GlobalVariables.ots settings and
                // go into every request.
                login_request.AccountId = GlobalVariables.ots.FsAccountCode;
                login_request.UserId = GlobalVariables.ots.FsUserName;
                login_request.Password = GlobalVariables.ots.FsPassword;
                getAirlineRequest.Login = login_request;
                
                try
                {
                    selteDor.FlightTrackerAirlineService.AirlineGetAirlinesInfo getairlineInfo = new selteDor.FlightTrackerAirlineService.AirlineGetAirlinesInfo();
                    selteDor.FlightTrackerAirlineService.SpecificationMatching SpecMatch = new selteDor.FlightTrackerAirlineService.SpecificationMatching();
                    // The same typed text is set on all three match fields: general string,
                    // airline name and airline code.
                    SpecMatch.MatchString = typedText;
                    SpecMatch.MatchAirlineName = typedText;
                    SpecMatch.MatchAirlineCode = typedText;
                    getairlineInfo.SpecificationMatching = SpecMatch;
                    getAirlineRequest.AirlineGetAirlinesInfo = getairlineInfo;
                    // A new binding is made per keystroke, so each handler attaches to its own
                    // call and fires once for that reply; only the latest one's reply is used.
                    lastLookup = getAirlines;
                    getAirlines.AirlineGetAirlinesOperationCompleted += new selteDor.FlightTrackerAirlineService.AirlineGetAirlinesOperationCompletedEventHandler(this.HandleAirlineGetAirlinesOperationCompleted);
                    // Returns without waiting; the reply arrives in
                    // HandleAirlineGetAirlinesOperationCompleted, with this binding as sender.
                    getAirlines.AirlineGetAirlinesOperationAsync(getAirlineRequest);

                }
                catch (Exception exc)
                {
                    AuthenticationData auth = new AuthenticationData();
                    BookingAPI objBooking = new BookingAPI();
                    if (GlobalVariables.useAccountCode)
                        auth.AccountCode = GlobalVariables.accountCode;
                    else
                        auth.SiteName = GlobalVariables.siteName;
                    objBooking.AuthenticationDataValue = auth;
                    WSAuditMobileRequest logRequest = new WSAuditMobileRequest();
                    logRequest.EVType = EventType.Search;
                    logRequest.EVSeverity = Severity.Low;
                    logRequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exc.Message + ", Stack Trace : " + exc.StackTrace;
                    logRequest.UserId = 0;
                    logRequest.DeviceId = GlobalVariables.deviceId;
                    logRequest.MobileType = BookingTypeId.Android;
                    objBooking.AuditMobile(logRequest);

                    // The OK button closes the screen.
                    new AlertDialog.Builder(this).
                        SetTitle("Alert").
                        SetMessage("Unable to load Airline.").
                        SetNeutralButton("OK", (senderx, args) => 
                        {
                            Intent nextPage = new Intent(this, typeof(FlightTrackerDetails));
                            nextPage.SetFlags(ActivityFlags.ReorderToFront);
                            OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                            nextPage.PutExtra("select1", smallData);
                            nextPage.PutExtra("key", mainData);
                            Finish();
                        }).
                        Show();
                }

            }
        }

        /// <summary>
        /// Runs once per started lookup; only the reply from the binding stored in lastLookup gets
        /// past the first check.
        /// </summary>
        private void HandleAirlineGetAirlinesOperationCompleted(object sender, selteDor.FlightTrackerAirlineService.AirlineGetAirlinesOperationCompletedEventArgs e)
        {
            var smallData = Intent.GetStringExtra("select");
            var mainData = Intent.GetStringExtra("key");
            // A reply for older text would overwrite the list of the newer one.
            if (sender != lastLookup)
                return;
            try
            {
                // dialog is the one shown by the lookup that is now the latest.
                dialog.Dismiss();
                // Cleared before filling so a click never picks an entry from an earlier search,
                // and the list shows none of its rows.
                airlineEntries = new List<string>();
                FindViewById<ListView>(Resource.Id.FlightListview).Adapter = null;

              
                // Builds one text per airline, in reply order. The UI block below builds the same
                // texts in the same order, which keeps a clicked row's position aligned with
                // airlineEntries.
                if (e.Result.Airline != null && e.Result.Airline.Length > 0)
                {
                    for (int i = 0; i < e.Result.Airline.Count(); i++)
                    {
                        // Format example: code XY, name Sample Air, IATA XY and ICAO XYZ give "XY(
                        // Sample Air) XY,XYZ"; the click handler keeps what comes before the '('.
                        string dataToBeWritten = "" + e.Result.Airline[i].AirlineCode + "( " + e.Result.Airline[i].Name + ") " + e.Result.Airline[i].IATACode + "," + e.Result.Airline[i].ICAOCode + "";
                        airlineEntries.Add(dataToBeWritten);
                    }

                }

                if (e.Result.Airline != null)
                {
                    // The adapter is set inside RunOnUiThread, since list views are changed on the
                    // UI thread.
                    RunOnUiThread(() =>
                    {
                        List<string> elements = new List<string>();
                        // With zero matches the list stays empty, as airlineEntries is.
                        if (e.Result.Airline.ToList().Count > 0)
                        {
                            for (int i = 0; i < e.Result.Airline.Count(); i++)
                            {
                                string dataToBeWritten = "" + e.Result.Airline[i].AirlineCode + "( " + e.Result.Airline[i].Name + ") " + e.Result.Airline[i].IATACode + "," + e.Result.Airline[i].ICAOCode + "";
                                elements.Add(dataToBeWritten);
                            }
                            var airline_listview = FindViewById<ListView>(Resource.Id.FlightListview);
                            ArrayAdapter<string> adapter = new ArrayAdapter<string>(this, Resource.Layout.TextView, elements);
                            airline_listview.Adapter = adapter;
                        }
                    });

                }
                else
                {
                    // No airlines and no error give a generic alert, and an error with MajorCode
                    // "4" asks the user to contact the administrator. Any other error code shows
                    // no message, and none of these alerts closes the screen.
                    if (e.Result.Airline == null && e.Result.Error == null)
                    {
                        new AlertDialog.Builder(this).
                            SetTitle("Alert").
                            SetMessage("Unable to load list.").
                            SetNeutralButton("OK", (senderx, argsx) => { }).
                            Show();
                    }
                    else if (e.Result.Error.MajorCode == "4")
                    {
                        new AlertDialog.Builder(this).
                            SetTitle("Alert").
                            SetMessage("Unable to load list. Contact administrator").
                            SetNeutralButton("OK", (senderx, argsx) => { }).
                            Show();
                    }
                }
            }
            catch (Exception exc)
            {
                // The same audit report as the other handlers; an exception thrown while reading
                // e.Result also lands here.
                AuthenticationData auth = new AuthenticationData();
                BookingAPI objBooking = new BookingAPI();
                if (GlobalVariables.useAccountCode)
                    auth.AccountCode = GlobalVariables.accountCode;
                else
                    auth.SiteName = GlobalVariables.siteName;
                objBooking.AuthenticationDataValue = auth;
                WSAuditMobileRequest logRequest = new WSAuditMobileRequest();
                logRequest.EVType = EventType.Search;
                logRequest.EVSeverity = Severity.Low;
                logRequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exc.Message + ", Stack Trace : " + exc.StackTrace;
                logRequest.UserId = 0;
                logRequest.DeviceId = GlobalVariables.deviceId;
                logRequest.MobileType = BookingTypeId.Android;
                objBooking.AuditMobile(logRequest);
                // The OK button closes the screen.
                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Please try again.").SetNeutralButton("OK", (senderx, argsx) => {
                    Intent nextPage = new Intent(this, typeof(FlightTrackerDetails));
                    nextPage.PutExtra("select1", smallData);
                    nextPage.PutExtra("key", mainData);
                    nextPage.SetFlags(ActivityFlags.ReorderToFront);
                    OverridePendingTransition(Resource.Drawable.zoom_exit, Resource.Drawable.zoom_enter);
                    Finish();
                }).Show();
            }

        }
		
		/// <summary>
		/// Holder for an airline code, name, IATA code and ICAO code; the parameterless constructor
		/// leaves all four null.
		/// </summary>
		public class AirlineElement
        {
            public string AirlineCode { get; set; }
            public string AirlineName { get; set; }
            public string IATACode { get; set; }
            public string ICAOCode { get; set; }
            public AirlineElement() { }
            /// <summary>
            /// Copies the four arguments, in order, into the properties of the same names.
            /// </summary>
            public AirlineElement(string AirlineCode, string AirlineName, string IATACode, string ICAOCode)
            {
                this.AirlineCode = AirlineCode;
                this.AirlineName = AirlineName;
                this.IATACode = IATACode;
                this.ICAOCode = ICAOCode;
            }
        
       
    }
	}
}
