/*
 * Runs the payment web view of the flight booking flow and, once the gateway returns, records the
 * payment outcome and tickets the booking through BookingAPI. OnPageFinished reacts only to pages
 * at the gateway URL. The exact URL updates the pending-booking queue with an accepted or rejected
 * payment and, on acceptance, starts an asynchronous ticket call; any other URL containing it is
 * handled as a cancelled order. HandleTicketCompleted then runs AddBookingDetails,
 * updatePendingBooking and SaveB2CBookingDetails in that order, because the later two read the
 * referenceId and success flag the first one sets, and then opens the confirmation or no-ticket
 * page. Nearly all inputs and outputs pass through static GlobalVariables, including the
 * pending-booking request that the first update creates and the later one reuses.
 */
using System;
using System.Xml.Serialization;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Telephony;
using Android.Views;
using Android.Webkit;
using Android.Widget;

using selteDor.App_Code;
using selteDor.LorraLor;

namespace selteDor.Activities.Flight
{
    /// <summary>
    /// Keeps every navigation inside its own web view and hosts the post-payment flow. The
    /// PaymentProcess activity it is given is used for dialogs, for starting the next page and for
    /// finishing.
    /// </summary>
    public class PaymentProcessWebViewClient:WebViewClient
    {
        /// <summary>
        /// Payment record built only for an accepted payment in OnPageFinished. AddBookingDetails
        /// and the no-ticket branch of HandleTicketCompleted read it, and the ticket completion
        /// handler is subscribed only on that same path.
        /// </summary>
        WSPaymentInformation payment;
        /// <summary>
        /// True only when the last AddBookingDetail call returned without an exception;
        /// updatePendingBooking uses it together with referenceId to mark the queue entry as moved.
        /// </summary>
        private bool isAddBookingDetail;
        /// <summary>
        /// The hosting activity. It stays null when the constructor gets anything that is not a
        /// PaymentProcess, because the as cast yields null instead of throwing.
        /// </summary>
        PaymentProcess context;
        PaymentProcessWebViewClient web;
        /// <summary>
        /// Appended to each remark that updatePendingBooking writes after ticketing; it starts
        /// empty.
        /// </summary>
        String updateString = string.Empty;
           
        /// <summary>
        /// Leaves context null, so for an instance built this way ticket completion opens no
        /// follow-up page.
        /// </summary>
        public PaymentProcessWebViewClient()
        {
            web=this;
        }
        public PaymentProcessWebViewClient(object c)
        {
            context = c as PaymentProcess;
        }
        
