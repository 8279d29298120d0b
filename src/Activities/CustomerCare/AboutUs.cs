/*
 * Shows the agency's "About Us" screen: it adds itself to the shared activity list, installs the
 * custom title bar when the window supports it, and fills three text views from agency values held
 * in GlobalVariables. The Home button opens the main page and the Profile button opens Help, both
 * with the same enter and leave animation.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Widget;
using selteDor.LorraLor;
using selteDor.App_Code;
using Android.Views;
using selteDor.Activities.TripTools;

namespace selteDor.Activities.CustomerCare
{
    [Activity(Label = "About Us")]
    public class AboutUs : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Adds this activity to the list shared through GlobalVariables.activities, and
            // nothing here removes it again.
            GlobalVariables.activities.Add(this);
            // Android only accepts window feature requests before the content view is set, so this
            // call must stay ahead of SetContentView.
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);

            // Create your application here
            SetContentView(Resource.Layout._AboutUs);
            if (customTitleSupported)
            {
                // The title buttons exist only inside the custom title layout, so they are looked
                // up and wired only when that feature was granted.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout._CustomTapTitle);

                Button imgHome = FindViewById<Button>(Resource.Id.imgHome);
                Button imgProfile = FindViewById<Button>(Resource.Id.imgProfile);

                imgHome.Click += delegate
                {
                    Intent aboutUs = new Intent(this, typeof(TravelForceLiveMainPage));
                    this.StartActivity(aboutUs);

                    OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                };

                imgProfile.Click += delegate
                {
                    Intent profile = new Intent(this, typeof(selteDor.Activities.CustomerCare.Help));
                    this.StartActivity(profile);

                    OverridePendingTransition(Resource.Animation.animation_enter, Resource.Animation.animation_leave);
                };
            }

            TextView txtAboutUs = FindViewById<TextView>(Resource.Id.txtAboutUs);
            TextView txtEmail = FindViewById<TextView>(Resource.Id.email);
            TextView txtMobile = FindViewById<TextView>(Resource.Id.mobile);

            // The texts come straight from GlobalVariables, so they show whatever those fields
            // held when the screen was created.
            txtAboutUs.Text =  GlobalVariables.AgencyAboutUs;
            txtEmail.Text = GlobalVariables.AgencyEmail;
            txtMobile.Text = GlobalVariables.AgencyMobile;
        }
    }
}//End of Namespace
