using System;
using System.Collections.Generic;
using System.Linq;
using selteDor.LorraLor;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.App;
using Android.Webkit;
using selteDor.Activities.Hotel;
using selteDor.BeltaraHotelService;
using selteDor.FlightTrackerService;
using selteDor.Activities;
using Android.Telephony;
using Android.Net;


namespace selteDor.App_Code
{
	/// <summary>
	/// Static state shared by all activities. It lives only as long as the app process, so values
	/// set on one screen are gone if the process is restarted.
	/// </summary>
	class GlobalVariables
	{

        public static string AgencyEmail;
        public static string AgencyMobile;
        public static string AgencyAboutUs;

        public static string DefaultSource;
        public static string DefaultDest;

        public static string deviceId;
        public static string[] blockedAirline;
        public static Boolean OriginDisable;

        public static int DateDays;
        public static string AndroidAppUrl;

        /// <summary>
        /// Every activity shown adds itself here in OnCreate.
        /// </summary>
        public static List<object> activities = new List<object>();
        
        public static OtherSettings ots;
        public static List<MainListItem> mainList;
        public static List<HelpListItem> helpList;
        public static List<FaqElement> FaqList;

        public static ProgressDialog progressDialog;

        public static FlightHistoryGetRecordsResponse serviceResponseFlight;
        public static FlightHistoryGetRecordsResponse serviceResponseAirport;

        public static int indexSelected;
        public static FlightHistoryGetRecordsResponse selectedItem;

        // For MyItinaries
        public static List<WSGetBookingResponse> bookingList;

        public static WSGetBookingResponse item;

        #region HOTEL
        //Array which stores no of children
        public static int[] child_ages;
        //Array which stores age of  child_in 2nd room of hotel search
        public static int[] child_ages_2;
        //Array which stores age of  child_in 3rd room of hotel search
        public static int[] child_ages_3;
        //Array which stores age of  child_in 4th room of hotel search
        public static int[] child_ages_4;
        //Controls no of adults in 2nd room
        public static int num_adults_room_2;
        //Controls no of children in 2nd room
        public static int num_children_in_room2;
        //Controls no of adults in 3rd room
        public static int num_adults_room_3;
        //Controls no of children in 3rd room
        public static int num_children_in_room3;
        //Controls no of adults in 4th roo
        public static int num_adults_room_4;
        //Controls no of Children in 4th room
        public static int num_children_in_room4;
        //Controls no of Children
        public static int number_of_children;
        //Controls no of Adults
        public static int number_of_adults;
        //Controls no of Rooms
        public static int number_of_rooms;
        //Holds the selected CheckIn Date value
        public static string currentDate1;
        //Holds the selected Check Out Date value
        public static string currentDate2;
        //Holds the request object foe Hotel
        public static WSHotelSearchRequest hReq;
        //Holds List for Hotel Details
        public static List<element> Item;
        //Holds the city code
        public static int CityCode;
        //Holds hotel room details request
        public static WSHotelRoomsDetails[] RoomDetails;
        //Holds Hotel search results
        public static WSHotelSearchResponse Response;
        //Holds currently selected hotel list
        public static element selected_item;
        //Holds currently Selected Hotel 
        public static WSHotelDetail Selected_hotel;
        //Holds the Session ID
        public static string SessionId;
        //Holds the selected hotel index
        public static int Selected_Hotel_Index;
        //Holds the current city destination
        public static EditText destination;
        // Controls the no of combinations for the search
        public static int number_of_combinations;
        //Controls no of combinations count
        public static int combination_set_count;
        //Hold The total amount for the selected hotel
        public static string DisplayPrice;
        //Controls count for single room selection
        public static int Count_For_Single_Room;
        //Holds the HotelPax Details
        public static List<WSGuest> guestlist;
        //Holds QueueID for Hotel Booking
        public static string queueId;
        //Holds Passenger list
        public static List<WSPassenger> paxList;
        //Holds Total amount and Mighty Amount
        public static string TotalAmount;
        //Hols the Dates Which we get from DOB
        public static string[] DobArray;
        //Holds PNR which we get after booking is completed
        public static string PNR = null;
        //Holds the Reference ID for Trip Tracker 
        public static string referenceId = null;
        //UpdatePendingBooking Request
        public static WSUpdatePendingBookingRequest PBUpdateRequest;
        //UpdatePendingBooking Response
        public static WSUpdatePendingBookingResponse PBUpdateResponse;
        public static WSAddPendingBookingRequest pbRequest;
        public static WSAddPendingBookingResponse pbResponse;

        #endregion HOtel End

        #region Flight
        public static String FlightSessionId = null;
        public static Boolean byAirport = false;
        /// <summary>
        /// WebUrl ends in "Amount=", so the amount is appended directly to the string.
        /// </summary>
        public static string PaymentGatewayUrl = "https://mobile.example/CSreceipt.aspx";
        public static string WebUrl = "https://mobile.example/csPayment.aspx?Amount=";
        public static string DestinationGuideUrl = "http://guide.example/DestinationGuide.aspx";

