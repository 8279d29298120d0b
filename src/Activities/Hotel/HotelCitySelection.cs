/*
 * Lets the user look up a city by typing part of its name and pick it as the hotel destination.
 * Each text change of three or more characters sends an asynchronous city-list request to the
 * hotel web service with the stored account code. The completion handler splits each returned
 * entry into a code and a "city, country" label, kept in parallel lists, and binds the labels to
 * the list view. Tapping a row stores that row's code and label in GlobalVariables, returns the
 * label as the result and closes the screen. Cancel and both error alerts go back to
 * HotelSearchPage with ClearTop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using selteDor.BeltaraHotelService;
using selteDor.App_Code;
using selteDor.Activities;
using selteDor.Activities.CustomerCare;
 
namespace selteDor.Activities.Hotel
{
	[Activity (Label = "Hotel")]			
	public class HotelCitySelection : Activity
	{
     /// <summary>
     /// Raw entries from the last accepted answer, or the single marker string "Unable to load
     /// list." that the completion handler checks at index 0.
     /// </summary>
     List<string> cityListWithCode = null;
     /// <summary>
     /// Labels bound to the list view; the item click reads this list and cityCode at the same
     /// position, so both must be filled in step.
     /// </summary>
     List<string> cityListWithoutCode = null; 
     /// <summary>
     /// Code part of each entry as text, parsed to an int only when a row is tapped.
     /// </summary>
     List<string> cityCode = null;

     /// <summary>
     /// Progress dialog of the newest request, replaced on each new search.
     /// </summary>
     ProgressDialog dialog;
     /// <summary>
     /// Client of the newest request; the completion handler compares its sender with this field.
     /// </summary>
     HotelBookingAPI hotelAPI;
     EditText SearchText;
     /// <summary>
     /// Minimum text length before a search is sent.
     /// </summary>
     private int keyCount = 3;

		protected override void OnCreate (Bundle bundle)
		{
         base.OnCreate (bundle);
       
         // The activity is registered in GlobalVariables.activities, which is kept outside this screen.
         GlobalVariables.activities.Add(this);
         // RequestWindowFeature has to run before SetContentView, and its result decides whether
         // the custom header with the store and help buttons is set up.
         bool customTitle = RequestWindowFeature(WindowFeatures.CustomTitle);
        
			SetContentView (Resource.Layout.CitySearch);
		

         if(customTitle)
         {
             Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.HeaderSearch);
             Button btnFly= FindViewById<Button>(Resource.Id.travelStore);
             Button btnInfo = FindViewById<Button>(Resource.Id.help);

             btnFly.Click += delegate {

                 var cyvoVel = new Intent(this, typeof(TravelForceLiveMainPage));
                 StartActivity(cyvoVel);
                 OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
             };

             btnInfo.Click += delegate {

                 var help = new Intent(this, typeof(Help));
                 StartActivity(help);
                 OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);

             };


         }

			SearchText = FindViewById<EditText>(Resource.Id.citySearchText);

         Button btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

        
         
			ListView cityList = FindViewById<ListView>(Resource.Id.citylist);

             // Every edit goes through SearchText_TextChanged, which ignores text shorter than
             // keyCount.
             SearchText.TextChanged +=
             new EventHandler<Android.Text.TextChangedEventArgs>(SearchText_TextChanged);

			cityList.ItemClick +=
            new EventHandler<AdapterView.ItemClickEventArgs>
				(delegate(object sender, AdapterView.ItemClickEventArgs args) 
				{
                          try
                          {
                              if (cityListWithoutCode != null && cityListWithoutCode.Count >= args.Position)
                              {
                                  
                                  string val = cityListWithoutCode[args.Position];
                                  // Int32.Parse throws on a non-numeric code, and
                                  // cityCode[args.Position] throws when cityCode is shorter than
                                  // the label list; either way the catch below shows an alert.
                                  int code = Int32.Parse(cityCode[args.Position]);
                                  var intent = new Intent();
                                  intent.PutExtra("key", val);
                                  // The label goes back to the caller as the "key" extra, while
                                  // the code and label are also written to GlobalVariables.
                                  SetResult(Result.Ok, intent);
                                  GlobalVariables.CityCode = code;

                                  (GlobalVariables.destination).Text = val;

                                  var hotelPage = new Intent(this, typeof(HotelSearchPage));
                                  hotelPage.PutExtra("FirstData", val);
                                  Finish();
                                  Finish();
                              }
                          }
                          catch (Exception e)
                          {
                              new AlertDialog.Builder(this)
                                  .SetTitle("Alert")
                                  .SetMessage("Application encountered error. Please try again.")
                                  .SetNeutralButton("OK", delegate
                                  {
                                      var hotelPage = new Intent(this, typeof(HotelSearchPage));
                                      // ClearTop brings an existing HotelSearchPage in the task to
                                      // the front and closes the activities above it instead of
                                      // stacking a new copy.
                                      hotelPage.SetFlags(ActivityFlags.ClearTop);
                                      StartActivity(hotelPage);
                                      OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);

                                  })
                                  .Show();
                          }
				});

            btnCancel.Click += delegate
            {
                var hotelPage = new Intent(this, typeof(HotelSearchPage));

                hotelPage.SetFlags(ActivityFlags.ClearTop);
                StartActivity(hotelPage);

                OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                // Finishing removes this screen from the back stack after the search page is
                // started.
                Finish();
            };
		}

        protected void SearchText_TextChanged(Object sender, EventArgs arg)
        {
            // The handler is only attached to the search field, so this assigns the same reference
            // again.
            SearchText = (EditText)sender;
            string SearchedText = SearchText.Text;

            // A search only starts once three characters are typed. Every further change of the
            // text at or above that length starts another request with its own progress dialog, so
            // callbacks can arrive in any order; only the latest request's answer is shown.
            if(SearchedText.Length >= keyCount)
            {
                // The dialog of an earlier request still loading is dismissed before the field
                // takes the new one, which the latest answer dismisses.
                if (dialog != null) dialog.Dismiss();
                dialog = ProgressDialog.Show(this,"","Loading city list.Please wait...",true);

                // The request carries the typed text as CityName and a fixed language code.
                var cityListRequest = new WSIPhoneHotelCityListRequest();
       
                cityListRequest.Language = "ENG";
                cityListRequest.CityName = SearchedText;

                // A new client per request; replacing hotelAPI here is what lets the completion
                // handler recognise answers from older clients.
                hotelAPI = new HotelBookingAPI();
                AuthenticationData objAuth = new AuthenticationData();

                objAuth.AccountCode = GlobalVariables.accountCode;

                hotelAPI.AuthenticationDataValue = objAuth;
                try
                {
                    // The handler is attached before the async call starts, so the completion
                    // event cannot be missed.
                    hotelAPI.GetAllCityListCompleted +=
                               new GetAllCityListCompletedEventHandler(hotelAPI_GetAllCityListCompleted);
                    hotelAPI.GetAllCityListAsync(cityListRequest);
                }
                catch (Exception e)
                {
                    // Only failures while starting the call land here; service errors arrive later
                    // through arg.Error.
                    new AlertDialog.Builder(this)
                    .SetTitle("Alert")
                    .SetMessage("Unable to load city list. Please try again.")
                    .SetNeutralButton("OK", delegate
                    {
                        var hotelPage = new Intent(this, typeof(HotelSearchPage));
                        hotelPage.SetFlags(ActivityFlags.ClearTop);
                        StartActivity(hotelPage);
                        OverridePendingTransition(Resource.Animation.push_left_in, Resource.Animation.push_left_out);
                    })
                    .Show();
                }
            }

        }



        /// <summary>
        /// Runs when the web service call finishes, possibly off the UI thread. The answer to an
        /// earlier request than the latest is dropped; the latest replaces all three lists. Only
        /// the adapter work inside RunOnUiThread touches views.
        /// </summary>
        protected void hotelAPI_GetAllCityListCompleted(Object sender, GetAllCityListCompletedEventArgs arg)
        {
            if (sender != hotelAPI) return;

            // The lists are replaced rather than cleared, so the list behind the current adapter
            // is not changed off the UI thread.
            cityListWithoutCode = new List<string>();
            cityListWithCode = new List<string> ();
            cityCode = new List<string>();

            // Success needs no call error and status "01"; any other outcome, and an empty city
            // list, leaves the one marker string.
            if (arg.Error == null && arg.Result.Status.StatusCode == "01")
            {
                if (arg.Result.HotelCityList.Length > 0)
                {
                    cityListWithCode = arg.Result.HotelCityList.ToList();
                
                }
                else if (arg.Result.HotelCityList.Length <= 0)
                {
                    cityListWithCode.Add("Unable to load list.");
                }
            }
            else
            {
                cityListWithCode.Add("Unable to load list.");
            }

            RunOnUiThread(() =>
            {
                // Every path above leaves at least one entry, so this branch always runs and the
                // dialog is dismissed.
                if (cityListWithCode.Count > 0)
                {
                    dialog.Dismiss();
                    // The marker becomes a single help row while cityCode stays empty, so tapping
                    // that row throws at cityCode[0] and the click handler shows its alert.
                    if(cityListWithCode[0] == "Unable to load list.")
                    {
                        cityListWithoutCode.Add("Enter valid city OR Check your internet connection.");
                    }
                    else
                    {
                        for (int i = 0; i < cityListWithCode.Count; i++)
                        {
                            string entry = cityListWithCode[i];
                            // Each entry is split on its first two '|' characters.
                            // "12|Paris|France" gives code "12" and the label "Paris, France". An
                            // entry without a '|' makes nameStart equal 0, and Substring(0, -1)
                            // then throws here on the UI thread.
                            int nameStart = entry.IndexOf('|') + 1;
                    
                            cityCode.Add( entry.Substring(0, nameStart - 1));
                            string nameAndCountry = entry.Substring(nameStart);
                            int countryStart = nameAndCountry.IndexOf('|') + 1;

                            // The city runs up to the next '|' and everything after it is the
                            // country, so "12|Paris|France|X" gives "Paris, France|X".
                            string cityLabel = nameAndCountry.Substring(0, countryStart -1);
                            cityLabel += ", ";
                            cityLabel +=  nameAndCountry.Substring(countryStart);

                            cityListWithoutCode.Add(cityLabel);

                        }
                    }

                    
                    // Each accepted answer gets a new adapter over the fresh label list.
                    ListView cityList = FindViewById<ListView>(Resource.Id.citylist);

                    var adapter = new ArrayAdapter<string>(this, Resource.Layout.SearchSource, cityListWithoutCode);

                    cityList.Adapter = adapter;

                }

            }
            );
        }

    }
}
