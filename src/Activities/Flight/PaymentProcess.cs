/*
 * Takes a booking that earlier screens left in GlobalVariables, records it on the server as a
 * pending booking, and then opens the payment gateway page in a WebView. OnCreate first draws a
 * fresh random order id and then calls SavePendingBooking. That method builds a
 * WSAddPendingBookingRequest from the stored book request, the selected result and the book
 * response, serializes the passengers to XML through GetPassengerResponseXml, and sends the
 * request with BookingAPI. Only a positive queue id from that call lets OnCreate load the gateway
 * URL, which carries the same order id; otherwise an alert is shown. Pressing Back inside the
 * gateway page clears the search state in GlobalVariables and returns to FlightSearch.
 */
namespace selteDor.Activities.Flight
{
    using global::Android.App;
    using global::Android.OS;
    using global::Android.Content;
    using global::Android.Views;
    using global::Android.Webkit;
    using global::Android.Widget;
    using global::Android.Util;
    using selteDor.App_Code;
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using System.Text;
    using System.Security.Cryptography;
    using selteDor.LorraLor;

    [Activity(Label = "Payment Process")]
    internal class PaymentProcess : Activity
    {
        /// <summary>
        /// Hosts the gateway page. It is assigned only when the pending booking is saved and stays
        /// null otherwise, which is why OnKeyDown checks it before use.
        /// </summary>
        private WebView webView;
        // Payment variables
        private string updateString = string.Empty;
        /// <summary>
        /// Booking request taken from GlobalVariables.bookRequest. SavePendingBooking reads its
        /// segments, origin, destination and passengers, so it must hold at least one segment and
        /// one passenger.
        /// </summary>
        private WSBookRequest wsBook;
        public string paymentId = string.Empty;
        private string paymentMessage = string.Empty;
        public string orderId = string.Empty;
        /// <summary>
        /// Gateway name that SavePendingBooking matches against fixed strings to choose PaySource.
        /// OnCreate sets it before saving.
        /// </summary>
        private string paymentGateway = string.Empty;
        public string flAmount = string.Empty;
        public string referenceId = string.Empty;
        public string flightPNR { get; set; }
        public string flightTicketNo { get; set; }
        #region onCreate
        /// <summary>
        /// All booking and payment work happens inside the custom-title branch. On a window that
        /// refuses the custom title, nothing is saved and no page is loaded.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            // Android requires window features to be requested before SetContentView adds content,
            // so this call has to come first.
            bool isTitleSupported = base.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.PaymentProcess);
            if (isTitleSupported)
            {
                #region Title Bar click events
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.CustomTitleBar);
                Button btnHome = FindViewById<Button>(Resource.Id.btnHome);
                Button btnHelp = FindViewById<Button>(Resource.Id.btnHelp);
                // Both title buttons only start another screen with the zoom transition; they do
                // not change the pending booking.
                btnHome.Click += new EventHandler((sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    this.StartActivity(intent);
                    base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
                });
                btnHelp.Click += new EventHandler((sender, e) =>
                {
                    Intent intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    this.StartActivity(intent);
                    base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
                });
                #endregion
                wsBook = new WSBookRequest();
                wsBook = GlobalVariables.bookRequest;
                paymentGateway = "CyberSource";
                // The order id is drawn before SavePendingBooking because that method copies
                // GlobalVariables.orderId into the request. The gateway URL below sends the same
                // value.
                GlobalVariables.orderId = NextOrderNumber().ToString();
                pbRequest = new WSAddPendingBookingRequest();
                pbResponse = new WSAddPendingBookingResponse();

