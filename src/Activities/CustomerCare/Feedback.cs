/*
 * Collects a comment, an email address and a star rating, checks them, and sends them as one text
 * message through BookingAPI's asynchronous HoldBookingSendEmail call. OnCreate wires the title
 * buttons and the submit handler. The three field references are shared with
 * HandleBaHoldBookingSendEmailCompleted, which reads the reply, shows the outcome and resets the
 * form after a send it treats as successful. An error while sending or while reading the reply is
 * passed to AuditMobile with the agency name, message and stack trace, and the user sees an alert
 * instead.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.Activities.Flight;
using System.Net.Sockets;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Java.Util;
using selteDor.LorraLor;
using Android.Text.Method;
using Java.IO;
using Android.Webkit;
using selteDor.Activities;

namespace selteDor.Activities.CustomerCare
{
    [Activity(Label = "Feedback")]
    public class Feedback : Activity
    {
       /// <summary>
       /// Set in OnCreate and read again by the completion handler, which empties the two text
       /// fields and sets the rating back to 5 after a send.
       /// </summary>
       EditText Comment, Email;RatingBar Rating;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            // RequestWindowFeature has to come before SetContentView, because Android rejects
            // window features once content is set; its result decides whether the custom title and
            // its buttons exist.
            bool isTitleDisplayed = this.RequestWindowFeature(WindowFeatures.CustomTitle);
          
            SetContentView(Resource.Layout.FeedbackLayout);
           
            if (isTitleDisplayed)
            {
                // The title layout supplies btnCancel and btnHelp, so they are looked up only
                // inside this branch; without the custom title they are not wired.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.title);

                Button cancel = FindViewById<Button>(Resource.Id.btnCancel);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);

                // Cancel opens the main page on top of this one without finishing it, so this page
                // stays in the back stack.
                cancel.Click += new EventHandler(delegate
                {
                  Intent objIntent1 = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(objIntent1);
                    OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                });
                help.Click += new EventHandler(delegate
                {
                    Intent objIntent1 = new Intent(this, typeof(Help));
                    StartActivity(objIntent1);
                    OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                });
            }

            Comment = FindViewById<EditText>(Resource.Id.txtComment);
            Email = FindViewById<EditText>(Resource.Id.txtEmail);
            Rating = FindViewById<RatingBar>(Resource.Id.ratingBar);
            // Five stars with IsIndicator false lets the user set the value; the float it holds is
            // read again when the message is built.
            Rating.NumStars = 5;
            Rating.IsIndicator=false;
            Button btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);

            btnSubmit.Click += delegate(object c , EventArgs e)
                 {

                     // Each failed check clears isValid and shows its own alert, so an empty
                     // comment with a bad address can show two dialogs; nothing is sent unless all
                     // checks pass.
                     bool isValid = true;
                     // Only an exactly empty string fails here; text made of spaces passes this
                     // check, though spaces in the address fail the pattern below.
                     if (Email.Text == "" || Comment.Text == "")
                     {
                         isValid = false;
                         new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("No field can be empty.").SetNeutralButton("OK", delegate
                         {
                         }).Show();
                     }

                     // Building and sending the message sit inside this branch, which closes just
                     // before the handler returns, so with an empty address only the empty-field
                     // alert appears.
                     if (Email.Text != "")
                     {
                         //Match email
                         string emailaddress = Email.Text;
                         string MatchEmailPattern = @"^([0-9a-zA-Z]([-\.\w]*[0-9a-zA-Z])*@([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,9})$";

                         System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex(MatchEmailPattern);
                         if (rx.IsMatch(emailaddress))
                         {
                         }else
                         {
                             isValid = false;
                             new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Enter a valid Email address.").SetNeutralButton("OK", delegate {
                             }).Show();
                         }


                     string subject= string.Empty;
                     string message = string.Empty;

                     subject = "FeedBack - ";
                     message = "Comment : " + Comment.Text;
                     message += "\n\n";
                     message = message + "\n\nEmail :" + Email.Text;
                      message += "\n\n";

                     // Whole values 0 to 5 add their own rating line; a fractional rating such as
                     // 3.5 adds its value as it is.
                     if (Rating.Rating == 0)
                     {
                         message += "\n\nRating: 0";
                     }
                     else if (Rating.Rating == 1)
                     {
                         message += "\n\nRating: 1";
                     }
                     else if (Rating.Rating == 2)
                     {
                         message += "\n\nRating: 2";
                     }
                     else if (Rating.Rating == 3)
                     {
                         message += "\n\nRating: 3";
                     }
                     else if (Rating.Rating == 4)
                     {
                         message += "\n\nRating: 4";
                     }
                     else if (Rating.Rating == 5)
                     {
                         message += "\n\nRating: 5";
                     }
                     else
                     {
                         message += "\n\nRating: " + Rating.Rating;
                     }



                     // Like the error handlers below, the send chooses between account code and
                     // site name.
                     AuthenticationData authData = new AuthenticationData();
                     // A new BookingAPI is created on each click, so the completion handler is
                     // attached once to each request object and does not pile up across clicks.
                     BookingAPI objBook = new BookingAPI();

                     if (GlobalVariables.useAccountCode)
                     {
                         authData.AccountCode = GlobalVariables.accountCode;
                     }
                     else
                     {
                         authData.SiteName = GlobalVariables.siteName;
                     }

                     objBook.AuthenticationDataValue = authData;

                    
                     if (isValid)
                     {
                         // The call returns at once and its outcome arrives in
                         // HandleBaHoldBookingSendEmailCompleted, so this catch only sees failures
                         // raised while starting the request.
                         try
                         {
                             objBook.HoldBookingSendEmailCompleted += new HoldBookingSendEmailCompletedEventHandler(HandleBaHoldBookingSendEmailCompleted);
                             objBook.HoldBookingSendEmailAsync("Feedback", subject, message);
                         }
                         catch (Exception ex)
                         {
                             // The failure is recorded with EventType.Search, Severity.Low, user
                             // id 0 and the device id from GlobalVariables.DeviceID, and then the
                             // connection alert is shown.
                             WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                             wsAudit.EVType = EventType.Search;
                             wsAudit.EVSeverity = Severity.Low;
                             wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                             wsAudit.UserId = 0;

                             wsAudit.DeviceId = GlobalVariables.DeviceID(this);
                             wsAudit.MobileType = BookingTypeId.Android;
                            objBook.AuditMobile( wsAudit);

                             new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to send feedback.Please check your internet connection.").SetNeutralButton("OK", delegate
                             {
                             }).Show();
                         }
                   }
               }return;
           };
        }
		
		
        /// <summary>
        /// Reads the reply to the send. A null Status gives the generic failure alert. Status code
        /// 2 gives the sent alert and clears the form. Any other code appends the status
        /// Description to the failure text.
        /// </summary>
        void HandleBaHoldBookingSendEmailCompleted(object sender, HoldBookingSendEmailCompletedEventArgs args)
        {
            try
            {
                if (args.Result.Status != null)
                {

                    // Convert.ToInt32 accepts the code as a number or as a numeric string;
                    // anything it cannot convert throws and lands in the catch below.
                    if (Convert.ToInt32(args.Result.Status.StatusCode) == 2)
                    {
                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Feedback sent.").SetNeutralButton("OK", delegate
                        {
                        }).Show();
                        Comment.Text = "";
                        Email.Text = "";
                        // Five matches the star count set in OnCreate, so the form returns to a
                        // full rating rather than to zero.
                        Rating.Rating = 5;
                        
                        
                    }
                    else
                    {
                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to send feedback right now.Please try again later. " + args.Result.Status.Description).SetNeutralButton("OK", delegate
                        {
                        }).Show();
                    }
                }
                else
                {
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to send feedback right now.Please try again later. ").SetNeutralButton("OK", delegate
                    {
                    }).Show();
                }
            }
            catch (Exception ex)
            {

                // Any exception while reading the reply, including one from args.Result, is
                // audited with a fresh BookingAPI that uses the same choice between account code
                // and site name as the send.
                AuthenticationData authData = new AuthenticationData();
                BookingAPI objBook = new BookingAPI();

                if (GlobalVariables.useAccountCode)
                {
                    authData.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    authData.SiteName = GlobalVariables.siteName;
                }

                objBook.AuthenticationDataValue = authData;
                WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                wsAudit.EVType = EventType.Search;
                wsAudit.EVSeverity = Severity.Low;
                wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsAudit.UserId = 0;

                wsAudit.DeviceId = GlobalVariables.DeviceID(this);
                wsAudit.MobileType = BookingTypeId.Android;
                // The audit may fail for the same reason as the send; the alert is shown either way.
                try
                {
                    objBook.AuditMobile( wsAudit);
                }
                catch (Exception)
                {
                }

                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Unable to send feedback right now.Please try again later. ").SetNeutralButton("OK", delegate
                {
                }).Show();
            }

            
        }

    }
}
