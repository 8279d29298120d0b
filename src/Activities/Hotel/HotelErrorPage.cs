/*
 * Shows a hotel booking error with links back to the main page, to Help, and through OK to
 * HotelSearchPage. None of the three navigations finishes this page, so it stays under whatever
 * opens next.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using Android.Graphics;
using Android.Graphics.Drawables;
using selteDor.Activities.Hotel;
using selteDor.Activities.CustomerCare;

namespace selteDor.Activities.Hotel
{
    [Activity(Label = "Error Page")]
    public class HotelErrorPage : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            
            GlobalVariables.activities.Add(this);
            bool isTitleDisplayed = this.RequestWindowFeature(WindowFeatures.CustomTitle);
            // The custom title is requested before SetContentView. HotelError and the title layout
            // supply btnOk, btnCancel and btnHelp.
            SetContentView(Resource.Layout.HotelError);

            if (isTitleDisplayed)
            {
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.title);

                Button cancel = FindViewById<Button>(Resource.Id.btnCancel);
                Button help = FindViewById<Button>(Resource.Id.btnHelp);

                cancel.Click += new EventHandler(delegate
                {
                    Intent intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                });
                help.Click += new EventHandler(delegate 
                {
                    Intent intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
                });
            }

            Button btnOK = FindViewById<Button>(Resource.Id.btnOk);
            btnOK.Click += new EventHandler(delegate
            {
                Intent intent = new Intent(this, typeof(HotelSearchPage));
                // SetFlags replaces any flags on the intent with NoAnimation alone; unlike the
                // flight error page, no ClearTop is set, so activities above an existing search
                // page are not cleared.
                intent.SetFlags(ActivityFlags.NoAnimation);
                StartActivity(intent);
                OverridePendingTransition(Resource.Animation.fade, Resource.Animation.hold);
            });
                
        }
    }
}
