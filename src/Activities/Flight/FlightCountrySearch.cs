/*
 * Lets the user pick a country by typing into a search box. Once three or four characters have
 * been typed, the country list stored as a string resource is parsed into "Name (CODE)" style
 * entries, filtered by prefix and shown in a list view. Tapping an entry extracts the text between
 * the parentheses and returns it to the calling activity under the "key" extra with Result.Ok,
 * then closes. Exceptions while building the list are sent to the booking service's mobile audit
 * call, and a missing connection shows an alert dialog instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using selteDor.App_Code;
using System.IO;
using Android.Telephony;
using Java.Net;
using Android.Net;
using selteDor.Activities.Flight;


namespace selteDor.Activities.Flight
{
    [Activity(Label = "CyvoVel")]
    public class FlightCountrySearch : Activity  
    {
       
        /// <summary>
        /// Entries currently bound to the list view; null until the first filter run, and the item
        /// click handler indexes into it by position.
        /// </summary>
        List<String> countryList;
        /// <summary>
        /// Length of the search text at the previous change, used to tell added characters from
        /// deletions.
        /// </summary>
        int keyCount;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            GlobalVariables.activities.Add(this);

             
            // The custom title must be requested before SetContentView, because Android rejects
            // window feature requests once content has been added.
            bool hasTitleBar = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.ActScrollCountry);
            if (hasTitleBar)
            {

                this.Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout._title_bar_withearthwithouttrip);

                Button buttonBack = FindViewById<Button>(Resource.Id.btnBack);
                Button buttonHelp = FindViewById<Button>(Resource.Id.btnHelp);

                buttonBack.Click += (object sender, EventArgs e) =>
                {
                    Finish();
                };

                buttonHelp.Click += (object sender, EventArgs e) =>
                    {
                        var helpIntent = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                        this.StartActivity(helpIntent);
                        OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                    };
            }

            

            // The box is also published through the shared GlobalVariables.txtCity field, which
            // the change handler reassigns from its sender on every change.
            GlobalVariables.txtCity = FindViewById<EditText>(Resource.Id.sCity);
            GlobalVariables.txtCity.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(txtCity_TextChanged);

           

            ListView lstCountry = FindViewById<ListView>(Resource.Id.sCityList);

            lstCountry.ItemClick += new EventHandler<Android.Widget.AdapterView.ItemClickEventArgs>(delegate(object sender, Android.Widget.AdapterView.ItemClickEventArgs args)
            {

                if (countryList != null && countryList.Count >= args.Position)
                {
                    string name = countryList[args.Position];
                    // For an entry such as "France (FR)", splitting on '(' gives "France " and
                    // "FR)", and taking the text before ')' yields "FR".
                    string[] nameParts = name.Split('(');
                    string code = nameParts[1].Split(')')[0];
                    Intent return_intent = new Intent();
                    // The caller reads the code from the "key" extra, and SetResult has to run
                    // before Finish for the result to be delivered.
                    return_intent.PutExtra("key", code);
                    SetResult(Result.Ok, return_intent);


                    var detailIntent = new Intent(this, (typeof(FlightPassengerDetail)));

                    detailIntent.PutExtra("country", code);
                    OverridePendingTransition(Resource.Animation.slide_in_right, Resource.Animation.slide_out_left);
                    Finish();
                }
            });
        }



        /// <summary>
        /// The list is rebuilt only when the text has grown and its length is 3 or 4. For example,
        /// typing "fra" after "fr" filters, while deleting back to "fr" or typing a fifth character
        /// only updates keyCount.
        /// </summary>
        protected void  txtCity_TextChanged(object sender, EventArgs arg)
        {
            selteDor.App_Code.GlobalVariables.txtCity = (EditText)sender;

            string searchText = selteDor.App_Code.GlobalVariables.txtCity.Text;

            if (keyCount < searchText.Length)
            {
                keyCount = searchText.Length;


                if (searchText.Length > 2 && searchText.Length < 5)
                {
                    // Without an active connection no list is built, and dialog 0 is shown
                    // instead.
                    if (selteDor.App_Code.GlobalVariables.checkInternetConnection(this))
                    {

                        try
                        {

                            // Each non-empty comma-separated entry is split on '|', and the
                            // trimmed first field is placed in parentheses after the second,
                            // giving the format the click handler parses back.
                            var country_list_dataset = Resources.GetString(Resource.String.countries_list);

                            string[] dataArray = country_list_dataset.Split(',');
                            List<string> list = new List<string>();


                            foreach (string entry in dataArray)
                            {
                                if (!(string.IsNullOrEmpty(entry)))
                                {
                                    string[] entryParts = entry.Split('|');
                                    list.Add(entryParts[1] + " (" + entryParts[0].Trim() + ")");
                                }

                            }

                            // The list is replaced and a new adapter is bound on each run.
                            // Matching is a case-insensitive prefix test against the trimmed
                            // search text, so "fra" matches "France (FR)".
                            countryList = new List<string>();

                            List<string> resultList = list.FindAll(delegate(string name)
                            {
                                return name.ToUpper().StartsWith(searchText.Trim().ToUpper());
                            }
                            );

                            foreach (string name in resultList)
                            {
                                countryList.Add(name);
                            }

                            ListView lstCountry = FindViewById<ListView>(Resource.Id.sCityList);
                            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.ListItem, countryList);
                            lstCountry.Adapter = adapter;

                        }
                        catch (Exception ex)
                        {

                            // Any exception is reported through AuditMobile, which authenticates
                            // with the account code or the site name depending on useAccountCode.
                            LorraLor.AuthenticationData authData = new LorraLor.AuthenticationData();
                            if (selteDor.App_Code.GlobalVariables.useAccountCode)
                            {
                                authData.AccountCode = selteDor.App_Code.GlobalVariables.accountCode;
                            }
                            else
                            {
                                authData.SiteName = selteDor.App_Code.GlobalVariables.siteName;
                            }
                            LorraLor.BookingAPI FlightsService = new LorraLor.BookingAPI();
                            FlightsService.AuthenticationDataValue = authData;
                            LorraLor.WSAuditMobileRequest objMobileAduit = new LorraLor.WSAuditMobileRequest();
                            objMobileAduit.EVType = LorraLor.EventType.Search;
                            objMobileAduit.EVSeverity = LorraLor.Severity.Low;
                            objMobileAduit.Details = "Error Message : (" + GlobalVariables.AgencyName + ") " + ex.Message.ToString() + ", Stack Trace : " + ex.StackTrace.ToString();
                            objMobileAduit.UserId = 0;
                            objMobileAduit.DeviceId = GlobalVariables.DeviceID(this);
                            objMobileAduit.MobileType = LorraLor.BookingTypeId.Android;
                            FlightsService.AuditMobile(objMobileAduit);
                        }
                    }

                    else
                    {
                        ShowDialog(0);
                    }
                }
            }

            else
            {
                // Deletions and same-length changes only record the new length, so the next added
                // character can trigger filtering again.
                keyCount = searchText.Length;
            }
        }

      


        /// <summary>
        /// Every dialog id gets the same connection alert, and its OK button only dismisses it.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            AlertDialog.Builder builder;
            builder = new AlertDialog.Builder(this);
            builder.SetMessage("Please check your Internet Connection");
            builder.SetPositiveButton("ok", delegate(object objSender, DialogClickEventArgs args)
            {

            });
            return builder.Create();
        }

       

       

    }
}
