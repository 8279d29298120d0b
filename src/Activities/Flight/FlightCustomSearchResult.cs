/*
 * Binds flight search results to the rows of a list. The constructor takes the result list from
 * GlobalVariables.Resp, Count and GetItemAtPosition read that list, and GetView turns one result
 * into one row. For each row, GetView counts passengers by type in FareBreakdown and splits the
 * fare-level extra charges evenly per passenger. It then converts amounts with the agent rate,
 * subtracts the discount and shows the total next to the agent currency. The same call shows the
 * first segment's airline code, flight number, origin city and departure time, the stop count, the
 * outbound duration and the cabin class, and keeps decoded airline logos in a per-adapter cache.
 */
using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using Android.Graphics;
using selteDor.LorraLor;
using Java.Util;
using selteDor.App_Code;
namespace selteDor.Activities.Flight
{
    public class FlightCustomSearchResult : BaseAdapter
    {
        /// <summary>
        /// Replaced in the constructor by the list in GlobalVariables.Resp, so the adapter reads
        /// that same list object rather than a copy, and Count and the rows follow whatever that
        /// list holds.
        /// </summary>
        private List<WSResult> searchResponse = new List<WSResult>();
        /// <summary>
        /// Cache of decoded logos keyed by airline code. GetView fills it the first time it sees
        /// each code, so later rows for that airline skip the decode; it lives as long as the
        /// adapter.
        /// </summary>
        private List<AirLineImage> AirlineCode = new List<AirLineImage>();
        public string[] fareBasis;

        public string AirlineInfo;
        public string DestDetail;
        public string OriginDetail;
        public string StopDetailsDesc;
        /// <summary>
        /// Decoded lazily on the first GetView call, then kept for the adapter's lifetime.
        /// </summary>
        Bitmap fareRuleImage, stopDetailsImage;
        public string Duration;
        Activity context;
        public FlightCustomSearchResult(Activity context)
        {
            this.context = context;
            searchResponse = GlobalVariables.Resp;
        }

        public override int Count
        {
            get
            {
                return searchResponse.Count;
            }
        }

        /// <summary>
        /// Returns the position itself, boxed as a Java object, not the result; callers that need
        /// the result use GetItemAtPosition.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public WSResult GetItemAtPosition(int position)
        {
            return searchResponse[position];
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = searchResponse[position];
            // A recycled convertView still shows the previous row's values, so anything GetView
            // does not set below keeps the old row's content.
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.Flightlistview, parent, false);
            if (fareRuleImage == null)
                fareRuleImage = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.farerule);