                // SavePendingBooking returns the server's queue id as an int, or 0 when no id came
                // back. Only a stored booking therefore opens the gateway.
                if (SavePendingBooking() > 0)
                {
                    base.Title = "Payment Process";
                    webView = FindViewById<WebView>(Resource.Id.Pay_Gateway_WebView);
                    webView.SetWebViewClient(new PaymentProcessWebViewClient(this));
                    webView.Settings.JavaScriptEnabled = true;
                    // Injects a MyJavaScriptInterface object into the page's scripts under the
                    // name HTMLOUT.
                    webView.AddJavascriptInterface(new MyJavaScriptInterface(), "HTMLOUT");
                    // The progress dialog is kept in GlobalVariables rather than a local, so code
                    // outside this method can reach it.
                    GlobalVariables.progressDialog = ProgressDialog.Show(this, "", "Loading information.Please wait..", true);
                    webView = FindViewById<WebView>(Resource.Id.Pay_Gateway_WebView);
                    // The amount is appended straight after WebUrl with no separator, followed by
                    // currency, order id, account code and a fixed English locale as query
                    // parameters. For example, amount 250.00 in INR gives
                    // ...250.00&currency=INR&OrderId=... and so on.
                    string URL = GlobalVariables.WebUrl + GlobalVariables.TotalAmount.ToString()
                                    + "&currency=" + GlobalVariables.fSelectedResult.Fare.AgentCurrency
                                    + "&OrderId=" + GlobalVariables.orderId.ToString()
                                    + "&AccountCode=" + GlobalVariables.accountCode
                                    + "&locale=en";
                    try
                    {
                        webView.LoadUrl(URL);
                    }
                    catch (Exception exception)
                    {
                        // A load failure is sent to the server as a Normal-severity audit event
                        // that includes the agency name. It is also logged locally and shown in an
                        // alert, and the activity stays open.
                        selteDor.LorraLor.AuthenticationData authentication = new selteDor.LorraLor.AuthenticationData();
                        selteDor.LorraLor.BookingAPI api = new selteDor.LorraLor.BookingAPI();
                        selteDor.LorraLor.WSAuditMobileRequest request = new selteDor.LorraLor.WSAuditMobileRequest();
                        request.EVType = selteDor.LorraLor.EventType.Search;
                        request.EVSeverity = selteDor.LorraLor.Severity.Normal;
                        request.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exception.Message + ", Stack Trace : " + exception.StackTrace;
                        request.UserId = 0;
                        request.DeviceId = "Android";
                        request.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        api.AuditMobile(request);
                        Log.Debug("Fare Rules Error", exception.ToString());
                        new AlertDialog.Builder(this).SetTitle("").SetMessage("Unable to load .Please check your internet connection.").SetNeutralButton("OK", delegate
                        {
                        }).Show();
                    }
                }
                else
                {
                    // Reached when saving the pending booking gives no positive queue id; the
                    // gateway page is never loaded.
                    new AlertDialog.Builder(this).SetTitle("").SetMessage("Please check your internet connection or Timed out due to slow network, Please try again").SetNeutralButton("OK", delegate
                    {
                    }).Show();
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads four random bytes as an int and masks off the sign bit, so bytes giving -5 become
        /// 2147483643. The loop draws again on 0 and on int.MaxValue, so the result always lies in
        /// 1..2147483646.
        /// </summary>
        private static int NextOrderNumber()
        {
            RandomNumberGenerator rng = RandomNumberGenerator.Create();
            byte[] buffer = new byte[4];
            int value;
            do
            {
                rng.GetBytes(buffer);
                value = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
            } while (value < 1 || value == int.MaxValue);
            return value;
        }

        #region OnKeyDown
        /// <summary>
        /// Back is intercepted only while the gateway page has its own history. The page then steps
        /// back once, the search and booking state in GlobalVariables is reset, and FlightSearch
        /// starts with ClearTop, which finishes any activities stacked above an existing
        /// FlightSearch. Returning true consumes the key; in every other case the default handling
        /// runs.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if ((keyCode == Keycode.Back) && this.webView != null && this.webView.CanGoBack())
            {
                this.webView.GoBack();
                GlobalVariables.adultCount = 0;
                GlobalVariables.childCount = 0;
                GlobalVariables.infantCount = 0;
                GlobalVariables.selectedResult = 0;
                GlobalVariables.focussedResult = 0;
                GlobalVariables.result = null;
                GlobalVariables.DobArray = null;
                GlobalVariables.PNR = null;
                GlobalVariables.response = null;
                GlobalVariables.bookRequest = null;
                GlobalVariables.bookResponse = null;
                GlobalVariables.selectedCity = null;
                GlobalVariables.searchType = SearchType.OneWay;
                GlobalVariables.ReturnStopDetails = null;
                GlobalVariables.OneWayStopDetails = null;
                GlobalVariables.txtCity = null;
                Intent intent = new Intent(this, typeof(FlightSearch));
                intent.AddFlags(ActivityFlags.ClearTop);
                this.StartActivity(intent);
                base.OverridePendingTransition(Resource.Animation.zoom_enter, Resource.Animation.zoom_exit);
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }
        #endregion

        #region SavePendingBooking
        /// <summary>
        /// Queue id from the AddPendingBookingDetail response. It stays null when the call fails,
        /// and Convert.ToInt32 turns null into 0.
        /// </summary>
        private string queueId;
        /// <summary>
        /// Builds the pending-booking request from wsBook, GlobalVariables.fSelectedResult and
        /// GlobalVariables.bookResponse, sends it, and returns the queue id as an int. Exceptions
        /// from the server call are audited and swallowed. Anything that throws before the try
        /// block, such as indexing segments or passengers, reaches OnCreate directly.
        /// </summary>
        public int SavePendingBooking()
        {
            pbRequest = new WSAddPendingBookingRequest();
            pbRequest.AirlineCodeOut = wsBook.Segment[0].Airline.AirlineCode;
            // GlobalVariables.bookResponse must be set before this activity opens; a null value throws here,
            // outside the try block.
            if (GlobalVariables.bookResponse.BookingId != null)
            {
                pbRequest.BookingIdOut = Convert.ToInt32(GlobalVariables.bookResponse.BookingId);
                if (GlobalVariables.bookResponse.PNR != null && GlobalVariables.bookResponse.PNR != "")
                    pbRequest.OutPNR = GlobalVariables.bookResponse.PNR;
            }
            pbRequest.DepDate = wsBook.Segment[0].DepTIme;
            pbRequest.FlightNumberOut = wsBook.Segment[0].FlightNumber;
            // For a return trip, the inbound leg is read from the selected result at index
            // ObSegCount, the first segment after the outbound ones. With 2 outbound segments,
            // that is Segment[2].
            if (GlobalVariables.fSelectedResult.IbSegCount > 0)
            {
                pbRequest.ReturnDate = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].DepTIme;
                pbRequest.FlightNumberIn = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].FlightNumber;
                pbRequest.AirlineCodeIn = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].Airline.AirlineCode;
            }
            pbRequest.IsDomesticReturn = false;
            // For example, origin DEL and destination DXB give DEL-DXB-DEL when there are inbound
            // segments and DEL-DXB when there are none.
            if (GlobalVariables.fSelectedResult.IbSegCount > 0)
            {
                pbRequest.Sector = wsBook.Origin + "-" + wsBook.Destination + "-" + wsBook.Origin;
            }
            else
            {
                pbRequest.Sector = wsBook.Origin + "-" + wsBook.Destination;
            }
            pbRequest.PassengerInfo = GetPassengerResponseXml(wsBook.Passenger);
            // Converted with the invariant culture, so the amount does not depend on the device's
            // number format.
            pbRequest.PaymentAmount = Convert.ToDecimal(GlobalVariables.TotalAmount, System.Globalization.CultureInfo.InvariantCulture);
            pbRequest.PaymentId = "";
            // OnCreate sets CyberSource, so that branch is the one taken. A name that matches none
            // of the branches leaves PaySource at the request's default.
            if (paymentGateway == "CCAvenue")
            {
                pbRequest.PaySource = PaymentGatewaySource.CCAvenue;
            }
            else if (paymentGateway == "HDFC")
            {
                pbRequest.PaySource = PaymentGatewaySource.HDFC;
            }
            else if (paymentGateway == "ICICI")
            {
                pbRequest.PaySource = PaymentGatewaySource.ICICI;
            }
            else if (paymentGateway == "PayPal")
            {
                pbRequest.PaySource = PaymentGatewaySource.PayPal;
            }
            else if (paymentGateway == "APICustomer")
            {
                pbRequest.PaySource = PaymentGatewaySource.APICustomer;
            }
            else if (paymentGateway == "CyberSource")
            {
                pbRequest.PaySource = PaymentGatewaySource.CyberSource;
            }
            pbRequest.Phone = wsBook.Passenger[0].Phone;
            pbRequest.IsDomestic = false;
            pbRequest.Email = wsBook.Passenger[0].Email;
            pbRequest.IPAddress = "Android";
            pbRequest.OutTicketed = false;
            // Non-LCC results are recorded as Booked and LCC results as Failed, while the payment
            // itself is marked InProcess below.
            if (!GlobalVariables.fSelectedResult.IsLcc)
            {
                pbRequest.BookingStatus = ITimesBookingStatus.Booked;
            }
            else
            {
                pbRequest.BookingStatus = ITimesBookingStatus.Failed;
            }
            pbRequest.Remarks = "";
            // The order id sent to the gateway, so the payment can be matched to this booking.
            pbRequest.OrderId = GlobalVariables.orderId;
            pbRequest.PaymentStatus = PaymentStatus.InProcess;
            selteDor.LorraLor.AuthenticationData authentication = new selteDor.LorraLor.AuthenticationData();
            selteDor.LorraLor.BookingAPI api = new selteDor.LorraLor.BookingAPI();
            try
            {
                // Authenticates by account code or by site name, whichever
                // GlobalVariables.useAccountCode selects.
                if (GlobalVariables.useAccountCode)
                {
                    authentication.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    authentication.SiteName = GlobalVariables.siteName;
                }
                api.AuthenticationDataValue = authentication;
                // The request, response and queue id are also stored globally, so later screens
                // can reach the pending booking after this activity.
                GlobalVariables.pbRequest = pbRequest;
                pbResponse = api.AddPendingBookingDetail(pbRequest);
                GlobalVariables.pbResponse = pbResponse;
                queueId = GlobalVariables.pbResponse.QueueId;
                GlobalVariables.queueId = queueId;
            }
            catch (Exception exc)
            {
                selteDor.LorraLor.WSAuditMobileRequest request = new selteDor.LorraLor.WSAuditMobileRequest();
                request.EVType = selteDor.LorraLor.EventType.Search;
                request.EVSeverity = selteDor.LorraLor.Severity.High;
                request.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exc.Message + ", Stack Trace : " + exc.StackTrace;
                request.UserId = 0;
                request.DeviceId = "Android";
                request.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                // The audit may fail as the call did; the caller's alert is shown all the same.
                try { api.AuditMobile(request); } catch (Exception) { }
            }
            // Convert.ToInt32 gives 0 for a null queue id, which OnCreate treats as failure. A
            // non-numeric id throws a FormatException here.
            return Convert.ToInt32(queueId);
        }

        /// <summary>
        /// Serializes the passenger array with XmlSerializer, under a root element named Passenger,
        /// as UTF-16 text in a MemoryStream. It then reads the bytes back, decodes them with
        /// UnicodeEncoding and trims the result. On any error it audits the exception and returns
        /// an empty string, so the request goes out with empty passenger XML rather than failing.
        /// </summary>
        private string GetPassengerResponseXml(WSPassenger[] passenger)
        {
            System.IO.MemoryStream stream = null;
            System.IO.TextWriter streamWriter = null;
            try
            {
                stream = new System.IO.MemoryStream();
                // The writer and the decoder below both use UTF-16, so the bytes written here
                // decode back to the same characters.
                streamWriter = new System.IO.StreamWriter(stream, System.Text.Encoding.Unicode);
                System.Xml.Serialization.XmlRootAttribute root = new System.Xml.Serialization.XmlRootAttribute("Passenger");
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WSPassenger[]), root);
                serializer.Serialize(streamWriter, passenger);
                int count = (int)stream.Length;
                byte[] arr = new byte[count];
                // After writing, the stream position is at the end, so it is rewound before the
                // whole content is read.
                stream.Seek(0, System.IO.SeekOrigin.Begin);
                stream.Read(arr, 0, count);
                System.Text.UnicodeEncoding utf = new System.Text.UnicodeEncoding();
                return utf.GetString(arr).Trim();
            }
            catch (Exception exc)
            {
                selteDor.LorraLor.AuthenticationData authentication = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI api = new selteDor.LorraLor.BookingAPI();
                selteDor.LorraLor.WSAuditMobileRequest request = new selteDor.LorraLor.WSAuditMobileRequest();
                request.EVType = selteDor.LorraLor.EventType.Search;
                request.EVSeverity = selteDor.LorraLor.Severity.Normal;
                request.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exc.Message + ", Stack Trace : " + exc.StackTrace;
                request.UserId = 0;
                request.DeviceId = "Android";
                request.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                api.AuditMobile(request);
                Log.Debug("Fare Rules Error", exc.ToString());
                return string.Empty;
            }
            finally
            {
                // Stream and writer are closed whether serialization succeeds or fails.
                if (stream != null)
                    stream.Close();
                if (streamWriter != null)
                    streamWriter.Close();
            }
        }
        #endregion
        /// <summary>
        /// Request and response of the latest save. OnCreate creates empty instances, and
        /// SavePendingBooking replaces them.
        /// </summary>
        private WSAddPendingBookingRequest pbRequest;
        private WSAddPendingBookingResponse pbResponse;
    }
}
