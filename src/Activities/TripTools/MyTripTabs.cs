/*
 * Runs a two-tab screen where a user either logs in with email and password to load their bookings
 * or signs up with an email address alone. Both paths check the input locally with the same email
 * pattern and then start an asynchronous BookingAPI call. Each call carries an AccountCode or a
 * SiteName chosen by GlobalVariables.useAccountCode. The progress dialog stored in the shared
 * dialog field is closed by the matching completion handler, which also picks the alert or the
 * next screen. When a call throws, the code files an audit request through a second BookingAPI
 * instance with error details and the device id, then shows a generic error alert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.LorraLor;
using System.Text.RegularExpressions;
using selteDor.BeltaraHotelService;

namespace selteDor.Activities.TripTools
{
    /// <summary>
    /// Activity behind the "My Trip" screen; it derives from TabActivity, so TabHost below is the
    /// host that activity supplies and both tabs' content comes from the MyTripTabs layout.
    /// </summary>
    [Activity(Label = "My Trip")]
    public class MyTripTabs : TabActivity
    {
        /// <summary>
        /// Progress dialog for the service call in flight; each button handler assigns it, and the
        /// completion handlers dismiss it, so it only ever holds the dialog of the latest request.
        /// </summary>
        ProgressDialog dialog;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Adds this activity to the shared GlobalVariables.activities list before any UI is
            // built.
            GlobalVariables.activities.Add(this);
            // Android only honours RequestWindowFeature before the content view is set, which is
            // why it comes before SetContentView; the returned flag says whether the custom title
            // can be used.
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.MyTripTabs);
            
            if (customTitleSupported)
            {
                // Home and Help live in the custom Title layout, so they are looked up and wired
                // only when that title was installed; otherwise FindViewById would find no such
                // buttons.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Title);
                Button home = FindViewById<Button>(Resource.Id.btnHome);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);
                home.Click += delegate
                {
                    Intent i = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(i);
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                };
                help.Click += delegate
                {
                    Intent i = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    StartActivity(i);
                    OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                };
            }
            // The deals checkbox starts ticked with the custom newcheck drawable; the local
            // dealsState and the click handler below keep the picture and Checked in step.
            CheckBox emailMeDealsLogIn = FindViewById<CheckBox>(Resource.Id.chkEmailMeDeals);
            emailMeDealsLogIn.SetButtonDrawable(Resource.Drawable.newcheck);
            emailMeDealsLogIn.Checked = true;
            // dealsState mirrors the deals box: 1 means checked, 0 unchecked. It starts at 1 to
            // match Checked = true above.
            int dealsState = 1;
            // The box uses custom drawables, so each click sets the drawable and Checked together
            // from dealsState and the two never disagree.
            emailMeDealsLogIn.Click += delegate
            {
                if (dealsState == 1)
                {
                    dealsState = 0;
                    emailMeDealsLogIn.SetButtonDrawable(Resource.Drawable.uncheck);
                    emailMeDealsLogIn.Checked = false;
                }
                else
                {
                    dealsState = 1;
                    emailMeDealsLogIn.SetButtonDrawable(Resource.Drawable.newcheck);
                    emailMeDealsLogIn.Checked = true;
                }
            };
            LinearLayout llLogin = FindViewById<LinearLayout>(Resource.Id.RelativeLayout1);
            LinearLayout llSignUp = FindViewById<LinearLayout>(Resource.Id.RelativeLayout2);

            Button btnLogin = FindViewById<Button>(Resource.Id.logIn_Button);
            Button btnSignUp = FindViewById<Button>(Resource.Id.signUp_Button);
            EditText emailLogIn =  FindViewById<EditText>(Resource.Id.email);
            EditText password = FindViewById<EditText>(Resource.Id.password);
            EditText emailSignUp =  FindViewById<EditText>(Resource.Id.semail);
            // Same view id as emailMeDealsLogIn, so reading emailMeDeals.Checked at sign-up time
            // sees whatever the click handler last set.
            CheckBox emailMeDeals = FindViewById<CheckBox>(Resource.Id.chkEmailMeDeals);

            // Width 120 px, height 50 px, weight 0.5; both tab labels share this one instance, so
            // with equal weights they split the tab row evenly.
            LinearLayout.LayoutParams param = new LinearLayout.LayoutParams(120, 50,0.5f);
            // Custom text views serve as tab indicators; white text on the caln background marks
            // the selected tab, black text on cal marks the other one, and Log In starts selected.
            TextView LogInlabelView = new TextView(this);
            LogInlabelView.Text = "Log In";
            LogInlabelView.TextSize = 20;
            LogInlabelView.Clickable = true;
            LogInlabelView.LayoutParameters = param;
            LogInlabelView.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
            LogInlabelView.SetTextColor(Android.Graphics.Color.White);
            LogInlabelView.Gravity = GravityFlags.Center;
            LogInlabelView.SetBackgroundResource(Resource.Drawable.caln);
            // The forgot-password link opens a separate screen through ForgotPasswordClick.
            TextView fp = (TextView)FindViewById(Resource.Id.forgot_pass);
            fp.Click += ForgotPasswordClick;
            TextView SignUpLabelView = new TextView(this);
            SignUpLabelView.Text ="Sign Up";
            SignUpLabelView.TextSize = 20;
            SignUpLabelView.LayoutParameters = param;
            SignUpLabelView.Clickable = true;
            SignUpLabelView.SetTypeface(Android.Graphics.Typeface.SansSerif, Android.Graphics.TypefaceStyle.Normal);
            SignUpLabelView.SetTextColor(Android.Graphics.Color.Black);
            SignUpLabelView.Gravity = GravityFlags.Center;
            SignUpLabelView.SetBackgroundResource(Resource.Drawable.cal);
            // Adding Tab content
            TabHost.TabSpec spec = TabHost.NewTabSpec("login");
            // Tab tagged "login" is added first and so has index 0, the index the label click
            // handlers use.
            spec.SetIndicator(LogInlabelView);
            // SetContent takes the id of a view already inside the MyTripTabs layout; the tab
            // shows that view rather than a new activity.
            spec.SetContent(Resource.Id.signIn);
            TabHost.AddTab(spec);

            // Tab tagged "signup" is added second, giving it index 1.
            spec = TabHost.NewTabSpec("signup");
            spec.SetIndicator(SignUpLabelView);
            spec.SetContent(Resource.Id.signUp);
            TabHost.AddTab(spec);
            // Opening on tab 0 agrees with the initial label styling, where Log In is white on
            // caln.
            TabHost.CurrentTab = 0;
            // Each label click sets both labels' colours and backgrounds together and then selects
            // its tab by index, so exactly one label has the selected look at a time.
            LogInlabelView.Click += delegate
            {
                LogInlabelView.SetTextColor(Android.Graphics.Color.White);
                SignUpLabelView.SetTextColor(Android.Graphics.Color.Black);
                LogInlabelView.SetBackgroundResource(Resource.Drawable.caln);
                SignUpLabelView.SetBackgroundResource(Resource.Drawable.cal);
                TabHost.CurrentTab = 0;
            };
            SignUpLabelView.Click += delegate
            {
                LogInlabelView.SetTextColor(Android.Graphics.Color.Black);
                SignUpLabelView.SetTextColor(Android.Graphics.Color.White);
                LogInlabelView.SetBackgroundResource(Resource.Drawable.cal);
                SignUpLabelView.SetBackgroundResource(Resource.Drawable.caln);
                TabHost.CurrentTab = 1;
            };
            // Sign-up path: result turns true only when the trimmed email is non-empty and matches
            // the pattern, and only then is the service called.
            btnSignUp.Click += (sender1, e1) =>  // Sign Up
            {
                bool result = false;
                string signUpEmail = emailSignUp.Text.Trim();
                // The text is trimmed first, so an entry of only spaces, for example "   ", counts
                // as empty and gets the "Please enter email." alert.
                if (signUpEmail == "")
                {
                    result = false;
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("Alert");
                    alert.SetMessage("Please enter email.");
                    alert.SetNeutralButton("OK", delegate
                    {
                        return;
                    });
                    alert.Show();
                }
                if (signUpEmail != "")
                {
                    string emailPattern = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
                    System.Text.RegularExpressions.Regex reEmail = new System.Text.RegularExpressions.Regex(emailPattern);
                    if (reEmail.IsMatch(signUpEmail))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("Alert");
                        alert.SetMessage("Enter a valid Email address.");
                        alert.SetNeutralButton("OK", delegate
                        {
                            return;
                        });
                        alert.Show();
                    }
                }
                // Reached with result still false when the email was empty or invalid; an alert
                // has already been shown in that case, so nothing else happens.
                if (result)
                {
                    // The deals choice is read before the request starts and passed as the third
                    // argument of SingUpMobileUserAsync.
                    bool emailMeDealsChecked = emailMeDeals.Checked;
                    selteDor.LorraLor.BookingAPI bookingAPI = new selteDor.LorraLor.BookingAPI();
                    selteDor.LorraLor.AuthenticationData objAuthenticationData = new selteDor.LorraLor.AuthenticationData();
                    try
                    {
                        // Only one identifying field is set on the authentication data:
                        // AccountCode when useAccountCode is on, SiteName otherwise.
                        if (GlobalVariables.useAccountCode)
                        {
                            objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                        }
                        else
                        {
                            objAuthenticationData.SiteName = GlobalVariables.siteName;
                        }
                        bookingAPI.AuthenticationDataValue = objAuthenticationData;                        
                        // The completion handler is attached before the async call starts, so the
                        // result cannot arrive with no handler listening.
                        bookingAPI.SingUpMobileUserCompleted += new selteDor.LorraLor.SingUpMobileUserCompletedEventHandler(bookingAPI_SingUpMobileUserCompleted);

                        // The dialog is shown before the request starts;
                        // bookingAPI_SingUpMobileUserCompleted dismisses it.
                        dialog = ProgressDialog.Show(this, "", "Loading please wait...", true);

                        // The trimmed e-mail that the checks above accepted is sent.
                        if (emailMeDealsChecked)
                        {
                            // GlobalVariables.accountCode is passed as the fourth argument
                            // whichever identifying field was set on the authentication data.
                            bookingAPI.SingUpMobileUserAsync(GlobalVariables.AgencyEmail, signUpEmail, true, GlobalVariables.accountCode);
                        }
                        else
                        {
                            bookingAPI.SingUpMobileUserAsync(GlobalVariables.AgencyEmail, signUpEmail, false, GlobalVariables.accountCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A fresh BookingAPI carries the audit report, reusing the same
                        // authentication data, and the report is sent synchronously before the
                        // error alert appears.
                        selteDor.LorraLor.BookingAPI bookingAPI1 = new selteDor.LorraLor.BookingAPI();
                        if (GlobalVariables.useAccountCode)
                        {
                            objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                        }
                        else
                        {
                            objAuthenticationData.SiteName = GlobalVariables.siteName;
                        }
                        bookingAPI1.AuthenticationDataValue = objAuthenticationData;
                        selteDor.LorraLor.WSAuditMobileRequest WSAuditMobileRequest1 = new selteDor.LorraLor.WSAuditMobileRequest();
                        WSAuditMobileRequest1.EVType = selteDor.LorraLor.EventType.Search;
                        WSAuditMobileRequest1.EVSeverity = selteDor.LorraLor.Severity.Normal;
                        // Details reads like "Error Message : (AgencyName) message, Stack Trace :
                        // trace", with the agency name in brackets.
                        WSAuditMobileRequest1.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        // UserId is 0 in every audit request on this screen; no user id is
                        // available here.
                        WSAuditMobileRequest1.UserId = 0;
                        WSAuditMobileRequest1.DeviceId = GlobalVariables.deviceId;
                        WSAuditMobileRequest1.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        bookingAPI1.AuditMobile(WSAuditMobileRequest1);
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("");
                        alert.SetMessage("An error has occurrred.Please check credentials or restart application.");
                        alert.SetNeutralButton("OK", delegate
                        {
                            return;
                        });
                        alert.Show();
                    }
                }
            };
            // Log-in path: emailFlag and passwordFlag are worked out separately, and the pair
            // decides between calling the service and which alert to show.
            btnLogin.Click += (sender2, e2) =>  // Log In
            {
                LorraLor.BookingAPI service = new LorraLor.BookingAPI();
                LorraLor.AuthenticationData objAuthenticationData = new LorraLor.AuthenticationData();
                bool emailFlag = false;
                // The login email is not trimmed, unlike the sign-up email, so surrounding spaces
                // make the pattern fail and emailFlag stay false.
                if (emailLogIn.Text == "")
                {
                    emailFlag = false;
                }
                if (emailLogIn.Text != "")
                {
                    string emailPattern = "^([0-9a-zA-Z]([-\\.\\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]\\.)+[a-zA-Z]{2,9})$";
                    Regex reEmail = new Regex(emailPattern);
                    if (reEmail.IsMatch(emailLogIn.Text))
                    {
                        emailFlag = true;
                    }
                    else
                    {
                        emailFlag = false;
                    }
                }

                // A password counts as present when the text is not the empty string; its content
                // is not checked.
                bool passwordFlag = false;
                if (password.Text != "")
                {
                    passwordFlag = true;
                }
                else
                {
                    passwordFlag = false;
                }
                // True only when the email matched the pattern and the password is non-empty.
                if (emailFlag && passwordFlag != false)
                {
                    // The typed email and password travel as UserName and Password in the
                    // authentication data rather than as call arguments.
                    objAuthenticationData.UserName = emailLogIn.Text;
                    objAuthenticationData.Password = password.Text;
                    if (GlobalVariables.useAccountCode)
                    {
                        objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                    }
                    else
                    {
                        objAuthenticationData.SiteName = GlobalVariables.siteName;
                    }
                    service.AuthenticationDataValue = objAuthenticationData;
                    try
                    {
                        // Here the handler is attached and the call started before the progress
                        // dialog is created and stored in dialog.
                        service.GetHoldBookingCompleted += new selteDor.LorraLor.GetHoldBookingCompletedEventHandler(bookingAPI_GetHoldBookingCompleted);
                        service.GetHoldBookingAsync();
                        
                        dialog = ProgressDialog.Show(this, "", "Loading your bookings.Please wait...", true);
                    }
                    catch (Exception ex)
                    {
                        selteDor.LorraLor.BookingAPI bookingAPI1 = new selteDor.LorraLor.BookingAPI();
                        if (GlobalVariables.useAccountCode)
                        {
                            objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                        }
                        else
                        {
                            objAuthenticationData.SiteName = GlobalVariables.siteName;
                        }
                        bookingAPI1.AuthenticationDataValue = objAuthenticationData;
                        selteDor.LorraLor.WSAuditMobileRequest WSAuditMobileRequest1 = new selteDor.LorraLor.WSAuditMobileRequest();
                        WSAuditMobileRequest1.EVType = selteDor.LorraLor.EventType.Search;
                        WSAuditMobileRequest1.EVSeverity = selteDor.LorraLor.Severity.Normal;
                        WSAuditMobileRequest1.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                        WSAuditMobileRequest1.UserId = 0;
                        WSAuditMobileRequest1.DeviceId = GlobalVariables.deviceId;
                        WSAuditMobileRequest1.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                        bookingAPI1.AuditMobile(WSAuditMobileRequest1);
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("");
                        alert.SetMessage("An error has occurrred.Please check credentials or restart application.");
                        alert.SetNeutralButton("OK", delegate
                        {
                            return;
                        });
                        alert.Show();
                    }
                }
                else
                {
                    // Alert choice when the pair fails: valid email and no password gives "Enter
                    // password". Invalid email with a password gives "Enter valid email address.".
                    // With both missing, the first two checks fall through and the test below
                    // shows the combined message.
                    if (emailFlag == true && passwordFlag == false)
                    {
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("Alert");
                        alert.SetMessage("Enter password");
                        alert.SetNeutralButton("OK", delegate
                        {
                            return;
                        });
                        alert.Show();
                        return;
                    }
                    else if (emailFlag == false)
                    {
                        if (passwordFlag == true)
                        {
                            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                            alert.SetTitle("Alert");
                            alert.SetMessage("Enter valid email address.");
                            alert.SetNeutralButton("OK", delegate
                            {
                                return;
                            });
                            alert.Show();
                            return;
                        }
                    }
                    // Reached only when no earlier branch returned; with both flags false the
                    // combined alert is shown.
                    if (emailFlag == false && passwordFlag == false)
                    {
                        Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                        alert.SetTitle("Alert");
                        alert.SetMessage("Enter valid email address and password.");
                        alert.SetNeutralButton("OK", delegate
                        {
                            return;
                        });
                        alert.Show();
                    }
                }
            };
        }
        /// <summary>
        /// Opens ForgotPasswordMyTrip with the NoAnimation flag, then asks for the push-left
        /// transition; this activity stays open underneath.
        /// </summary>
        public void ForgotPasswordClick(object sender, System.EventArgs arg)
        {
            Intent checkin = new Intent(this, typeof(MyTrip.ForgotPasswordMyTrip));
            checkin.SetFlags(ActivityFlags.NoAnimation);
            StartActivity(checkin);
            OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
        }
        /// <summary>
        /// Sign-up completion: closes the dialog, then picks the alert from Result.StatusCode. The
        /// string "02" gives the success message, and any other code gives "User Already signed
        /// up!".
        /// </summary>
        protected void bookingAPI_SingUpMobileUserCompleted(object sender1, selteDor.LorraLor.SingUpMobileUserCompletedEventArgs arg1)
        {
            try
            {
                dialog.Dismiss();
                // Reading arg1.Result rethrows any error from the async call, since
                // AsyncCompletedEventArgs raises it on access; such an error lands in the catch
                // block below.
                if (arg1.Result.StatusCode == "02")
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("");
                    alert.SetMessage("Sign Up succesful! Your password has been mailed to your email id.");
                    alert.SetNeutralButton("OK", delegate
                    {
                        return;
                    });
                    alert.Show();
                }
                else
                {
                    Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                    alert.SetTitle("");
                    alert.SetMessage("User Already signed up!");
                    alert.SetNeutralButton("OK", delegate
                    {
                        return;
                    });
                    alert.Show();
                }
            }
            catch (Exception ex)
            {
                selteDor.LorraLor.AuthenticationData objAuthenticationData = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI bookingAPI1 = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode)
                {
                    objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    objAuthenticationData.SiteName = GlobalVariables.siteName;
                }
                bookingAPI1.AuthenticationDataValue = objAuthenticationData;
                selteDor.LorraLor.WSAuditMobileRequest WSAuditMobileRequest1 = new selteDor.LorraLor.WSAuditMobileRequest();
                WSAuditMobileRequest1.EVType = selteDor.LorraLor.EventType.Search;
                WSAuditMobileRequest1.EVSeverity = selteDor.LorraLor.Severity.Normal;
                WSAuditMobileRequest1.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                WSAuditMobileRequest1.UserId = 0;
                WSAuditMobileRequest1.DeviceId = GlobalVariables.deviceId;
                WSAuditMobileRequest1.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                // The audit may fail for the same reason as the request; the alert is shown
                // either way.
                try
                {
                    bookingAPI1.AuditMobile(WSAuditMobileRequest1);
                }
                catch (Exception)
                {
                }
                Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
                alert.SetTitle("");
                alert.SetMessage("An error has occurrred.Please restart application.");
                alert.SetNeutralButton("OK", delegate
                {
                    return;
                });
                alert.Show();
            }
        }
        /// <summary>
        /// Log-in completion: closes the dialog, then branches on the response. A non-null booking
        /// array is stored and opens the list screen. A null one falls through to the status
        /// checks, which choose among three failure messages.
        /// </summary>
        private void bookingAPI_GetHoldBookingCompleted(object sender2, selteDor.LorraLor.GetHoldBookingCompletedEventArgs arg2)
        {
            try
            {
                dialog.Dismiss();
                // A non-null array counts as a successful login even when it has no items; the
                // empty case is handled below with its own message.
                if (arg2.Result.Result != null)
                {
                    GlobalVariables.bookingList = new System.Collections.Generic.List<selteDor.LorraLor.WSGetBookingResponse>();
                    // ToList builds a List from the returned items and leaves it in
                    // GlobalVariables.bookingList, so it outlives this activity.
                    GlobalVariables.bookingList = arg2.Result.Result.ToList();
                    // Only a list with at least one booking moves on; zero bookings keeps the user
                    // on this screen with an alert.
                    if (GlobalVariables.bookingList.Count > 0)
                    {
                        Intent checkin = new Intent(this, typeof(MyTripBookingList));
                        StartActivity(checkin);
                        // Finish removes this screen after the list screen starts, so going back
                        // from the list does not return to the login form.
                        Finish();
                    }
                    else
                    {
                        new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("You have no bookings to show.").SetNeutralButton("OK", delegate
                        {
                            return;
                        }).Show();
                    }
                }
                else if (arg2.Result.Status.ToString() == "22" || arg2.Result.Status.ToString() == "23" || arg2.Result.Status.ToString() == "24")
                {
                    new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("Unable to get result.").SetNeutralButton("OK", delegate
                    {
                        return;
                    }).Show();
                }
                else if (arg2.Result.Status.ToString() == "25")
                {
                    new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("Log In failed.").SetNeutralButton("OK", delegate
                    {
                        return;
                    }).Show();
                }
                else
                {
                    new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("Incorrect email or password.").SetNeutralButton("OK", delegate
                    {
                        return;
                    }).Show();
                }
            }
            catch (Exception ex)
            {
                // This audit path builds its own authentication data from the globals without user
                // credentials, and sends the report through a new BookingAPI.
                selteDor.LorraLor.AuthenticationData objAuthenticationData = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI bookingAPI1 = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode)
                {
                    objAuthenticationData.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    objAuthenticationData.SiteName = GlobalVariables.siteName;
                }
                bookingAPI1.AuthenticationDataValue = objAuthenticationData;
                selteDor.LorraLor.WSAuditMobileRequest WSAuditMobileRequest1 = new selteDor.LorraLor.WSAuditMobileRequest();
                WSAuditMobileRequest1.EVType = selteDor.LorraLor.EventType.Search;
                WSAuditMobileRequest1.EVSeverity = selteDor.LorraLor.Severity.Normal;
                WSAuditMobileRequest1.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                WSAuditMobileRequest1.UserId = 0;
                WSAuditMobileRequest1.DeviceId = GlobalVariables.deviceId;
                WSAuditMobileRequest1.MobileType = selteDor.LorraLor.BookingTypeId.Android;
                // The audit may fail for the same reason as the request; the alert is shown
                // either way.
                try
                {
                    bookingAPI1.AuditMobile(WSAuditMobileRequest1);
                }
                catch (Exception)
                {
                }
                // Shown whether or not the audit call above succeeded; this message does not
                // mention credentials.
                new Android.App.AlertDialog.Builder(this).SetTitle("").SetMessage("An error has occurrred.Please restart application.").SetNeutralButton("OK", delegate
                {
                    return;
                }).Show();
            }
        }
    }
}
