/*
 * Feeds an Android list with one row per booking from the shared GlobalVariables booking list.
 * GetView reuses or inflates a row and checks the booking's segments for a return leg. It counts
 * passengers by type and works out a rounded total fare from per-passenger fares, booking-wide
 * charges, exchange rate, markup and discount. It then writes PNR, flight, route, fare, lead
 * guest, passenger mix and dates into the row. Any exception inside that work is sent through the
 * booking API's mobile audit call and shown to the user in an alert dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Widget;
using System.Net.NetworkInformation;
using Android.Util;
using Android.Preferences;
using Orientation = Android.Widget.Orientation;
using Android.Net;
using selteDor.App_Code;
using Android.Runtime;
using System.Net.Sockets;
using Android.Provider;
using Android.Text;
using Android.Content.Res;
using Android.Locations;
using selteDor.LorraLor;
using Android.Views.InputMethods;


namespace selteDor.Activities.TripTools
{
    class MyTripBookingListAdapter : BaseAdapter
    {
        /// <summary>
        /// Activity whose layout inflater builds each row and which hosts the error dialog.
        /// </summary>
        Activity context;
        /// <summary>
        /// Holds the same list object as GlobalVariables.bookingList, not a copy, so Count and
        /// every row read whatever that shared list holds at the moment they run.
        /// </summary>
        public List<WSGetBookingResponse> bookingItems;

        public MyTripBookingListAdapter(Activity context)
        {
            this.context = context;
            bookingItems = GlobalVariables.bookingList;
        }

        public override int Count
        {
            get { return bookingItems.Count; }
        }

        /// <summary>
        /// Hands back the position itself as a Java object rather than the booking; callers that
        /// need the booking use GetItemAtPosition instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // This read sits outside the try block, so an out-of-range position is not reported by
            // the audit handler below.
            WSGetBookingResponse booking = bookingItems[position];
            View view = convertView; // re-use an existing view, if one is available

            try
            {
                // A recycled view is reused only when it is a LinearLayout; anything else, or no
                // view, is replaced by a fresh inflation, with attachToRoot false so the ListView
                // attaches it itself.
                if (view == null || !(view is LinearLayout))
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.TripListViewRow, parent, false);
                }

                TextView tvPnr = view.FindViewById(Resource.Id.txt_pnr) as TextView;
                TextView tvFlight = view.FindViewById(Resource.Id.txt_carrierFlightNo) as TextView;
                TextView tvRoute = view.FindViewById(Resource.Id.txt_destination) as TextView;
                TextView tvFare = view.FindViewById(Resource.Id.txt_fare) as TextView;
                TextView tvGuestName = view.FindViewById(Resource.Id.txt_guest_name) as TextView;
                TextView tvPassengers = view.FindViewById(Resource.Id.txt_passsenger_class) as TextView;
                TextView tvBookingDate = view.FindViewById(Resource.Id.txt_booking_date) as TextView;
                TextView tvDepartureDate = view.FindViewById(Resource.Id.txt_departure_date) as TextView;
                TextView tvTicketLastDate = view.FindViewById(Resource.Id.txt_ticket_last_date) as TextView;

                bool isReturn = false;
                // One segment marked with indicator 2 anywhere in the booking is enough to show
                // the route as a round trip; the loop keeps scanning but cannot reset the flag.
                for (int i = 0; i < booking.Segment.Length; i++)
                {
                    if (booking.Segment[i].SegmentIndicator == 2)
                    {
                        isReturn = true;
                    }
                }

                int childIndex = 0;
                int infantIndex = 0;
                int adultCount = 0;
                int childCount = 0;
                int infantCount = 0;
                // Each passenger adds to at most one count, and the indexes end on the last child
                // and last infant in list order.
                for (int i = 0; i < booking.Passenger.Length; i++)
                {
                    if (booking.Passenger[i].Type == PassengerType.Adult)
                    {
                        adultCount++;
                    }
                    if (booking.Passenger[i].Type == PassengerType.Child)
                    {
                        childCount++;
                        childIndex = i;
                    }
                    if (booking.Passenger[i].Type == PassengerType.Infant)
                    {
                        infantCount++;
                        infantIndex = i;
                    }
                }

                // Charges on the whole booking are shared equally among all passengers
                decimal bookingCharges = booking.Fare.OtherCharges + booking.Fare.ServiceTax + booking.Fare.AdditionalTxnFee + booking.Fare.AirTransFee;
                // The charges are split over the full head count, so a booking with no passengers
                // divides by zero here and ends in the audit-and-alert path below.
                decimal chargesPerPassenger = bookingCharges / (adultCount + childCount + infantCount);

                // Passenger[0]'s fares stand for every adult. Example: base 100 at AgentRoe 2
                // gives 200; tax 10 + share 5 + fees 3 + 2 = 20, times 2 = 40, plus markup 15
                // gives tax 55, so the adult fare is 255.
                decimal adultBaseFare = booking.Passenger[0].Fare.BaseFare * booking.Fare.AgentRoe;
                decimal adultTax = (booking.Passenger[0].Fare.Tax + chargesPerPassenger + booking.Passenger[0].Fare.AdditionalTxnFee + booking.Passenger[0].Fare.AirTransFee) * booking.Fare.AgentRoe + booking.Fare.AgentMarkUp;
                decimal adultFare = adultBaseFare + adultTax;

                decimal childFare = 0;
                // childIndex holds the position of the last child found (0 when a child is listed
                // first), and that one child's fare stands for every child in the total.
                if (childCount > 0)
                {
                    decimal childBaseFare = booking.Passenger[childIndex].Fare.BaseFare * booking.Fare.AgentRoe;
                    decimal childTax = (booking.Passenger[childIndex].Fare.Tax + booking.Passenger[childIndex].Fare.AdditionalTxnFee + booking.Passenger[childIndex].Fare.AirTransFee + chargesPerPassenger) * booking.Fare.AgentRoe + booking.Passenger[childIndex].Fare.AgentMarkUp;
                    childFare = childBaseFare + childTax;
                }

                decimal infantFare = 0;
                // Built the same way as the child fare, from the passenger at infantIndex, and
                // only when that index is above zero.
                if (infantIndex > 0)
                {
                    decimal infantBaseFare = booking.Passenger[infantIndex].Fare.BaseFare * booking.Fare.AgentRoe;
                    decimal infantTax = (booking.Passenger[infantIndex].Fare.Tax + booking.Passenger[infantIndex].Fare.AdditionalTxnFee + booking.Passenger[infantIndex].Fare.AirTransFee + chargesPerPassenger) * booking.Fare.AgentRoe + booking.Passenger[infantIndex].Fare.AgentMarkUp;
                    infantFare = infantBaseFare + infantTax;
                }

                // Example: 2 adults at 255 plus 1 child at 180, less a discount of 10, gives 510 +
                // 180 - 10 = 680.
                decimal totalFare = adultFare * adultCount + childFare * childCount + infantFare * infantCount - booking.Fare.Discount;
                // Math.Round with no mode rounds halves to the nearest even whole number, so 680.5
                // shows as 680 and 681.5 as 682.
                totalFare = Math.Round(totalFare);

                // Populate the row with the current value
                tvPnr.SetText("PNR-" + booking.PNR, TextView.BufferType.Normal);                
                // Only the first segment supplies the airline code and flight number, joined as
                // code|number.
                tvFlight.SetText(booking.Segment[0].Airline.AirlineCode + "|" + booking.Segment[0].FlightNumber, TextView.BufferType.Normal);
                if (isReturn)
                {
                    tvRoute.SetText(booking.Origin + "-" + booking.Destination + "-" + booking.Origin, TextView.BufferType.Normal);
                }
                else
                {
                    tvRoute.SetText(booking.Origin + "-" + booking.Destination, TextView.BufferType.Normal);
                }

                tvFare.SetText(booking.Fare.AgentCurrency + " " + totalFare, TextView.BufferType.Normal);
                tvGuestName.SetText(booking.Passenger[0].Title + " " + booking.Passenger[0].FirstName + " " + booking.Passenger[0].LastName, TextView.BufferType.Normal);

                // The four branches cover every mix of child and infant counts, so adults always
                // appear. Example: 2 adults and 1 infant give "2 ADT|1 INF".
                if (childCount > 0 && infantCount > 0)
                {
                    tvPassengers.SetText(adultCount + " ADT|" + childCount + " CNN|" + infantCount + " INF", TextView.BufferType.Normal);
                }
                else if (childCount > 0 && infantCount == 0)
                {
                    tvPassengers.SetText(adultCount + " ADT|" + childCount + " CNN", TextView.BufferType.Normal);
                }
                else if (childCount == 0 && infantCount > 0)
                {
                    tvPassengers.SetText(adultCount + " ADT|" + infantCount + " INF", TextView.BufferType.Normal);
                }
                else if (childCount == 0 && infantCount == 0)
                {
                    tvPassengers.SetText(adultCount + " ADT", TextView.BufferType.Normal);
                }

                // Pattern gives abbreviated weekday, a comma, the day without a leading zero,
                // abbreviated month and a two-digit year, all in the current culture.
                tvBookingDate.SetText(booking.CreatedOn.ToString("ddd,d MMM yy"), TextView.BufferType.Normal);
                tvDepartureDate.SetText(booking.Segment[0].DepTIme.ToString("ddd,d MMM yy"), TextView.BufferType.Normal);
                tvTicketLastDate.SetText(booking.LastTicketDate.ToString("ddd,d MMM yy"), TextView.BufferType.Normal);
            }
            catch (Exception ex)
            {
                // The audit call identifies the caller by account code or by site name, chosen by
                // GlobalVariables.useAccountCode, and sends the agency name, message and stack
                // trace.
                AuthenticationData auth = new AuthenticationData();
                BookingAPI audit = new BookingAPI();

                if (GlobalVariables.useAccountCode)
                {
                    auth.AccountCode = GlobalVariables.accountCode;    
                }
                else
                {
                    auth.SiteName = GlobalVariables.siteName;    
                }

                audit.AuthenticationDataValue = auth;
                WSAuditMobileRequest request = new WSAuditMobileRequest();
                request.EVType = EventType.Search;
                request.EVSeverity = Severity.Normal;
                request.Details = @"Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                request.UserId = 0;
                request.DeviceId = GlobalVariables.deviceId;
                request.MobileType = BookingTypeId.Android;
                audit.AuditMobile(request);


                // After the dialog the row is still returned, holding whatever text was set before
                // the failure.
                AlertDialog.Builder dlgAlert = new AlertDialog.Builder(this.context);
                dlgAlert.SetTitle("");
                dlgAlert.SetMessage("An error has occurred while getting information for the booking.");
                dlgAlert.SetNeutralButton("OK", delegate { return; });
                dlgAlert.Show();
            }

            return view;
        }

        /// <summary>
        /// Returns the booking object itself, indexing the shared list directly, so a bad position
        /// throws.
        /// </summary>
        public WSGetBookingResponse GetItemAtPosition(int position)
        {
            return bookingItems[position];
        }
    }
}
