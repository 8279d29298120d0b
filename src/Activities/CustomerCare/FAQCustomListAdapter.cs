/*
 * Feeds a ListView with FAQ rows, each showing the question and answer of one FaqElement from the
 * shared GlobalVariables.FaqList. Count, GetView and GetItemAtPosition all index that same list.
 * If building a row throws, the error is sent to the booking service's AuditMobile call, using the
 * account code or the site name depending on GlobalVariables.useAccountCode. A dialog then asks
 * the user to restart the application.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

using selteDor.App_Code;
using selteDor.LorraLor;
using JavaObject = Java.Lang.Object;
using selteDor.Activities.CustomerCare;
using Android.App;

namespace selteDor.Activities.CustomerCare
{
    class FAQCustomListAdapter : BaseAdapter
    {
        Activity context;
        public List<FaqElement> FaqItems;

        public FAQCustomListAdapter(Activity context)
        {
            this.context = context;

            // The list is read once when the adapter is built, so entries assigned to
            // GlobalVariables.FaqList later are not seen here.
            this.FaqItems = GlobalVariables.FaqList;
        }

        public override int Count
        {
            // A null list is reported as zero rows, so the ListView never calls GetView in that
            // case.
            get { return (FaqItems == null) ? 0 : FaqItems.Count; }
        }

        public override JavaObject GetItem(int position)
        {
            // Returns the position itself, not the FAQ entry, and GetItemAtPosition is the member
            // that returns the element.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // This line sits outside the try, so a bad position or a null list throws to the
            // caller instead of reaching the audit path below.
            FaqElement item = this.FaqItems[position];
            View view = convertView;

            try
            {
                // A recycled view is reused only when it is a LinearLayout, and any other view is
                // replaced with a freshly inflated row.
                if ((view == null) || !(view is LinearLayout))
                {
                    // Passing false inflates the row with the parent's layout parameters without
                    // attaching it, because the ListView attaches rows itself.
                    view = context.LayoutInflater.Inflate(Resource.Layout._FAQElement, parent, false);
                }

                TextView txtQuestion = view.FindViewById(Resource.Id.txtFAQQuestion) as TextView;
                TextView txtAnswer = view.FindViewById(Resource.Id.txtFAQAnswer) as TextView;

                txtQuestion.Text = item.lblQuestion;
                txtAnswer.Text = item.lblAnswer;

                return view;
            }
            catch (System.Exception exp)
            {
                AuthenticationData objAuthorization = new AuthenticationData();
                BookingAPI objBookingAPI = new BookingAPI();

                // The audit request is authenticated either by account code or by site name, never
                // both, depending on the global switch.
                if (GlobalVariables.useAccountCode)
                {
                    objAuthorization.AccountCode = GlobalVariables.accountCode;
                }
                else
                {
                    objAuthorization.SiteName = GlobalVariables.siteName;
                }
                objBookingAPI.AuthenticationDataValue = objAuthorization;

                WSAuditMobileRequest objWSAuditMobileRequest = new WSAuditMobileRequest();
                // The audit records a search event of low severity, and the details text combines
                // the agency name, the exception message and the stack trace.
                objWSAuditMobileRequest.EVType = selteDor.LorraLor.EventType.Search;
                objWSAuditMobileRequest.EVSeverity = selteDor.LorraLor.Severity.Low;
                objWSAuditMobileRequest.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + exp.Message
                + ", Stack Trace : " + exp.StackTrace;
                objWSAuditMobileRequest.UserId = 0;
                objWSAuditMobileRequest.DeviceId = GlobalVariables.deviceId;
                objWSAuditMobileRequest.MobileType = BookingTypeId.Android;

                // The audit call runs before the dialog, so the report is attempted even if the
                // dialog cannot be shown.
                objBookingAPI.AuditMobile(objWSAuditMobileRequest);

                new AlertDialog.Builder(context)
                    .SetTitle("")
                    .SetMessage("An error has occurred while getting loading FAQ." +
                    "Please restart application.")
                    .SetNeutralButton("OK", delegate
                    {

                    }).Show();
            }

            // After a caught error this returns whatever view was reached before the failure,
            // which can be the recycled view or null.
            return view;
        }

        public FaqElement GetItemAtPosition(int position)
        {
            return FaqItems[position];
        }
    }
}
