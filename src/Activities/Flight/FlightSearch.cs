/*
 * Builds an Android flight search form and sends it to the booking web service. The form collects
 * origin and destination, a departure date and an optional return date, passenger counts and cabin
 * class. City pickers report back through OnActivityResult and the shared
 * GlobalVariables.selectedCity string. Date pickers write both the DateTime fields and formatted
 * date strings in GlobalVariables, and the search reads those strings back. btnSearch_Click builds
 * and validates a request, then starts an asynchronous search guarded by CanClick.
 * ba_SearchCompleted stores the reply in GlobalVariables and opens the one-way or return results
 * screen. Dialogs are created through ShowDialog ids and OnCreateDialog.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.LorraLor;
using Android.Graphics;
using selteDor.Activities.CustomerCare;

namespace selteDor.Activities.Flight
{
    [Android.App.Activity(Label = "Flight Search")]
    public class FlightSearch : Activity, View.IOnFocusChangeListener
    {
       /// <summary>
       /// Dialog ids passed to ShowDialog and matched in OnCreateDialog. Each must stay distinct,
       /// because Android builds one dialog per id and reuses it on later ShowDialog calls.
       /// </summary>
       const int DATE_DIALOG_ID = 0;
       const int PLEASEWAIT_DIALOG_ID = 1;
       const int VALIDATION_DIALOG_ID = 2;
       const int Return_DATE_DIALOG_ID = 3;
        const int INTERNET_DIALOG_ID=4;
        const int NO_RESULT_ID=5;
        const int DATE_DIALOG_ID_2 = 6;
         /// <summary>
         /// The request being built. OnCreate seeds it from GlobalVariables.searchRequest and
         /// btnSearch_Click replaces it with a fresh one. validateRequest reads this field, so it
         /// must be assigned before validation runs.
         /// </summary>
         WSSearchRequest request;
        public String cityName;
        DateTime dateReturn;
        Spinner Adult_Count, Child_Count, Infant_Count, Class_Type;
        /// <summary>
        /// Airport codes sent as Origin and Destination. They are set from the configured defaults
        /// in OnCreate and overwritten in OnActivityResult when the user picks a city.
        /// </summary>
        private string destination;
        private string origin;
        Button Return, OneWayBtn;
        ProgressDialog dialog;
        TextView Dep, Arr;
        TextView dateDisplay, returnDateDisplay;
        DateTime date;
        ImageButton pickReturnDate;
        TextView CheckInDay, CheckOutDay;
        ImageButton PickDate;
        TextView CheckOut;
        /// <summary>
        /// Blocks overlapping searches. It is cleared when a search starts and set again on every
        /// path that ends one: validation failure, no connection, or the service callback.
        /// </summary>
        private bool CanClick = true;
        Button ToCity;
        Button FromCity;
        /// <summary>
        /// Comma-separated parts of the default origin and destination. Only index 0 (the shown
        /// name) and index 2 (the code source) are read.
        /// </summary>
        String[] depStr;
        String[] arrStr;
        private string errorMsg = string.Empty;
      
        protected override void OnCreate(Bundle bundle)
        {
          
            base.OnCreate(bundle);
            // RequestWindowFeature must run before SetContentView. Its result decides whether the
            // custom title, and the views looked up in that branch, are set up.
            bool isTitleSupported = base.RequestWindowFeature(WindowFeatures.CustomTitle);
            GlobalVariables.activities.Add(this);
            SetContentView(Resource.Layout.FlightSearch);
            
           
            
         // A fresh start, or a recreation (e.g. a rotation) while the agency's settings are still
         // loaded, builds the screen. A restore into a new process, where they are gone, wires
         // nothing up, and pressing OK on the alert ends the whole process.
         if (bundle == null || GlobalVariables.ots != null)
           {
               // The header buttons and most of the form's views are looked up only when the
               // custom title feature was granted.
               if (isTitleSupported)
               {
                   Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Title);
                   Button btnBackHome = FindViewById<Button>(Resource.Id.btnPBackHome);
                   Button btnHelp = FindViewById<Button>(Resource.Id.btnPhelp);
                   returnDateDisplay = FindViewById<TextView>(Resource.Id.datedisplay);
                   returnDateDisplay.Visibility = ViewStates.Invisible;
                   dateDisplay = FindViewById<TextView>(Resource.Id.dateDisplay);
                   PickDate = FindViewById<ImageButton>(Resource.Id.PickDate);
                   pickReturnDate = FindViewById<ImageButton>(Resource.Id.pickDate);
                   pickReturnDate.Visibility = ViewStates.Invisible;
                   CheckInDay = FindViewById<TextView>(Resource.Id.CheckInDay);
                   CheckOutDay = FindViewById<TextView>(Resource.Id.CheckOutDay);
                   CheckOutDay.Visibility = ViewStates.Invisible;
                   CheckOut = FindViewById<TextView>(Resource.Id.CheckOut);
                   CheckOut.Visibility = ViewStates.Invisible;
                   Dep = FindViewById<TextView>(Resource.Id.txtDepOrgin);
                   Arr = FindViewById<TextView>(Resource.Id.txtDepDest);
                   // Every fresh screen starts as one-way, which matches the return-date views
                   // hidden just above.
                   selteDor.App_Code.GlobalVariables.searchType = selteDor.LorraLor.SearchType.OneWay;
                   if (selteDor.App_Code.GlobalVariables.DefaultSource != null && selteDor.App_Code.GlobalVariables.DefaultSource != "")
                   { depStr = selteDor.App_Code.GlobalVariables.DefaultSource.Split(','); }
                   if (selteDor.App_Code.GlobalVariables.DefaultDest != null && selteDor.App_Code.GlobalVariables.DefaultDest != null)
                   { arrStr = selteDor.App_Code.GlobalVariables.DefaultDest.Split(','); }



                   // Spinner items are strings that are parsed back to int at search time: adults
                   // 1 to 4, children and infants 0 to 4. The first item is the initial selection,
                   // so an untouched form searches for one adult.
                   Adult_Count = FindViewById<Spinner>(Resource.Id.CountAdult);
                   var Adult_Count_List = new string[] {"1","2","3","4" };
                   var Adult_Count_Adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerItem, Adult_Count_List);
                   Adult_Count_Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                   Adult_Count.Adapter = Adult_Count_Adapter;


                   Child_Count = FindViewById<Spinner>(Resource.Id.CountChilds);
                   var Child_Count_List = new string[] {"0","1","2","3","4"};
                   var Child_Count_Adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerItem, Child_Count_List);
                   Child_Count_Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                   Child_Count.Adapter = Child_Count_Adapter;


                   Infant_Count = FindViewById<Spinner>(Resource.Id.CountInfant);
                   var Infant_Count_List = new string[] {"0","1","2","3","4"};
                   var Infant_Count_Adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerItem, Infant_Count_List);
                   Infant_Count_Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                   Infant_Count.Adapter = Infant_Count_Adapter;


                   // These labels are turned into CabinClass with Enum.Parse at search time, so
                   // each must match an enum member name exactly, including case.
                   Class_Type = FindViewById<Spinner>(Resource.Id.ClassType);
                   var Class_Type_List = new string[] {"Economy","Business","First"};
                   var Class_Type_Adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinnerItem, Class_Type_List);
                   Class_Type_Adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                   Class_Type.Adapter = Class_Type_Adapter;



//*********************************Header Part Start**********************************
                   btnBackHome.Click += delegate
                                              {
                                                  // Both header buttons open another screen with a
                                                  // right-slide transition. This activity is not
                                                  // finished, so Back returns to the form.
                                                  Intent i = new Intent(this, typeof (TravelForceLiveMainPage));
                                                  StartActivity(i);
                                                  OverridePendingTransition(Resource.Drawable.right_slide_in,
                                                                     Resource.Drawable.right_slide_out);
                                              };
                   btnHelp.Click += delegate
                   {
                       Intent i = new Intent(this, typeof(Help));
                       StartActivity(i);
                       OverridePendingTransition(Resource.Drawable.right_slide_in,
                                          Resource.Drawable.right_slide_out);
                   };
                   //*********************************Header Part End**********************************

               }
               //*********************************Flight Search Start**********************************

               FromCity = FindViewById<Button>(Resource.Id.btnFromCity);
               ToCity = FindViewById<Button>(Resource.Id.btnToCity);
               // A locked origin is greyed out, made unfocusable and unclickable, and gets no
               // click handler below. The configured default origin is then the only one a search
               // can use.
               if (selteDor.App_Code.GlobalVariables.OriginDisable)
               {
                   FromCity.SetBackgroundResource(Resource.Drawable.DisabledCity);
                   FromCity.SetTextColor(Color.Black);
                   FromCity.SetHintTextColor(Color.Black);
                   Dep.SetHintTextColor(Color.Black);
                   FromCity.Focusable = false;
                   FromCity.Clickable = false;
               }
               else
               {
                   FromCity.SetTextColor(Color.White);
                   FromCity.SetHintTextColor(Color.White);
                   FromCity.Focusable = true;
                   FromCity.Clickable = true;
               }
               // The default's first part becomes the label hint. Three characters from index 1 of
               // its third part become the code: a third part of "(ABC)" gives "ABC". The default
               // needs at least three parts, and the third needs at least four characters.
               if (selteDor.App_Code.GlobalVariables.DefaultSource != null && selteDor.App_Code.GlobalVariables.DefaultSource != "")
               { Dep.Hint = depStr[0];
                   FromCity.Hint = depStr[2].Substring(1,3);
                   origin=depStr[2].Substring(1,3);
               }
               if (selteDor.App_Code.GlobalVariables.DefaultDest != null && selteDor.App_Code.GlobalVariables.DefaultDest != "")
               {
                   Arr.Hint = arrStr[0];
                   ToCity.Hint = arrStr[2].Substring(1,3);
                   destination = arrStr[2].Substring(1, 3);
               }
               if (!selteDor.App_Code.GlobalVariables.OriginDisable)
               {
                   FromCity.Click += delegate
                   {
                       // The origin picker returns with request code 1 and the destination picker
                       // with 2; OnActivityResult uses these codes to decide which field to fill.
                       // ClearTop brings an existing picker in the task to the top and closes the
                       // activities above it.
                       Intent i = new Intent(this, typeof(FlightCitySearch));i.PutExtra("key", "good");
                       i.SetFlags(Android.Content.ActivityFlags.ClearTop);
                       StartActivityForResult(i,1);
                       OverridePendingTransition(Resource.Drawable.right_slide_in,
                      Resource.Drawable.right_slide_out);
                   };
               }
               ToCity.Click += delegate
               {
                   Intent i = new Intent(this, typeof(FlightCitySearch));
                   i.SetFlags(Android.Content.ActivityFlags.ClearTop);
                   StartActivityForResult(i,2);
                   OverridePendingTransition(Resource.Drawable.right_slide_in,
                  Resource.Drawable.right_slide_out);
               };
               request = GlobalVariables.searchRequest;

               PickDate.Click += delegate
               {
                   ShowDialog(DATE_DIALOG_ID);
               };
               pickReturnDate.Click += delegate
               {
                   ShowDialog(DATE_DIALOG_ID_2);
               };
               // The earliest allowed departure is today plus GlobalVariables.DateDays; with
               // DateDays of 2, the form opens two days ahead. The return date starts equal to it.
               // Both displays and both shared date strings are filled before any picker is used.
               date = DateTime.Today.AddDays(selteDor.App_Code.GlobalVariables.DateDays);
               UpdateDisplayCheckIn();
               dateReturn = date;
               UpdateDisplayCheckOut();

               //Call Search Button
               Button btnCall = FindViewById<Button>(Resource.Id.btnCall);
               btnCall.Click += new EventHandler(btnSearch_Click);

               Return = FindViewById<Button>(Resource.Id.btnReturn);

               Return.Click += new EventHandler(btnReturn_Click);

               OneWayBtn = FindViewById<Button>(Resource.Id.btnOneWay);

               OneWayBtn.Click += new EventHandler(OneWayBtn_Click);

             
               //*********************************Flight Search End************************************
           }
         else
         {
             new AlertDialog.Builder(this)
              .SetTitle("Alert")
              .SetMessage("Please check internet connection")
             .SetNeutralButton("OK", (sender, args) =>
             {
                 Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                 this.Finish();
             })
              .Show();
         }
            
        }
       /// <summary>
       /// Writes the departure date as "ddd dd MMM yyyy" to GlobalVariables.currentDate1, which
       /// btnSearch_Click parses back. It shows the first three letters of the weekday name above
       /// the month abbreviation, and the day number in its own view.
       /// </summary>
       private void UpdateDisplayCheckIn()
        {
            GlobalVariables.currentDate1 = date.ToString("ddd dd MMM yyyy");
            CheckInDay.Text = date.DayOfWeek.ToString().Substring(0, 3) + "\r\n" + date.ToString("MMM");
              dateDisplay.Text = date.Day.ToString();
        }
        /// <summary>
        /// Mirrors UpdateDisplayCheckIn for the return date, feeding GlobalVariables.currentDate2,
        /// which the search reads only for return trips.
        /// </summary>
        private void UpdateDisplayCheckOut()
        {
            GlobalVariables.currentDate2 = dateReturn.ToString("ddd dd MMM yyyy");
            CheckOutDay.Text =dateReturn.DayOfWeek.ToString().Substring(0, 3)+"\r\n"+ dateReturn.ToString("MMM");
            returnDateDisplay.Text = dateReturn.Day.ToString();
        }
       /// <summary>
       /// Each picker writes its own date field (departure: date, return: dateReturn) and the
       /// string the search reads.
       /// </summary>
       private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDisplayCheckIn();
        }
       private void OnReturnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
       {
           dateReturn = e.Date;
           UpdateDisplayCheckOut();
       }
       
      
       
        /// <summary>
        /// Checks the built request and stops at the first failed rule, leaving its message in
        /// errorMsg for the validation dialog. It returns true only when every rule passes.
        /// Example: one adult with two infants fails the last rule.
        /// </summary>
        private bool validateRequest()
        {
            var retVal = true;
            errorMsg = string.Empty;

            // Two unset codes compare equal because both are null, so a search with no chosen city
            // and no default fails here.
            if (request.Origin == request.Destination)
            {
                retVal = false;
                errorMsg = "Origin and Destination should be different.";
            }
            else if (selteDor.App_Code.GlobalVariables.searchType == selteDor.LorraLor.SearchType.Return && (request.DepartureDate > request.ReturnDate))
            {
                retVal = false;
                errorMsg = "Return date can't be less than Departure date.";
            }
            else if (request.DepartureDate < DateTime.Today.AddDays(selteDor.App_Code.GlobalVariables.DateDays))
            {
                retVal = false;
                errorMsg = "Departure date can't be less than " + DateTime.Today.AddDays(selteDor.App_Code.GlobalVariables.DateDays).ToString("dd MMM yyyy") + ".";
            }
            else if (request.InfantCount > request.AdultCount)
            {
                retVal = false;
                errorMsg = "Number of infants can't be greater than number of adults.";
            }

            return retVal;
        }

        private void UpdateDisplay()
        {
            dateDisplay.Text = date.ToString("d");
        }

       
        /// <summary>
        /// Switches to return mode. It highlights this button and stores SearchType.Return in the
        /// shared search type read by btnSearch_Click, validateRequest and ba_SearchCompleted. It
        /// also shows the return-date views. OneWayBtn_Click does the exact reverse.
        /// </summary>
        protected void btnReturn_Click(object sender, EventArgs args)
        {
            Return.SetBackgroundResource(Resource.Drawable.button_active);
            Return.SetTextColor(Color.White);
            OneWayBtn.SetTextColor(Color.Black);
            OneWayBtn.SetBackgroundResource(Resource.Drawable.button_deactive);
            selteDor.App_Code.GlobalVariables.searchType = selteDor.LorraLor.SearchType.Return;
            returnDateDisplay.Visibility  = Android.Views.ViewStates.Visible;
            pickReturnDate.Visibility =Android.Views.ViewStates.Visible;
            CheckOutDay.Visibility = Android.Views.ViewStates.Visible;
            CheckOut.Visibility = Android.Views.ViewStates.Visible;
           

        }

        /// <summary>
        /// Swaps the view's background between the hover and normal drawables as it gains or loses
        /// focus.
        /// </summary>
        public void OnFocusChange(View v, bool focus)
        {
                if (focus)
                { v.SetBackgroundResource(Resource.Drawable.button_input_hover); }
                else
                { v.SetBackgroundResource(Resource.Drawable.button_input_normal); }
        }
        
        protected void OneWayBtn_Click(object sender, EventArgs args)
        {
            Return.SetBackgroundResource(Resource.Drawable.button_deactive);
            Return.SetTextColor(Color.Black);
            OneWayBtn.SetTextColor(Color.White);
            OneWayBtn.SetBackgroundResource(Resource.Drawable.button_active);
            selteDor.App_Code.GlobalVariables.searchType = selteDor.LorraLor.SearchType.OneWay;
            returnDateDisplay.Visibility = Android.Views.ViewStates.Invisible;
            pickReturnDate.Visibility = Android.Views.ViewStates.Invisible;
            CheckOutDay.Visibility = Android.Views.ViewStates.Invisible;
            CheckOut.Visibility = Android.Views.ViewStates.Invisible;
        }

        /// <summary>
        /// Builds, stores and validates a request from the form and, if it is valid, starts the
        /// asynchronous search. ba_SearchCompleted handles the reply.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs args)
        {
            if (CanClick)
            {
                CanClick = false;
                // Without a connection nothing is built: the internet dialog is shown and the
                // button is unlocked.
                if (GlobalVariables.checkInternetConnection(this))
                {
                    request = new WSSearchRequest();
                    // Spinner strings convert directly, for example "2" gives 2. Each count is
                    // also copied into GlobalVariables.
                    request.AdultCount = Convert.ToInt32(Adult_Count.SelectedItem.ToString());
                    GlobalVariables.adultCount = request.AdultCount;

                    request.ChildCount = Convert.ToInt32(Child_Count.SelectedItem.ToString());
                    GlobalVariables.childCount = request.ChildCount; 

                    request.InfantCount = Convert.ToInt32(Infant_Count.SelectedItem.ToString());
                    GlobalVariables.infantCount = request.InfantCount;

                    // Dates come from the formatted strings in GlobalVariables, so the value
                    // parsed here is whatever UpdateDisplayCheckIn or UpdateDisplayCheckOut last
                    // wrote. ReturnDate is set only for return trips; otherwise it keeps the new
                    // request's default.
                    request.DepartureDate = Convert.ToDateTime(GlobalVariables.currentDate1);

                    request.CabinClass = (CabinClass)Enum.Parse(typeof(CabinClass), Class_Type.SelectedItem.ToString());
                    if (GlobalVariables.searchType.Equals(selteDor.LorraLor.SearchType.Return))
                        request.ReturnDate = Convert.ToDateTime(GlobalVariables.currentDate2);
                    // Joins the blockedAirline entries with commas and drops the trailing one: for
                    // entries X and Y the loop builds "X,Y," and Substring leaves "X,Y". With an
                    // empty array, PreferredCarrier stays unset.
                    if (GlobalVariables.blockedAirline.Length > 0)
                    {
                        string airLine = string.Empty;
                        for (int i = 0; i < GlobalVariables.blockedAirline.Length; i++)
                        {
                            airLine = airLine + (GlobalVariables.blockedAirline[i]).ToString() + ',';
                        }
                        request.PreferredCarrier = airLine.Substring(0, airLine.Length - 1);
                    }
                    request.Destination = destination;
                    request.Origin = origin;
                    request.Type = GlobalVariables.searchType;
                    // The request is stored globally before validation, so even a rejected request
                    // replaces the stored one.
                    GlobalVariables.searchRequest = request;


                    if (validateRequest())
                    {
                        // The wait dialog is shown before SearchAsync so that the dialog field is
                        // set when ba_SearchCompleted dismisses it. It is not cancelable, so the
                        // user waits for the reply.
                        ShowDialog(PLEASEWAIT_DIALOG_ID);
                        var service = new selteDor.LorraLor.BookingAPI();
                        selteDor.LorraLor.AuthenticationData data = new selteDor.LorraLor.AuthenticationData();
                        // Authenticates with either the account code or the site name, never both.
                        // The catch block in ba_SearchCompleted builds the same credentials for
                        // its audit call.
                        if (selteDor.App_Code.GlobalVariables.useAccountCode)
                        {
                            data.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
                        }
                        else
                        {
                            data.SiteName = selteDor.App_Code.GlobalVariables.siteName;
                        }
                        service.AuthenticationDataValue = data;
                        // A new BookingAPI is created for each search, so the handler is attached
                        // once to its own service object.
                        service.SearchCompleted += new SearchCompletedEventHandler(ba_SearchCompleted);
                        service.SearchAsync(request);
                    }
                    else
                    {
                        ShowDialog(VALIDATION_DIALOG_ID);
                        CanClick = true;
                       
                    }
                }
                else
                {
                    ShowDialog(INTERNET_DIALOG_ID);
                    CanClick = true;
                }
            }
        }
        /// <summary>
        /// Runs when the search reply arrives. It closes the wait dialog, unlocks the button and
        /// records the shown city names. Then it either stores the results and opens the results
        /// screen for the search type, or shows the no-result dialog.
        /// </summary>
        protected void ba_SearchCompleted(object sender, selteDor.LorraLor.SearchCompletedEventArgs args)
        {
            dialog.Dismiss();
            CanClick = true;
            // An empty label means the default city was kept, and its name exists only in the
            // hint, so the hint is used instead.
            if (Dep.Text == string.Empty || Dep.Text == "")
            { selteDor.App_Code.GlobalVariables.Depart = Dep.Hint.ToString(); } else { selteDor.App_Code.GlobalVariables.Depart = Dep.Text.ToString(); }
            if (Arr.Text == string.Empty || Arr.Text == "")
            { selteDor.App_Code.GlobalVariables.Arrive = Arr.Hint.ToString(); } else { selteDor.App_Code.GlobalVariables.Arrive = Arr.Text.ToString(); }
            try
            {
                // A null result array counts as no result. Otherwise the whole response and the
                // session id go into GlobalVariables, and each result is appended to
                // GlobalVariables.Resp.
                if (args.Result.Result != null)
                {
                    GlobalVariables.response = args.Result;
                    for (int i = 0; i < args.Result.Result.Length; i++)
                    {
                        GlobalVariables.Resp.Add(args.Result.Result[i]);
                    }
                    GlobalVariables.FlightSessionId = args.Result.SessionId.ToString();
                    // Return searches open FlightReturnTripResult, and one-way searches open
                    // FlightSearchResult.
                    if (GlobalVariables.searchType == selteDor.LorraLor.SearchType.Return)
                    {
                        Intent i = new Intent(this, typeof(FlightReturnTripResult));
                        i.SetFlags(Android.Content.ActivityFlags.ClearTop);
                        StartActivity(i);
                        OverridePendingTransition(Resource.Drawable.right_slide_in,
                                               Resource.Drawable.right_slide_out);
                    }
                    else
                    {
                        Intent i = new Intent(this, typeof(FlightSearchResult));
                        i.SetFlags(Android.Content.ActivityFlags.ClearTop);
                        StartActivity(i);
                        OverridePendingTransition(Resource.Drawable.right_slide_in,
                                               Resource.Drawable.right_slide_out);
                    }
                   
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        ShowDialog(NO_RESULT_ID);
                    });

                }
            }
            catch (Exception ex)
            {
                // Any exception thrown while reading or using the reply lands here. It is sent to
                // AuditMobile as a low-severity search event carrying the agency name, message and
                // stack trace. The user then sees the same dialog as for an empty reply.
                AuthenticationData data = new AuthenticationData();
                BookingAPI serviceData = new BookingAPI();
                if (selteDor.App_Code.GlobalVariables.useAccountCode)
                {
                    data.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
                }
                else
                {
                    data.SiteName = selteDor.App_Code.GlobalVariables.siteName;
                }
                serviceData.AuthenticationDataValue = data;

                // This local request shadows the request field, so the search request itself is
                // left untouched.
                LorraLor.WSAuditMobileRequest request = new WSAuditMobileRequest();
                request.EVType = LorraLor.EventType.Search;
                request.EVSeverity = LorraLor.Severity.Low;
                request.Details = "Error Message : (" + selteDor.App_Code.GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                request.UserId = 0;
                request.DeviceId = selteDor.App_Code.GlobalVariables.DeviceID(this);
                request.MobileType = LorraLor.BookingTypeId.Android;

                // AuditMobile is the synchronous call, so the dialog below waits for it. A failed
                // audit call is ignored so that the dialog is still shown.
                try
                {
                    serviceData.AuditMobile(request);
                }
                catch (Exception)
                {
                }

                RunOnUiThread(() =>
                {
                    ShowDialog(NO_RESULT_ID);
                });

            }



        }
        /// <summary>
        /// Builds each dialog the first time its id is shown. Android keeps it for later ShowDialog
        /// calls until RemoveDialog is called, so anything set here stays until then.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                 case DATE_DIALOG_ID:
                    {
                       
                        
                         // DatePickerDialog takes a zero-based month, hence Month - 1: a date in
                         // March (Month 3) passes 2. The picker starts from the value of date at
                         // the moment the dialog is first built.
                         return new DatePickerDialog(this, OnDateSet, date.Year, date.Month - 1, date.Day);
                    }
                 case PLEASEWAIT_DIALOG_ID:

                     dialog = new ProgressDialog(this);
                        dialog.SetMessage("Please wait while loading data");
                        dialog.Indeterminate = true;
                        dialog.SetCancelable(false);
                        return dialog;
                    // The validation dialog removes itself on OK, so the next failure builds a new
                    // dialog that shows the current errorMsg.
                    case VALIDATION_DIALOG_ID:
                        var builder = new AlertDialog.Builder(this);
                        builder.SetTitle("Error");
                        builder.SetMessage(errorMsg);
                        builder.SetPositiveButton("ok", (sender, args) =>
                        {
                            RemoveDialog(VALIDATION_DIALOG_ID);
                        });
                        return builder.Create();

                    // The OK handlers of these two dialogs are empty, so pressing the button only
                    // closes the dialog.
                    case INTERNET_DIALOG_ID:
                        var builder1 = new AlertDialog.Builder(this);
                        builder1.SetMessage("Please check your Internet Connection");
                        builder1.SetPositiveButton("ok", (sender, args) =>
                        {


                        });
                        return builder1.Create();
                    case NO_RESULT_ID:
                        var builder2 = new AlertDialog.Builder(this);
                        builder2.SetMessage("NO Result Found Try Different Search ");
                        builder2.SetPositiveButton("ok", (sender, args) =>
                        {


                        });
                        return builder2.Create();
                    case DATE_DIALOG_ID_2:
                        {
                            // The return picker also starts from the departure date held in date.
                            return new DatePickerDialog(this, OnReturnDateSet, date.Year, date.Month - 1, date.Day);
                        }


                default:
                        return dialog;
            }
        }
       



        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The stored entry is never read back. OnCreate only tests whether a bundle was
            // restored.
            base.OnSaveInstanceState(outState);
            outState.PutString("del", "dasd");
        }

       
        /// <summary>
        /// Receives the city chosen in FlightCitySearch through GlobalVariables.selectedCity, not
        /// through the result intent. Request code 1 fills the origin and 2 the destination.
        /// Nothing changes unless the result is Ok and the choice has more than two comma-separated
        /// parts.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent data)
        {
        
            base.OnActivityResult(requestCode, resultCode, data);
            // cityName is refreshed only when the shared text field's text is non-null; otherwise
            // it keeps its previous value.
            if (selteDor.App_Code.GlobalVariables.txtCity.Text != null)
            { cityName = selteDor.App_Code.GlobalVariables.selectedCity; }
            string[] cityParts = null;
            if (cityName != null)
            { cityParts = cityName.Split(','); }
            if (resultCode == Android.App.Result.Ok)
            {
                if (cityParts != null)
                {
                    if (cityParts.Length > 2)
                    {
                        switch (requestCode)
                        {
                            case 1:

                                // The code is the text between the first "(" and the next ")", and
                                // the shown name is the text before the first comma. For "Name,
                                // Country, (ABC)" this gives code "ABC" and name "Name". A choice
                                // without "(" throws at originByParen[1].
                                String[] originByParen = selteDor.App_Code.GlobalVariables.selectedCity.Split('(');
                                String[] originCodeParts = originByParen[1].Split(')');

                                selteDor.App_Code.GlobalVariables.displaycity = originCodeParts[0];
                                FromCity.Text = selteDor.App_Code.GlobalVariables.displaycity;
                                String[] originNameParts = selteDor.App_Code.GlobalVariables.selectedCity.Split(',');
                                Dep.Text = originNameParts[0];
                                origin = selteDor.App_Code.GlobalVariables.displaycity;
                                break;
                            case 2:
                                // The destination is parsed the same way, filling ToCity, Arr and
                                // destination.
                                String[] destByParen = selteDor.App_Code.GlobalVariables.selectedCity.Split('(');
                                String[] destCodeParts = destByParen[1].Split(')');

                                selteDor.App_Code.GlobalVariables.displaycity = destCodeParts[0];
                                ToCity.Text = selteDor.App_Code.GlobalVariables.displaycity;
                                String[] destNameParts = selteDor.App_Code.GlobalVariables.selectedCity.Split(',');
                                Arr.Text = destNameParts[0];
                                destination = selteDor.App_Code.GlobalVariables.displaycity;
                                break;
                        }
                    }
                }
            }
      
        }
    }
}
