/*
 * Opens a web page that looks up a trip from the PNR and LastName extras of the starting intent.
 * OnCreate wires the title buttons, builds the query URL, shows a progress dialog kept in
 * GlobalVariables.progressDialog, and loads the page with JavaScript on. CheckMyTripWebViewClient
 * keeps every followed link inside the same WebView and dismisses that dialog when a page
 * finishes, so the dialog has to be stored before LoadUrl is called.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using System.Net.Sockets;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Java.Util;
using Android.Text.Method;
using Java.IO;
using Android.Webkit;
using selteDor.Activities.Hotel;
using selteDor.Activities.CustomerCare;
using selteDor.Activities;


namespace selteDor.Activities.TripTools
{
    [Activity(Label = "Check My Trip")]
    public class CheckMyTripWebView : Activity
    {
        


        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
           
            GlobalVariables.activities.Add(this);
            bool isTitleDisplayed = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            SetContentView(Resource.Layout.checkmytrip);

            if (isTitleDisplayed)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.title);

                Button cancel = FindViewById<Button>(Resource.Id.btnCancel);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);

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
            // GetStringExtra gives null for a missing extra, and string concatenation treats null
            // as empty, so that part of the query is left blank.
            string pnr = Intent.GetStringExtra("PNR");
            string lastname = Intent.GetStringExtra("LastName");

            WebView webView = FindViewById<WebView>(Resource.Id.webView1);

           // The client is set before loading so that followed links stay in this WebView and
           // OnPageFinished can dismiss the progress dialog.
           webView.SetWebViewClient(new CheckMyTripWebViewClient());
           
                webView.Settings.JavaScriptEnabled = true;
                //the progress dialog will show till the page is finished loading
                GlobalVariables.progressDialog = ProgressDialog.Show(this, "", "Loading information.Please wait..", true);

                string url = "https://www.checkmytrip.com/cmt/apf/cmtng/pnr_retrieve?SITE=NCMTNCMT&LANGUAGE=GB&R=";
                // The name is URL-encoded, so spaces, apostrophes or '&' in it keep the query whole.
                url += pnr;
                url += "&N=";
                url += System.Net.WebUtility.UrlEncode(lastname);


                try
                {
                    // The alert appears only if LoadUrl itself throws.
                    webView.LoadUrl(url);
                }
                catch (Exception)
                {
                    new AlertDialog.Builder(this).SetTitle("").SetMessage("Unable to load Check My Trip.Please check your internet connection.").SetNeutralButton("OK", delegate
                    {
                    }).Show();
                }


        }

        
    }
    public class CheckMyTripWebViewClient : WebViewClient
    {
        public override void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon)
        {
            base.OnPageStarted(view, url, favicon);

        }
        /// <summary>
        /// Loading the URL here and returning true keeps every followed link inside this WebView
        /// instead of handing it to another app.
        /// </summary>
        public override bool ShouldOverrideUrlLoading(WebView view, string urlString)
        {
            view.LoadUrl(urlString);
            return true;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            // Runs after each finished page, including later pages the user opens inside the view,
            // and reads the shared dialog that OnCreate set.
            GlobalVariables.progressDialog.Dismiss();
        }
        
    }
   
}
