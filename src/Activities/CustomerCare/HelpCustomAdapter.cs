/*
 * Feeds the entries of GlobalVariables.helpList to a list view, one row per entry showing its icon
 * and name. The constructor takes the list reference once and Count reports its size. GetView
 * fills a reused or newly inflated ListItemHelp row. GetItemAtPosition gives callers the entry
 * itself, since GetItem only hands back the position. A failure while filling a row is audited and
 * reported in a dialog.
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
using selteDor.Activities;
using selteDor.Activities.Hotel;
using selteDor.Activities.TripTools;

namespace selteDor.Activities.CustomerCare
{
    internal class HelpCustomAdapter : BaseAdapter
    {
        Activity context;

        public List<HelpListItem> listHelpItems;

      
        public HelpCustomAdapter(Activity context)
            : base()
        {
            this.context = context;
            // The reference is taken once, so later changes to that same list show in the adapter,
            // but assigning a new list to GlobalVariables.helpList does not.
            listHelpItems = GlobalVariables.helpList;
        }

        public override int Count
        {
            get
            {
                // A null list yields zero rows, so the list view requests no row views.
                if (listHelpItems != null)
                {
                    return listHelpItems.Count;
                }
                else
                {
                    return 0;
                }
            }
        }
        public override Java.Lang.Object GetItem(int position)
        {
            // The int position is returned as the Java object, not the HelpListItem;
            // GetItemAtPosition returns the entry.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // This index lookup sits before the try, so an out-of-range position throws to the
            // caller rather than reaching the audit below.
            var item = listHelpItems[position];

            View view = convertView;
            try
            {
                if (view == null || !(view is LinearLayout)) // no view to re-use, create new
                {
                    // Passing parent with attachToRoot false gives the row its parent's layout
                    // parameters while leaving it to the list view to add the row.
                    view = context.LayoutInflater.Inflate(Resource.Layout.ListItemHelp, parent, false);


                }
                TextView label = view.FindViewById(Resource.Id.tv_help_name) as TextView;
                ImageView imageView = view.FindViewById(Resource.Id.imgIcon) as ImageView;
                // helpIcon is used as a drawable resource id and is set as the background, not as
                // the image source.
                imageView.SetBackgroundResource(item.helpIcon);
                
                label.Text = item.helpName;



                return view;
                
            }
            catch (Exception ex)
            {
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

                // Unlike in Feedback, the device id here comes from the GlobalVariables.deviceId
                // field.
                wsAudit.DeviceId = GlobalVariables.deviceId;
                wsAudit.MobileType = BookingTypeId.Android;
                objBook.AuditMobile(wsAudit);


                new AlertDialog.Builder(context).SetTitle("").SetMessage("An error has occurred while getting loading the list.Please restart application.").SetNeutralButton("OK", delegate
                {
                }).Show();
            }
            // After a caught error this returns whatever view was reached, which can be the
            // unfilled row or the convertView passed in.
            return view;

        }





        public HelpListItem GetItemAtPosition(int position)
        {
            return listHelpItems[position];
        }
    }
   
}