            if (stopDetailsImage == null)
                stopDetailsImage = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.information);

            // Only the first segment supplies the airline, flight number, origin and departure
            // time shown; an empty Segment array throws here.
            WSAirline firstAirline = searchResponse[position].Segment[0].Airline;
            WSSegment firstSegment = searchResponse[position].Segment[0];

            WSFare fare = searchResponse[position].Fare;

            DateTime DepartureTime = searchResponse[position].Segment[0].DepTIme;

            int stopnumber = searchResponse[position].ObSegCount;

            decimal fareBasic = 0;
            decimal fareBasicC = 0;
            decimal fareBasicI = 0;

            decimal otherCharges = 0;

            // Fare-level charges that are not broken down by passenger: other charges, service
            // tax, additional transaction fee and air transport fee, summed here before being
            // split per passenger below.
            otherCharges = ((searchResponse[position].Fare.OtherCharges + searchResponse[position].Fare.ServiceTax))
                + searchResponse[position].Fare.AdditionalTxnFee + searchResponse[position].Fare.AirTransFee;

            decimal otherCharges1 = 0;
            decimal otherCharges1C = 0;
            decimal otherCharges1I = 0;
            int adult = 0;
            int child = 0;
            int infant = 0;
            int total = 0;
            // The first pass only counts passengers across all breakdown entries; the counters are
            // then reset and refilled by the second pass.
            for (int ii = 0; ii < searchResponse[position].FareBreakdown.Length; ii++)
            {
                if (searchResponse[position].FareBreakdown[ii].PassengerType == PassengerType.Adult)
                    adult = adult + searchResponse[position].FareBreakdown[ii].PassengerCount;
                if (searchResponse[position].FareBreakdown[ii].PassengerType == PassengerType.Child)
                    child = child + searchResponse[position].FareBreakdown[ii].PassengerCount;
                if (searchResponse[position].FareBreakdown[ii].PassengerType == PassengerType.Infant)
                    infant = infant + searchResponse[position].FareBreakdown[ii].PassengerCount;
            }

            total = adult + child + infant;
            adult = 0;
            child = 0;
            infant = 0;
            // Per-passenger share of the fare-level charges. Example: 2 adults and 1 child give
            // total 3, and charges of 30 give 10 each. total must be above zero, because decimal
            // division by zero throws.
            decimal otherChargesFare = otherCharges / total;
            decimal roe = 0;
            string agentCurrency = string.Empty;

            agentCurrency = searchResponse[position].Fare.AgentCurrency;
            roe = searchResponse[position].Fare.AgentRoe;

            // Second pass: for each passenger type, base fare, and tax plus that type's share of
            // the extra charges, are converted with the agent rate roe. WLCharge is added
            // unconverted, and AgentMarkUp is multiplied by the passenger count. If a type appears
            // in more than one entry, the last entry wins.
            for (int iii = 0; iii < searchResponse[position].FareBreakdown.Length; iii++)
            {
                if (searchResponse[position].FareBreakdown[iii].PassengerType == PassengerType.Adult)
                {
                    adult = searchResponse[position].FareBreakdown[iii].PassengerCount;
                    fareBasic = ((searchResponse[position].FareBreakdown[iii].BaseFare)) * roe;
                    // Example with roe 2, Tax 5, share 10, 2 adults, WLCharge 1 and AgentMarkUp 3:
                    // (5 + 10 × 2) × 2 + 1 + 3 × 2 = 57.
                    otherCharges1 = ((searchResponse[position].FareBreakdown[iii].Tax + (otherChargesFare * adult)) * roe) + searchResponse[position].FareBreakdown[iii].WLCharge + (searchResponse[position].FareBreakdown[iii].AgentMarkUp) * adult;
                }

                if (searchResponse[position].FareBreakdown[iii].PassengerType == PassengerType.Child)
                {
                    child = searchResponse[position].FareBreakdown[iii].PassengerCount;
                    fareBasicC = ((searchResponse[position].FareBreakdown[iii].BaseFare)) * roe;
                    otherCharges1C = ((searchResponse[position].FareBreakdown[iii].Tax + (otherChargesFare * child)) * roe) + searchResponse[position].FareBreakdown[iii].WLCharge + (searchResponse[position].FareBreakdown[iii].AgentMarkUp) * child;

                }

                if (searchResponse[position].FareBreakdown[iii].PassengerType == PassengerType.Infant)
                {
                    infant = searchResponse[position].FareBreakdown[iii].PassengerCount;
                    fareBasicI = ((searchResponse[position].FareBreakdown[iii].BaseFare)) * roe;
                    otherCharges1I = ((searchResponse[position].FareBreakdown[iii].Tax + (otherChargesFare * infant)) * roe) + searchResponse[position].FareBreakdown[iii].WLCharge + (searchResponse[position].FareBreakdown[iii].AgentMarkUp) * infant;


                }
            }

            decimal TotalFareForAdults = ((fareBasic + otherCharges1));
            decimal TotalFareForChildren = ((fareBasicC + otherCharges1C));
            decimal totalInfant = ((fareBasicI + otherCharges1I));
            decimal FinalTotal = TotalFareForAdults + TotalFareForChildren + totalInfant;
            // The discount is taken off the summed total once per result, not once per passenger.
            FinalTotal = FinalTotal - searchResponse[position].Fare.Discount;

            TextView textViewFlightNumber = view.FindViewById<TextView>(Resource.Id.FlightListText3);
            textViewFlightNumber.SetTextColor(Color.Black);
            textViewFlightNumber.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
            textViewFlightNumber.SetPadding(2, 10, 15, 2);
            textViewFlightNumber.Text = firstAirline.AirlineCode + "-" + firstSegment.FlightNumber;
            textViewFlightNumber.SetTypeface(Android.Graphics.Typeface.DefaultBold, TypefaceStyle.Bold);

            var imageView = view.FindViewById<ImageView>(Resource.Id.FlightListImageview);
            imageView.SetMaxWidth(50);
            imageView.SetMaxHeight(50);
            Bitmap picture = null;

            // Linear search of the logo cache for an exact code match; on a miss the icon chosen
            // by AirLineIcon is decoded and stored.
            foreach (AirLineImage aeroplane in AirlineCode)
            {
                if (aeroplane.airlineCode.Equals(firstAirline.AirlineCode))
                {
                    picture = aeroplane.image;
                    break;
                }
            }
            if (picture == null)
            {
                picture = BitmapFactory.DecodeResource(context.Resources, AirLineIcon.GetAirLineIcon(firstAirline.AirlineCode));
                AirLineImage aeroplane = new AirLineImage();
                aeroplane.image = picture;
                aeroplane.airlineCode = firstAirline.AirlineCode;
                AirlineCode.Add(aeroplane);
            }

            imageView.SetImageBitmap(picture);
            imageView.SetImageResource(AirLineIcon.GetAirLineIcon(firstAirline.AirlineCode));
            imageView.SetAdjustViewBounds(true);
            imageView.SetPadding(10, 2, 10, 2);

            TextView textViewAirLineSource = view.FindViewById<TextView>(Resource.Id.FlightListText1);
            textViewAirLineSource.SetTextColor(Color.Black);
            textViewAirLineSource.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);

            TextView textViewAirLineFrom = view.FindViewById<TextView>(Resource.Id.FlightListText2);
            
            
            
            textViewAirLineFrom.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            
            textViewAirLineFrom.Text = firstSegment.Origin.CityName.ToString();
            String obTime;
            // stops is ObSegCount minus one, so a count of 1 shows "[Non-Stop]" and a count of 3
            // shows "[2-Stop]".
            int stops = stopnumber;
            stops = stops - 1;
            TextView textViewStops = view.FindViewById<TextView>(Resource.Id.FlightListText13);
            if (stops == 0)
            {
                textViewStops.Text = "[Non-Stop]";
            }
            else
            {
                textViewStops.Text = "[" + stops + "-Stop]";
            }

            TextView textViewDepTKOTime = view.FindViewById<TextView>(Resource.Id.FlightListTextTime);
            TextView textViewDurationTime = view.FindViewById<TextView>(Resource.Id.FlightListTextTime1);
            textViewDepTKOTime.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            // HH:mm gives 24-hour time, so an afternoon departure reads 14:05 rather than 2:05.
            obTime = DepartureTime.ToString("HH:mm");
            textViewDepTKOTime.Text = obTime;
            textViewDepTKOTime.SetTextColor(Color.Black);
            textViewDurationTime.SetTextSize(Android.Util.ComplexUnitType.Sp, 15);
            // ObDuration is printed as it stands, with "hrs" appended and no further formatting.
            textViewDurationTime.Text = "" + searchResponse[position].ObDuration + "hrs";
            textViewDurationTime.SetTextColor(Color.Black);

            TextView agentCurr = view.FindViewById<TextView>(Resource.Id.FlightListTextPriceCurreny);
            agentCurr.Text = agentCurrency;

            TextView agentFare = view.FindViewById<TextView>(Resource.Id.FlightListTextPriceValue);
            // "F" writes fixed-point with the current culture's default number of decimals.
            agentFare.Text = FinalTotal.ToString("F");

            TextView cabinClass = view.FindViewById<TextView>(Resource.Id.FlightListText6);
            // The cabin class comes from the global search request, not from this result, so every
            // row shows the same value.
            cabinClass.Text = GlobalVariables.searchRequest.CabinClass.ToString();

            return view;
        }
    }
}
