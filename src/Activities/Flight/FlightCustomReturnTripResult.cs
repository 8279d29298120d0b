/*
 * Adapts the global return-trip search results into list rows, one per WSResult. Each row shows
 * outbound and return airline logos, flight numbers, departure times, stop counts and durations.
 * GetView works out the row's total price from the fare breakdown, spreading the result's extra
 * charges evenly over all passengers and converting with the agent rate of exchange. Airline logos
 * are decoded once per airline code and kept in a list that the outbound and return images share
 * for the adapter's lifetime. The return segment is chosen afresh for each row before its views
 * are filled.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using selteDor.LorraLor;
using selteDor.App_Code;

namespace selteDor.Activities.Flight
{
    class FlightCustomReturnTripResult : BaseAdapter
    {
        /// <summary>
        /// Decoded from resources on the first GetView call and kept for later rows.
        /// </summary>
        Bitmap fareRuleImage = null, stopDetailsImage = null;
        private Activity context;

        /// <summary>
        /// The constructor replaces this with the GlobalVariables.Resp list instance itself, so
        /// Count and the rows follow that list.
        /// </summary>
        List<WSResult> searchResponse = new List<WSResult>();
        /// <summary>
        /// Cache of decoded airline logos keyed by airline code and searched linearly; entries are
        /// added here, never removed.
        /// </summary>
        List<AirLineImage> AirlineCode = new List<AirLineImage>();
        /// <summary>
        /// Set again for each row, so it never keeps the return segment of an earlier row.
        /// </summary>
        WSSegment returnSegment;
        public FlightCustomReturnTripResult(Activity context)
        {
            this.context = context;
            this.searchResponse = GlobalVariables.Resp;
        }

        public override int Count
        {
            get { return searchResponse.Count; }
        }

        /// <summary>
        /// Returns the row position, not the result; GetItemAtPosition gives the WSResult for a
        /// position.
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
            if (fareRuleImage == null)
            {
                fareRuleImage = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.smalllogo);
            }
            if (stopDetailsImage == null)
            {
                stopDetailsImage = BitmapFactory.DecodeResource(context.Resources, Resource.Drawable.Flights);
            }

            decimal FinalSpCharge = 0;

            // Result-level charges that are shared out evenly per passenger below.
            FinalSpCharge = searchResponse[position].Fare.OtherCharges + searchResponse[position].Fare.ServiceTax + searchResponse[position].Fare.AdditionalTxnFee + searchResponse[position].Fare.AirTransFee;

            int numAdults = 0, numChilds = 0, numInfants = 0;
            // This first pass only counts passengers of each type, to get the total the charges
            // are divided by.
            for (int k = 0; k < searchResponse[position].FareBreakdown.Length; k++)
            {
                if (searchResponse[position].FareBreakdown[k].PassengerType == PassengerType.Adult)
                {
                    numAdults = numAdults + searchResponse[position].FareBreakdown[k].PassengerCount;
                }
                if (searchResponse[position].FareBreakdown[k].PassengerType == PassengerType.Child)
                {
                    numChilds = numChilds + searchResponse[position].FareBreakdown[k].PassengerCount;
                }
                if (searchResponse[position].FareBreakdown[k].PassengerType == PassengerType.Infant)
                {
                    numInfants = numInfants + searchResponse[position].FareBreakdown[k].PassengerCount;
                }
            }
            int totPax = numAdults + numChilds + numInfants;
            // The counts are reset so the second pass can reuse them as the passenger count of the
            // breakdown entry being priced.
            numAdults = 0;
            numChilds = 0;
            numInfants = 0;
            // Per-passenger share of the charges, for example 30 over 3 passengers gives 10; with
            // no passengers in the breakdown totPax is 0 and the decimal division throws
            // DivideByZeroException.
            decimal OtherCharges = FinalSpCharge / totPax;

            decimal ADTBaseFare = 0;
            decimal ADTTax = 0;
            decimal CHDBaseFare = 0;
            decimal CHDTax = 0;
            decimal INFBaseFare = 0;
            decimal INFTax = 0;
            String currency = String.Empty;
            WSFare fare = searchResponse[position].Fare;
            currency = searchResponse[position].Fare.AgentCurrency;
            decimal roeValue = 1;
            roeValue = searchResponse[position].Fare.AgentRoe;
            // Per passenger type: base fare times the agent rate, and tax as (breakdown tax +
            // share × count) × rate + WLCharge + AgentMarkUp × count; base 100, tax 20, share 10,
            // 2 adults, rate 1.5, WLCharge 5 and markup 4 give base 150 and tax 40 × 1.5 + 5 + 8 =
            // 73. A later entry of the same type replaces an earlier one.
            for (int i = 0; i < searchResponse[position].FareBreakdown.Length; i++)
            {
                if (searchResponse[position].FareBreakdown[i].PassengerType == PassengerType.Adult)
                {
                    numAdults = searchResponse[position].FareBreakdown[i].PassengerCount;
                    ADTBaseFare = searchResponse[position].FareBreakdown[i].BaseFare * Convert.ToDecimal(roeValue);
                    ADTTax = ((searchResponse[position].FareBreakdown[i].Tax + OtherCharges * Convert.ToDecimal(numAdults)) * Convert.ToDecimal(roeValue)) + searchResponse[position].FareBreakdown[i].WLCharge + (searchResponse[position].FareBreakdown[i].AgentMarkUp * (Convert.ToDecimal(numAdults)));
                }
                if (searchResponse[position].FareBreakdown[i].PassengerType == PassengerType.Child)
                {
                    numChilds = searchResponse[position].FareBreakdown[i].PassengerCount;
                    CHDBaseFare = searchResponse[position].FareBreakdown[i].BaseFare * Convert.ToDecimal(roeValue);
                    CHDTax = ((searchResponse[position].FareBreakdown[i].Tax + OtherCharges * Convert.ToDecimal(numChilds)) * Convert.ToDecimal(roeValue)) + searchResponse[position].FareBreakdown[i].WLCharge + (searchResponse[position].FareBreakdown[i].AgentMarkUp * (Convert.ToDecimal(numChilds)));

                }
                if (searchResponse[position].FareBreakdown[i].PassengerType == PassengerType.Infant)
                {
                    numInfants = searchResponse[position].FareBreakdown[i].PassengerCount;
                    INFBaseFare = searchResponse[position].FareBreakdown[i].BaseFare * Convert.ToDecimal(roeValue);
                    INFTax = ((searchResponse[position].FareBreakdown[i].Tax + OtherCharges * Convert.ToDecimal(numInfants)) * Convert.ToDecimal(roeValue)) + searchResponse[position].FareBreakdown[i].WLCharge + (searchResponse[position].FareBreakdown[i].AgentMarkUp * (Convert.ToDecimal(numInfants)));
                }
            }

            // Sum of the per-type amounts less the result's discount; the example above with no
            // other types gives 150 + 73 − discount.
            decimal totalFare = ADTBaseFare + ADTTax + CHDBaseFare + CHDTax + INFBaseFare + INFTax;

            totalFare -= searchResponse[position].Fare.Discount;

            WSSegment[] segments = searchResponse[position].Segment;
            // The first segment supplies the outbound flight number and departure time.
            WSSegment Segment = segments[0];
            bool isFirstReturn = true;
            // Takes the first segment with SegmentIndicator 2 as the return leg; the flag stops
            // later return segments from replacing it. Without one, the inbound leg starts after
            // the ObSegCount outbound segments, as the screen's stop filter counts them.
            returnSegment = segments[searchResponse[position].ObSegCount];
            for (int j = 0; j < segments.Length; j++)
            {
                if (segments[j].SegmentIndicator == 2 && isFirstReturn)
                {
                    returnSegment = segments[j];
                    isFirstReturn = false;
                }
            }

            // A recycled row is reused when the list supplies one; each view looked up below is
            // set on every call, so none keeps text or an image from an earlier position.
            LinearLayout row = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.FlightCustomListRow, parent, false)) as LinearLayout;
            Bitmap img = null;
            WSAirline NewAirline = searchResponse[position].Segment[0].Airline;

            ImageView imgView = row.FindViewById(Resource.Id.imgAirline) as ImageView;
            imgView.SetMaxWidth(50);
            imgView.SetMaxHeight(50);
            imgView.SetAdjustViewBounds(true);
            imgView.SetPadding(10, 5, 10, 10);

            // Reuses a cached logo for the airline; on a miss the icon resource for the code is
            // decoded and added to the cache.
            foreach (var item in AirlineCode)
            {
                if (item.airlineCode.Equals(NewAirline.AirlineCode))
                {
                    img = item.image;
                    break;
                }
            }
            if (img == null)
            {
                int imgID = AirLineIcon.GetAirLineIcon(NewAirline.AirlineCode);
                img = BitmapFactory.DecodeResource(context.Resources, imgID);

                AirLineImage air = new AirLineImage();
                air.image = img;
                air.airlineCode = NewAirline.AirlineCode;
                AirlineCode.Add(air);
            }

            imgView.SetImageBitmap(img);


            TextView toptext = row.FindViewById(Resource.Id.rtAirline) as TextView;
            toptext.Text = NewAirline.AirlineCode + "-" + Segment.FlightNumber;

            TextView txtdepCity = row.FindViewById(Resource.Id.depCity) as TextView;
            // City labels come from the global search, not from this result's segments, so every
            // row shows the same cities.
            txtdepCity.Text = GlobalVariables.Depart;

            TextView txtarrCity = row.FindViewById(Resource.Id.arrCity) as TextView;
            txtarrCity.Text = GlobalVariables.Arrive;

            TextView lblCurrency = row.FindViewById(Resource.Id.lblTotalCurrency) as TextView;
            lblCurrency.Text = fare.AgentCurrency;

            TextView lblGrossFare = row.FindViewById(Resource.Id.txtPrice) as TextView;
            lblGrossFare.Text = totalFare.ToString("F");

            TextView lblCabin = row.FindViewById(Resource.Id.lblCabin) as TextView;
            // The cabin label comes from the search request, not from the result.
            lblCabin.Text = GlobalVariables.searchRequest.CabinClass.ToString();

            TextView lblDepartureTime = row.FindViewById(Resource.Id.depTime) as TextView;
            lblDepartureTime.Text = Segment.DepTIme.ToString("HH:mm") + "Hrs";

            TextView lbltotalDuration = row.FindViewById(Resource.Id.lblTotalDuration) as TextView;
            lbltotalDuration.Text = searchResponse[position].ObDuration.ToString();

            string obString = null;
            // Segments map to stops as count − 1, so 2 segments show "[One-Stop]"; counts outside
            // 1–6 leave obString null, which clears the label.
            switch (searchResponse[position].ObSegCount)
            {
                case 1:
                    obString = "[Non-Stop]";
                    break;
                case 2:
                    obString = "[One-Stop]";
                    break;
                case 3:
                    obString = "[Two-Stop]";
                    break;
                case 4:
                    obString = "[Three-Stop]";
                    break;
                case 5:
                    obString = "[Four-Stop]";
                    break;
                case 6:
                    obString = "[Five-Stop]";
                    break;
                default:
                    break;
            }
            TextView ObFlights = row.FindViewById(Resource.Id.depStop) as TextView;
            ObFlights.Text = obString;

            // Inbound counts outside 1–6 leave this label empty.
            string ibString = "";
            TextView ibFlights = row.FindViewById(Resource.Id.returnStop) as TextView;
            switch (searchResponse[position].IbSegCount)
            {
                case 1:
                    ibString = "[Non-Stop]";
                    break;
                case 2:
                    ibString = "[One-Stop]";
                    break;
                case 3:
                    ibString = "[Two-Stop]";
                    break;
                case 4:
                    ibString = "[Three-Stop]";
                    break;
                case 5:
                    ibString = "[Four-Stop]";
                    break;
                case 6:
                    ibString = "[Five-Stop]";
                    break;
                default:
                    break;
            }

            ibFlights.Text = ibString;
            // Cleared so the return logo lookup starts fresh instead of keeping the outbound
            // bitmap.
            img = null;
            ImageView returnImgView = row.FindViewById(Resource.Id.returnimgAirline) as ImageView;
            returnImgView.SetMaxWidth(50);
            returnImgView.SetMaxHeight(50);
            returnImgView.SetAdjustViewBounds(true);
            returnImgView.SetPadding(10, 0, 10, 5);
            // Same cache lookup as the outbound logo, keyed by the return segment's airline, so a
            // shared airline reuses the bitmap decoded above.
            foreach (var item in AirlineCode)
            {
                if (item.airlineCode.Equals(returnSegment.Airline.AirlineCode))
                {
                    img = item.image;
                    break;
                }
            }
            if (img == null)
            {
                int imgID = AirLineIcon.GetAirLineIcon(returnSegment.Airline.AirlineCode);
                img = BitmapFactory.DecodeResource(context.Resources, imgID);

                AirLineImage air = new AirLineImage();
                air.image = img;
                air.airlineCode = returnSegment.Airline.AirlineCode;
                AirlineCode.Add(air);
            }

            returnImgView.SetImageBitmap(img);


            TextView returntoptext = row.FindViewById(Resource.Id.rtAirline2) as TextView;
            // The return flight number and time come from returnSegment, chosen above for this
            // row.
            returntoptext.Text = returnSegment.Airline.AirlineCode + "-" + returnSegment.FlightNumber;

            TextView returnDepTime = row.FindViewById(Resource.Id.rtdepTime) as TextView;

            returnDepTime.Text = returnSegment.DepTIme.ToString("HH:mm") + "Hrs";

            TextView txtReturnDuration = row.FindViewById(Resource.Id.rtDepDuration) as TextView;
            txtReturnDuration.Text = searchResponse[position].IbDuration.ToString();

            return row;
        }
    }
}