        public override void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);
        }

        /// <summary>
        /// Loads each requested URL in this same web view and returns true, so Android does not
        /// hand the link to another app; each page then passes through OnPageFinished.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string urlString)
        {
            view.LoadUrl(urlString);
            return true;
        } 

        private String queueId = String.Empty;
        private String paymentId = String.Empty;
        private String orderId = String.Empty;
        /// <summary>
        /// Trip reference returned by AddBookingDetail. updatePendingBooking checks that it is
        /// above zero, SaveB2CBookingDetails sends it as the trip id, and HandleTicketCompleted
        /// copies it to GlobalVariables for the no-ticket page. It can be null when the service
        /// returns none.
        /// </summary>
        public String referenceId = String.Empty;
        /// <summary>
        /// Acts only on URLs that contain the gateway URL. An exact match means the gateway has
        /// returned with a decision, a longer URL containing it is treated as a cancelled order,
        /// and any other page is left alone.
        /// </summary>
        public override void OnPageFinished(WebView view, string url)
        {
            // Dismissed on every finished page, so the shared progress dialog has to exist before
            // the first page finishes.
            GlobalVariables.progressDialog.Dismiss();
            if (url == GlobalVariables.PaymentGatewayUrl)
            {
                // Has the page pass the inner HTML of its first form, wrapped in a head tag, to
                // window.HTMLOUT.processHTML. This reaches managed code only through a JavaScript
                // interface exposed on the web view under the name HTMLOUT.
                view.LoadUrl("javascript:window.HTMLOUT.processHTML('<head>'+document.getElementsByTagName('form')[0].innerHTML+'</head>');");
            }
            if (url.IndexOf(GlobalVariables.PaymentGatewayUrl) > -1)
            {
                if (url == GlobalVariables.PaymentGatewayUrl)
                {
                    // Hidden so the gateway's return page stays out of sight while the booking
                    // calls run.
                    view.Visibility = ViewStates.Invisible;
                    // Each call here uses a fresh BookingAPI authenticated either by account code
                    // or by site name, as chosen by GlobalVariables.useAccountCode.
                    AuthenticationData adData = new AuthenticationData();
                    BookingAPI bookingApi = new BookingAPI();

                    if (GlobalVariables.useAccountCode)
                    {
                        adData.AccountCode = GlobalVariables.accountCode;
                    }
                    else
                    {
                        adData.SiteName = GlobalVariables.siteName;
                    }
                    bookingApi.AuthenticationDataValue = adData;

                    // A new pending-booking request is built and kept in GlobalVariables.
                    // updatePendingBooking later edits and resends this same object, so the
                    // payment status, payment id and order id set below still go out with it.
                    GlobalVariables.PBUpdateRequest = new WSUpdatePendingBookingRequest();
                    GlobalVariables.PBUpdateResponse = new WSUpdatePendingBookingResponse();

                    // A null queue id converts to 0, and updatePendingBooking skips its update for
                    // any queue id of 1 or less.
                    GlobalVariables.PBUpdateRequest.QueueId = Convert.ToInt32(GlobalVariables.queueId);
                    GlobalVariables.PBUpdateRequest.BookingIdOut = GlobalVariables.pbRequest.BookingIdOut;
                    GlobalVariables.PBUpdateRequest.BookingIdIn = GlobalVariables.pbRequest.BookingIdIn;
                    GlobalVariables.PBUpdateRequest.InPNR = GlobalVariables.pbRequest.InPNR;
                    GlobalVariables.PBUpdateRequest.InTicketed = GlobalVariables.pbRequest.InTicketed;
                    // The outbound PNR comes from the book response, while the other booking
                    // fields are carried over from the earlier pending-booking request.
                    GlobalVariables.PBUpdateRequest.OutPNR = GlobalVariables.bookResponse.PNR;
                    GlobalVariables.PBUpdateRequest.OutTicketed = GlobalVariables.pbRequest.OutTicketed;
                    GlobalVariables.PBUpdateRequest.BookingStatus = GlobalVariables.pbRequest.BookingStatus;

                    // The decision is compared in upper case, so accept in any casing counts as
                    // accepted; any other value, including an empty one, is handled as a rejected
                    // payment.
                    if (GlobalVariables.paymentDecision.ToUpper() == "ACCEPT")
                    {
                        GlobalVariables.PBUpdateRequest.PaymentStatus = PaymentStatus.Accepted;
                        GlobalVariables.PBUpdateRequest.PaymentId =  GlobalVariables.paymentID;
                        GlobalVariables.PBUpdateRequest.OrderId = GlobalVariables.orderId;
                        GlobalVariables.PBUpdateRequest.PaySource = GlobalVariables.pbRequest.PaySource;
                        GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue before ticket and after successful payment.";
                    }
                    else
                    {
                        GlobalVariables.PBUpdateRequest.PaymentStatus = PaymentStatus.Rejected;
                        // A rejected payment sends an empty payment id but still carries the order
                        // id and pay source.
                        GlobalVariables.PBUpdateRequest.PaymentId = "";
                        GlobalVariables.PBUpdateRequest.PaySource = GlobalVariables.pbRequest.PaySource;
                        GlobalVariables.PBUpdateRequest.OrderId = GlobalVariables.orderId;
                        GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue before ticket and after unsuccessful payment.";
                    }

                    // Sent synchronously before ticketing, so the queue holds the payment result
                    // even when ticketing later fails. A failure here is audited and logged, and
                    // the flow continues.
                    try
                    {
                        GlobalVariables.PBUpdateResponse = bookingApi.UpdatePendingBookingDetail(GlobalVariables.PBUpdateRequest);
                    }
                    catch (Exception ex)
                    {
                        // Every audit in this class sends a search event of normal severity, with
                        // the agency name, message and stack trace as details.
                        WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
                        wsamr.EVType = EventType.Search;
                        wsamr.EVSeverity = Severity.Normal;
                        wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        wsamr.UserId = 0;
                        wsamr.DeviceId = "Android";
                        wsamr.MobileType = BookingTypeId.Android;

                        // The audit call is wrapped on its own, so a failing audit cannot stop the
                        // payment flow.
                        try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
                        Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
                    }
                    // Only an accepted payment goes on to ticketing; a rejected one shows a
                    // message and returns to the search page.
                    if (GlobalVariables.paymentDecision.ToUpper() == "ACCEPT")
                    {
                        
                        payment = new WSPaymentInformation();
                        payment.PaymentModeType = PaymentModeType.CreditCard;
                        // Parsed with the invariant culture, so a total stored as 1234.50 reads as
                        // 1234.50 whatever the device locale's decimal separator is.
                        payment.Amount = Convert.ToDecimal(GlobalVariables.TotalAmount, System.Globalization.CultureInfo.InvariantCulture);
                        payment.IPAddress = "Android";
                        payment.PaymentGateway = PaymentGatewaySource.BillDesk;
                        payment.PaymentId = GlobalVariables.paymentID;
                        // The order id has to hold a whole number within Int32 range. It is stored
                        // here as the track id and turned back into text for later requests.
                        payment.TrackId = Convert.ToInt32(GlobalVariables.orderId);

                        // For an LCC fare the payment is attached to the book request as well,
                        // because FillTicketRequestObject builds the ticket request from that book
                        // request.
                        if (GlobalVariables.fSelectedResult.IsLcc)
                        {
                            GlobalVariables.bookRequest.PaymentInformation = payment;
                        }

                        // Every ticket request carries the payment, whether the fare is LCC or
                        // not.
                        WSTicketRequest ticketRequest = new WSTicketRequest();

                        ticketRequest.PaymentInformation = payment;

                        // LCC fares are ticketed from the copied book request, and other fares by
                        // the booking id from the earlier book response with Amadeus as the
                        // source. Both paths send a one-way Android ticket request and end in
                        // HandleTicketCompleted.
                        if (GlobalVariables.fSelectedResult.IsLcc)
                        {
                           
                            FillTicketRequestObject(ticketRequest, GlobalVariables.bookRequest);
                            ticketRequest.IsOneWayBooking = true;
                            try
                            {
                                ticketRequest.BookTypeId = BookingTypeId.Android;
                                // The handler is attached before the asynchronous call starts, so
                                // the completion cannot be raised before anyone listens.
                                bookingApi.TicketCompleted += new TicketCompletedEventHandler(HandleTicketCompleted);
                                bookingApi.TicketAsync(ticketRequest);
                                
                            }
                            catch (Exception ex)
                            {
                                WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
                                wsamr.EVType = EventType.Search;
                                wsamr.EVSeverity = Severity.Normal;
                                wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                                wsamr.UserId = 0;
                                wsamr.DeviceId = "Android";
                                wsamr.MobileType = BookingTypeId.Android;

                                try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
                                Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
                                // The ticket request did not start: the paid booking is shown without ticket.
                                HandleTicketCompleted(bookingApi, new TicketCompletedEventArgs(null, ex, false, null));
                            }

                           
                        }
                        else
                        {
                            ticketRequest.Source = BookingSource.Amadeus;
                            ticketRequest.BookingID = GlobalVariables.bookResponse.BookingId;
                            ticketRequest.IsOneWayBooking = true;
                            ticketRequest.BookTypeId = BookingTypeId.Android;
                            try
                            {
                                bookingApi.TicketCompleted += new TicketCompletedEventHandler(HandleTicketCompleted);
                                bookingApi.TicketAsync(ticketRequest);
                                // The wait dialog is shown only on this path, after the call has
                                // started; HandleTicketCompleted dismisses it through the shared
                                // GlobalVariables.progressDialog.
                                GlobalVariables.progressDialog = ProgressDialog.Show(context, "", "Generating Ticket.Please wait..", true); 
                            }
                            catch (Exception ex)
                            {
                                WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
                                wsamr.EVType = EventType.Search;
                                wsamr.EVSeverity = Severity.Normal;
                                wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                                wsamr.UserId = 0;
                                wsamr.DeviceId = "Android";
                                wsamr.MobileType = BookingTypeId.Android;

                                try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
                                Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
                                // The ticket request did not start: the paid booking is shown without ticket.
                                HandleTicketCompleted(bookingApi, new TicketCompletedEventArgs(null, ex, false, null));
                            }
                        }
                    }
                    else
                    {
                        // On OK the rejection dialog finishes this activity, clears the search and
                        // booking state kept in GlobalVariables, resets the search type to one way
                        // and reopens FlightSearch.
                        view.Visibility = ViewStates.Invisible;
                        AlertDialog.Builder builder = new AlertDialog.Builder(context).SetTitle("").SetMessage("Payment  not done successfuly. Please try again latter.");
                        builder.SetNeutralButton("OK", new EventHandler<DialogClickEventArgs>((sender, args) =>
                        {
                            context.Finish();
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
                            Intent oneWayIntent = new Intent(context, typeof(FlightSearch));
                            // ClearTop brings an existing FlightSearch to the front and closes the
                            // activities stacked above it instead of adding a second copy.
                            oneWayIntent.AddFlags(ActivityFlags.ClearTop);
                            context.StartActivity(oneWayIntent);
                            context.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
                        })).Show();
                    }
                }
                else
                {
                    // Reached for URLs that contain the gateway URL without matching it exactly.
                    // The order is reported as cancelled and OK brings the same state reset and
                    // return to FlightSearch, with no queue update and no ticket call.
                    view.Visibility = ViewStates.Invisible;
                    AlertDialog.Builder builder = new AlertDialog.Builder(context).SetTitle("").SetMessage("Payment order Cancelled.");
                    builder.SetNeutralButton("OK", new EventHandler<DialogClickEventArgs>((sender, args) =>
                    {
                        context.Finish();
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
                        Intent oneWayIntent = new Intent(context, typeof(FlightSearch));
                        oneWayIntent.AddFlags(ActivityFlags.ClearTop);
                        context.StartActivity(oneWayIntent);
                        context.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
                    })).Show();
                }
            }
        }

        public override void OnReceivedError(WebView view, [GeneratedEnum] ClientError errorCode, string description, string failingUrl)
        {
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }



        /// <summary>
        /// Copies the fare, route, passenger, segment and session data of an LCC book request into
        /// the ticket request. The TBOAir-only ids are copied only when the selected result comes
        /// from TBOAir, so other sources leave them at their defaults.
        /// </summary>
        public void FillTicketRequestObject(WSTicketRequest tReq, WSBookRequest bookReq)
        {
            tReq.Destination = bookReq.Destination;
            tReq.Fare = bookReq.Fare;
            tReq.FareBasis = bookReq.FareBasis;
            tReq.FareType = bookReq.FareType;
            tReq.InstantTicket = bookReq.InstantTicket;
            tReq.Origin = bookReq.Origin;
            tReq.Passenger = bookReq.Passenger;
            tReq.Remarks = bookReq.Remarks;
            tReq.Segment = bookReq.Segment;
            tReq.SessionId = bookReq.SessionId;
            tReq.Source = bookReq.Source;
            tReq.IsLcc = bookReq.IsLcc;

            if (GlobalVariables.fSelectedResult.Source == BookingSource.TBOAir)
            {
                tReq.TboAirBookingSourceId = bookReq.TboAirBookingSourceId;
                tReq.TboAirSessionId = bookReq.TboAirSessionId;
            }

        }

       /// <summary>
       /// Receives the outcome of the asynchronous ticket call or, when the call could not be
       /// started, a failed result built in OnPageFinished. The record calls run in a fixed order
       /// because AddBookingDetails sets referenceId and isAddBookingDetail, which
       /// updatePendingBooking and SaveB2CBookingDetails then read.
       /// </summary>
       public void HandleTicketCompleted(object sender, TicketCompletedEventArgs args)
        {
            GlobalVariables.progressDialog.Dismiss();
            // Without a PaymentProcess activity there is nothing to navigate from, so only the
            // dialog dismissal above takes place.
            if (context != null)
            {
                // The follow-up work, which starts and finishes activities, is posted to the
                // activity's UI thread.
                context.RunOnUiThread(
                    () =>
                    {
                        // A failed or cancelled call reads as a reply without a status: not ticketed.
                        WSTicketResponse ticket = args.Error == null && !args.Cancelled ? args.Result : new WSTicketResponse();
                        // The record calls and the navigation run only when the ticket's text form
                        // is not empty.
                        if (!String.IsNullOrEmpty(ticket.ToString()))
                        {


                            AddBookingDetails(ticket);
                            updatePendingBooking(ticket);
                            SaveB2CBookingDetails(ticket);
                           
                            // Status codes 09 and 14 both count as ticketed, the same test that
                            // AddBookingDetails and updatePendingBooking use. The PNR is kept for
                            // the confirmation page and this activity is finished.
                            if (ticket.Status != null && (ticket.Status.StatusCode == "09" || ticket.Status.StatusCode == "14"))
                            {
                                GlobalVariables.PNR = ticket.PNR.ToString();
                                Intent intent = new Intent(context, typeof(FlightBookingConfirmation));
                                intent.SetFlags(ActivityFlags.NoAnimation);
                                context.StartActivity(intent);
                                context.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
                                context.Finish();
                            }
                            else
                            {
                                // Without a ticket, the payment details and trip reference are
                                // copied into GlobalVariables for the no-ticket page before this
                                // activity is finished.
                                GlobalVariables.orderId = payment.TrackId.ToString();
                                GlobalVariables.TotalAmount = GlobalVariables.TotalAmount.ToString();
                                GlobalVariables.paymentID = payment.PaymentId;
                                // No trip id comes back when no trip was recorded.
                                GlobalVariables.referenceId = referenceId ?? string.Empty;
                                Intent intent1 = new Intent(context, typeof(FlightBookingWithOutTickect));
                                intent1.SetFlags(ActivityFlags.NoAnimation);
                                context.StartActivity(intent1);
                                context.OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_right);
                                context.Finish();
                            }
                        }
                    }
                    );

            }

        }

       /// <summary>
       /// Serializes the passengers as XML under a Passenger root into a UTF-16 memory stream, then
       /// rewinds it, reads all of its bytes and decodes them as UTF-16 into a trimmed string. Any
       /// failure is audited and logged and yields an empty string, and the finally block closes
       /// stream and writer on either path.
       /// </summary>
       private string GetPassengerResponseXml(WSPassenger[] passenger)
        {
          System.IO.MemoryStream memoryStream = null;
          System.IO.TextWriter textWriter = null;
          try {
                memoryStream = new System.IO.MemoryStream();
                textWriter = new System.IO.StreamWriter(memoryStream, System.Text.Encoding.Unicode);
                XmlRootAttribute xmlRootAttribute = new XmlRootAttribute("Passenger");
                XmlSerializer serializer = new XmlSerializer(typeof(WSPassenger[]), xmlRootAttribute);
                serializer.Serialize(textWriter, passenger);
                // The byte count is taken before the rewind. The rewind is needed because writing
                // left the position at the end, where a read would return nothing.
                int count = (int)memoryStream.Length;
                byte[] xmlArray = new byte[count];
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                memoryStream.Read(xmlArray, 0, count);
                System.Text.UnicodeEncoding unicodeEncoding = new System.Text.UnicodeEncoding();
             
                return unicodeEncoding.GetString(xmlArray).Trim();

            }
          catch (Exception ex)
          {
              BookingAPI bookingApi = new BookingAPI();
              
              WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
              wsamr.EVType = EventType.Search;
              wsamr.EVSeverity = Severity.Normal;
              wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
              wsamr.UserId = 0;
              wsamr.DeviceId = "Android";
              wsamr.MobileType = BookingTypeId.Android;

              bookingApi.AuditMobile(wsamr);
              Android.Util.Log.Debug("Fare Rules Error", ex.ToString());

              return string.Empty;
            }
            finally
            {
                if (memoryStream != null)
                    memoryStream.Close();

                if (textWriter != null)
                    textWriter.Close();
            }
        }
       /// <summary>
       /// Records the finished purchase with AddBookingDetail: route, dates, flights, passengers as
       /// XML, payment and ticket state. From HandleTicketCompleted the ticket response is never
       /// null, since a failed call is replaced by an empty response. On success the returned trip
       /// reference is stored in referenceId.
       /// </summary>
       public void AddBookingDetails(WSTicketResponse tResponse)
       {


           WSAddBookingResponse addBookingResponse = new WSAddBookingResponse();
           WSAddBookingRequest addBookingRequest = new WSAddBookingRequest();
            
          // The book request must hold at least one segment and one passenger. Segment 0 gives the
          // outbound airline, date and flight number, and passenger 0 gives the contact phone and
          // email.
          addBookingRequest.AirlineCodeOut = GlobalVariables.bookRequest.Segment[0].Airline.AirlineCode;

           // When the book response has no booking id, as for an LCC fare before ticketing, the id
           // and any non-empty PNR are taken from the ticket response instead.
           if (GlobalVariables.bookResponse.BookingId == null)
           {
               if (tResponse != null)
               {
                   addBookingRequest.BookingIdOut = tResponse.BookingId;
                   if (tResponse.PNR != null && tResponse.PNR != "")
                   {
                       addBookingRequest.OutPNR = tResponse.PNR;
                   }
               }
           }
           else
           {
               addBookingRequest.BookingIdOut = GlobalVariables.bookResponse.BookingId;
               if (GlobalVariables.bookResponse.PNR != null && GlobalVariables.bookResponse.PNR != "")
               {
                   addBookingRequest.OutPNR = GlobalVariables.bookResponse.PNR;
               }
           }
         
           addBookingRequest.DepDate = GlobalVariables.bookRequest.Segment[0].DepTIme;
           // Inbound segments follow the outbound ones in the selected result, so the first
           // inbound segment sits at index ObSegCount; with ObSegCount 2, the return date, flight
           // and airline come from segment 2.
           if (GlobalVariables.fSelectedResult.IbSegCount > 0)
           {
               addBookingRequest.ReturnDate = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].DepTIme;
               addBookingRequest.FlightNumberIn = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].FlightNumber;
               addBookingRequest.AirlineCodeIn = GlobalVariables.fSelectedResult.Segment[GlobalVariables.fSelectedResult.ObSegCount].Airline.AirlineCode;
           }
           addBookingRequest.FlightNumberOut = GlobalVariables.bookRequest.Segment[0].FlightNumber;
           addBookingRequest.IsDomesticReturn = false;
           // A round-trip sector repeats the origin: origin AAA and destination BBB give
           // AAA-BBB-AAA, while a one-way trip gives AAA-BBB.
           if (GlobalVariables.fSelectedResult.IbSegCount > 0)
           {

               addBookingRequest.Sector = GlobalVariables.bookRequest.Origin + "-" + GlobalVariables.bookRequest.Destination + "-" + GlobalVariables.bookRequest.Origin;
           }
           else
           {

               addBookingRequest.Sector = GlobalVariables.bookRequest.Origin + "-" + GlobalVariables.bookRequest.Destination;
           }
           // An empty string goes out here when passenger serialization failed.
           addBookingRequest.PassengerInfo = GetPassengerResponseXml(GlobalVariables.bookRequest.Passenger);
           addBookingRequest.PaymentAmount = payment.Amount;
           addBookingRequest.PaymentId = payment.PaymentId;
           addBookingRequest.PaySource = payment.PaymentGateway;
           addBookingRequest.Phone = GlobalVariables.bookRequest.Passenger[0].Phone;
           addBookingRequest.IsDomestic = false;
           addBookingRequest.OrderId = payment.TrackId.ToString();
           addBookingRequest.Email = GlobalVariables.bookRequest.Passenger[0].Email;
           addBookingRequest.IPAddress = "Android";


            // Codes 09 and 14 mark the outbound leg as ticketed. Any other code, and also a
            // missing status, leaves it unticketed with the status description as remarks, set as
            // Failed for an LCC fare and as Booked for other fares.
            if (tResponse.Status != null)
            {
                if (tResponse.Status.StatusCode == "09" || tResponse.Status.StatusCode == "14")
                {
                    addBookingRequest.OutTicketed = true;
                    addBookingRequest.BookingStatus = ITimesBookingStatus.Ticketed;
                }
                else
                {

                    if (GlobalVariables.fSelectedResult.IsLcc)
                    {
                        addBookingRequest.OutTicketed = false;
                        addBookingRequest.Remarks = GetStatusDesciption(GlobalVariables.fSelectedResult, GlobalVariables.bookResponse, tResponse);
                        addBookingRequest.BookingStatus = ITimesBookingStatus.Failed;
                    }
                    else
                    {
                        addBookingRequest.OutTicketed = false;
                        addBookingRequest.Remarks = GetStatusDesciption(GlobalVariables.fSelectedResult, GlobalVariables.bookResponse, tResponse);
                        addBookingRequest.BookingStatus = ITimesBookingStatus.Booked;
                    }


                }
            }
            else
            {

                if (GlobalVariables.fSelectedResult.IsLcc)
                {
                    addBookingRequest.OutTicketed = false;
                    addBookingRequest.Remarks = GetStatusDesciption(GlobalVariables.fSelectedResult, GlobalVariables.bookResponse, tResponse);
                    addBookingRequest.BookingStatus = ITimesBookingStatus.Failed;
                }
                else
                {
                    addBookingRequest.OutTicketed = false;
                    addBookingRequest.Remarks = GetStatusDesciption(GlobalVariables.fSelectedResult, GlobalVariables.bookResponse, tResponse);
                    addBookingRequest.BookingStatus = ITimesBookingStatus.Booked;
                }


            }

            
		   // Set before the call and cleared on any exception, so it stays true only when the
		   // booking was added and its reference was read.
		   isAddBookingDetail = true;
          
            AuthenticationData adData = new AuthenticationData();
            BookingAPI bookingApi = new BookingAPI();
            try
            {
                if (GlobalVariables.useAccountCode)
                {
                    adData.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    adData.SiteName = GlobalVariables.siteName;
                }
                bookingApi.AuthenticationDataValue = adData;
				addBookingResponse = bookingApi.AddBookingDetail(addBookingRequest);
				referenceId = addBookingResponse.ReferenceId;
            }
            catch (Exception ex)
            {
                isAddBookingDetail = false;
                WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
                wsamr.EVType = EventType.Search;
                wsamr.EVSeverity = Severity.Normal;
                wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsamr.UserId = 0;
                wsamr.DeviceId = "Android";
                wsamr.MobileType = BookingTypeId.Android;

                try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
                Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
            }
       }


        /// <summary>
        /// Get StatusDesciption
        /// </summary>
        private string GetStatusDesciption(WSResult result, WSBookResponse bookResponse, WSTicketResponse ticketResponse)
        {
            // For an LCC fare, the ticket status description is returned unless the status is
            // missing or has code 14. For other fares, the book status description wins when its
            // code is not 06. After a 06 booking, the ticket description is used unless the ticket
            // code is 09. For example, a non-LCC fare with book code 06 and ticket code 09 yields
            // an empty string.
            string returnvalue = string.Empty;

            if (result.IsLcc)
            {
                if (ticketResponse.Status != null && ticketResponse.Status.StatusCode != "14")
                {
                    returnvalue = ticketResponse.Status.Description;
                }
            }
            else
            {
                if (bookResponse.Status != null && bookResponse.Status.StatusCode != "06")
                {
                    returnvalue = bookResponse.Status.Description;
                }
                else if (bookResponse.Status != null && bookResponse.Status.StatusCode == "06" && ticketResponse.Status != null && ticketResponse.Status.StatusCode != "09")
                {
                    returnvalue = ticketResponse.Status.Description;
                }
            }
            return returnvalue;
        }

       /// <summary>
       /// Resends the pending-booking request created in OnPageFinished with the ticketing outcome.
       /// Everything is skipped when its queue id is 1 or less, so the request has to exist and
       /// carry its queue id before this runs.
       /// </summary>
       public void updatePendingBooking(WSTicketResponse tResponse)
       {
        if(GlobalVariables.PBUpdateRequest.QueueId > 1)
        {
             

            if (GlobalVariables.bookResponse.BookingId == null)
            {
                if (tResponse != null)
                {
                    // Booking ids are converted to Int32 here. As in AddBookingDetails, the id and
                    // any non-empty PNR come from the ticket response when the book response has
                    // no booking id.
                    GlobalVariables.PBUpdateRequest.BookingIdOut = Convert.ToInt32(tResponse.BookingId);
                    if (tResponse.PNR != null && tResponse.PNR != "")
                    {
                        GlobalVariables.PBUpdateRequest.OutPNR = tResponse.PNR;
                    }
                }
            }
            else
            {
                GlobalVariables.PBUpdateRequest.BookingIdOut = Convert.ToInt32(GlobalVariables.bookResponse.BookingId);
                if (GlobalVariables.bookResponse.PNR != null && GlobalVariables.bookResponse.PNR != "")
                {
                    GlobalVariables.PBUpdateRequest.OutPNR = GlobalVariables.bookResponse.PNR;
                }
            }

            // Same classification as in AddBookingDetails: 09 or 14 is ticketed, and anything else
            // is unticketed, with Failed for LCC and Booked for other fares. Each remark ends with
            // updateString.
            if (tResponse.Status != null)
            {
                if (tResponse.Status.StatusCode == "09" || tResponse.Status.StatusCode == "14")
                {
                    GlobalVariables.PBUpdateRequest.OutTicketed = true;
                    GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Ticketed;
                    GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue after Ticket with successful payment " + updateString;
                }
                else
                {
                    // Unlike AddBookingDetails, the LCC test here reads the book request rather
                    // than the selected result.
                    if (GlobalVariables.bookRequest.IsLcc)
                    {
                        GlobalVariables.PBUpdateRequest.OutTicketed = false;
                        GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Failed;
                        GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue after Ticket not created with successful payment " + updateString;
                    }
                    else
                    {
                        GlobalVariables.PBUpdateRequest.OutTicketed = false;
                        GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Booked;
                        GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue after Ticket not created with successful payment " + updateString;
                    }
                }
            }
            else
            {
                if (GlobalVariables.bookRequest.IsLcc)
                {
                    GlobalVariables.PBUpdateRequest.OutTicketed = false;
                    GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Failed;
                    GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue after Ticket not created with successful payment " + updateString;
                }
                else
                {
                    GlobalVariables.PBUpdateRequest.OutTicketed = false;
                    GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Booked;
                    GlobalVariables.PBUpdateRequest.Remarks = "Pending flight queue after Ticket not created with successful payment " + updateString;
                }
            }

            // When AddBookingDetails succeeded with a reference above zero, the status set above
            // is replaced by Moved; a null reference converts to 0 and keeps the earlier status.
            // The flag is tested first, so the reference is not parsed after a failed add.
            if (isAddBookingDetail && Convert.ToInt64(referenceId) > 0)
            {
                GlobalVariables.PBUpdateRequest.BookingStatus = ITimesBookingStatus.Moved;
            }


            AuthenticationData adData = new AuthenticationData();
            BookingAPI bookingApi = new BookingAPI();
            try
            {
                if (GlobalVariables.useAccountCode)
                {
                    adData.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    adData.SiteName = GlobalVariables.siteName;
                }
                bookingApi.AuthenticationDataValue = adData;

                // The response replaces the one stored by the first update in OnPageFinished; a
                // failure here is only audited and logged.
                GlobalVariables.PBUpdateResponse = bookingApi.UpdatePendingBookingDetail(GlobalVariables.PBUpdateRequest);
            }
            catch (Exception ex)
            {
                WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
                wsamr.EVType = EventType.Search;
                wsamr.EVSeverity = Severity.Normal;
                wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsamr.UserId = 0;
                wsamr.DeviceId = "Android";
                wsamr.MobileType = BookingTypeId.Android;

                try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
                Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
            }
        }

    }



      /// <summary>
      /// Fetches the stored booking and asks the service to save it and email the ticket from the
      /// agency address, tagged with the trip reference from AddBookingDetails. Authentication
      /// follows GlobalVariables.useAccountCode as in the other calls. HandleTicketCompleted runs
      /// it after updatePendingBooking whatever the ticket outcome.
      /// </summary>
      public void SaveB2CBookingDetails(WSTicketResponse tResponse)
      {
          WSSaveTicketDetailRequest SaveTicketRequest = new WSSaveTicketDetailRequest();
          AuthenticationData adData = new AuthenticationData();
          BookingAPI bookingApi = new BookingAPI();

          if (GlobalVariables.useAccountCode)
          {
              adData.AccountCode = GlobalVariables.accountCode;

          }
          else
          {
              adData.SiteName = GlobalVariables.siteName;

          }

          bookingApi.AuthenticationDataValue = adData;

          
          // The recipient list holds one address, the first passenger's email.
          string[] toAddresses = new string[1];
          toAddresses[0] = GlobalVariables.bookRequest.Passenger[0].Email;
          WSGetBookingResponse bResponse = new WSGetBookingResponse();

          WSGetBookingRequest bRequest = new WSGetBookingRequest();
          // An LCC fare has no booking before its ticket, which brings the booking id.
          bRequest.BookingId = GlobalVariables.bookResponse.BookingId ?? tResponse.BookingId;
          // A failed fetch of the booking is audited like a failed save; the next page follows.
          try
          {
              bResponse = bookingApi.GetBooking(bRequest);

              SaveTicketRequest.BookingResponse = bResponse;
              // The booking id has to convert to Int32 for the save request.
              SaveTicketRequest.Booking_Id = Convert.ToInt32(bRequest.BookingId);
              SaveTicketRequest.CustomerId = 0;
              SaveTicketRequest.FromEmail = GlobalVariables.AgencyEmail;
              SaveTicketRequest.Trip_Id = referenceId;
              SaveTicketRequest.ToArray = toAddresses;

              bookingApi.SaveAndEmailTicketDetails(SaveTicketRequest);
          }
          catch (Exception ex)
          {
              WSAuditMobileRequest wsamr = new WSAuditMobileRequest();
              wsamr.EVType = EventType.Search;
              wsamr.EVSeverity = Severity.Normal;
              wsamr.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
              wsamr.UserId = 0;
              wsamr.DeviceId = "Android";
              wsamr.MobileType = BookingTypeId.Android;

              // Unlike the other handlers, this failure is only audited and not written to the
              // debug log.
              try { bookingApi.AuditMobile(wsamr); } catch (Exception) { }
          }
      }
    }

}
