/*
 * Asks the booking web service to reset a trip-account password for an email address. The reset
 * button checks the trimmed address, first for emptiness and then against a pattern, and only then
 * starts BookingAPI.ResetPasswordAsync. HandleResetPasswordCompleted shows the reply on the UI
 * thread. Status "01", an unknown code, and a failed or empty reply all lead back to MyTripTabs
 * once OK is pressed, while "02" keeps the user here. Exceptions in either path are reported
 * through AuditMobile with the agency name, message and stack trace, and are written to the debug
 * log.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using selteDor.LorraLor;
using selteDor.Activities.Flight;
using selteDor.Activities.CustomerCare;
using selteDor.App_Code;
namespace selteDor.Activities.TripTools.MyTrip
{
    [Activity(Label = "Forgot password")]
    class ForgotPasswordMyTrip : Activity
    {
        /// <summary>
        /// Registers the screen in GlobalVariables.activities, requests the custom title before
        /// SetContentView as Android requires, and wires the title buttons before the form.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
           
            Button bResetPassword, bGoBack;
            var customTitle = RequestWindowFeature(WindowFeatures.CustomTitle); // Request Custom title
            SetContentView(Resource.Layout.ForgotPassword);
            if (customTitle)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.WindowTitle);

                var bFlightHome = FindViewById<Button>(Resource.Id.bFlightHome);
                var bHelp = FindViewById<Button>(Resource.Id.bHelp);
                // Opens TravelForceLiveMainPage without finishing this screen, so this screen
                // stays beneath the one opened.
                bFlightHome.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);
                };
                bHelp.Click += delegate
                {
                    Intent intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);
                };

            }
            bResetPassword = FindViewById<Button>(Resource.Id.bRetriveTripMyTrip);
            bGoBack = FindViewById<Button>(Resource.Id.bGoBackRetrivePNRMyTrip);
            EditText email = FindViewById<EditText>(Resource.Id.etRetriveTripPNR);
            bResetPassword.Click += (sender1, e1) =>
                           {
                           
                               Boolean isValidEmail = false;
                               // Spaces at both ends are dropped before both checks, so a field
                               // holding only spaces counts as empty and gets the "Please enter
                               // email." alert.
                               String txtEmail = email.Text.Trim();
                               if (txtEmail == "")
                               {
                                   isValidEmail = false;
                                   new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Please enter email.").SetNeutralButton("OK", (object sender, DialogClickEventArgs args) =>
                                   {
                                   }).Show();

                               }
                               if (txtEmail != "")
                               {
                                   String expression = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
                                   System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(expression);
                                   if (regex.IsMatch(txtEmail))
                                   {
                                       isValidEmail = true;
                                   }
                                   else
                                   {
                                       isValidEmail = false;
                                       new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Enter a valid Email address.").SetNeutralButton("OK", (object sender, DialogClickEventArgs args) =>
                                       {
                                       }).Show();
                                   }
                               }
                               // True only for a non-empty address that matched; both alert paths
                               // leave it false, so no request is sent.
                               if (isValidEmail)
                               {
                                   AuthenticationData AuthenticationDataValue = new AuthenticationData();
                                   // A new BookingAPI is made on each tap, so each one carries
                                   // only the handler attached below for its own call.
                                   BookingAPI ws = new BookingAPI();
                                   try
                                   {
                                       #region If webservice method for forget password implemented
                                       // Like the audit paths below, this chooses between account
                                       // code and site name.
                                       if (GlobalVariables.useAccountCode)
                                       {
                                           AuthenticationDataValue.AccountCode = GlobalVariables.accountCode;
                                       }
                                       else
                                       {
                                           AuthenticationDataValue.SiteName = GlobalVariables.siteName;
                                       }
                                       ws.AuthenticationDataValue = AuthenticationDataValue;
                                       // The handler is attached before the call starts, so the
                                       // completion event has a listener whenever it fires.
                                       ws.ResetPasswordCompleted += new ResetPasswordCompletedEventHandler(HandleResetPasswordCompleted);
                                       // Sends the trimmed text that the check above accepted.
                                       ws.ResetPasswordAsync(txtEmail);
                                       #endregion
                                   }
                                   catch (Exception ex)
                                   {
                                       // Only exceptions thrown while starting the request reach
                                       // this block; the reply itself, failures included, arrives
                                       // in HandleResetPasswordCompleted. The audit reuses the
                                       // same BookingAPI with its authentication set again.
                                       if (GlobalVariables.useAccountCode)
                                       {
                                           AuthenticationDataValue.AccountCode = GlobalVariables.accountCode;
                                       }
                                       else
                                       {
                                           AuthenticationDataValue.SiteName = GlobalVariables.siteName;
                                       }
                                       ws.AuthenticationDataValue = AuthenticationDataValue;
                                       WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                                       // Filed as a Search event with Normal severity, with UserId
                                       // 0 and this device's id, whatever failed.
                                       wsAudit.EVType = EventType.Search;
                                       wsAudit.EVSeverity = Severity.Normal;
                                       wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                                       wsAudit.UserId = 0;
                                       wsAudit.DeviceId = GlobalVariables.deviceId;
                                       wsAudit.MobileType = BookingTypeId.Android;
                                       ws.AuditMobile(wsAudit);
                                       Android.Util.Log.Debug("Fare Rules Error", ex.ToString());
                                   }
                               }
                           };
            // Back returns to MyTripTabs. SetFlags replaces any flags with NoHistory, AddFlags
            // then adds ClearTop so screens above an existing MyTripTabs are closed, and Finish
            // removes this one.
            bGoBack.Click += delegate
            {
                Intent tabsIntent = new Intent(this, typeof(MyTripTabs));
                tabsIntent.SetFlags(ActivityFlags.NoHistory);
                tabsIntent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(tabsIntent);
                Finish();
            };

        }
        /// <summary>
        /// Runs when ResetPasswordAsync completes. The alerts are built inside RunOnUiThread
        /// because dialogs must be shown from the UI thread, and the completion may arrive on
        /// another thread.
        /// </summary>
        private void HandleResetPasswordCompleted(object sender, ResetPasswordCompletedEventArgs args)
        {
            try
            {
                // A failed or cancelled call is not read; it gets the same alert as a null result.
                RunOnUiThread(() =>
                {
                    if (args.Error == null && !args.Cancelled && args.Result != null)
                    {
                        // Status "01" shows that the new password was sent; the screen only moves
                        // on once OK is pressed.
                        if (args.Result.StatusCode == "01")
                        {
                            new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("New password has been sent to email id, please check").SetNeutralButton("OK", (object isender, DialogClickEventArgs iargs) =>
                            {
                                // Back to the trip tabs, as the other replies go.
                                Intent tabsIntent = new Intent(this, typeof(MyTripTabs));
                                tabsIntent.SetFlags(ActivityFlags.NoHistory);
                                tabsIntent.AddFlags(ActivityFlags.ClearTop);
                                StartActivity(tabsIntent);
                                Finish();
                            }).Show();

                        }
                        else if (args.Result.StatusCode == "02")
                        {
                            // On "02" the OK handler is empty, so the user stays on this screen
                            // and can correct the address.
                            new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Email id does not exists.").SetNeutralButton("OK", (object isender, DialogClickEventArgs iargs) =>
                            {
                            }).Show();

                        }
                        else
                        {

                            // Any other status code. Unlike the "01" path, this intent has no
                            // ClearTop but uses the slide transition.
                            new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Some technical error occured, Please try again.").SetNeutralButton("OK", (object isender, DialogClickEventArgs iargs) =>
                            {
                                Intent tabsIntent = new Intent(this, typeof(MyTripTabs));
                                tabsIntent.SetFlags(ActivityFlags.NoHistory);
                                StartActivity(tabsIntent);
                                OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);
                                Finish();
                            }).Show();

                        }
                    }
                    else
                    {
                        // A failed call or a null result is handled the same way as an unknown
                        // status code.
                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("An error Occured please try again latter.").SetNeutralButton("OK", (object isender, DialogClickEventArgs iargs) =>
                        {
                            Intent tabsIntent = new Intent(this, typeof(MyTripTabs));
                            tabsIntent.SetFlags(ActivityFlags.NoHistory);
                            StartActivity(tabsIntent);
                            OverridePendingTransition(Resource.Animation.FromRight, Resource.Animation.ToLeft);
                            Finish();
                        }).Show();
                    }
                });
            }
            catch (Exception ex)
            {
                // When the handler already runs on the UI thread, the lambda runs at once, so its
                // exceptions arrive here too; when it is posted from another thread, it runs
                // later, outside this try. A fresh BookingAPI carries the audit, with
                // authentication chosen as in the request.
                AuthenticationData AuthenticationDataValue = new AuthenticationData();
                BookingAPI AuditService = new BookingAPI();
                if (GlobalVariables.useAccountCode)
                {
                    AuthenticationDataValue.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    AuthenticationDataValue.SiteName = GlobalVariables.siteName;
                }
                AuditService.AuthenticationDataValue = AuthenticationDataValue;
                WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                wsAudit.EVType = EventType.Search;
                wsAudit.EVSeverity = Severity.Normal;
                wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsAudit.UserId = 0;
                wsAudit.DeviceId = GlobalVariables.deviceId;
                wsAudit.MobileType = BookingTypeId.Android;
                AuditService.AuditMobile(wsAudit);
                Android.Util.Log.Debug("Fare Rules Error", ex.ToString());  // Write detailed exception to LogCat.  

            }
        }

    }

}
