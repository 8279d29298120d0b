/*
 * Shows one flight from a flight history response kept in GlobalVariables, split over two tabs,
 * Departure and Arrival, whose indicators are built in code. It reads serviceResponseFlight and
 * the entry at indexSelected, so whoever starts this activity must set both first. After the views
 * are filled, OnCreate resets those globals along with the airport response and selectedItem, so
 * the data is used once. If reading the entry throws, the error is sent as an audit record through
 * BookingAPI and an alert is shown. The title bar buttons open the main page or Help.
 */
using System;
using Android.App;
using Android.OS;
using Android.Graphics;
using Android.Widget;
using Android.Views;
using selteDor.App_Code;
using Android.Content;
using Android.Content.PM;

namespace selteDor.Activities.TripTools
{
        [Activity(Label = "Flight tracker")]
        public class FlightTrackerFlightDetails : TabActivity 
        {
            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);

                GlobalVariables.activities.Add(this);
                // The window feature must be requested before SetContentView. The custom title
                // buttons are wired only if the request succeeds.
                var customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
                this.SetContentView(Resource.Layout.FlightDetail);
                //To initialize title bar buttons
                if (customTitleSupported)
                {
                    this.Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HomeTitle);
                    Button homeButton = FindViewById<Button>(Resource.Id.homeButton);
                    Button CCButton = FindViewById<Button>(Resource.Id.ccButton);
                    homeButton.Click += delegate
                    {
                        Intent newIntent = new Intent(this, typeof(TravelForceLiveMainPage));
                        StartActivity(newIntent);
                        this.OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);
                    };
                    CCButton.Click += delegate
                    {

                        if (!selteDor.App_Code.GlobalVariables.byAirport)
                        {
                            Intent newIntent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                            StartActivity(newIntent);
                              
                        }
                        else
                        {
                            
                            Intent newIntent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                            StartActivity(newIntent);
 
                        }
                        this.OverridePendingTransition(Resource.Animation.slide_down_up_in, Resource.Animation.slide_down_up_out);

                    };
                }

                // The response is read once here. If it is null, for example because an earlier
                // visit already reset the globals, the first lookup in the try block throws and
                // the catch reports it.
                selteDor.FlightTrackerService.FlightHistoryGetRecordsResponse sr = selteDor.App_Code.GlobalVariables.serviceResponseFlight;
                // Each tab indicator is a plain TextView with the TabSelected background and a
                // fixed size of 145 by 40 pixels. Both tabs use the same drawable.
                TextView departureS = new TextView(this);
                departureS.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.TabSelected));
                departureS.Text = "Departure";
                departureS.SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                departureS.SetTextColor(Color.White);
                departureS.Gravity = GravityFlags.Center;
                departureS.SetWidth(145);
                departureS.SetHeight(40);

                TextView arrivalS = new TextView(this);
                arrivalS.SetBackgroundDrawable(this.Resources.GetDrawable(Resource.Drawable.TabSelected));
                arrivalS.Text = "Arrival";
                arrivalS.SetTypeface(Typeface.SansSerif, TypefaceStyle.Normal);
                arrivalS.SetTextColor(Color.White);
                arrivalS.Gravity = GravityFlags.Center;
                arrivalS.SetWidth(145);
                arrivalS.SetHeight(40);

                // Each tab shows a view that already exists in the FlightDetail layout, named by
                // id. The TabHost comes from that layout, which is set above. Tab 0, Departure, is
                // then made current.
                var tabSpec = TabHost.NewTabSpec("departure");
                tabSpec.SetIndicator(departureS);
                tabSpec.SetContent(Resource.Id.Departure);
                TabHost.AddTab(tabSpec);

                tabSpec = TabHost.NewTabSpec("arrival");
                tabSpec.SetIndicator(arrivalS);
                tabSpec.SetContent(Resource.Id.Arrival);
                TabHost.AddTab(tabSpec);

                // Set the Tab visible
                TabHost.CurrentTab = 0;

                // These views must exist in FlightDetail. A missing one is null, and assigning its
                // Text inside the try block lands in the catch.
                TextView txtAirline = FindViewById<TextView>(Resource.Id.txtAirline);
                TextView txtOrigin = FindViewById<TextView>(Resource.Id.txtOrigin);
                TextView txtFlightStatusDeparture = FindViewById<TextView>(Resource.Id.txtFlightStatusDeparture);
                TextView txtDepartureTime = FindViewById<TextView>(Resource.Id.txtDepartureTime);
                TextView txtActDepTime = FindViewById<TextView>(Resource.Id.txtActDepTime);
                TextView txtBaggageClaimDeparture = FindViewById<TextView>(Resource.Id.txtBaggageClaimDeparture);
                TextView txtAirlineArrival = FindViewById<TextView>(Resource.Id.txtAirlineArrival);
                TextView txtArrivalAirPort = FindViewById<TextView>(Resource.Id.txtArrivalAirPort);
                TextView txtFlightStatusArrival = FindViewById<TextView>(Resource.Id.txtFlightStatusArrival);
                TextView txtScheduledArrivalDate = FindViewById<TextView>(Resource.Id.txtScheduledArrivalDate);
                TextView txtArrivalActualDate = FindViewById<TextView>(Resource.Id.txtArrivalActualDate);
                TextView txtBaggageClaim = FindViewById<TextView>(Resource.Id.txtBaggageClaim);


                // Every field reads sr.FlightHistory[indexSelected]. An index outside the array, a
                // null response, or a null Airline, Origin or Destination throws, and the views
                // after the failing one keep their layout text.
                try
                {
                    //Header
                    txtAirline.Text = "(" + sr.FlightHistory[GlobalVariables.indexSelected].Airline.AirlineCode + ") " + sr.FlightHistory[GlobalVariables.indexSelected].Airline.Name + " " + sr.FlightHistory[GlobalVariables.indexSelected].FlightNumber;

                    //departure
                    txtOrigin.Text = sr.FlightHistory[GlobalVariables.indexSelected].Origin.AirportCode + " " + sr.FlightHistory[GlobalVariables.indexSelected].Origin.Name;
                    txtFlightStatusDeparture.Text = sr.FlightHistory[GlobalVariables.indexSelected].Status;
                    // Scheduled dates are printed with DateTime.ToString, so their format follows
                    // the device's current culture.
                    txtDepartureTime.Text = sr.FlightHistory[GlobalVariables.indexSelected].ScheduledGateDepartureDate.ToString();

                    // DateTime.MinValue is taken as "no actual time set" and shown as "N/A". Any
                    // other value is printed like the scheduled date.
                    if (sr.FlightHistory[GlobalVariables.indexSelected].ActualGateDepartureDate == DateTime.MinValue)
                        txtActDepTime.Text = "N/A";
                    else
                        txtActDepTime.Text = sr.FlightHistory[GlobalVariables.indexSelected].ActualGateDepartureDate.ToString();
                    // The same BaggageClaim value fills the Departure tab here and the Arrival tab
                    // further down. In both places null becomes "N/A".
                    if (sr.FlightHistory[GlobalVariables.indexSelected].BaggageClaim == null)
                        txtBaggageClaimDeparture.Text = "N/A";
                    else
                        txtBaggageClaimDeparture.Text = sr.FlightHistory[GlobalVariables.indexSelected].BaggageClaim;

                    //Arrival:
                    txtAirlineArrival.Text = "(" + sr.FlightHistory[GlobalVariables.indexSelected].Airline.AirlineCode + ") " + sr.FlightHistory[GlobalVariables.indexSelected].Airline.Name + " " + sr.FlightHistory[GlobalVariables.indexSelected].FlightNumber;
                    txtArrivalAirPort.Text = sr.FlightHistory[GlobalVariables.indexSelected].Destination.AirportCode + " " + sr.FlightHistory[GlobalVariables.indexSelected].Destination.Name;
                    txtFlightStatusArrival.Text = sr.FlightHistory[GlobalVariables.indexSelected].Status;
                    txtScheduledArrivalDate.Text = sr.FlightHistory[GlobalVariables.indexSelected].ScheduledGateArrivalDate.ToString();

                    if (sr.FlightHistory[GlobalVariables.indexSelected].ActualGateArrivalDate == DateTime.MinValue)
                        txtArrivalActualDate.Text = "N/A";
                    else
                        txtArrivalActualDate.Text = sr.FlightHistory[GlobalVariables.indexSelected].ActualGateArrivalDate.ToString();

                    if (sr.FlightHistory[GlobalVariables.indexSelected].BaggageClaim == null)
                        txtBaggageClaim.Text = "N/A";
                    else
                        txtBaggageClaim.Text = sr.FlightHistory[GlobalVariables.indexSelected].BaggageClaim;

                }
                catch (Exception ex)
                {

                    // The audit request is typed as a Search event with Low severity. Its Details
                    // join the agency name, the exception message and the stack trace; UserId is 0
                    // and the device id comes from GlobalVariables.
                    selteDor.LorraLor.AuthenticationData authentication = new selteDor.LorraLor.AuthenticationData();
                    selteDor.LorraLor.BookingAPI bookingAPI = new selteDor.LorraLor.BookingAPI();
                    selteDor.LorraLor.WSAuditMobileRequest request = new selteDor.LorraLor.WSAuditMobileRequest();
                    request.EVType = selteDor.LorraLor.EventType.Search;
                    request.EVSeverity = selteDor.LorraLor.Severity.Low;
                    request.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                    request.UserId = 0;
                    request.DeviceId = selteDor.App_Code.GlobalVariables.deviceId;
                    request.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                    // AuditMobile is called on this thread during OnCreate, before the alert is
                    // built, so the alert appears only after the call returns.
                    bookingAPI.AuditMobile(request);
                    // The OK handler only lets the dialog close. The activity stays open, showing
                    // whatever fields were filled before the failure.
                    new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("An error has occurrred.The application cannot proceed further.")
                    .SetNeutralButton("OK", delegate
                    {
                        return;
                    })
                    .Show();
                }

                // Runs whether or not the catch ran. Resetting indexSelected to 0 and clearing
                // both responses means the next screen that uses them must supply fresh data.
                selteDor.App_Code.GlobalVariables.serviceResponseFlight = null;
                selteDor.App_Code.GlobalVariables.serviceResponseAirport = null;
                selteDor.App_Code.GlobalVariables.indexSelected = 0;
                selteDor.App_Code.GlobalVariables.selectedItem = null;
            }

        }
    
}
