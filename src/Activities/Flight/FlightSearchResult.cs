/*
 * Shows the flight search results shared through GlobalVariables and lets the user reorder them by
 * total price or by first departure time, and filter them by number of stops. OnCreate keeps the
 * received response in searchResponse and copies its results into GlobalVariables.Resp. It then
 * sorts them by price once, binds the list, and wires the sort buttons and the stops spinner. The
 * two sorts reorder a copy of Resp and write it back, while the stops filter rebuilds Resp from
 * the unsorted searchResponse; each ends by binding a new FlightCustomSearchResult. price_flag and
 * time_flag make repeated sorts alternate direction, and a tapped row is passed on through
 * GlobalVariables to FlightPassengerDetail.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System;
using selteDor.Activities.CustomerCare;
using Android.Hardware;
using selteDor.LorraLor;
using selteDor.App_Code;
using Android.Graphics;

namespace selteDor.Activities.Flight
{
    [Activity(Label = "Flight Search")]
    public class FlightSearchResult : Activity

    {
        /// <summary>
        /// The response as received, in its original order; SortByStops always filters from this
        /// and not from the current Resp.
        /// </summary>
        private WSSearchResponse searchResponse;


        List<AirLineImage> AirlineCode = new List<AirLineImage>();
        public string[] fareBasis;
        public string AirlineInfo, DestDetail, OriginDetail, StopDetailsDesc, Duration;
        Button SortbyPriceButton, SortbyTime;
        Spinner SortbyStops;
        /// <summary>
        /// Direction of the next price sort: at 0 SortByPrice puts the cheapest first and sets it
        /// to 1, and at 1 it puts the dearest first and sets it back to 0. SortbyPriceButton_click
        /// reads it before that flip to choose between the OneWayOffer and OneWayOfferUP
        /// backgrounds.
        /// </summary>
        int price_flag = 0;
        /// <summary>
        /// The same alternation for SortByTime: at 0 the earliest first-segment departure goes on
        /// top, at 1 the latest.
        /// </summary>
        int time_flag = 0;
        /// <summary>
        /// Text of the spinner item last picked; SortByStops matches it against the five filter
        /// labels, and a value matching none of them keeps no results.
        /// </summary>
        string selected_filter;
        /// <summary>
        /// Divides by the screen density and truncates toward zero, e.g. 1920 px at density 3 gives
        /// 640, and 1000 px at density 1.5 gives 666.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            var density = Resources.DisplayMetrics.Density;
            var dp = (int)(pixelValue / density);
            return dp;
        }

        FlightCustomSearchResult listAdapter;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            // searchResponse keeps the full unsorted response, while Resp gets its own list copy
            // that the sorts and the stops filter replace; Resp must be filled before SortByPrice
            // runs below.
            searchResponse = GlobalVariables.response;
            GlobalVariables.Resp = searchResponse.Result.ToList();
            // Android requires the window feature to be requested before SetContentView, so this
            // call has to stay above it.
            var customTitle = RequestWindowFeature(WindowFeatures.CustomTitle); // Request Custom title
            SetContentView(Resource.Layout.SearchResult);
            if (customTitle)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.WindowTitleFlights);
                Button flightHome = FindViewById<Button>(Resource.Id.bFlightHome);
                Button flightHelp = FindViewById<Button>(Resource.Id.bHelp);
                flightHome.Click += delegate
                {
                    Finish();
                };
                flightHelp.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);
                };

            }

            // Sorts once while price_flag is 0, so the screen opens cheapest first and the first
            // tap on the price button switches to dearest first. It must come after
            // SetContentView, because it looks up the list view.
            SortByPrice();
            // Get our button from the layout resource,
            // and attach an event to it
            SortbyPriceButton = FindViewById<Button>(Resource.Id.SortbyPriceButton);
            SortbyPriceButton.SetBackgroundResource(Resource.Drawable.OneWayOffer);
            // Bind our data to the listview
            var searchResultList = FindViewById<ListView>(Resource.Id.SearchResultListView);

            // Replaces the adapter SortByPrice just bound. The row click below reads the
            // listAdapter field when tapped, so it uses the adapter bound by the latest sort or
            // filter.
            listAdapter = new FlightCustomSearchResult(this);
            searchResultList.Adapter = listAdapter;

            searchResultList.ItemClick += (sender, e) =>
            {
                var selected = listAdapter.GetItemAtPosition(e.Position);
                GlobalVariables.selectedResult = e.Position;

                #region To get the Indexed record
                // The sorted or filtered list holds the same result objects as the unsorted
                // response, so the tapped row's own result is the one chosen, fare included.
                GlobalVariables.fSelectedResult = selected;

                #endregion
                Intent intent = new Intent(this, typeof(FlightPassengerDetail));
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);

            };


            //Set Height of the Search Result list

            Android.Util.DisplayMetrics dsMetrics = this.Resources.DisplayMetrics;
            var density = dsMetrics.Density;

            // Example: 1920 px at density 3 is 640 dp, less 50 is 590, which is over 500, so the
            // list gets 590 × 3 = 1770 px. At 800 px and density 1.5 it is 533 − 50 = 483, and the
            // layout height is left as it is.
            var dpHeight = ConvertPixelsToDp(dsMetrics.HeightPixels);
            dpHeight = dpHeight - 50;
            if (dpHeight > 500)
            {
                // The width matches the parent; the height in dp is turned back into pixels.
                LinearLayout.LayoutParams parms = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, (int)(dpHeight * density));
                searchResultList.LayoutParameters = parms;
            }


            //Select Currency Sign to show in list
            SortbyPriceButton.Text = searchResponse.Result[0].Fare.AgentCurrency;
            // The currency label just set comes from the first result, so this screen expects at
            // least one result.
            SortbyPriceButton.Click += new EventHandler(SortbyPriceButton_click);


            SortbyTime = FindViewById<Button>(Resource.Id.SortButton);
            SortbyTime.Click += new EventHandler(SortbyTimeButton_click);

            SortbyStops = FindViewById<Spinner>(Resource.Id.SortbyStopsButton);
            // set Date and Search Text
            TextView tvSearchText = FindViewById<TextView>(Resource.Id.tvSearchText);
            tvSearchText.Text = GlobalVariables.Depart + " to " + GlobalVariables.Arrive;


            TextView tvSearchDate = FindViewById<TextView>(Resource.Id.tvSearchDate);

            // SortByStops maps these labels to outbound segment counts: Non-Stop is 1 segment, and
            // "1", "2" and "3" are 2, 3, and 4 or more segments.
            var filters = new string[] {
                "All","Non-Stop","1","2","3"};
            var adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerTextView, filters);

            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            SortbyStops.Adapter = adapter;
            // Any pick rebuilds Resp from the original response through SortByStops, so a price or
            // time order chosen earlier is not kept.
            SortbyStops.ItemSelected += (sender, e) =>
            {

                selected_filter = SortbyStops.SelectedItem.ToString();
                SortbyStops_click(sender, e);
            };
            tvSearchDate.Text = GlobalVariables.currentDate1;
            SortbyPriceButton.SetBackgroundResource(Resource.Drawable.OneWayOffer);

            TextView modifysearch = FindViewById<TextView>(Resource.Id.modifysearchtext);
            modifysearch.PaintFlags = PaintFlags.UnderlineText;
            modifysearch.Click += delegate
            {
                Finish();
            };

        }
        /// <summary>
        /// Sets both buttons' backgrounds from the flags as they stand before SortByPrice flips
        /// price_flag, then sorts; the time order itself is not reapplied.
        /// </summary>
        protected void SortbyPriceButton_click(object sender, EventArgs arg)
        {
            SortbyPriceButton.SetTextColor(Android.Graphics.Color.White);
            if (price_flag == 0)
            {
                SortbyPriceButton.SetBackgroundResource(Resource.Drawable.OneWayOffer);
            }
            if (price_flag == 1)
            {
                SortbyPriceButton.SetBackgroundResource(Resource.Drawable.OneWayOfferUP);
            }

            if (time_flag == 0)
            {
                SortbyTime.SetBackgroundResource(Resource.Drawable.time_hr);
            }
            if (time_flag == 1)
            {
                SortbyTime.SetBackgroundResource(Resource.Drawable.time_hr_up);
            }

            SortbyTime.SetTextColor(Android.Graphics.Color.White);


            SortByPrice();
        }
        /// <summary>
        /// Shows the current time state, puts the stops spinner back on its stop_down background,
        /// then sorts; the price button is left untouched.
        /// </summary>
        protected void SortbyTimeButton_click(object sender, EventArgs arg)
        {
            if (time_flag == 0)
            {
                SortbyTime.SetBackgroundResource(Resource.Drawable.time_hr);
            }
            if (time_flag == 1)
            {
                SortbyTime.SetBackgroundResource(Resource.Drawable.time_hr_up);
            }

            SortbyTime.SetTextColor(Android.Graphics.Color.White);

            SortbyStops.SetBackgroundResource(Resource.Drawable.stop_down);


            SortByTime();
        }
        /// <summary>
        /// Called from the spinner's ItemSelected handler once selected_filter is set; sender and
        /// arg are not used.
        /// </summary>
        protected void SortbyStops_click(object sender, EventArgs arg)
        {


            SortByStops();
        }

        /// <summary>
        /// Every dialog id gets the same connection alert, and its OK handler is empty, so the
        /// button only closes the dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage("Please check your Internet Connection");
            builder.SetPositiveButton("ok", (object objSender, DialogClickEventArgs args) =>
            {
            });
            return builder.Create();
        }

        /// <summary>
        /// Does not call the base handler. It finishes the activity itself, drops the adapter and
        /// the shared GlobalVariables.response, then calls GlobalVariables.ResetAppliaction.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
            Dispose();
            listAdapter = null;
            GlobalVariables.response = null;
            Dispose();
            GlobalVariables.ResetAppliaction();
        }

        /// <summary>
        /// Reorders an array copy of Resp and stores it back as a new list. A result's price is
        /// (AdditionalTxnFee + BaseFare + Tax + OtherCharges) × AgentRoe + AgentMarkUp − Discount,
        /// e.g. (10 + 100 + 20 + 0) × 2 + 15 − 5 = 270; it is recomputed on both sides of every
        /// comparison.
        /// </summary>
        public void SortByPrice()
        {
            decimal obpriceactual, ibpriceactual;
            WSResult temp;
            WSFare OBpriceCalculation;
            WSFare IBpriceCalculation;
            var response = GlobalVariables.Resp.ToArray();
            int arraySize = response.Length;
            int sortedThisCall = 0;
            if (price_flag == 0)
            {
                // Each i from 1 is compared with every j up to the second-to-last index, with a
                // swap when the j entry costs more, which moves cheaper results forward. For
                // example, prices [3, 2, 1] become [2, 3, 1], then [1, 3, 2], then [1, 2, 3]. This
                // takes about n² comparisons.
                for (int i = 1; i < arraySize; i++)
                    for (int j = 0; j < arraySize - 1; j++)
                    {


                        OBpriceCalculation = response[i].Fare;
                        obpriceactual = (OBpriceCalculation.AdditionalTxnFee + OBpriceCalculation.BaseFare + OBpriceCalculation.Tax + OBpriceCalculation.OtherCharges) * OBpriceCalculation.AgentRoe + OBpriceCalculation.AgentMarkUp;
                        obpriceactual = obpriceactual - response[i].Fare.Discount;
                        IBpriceCalculation = response[j].Fare;
                        ibpriceactual = (IBpriceCalculation.AdditionalTxnFee + IBpriceCalculation.BaseFare + IBpriceCalculation.Tax + IBpriceCalculation.OtherCharges) * IBpriceCalculation.AgentRoe + IBpriceCalculation.AgentMarkUp;
                        ibpriceactual = ibpriceactual - response[j].Fare.Discount;

                        if (ibpriceactual > obpriceactual)
                        {
                            temp = response[j];
                            response[j] = response[i];
                            response[i] = temp;
                        }

                    }
                price_flag = 1;
                // sortedThisCall stops the descending branch below from running in the same call
                // after price_flag was just set to 1.
                sortedThisCall = 1;
            }
            if ((price_flag == 1) && (sortedThisCall == 0))
            {
                // The same pass with the comparison reversed, so dearer results move forward, and
                // the flag returns to 0 for the next call.
                for (int i = 1; i < arraySize; i++)
                    for (int j = 0; j < arraySize - 1; j++)
                    {
                        OBpriceCalculation = response[i].Fare;
                        obpriceactual = (OBpriceCalculation.AdditionalTxnFee + OBpriceCalculation.BaseFare + OBpriceCalculation.Tax + OBpriceCalculation.OtherCharges) * OBpriceCalculation.AgentRoe + OBpriceCalculation.AgentMarkUp;
                        obpriceactual = obpriceactual - response[i].Fare.Discount;

                        IBpriceCalculation = response[j].Fare;
                        ibpriceactual = (IBpriceCalculation.AdditionalTxnFee + IBpriceCalculation.BaseFare + IBpriceCalculation.Tax + IBpriceCalculation.OtherCharges) * IBpriceCalculation.AgentRoe + IBpriceCalculation.AgentMarkUp;
                        ibpriceactual = ibpriceactual - response[j].Fare.Discount;

                        if (ibpriceactual < obpriceactual)
                        {
                            temp = response[j];
                            response[j] = response[i];
                            response[i] = temp;
                        }
                    }
                price_flag = 0;
            }

            GlobalVariables.Resp = response.ToList();
            //Bind Search Result list to the Result and Search Result Activity

            System.GC.Collect();
            // The list view gets a fresh adapter after Resp has been replaced.
            ListView searchResultList = FindViewById<ListView>(Resource.Id.SearchResultListView);
            listAdapter = new FlightCustomSearchResult(this);
            searchResultList.Adapter = listAdapter;
        }

        /// <summary>
        /// Orders by the departure time of each result's first segment, so every result needs at
        /// least one segment. Unlike SortByPrice, it copies the sorted array back into the existing
        /// Resp list slot by slot, which fits because the array was taken from that same list.
        /// </summary>
        public void SortByTime()
        {
            DateTime obDepTime;
            DateTime ibDepTime;
            WSResult temp;
            var responseTime = GlobalVariables.Resp.ToArray();
            int arraySize = responseTime.Length;
            int sortedThisCall = 0;
            if (time_flag == 0)
            {
                for (int i = 1; i < arraySize; i++)
                {
                    for (int j = 0; j < arraySize - 1; j++)
                    {
                        obDepTime = responseTime[i].Segment[0].DepTIme;
                        ibDepTime = responseTime[j].Segment[0].DepTIme;
                        if (ibDepTime > obDepTime)
                        {
                            temp = responseTime[j];
                            responseTime[j] = responseTime[i];
                            responseTime[i] = temp;

                        }
                    }
                    // Set inside the outer loop, so with fewer than two results the loop never
                    // runs and time_flag stays 0.
                    time_flag = 1;
                    sortedThisCall = 1;
                }
            }


            //Sort By Max Time
            if ((time_flag == 1) && (sortedThisCall == 0))
            {
                // Latest departure first; as above, time_flag only returns to 0 when the loop runs
                // at least once.
                for (int i = 1; i < arraySize; i++)
                {
                    for (int j = 0; j < arraySize - 1; j++)
                    {
                        obDepTime = responseTime[i].Segment[0].DepTIme;
                        ibDepTime = responseTime[j].Segment[0].DepTIme;
                        if (ibDepTime < obDepTime)
                        {
                            temp = responseTime[j];
                            responseTime[j] = responseTime[i];
                            responseTime[i] = temp;

                        }
                    }
                    time_flag = 0;
                }
            }


            for (int i = 0; i < responseTime.Length; i++)
            {
                GlobalVariables.Resp[i] = responseTime[i];
            }
            //Bind Search Result list to the Result and Search Result Activity

            ListView searchResultList = FindViewById<ListView>(Resource.Id.SearchResultListView);
            listAdapter = new FlightCustomSearchResult(this);
            searchResultList.Adapter = listAdapter;
        }

        /// <summary>
        /// Starts over from searchResponse.Result in its original order, so an earlier price or
        /// time sort is lost, while price_flag and time_flag keep their values. Stops count as
        /// outbound segments minus one: a result with ObSegCount 3 is kept under "2".
        /// </summary>
        public void SortByStops()
        {
            GlobalVariables.Resp = new List<WSResult>();
            int response_size = searchResponse.Result.Length;

            List<WSResult> filtered = new List<WSResult>();
            for (int i = 0; i < response_size; i++)
            {
                if (selected_filter == "All")
                {
                    filtered.Add(searchResponse.Result[i]);
                }
                else if (selected_filter == "Non-Stop")
                {
                    if (searchResponse.Result[i].ObSegCount == 1)
                    {
                        filtered.Add(searchResponse.Result[i]);
                    }
                }
                else if (selected_filter == "1")
                {
                    if (searchResponse.Result[i].ObSegCount == 2)
                    {
                        filtered.Add(searchResponse.Result[i]);
                    }
                }
                else if (selected_filter == "2")
                {
                    if (searchResponse.Result[i].ObSegCount == 3)
                    {
                        filtered.Add(searchResponse.Result[i]);
                    }
                }
                else if (selected_filter == "3")
                {
                    // "3" also takes every result with more than four segments.
                    if (searchResponse.Result[i].ObSegCount >= 4)
                    {
                        filtered.Add(searchResponse.Result[i]);
                    }
                }
            }
            // If nothing matches, Resp is left as an empty list.
            GlobalVariables.Resp = filtered;
            //Bind Search Result list to the Result and Search Result Activity

            ListView searchResultList = FindViewById<ListView>(Resource.Id.SearchResultListView);
            listAdapter = new FlightCustomSearchResult(this);
            searchResultList.Adapter = listAdapter;
        }

    }


}
