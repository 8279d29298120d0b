/*
 * Fetches fare rules for the globally selected flight result and shows them in an alert dialog
 * over the passenger screen that asked for them. The constructor turns the result's fare basis
 * entries into one WSFareRule per sector, paired by position with the result's segments. It
 * authenticates with either an account code or a site name, then starts an asynchronous
 * GetFareRule call behind a progress dialog. When the call completes, HandleBaGetFareRuleCompleted
 * dismisses that dialog and has FareResult build and show the rule text on the UI thread of the
 * activity passed in. A failure while handling the result is reported to the audit service and
 * logged.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using selteDor.App_Code;
using selteDor.LorraLor;
using Android.OS;
using Android.Widget;
using Android.Util;
using Android.Views;

namespace selteDor.Activities.Flight
{
    class FareRule
    {
        /// <summary>
        /// Shown by the constructor and dismissed when the fare rule call completes.
        /// </summary>
        ProgressDialog dialog;
        /// <summary>
        /// At most one of fp and fpd is set, depending on which activity type the constructor
        /// received; the other stays null.
        /// </summary>
        private FlightPaxReview fp;
        private FlightPassengerDetail fpd;
        /// <summary>
        /// Caller passed to the constructor; its runtime type picks the activity used for dialogs
        /// and UI-thread work.
        /// </summary>
        private object _obj;
        /// <summary>
        /// Set to true when the response arrives and again when the fare rule dialog's Ok is
        /// pressed.
        /// </summary>
        bool canClickFareRule;
        public FareRule(object obj)
        {
            WSResult Result = GlobalVariables.fSelectedResult;
            // The fare basis entries are joined with commas and split again, so an entry that
            // itself holds commas yields several sectors; for example {"AB-X1", "AB-Y2"} becomes
            // "AB-X1,AB-Y2" and then two sectors.
            string jnBasis = string.Empty;
            for (int i = 0; i < Result.FareBasis.Length; i++)
            {
                if ((i + 1) != Result.FareBasis.Length)
                    jnBasis = jnBasis + Result.FareBasis[i] + ",";
                else
                    jnBasis = jnBasis + Result.FareBasis[i];
            }
            String[] Sectors = jnBasis.Split(new Char[] { ',' });

            BookingAPI bApi = new BookingAPI();
            // Authenticates by account code when the global flag is set, otherwise by site name;
            // only one of the two is filled.
            AuthenticationData au = new AuthenticationData();
            if (GlobalVariables.useAccountCode)
                au.AccountCode = GlobalVariables.accountCode;
            else
                au.SiteName = GlobalVariables.siteName;
            bApi.AuthenticationDataValue = au;

            WSFareRuleRequest fReq = new WSFareRuleRequest();
            fReq.FareRules = new WSFareRule[Sectors.Length];
            WSSegment[] segs = GlobalVariables.fSelectedResult.Segment;
            // Sector i is paired with segment i, so the result needs at least as many segments as
            // sectors or the indexing throws.
            for (int i = 0; i < Sectors.Length; i++)
            {

                fReq.FareRules[i] = new WSFareRule();
                // The airline is the first two characters of the sector string, which must
                // therefore be at least two characters long.
                fReq.FareRules[i].Airline = Sectors[i].Substring(0, 2);
                fReq.FareRules[i].Origin = segs[i].Origin.AirportCode;
                fReq.FareRules[i].Destination = segs[i].Destination.AirportCode;
                Log.Debug("Line 222", i.ToString());
                // For AirArabia only the text after the last '-' is sent as the fare basis code,
                // so "AB-CD-EF12" sends "EF12"; other sources send the whole sector string.
                if ((BookingSource)Enum.Parse(typeof(BookingSource), Result.Source.ToString(), true) == BookingSource.AirArabia)
                {
                    String[] basisParts = Sectors[i].Split(new Char[] { '-' });
                    fReq.FareRules[i].FareBasisCode = basisParts[basisParts.Length - 1];
                }
                else
                    fReq.FareRules[i].FareBasisCode = Sectors[i];
                // Source is set here and then overwritten below: TBOAir results use
                // TboAirBookingSourceId, parsed case-insensitively into a BookingSource, while
                // other results keep their own source.
                fReq.FareRules[i].Source = (BookingSource)Enum.Parse(typeof(BookingSource), Result.Source.ToString(), true);
                if (Result.Source != BookingSource.TBOAir)
                {
                    fReq.FareRules[i].Source = (BookingSource)Enum.Parse(typeof(BookingSource), Result.Source.ToString(), true);
                }
                else
                {
                    fReq.FareRules[i].Source = (BookingSource)Enum.Parse(typeof(BookingSource), Result.TboAirBookingSourceId.ToString(), true);
                }
                // Both dates come from the segment's departure time.
                fReq.FareRules[i].DepartureDate = segs[i].DepTIme;
                fReq.FareRules[i].ReturnDate = segs[i].DepTIme;

                // These arrays cover every segment, not just sector i, and are rebuilt with the
                // same contents on each pass, so the request carries all flight numbers and fare
                // classes in segment order.
                String[] fltNo = new string[segs.Length];
                String[] fClass = new string[segs.Length];
                String[] orgn = new string[segs.Length];
                String[] dstn = new string[segs.Length];
                for (int j1 = 0; j1 < segs.Length; j1++)
                {
                    fltNo[j1] = segs[j1].FlightNumber;
                    fClass[j1] = segs[j1].FareClass;
                    orgn[j1] = segs[j1].Origin.AirportCode;
                    dstn[j1] = segs[j1].Destination.AirportCode;
                }
                fReq.FlightNo = fltNo;
                fReq.BookingClass = fClass;
            }

            // The handler is attached before the asynchronous call starts, so the completion event
            // has a subscriber whenever it fires.
            bApi.GetFareRuleCompleted += new GetFareRuleCompletedEventHandler(HandleBaGetFareRuleCompleted);
            // TBOAir calls pass the result's session id; other sources pass an empty one.
            if (Result.Source == BookingSource.TBOAir)
                bApi.GetFareRuleAsync(fReq, Result.TboAirSessionId);
            else
                bApi.GetFareRuleAsync(fReq, string.Empty);
            _obj = obj;
            // The progress dialog is shown on whichever activity was passed in; an obj of any
            // other type gets no dialog.
            if (obj is FlightPaxReview)
            {
                fp = obj as FlightPaxReview;
                dialog = ProgressDialog.Show(fp, "", "Loading Fare Rule.Please wait...", true);
            }
            else if (obj is FlightPassengerDetail)
            {
                fpd = obj as FlightPassengerDetail;
                dialog = ProgressDialog.Show(fpd, "", "Loading Fare Rule.Please wait...", true);
            }
        }
        protected void HandleBaGetFareRuleCompleted(object sender, GetFareRuleCompletedEventArgs args)
        {
            // Dismissed before any result handling, so the progress dialog also closes on error or
            // cancellation.
            dialog.Dismiss();
            try
            {
                canClickFareRule = true;
                if (_obj is FlightPaxReview)
                {
                    string message = null;
                    // FareResult builds an AlertDialog, so it is run through RunOnUiThread of the
                    // activity that requested the rules.
                    fp.RunOnUiThread(() =>
                    {
                        message = FareResult(args);
                    });
                }
                else if (_obj is FlightPassengerDetail)
                {
                    string message = null;
                    fpd.RunOnUiThread(() =>
                    {
                        message = FareResult(args);
                    });
                }
              
            }
            catch (Exception ex)
            {
                // A failure while handling the response is reported to the audit web service as a
                // high-severity Search event carrying the agency name, message and stack trace,
                // then written to the debug log.
                selteDor.LorraLor.AuthenticationData AuthenticateData = new LorraLor.AuthenticationData();
                LorraLor.BookingAPI bookingwebService = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode == true)
                    AuthenticateData.AccountCode = GlobalVariables.accountCode;
                else
                    AuthenticateData.SiteName = GlobalVariables.siteName;
                bookingwebService.AuthenticationDataValue = AuthenticateData;
                LorraLor.WSAuditMobileRequest mobileData = new LorraLor.WSAuditMobileRequest();
                mobileData.EVType = LorraLor.EventType.Search;
                mobileData.EVSeverity = LorraLor.Severity.High;
                mobileData.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                mobileData.UserId = 0;
                mobileData.DeviceId = GlobalVariables.deviceId;
                mobileData.MobileType = LorraLor.BookingTypeId.Android;
                bookingwebService.AuditMobile(mobileData);

                Log.Debug("Fare Rules Error", ex.ToString());
            }

        }


        /// <summary>
        /// Builds the fare rule text and shows it in a dialog; returns an empty string and shows
        /// nothing when the call failed, was cancelled or returned no result.
        /// </summary>
        private String FareResult(GetFareRuleCompletedEventArgs args)
        {
            String fareRule = string.Empty;
            if (args.Error == null && !args.Cancelled && args.Result != null)
            {
                WSFareRuleResponse Resp = new WSFareRuleResponse();
                Resp = args.Result;
                fareRule = string.Empty;

                // Each returned rule adds a block: "Airline  (Origin-Destination)", a dotted line,
                // then the detail with every "<br/>" turned into a newline, or " No fare found. "
                // when the detail is null or empty, then a dashed line and a blank line.
                for (int j = 0; j < Resp.FareRules.Length; j++)
                {
                    fareRule = fareRule + Resp.FareRules[j].Airline + "  (" + Resp.FareRules[j].Origin + "-" + Resp.FareRules[j].Destination + ")";
                    fareRule += "\n.................................";
                    if (string.IsNullOrEmpty(Resp.FareRules[j].FareRuleDetail))
                        fareRule += "\n No fare found. ";
                    else
                        fareRule = fareRule + "\n" + Resp.FareRules[j].FareRuleDetail.Replace("<br/>","\n");
                    fareRule += "\n-------------------------------\n\n";
                    Log.Debug("Line 296", Resp.Status.Description.ToString());

                }
                Log.Debug("Line 276", fareRule);
                if (_obj is FlightPaxReview)
                {
                    // Ok sets canClickFareRule again; a FlightPaxReview caller owns the dialog
                    // through fp.
                    new AlertDialog.Builder(fp).SetTitle("Fare Rule").SetMessage(fareRule).SetNeutralButton("Ok", (c, e) =>
                    {
                        canClickFareRule = true;
                    }).Show();
                }
                else
                {
                    // Any caller that is not a FlightPaxReview is shown the dialog through fpd.
                    new AlertDialog.Builder(fpd).SetTitle("Fare Rule").SetMessage(fareRule).SetNeutralButton("Ok", (c, e) =>
                    {
                        canClickFareRule = true;
                    }).Show();
                }
            }
            return fareRule;
        }
    }
}
