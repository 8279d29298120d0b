/*
 * Supplies the main menu list with one icon-and-name row per MainListItem. The items are taken
 * from GlobalVariables.mainList when the adapter is built. Because a List is a reference type, the
 * adapter shares that list object, so later edits to it are seen here. If GlobalVariables.mainList
 * is later reassigned to a different list, the adapter keeps the old one. A failure while building
 * a row is reported through BookingAPI.AuditMobile and followed by an alert, instead of being
 * thrown to the list.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;
using Android.App;

using selteDor.App_Code;
using selteDor.LorraLor;

namespace selteDor.Activities
{
    class TravelForceLiveMainPageListAdapter : BaseAdapter
    {
        private Activity context;
        /// <summary>
        /// This can be null, and Count then reports 0 rows.
        /// </summary>
        public List<MainListItem> listItems;

        public TravelForceLiveMainPageListAdapter(Activity context)
        {
            this.context = context; 
            listItems = GlobalVariables.mainList;

        }

        public override int Count
        {
            get {
                if (listItems != null)
                    return listItems.Count;
                else
                    return 0;             
                
            }

        }

        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position rather than the item; it converts implicitly to a Java object.
            // Callers that need the data should use GetItemAtPosition.
            return position;
        }


        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // This line is outside the try, so a bad position or a null list throws here and is
            // not reported.
            MainListItem listItem = listItems[position];
            View view = convertView;

            try
            {
                // A recycled row is reused only when it is a LinearLayout. Anything else, or
                // nothing, gets a freshly inflated cell. The attach flag is false because the
                // ListView adds the row itself.
                if ((view == null) || !(view is LinearLayout))
                    view = context.LayoutInflater.Inflate(Resource.Layout.MainMenuCustomCell, parent, false);

                var itemName = view.FindViewById(Resource.Id.menuTextView) as TextView;
                var itemIcon = view.FindViewById(Resource.Id.iconImageView) as ImageView;

                itemIcon.SetImageResource(listItem.itemIcon);
                itemName.Text = listItem.itemName;

                return view;
            }
            catch (System.Exception ex)
            {
                // The error report carries the agency name, the message and the stack trace, with
                // user id 0 and this device's id. After it is sent, the user is told to restart.
                selteDor.LorraLor.AuthenticationData _authData = new selteDor.LorraLor.AuthenticationData();
                selteDor.LorraLor.BookingAPI _bs = new selteDor.LorraLor.BookingAPI();
                if (GlobalVariables.useAccountCode)
                    _authData.AccountCode = GlobalVariables.accountCode;
                else
                    _authData.SiteName = GlobalVariables.siteName;
                _bs.AuthenticationDataValue = _authData;

                WSAuditMobileRequest wsAudit = new WSAuditMobileRequest();
                wsAudit.EVType = EventType.Search;
                wsAudit.EVSeverity = Severity.Low;
                wsAudit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message + ", Stack Trace : " + ex.StackTrace;
                wsAudit.UserId = 0;
                wsAudit.DeviceId = GlobalVariables.deviceId;
                wsAudit.MobileType = BookingTypeId.Android;
                _bs.AuditMobile(wsAudit);

                new AlertDialog.Builder(context)
                .SetTitle("")
                .SetMessage("An error has occurred while getting loading the list.Please restart application.")
                .SetNeutralButton("OK", delegate
                {

                })
                .Show();
            }

            // This is reached only after a caught error. It returns whatever row exists at that
            // point: the recycled view, a partly filled new one, or null if inflation failed on a
            // fresh row.
            return view;
        }

        public MainListItem GetItemAtPosition(int position)
        {
            // Throws when the list is null or the position is out of range.
            return listItems[position];
        }
        
        



    }

    
}
