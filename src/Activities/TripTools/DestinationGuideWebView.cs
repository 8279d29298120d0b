using System;
using Android.App;
using Android.OS;
using Android.Webkit;
using selteDor.App_Code;

namespace selteDor.Activities.TripTools
{
    /// <summary>
    /// Shows the destination guide page of the city and country chosen on DestinationGuideDetails.
    /// </summary>
    [Activity(Label = "Destination Guide")]
    public class DestinationGuideWebView : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            SetContentView(Resource.Layout.DestinationGuideWebView);

            WebView webView = FindViewById<WebView>(Resource.Id.webView);
            // Keeps the guide's links inside this WebView.
            webView.SetWebViewClient(new WebViewClient());
            webView.LoadUrl(GlobalVariables.DestinationGuideUrl + "?city=" + Uri.EscapeDataString(Intent.GetStringExtra("cityname"))
                + "&country=" + Uri.EscapeDataString(Intent.GetStringExtra("countryname")));
        }
    }
}
