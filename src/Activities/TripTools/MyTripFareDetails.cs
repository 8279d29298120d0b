namespace selteDor.Activities.TripTools
{
    using System.Linq;
    using global::Android.App;
    using global::Android.OS;
    using global::Android.Widget;
    using selteDor.App_Code;
    using selteDor.LorraLor;

    /// <summary>
    /// Shows the booking chosen in MyTripBookingList (GlobalVariables.item): its list row, the fare of
    /// each passenger type priced as the list prices it, the discount and the total.
    /// </summary>
    [Activity(Label = "Fare Details")]
    public class MyTripFareDetails : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            SetContentView(Resource.Layout.MyTripFareDetails);
            WSGetBookingResponse booking = GlobalVariables.item;
            // The summary is the booking's own list row, built by the list's adapter.
            LinearLayout summary = FindViewById<LinearLayout>(Resource.Id.fareLayout);
            summary.AddView(new MyTripBookingListAdapter(this).GetView(GlobalVariables.bookingList.IndexOf(booking), null, summary));
            // Booking-level charges are shared equally among the passengers, as in the list's total.
            decimal chargesPerPassenger = (booking.Fare.OtherCharges + booking.Fare.ServiceTax + booking.Fare.AdditionalTxnFee + booking.Fare.AirTransFee) / booking.Passenger.Length;
            LinearLayout fares = FindViewById<LinearLayout>(Resource.Id.paxDetailsLayout);
            foreach (IGrouping<PassengerType, WSPassenger> type in booking.Passenger.GroupBy(p => p.Type))
            {
                WSFare fare = type.First().Fare;
                decimal each = (fare.BaseFare + fare.Tax + fare.AdditionalTxnFee + fare.AirTransFee + chargesPerPassenger) * booking.Fare.AgentRoe + (type.Key == PassengerType.Adult ? booking.Fare.AgentMarkUp : fare.AgentMarkUp);
                TextView line = new TextView(this);
                line.Text = string.Format("{0} x {1}: {2} {3:0.00} each, {2} {4:0.00}", type.Key, type.Count(), booking.Fare.AgentCurrency, each, each * type.Count());
                fares.AddView(line);
            }
            TextView total = FindViewById<TextView>(Resource.Id.CurrencyFareDet);
            total.Text = string.Format("Discount: {0} {1:0.00}\nTotal: {2}", booking.Fare.AgentCurrency, booking.Fare.Discount, summary.FindViewById<TextView>(Resource.Id.txt_fare).Text);
        }
    }
}
