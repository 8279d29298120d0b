/*
 * Runs the hotel search screen. It builds a guest table for the first room in code and lets the
 * user add up to three more rooms, each with adult and child counters; age pickers are inserted
 * and removed at fixed child indices as children are added or taken away. Check-in and check-out
 * share one date field, and each picker stores its formatted choice in GlobalVariables.
 * Search_click validates the input, reads the guest counts and ages back out of the room tables by
 * index, fills the WSHotelSearchRequest held in GlobalVariables and starts an asynchronous API
 * search. HandleHotelsSearchCompleted escapes the returned text, prices each hotel and opens the
 * results list, or shows an alert or the error page, while CanClick and a progress dialog gate
 * repeated taps between request and reply.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Android.Util;
using selteDor;
using selteDor.BeltaraHotelService;
using Java.Lang;
using String = System.String;
using Environment = System.Environment;
using Exception = System.Exception;
using selteDor.Activities.CustomerCare;
using selteDor.App_Code;
using AlertDialog = Android.App.AlertDialog;
using Android.Content.PM;
using Android.Database;
using Android.Database.Sqlite;
using Android.Text;

namespace selteDor.Activities.Hotel
{
    /// <summary>
    /// Room 1 keeps its guest counts in GlobalVariables as the counters change. Rooms 2 to 4 keep
    /// theirs only in the text of their own counter views until Search_click reads them out of the
    /// tables.
    /// </summary>
    [Activity(Label = "Hotel", Icon = "@drawable/icon")]
    public class HotelSearchPage : Activity
    {
        /// <summary>
        /// Ids passed to ShowDialog and matched in OnCreateDialog: 0 opens the check-in picker, 1
        /// the check-out picker and 2 the search progress dialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int DATE_DIALOG_ID_2 = 1;
        const int SEARCH_DIALOG_ID = 2;
        /// <summary>
        /// Created by OnCreateDialog the first time SEARCH_DIALOG_ID is shown. The validation
        /// failure, the catch in Search_click and every branch of the completion handler dismiss
        /// it, so it must exist before any of them run.
        /// </summary>
        ProgressDialog dialog;
        /// <summary>
        /// dateDisplay holds the check-in day number and datedisplay the check-out day number, as
        /// UpdateDisplayCheckIn and UpdateDisplayCheckOut set them.
        /// </summary>
        TextView dateDisplay;
        TextView datedisplay;
        /// <summary>
        /// pickDate opens the check-in picker and pickdate the check-out picker.
        /// </summary>
        ImageButton pickDate;
        /// <summary>
        /// The one date that both pickers read and write. Each picker callback stores its choice
        /// here before the matching update method formats it, so a picker dialog created after a
        /// pick starts from that date. CanClick gates Search_click while a search is pending.
        /// </summary>
        private DateTime date; bool CanClick = true;
        ImageButton pickdate;
        RatingBar StarRating;
        /// <summary>
        /// Add or drop whole rooms, up to four. Each extra room gets its own guest table inside the
        /// HotelTable container.
        /// </summary>
        ImageButton increase_rooms, decrease_rooms;

        Button Search;
        EditText HotelDestination;
        TextView CheckInDay, CheckOutDay, Roomnum;
        /// <summary>
        /// Guest tables of rooms 2, 3 and 4, set when increase_rooms builds them and read by
        /// Search_click. Removing a room leaves its field set until a new table for that room
        /// number replaces it.
        /// </summary>
        TableLayout Tablay1, Tablay2, Tablay3;
        EditText Hotel_Name;
        /// <summary>
        /// Room 1's guest table, built in OnCreate. Search_click reads the children's ages from its
        /// rows 3 and 4.
        /// </summary>
        TableLayout TabLay;
        int code;

        /// <summary>
        /// Wires the title tabs, date pickers, search button and destination field, and shows today
        /// as both dates. It then builds room 1's guest table in code and attaches every counter
        /// handler, including the room handlers that create or drop the tables for rooms 2 to 4.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            // Adds this activity to the shared GlobalVariables.activities list.
            selteDor.App_Code.GlobalVariables.activities.Add(this);
            // The custom title has to be requested before SetContentView, which is why this call
            // comes first. Its result decides below whether the tab bar is set up.
            bool customTitleSupported = RequestWindowFeature(WindowFeatures.CustomTitle);

            SetContentView(Resource.Layout.Tabhotelsearch);



            datedisplay = FindViewById<TextView>(Resource.Id.text_datedisplay);
            HotelDestination = FindViewById<EditText>(Resource.Id.toedittextcity);

            dateDisplay = FindViewById<TextView>(Resource.Id.text_datedisplay1);
            pickDate = FindViewById<ImageButton>(Resource.Id.button_date1);
            pickdate = FindViewById<ImageButton>(Resource.Id.button_date2);

            

            increase_rooms = FindViewById<ImageButton>(Resource.Id.increase_rooms);
            decrease_rooms = FindViewById<ImageButton>(Resource.Id.decrease_rooms);
            Roomnum = FindViewById<TextView>(Resource.Id.train_room4);

            CheckInDay = FindViewById<TextView>(Resource.Id.visa_day1);


            CheckOutDay = FindViewById<TextView>(Resource.Id.visa_day2);

            Hotel_Name = FindViewById<EditText>(Resource.Id.Hotel_Name);

            // When the custom title is unsupported, the tab buttons are never looked up, so they
            // get no handlers.
            if (customTitleSupported)
            {
                // Installing the Tab layout as the window title is what lets tab_b1 and tab_b3 be
                // found on the next lines.
                Window.SetFeatureInt(WindowFeatures.CustomTitle, Resource.Layout.Tab);
                Button btnBookings = FindViewById<Button>(Resource.Id.tab_b1);
                Button btnHelp = FindViewById<Button>(Resource.Id.tab_b3);

                btnBookings.Click += delegate
                {
                    var intent = new Intent(this, typeof(TravelForceLiveMainPage));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);
                };

                btnHelp.Click += delegate
                {
                    var intent = new Intent(this, typeof(Help));
                    StartActivity(intent);
                    OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);
                };
            }


            // Each button shows its own managed dialog, and OnCreateDialog builds the picker the
            // first time.
            pickDate.Click += delegate
            {
                ShowDialog(DATE_DIALOG_ID);
            };
            pickdate.Click += delegate
            {
                ShowDialog(DATE_DIALOG_ID_2);
            };
            // get the current date
            date = DateTime.Today;

            // display the current date
            UpdateDisplayCheckIn();
            // Both dates start as today. A search made before a later check-out is picked
            // therefore fails the date check in Search_click.
            UpdateDisplayCheckOut();

            StarRating = (RatingBar)FindViewById(Resource.Id.ratingbar_star);
            // CanClick starts from the button's enabled state, and Search_click clears it to block
            // repeated taps.
            Search = FindViewById<Button>(Resource.Id.hotel_search_button); CanClick = Search.Enabled;
            Search.Click += Search_click;
            // Tapping the destination opens HotelCitySelection instead of taking typed text.
            // Search_click later expects the text as a city, a comma, then a country.
            HotelDestination.Click += delegate
            {
                var intent = new Intent(this, typeof(HotelCitySelection));
                intent.SetFlags(ActivityFlags.FromChild);
                StartActivity(intent); OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);

            };

            // The EditText itself is placed in GlobalVariables, so code outside this activity can
            // reach this field.
            GlobalVariables.destination = HotelDestination;

            code = GlobalVariables.CityCode;

            HotelDestination.SetTextSize(ComplexUnitType.Sp, 12);

            // Room 1 is the only room table at this point. increase_rooms reads the count back
            // from Roomnum's text, while decrease_rooms reads this global; both handlers write
            // both, so they stay in step only if Roomnum also starts at 1.
            GlobalVariables.number_of_rooms = 1;

            // Container for all room tables. decrease_rooms expects room N's table at child index
            // N-1 of this container.
            LinearLayout tbl = (LinearLayout)FindViewById(Resource.Id.HotelTable);

            // Rows of TabLay end up at fixed indices: 0 room label, 1 divider, 2 child-age
            // heading, 3 adults row, 4 children row. The child handlers and Search_click depend on
            // this order.
            TabLay = new TableLayout(this);

            TabLay.SetPadding(0, 3, 0, 3);

            TableRow Tr1 = new TableRow(this);
            TableRow Tr2 = new TableRow(this);
            TableRow Tr3 = new TableRow(this);

            // Rounded box background for the room card. The table and row layout parameters below
            // are repeated for each extra room.
            TabLay.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.roundedetbox));
            TabLay.SetPadding(0, 3, 0, 3);
            TableLayout.LayoutParams TableParams = new TableLayout.LayoutParams(
              TableLayout.LayoutParams.FillParent, TableLayout.LayoutParams.WrapContent);
            TabLay.LayoutParameters = TableParams;

            TableParams.SetMargins(0, 3, 0, 5);

            TableLayout.LayoutParams TRParams1 = new TableLayout.LayoutParams(
              TableLayout.LayoutParams.FillParent, TableLayout.LayoutParams.WrapContent);
            TableLayout.LayoutParams TRParams2 = new TableLayout.LayoutParams(
              TableLayout.LayoutParams.WrapContent, TableLayout.LayoutParams.WrapContent);
            TableLayout.LayoutParams TRParams3 = new TableLayout.LayoutParams(
              TableLayout.LayoutParams.WrapContent, TableLayout.LayoutParams.WrapContent);
            // Fill-width parameters for the one-pixel divider under the room label.
            LinearLayout.LayoutParams lineParams = new LinearLayout.LayoutParams(
              LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);

            TRParams1.SetMargins(8, 0, 8, 0);
            TRParams2.SetMargins(8, 0, 8, 0);
            TRParams3.SetMargins(8, 0, 8, 0);
            Tr1.LayoutParameters = TRParams1;
            Tr2.LayoutParameters = TRParams2;
            Tr3.LayoutParameters = TRParams3;

            Tr1.SetPadding(3, 0, 0, 0);
            Tr2.SetPadding(3, 3, 0, 3);
            Tr3.SetPadding(3, 3, 0, 3);

            //for background color of the participant toggle buttons
            Tr2.SetBackgroundColor(Color.White);
            Tr3.SetBackgroundColor(Color.White);

            TextView rooms = new TextView(this);
            rooms.SetPadding(10, 3, 10, 3);

            // Tr2 holds the adults counter and, once there is a child, the first child's age
            // picker at positions 4 to 8. Tr3 holds the children counter and, for a second child,
            // the second age picker at the same positions.
            ImageButton Dec_participants_adults = new ImageButton(this);
            TextView Num_adults = new TextView(this);
            ImageButton Inc_participants_adults = new ImageButton(this);
            TextView Num_children = new TextView(this);
            TextView AddAge = new TextView(this);
            ImageButton Dec_participants_children = new ImageButton(this);
            ImageButton Inc_participants_children = new ImageButton(this);

            //Linear
            TextView Hline = new TextView(this);

            // A black view one pixel high acts as the divider line.
            Hline.SetBackgroundColor(Color.Black);
            Hline.SetHeight(1);
            Hline.SetPadding(0, 0, 0, 0);

            rooms.Text = "Room1";
            rooms.SetPadding(0, 2, 0, 4);
            
            rooms.SetTextColor(Color.Rgb(1, 103, 166));

            TextView adults = new TextView(this);
            adults.Text = "Adults";
            adults.SetWidth(35);
            adults.SetPadding(0, 3, 0, 3);
            adults.SetTextColor(Color.Rgb(1, 103, 166));

            Dec_participants_adults.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
            Inc_participants_adults.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));
            Inc_participants_children.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));
            Dec_participants_children.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));

            // Counters start at one adult and no children. The globals below are seeded by parsing
            // these texts.
            Num_adults.Text = "1";
            Num_children.Text = "0";
            AddAge.Text = "Child";

            Num_adults.SetTextColor(Color.Black);
            Num_adults.SetPadding(8, 0, 8, 0);
            Num_children.SetPadding(8, 0, 8, 0);
            Num_children.SetTextColor(Color.Black);
            AddAge.SetTextColor(Color.Rgb(1, 103, 166));
            AddAge.SetPadding(0, 3, 8, 3);

            Dec_participants_adults.SetPadding(5, 0, 0, 0);
            Inc_participants_adults.SetPadding(0, 0, 5, 0);
            Dec_participants_children.SetPadding(5, 0, 0, 0);
            Inc_participants_children.SetPadding(0, 0, 5, 0);

            Hline.LayoutParameters = lineParams;

            //first row
            Tr1.AddView(rooms);
            //2nd row
            Tr2.AddView(adults);
            // Tr2 children: 0 label, 1 Dec button, 2 adult count, 3 Inc button. Slots 4 to 8 stay
            // empty until the first child is added.
            Tr2.AddView(Dec_participants_adults);
            Tr2.AddView(Num_adults, 2);
            Tr2.AddView(Inc_participants_adults, 3);//4rd Element is to be Inflated in this place
            //3rd row
            Tr3.AddView(AddAge);
            // Tr3 children: 0 label, 1 Dec button, 2 child count, 3 Inc button. Slots 4 to 8 take
            // the second child's age picker.
            Tr3.AddView(Dec_participants_children);
            Tr3.AddView(Num_children);
            Tr3.AddView(Inc_participants_children);

            //Adding rows to Table Layout
            TextView AddAge1 = new TextView(this);
            // Tab-only placeholder at TabLay index 2 that holds the heading row's height. Adding
            // the first child changes the text to the Child Age heading.
            AddAge1.Text = "\t\t\t\t\t\t";
            AddAge1.SetHeight(30);

            // TabLay is attached to the container first. The explicit indices 0 to 4 then fix the
            // row order that Search_click reads.
            tbl.AddView(TabLay);
            TabLay.AddView(Tr1, 0);
            TabLay.AddView(Hline, 1);
            TabLay.AddView(AddAge1, 2);
            TabLay.AddView(Tr2, 3);
            TabLay.AddView(Tr3, 4);

            AddAge1.SetTextColor(Color.Rgb(1, 103, 166));
            AddAge1.SetTextSize(ComplexUnitType.Sp, 15);
            AddAge1.SetPadding(5, 0, 5, 0);

            // The globals mirror room 1's counters, starting at 1 adult and 0 children.
            GlobalVariables.number_of_adults = Convert.ToInt32(Num_adults.Text);
            GlobalVariables.number_of_children = Convert.ToInt32(Num_children.Text);

            // Room 1 adults are capped at 4. A tap at 4 shows an alert and leaves the count
            // unchanged.
            Inc_participants_adults.Click += (object sender2, EventArgs e2) =>
            {
                if (GlobalVariables.number_of_adults < 4)
                {
                    GlobalVariables.number_of_adults = GlobalVariables.number_of_adults + 1; ;
                    Num_adults.Text = GlobalVariables.number_of_adults.ToString();
                }
                else
                {
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("A Maximum Of 4 Adults Per Room!").SetNeutralButton("OK", delegate { }).Show();

                }

            };
            // The floor is one adult. A tap at 1 does nothing and shows no message.
            Dec_participants_adults.Click += (object sender2, EventArgs e2) =>
            {
                if (GlobalVariables.number_of_adults > 1)
                {
                    GlobalVariables.number_of_adults = GlobalVariables.number_of_adults - 1;
                    Num_adults.Text = GlobalVariables.number_of_adults.ToString();
                }
            };

            // Re-reads the count from the label before changing it, so the label text is the value
            // used. The first child's age picker goes into Tr2 and the second's into Tr3, each at
            // positions 4 to 8 with the age text at index 6, where Search_click looks.
            Inc_participants_children.Click += (object sender2, EventArgs e2) =>
            {
                GlobalVariables.number_of_children = Convert.ToInt32(Num_children.Text);

                // At most two children per room; a third tap only alerts.
                if (GlobalVariables.number_of_children < 2)
                {
                    GlobalVariables.number_of_children = GlobalVariables.number_of_children + 1;
                    Num_children.Text = GlobalVariables.number_of_children.ToString();

                    if (GlobalVariables.number_of_children == 1)
                    {
                        // Turns the blank heading row into the label above the age column.
                        AddAge1.Text = "\t\t\t\t\tChild Age\t\t";
                        AddAge1.Gravity = GravityFlags.Right;

                        // Going by the handlers below, xmdec_child1 raises the age and
                        // xminc_child1 lowers it.
                        Button xmdec_child1 = new Button(this);
                        Button xminc_child1 = new Button(this);

                        xminc_child1.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                        xmdec_child1.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));

                        TextView childagenum = new TextView(this);
                        TextView yearsLabel = new TextView(this);
                        yearsLabel.SetTextColor(Color.Rgb(1, 103, 166));
                        yearsLabel.SetTextSize(ComplexUnitType.Sp, 15);
                        yearsLabel.Text = " Yrs";

                        // Each new child starts at age 1.
                        childagenum.Text = "1";
                        childagenum.SetTextColor(Color.Black);
                        xmdec_child1.SetPadding(0, 0, 0, 0);
                        TextView spacer = new TextView(this);
                        spacer.Text = "        ";
                        xminc_child1.SetPadding(0, 0, 0, 0);
                        childagenum.SetPadding(8, 0, 8, 0);


                        // Explicit indices 4 to 8 after the adults controls put the age text at
                        // index 6. The children decrement handler removes exactly these five
                        // positions.
                        Tr2.AddView(spacer, 4);
                        Tr2.AddView(xminc_child1, 5);
                        Tr2.AddView(childagenum, 6);
                        Tr2.AddView(xmdec_child1, 7);
                        Tr2.AddView(yearsLabel, 8);

                        // Ages run from 1 to 11. Raising past 11 shows an alert, and lowering
                        // below 1 is ignored with no message.
                        xmdec_child1.Click += (object sender5, EventArgs e5) =>
                        {
                            if (Convert.ToInt32(childagenum.Text) < 11)
                            {
                                childagenum.Text = (Convert.ToInt32(childagenum.Text) + 1).ToString();

                            }
                            else
                            {
                                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Children allowed only till 11 years of age!").SetNeutralButton("OK", delegate { }).Show();
                            }

                        };
                        xminc_child1.Click += (object sender6, EventArgs e6) =>
                        {
                            if (Convert.ToInt32(childagenum.Text) > 1)
                            {
                                childagenum.Text = (Convert.ToInt32(childagenum.Text) - 1).ToString();
                            }
                        };

                    }

                    #region firstChild

                    // Only the second child reaches here. Its picker goes into Tr3, after the
                    // children counter.
                    if (GlobalVariables.number_of_children == 2)
                    {
                        Button xmdec_child2 = new Button(this);
                        Button xminc_child2 = new Button(this);

                        xminc_child2.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                        xmdec_child2.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));

                        TextView childagenum1 = new TextView(this);
                        TextView yearsLabel = new TextView(this);
                        yearsLabel.SetTextColor(Color.Rgb(1, 103, 166));
                        yearsLabel.SetTextSize(ComplexUnitType.Sp, 15);
                        yearsLabel.Text = " Yrs";

                        childagenum1.Text = "1";
                        childagenum1.SetTextColor(Color.Black);
                        xmdec_child2.SetPadding(10, 0, 0, 0);
                        TextView spacer = new TextView(this);
                        spacer.Text = "        ";
                        xminc_child2.SetPadding(0, 0, 0, 0);
                        childagenum1.SetPadding(8, 0, 8, 0);


                        // Same index layout as the first child's picker, so the age text again
                        // sits at index 6 for Search_click.
                        Tr3.AddView(spacer, 4);
                        Tr3.AddView(xminc_child2, 5);
                        Tr3.AddView(childagenum1, 6);
                        Tr3.AddView(xmdec_child2, 7);
                        Tr3.AddView(yearsLabel, 8);

                        // Same 1 to 11 age range as the first child.
                        xmdec_child2.Click += (object sender5, EventArgs e5) =>
                        {

                            if (Convert.ToInt32(childagenum1.Text) < 11)
                            {
                                childagenum1.Text = (Convert.ToInt32(childagenum1.Text) + 1).ToString();

                            }
                            else
                            {
                                new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Children allowed only till 11 years of age!").SetNeutralButton("OK", delegate { }).Show();
                            }

                        };
                        xminc_child2.Click += (object sender6, EventArgs e6) =>
                        {
                            if (Convert.ToInt32(childagenum1.Text) > 1)
                            {
                                childagenum1.Text = (Convert.ToInt32(childagenum1.Text) - 1).ToString();
                            }
                        };

                    }
                    #endregion
                }
                else
                {
                    // Shown for a third child; the count stays at 2.
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("A Maximum Of 2 Children Per Room!").SetNeutralButton("OK", delegate { }).Show();
                }
            };


            // Removes the picker of the highest-numbered child before the count drops. With 2
            // children Tr3 loses slots 4 to 8; with 1 child Tr2 does and the heading reverts to
            // blanks. Removing from index 8 down to 4 keeps each lower index valid while the views
            // shift.
            Dec_participants_children.Click += (object sender2, EventArgs e2) =>
            {
                // At 0 nothing is removed and the label is just redrawn with 0.
                if (GlobalVariables.number_of_children > 0)
                {

                    // Both checks see the same unchanged count, so at most one of them removes
                    // views on a tap.
                    if (GlobalVariables.number_of_children == 2)
                    {
                        Tr3.RemoveViewAt(8);
                        Tr3.RemoveViewAt(7);
                        Tr3.RemoveViewAt(6);
                        Tr3.RemoveViewAt(5);
                        Tr3.RemoveViewAt(4);
                    }
                    if (GlobalVariables.number_of_children == 1)
                    {
                        Tr2.RemoveViewAt(8);
                        Tr2.RemoveViewAt(7);
                        Tr2.RemoveViewAt(6);
                        Tr2.RemoveViewAt(5);
                        Tr2.RemoveViewAt(4);
                        AddAge1.Text = "             ";
                    }

                    // The count drops only after the matching views are gone, so the checks above
                    // see the old count.
                    GlobalVariables.number_of_children = GlobalVariables.number_of_children - 1;
                }
                Num_children.Text = GlobalVariables.number_of_children.ToString();

            };

            //Rooms
            decrease_rooms.Click += (object sender1, EventArgs e1) =>
            {
                // Only the last room can be removed: with N rooms, the view at container index N-1
                // goes. For example, with 3 rooms the table at index 2, Tablay2's, is removed. The
                // Tablay field is left set, and with 1 room nothing changes.
                int roomnumberasint = GlobalVariables.number_of_rooms;
                Roomnum.Text = roomnumberasint.ToString();

                LinearLayout hotelTable = (LinearLayout)FindViewById(Resource.Id.HotelTable);

                // Room 1's table is never removed.
                if (roomnumberasint > 1)
                {
                    #region third
                    if (roomnumberasint == 2)
                    {
                        hotelTable.RemoveViewAt(1);
                    }
                    #endregion
                    #region fourth
                    if (roomnumberasint == 3)
                    {
                        hotelTable.RemoveViewAt(2);
                    }
                    #endregion
                    #region fifth
                    if (roomnumberasint == 4)
                    {
                        hotelTable.RemoveViewAt(3);
                    }
                    #endregion

                    // The label is written both before and after the change, so it matches the
                    // global even when nothing is removed.
                    roomnumberasint = roomnumberasint - 1;
                    Roomnum.Text = roomnumberasint.ToString();
                    

                }

                // Stored back so the next tap and Search_click see the new count.
                GlobalVariables.number_of_rooms = roomnumberasint;


            };

            // Reads the current count from Roomnum's text, adds one up to 4, and builds a guest
            // table with the same rows and indices as room 1's. The table is kept in Tablay1,
            // Tablay2 or Tablay3 for room 2, 3 or 4.
            increase_rooms.Click += (object sender1, EventArgs e1) =>
            {
                GlobalVariables.number_of_rooms = Convert.ToInt32(Roomnum.Text);
                if (GlobalVariables.number_of_rooms < 4)
                {

                    GlobalVariables.number_of_rooms = GlobalVariables.number_of_rooms + 1;
                    Roomnum.Text = GlobalVariables.number_of_rooms.ToString();
                    #region

                    // Per-room counters captured by every handler of this table. Each handler
                    // reloads them from its label text first, so the labels stay the values
                    // Search_click reads.
                    int children_in_other_rooms = 0, adults_in_other_rooms = 1;

                    TableLayout roomTable = new TableLayout(this);


                    roomTable.SetPadding(0, 3, 0, 3);

                    // Rooms 2, 3 and 4 map to Tablay1, Tablay2 and Tablay3, the fields
                    // Search_click reads. Re-adding a room overwrites the reference to the earlier
                    // table.
                    if (GlobalVariables.number_of_rooms == 2)
						Tablay1 = roomTable;
					
                    if (GlobalVariables.number_of_rooms == 3)
                       
                        Tablay2 = roomTable;

                       
                    if (GlobalVariables.number_of_rooms == 4)
                      
                        Tablay3 = roomTable;

                    TableRow tr1 = new TableRow(this);
                    TableRow tr2 = new TableRow(this);
                    TableRow tr3 = new TableRow(this);

                    roomTable.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.roundedetbox));
                    roomTable.SetPadding(0, 3, 0, 3);
                    TableLayout.LayoutParams tableParams = new TableLayout.LayoutParams(
                      TableLayout.LayoutParams.FillParent, TableLayout.LayoutParams.WrapContent);
                    roomTable.LayoutParameters = tableParams;

                    tableParams.SetMargins(0, 3, 0, 3);

                    TableLayout.LayoutParams trParams1 = new TableLayout.LayoutParams(
                      TableLayout.LayoutParams.FillParent, TableLayout.LayoutParams.WrapContent);
                    TableLayout.LayoutParams trParams2 = new TableLayout.LayoutParams(
                      TableLayout.LayoutParams.WrapContent, TableLayout.LayoutParams.WrapContent);
                    TableLayout.LayoutParams trParams3 = new TableLayout.LayoutParams(
                      TableLayout.LayoutParams.WrapContent, TableLayout.LayoutParams.WrapContent);
                    LinearLayout.LayoutParams lineParams2 = new LinearLayout.LayoutParams(
                      LinearLayout.LayoutParams.FillParent, LinearLayout.LayoutParams.WrapContent);

                    trParams1.SetMargins(8, 0, 8, 0);
                    trParams2.SetMargins(8, 0, 8, 0);
                    trParams3.SetMargins(8, 0, 8, 0);
                    tr1.LayoutParameters = trParams1;
                    tr2.LayoutParameters = trParams2;
                    tr3.LayoutParameters = trParams3;

                    tr1.SetPadding(3, 0, 0, 0);
                    tr2.SetPadding(3, 3, 0, 3);
                    tr3.SetPadding(3, 3, 0, 3);
                    //for background color of the participant toggle buttons
                    tr2.SetBackgroundColor(Color.White);
                    tr3.SetBackgroundColor(Color.White);

                    TextView roomLabel = new TextView(this);
                    roomLabel.SetPadding(10, 3, 10, 3);

                    TextView hline = new TextView(this);

                    hline.SetBackgroundColor(Color.Black);
                    hline.SetHeight(1);
                    hline.SetPadding(0, 0, 0, 0);

                    ImageButton dec_participants_adults = new ImageButton(this);
                    TextView num_adults = new TextView(this);
                    ImageButton inc_participants_adults = new ImageButton(this);
                    TextView num_children = new TextView(this);
                    TextView addAge = new TextView(this);
                    ImageButton dec_participants_children = new ImageButton(this);
                    ImageButton inc_participants_children = new ImageButton(this);

                    // The label is Room2, Room3 or Room4, taken from the new count.
                    roomLabel.Text = "Room" + GlobalVariables.number_of_rooms.ToString();

                    roomLabel.SetPadding(0, 2, 0, 4);
                    roomLabel.SetTextColor(Color.Rgb(1, 103, 166));

                    TextView adultsLabel = new TextView(this);
                    adultsLabel.Text = "Adults";
                    adultsLabel.SetWidth(35);
                    adultsLabel.SetPadding(0, 3, 0, 3);
                    adultsLabel.SetTextColor(Color.Rgb(1, 103, 166));

                    dec_participants_adults.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                    inc_participants_adults.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));
                    dec_participants_children.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                    inc_participants_children.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));

                    num_adults.Text = "1";
                    num_children.Text = "0";
                    addAge.Text = "Child";

                    num_adults.SetTextColor(Color.Black);
                    num_adults.SetPadding(8, 0, 8, 0);
                    num_children.SetPadding(8, 0, 8, 0);
                    num_children.SetTextColor(Color.Black);
                    addAge.SetTextColor(Color.Rgb(1, 103, 166));
                    addAge.SetPadding(0, 3, 8, 3);

                    dec_participants_adults.SetPadding(5, 0, 0, 0);
                    inc_participants_adults.SetPadding(0, 0, 5, 0);
                    dec_participants_children.SetPadding(5, 0, 0, 0);
                    inc_participants_children.SetPadding(0, 0, 5, 0);

                    hline.LayoutParameters = lineParams2;

                    //first row
                    tr1.AddView(roomLabel);
                    //2nd row
                    tr2.AddView(adultsLabel);
                    // Same positions as room 1: adult count at index 2 of this row, which
                    // Search_click reads for this room.
                    tr2.AddView(dec_participants_adults);
                    tr2.AddView(num_adults, 2);
                    tr2.AddView(inc_participants_adults, 3);//4rd Element is to be Inflated in this place
                    //3rd row
                    tr3.AddView(addAge);
                    // The child count sits at index 2 of this row, where Search_click reads it.
                    tr3.AddView(dec_participants_children);
                    tr3.AddView(num_children);
                    tr3.AddView(inc_participants_children);

                    //Adding rows to Table Layout
                    tbl.AddView(roomTable);

					// Heading placeholder at index 2 of this room's table, turned into the Child
					// Age heading when the first child is added.
					TextView Addage = new TextView(this);
					Addage.SetTextSize(ComplexUnitType.Sp, 15);
                    Addage.SetTextColor(Color.Rgb(1, 103, 166));
					Addage.SetPadding(5, 0, 5, 0);
					Addage.Text = "\t\t\t\t\t\t";
					Addage.SetHeight(30);
                    
                    // The rows are inserted at indices 0 to 4 in the same order as room 1's.
                    roomTable.AddView(tr1, 0);
                    
                    roomTable.AddView(hline, 1);

                    roomTable.AddView(Addage, 2);

                    roomTable.AddView(tr2, 3);
                    roomTable.AddView(tr3, 4);

                    // The same 4-adult cap as room 1, but the count lives only in num_adults'
                    // text, not in a global.
                    inc_participants_adults.Click += delegate
                    {

                        adults_in_other_rooms = Convert.ToInt32(num_adults.Text);

                        if (adults_in_other_rooms < 4)
                        {
                            adults_in_other_rooms = adults_in_other_rooms + 1;
                            num_adults.Text = adults_in_other_rooms.ToString();
                        }
                        else
                        {
                            new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("A Maximum Of 4 Adults Per Room!").SetNeutralButton("OK", delegate { }).Show();
                        }
        	 
                 	
                    };

                    // The label is rewritten even when the count is already 1, which just shows 1
                    // again.
                    dec_participants_adults.Click += delegate
                    {
                        adults_in_other_rooms = Convert.ToInt32(num_adults.Text);

                        if (adults_in_other_rooms > 1)
                        {
                            adults_in_other_rooms = adults_in_other_rooms - 1;

                        }

                        num_adults.Text = adults_in_other_rooms.ToString();
                    };

                    // Mirrors room 1's children handler: the first child's age picker goes into
                    // tr2 and the second's into tr3, at positions 4 to 8, and at most two children
                    // are allowed.
                    inc_participants_children.Click += delegate
                    {
                        children_in_other_rooms = Convert.ToInt32(num_children.Text);
                        if (children_in_other_rooms < 2)
                        {
                            children_in_other_rooms = children_in_other_rooms + 1;
                            num_children.Text = children_in_other_rooms.ToString();

                            // A picker is added only at the step to exactly 1 or exactly 2, so
                            // each child gets one picker.
                            if (children_in_other_rooms == 1)
                            {
                                Addage.Text = "\t\t\t\t\tChild Age\t\t";
                                Addage.Gravity = GravityFlags.Right;

                                Button xmdec_child1 = new Button(this);
                                Button xminc_child1 = new Button(this);

                                xminc_child1.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                                xmdec_child1.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));

                                TextView Childagenum = new TextView(this);
                                TextView yearsLabel = new TextView(this);
                                yearsLabel.SetTextColor(Color.Rgb(1, 103, 166));
                                yearsLabel.SetTextSize(ComplexUnitType.Sp, 15);
                                yearsLabel.Text = " Yrs";

                                Childagenum.Text = "1";
                                Childagenum.SetTextColor(Color.Black);
                                xmdec_child1.SetPadding(0, 0, 0, 0);
                                TextView spacer = new TextView(this);
                                spacer.Text = "        ";
                                xminc_child1.SetPadding(0, 0, 0, 0);
                                Childagenum.SetPadding(8, 0, 8, 0);


                                // The age text sits at index 6, the position Search_click reads
                                // for this room's first child.
                                tr2.AddView(spacer, 4);
                                tr2.AddView(xminc_child1, 5);
                                tr2.AddView(Childagenum, 6);
                                tr2.AddView(xmdec_child1, 7);
                                tr2.AddView(yearsLabel, 8);

                                // Ages stay between 1 and 11, as in room 1.
                                xmdec_child1.Click += (object sender5, EventArgs e5) =>
                                {
                                    if (Convert.ToInt32(Childagenum.Text) < 11)
                                    {
                                        Childagenum.Text = (Convert.ToInt32(Childagenum.Text) + 1).ToString();
                                    }
                                    else
                                    {
                                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Children allowed only till 11 years of age!").SetNeutralButton("OK", delegate { }).Show();

                                    }



                                };
                                xminc_child1.Click += (object sender6, EventArgs e6) =>
                                {
                                    if (Convert.ToInt32(Childagenum.Text) > 1)
                                    {
                                        Childagenum.Text = (Convert.ToInt32(Childagenum.Text) - 1).ToString();
                                    }
                                };

                            }

                            // The second child's picker goes into the children row, tr3.
                            if (children_in_other_rooms == 2)
                            {
                                Button xmdec_child2 = new Button(this);
                                Button xminc_child2 = new Button(this);

                                xminc_child2.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.plus_btn));
                                xmdec_child2.SetBackgroundDrawable(Resources.GetDrawable(Resource.Drawable.minus_btn));

                                TextView Childagenum = new TextView(this);
                                TextView yearsLabel = new TextView(this);
                                yearsLabel.SetTextColor(Color.Rgb(1, 103, 166));
                                yearsLabel.SetTextSize(ComplexUnitType.Sp, 15);
                                yearsLabel.Text = " Yrs";

                                Childagenum.Text = "1";
                                Childagenum.SetTextColor(Color.Black);
                                xmdec_child2.SetPadding(10, 0, 0, 0);
                                TextView spacer = new TextView(this);
                                spacer.Text = "        ";
                                xminc_child2.SetPadding(0, 0, 0, 0);
                                Childagenum.SetPadding(8, 0, 8, 0);


                                // The age text is again at index 6, read as this room's second
                                // child age.
                                tr3.AddView(spacer, 4);
                                tr3.AddView(xminc_child2, 5);
                                tr3.AddView(Childagenum, 6);
                                tr3.AddView(xmdec_child2, 7);
                                tr3.AddView(yearsLabel, 8);

                                xmdec_child2.Click += (object sender7, EventArgs e7) =>
                                {
                                    if (Convert.ToInt32(Childagenum.Text) < 11)
                                    {
                                        Childagenum.Text = (Convert.ToInt32(Childagenum.Text) + 1).ToString();
                                    }
                                    else
                                    {
                                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Children allowed only till 11 years of age!").SetNeutralButton("OK", delegate { }).Show();
                                    }

                                };
                                xminc_child2.Click += (object sender8, EventArgs e8) =>
                                {
                                    if (Convert.ToInt32(Childagenum.Text) > 1)
                                    {
                                        Childagenum.Text = (Convert.ToInt32(Childagenum.Text) - 1).ToString();
                                    }
                                };

                            }
                        }
                        else
                        {
                            new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("A Maximum Of 2 Children Per Room!").SetNeutralButton("OK", delegate { }).Show();
                        }

                    };


                    // Reads the count from the label, removes the last child's five picker views
                    // from index 8 down to 4, then decrements. At 0 it only rewrites the label.
                    dec_participants_children.Click += delegate
                    {
                        children_in_other_rooms = Convert.ToInt32(num_children.Text);
                        if (children_in_other_rooms > 0)
                        {

                            // Only one of these two checks matches a given count.
                            if (children_in_other_rooms == 2)
                            {
                                tr3.RemoveViewAt(8);
                                tr3.RemoveViewAt(7);
                                tr3.RemoveViewAt(6);
                                tr3.RemoveViewAt(5);
                                tr3.RemoveViewAt(4);
                            }
                            if (children_in_other_rooms == 1)
                            {
                                tr2.RemoveViewAt(8);
                                tr2.RemoveViewAt(7);
                                tr2.RemoveViewAt(6);
                                tr2.RemoveViewAt(5);
                                tr2.RemoveViewAt(4);
                                Addage.Text = "             ";
                            }

                            children_in_other_rooms = children_in_other_rooms - 1;
                        }

                        // The label is always rewritten, including when the count was already 0.
                        num_children.Text = children_in_other_rooms.ToString();

                    };
                    #endregion
                }
                else
                {
                    // Shown at four rooms; no table is added.
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("A Maximum Of 4 Rooms Only!").SetNeutralButton("OK", delegate { }).Show();

                }
            };
        }

        /// <summary>
        /// Formats the shared date for check-in: the first three letters of the day name above the
        /// month abbreviation, with the day number in its own label. For example, a Friday shows
        /// Fri.
        /// </summary>
        private void UpdateDisplayCheckIn()
        {
            // The stored string keeps the year, and the search later parses it back into a
            // DateTime.
            selteDor.App_Code.GlobalVariables.currentDate1 = date.ToString("ddd dd MMM yyyy");
            // The day text comes from the DayOfWeek enum name, so it stays in English, while MMM
            // follows the current culture.
            CheckInDay.Text = date.DayOfWeek.ToString().Substring(0, 3) + "\r\n" + date.ToString("MMM");
            dateDisplay.Text = date.Day.ToString();
        }
        /// <summary>
        /// Must keep the same stored format as UpdateDisplayCheckIn, because Search_click converts
        /// both stored strings back to DateTime before comparing them.
        /// </summary>
        private void UpdateDisplayCheckOut()
        {
            selteDor.App_Code.GlobalVariables.currentDate2 = date.ToString("ddd dd MMM yyyy");
            CheckOutDay.Text = date.DayOfWeek.ToString().Substring(0, 3) + "\r\n" + date.ToString("MMM");
            datedisplay.Text = date.Day.ToString();
        }

        /// <summary>
        /// Callback of the check-in picker. It overwrites the shared date, so the check-out display
        /// is untouched, but a check-out picker created later opens on this date.
        /// </summary>
        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDisplayCheckIn();
        }
        /// <summary>
        /// Callback of the check-out picker. It refreshes only the check-out labels and
        /// currentDate2.
        /// </summary>
        void OnDateSet2(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            date = e.Date;
            UpdateDisplayCheckOut();
        }

        /// <summary>
        /// Validates the input, collects the guest data from the room tables, builds
        /// GlobalVariables.hReq and starts an asynchronous search whose reply lands in
        /// HandleHotelsSearchCompleted. CanClick is cleared for the duration and restored on
        /// failure or on reply.
        /// </summary>
        public void Search_click(object sender, EventArgs arg)
        {
            // A tap while CanClick is false starts nothing and only sets it back to true, so the
            // next tap can search.
            if (CanClick)
            {
                CanClick = false ;
                int dontallow = 0;

                // The progress dialog appears before validation, and the early return below
                // dismisses it.
                ShowDialog(SEARCH_DIALOG_ID);


                String detail = String.Empty;

                // The stored dates are in the form "ddd dd MMM yyyy", so a check-out in the next
                // year compares as later than the check-in. A stay needs at least one night.
                if (Convert.ToDateTime(selteDor.App_Code.GlobalVariables.currentDate1) >= Convert.ToDateTime(selteDor.App_Code.GlobalVariables.currentDate2))
                {
                    // Set here and appended to below, so when both checks fail the alert shows
                    // both messages on separate lines.
                    detail = "Please select a valid check out date!";
                }
                if (String.IsNullOrEmpty(HotelDestination.Text))
                {
                    detail += "\r\nPlease select a destination!";
                }

                // Any message aborts the search: alert shown, progress dialog dismissed and
                // CanClick restored before returning.
                if (detail != "" && dontallow == 0)
                {
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage(detail).SetNeutralButton("OK", delegate { }).Show();
                    dialog.Dismiss();
                    CanClick = true ;
                    dontallow = 1;
                    return;
                }

                TableRow childagetable2, childagetable1;
                // Room 1's adults row (TabLay index 3) and children row (index 4). The first
                // child's age is at index 6 of the adults row and the second child's at index 6 of
                // the children row, where the children counter put them.
                childagetable1 = (TableRow)TabLay.GetChildAt(3); childagetable2 = (TableRow)TabLay.GetChildAt(4);
                // Sized by the current child count, so with 0 children it is empty and neither
                // branch below runs.
                GlobalVariables.child_ages = new int[GlobalVariables.number_of_children];

                if (GlobalVariables.number_of_children == 1)
                {
                    TextView cage_1 = (TextView)childagetable1.GetChildAt(6);
                    GlobalVariables.child_ages[0] = Convert.ToInt32(cage_1.Text);
                }
                if (GlobalVariables.number_of_children == 2)
                {
                    TextView cage_1_child1 = (TextView)childagetable1.GetChildAt(6);
                    TextView cage_1_child2 = (TextView)childagetable2.GetChildAt(6);
                    GlobalVariables.child_ages[0] = Convert.ToInt32(cage_1_child1.Text);
                    GlobalVariables.child_ages[1] = Convert.ToInt32(cage_1_child2.Text);
                }

                // Reads rooms 2 up to number_of_rooms from Tablay1 to Tablay3. In each table, row
                // 3 is the adults row with the adult count at index 2, and row 4 is the children
                // row with the child count at index 2. Ages come from index 6 of those two rows,
                // as for room 1.
                for (int i = 2; i <= GlobalVariables.number_of_rooms; i++)
                {
                    if (i == 2)
                    {
                        TableRow adultstable1, childagetable1_2, childagetable2_2;
						adultstable1 = (TableRow)Tablay1.GetChildAt(3);
						// The adults row also carries the first child's age picker, which is why
						// row 3 is read twice.
						childagetable1_2 = (TableRow)Tablay1.GetChildAt(3);
						childagetable2_2 = (TableRow)Tablay1.GetChildAt(4);
                        TextView adults_in_room2 = (TextView)adultstable1.GetChildAt(2);

                        // Counts are parsed from the label text the per-room counters maintain.
                        GlobalVariables.num_adults_room_2 = Convert.ToInt32(adults_in_room2.Text);

                        // The child count sits at index 2 of the children row.
                        TextView children_in_room2 = (TextView)childagetable2_2.GetChildAt(2);

                        GlobalVariables.num_children_in_room2 = Convert.ToInt32(children_in_room2.Text);

                        // Sized by this room's child count, so 0 children gives an empty array.
                        GlobalVariables.child_ages_2 = new int[GlobalVariables.num_children_in_room2];

                        if (GlobalVariables.num_children_in_room2 == 1)
                        {
                            TextView cage_1 = (TextView)childagetable1_2.GetChildAt(6);
                            GlobalVariables.child_ages_2[0] = Convert.ToInt32(cage_1.Text);
                        }
                        if (GlobalVariables.num_children_in_room2 == 2)
                        {
                            TextView cage_1_child1 = (TextView)childagetable1_2.GetChildAt(6);
                            TextView cage_1_child2 = (TextView)childagetable2_2.GetChildAt(6);
                            GlobalVariables.child_ages_2[0] = Convert.ToInt32(cage_1_child1.Text);
                            GlobalVariables.child_ages_2[1] = Convert.ToInt32(cage_1_child2.Text);
                        }
                    }
                    else if (i == 3)
                    {
                        TableRow adultstable1, childagetable1_2, childagetable2_2;
						adultstable1 = (TableRow)Tablay2.GetChildAt(3);
						childagetable1_2 = (TableRow)Tablay2.GetChildAt(3);
						childagetable2_2 = (TableRow)Tablay2.GetChildAt(4);
                        TextView adults_in_room3 = (TextView)adultstable1.GetChildAt(2);
                        GlobalVariables.num_adults_room_3 = Convert.ToInt32(adults_in_room3.Text);
                        TextView children_in_room3 = (TextView)childagetable2_2.GetChildAt(2);
                        GlobalVariables.num_children_in_room3 = Convert.ToInt32(children_in_room3.Text);

                        GlobalVariables.child_ages_3 = new int[GlobalVariables.num_children_in_room3];

                        if (GlobalVariables.num_children_in_room3 == 1)
                        {
                            TextView cage_1 = (TextView)childagetable1_2.GetChildAt(6);
                            GlobalVariables.child_ages_3[0] = Convert.ToInt32(cage_1.Text);
                        }
                        if (GlobalVariables.num_children_in_room3 == 2)
                        {
                            TextView cage_1_child1 = (TextView)childagetable1_2.GetChildAt(6);
                            TextView cage_1_child2 = (TextView)childagetable2_2.GetChildAt(6);
                            GlobalVariables.child_ages_3[0] = Convert.ToInt32(cage_1_child1.Text);
                            GlobalVariables.child_ages_3[1] = Convert.ToInt32(cage_1_child2.Text);
                        }
                    }
                    else if (i == 4)
                    {
                        TableRow adultstable1, childagetable1_2, childagetable2_2;
						adultstable1 = (TableRow)Tablay3.GetChildAt(3);
						childagetable1_2 = (TableRow)Tablay3.GetChildAt(3);
						childagetable2_2 = (TableRow)Tablay3.GetChildAt(4);
                        TextView adults_in_room4 = (TextView)adultstable1.GetChildAt(2);
                        GlobalVariables.num_adults_room_4 = Convert.ToInt32(adults_in_room4.Text);
                        TextView children_in_room4 = (TextView)childagetable2_2.GetChildAt(2);
                        GlobalVariables.num_children_in_room4 = Convert.ToInt32(children_in_room4.Text);

                        GlobalVariables.child_ages_4 = new int[GlobalVariables.num_children_in_room4];

                        if (GlobalVariables.num_children_in_room4 == 1)
                        {
                            TextView cage_1 = (TextView)childagetable1_2.GetChildAt(6);
                            GlobalVariables.child_ages_4[0] = Convert.ToInt32(cage_1.Text);
                        }
                        if (GlobalVariables.num_children_in_room4 == 2)
                        {
                            TextView cage_1_child1 = (TextView)childagetable1_2.GetChildAt(6);
                            TextView cage_1_child2 = (TextView)childagetable2_2.GetChildAt(6);
                            GlobalVariables.child_ages_4[0] = Convert.ToInt32(cage_1_child1.Text);
                            GlobalVariables.child_ages_4[1] = Convert.ToInt32(cage_1_child2.Text);
                        }
                    }
                }

                // Everything in the try below that throws, such as a destination without a comma,
                // ends in the generic alert with the dialog dismissed and CanClick restored.
                AuthenticationData authenticationData = new AuthenticationData();
                HotelBookingAPI api = new HotelBookingAPI();

                try
                {
                    authenticationData.AccountCode = GlobalVariables.accountCode;
                    api.AuthenticationDataValue = authenticationData;

                    selteDor.App_Code.GlobalVariables.hReq = new WSHotelSearchRequest();

                    // Splits the destination text on commas: the first part becomes the city
                    // reference and the second, trimmed, the country. For example, "A, B" gives
                    // "A" and "B". Text with no comma makes desti[1] throw.
                    string[] desti = HotelDestination.Text.Split(',');
                    selteDor.App_Code.GlobalVariables.hReq.CityReference = desti[0];
                    selteDor.App_Code.GlobalVariables.hReq.CountryName = desti[1].Trim();
                    // The city id is taken from the global CityCode as it stands now.
                    selteDor.App_Code.GlobalVariables.hReq.CityId = GlobalVariables.CityCode;
                    selteDor.App_Code.GlobalVariables.hReq.IsDomestic = false;

                    // Dates are parsed back from the stored strings, the same conversion the
                    // validation used.
                    selteDor.App_Code.GlobalVariables.hReq.CheckInDate = Convert.ToDateTime(selteDor.App_Code.GlobalVariables.currentDate1);
                    selteDor.App_Code.GlobalVariables.hReq.CheckOutDate = Convert.ToDateTime(selteDor.App_Code.GlobalVariables.currentDate2);
                    // The room count comes from Roomnum's text and also sizes RoomGuest, so each
                    // of rooms 1 to NoOfrooms gets an entry below.
                    int NoOfrooms = Convert.ToInt16(Roomnum.Text);

                    selteDor.App_Code.GlobalVariables.hReq.NoOfRooms = NoOfrooms;
                    // An empty hotel name is sent as null, not as an empty string.
                    if (String.IsNullOrEmpty(Hotel_Name.Text))
                    {
                        selteDor.App_Code.GlobalVariables.hReq.HotelName = null;
                    }
                    else
                    {
                        selteDor.App_Code.GlobalVariables.hReq.HotelName = Hotel_Name.Text;
                    }
                    selteDor.App_Code.GlobalVariables.hReq.RoomGuest = new WSRoomGuestData[NoOfrooms];

                    // The float rating becomes text. Whole stars 1 to 4 map to the matching OrLess
                    // value, while 5, 0 and any fractional value such as 2.5 fall through to All.
                    String ratingText = StarRating.Rating.ToString();

                    if (ratingText == "1")
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.OneStarOrLess;
                    }
                    else if (ratingText == "2")
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.TwoStarOrLess;
                    }
                    else if (ratingText == "3")
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.ThreeStarOrLess;
                    }
                    else if (ratingText == "4")
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.FourStarOrLess;
                    }
                    else if (ratingText == "5")
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.All;

                    }
                    else
                    {
                        selteDor.App_Code.GlobalVariables.hReq.Rating = WSHotelRatingInput.All;
                    }
                    // Room 1 takes its counts from the room-1 globals, and rooms 2 to 4 from the
                    // per-room globals filled above.
                    for (int p = 0; p < NoOfrooms; p++)
                    {
                        selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p] = new WSRoomGuestData();
                        if (p == 0)
                        {
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfAdults = GlobalVariables.number_of_adults;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild = GlobalVariables.number_of_children;
                            // Each ChildAge array is sized by its room's child count, and only
                            // that many ages are copied in.
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge = new int[selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild];


                            if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 2)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages[0];
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[1] = GlobalVariables.child_ages[1];
                            }

                            else if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 1)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages[0];
                            }
                        }
                        else if (p == 1)
                        {
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfAdults = GlobalVariables.num_adults_room_2;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild = GlobalVariables.num_children_in_room2;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge = new int[selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild];

                            if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 2)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_2[0];
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[1] = GlobalVariables.child_ages_2[1];
                            }

                            else if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 1)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_2[0];
                            }
                        }
                        else if (p == 2)
                        {
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfAdults = GlobalVariables.num_adults_room_3;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild = GlobalVariables.num_children_in_room3;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge = new int[selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild];

                            if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 2)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_3[0];
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[1] = GlobalVariables.child_ages_3[1];
                            }

                            else if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 1)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_3[0];

                            }
                        }
                        else if (p == 3)
                        {
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfAdults = GlobalVariables.num_adults_room_4;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild = GlobalVariables.num_children_in_room4;
                            selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge = new int[selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild];
                            if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 2)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_4[0];
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[1] = GlobalVariables.child_ages_4[1];
                            }
                            else if (selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].NoOfChild == 1)
                            {
                                selteDor.App_Code.GlobalVariables.hReq.RoomGuest[p].ChildAge[0] = GlobalVariables.child_ages_4[0];
                            }
                        }

                    }

                    

                    // A new API object is made for each search, so this handler is attached once
                    // per request. Results are processed in the completion event, not here.
                    api.SearchCompleted += HandleHotelsSearchCompleted;
                    api.SearchAsync(selteDor.App_Code.GlobalVariables.hReq);
                }
                catch (Exception ex)
                {
                    // Any failure while building or sending the request ends here, and the user
                    // can tap Search again.
                    new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("Please make sure you have entered all data correctly.").SetNeutralButton("OK", delegate { }).Show();
                    dialog.Dismiss();
                    CanClick = true;
                }
            }
            else { CanClick = true ; }
        }

        /// <summary>
        /// Builds the managed dialogs for ShowDialog. The platform calls this only on the first
        /// show of each id and reuses the dialog afterwards, so a date picker opens on the date
        /// held at its first show, and the same ProgressDialog instance stays in dialog.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // DatePickerDialog months are zero-based while DateTime months run from 1 to
                    // 12, hence Month - 1. For example, DateTime month 3 opens the picker at index
                    // 2.
                    return new DatePickerDialog(this, OnDateSet, date.Year, date.Month - 1, date.Day);

                case DATE_DIALOG_ID_2:
                    return new DatePickerDialog(this, OnDateSet2, date.Year, date.Month - 1, date.Day);

                case SEARCH_DIALOG_ID:
                    // The instance is kept in the dialog field so Search_click and the completion
                    // handler can dismiss it.
                    dialog = new ProgressDialog(this);
                    dialog.SetMessage("Please wait while loading data");
                    dialog.Indeterminate = true;
                    // Cancelable, with no cancel handling attached: closing it leaves the request
                    // running and CanClick unchanged.
                    dialog.SetCancelable(true);
                    return dialog;
            }
            // Any other id gets no dialog.
            return null;
        }

        /// <summary>
        /// Runs when the asynchronous search finishes. A null Result array opens HotelErrorPage, an
        /// empty one shows a no-result alert, and otherwise each hotel is escaped, priced and added
        /// to the list shown by CustomList. Any exception along the way also opens HotelErrorPage.
        /// </summary>
        private void HandleHotelsSearchCompleted(object sender, SearchCompletedEventArgs args)
        {
            // Re-enabled first, so every outcome, including the error paths, allows another
            // search.
            CanClick = true;
            try
            {
                if (args.Result.Result != null)
                {
                    if (args.Result.Result.Length > 0)
                    {
                        List<element> items = new List<element>();
                        WSHotelResult[] result1 = args.Result.Result;

                        // The full response and session id are kept globally for later screens.
                        selteDor.App_Code.GlobalVariables.Response = args.Result;
                        selteDor.App_Code.GlobalVariables.SessionId = args.Result.SessionId;
                        // Escapes backslashes, quotes and control characters in hotel names and
                        // descriptions, and removes the eight listed spellings of a list-opening
                        // tag pair. The backslash entry comes first; if it ran after the others,
                        // it would double the backslashes they add.
                        Dictionary<string, string> replaceList = new Dictionary<string, string>();
                        replaceList.Add("\\", "\\\\");
                        replaceList.Add("\"", "\\\"");
                        replaceList.Add("\n", "\\n");
                        replaceList.Add("'", "\\'");
                        replaceList.Add("\0", "\\0");
                        replaceList.Add("\a", "\\a");
                        replaceList.Add("\b", "\\b");
                        replaceList.Add("\f", "\\f");
                        replaceList.Add("\r", "\\r");
                        replaceList.Add("\t", "\\t");
                        replaceList.Add("\v", "\\v");
                        replaceList.Add("\r\n", "\\r\\n");
                        replaceList.Add("\\uxxxx", "\\\\uxxxx");
                        replaceList.Add("\\x\n[\n][\n][\n]", "\\\\x\n[\n][\n][\n]");
                        replaceList.Add("\\Uxxxxxxxx", "\\\\Uxxxxxxxx");
                        replaceList.Add("<UL><li>", "");
                        replaceList.Add("<UL><LI>", "");
                        replaceList.Add("<UL><lI>", "");
                        replaceList.Add("<UL><Li>", "");
                        replaceList.Add("<ul><li>", "");
                        replaceList.Add("<ul><LI>", "");
                        replaceList.Add("<ul><lI>", "");
                        replaceList.Add("<ul><Li>", "");
                        for (int y = 0; y < result1.Length; y++)
                        {
                            foreach (KeyValuePair<string, string> replace in replaceList)
                            {
                                // Both HotelDescription and HotelName must be non-null here, or
                                // Replace throws and the catch opens HotelErrorPage.
                                result1[y].HotelInfo.HotelDescription = result1[y].HotelInfo.HotelDescription.Replace(replace.Key, replace.Value);

                                result1[y].HotelInfo.HotelName = result1[y].HotelInfo.HotelName.Replace(replace.Key, replace.Value);
                                GlobalVariables.Response.Result[y].HotelInfo.HotelDescription = result1[y].HotelInfo.HotelDescription;
                                GlobalVariables.Response.Result[y].HotelInfo.HotelName = result1[y].HotelInfo.HotelName;
                            }
                            element hotelItem = new element();


                            hotelItem.HotelName = result1[y].HotelInfo.HotelName;
                            // Currency comes from the first room detail, so a hotel with no room
                            // details throws and goes to the error page.
                            hotelItem.Currency = result1[y].RoomDetails[0].RoomRate.AgentCurrency;
                            hotelItem.HotelDesc = result1[y].HotelInfo.HotelDescription;
                            hotelItem.ImgPath = result1[y].HotelInfo.HotelPicture;
                            hotelItem.StarRating = result1[y].HotelInfo.Rating.ToString();
                            decimal result = 0;
                            decimal markup = 0;
                            decimal WLCharge = 0;


                            // Single-room searches, or a first room detail with no sequence
                            // number, are priced from RoomDetails[0] alone: (rate + other charges
                            // + tax + service tax - discount) × units × AgentRoe, plus that
                            // detail's markup and WL charge. For example, 100 + 0 + 10 + 5 - 15 =
                            // 100, × 2 units × 1.5 = 300, + 20 markup + 5 = 325.
                            if (selteDor.App_Code.GlobalVariables.hReq.NoOfRooms <= 1 || string.IsNullOrEmpty(result1[y].RoomDetails[0].SequenceNo))
                            {
                                result += (result1[y].RoomDetails[0].RoomRate.TotalRoomRate + result1[y].RoomDetails[0].RoomRate.OtherCharges
                                + result1[y].RoomDetails[0].RoomRate.TotalRoomTax +
                                       result1[y].RoomDetails[0].RoomRate.ServiceTax - result1[y].RoomDetails[0].RoomRate.DisCount) *
                                       result1[y].RoomDetails[0].NoOfUnits * result1[y].RoomDetails[0].RoomRate.AgentRoe +
                                       result1[y].RoomDetails[0].RoomRate.AgentMarkUp + result1[y].RoomDetails[0].RoomRate.WlCharge;
                            }
                            else
                            {
                                // Multi-room: for each requested room number n = i + 1, the first
                                // room detail whose SequenceNo contains n is priced the same way,
                                // and its markup and WL charge are summed separately. For example,
                                // details "1" at 100 (1 unit, rate 1, markup 10, WL 2) and "2" at
                                // 80 (markup 8, WL 1) give 180 + 18 + 3 = 201. A room with no
                                // matching detail adds nothing.
                                decimal returnVal = 0;

                                for (int i = 0; i < selteDor.App_Code.GlobalVariables.hReq.NoOfRooms; i++)
                                {
                                    for (int j = 0; j < result1[y].RoomDetails.Length; j++)
                                    {
                                        decimal calResult = 0;
                                        if (result1[y].RoomDetails[j].SequenceNo != null)
                                        {
                                            // Contains matches substrings, so one SequenceNo
                                            // holding several room numbers can be picked for each
                                            // of them.
                                            if (result1[y].RoomDetails[j].SequenceNo.Contains((i + 1).ToString()))
                                            {
                                                calResult = (result1[y].RoomDetails[j].RoomRate.TotalRoomRate + result1[y].RoomDetails[j].RoomRate.TotalRoomTax + result1[y].RoomDetails[j].RoomRate.ServiceTax + result1[y].RoomDetails[j].RoomRate.OtherCharges - result1[y].RoomDetails[j].RoomRate.DisCount);
                                                returnVal += calResult * result1[y].RoomDetails[j].NoOfUnits * result1[y].RoomDetails[j].RoomRate.AgentRoe;
                                                markup += result1[y].RoomDetails[j].RoomRate.AgentMarkUp;
                                                WLCharge += result1[y].RoomDetails[j].RoomRate.WlCharge;
                                                // Only the first matching detail is used for each
                                                // room.
                                                break;
                                            }
                                        }
                                    }
                                
                                }
                                result = returnVal + markup + WLCharge;
                            }
                            // ResIndex keeps the hotel's index in the response, tying the list
                            // item back to its result.
                            hotelItem.Price = result;
                            hotelItem.ResIndex = result1[y].Index;
                            items.Add(hotelItem);

                        }
                        // The list is published globally before CustomList starts, and the
                        // progress dialog is closed first.
                        selteDor.App_Code.GlobalVariables.Item = items;
                        dialog.Dismiss();

                        
                        var intent = new Intent(this, typeof(CustomList));
                        intent.SetFlags(ActivityFlags.FromChild);
                        StartActivity(intent);
                        OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);
                    }
                    else
                    {
                        new AlertDialog.Builder(this).SetTitle("Alert").SetMessage("No Result Found. Please try another search.").SetNeutralButton("OK", delegate { }).Show();
                        dialog.Dismiss();
                    }
                }
                else
                {
                    // A null result array is treated like a failed call.
                    var intent3 = new Intent(this, typeof(HotelErrorPage));
                    intent3.SetFlags(ActivityFlags.FromChild);
                    StartActivity(intent3);
                    OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);
                    dialog.Dismiss();
                }
            }
            catch (Exception ex)
            {
                // Any exception while processing, such as a missing name, description or room
                // detail, also opens the error page.
                var intent3 = new Intent(this, typeof(HotelErrorPage));
                intent3.SetFlags(ActivityFlags.FromChild);
                StartActivity(intent3);
                OverridePendingTransition(Resource.Animation.slideInLeft,Resource.Animation.slideOutLeft);
                dialog.Dismiss();
            }

        }

        /// <summary>
        /// Back always returns to TravelForceLiveMainPage and finishes this activity. The key is
        /// still passed to the base handler afterwards, and other keys go straight to it.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {

            if (keyCode == Keycode.Back)
            {
                var intentd = new Intent(this, typeof(TravelForceLiveMainPage));
                intentd.SetFlags(ActivityFlags.FromChild);
                StartActivity(intentd);
                OverridePendingTransition(Resource.Animation.slideInLeft, Resource.Animation.slideOutLeft);
                this.Finish();
            }
            return base.OnKeyDown(keyCode, e);
        }
        
    }
}
