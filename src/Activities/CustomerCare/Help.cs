/*
 * Builds the help screen, where a list of help options is placed in the shared
 * GlobalVariables.helpList and shown through HelpCustomAdapter. Tapping an item matches its name
 * text and then opens the about screen, asks before calling the agency number, opens an email
 * chooser, or starts an asynchronous FAQ fetch through BookingAPI. The dialog field is shown when
 * that fetch starts and dismissed in the completion handler. The handler copies the reply into
 * GlobalVariables.FaqList before starting the FAQ activity, and if that copy throws it sends an
 * audit record and shows an alert instead.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using selteDor.LorraLor;

namespace selteDor.Activities.CustomerCare
{
	[Activity (Label = "Help")]			
	public class Help: Activity
	{
		/// <summary>
		/// Progress spinner shown while the FAQ request runs; the completion handler dismisses it.
		/// </summary>
		ProgressDialog dialog;
		private HelpCustomAdapter helpCustomAdapter;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Registers this activity in the shared GlobalVariables.activities.
			GlobalVariables.activities.Add (this);
			// Requested before SetContentView because Android only accepts window features before
			// content is added; the result decides whether the custom title bar is wired up.
			bool customTitleSupported = RequestWindowFeature (WindowFeatures.CustomTitle);
			SetContentView (Resource.Layout.HelpView);

			if (customTitleSupported) {
				Window.SetFeatureInt (WindowFeatures.CustomTitle, Resource.Layout.activity_title);

				Button imgReservationBack = FindViewById<Button> (Resource.Id.imgReservationBack);
				Button imgReservationHome = FindViewById<Button> (Resource.Id.imgReservationHome);
				imgReservationHome.Visibility = ViewStates.Invisible;

				// Back opens the main page with a new intent rather than finishing this activity.
				imgReservationBack.Click+= delegate {
				
					var intent = new Intent (this, typeof(TravelForceLiveMainPage));
					StartActivity (intent);
					OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
				};
			}

			// A new list replaces any earlier one in the shared global each time this screen is
			// created.
			GlobalVariables.helpList = new List<HelpListItem> ();

			HelpListItem helpItem = new HelpListItem ();

			helpItem.helpName = "About Us";
			helpItem.helpIcon = Resource.Drawable.about_icon;
			GlobalVariables.helpList.Add (helpItem);

			helpItem.helpName = "Call Us";
			helpItem.helpIcon = Resource.Drawable.call;
			GlobalVariables.helpList.Add (helpItem);

			helpItem.helpName = "Email Us";
			helpItem.helpIcon = Resource.Drawable.email;
			GlobalVariables.helpList.Add (helpItem);

			helpItem.helpName = "FAQ";
			helpItem.helpIcon = Resource.Drawable.FAQ;
			GlobalVariables.helpList.Add (helpItem);

			helpCustomAdapter = new HelpCustomAdapter (this);

			var view = FindViewById<ListView> (Resource.Id.helpListView);
			view.Adapter = helpCustomAdapter;
			view.TextFilterEnabled = true;
			view.Clickable = true;
			view.ItemClick += new EventHandler<AdapterView.ItemClickEventArgs> (view_ItemClick);
		}

		protected void view_ItemClick (Object sender, AdapterView.ItemClickEventArgs arg)
		{
			// Branches compare the exact, case-sensitive helpName text, so the names used when
			// building the list must stay identical to these literals.
			var itemValue = helpCustomAdapter.GetItemAtPosition (arg.Position);
			if (itemValue.helpName.ToString () == "About Us") {
				var intent = new Intent (this, typeof(AboutUs));
				intent.SetFlags (ActivityFlags.NoAnimation);
				StartActivity (intent);
				OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
			} else if (itemValue.helpName.ToString () == "Call Us") {
				
				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				alert.SetMessage (GlobalVariables.AgencyMobile);
				alert.SetPositiveButton ("Call", (c, e) => {
					// ActionCall dials at once without showing the dialer, which Android allows
					// only when the app holds the call-phone permission.
					var intent = new Intent(Intent.ActionCall, Android.Net.Uri.Parse("tel:"+ GlobalVariables.AgencyMobile));
					intent.SetFlags(ActivityFlags.NoAnimation);
					StartActivity(intent);
					OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
				});
				alert.SetNegativeButton ("Cancel", (c, e) => {
				});
				Dialog dialogCall = alert.Create ();
				dialogCall.Show ();
				OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
			}
			if (itemValue.helpName.ToString () == "Email Us") {

				Intent intent = new Intent(Intent.ActionSend);
				intent.SetType("plain/text");
				// Every "<" is removed from the configured agency email before it becomes the only
				// recipient.
				string email = GlobalVariables.AgencyEmail.Replace("<","");

				intent.PutExtra(Intent.ExtraEmail, new string[]{email});
				intent.PutExtra(Intent.ExtraSubject, "");
				intent.PutExtra(Intent.ExtraText, "");
				intent.SetFlags(ActivityFlags.NoAnimation);
				StartActivity(Intent.CreateChooser(intent, "Send mail..."));
				OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
				// Returning here ends the handler once the mail chooser has started.
				return;
			}

			if (itemValue.helpName.ToString () == "FAQ") {

				AuthenticationData objAuth = new AuthenticationData ();
				BookingAPI objAPI = new BookingAPI ();

				// The request authenticates with either the account code or the site name, chosen
				// by the useAccountCode flag.
				if (GlobalVariables.useAccountCode) {
					objAuth.AccountCode = GlobalVariables.accountCode;
				} else {
					objAuth.SiteName = GlobalVariables.siteName;
				}
				objAPI.AuthenticationDataValue = objAuth;
				// The handler is attached before the async call starts so the completion event is
				// received.
				objAPI.GetMobileFAQCompleted += new selteDor.LorraLor.GetMobileFAQCompletedEventHandler(HandleBaGetMobileFAQCompleted);
				objAPI.GetMobileFAQAsync();

				dialog = ProgressDialog.Show (this, "", "Loading FAQ.Please wait...", true);
			}

		}

		private void HandleBaGetMobileFAQCompleted (object sender, GetMobileFAQCompletedEventArgs args)
		{
			// Dismissed first, so the spinner closes whether the copy below succeeds or throws.
			dialog.Dismiss ();
			try {
				List<FaqElement> faqList = new List<FaqElement> ();
				FaqElement objFaq = new FaqElement ();
				// An empty result becomes one placeholder entry, "No Question Added" with an empty
				// answer, so the FAQ screen still gets a non-empty list; a null Result throws and
				// is handled by the catch.
				if (args.Result.Length > 0) {
					for (int i = 0; i < args.Result.Length; i++) {
						objFaq.lblQuestion = args.Result [i].Question;
						objFaq.lblAnswer = args.Result [i].Answer;
						faqList.Add (objFaq);
					}
				} else {
					objFaq.lblQuestion = "No Question Added";
					objFaq.lblAnswer = "";
					faqList.Add (objFaq);
				}


				// The FAQ activity gets its data from this shared global, not from intent extras.
				GlobalVariables.FaqList = faqList;

				var intent = new Intent (this, typeof(FAQ));
				intent.SetFlags (ActivityFlags.NoAnimation);
				StartActivity (intent);
				OverridePendingTransition (Resource.Animation.fade_in, Resource.Animation.fade_out);
			} catch (Exception ex) {
				// Authentication for the audit call is built the same way as for the FAQ request.
				AuthenticationData objAuth = new AuthenticationData ();
				BookingAPI objAPI = new BookingAPI ();


				if (GlobalVariables.useAccountCode) {
					objAuth.AccountCode = GlobalVariables.accountCode;
				} else {
					objAuth.SiteName = GlobalVariables.siteName;
				}

				objAPI.AuthenticationDataValue = objAuth;

				WSAuditMobileRequest objAuditRequest = new WSAuditMobileRequest ();
				objAuditRequest.EVType = EventType.Search;
				objAuditRequest.EVSeverity = Severity.Low;
				// Details combine the agency name, the exception message and its stack trace;
				// UserId is fixed at 0.
				objAuditRequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
				objAuditRequest.UserId = 0;
				objAuditRequest.DeviceId = GlobalVariables.DeviceID (this);
				objAuditRequest.MobileType = BookingTypeId.Android;
				objAPI.AuditMobile (objAuditRequest);

				// The OK button only closes the alert; the user can tap FAQ again to retry.
				new AlertDialog.Builder (this).SetTitle ("Alert").SetMessage ("Unable to load FAQ right now.Please try again later.")
				 		 .SetNeutralButton ("OK", delegate {
					return;
				}).Show ();
			}
		}
	}
}
