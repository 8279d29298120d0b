/*
 * Shows round-trip flight results from the shared search response as a list the user can reorder
 * by total fare or by first departure time, narrow by segment count, and tap to go on to passenger
 * details. GlobalVariables.Resp is the shared working list. OnCreate copies it from
 * GlobalVariables.response, the sort methods replace it with a reordered copy, and SortByStops
 * rebuilds it from the full response. After each change a new FlightCustomReturnTripResult adapter
 * is set on the list view. Fare rules are fetched asynchronously through BookingAPI and shown in a
 * dialog, and canClickFareRule makes a second tap do nothing while a request is pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Java.IO;
using selteDor.LorraLor;
using selteDor.App_Code;

namespace selteDor.Activities.Flight
{
	[Activity (Label = "Round Trip")]			
	public class FlightReturnTripResult: Activity
	{

		/// <summary>
		/// Full search response captured in OnCreate. SortByStops, FareRules and StopDetails index
		/// into its Result array, not into the sorted or filtered GlobalVariables.Resp.
		/// </summary>
		WSSearchResponse searchResp;
		TableLayout tableLayout;
		List<AirLineImage>AirlineCode=new List<AirLineImage>();

		//For fare rule
		public string OneWayDetail;
		public string ReturnDetail;
		public string AirlineInfo;
		public string DestDetail;
		public string OriginDetail;
		public string Duration;

		public string ReturnAirlineInfo;
		public string ReturnDuration;
		public string ReturnDestDetail;
		public string ReturnOriginDetail;
		public string message;
		AlertDialog dialog;
		/// <summary>
		/// 0 means the next SortByPrice puts the cheapest first, and 1 means it puts the dearest
		/// first; each call flips it.
		/// </summary>
		int price_flag;                  //for  assending order
		/// <summary>
		/// 0 means the next SortByTime puts the latest first departure first, and 1 means the
		/// earliest first; each call flips it.
		/// </summary>
		int time_flag;
		/// <summary>
		/// Text of the chosen spinner entry. SortByStops compares it against the same five strings
		/// the spinner adapter is built from.
		/// </summary>
		string selected_filter;

		Button SortbyPriceButton;
		Button SortbyTime;
		Spinner SortbyStops;
		private FlightCustomReturnTripResult listAdapter;

		/// <summary>
		/// Set to false just before a fare-rule request is sent and back to true in its completion
		/// handler. This makes further taps do nothing while a request is pending.
		/// </summary>
		bool canClickFareRule=true;

		/// <summary>
		/// Divides by display density and truncates toward zero, so 1001 px at density 2.0 gives
		/// 500 dp.
		/// </summary>
		int ConvertPixelsToDp(float pixelValue)
		{
			var dp = (int)((pixelValue) / Resources.DisplayMetrics.Density);
			return dp;
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);


			GlobalVariables.activities.Add(this);
			searchResp = GlobalVariables.response;
			// Starts as a copy of the results in response order; the sort and filter methods later
			// replace it.
			GlobalVariables.Resp = GlobalVariables.response.Result.ToList ();
			// RequestWindowFeature has to be called before SetContentView. The header's home and
			// help buttons are looked up only if the custom title was granted.
			bool customTitle = RequestWindowFeature (WindowFeatures.CustomTitle);

			SetContentView (Resource.Layout.flight_return_result);

			if (customTitle) 
			{
				Window.SetFeatureInt (WindowFeatures.CustomTitle, Resource.Layout.header_title);

				Button homeButton = FindViewById<Button> (Resource.Id.home_btn);
				Button helpButton = FindViewById<Button> (Resource.Id.help_btn);

				homeButton.Click +=  (sender, e) => 
				{
					Finish ();
				};

				helpButton.Click += (sender,e) =>
				{
					Intent intent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
					
					StartActivity(intent);
					OverridePendingTransition(Resource.Animation.slide_left, Resource.Animation.slide_right);


				};

			}
			// Runs before the sort buttons are wired. With price_flag at 0 it sorts cheapest first
			// and leaves the flag at 1, so the first tap on the price button sorts dearest first.
			SortByPrice ();
			TextView tvDepArrAirportInfo = FindViewById<TextView>(Resource.Id.FlightResultDepArrInfo);
			tvDepArrAirportInfo.Text=GlobalVariables.Depart + " to " + GlobalVariables.Arrive + "\r\n" + GlobalVariables.Arrive + " to " + GlobalVariables.Depart;
			TextView tvdate = FindViewById<TextView> (Resource.Id.FlightResultDateInfo);
			tvdate.Text = GlobalVariables.currentDate1+"\r\n"+GlobalVariables.currentDate2;
			TextView modifySearch = FindViewById<TextView>(Resource.Id.FlightModifySearchResult);

			modifySearch.PaintFlags=PaintFlags.UnderlineText;
			modifySearch.Click+= (sender, e) =>
			{

				Finish();
			};

			System.GC.Collect ();

			canClickFareRule=true;
			SortbyPriceButton = FindViewById<Button> (Resource.Id.flightPriceButton);

			// Labels the price button with the currency of the first result. The response must
			// therefore hold at least one result, or this indexing throws.
			SortbyPriceButton.Text = searchResp.Result[0].Fare.AgentCurrency;
			SortbyPriceButton.Click += SortbyPriceButton_click;

			SortbyTime = FindViewById<Button> (Resource.Id.flightTimeButton);
			SortbyTime.Click += SortbyTimeButton_click;

			SortbyStops = FindViewById<Spinner> (Resource.Id.flightStopsSpinner);

			var spinnerArrayAdapter = new ArrayAdapter<String> (this, Resource.Layout.flight_spinner_item, new String[] { "All","Non-Stop","1","2","3" });
			spinnerArrayAdapter.SetDropDownViewResource (Android.Resource.Layout.SimpleSpinnerDropDownItem);
			SortbyStops.Adapter = spinnerArrayAdapter;

			// Each selection stores the entry's text before filtering, because SortByStops reads
			// selected_filter rather than the event.
			SortbyStops.ItemSelected += (object sender, AdapterView.ItemSelectedEventArgs e) => 
			{
				selected_filter = SortbyStops.SelectedItem.ToString ();
				SortbyStops_click(sender,e);
			};

			// Replaces the adapter that SortByPrice already set with a new one, as every sort and
			// filter also does, then attaches the tap handler.
			ListView listView = FindViewById<ListView> (Resource.Id.flight_return_resultlist);
			listAdapter = new FlightCustomReturnTripResult (this);
			listView.Adapter = listAdapter;

			listView.ItemClick+=(sender,e)=>
			{
				WSResult selectedStop = listAdapter.GetItemAtPosition(e.Position);
				// The adapter shows a re-ordered copy holding the same result objects as the
				// response, so the tapped row's own result is the one chosen, fare included.
				GlobalVariables.fSelectedResult = selectedStop;
				Intent intent = new Intent(this, typeof(FlightPassengerDetail));
				intent.SetFlags(ActivityFlags.NewTask);
				StartActivity(intent);
				OverridePendingTransition(Resource.Animation.slide_left, Resource.Animation.slide_right);
			};


			// List View  height ajustments 
			DisplayMetrics displayMetrics = Resources.DisplayMetrics;
			// Pixels divided by density. For example, 1920 px at density 3 is 640 dp, minus 80 is
			// 560. Because that is above 500, 560 dp (1680 px) is passed to the layout height.
			int dpHeight = ConvertPixelsToDp (displayMetrics.HeightPixels);
			dpHeight=dpHeight-80;
			if (dpHeight>500) {
				LinearLayout.LayoutParams param1 = new LinearLayout.LayoutParams (LinearLayout.LayoutParams.MatchParent, (int)(dpHeight * displayMetrics.Density));
				listView.LayoutParameters = param1;
			}
		}





		/// <summary>
		/// Picks the button background from price_flag before SortByPrice flips it: blue when the
		/// coming sort is cheapest first, red when it is dearest first. The time button's
		/// background is refreshed the same way from time_flag, which this sort leaves unchanged.
		/// </summary>
		protected void SortbyPriceButton_click(object sender, EventArgs arg)
		{
			SortbyPriceButton.SetTextColor(Android.Graphics.Color.White);
			if (price_flag == 0)
			{
				SortbyPriceButton.SetBackgroundResource (Resource.Drawable.flight_filter_price_blue);
			}
			if (price_flag == 1)
			{
				SortbyPriceButton.SetBackgroundResource (Resource.Drawable.flight_filter_price_red);
			}
			if(time_flag==0)
			{
				SortbyTime.SetBackgroundResource (Resource.Drawable.flight_time_selector);
			}
			if( time_flag==1)
			{
				SortbyTime.SetBackgroundResource (Resource.Drawable.flight_red_time_selector);
			}
			SortbyTime.SetTextColor (Android.Graphics.Color.White);
			SortByPrice();
		}
		/// <summary>
		/// Chooses the time button background from time_flag before SortByTime flips it, and resets
		/// the stops spinner to its blue background.
		/// </summary>
		protected void SortbyTimeButton_click(object sender, EventArgs arg)
		{
			if(time_flag==0)
			{
				SortbyTime.SetBackgroundResource (Resource.Drawable.flight_time_selector);
			}
			if( time_flag==1)
			{
				SortbyTime.SetBackgroundResource (Resource.Drawable.flight_red_time_selector);
			}

			SortbyTime.SetTextColor (Android.Graphics.Color.White);
			SortbyStops.SetBackgroundResource (Resource.Drawable.flight_filter_drop_down_blue);

			SortByTime();
		}

		/// <summary>
		/// Called from the spinner's ItemSelected handler after selected_filter has been updated.
		/// </summary>
		protected void SortbyStops_click(object sender, EventArgs arg)
		{
			SortByStops();

		}


		/// <summary>
		/// Drops the adapter reference, finishes and disposes this activity, then calls
		/// GlobalVariables.ResetAppliaction. The home and modify-search links only call Finish.
		/// </summary>
		public override void OnBackPressed ()
		{
			listAdapter = null;
			this.Finish ();
			Dispose();
		    GlobalVariables.ResetAppliaction();
		}

		/// <summary>
		/// Walks up five parents from the tapped button to reach the row, and uses that row's
		/// position in tableLayout as the index into searchResp.Result. The row layout must
		/// therefore nest the button exactly five levels below the table row. Without a connection
		/// it shows dialog 0 and leaves canClickFareRule true.
		/// </summary>
		protected void fareRuleBtn_click(object sender, EventArgs arg)
		{
			if (canClickFareRule) {
				if (GlobalVariables.checkInternetConnection (this)) {
					canClickFareRule = false;
					var button = (View)sender;
					var parent1 = (View)button.Parent;
					var parent2 = (View)parent1.Parent;
					var parent3 = (View)parent2.Parent;
					var parent4 = (View)parent3.Parent;
					var row = (View)parent4.Parent;
					int rowIndex = tableLayout.IndexOfChild(row);
					FareRules(rowIndex);
				}
				else{
					ShowDialog (0);
				}
			}
		}

		/// <summary>
		/// Builds the same connection-warning dialog whatever id is asked for; its OK button only
		/// dismisses it.
		/// </summary>
		protected override Android.App.Dialog OnCreateDialog(int id)
		{
			Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);

			builder.SetMessage ("Please check your Internet Connection");
			builder.SetPositiveButton ("ok", (objSender, args) => {
			});
			return builder.Create ();

		}

		/// <summary>
		/// Joins the result's FareBasis entries with commas and splits them again. This gives one
		/// element per entry, or more if an entry itself holds a comma.
		/// </summary>
		public void FareRules(int resultIndex)
		{
			String fareRuleStr=string.Empty;
			for(int i=0;i<searchResp.Result[resultIndex].FareBasis.Length;i++)
			{
				if(i+1!=searchResp.Result[resultIndex].FareBasis.Length)
				{
					fareRuleStr+=searchResp.Result[resultIndex].FareBasis[i]+',';
				}
				else
				{
					fareRuleStr+=searchResp.Result[resultIndex].FareBasis[i];
				}
			}
			var FareBasis =fareRuleStr.Split (',');


			int size = FareBasis.Length;

			BookingAPI objFareRules = new BookingAPI ();
			selteDor.LorraLor.AuthenticationData objAuthData = new selteDor.LorraLor.AuthenticationData();
			// Authenticates with the account code when GlobalVariables.useAccountCode is set,
			// otherwise with the site name.
			if(GlobalVariables.useAccountCode)
			{
				objAuthData.AccountCode = GlobalVariables.accountCode;
			}
			else
			{
				objAuthData.SiteName = GlobalVariables.siteName;
			}
			objFareRules.AuthenticationDataValue = objAuthData;

			WSFareRuleRequest objRequest = new WSFareRuleRequest ();
			objRequest.FareRules = new WSFareRule[size];
			Log.Debug ("Line 214", "error check");
			for (int i = 0; i < size; i++) {
				objRequest.FareRules [i] = new WSFareRule ();
				// Each entry is read by position: characters 0-1 are the airline, 2-4 the origin
				// and 5-7 the destination. Every entry therefore needs at least eight characters.
				objRequest.FareRules [i].Airline = FareBasis [i].Substring(0,2);
				objRequest.FareRules [i].Origin = FareBasis [i].Substring(2,3);
				objRequest.FareRules [i].Destination = FareBasis [i].Substring(5,3);
				if(searchResp.Result[resultIndex].Source.Equals(BookingSource.AirArabia))
				{
					// For AirArabia the code is the text from the last '-' to the end, dash
					// included, so an entry ending in "-ABC" gives "-ABC". Other sources send the
					// whole entry.
					objRequest.FareRules [i].FareBasisCode = FareBasis [i].Substring( FareBasis [i].LastIndexOf('-'));}
				else
				{
					objRequest.FareRules [i].FareBasisCode = FareBasis [i];
				}
				// Source is converted to its name and parsed back case-insensitively, which yields
				// the same BookingSource value.
				objRequest.FareRules [i].Source =  (BookingSource)(Enum.Parse(typeof(BookingSource), searchResp.Result[resultIndex].Source.ToString(), true));
			}

			// The flag was set to false before this point. It is cleared only in the completion
			// handler. A TBOAir request passes the session id of its search.
			objFareRules.GetFareRuleCompleted += HandleBaGetFareRuleCompleted;
			objFareRules.GetFareRuleAsync (objRequest, searchResp.Result[resultIndex].Source == BookingSource.TBOAir ? searchResp.Result[resultIndex].TboAirSessionId : string.Empty);
		}
		/// <summary>
		/// Re-enables fare-rule taps at once, then builds and shows the dialog on the UI thread.
		/// </summary>
		protected void HandleBaGetFareRuleCompleted (object sender, GetFareRuleCompletedEventArgs args)
		{
			try
			{
				canClickFareRule=true;
				RunOnUiThread(()=>
				{
						// When the call failed or Result is null, no dialog appears and nothing
						// else reports it.
						if (args.Error == null && !args.Cancelled && args.Result != null)
						{
							WSFareRuleResponse result = new WSFareRuleResponse();
							result = args.Result;
							message = string.Empty;
							// Each rule adds a block such as "XY  (AAA-BBB)", a dotted line, the
							// rule text with "<br/>" turned into line breaks (or "No fare found."
							// when empty), then a dashed line.
							for (int i = 0; i <result.FareRules.Length; i++)
							{
								message = message+ result.FareRules[i].Airline + "  (" + result.FareRules[i].Origin + "-" + result.FareRules[i].Destination + ")" ;
								message = message + "\n.................................";
								if (string.IsNullOrEmpty(result.FareRules[i].FareRuleDetail)){
									message = message +"\n No fare found. ";
								}
								else{
									message = message + "\n" + result.FareRules[i].FareRuleDetail.Replace("<br/>", "\n");
								}
								message = message +"\n-------------------------------\n\n";
								Log.Debug ("Line 296", result.Status.Description.ToString());
							}

							Log.Debug("Line 276",message);
							// The dialog's OK button sets canClickFareRule to true again, though
							// the handler has already done so.
							new AlertDialog.Builder (this).SetTitle ("Fare Rule").SetMessage (message).SetNeutralButton ("Ok", (c, e) => {
								canClickFareRule=true;}).Show ();
						}

				});
			}
			catch(Exception ex)
			{
				// On an exception, a separately authenticated BookingAPI sends an audit record of
				// type Search and low severity. It carries the agency name, message and stack
				// trace with user id 0 and this device's id, and the exception is then logged.
				selteDor.LorraLor.AuthenticationData objAuthData = new selteDor.LorraLor.AuthenticationData();
				selteDor.LorraLor.BookingAPI objSearch = new selteDor.LorraLor.BookingAPI();
				if(GlobalVariables.useAccountCode)
				{
					objAuthData.AccountCode = GlobalVariables.accountCode;
				}
				else
				{
					objAuthData.SiteName = GlobalVariables.siteName;
				}
				objSearch.AuthenticationDataValue = objAuthData;
				WSAuditMobileRequest auditMobileRequest = new WSAuditMobileRequest();
				auditMobileRequest.EVType = EventType.Search;
				auditMobileRequest.EVSeverity = Severity.Low;
				auditMobileRequest.Details ="Error Message : ("+GlobalVariables.AgencyName+") "+ ex.Message + ", Stack Trace : " + ex.StackTrace;
				auditMobileRequest.UserId = 0;
				auditMobileRequest.DeviceId =GlobalVariables.deviceId;
				auditMobileRequest.MobileType = BookingTypeId.Android;

				objSearch.AuditMobile(auditMobileRequest);
				Log.Debug("Fare Rules Error",ex.ToString ());
			}
		}


		/// <summary>
		/// Splits the result's segments at ObSegCount: the first ObSegCount are outbound and the
		/// rest are the return. With five segments and ObSegCount 2, indices 0-1 fill
		/// OneWayStopDetails and 2-4 fill ReturnStopDetails.
		/// </summary>
		public void StopDetails (int resultIndex)
		{
			WSSegment[] segments = searchResp.Result[resultIndex].Segment;

			string arrival = "";
			string depature = "";
			GlobalVariables.OneWayStopDetails = "";
			for (int i = 0; i < searchResp.Result[resultIndex].ObSegCount; i++)
			{
				WSSegment segment = segments[i]; 
				WSAirline airline = segment.Airline; 
				depature = segment.Origin.CityName.ToString(); 
				arrival = segment.Destination.CityName; 
				// These public fields are overwritten on every pass, so afterwards they hold the
				// last outbound segment's values.
				OneWayDetail = depature + "-" + arrival;
				AirlineInfo = airline.AirlineName + "-" + airline.AirlineCode+ segment.FlightNumber;
				// Parts are not zero-padded, so a departure at 9:05 on day 3 of month 1 appears as
				// 3/1/<year>||9:5.
				OriginDetail = string.Empty + segment.Origin.CityCode+"-"+segment.DepTIme.Day+"/"+ segment.DepTIme.Month+"/"+segment.DepTIme.Year
					+"||"+ segment.DepTIme.Hour+":" + segment.DepTIme.Minute;
				// Every outbound block repeats the duration of the whole outbound leg, not of its
				// own segment.
				Duration = "Duration : " + searchResp.Result[resultIndex].ObDuration.ToString ();
				DestDetail = string.Empty  + segment.Destination.CityCode+"-"+segment.ArrTime.Day+"/"+ segment.ArrTime.Month+"/"+segment.ArrTime.Year
					+"||"+ segment.ArrTime.Hour+":" + segment.ArrTime.Minute;
				GlobalVariables.OneWayStopDetails += OneWayDetail;
				GlobalVariables.OneWayStopDetails += "\n.................................";
				GlobalVariables.OneWayStopDetails = GlobalVariables.OneWayStopDetails + "\n" + AirlineInfo + "\n" + OriginDetail + "\n" + DestDetail + "\n" + Duration;
				GlobalVariables.OneWayStopDetails += "\n\n-------------------------------\n\n";
			}

			GlobalVariables.ReturnStopDetails = "";
			for (int i = searchResp.Result[resultIndex].ObSegCount; i < segments.Length; i++) 
			{
				WSSegment segment = segments[i]; 
				WSAirline airline = segment.Airline; 
				depature = segment.Origin.CityName.ToString(); 
				arrival = segment.Destination.CityName; 
				ReturnDetail = depature + "-" + arrival;
				ReturnAirlineInfo = segment.Airline.AirlineName + "-" + segment.Airline.AirlineCode+ segment.FlightNumber;
				ReturnOriginDetail = string.Empty  + segment.Origin.CityCode+"-"+ segment.DepTIme.Day +"/"+ segment.DepTIme.Month +"/"+ segment.DepTIme.Year
					+"||"+ segment.DepTIme.Hour+":" + segment.DepTIme.Minute;
				// Likewise each return block shows IbDuration, the duration of the whole return
				// leg.
				ReturnDuration = "Duration : " + searchResp.Result[resultIndex].IbDuration.ToString();
				ReturnDestDetail = string.Empty  + segment.Destination.CityCode+"-"+segment.ArrTime.Day+"/"+ segment.ArrTime.Month+"/"+segment.ArrTime.Year
					+"||"+ segment.ArrTime.Hour+":" + segment.ArrTime.Minute;
				GlobalVariables.ReturnStopDetails += ReturnDetail;
				GlobalVariables.ReturnStopDetails += "\n.................................";
				GlobalVariables.ReturnStopDetails = GlobalVariables.ReturnStopDetails + "\n" + ReturnAirlineInfo + "\n" + ReturnOriginDetail + "\n" + ReturnDestDetail + "\n" + ReturnDuration;
				GlobalVariables.ReturnStopDetails += "\n\n-------------------------------\n\n";
				Log.Debug("Line 465", GlobalVariables.ReturnStopDetails);
			}

			// Both legs go into one dialog, outbound first; OK only closes it.
			dialog = new AlertDialog.Builder(this).Create();            
			dialog.SetMessage(GlobalVariables.OneWayStopDetails + "\n\n" + GlobalVariables.ReturnStopDetails);
			dialog.SetButton("Ok", (c, e) =>{
			});
			dialog.Show();
		}

		/// <summary>
		/// Exchange sort on a copy of GlobalVariables.Resp. Each position k is compared with every
		/// later position and swapped when the later fare comes first in the wanted order, so
		/// position k ends up holding the first remaining fare. Equal fares are never swapped.
		/// </summary>
		public void SortByPrice()
		{
			decimal fare1;
			decimal fare2;
			int sortedThisCall=0;

			WSResult[] Res = GlobalVariables.Resp.ToArray();
			int Size = Res.Length;
			if (price_flag == 0)
			{
				for (int k = 0; k < Size; k++)
				{
					for (int j = k + 1; j < Size; j++)
					{
						WSFare f1 = Res[k].Fare;
						// Total fare is (AdditionalTxnFee + BaseFare + Tax + OtherCharges) *
						// AgentRoe + AgentMarkUp - Discount. For example, (0 + 100 + 20 + 5) * 2 +
						// 10 - 15 = 245.
						fare1 = (f1.AdditionalTxnFee + f1.BaseFare + f1.Tax +f1.OtherCharges)*f1.AgentRoe+f1.AgentMarkUp;
						fare1-=Res [k].Fare.Discount; 
						WSFare f2 = Res[j].Fare;
						fare2 = (f2.AdditionalTxnFee + f2.BaseFare + f2.Tax +f2.OtherCharges)*f2.AgentRoe+f2.AgentMarkUp;
						fare2-=Res [j].Fare.Discount; 
						if (fare2 < fare1)
						{
							WSResult temp = Res[j];
							Res[j] = Res[k];
							Res[k] = temp;
						}
					}
				}
				price_flag = 1;
				// sortedThisCall stops the descending block below from also running in this call,
				// now that price_flag has just become 1.
				sortedThisCall = 1;
			}


			if (price_flag == 1&&sortedThisCall==0)
			{
				for (int k = 0; k < Size; k++)
				{
					for (int j = k + 1; j < Size; j++)
					{
						WSFare f1 = Res[k].Fare;
						fare1 = (f1.AdditionalTxnFee + f1.BaseFare + f1.Tax +f1.OtherCharges)*f1.AgentRoe+f1.AgentMarkUp;
						fare1-=Res [k].Fare.Discount; 
						WSFare f2 = Res[j].Fare;
						fare2 = (f2.AdditionalTxnFee + f2.BaseFare + f2.Tax +f2.OtherCharges)*f2.AgentRoe+f2.AgentMarkUp;
						fare2-=Res [j].Fare.Discount; 
						if (fare2> fare1)
						{
							WSResult temp = Res[j];
							Res[j] = Res[k];
							Res[k] = temp;
						}
					}
				}
				price_flag = 0;
			}
			// The sorted array becomes GlobalVariables.Resp, and a new adapter is set so the list
			// shows the new order.
			GlobalVariables.Resp = Res.ToList ();

			System.GC.Collect ();
			ListView listView = FindViewById<ListView> (Resource.Id.flight_return_resultlist);
			listAdapter = new FlightCustomReturnTripResult (this);
			listView.Adapter = listAdapter;
		}

		/// <summary>
		/// Orders by the departure time of each result's first segment, so every result needs at
		/// least one segment. With time_flag 0 a swap happens when the later entry departs later,
		/// putting the latest departure first; with 1 the earliest comes first.
		/// </summary>
		public void SortByTime()
		{

			DateTime time1;
			DateTime time2;
			int sortedThisCall=0;
			WSResult[] Res = GlobalVariables.Resp.ToArray();
			int Size = Res.Length;
			if (time_flag == 0)
			{
				for (int k = 0; k < Size; k++)
				{
					for (int j = k + 1; j < Size; j++)
					{
						time1 = Res[k].Segment[0].DepTIme;
						time2 = Res[j].Segment[0].DepTIme;
						if (time2 > time1)
						{
							WSResult temp = Res[j];
							Res[j] = Res[k];
							Res[k] = temp;
						}
					}
				}
				time_flag = 1;
				// Keeps the ascending block below from running in the same call after time_flag
				// has flipped to 1.
				sortedThisCall = 1;
			}
			if (time_flag == 1&&sortedThisCall==0)
			{
				for (int k = 0; k < Size; k++)
				{
					for (int j = k + 1; j < Size; j++)
					{

						time1 = Res[k].Segment[0].DepTIme;
						time2 = Res[j].Segment[0].DepTIme;
						if (time2 < time1)
						{
							WSResult temp = Res[j];
							Res[j] = Res[k];
							Res[k] = temp;
						}
					}
				}
				time_flag = 0;

			}

			GlobalVariables.Resp = Res.ToList ();

			ListView listView = FindViewById<ListView> (Resource.Id.flight_return_resultlist);
			listAdapter = new FlightCustomReturnTripResult (this);
			listView.Adapter = listAdapter;
		}


		/// <summary>
		/// Rebuilds GlobalVariables.Resp from the full searchResp.Result in response order. A
		/// previous price or time sort is lost, and the sort flags are not reset, so the next sort
		/// tap still alternates from where it left off.
		/// </summary>
		public void SortByStops()
		{
			GlobalVariables.Resp= new List<WSResult>();
			int Size = searchResp.Result.Length;

			List<WSResult>filtered=new List<WSResult>();

			for (int k = 0; k < Size; k++)
			{
				// A result matches only when both legs have the required count: Non-Stop needs 1
				// and 1, "1" needs 2 and 2, "2" needs 3 and 3, and "3" needs at least 4 on each
				// leg. A result with 1 outbound and 2 return segments therefore appears only under
				// All, and any other filter text gives an empty list.
				if (selected_filter == "All")
				{
					filtered.Add (searchResp.Result [k]);


				} 
				else if (selected_filter == "Non-Stop")
				{
					if (searchResp.Result [k].ObSegCount == 1 && searchResp.Result [k].IbSegCount == 1) {
						filtered.Add (searchResp.Result [k]);
					}

				} 
				else if (selected_filter == "1")
				{
					if (searchResp.Result [k].ObSegCount== 2 && searchResp.Result [k].IbSegCount == 2) {
						filtered.Add (searchResp.Result [k]);
					}
				}

				else if (selected_filter == "2")
				{
					if (searchResp.Result [k].ObSegCount== 3 && searchResp.Result [k].IbSegCount == 3) {
						filtered.Add (searchResp.Result [k]);
					}
				}
				else if (selected_filter == "3")
				{
					if (searchResp.Result [k].ObSegCount >= 4 && searchResp.Result [k].IbSegCount >= 4) {
						filtered.Add (searchResp.Result [k]);
					}
				}

			}

			GlobalVariables.Resp = filtered;



			ListView listView = FindViewById<ListView> (Resource.Id.flight_return_resultlist);
			listAdapter = new FlightCustomReturnTripResult (this);
			listView.Adapter = listAdapter;
		}


	}
}
