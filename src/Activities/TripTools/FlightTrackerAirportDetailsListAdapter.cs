/*
 * Feeds a ListView with one row per entry in the flight history of the airport response held in
 * GlobalVariables.serviceResponseAirport. Each row shows airline code, flight number and airline
 * name, the origin and destination codes, and departure and arrival times and dates. The response
 * is captured once when the adapter is built, so a new response needs a new adapter. When filling
 * a row throws, GetView reports the exception to the booking API as a mobile audit event, shows an
 * alert, and still returns the view.
 */
namespace selteDor.Activities.TripTools

{
    using System;
    using System.Collections.Generic;
    using Android.App;
    using Android.Views;
    using Android.Widget;
    using Android.Content;
    using selteDor.FlightTrackerService;
    using selteDor.LorraLor;
    using selteDor.App_Code;
    
    internal class FlightTrackerAirportDetailsListAdapter:BaseAdapter
    {
        Activity context;
        public FlightHistoryGetRecordsResponse FlightInfo;
        public FlightTrackerAirportDetailsListAdapter(Activity context)
            : base()
        {
            this.context = context;
            // Captured once here. If serviceResponseAirport is replaced later, this adapter keeps
            // showing the old response.
            this.FlightInfo = GlobalVariables.serviceResponseAirport;
            

        }
        public override int Count
        {
            get
            {
                // A null response or null FlightHistory throws here, so the response must be in
                // place before the list asks for its size.
                return this.FlightInfo.FlightHistory.Length;
            }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself, boxed as a Java object, not a flight record.
            return position;
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var response = FlightInfo;
            var view = convertView;
            try
            {
                // A recycled row is reused only when it is a LinearLayout; otherwise a new row is
                // inflated. Passing false uses the parent for layout parameters without attaching
                // the row, as ListView expects.
                if (convertView == null || !(convertView is LinearLayout))
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.FlightDelaysBoard_AirportDetails, parent, false);
                }
                var tvAirline = view.FindViewById(Resource.Id.tvAirline) as TextView;
                var tvflightTrackerOrigin = view.FindViewById(Resource.Id.txtFlightTrackerOrigin) as TextView;
                var tvFlightTrackerOriginAirport = view.FindViewById(Resource.Id.txtFlightTrackerOriginAirport) as TextView;
                var tvDepatureTime = view.FindViewById(Resource.Id.txtDepartureTime) as TextView;
                var tvDepatureDate = view.FindViewById(Resource.Id.txtDepatureDate) as TextView;
                var tvFlightTrackerDestination = view.FindViewById(Resource.Id.txtFlighttrackerDestination) as TextView;
                var tvFlightTrackerArrivalTime = view.FindViewById(Resource.Id.txtFlightTrackerArrivalTime) as TextView;
                var tvFlightTrackerArrivalDate = view.FindViewById(Resource.Id.txtFlightTrackerArrivalDate) as TextView;

                // For airline code XY, flight number 101 and name Example Air, the heading reads
                // "XY 101 (Example Air)". The route line below then reads like "AAA to BBB".
                tvAirline.SetText(response.FlightHistory[position].Airline.AirlineCode + " " + response.FlightHistory[position].FlightNumber + " (" + response.FlightHistory[position].Airline.Name + ")", TextView.BufferType.Normal);
                tvflightTrackerOrigin.SetText(response.FlightHistory[position].Origin.AirportCode + " to " + response.FlightHistory[position].Destination.AirportCode, TextView.BufferType.Normal);
                tvFlightTrackerOriginAirport.SetText(response.FlightHistory[position].Origin.AirportCode, TextView.BufferType.Normal);
                // Times and dates come from the same DepartureDate and ArrivalDate values,
                // formatted with the current culture's short patterns.
                tvDepatureTime.SetText(response.FlightHistory[position].DepartureDate.ToShortTimeString(), TextView.BufferType.Normal);
                tvDepatureDate.SetText(response.FlightHistory[position].DepartureDate.ToShortDateString(), TextView.BufferType.Normal);
                tvFlightTrackerDestination.SetText(response.FlightHistory[position].Destination.AirportCode, TextView.BufferType.Normal);
                tvFlightTrackerArrivalTime.SetText(response.FlightHistory[position].ArrivalDate.ToShortTimeString(), TextView.BufferType.Normal);
                tvFlightTrackerArrivalDate.SetText(response.FlightHistory[position].ArrivalDate.ToShortDateString(), TextView.BufferType.Normal);
            }
            catch (Exception error)
            {
                // The audit request authenticates with the account code when useAccountCode is
                // set, and with the site name otherwise. It never sends both.
                AuthenticationData authInfo = new AuthenticationData();
                BookingAPI bookApi = new BookingAPI();
                if (GlobalVariables.useAccountCode)
                {
                    authInfo.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    authInfo.SiteName = GlobalVariables.siteName;
                }
                bookApi.AuthenticationDataValue = authInfo;
                WSAuditMobileRequest Auditrequest = new WSAuditMobileRequest();
                Auditrequest.EVType = EventType.Search;
                Auditrequest.EVSeverity = Severity.Low;
                // The details carry the agency name, the exception message and the stack trace.
                // The audit call completes before the alert is shown.
                Auditrequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + error.Message + ", Stack Trace : " + error.StackTrace;
                Auditrequest.UserId = 0;
                Auditrequest.DeviceId = GlobalVariables.deviceId;
                Auditrequest.MobileType = BookingTypeId.Android;
                bookApi.AuditMobile(Auditrequest);

                // The alert is built from the adapter's context. After it, the row is still
                // returned, possibly only partly filled.
                new AlertDialog.Builder(this.context).SetTitle("").SetMessage("An error has occurred while getting information.").SetNeutralButton("OK", delegate { return; }).Show();

            }
            return view;
        }
        public FlightHistoryGetRecordsResponse GetItemAtPosition(int position)
        {
            // Returns the whole response whatever the position.
            return FlightInfo;
        }
    }


}
