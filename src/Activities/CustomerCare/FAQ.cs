/*
 * Shows the FAQ screen. It registers itself in GlobalVariables.activities, adds a custom title bar
 * with home and help buttons when the window supports one, and binds a FAQCustomListAdapter built
 * from this activity to the faqList view. All setup happens in OnCreate, and the adapter is the
 * only state the class keeps.
 */
namespace selteDor.Activities.CustomerCare
{
    using Android.App;
    using Android.Content;
    using Android.Database;
    using Android.Database.Sqlite;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using Android.OS;
    using selteDor.App_Code;

    [Activity(Label = "My Activity")]
    public class FAQ : Activity
    {

        FAQCustomListAdapter faqListAdapter;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            GlobalVariables.activities.Add(this);
            // Android requires window features to be requested before SetContentView, so this call
            // must stay above it. The returned flag decides whether the custom title is installed.
            bool isTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);
            // Create your application here
            
            SetContentView(Resource.Layout.FAQ);

            if (isTitleSupported)
            {

                // The home and help buttons exist only in the title layout, so their lookups and
                // handlers stay in this branch. Without title support they are never wired.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Main_TitleBar);
                var btnHome = FindViewById<Button>(Resource.Id.btnHome);

                var btnHelpCustom = FindViewById<Button>(Resource.Id.btnHelpCustom);
               
                btnHome.Click += delegate
                {
                    // Nothing here finishes this screen, so it stays below the main page in the
                    // back stack.
                    var intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };

                btnHelpCustom.Click += delegate
                {
                    var intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                     OverridePendingTransition(Resource.Animation.animation, Resource.Animation.animation2);
                };
            }

            faqListAdapter = new FAQCustomListAdapter(this);
            var faqList = FindViewById<ListView>(Resource.Id.faqList);
            faqList.Adapter = faqListAdapter;
            faqList.TextFilterEnabled=true;
            faqList.Clickable = true;
        }
    }
}