        public static string confirmationNo = "not found";
        /// <summary>
        /// Passenger counts for the flight search. They start at zero and ResetAppliaction does not
        /// reset them.
        /// </summary>
        public static int adultCount = 0;
        public static int childCount = 0;
        public static int infantCount = 0;

        public static int selectedResult = 0;
        public static int focussedResult = 0;

        public static WSSearchResponse response;
        public static WSResult[] result = null;
        public static WSResult fSelectedResult = new WSResult();

        public static List<WSResult> Resp = new List<WSResult>();

        public static WSSearchRequest searchRequest = new WSSearchRequest();
        public static selteDor.LorraLor.WSBookRequest bookRequest;
        public static WSBookResponse bookResponse;

        public static string selectedCity;
        public static string displaycity;
        public static string ReturnStopDetails;
        public static string OneWayStopDetails;

        public static EditText txtCity;

        public static string Depart;
        public static string Arrive;

        /// <summary>
        /// A new search starts as one-way unless a screen changes this.
        /// </summary>
        public static SearchType searchType = SearchType.OneWay;
        public static string siteName = "agency.example";
        public static string accountCode = "YOUR_ACCOUNT_CODE";
        public static string paymentID;

        public static WebView webView;

        public static string paymentMsg;

        public static int bookingcancelled = 0;
        /// <summary>
        /// When true, the audit and service requests send accountCode. When false, they send
        /// siteName instead.
        /// </summary>
        public static bool useAccountCode = true;


        public static string orderId;

        // FOR TRAVEL TOOLS
        public static string paymentDecision = string.Empty;

        /// <summary>
        /// Colour components as red, green and blue values, each within 0 to 255.
        /// </summary>
        public static int C1_R = 32;
        public static int C1_G = 64;
        public static int C1_B = 104;

        public static int C2_R = 32;
        public static int C2_G = 64;
        public static int C2_B = 104;

        public static int C4_R = 248;
        public static int C4_G = 32;
        public static int C4_B = 30;

        public static int C3_R = 0;
        public static int C3_G = 0;
        public static int C3_B = 0;

        public static int currnt_R = 1;
        public static int currnt_G = 103;
        public static int currnt_B = 166;

        public static int afterToday_R = 22;
        public static int afterToday_G = 67;
        public static int afterToday_B = 124;


        #endregion Flight

        #region Network_Check
       /// <summary>
        /// Checks internet connectivity using ConnectivityManager
       /// </summary>
       /// <param name="context"></param>
       /// <returns></returns>
        public static bool checkInternetConnection (Context context)
        {
            // Needs the network state permission. Returns false whenever there is no active
            // network, or the active one is not both available and connected.
            ConnectivityManager connec = (ConnectivityManager)context.GetSystemService(Context.ConnectivityService);
                        // ARE WE CONNECTED TO THE NET

                        if (connec.ActiveNetworkInfo != null && connec.ActiveNetworkInfo.IsAvailable && connec.ActiveNetworkInfo.IsConnected)
                        {                       
                             return true;
                        }

            return false;
        }
       #endregion
       
       #region AgencyName
       /// <summary>
       /// Goes into the audit details of error reports, ahead of the exception message.
       /// </summary>
       public static string AgencyName = "CyvoVel";
       #endregion
        #region DeviceID
        /// <summary>
        /// Gets the unique device id of the particular device
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static string DeviceID(Context context)
        {
            //Gets the system telephone manager
            TelephonyManager manager = (TelephonyManager) context.GetSystemService(Context.TelephonyService);
            //Sets the 1st deviceID
            deviceId = manager.DeviceId;
            //Sets the 2nd deviceID which is the senal number
            string simSerial = manager.SimSerialNumber;

            // The value is also stored in the static deviceId field, so later reads of that field
            // see the last value fetched. Reading it needs the phone state permission.
            return deviceId;
        }
        #endregion
        #region Application reset //// Clears App Values
        /// <summary>
        /// Clears only the flight search and booking fields. Hotel fields and passenger counts keep
        /// their values. searchRequest becomes null, so code that uses it afterwards must assign a
        /// new request first.
        /// </summary>
        public static void ResetAppliaction()
        {
            GlobalVariables.result = null;
            GlobalVariables.DobArray = null;
            GlobalVariables.response = null;
            GlobalVariables.PNR = null;
            GlobalVariables.response = null;
            GlobalVariables.searchRequest = null;
            GlobalVariables.bookRequest = null;
            GlobalVariables.bookResponse = null;
            GlobalVariables.selectedCity = null;
        }
        #endregion Application Reset
    }
}
