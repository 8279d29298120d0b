#pragma warning disable 1591

namespace selteDor
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		public static void UpdateIdValues()
		{
		}
		
		public Resource()
		{
		}
		
		public class Animation
		{
			
			public const int FadeIn = 2131361792;
			
			public const int FadeOut = 2131361793;
			
			public const int FlipLeft = 2131361794;
			
			public const int FlipRight = 2131361795;
			
			public const int FromRight = 2131361796;
			
			public const int ToLeft = 2131361797;
			
			public const int animation = 2131361798;
			
			public const int animation2 = 2131361799;
			
			public const int animation_enter = 2131361800;
			
			public const int animation_leave = 2131361801;
			
			public const int bottom_up = 2131361802;
			
			public const int fade = 2131361803;
			
			public const int fade_in = 2131361804;
			
			public const int fade_out = 2131361805;
			
			public const int fadein = 2131361806;
			
			public const int fadeout = 2131361807;
			
			public const int hold = 2131361808;
			
			public const int push_left_in = 2131361809;
			
			public const int push_left_out = 2131361810;
			
			public const int slideInLeft = 2131361811;
			
			public const int slideOutLeft = 2131361812;
			
			public const int slide_down_up_in = 2131361813;
			
			public const int slide_down_up_out = 2131361814;
			
			public const int slide_from_left = 2131361815;
			
			public const int slide_in_left = 2130968600;
			
			public const int slide_in_right = 2130968601;
			
			public const int slide_left = 2130968602;
			
			public const int slide_out_left = 2130968603;
			
			public const int slide_out_right = 2130968604;
			
			public const int slide_right = 2130968605;
			
			public const int slide_to_right = 2130968606;
			
			public const int stay_in_position = 2130968607;
			
			public const int zoom_enter = 2130968608;
			
			public const int zoom_exit = 2130968609;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Array
		{
			public const int TimePeriod = 2131165194;
			
			public const int Titles = 2131165195;
			
			public const int Titles1 = 2131165196;
			
			public const int days = 2131165197;
			
			public const int Adult = 2131165186;
			
			public const int Category = 2131165189;
			
			public const int Child_Infant_title = 2131165191;
			
			public const int Children = 2131165187;
			
			public const int Days = 2131165185;
			
			public const int Infant = 2131165188;
			
			public const int Passenger_title = 2131165190;
			
			public const int Title = 2131165192;
			
			public const int TitleChild = 2131165193;
			
			public const int timePeriodArray = 2131165184;
			
			static Array()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array()
			{
			}
		}
		
		public class Attribute
		{
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Color
		{
			public const int color1 = 2131034115;
			
			public const int color2 = 2131034116;
			
			public const int color3 = 2131034123;
			
			public const int confrm_flight_pnr_color = 2131034121;
			
			public const int flightsearch_date_time_color = 2131034117;
			
			public const int flightsr_passanger_air_code_color = 2131034118;
			
			public const int ft_air_line_port = 2131034124;
			
			public const int ft_detail_list = 2131034125;
			
			public const int mainlisttxt = 2131034114;
			
			public const int opaque_red = 2131034112;
			
			public const int pax_org_dest_aircode = 2131034120;
			
			public const int psng_paxreview_footer = 2131034119;
			
			public const int translucent_red = 2131034113;
			
			public const int weather_detail = 2131034122;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public class Drawable
		{
			
			public const int Arrowicon = 2130838495;
			
			public const int Background = 2130838496;
			
			public const int Button = 2130838497;
			
			public const int DisabledCity = 2130838498;
			
			public const int FAQ = 2130838499;
			
			public const int FlightImageLeft = 2130838500;
			
			public const int FlightImageRight = 2130838501;
			
			public const int MultiSelect = 2130838502;
			
			public const int OneWayOffer = 2130838503;
			
			public const int OneWayOfferUP = 2130838504;
			
			public const int TabSelected = 2130838505;
			
			public const int about_icon = 2130838506;
			
			public const int btnBack = 2130838507;
			
			public const int btn_minus_up = 2130838508;
			
			public const int btn_plus_down = 2130838509;
			
			public const int button_active = 2130838510;
			
			public const int button_deactive = 2130838511;
			
			public const int button_input_hover = 2130838512;
			
			public const int button_input_normal = 2130838513;
			
			public const int cal = 2130838514;
			
			public const int call = 2130838515;
			
			public const int caln = 2130838516;
			
			public const int cardProfile = 2130838517;
			
			public const int cardProfile1 = 2130838518;
			
			public const int edit_roundedshap = 2130838519;
			
			public const int email = 2130838520;
			
			public const int farerule = 2130838521;
			
			public const int flight_filter_drop_down_blue = 2130838522;
			
			public const int flight_filter_price_blue = 2130838523;
			
			public const int flight_filter_price_red = 2130838524;
			
			public const int flight_red_time_selector = 2130838525;
			
			public const int flight_time_selector = 2130838526;
			
			public const int gradientcolor2 = 2130838527;
			
			public const int green_corner = 2130838528;
			
			public const int hotelroom = 2130838529;
			
			public const int information = 2130838530;
			
			public const int minus_btn = 2130838531;
			
			public const int my_button = 2130838532;
			
			public const int newcheck = 2130838533;
			
			public const int noimage1 = 2130838534;
			
			public const int plus_btn = 2130838535;
			
			public const int right_slide_in = 2130838536;
			
			public const int right_slide_out = 2130838537;
			
			public const int round_cornermulti = 2130838538;
			
			public const int round_corners_normal = 2130838539;
			
			public const int round_corners_normal1 = 2130838540;
			
			public const int roundedetbox = 2130838541;
			
			public const int smalllogo = 2130838542;
			
			public const int stop_down = 2130838543;
			
			public const int time_hr = 2130838544;
			
			public const int time_hr_up = 2130838545;
			
			public const int uncheck = 2130838546;
			
			public const int zoom_enter = 2130838547;
			
			public const int zoom_exit = 2130838548;
			
			// aapt resource value: 0x7f020000
			public const int A3 = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int A5 = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int A6 = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int A7 = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int A8 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int A9 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int A_5 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int A_6 = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int A_8 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int A_9 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int AA = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int AB = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int aboutus = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int AC = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int act = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int active = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int addNew = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int adult = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int AE = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int AF = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int AG = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int AH = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int AI = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int AJ = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int AK = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int AL = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int AM = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int AN = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int andrd1 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int android_bg = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int AO = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int AP = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int AppLogo = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int AQ = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int AR = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int Arrival = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int ArrivalSelected = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int arrow = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int Arrow_Arrive = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int Arrow_Depart = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int arrowdwn = 2130837544;
			
			// aapt resource value: 0x7f020029
			public const int ArrowHover = 2130837545;
			
			// aapt resource value: 0x7f02002a
			public const int arrowup = 2130837546;
			
			// aapt resource value: 0x7f02002b
			public const int AS = 2130837547;
			
			// aapt resource value: 0x7f02002c
			public const int AT = 2130837548;
			
			// aapt resource value: 0x7f02002d
			public const int AU = 2130837549;
			
			// aapt resource value: 0x7f02002e
			public const int AV = 2130837550;
			
			// aapt resource value: 0x7f02002f
			public const int AW = 2130837551;
			
			// aapt resource value: 0x7f020030
			public const int AX = 2130837552;
			
			// aapt resource value: 0x7f020031
			public const int AY = 2130837553;
			
			// aapt resource value: 0x7f020032
			public const int AZ = 2130837554;
			
			// aapt resource value: 0x7f020033
			public const int B = 2130837555;
			
			// aapt resource value: 0x7f020034
			public const int B2 = 2130837556;
			
			// aapt resource value: 0x7f020035
			public const int B5 = 2130837557;
			
			// aapt resource value: 0x7f020036
			public const int B6 = 2130837558;
			
			// aapt resource value: 0x7f020037
			public const int B7 = 2130837559;
			
			// aapt resource value: 0x7f020038
			public const int B_0 = 2130837560;
			
			// aapt resource value: 0x7f020039
			public const int B_2 = 2130837561;
			
			// aapt resource value: 0x7f02003a
			public const int B_3 = 2130837562;
			
			// aapt resource value: 0x7f02003b
			public const int B_5 = 2130837563;
			
			// aapt resource value: 0x7f02003c
			public const int B_7 = 2130837564;
			
			// aapt resource value: 0x7f02003d
			public const int B_8 = 2130837565;
			
			// aapt resource value: 0x7f02003e
			public const int B_9 = 2130837566;
			
			// aapt resource value: 0x7f02003f
			public const int BA = 2130837567;
			
			// aapt resource value: 0x7f020040
			public const int back = 2130837568;
			
			// aapt resource value: 0x7f020041
			public const int background = 2130837569;
			
			// aapt resource value: 0x7f020042
			public const int backgroundTFL = 2130837570;
			
			// aapt resource value: 0x7f020043
			public const int backgroundTFL1 = 2130837571;
			
			// aapt resource value: 0x7f020044
			public const int bar = 2130837572;
			
			// aapt resource value: 0x7f020045
			public const int BB = 2130837573;
			
			// aapt resource value: 0x7f020046
			public const int BC = 2130837574;
			
			// aapt resource value: 0x7f020047
			public const int BD = 2130837575;
			
			// aapt resource value: 0x7f020048
			public const int BE = 2130837576;
			
			// aapt resource value: 0x7f020049
			public const int BG = 2130837577;
			
			// aapt resource value: 0x7f02004a
			public const int BI = 2130837578;
			
			// aapt resource value: 0x7f02004b
			public const int BL = 2130837579;
			
			// aapt resource value: 0x7f02004c
			public const int blue_background = 2130837580;
			
			// aapt resource value: 0x7f02004d
			public const int bluebtn = 2130837581;
			
			// aapt resource value: 0x7f02004e
			public const int BO = 2130837582;
			
			// aapt resource value: 0x7f02004f
			public const int BP = 2130837583;
			
			// aapt resource value: 0x7f020050
			public const int BR = 2130837584;
			
			// aapt resource value: 0x7f020051
			public const int BT = 2130837585;
			
			// aapt resource value: 0x7f020052
			public const int btn_date = 2130837586;
			
			// aapt resource value: 0x7f020053
			public const int btn_radio = 2130837587;
			
			// aapt resource value: 0x7f020054
			public const int btnBackground = 2130837588;
			
			// aapt resource value: 0x7f020055
			public const int btnblue = 2130837589;
			
			// aapt resource value: 0x7f020056
			public const int btnblue1 = 2130837590;
			
			// aapt resource value: 0x7f020057
			public const int btnCitySearchBackg = 2130837591;
			
			// aapt resource value: 0x7f020058
			public const int btngray = 2130837592;
			
			// aapt resource value: 0x7f020059
			public const int btnorg = 2130837593;
			
			// aapt resource value: 0x7f02005a
			public const int btnprice = 2130837594;
			
			// aapt resource value: 0x7f02005b
			public const int btnsearch = 2130837595;
			
			// aapt resource value: 0x7f02005c
			public const int btntime = 2130837596;
			
			// aapt resource value: 0x7f02005d
			public const int BU = 2130837597;
			
			// aapt resource value: 0x7f02005e
			public const int button_rounded_corners = 2130837598;
			
			// aapt resource value: 0x7f02005f
			public const int buttonvi = 2130837599;
			
			// aapt resource value: 0x7f020060
			public const int BV = 2130837600;
			
			// aapt resource value: 0x7f020061
			public const int BW = 2130837601;
			
			// aapt resource value: 0x7f020062
			public const int BX = 2130837602;
			
			// aapt resource value: 0x7f020063
			public const int C5 = 2130837603;
			
			// aapt resource value: 0x7f020064
			public const int C7 = 2130837604;
			
			// aapt resource value: 0x7f020065
			public const int C9 = 2130837605;
			
			// aapt resource value: 0x7f020066
			public const int C_2 = 2130837606;
			
			// aapt resource value: 0x7f020067
			public const int C_3 = 2130837607;
			
			// aapt resource value: 0x7f020068
			public const int C_4 = 2130837608;
			
			// aapt resource value: 0x7f020069
			public const int C_6 = 2130837609;
			
			// aapt resource value: 0x7f02006a
			public const int C_9 = 2130837610;
			
			// aapt resource value: 0x7f02006b
			public const int C_A = 2130837611;
			
			// aapt resource value: 0x7f02006c
			public const int CA = 2130837612;
			
			// aapt resource value: 0x7f02006d
			public const int calender = 2130837613;
			
			// aapt resource value: 0x7f02006e
			public const int calenderNew = 2130837614;
			
			// aapt resource value: 0x7f02006f
			public const int callus = 2130837615;
			
			// aapt resource value: 0x7f020070
			public const int CancelBtn = 2130837616;
			
			// aapt resource value: 0x7f020071
			public const int CB = 2130837617;
			
			// aapt resource value: 0x7f020072
			public const int CC = 2130837618;
			
			// aapt resource value: 0x7f020073
			public const int CD = 2130837619;
			
			// aapt resource value: 0x7f020074
			public const int CE = 2130837620;
			
			// aapt resource value: 0x7f020075
			public const int CF = 2130837621;
			
			// aapt resource value: 0x7f020076
			public const int CG = 2130837622;
			
			// aapt resource value: 0x7f020077
			public const int CH = 2130837623;
			
			// aapt resource value: 0x7f020078
			public const int CheckMyTrip = 2130837624;
			
			// aapt resource value: 0x7f020079
			public const int CheckMyTripCalendar = 2130837625;
			
			// aapt resource value: 0x7f02007a
			public const int checkmytriplogo = 2130837626;
			
			// aapt resource value: 0x7f02007b
			public const int CheckmyTripNew = 2130837627;
			
			// aapt resource value: 0x7f02007c
			public const int child = 2130837628;
			
			// aapt resource value: 0x7f02007d
			public const int CI = 2130837629;
			
			// aapt resource value: 0x7f02007e
			public const int CK = 2130837630;
			
			// aapt resource value: 0x7f02007f
			public const int CL = 2130837631;
			
			// aapt resource value: 0x7f020080
			public const int class_star = 2130837632;
			
			// aapt resource value: 0x7f020081
			public const int clear = 2130837633;
			
			// aapt resource value: 0x7f020082
			public const int CM = 2130837634;
			
			// aapt resource value: 0x7f020083
			public const int CN = 2130837635;
			
			// aapt resource value: 0x7f020084
			public const int CO = 2130837636;
			
			// aapt resource value: 0x7f020085
			public const int container_background = 2130837637;
			
			// aapt resource value: 0x7f020086
			public const int ContinueBlue = 2130837638;
			
			// aapt resource value: 0x7f020087
			public const int CP = 2130837639;
			
			// aapt resource value: 0x7f020088
			public const int createBooking_gray = 2130837640;
			
			// aapt resource value: 0x7f020089
			public const int CS = 2130837641;
			
			// aapt resource value: 0x7f02008a
			public const int CU = 2130837642;
			
			// aapt resource value: 0x7f02008b
			public const int currency_sort = 2130837643;
			
			// aapt resource value: 0x7f02008c
			public const int currency_sort_down = 2130837644;
			
			// aapt resource value: 0x7f02008d
			public const int currency_sort_selected = 2130837645;
			
			// aapt resource value: 0x7f02008e
			public const int currency_sort_selected_down = 2130837646;
			
			// aapt resource value: 0x7f02008f
			public const int currency_sort_selected_up = 2130837647;
			
			// aapt resource value: 0x7f020090
			public const int currency_sort_up = 2130837648;
			
			// aapt resource value: 0x7f020091
			public const int CV = 2130837649;
			
			// aapt resource value: 0x7f020092
			public const int CW = 2130837650;
			
			// aapt resource value: 0x7f020093
			public const int CX = 2130837651;
			
			// aapt resource value: 0x7f020094
			public const int CY = 2130837652;
			
			// aapt resource value: 0x7f020095
			public const int CZ = 2130837653;
			
			// aapt resource value: 0x7f020096
			public const int D2 = 2130837654;
			
			// aapt resource value: 0x7f020097
			public const int D3 = 2130837655;
			
			// aapt resource value: 0x7f020098
			public const int D6 = 2130837656;
			
			// aapt resource value: 0x7f020099
			public const int D7 = 2130837657;
			
			// aapt resource value: 0x7f02009a
			public const int D8 = 2130837658;
			
			// aapt resource value: 0x7f02009b
			public const int D_3 = 2130837659;
			
			// aapt resource value: 0x7f02009c
			public const int D_4 = 2130837660;
			
			// aapt resource value: 0x7f02009d
			public const int D_5 = 2130837661;
			
			// aapt resource value: 0x7f02009e
			public const int D_7 = 2130837662;
			
			// aapt resource value: 0x7f02009f
			public const int D_8 = 2130837663;
			
			// aapt resource value: 0x7f0200a0
			public const int darkleft = 2130837664;
			
			// aapt resource value: 0x7f0200a1
			public const int darkright = 2130837665;
			
			// aapt resource value: 0x7f0200a2
			public const int date = 2130837666;
			
			// aapt resource value: 0x7f0200a3
			public const int DB = 2130837667;
			
			// aapt resource value: 0x7f0200a4
			public const int DC = 2130837668;
			
			// aapt resource value: 0x7f0200a5
			public const int DD = 2130837669;
			
			// aapt resource value: 0x7f0200a6
			public const int DE = 2130837670;
			
			// aapt resource value: 0x7f0200a7
			public const int Departure = 2130837671;
			
			// aapt resource value: 0x7f0200a8
			public const int DepartureSelected = 2130837672;
			
			// aapt resource value: 0x7f0200a9
			public const int departureSelector = 2130837673;
			
			// aapt resource value: 0x7f0200aa
			public const int Destination = 2130837674;
			
			// aapt resource value: 0x7f0200ab
			public const int DF = 2130837675;
			
			// aapt resource value: 0x7f0200ac
			public const int DG = 2130837676;
			
			// aapt resource value: 0x7f0200ad
			public const int DH = 2130837677;
			
			// aapt resource value: 0x7f0200ae
			public const int DI = 2130837678;
			
			// aapt resource value: 0x7f0200af
			public const int DisabledBackGround = 2130837679;
			
			// aapt resource value: 0x7f0200b0
			public const int DJ = 2130837680;
			
			// aapt resource value: 0x7f0200b1
			public const int DL = 2130837681;
			
			// aapt resource value: 0x7f0200b2
			public const int DM = 2130837682;
			
			// aapt resource value: 0x7f0200b3
			public const int DN = 2130837683;
			
			// aapt resource value: 0x7f0200b4
			public const int DP = 2130837684;
			
			// aapt resource value: 0x7f0200b5
			public const int DR = 2130837685;
			
			// aapt resource value: 0x7f0200b6
			public const int DT = 2130837686;
			
			// aapt resource value: 0x7f0200b7
			public const int DU = 2130837687;
			
			// aapt resource value: 0x7f0200b8
			public const int DV = 2130837688;
			
			// aapt resource value: 0x7f0200b9
			public const int DX = 2130837689;
			
			// aapt resource value: 0x7f0200ba
			public const int dy = 2130837690;
			
			// aapt resource value: 0x7f0200bb
			public const int DZ = 2130837691;
			
			// aapt resource value: 0x7f0200bc
			public const int E3 = 2130837692;
			
			// aapt resource value: 0x7f0200bd
			public const int E4 = 2130837693;
			
			// aapt resource value: 0x7f0200be
			public const int E5 = 2130837694;
			
			// aapt resource value: 0x7f0200bf
			public const int E8 = 2130837695;
			
			// aapt resource value: 0x7f0200c0
			public const int E_2 = 2130837696;
			
			// aapt resource value: 0x7f0200c1
			public const int E_4 = 2130837697;
			
			// aapt resource value: 0x7f0200c2
			public const int E_5 = 2130837698;
			
			// aapt resource value: 0x7f0200c3
			public const int E_6 = 2130837699;
			
			// aapt resource value: 0x7f0200c4
			public const int E_7 = 2130837700;
			
			// aapt resource value: 0x7f0200c5
			public const int E_8 = 2130837701;
			
			// aapt resource value: 0x7f0200c6
			public const int E_9 = 2130837702;
			
			// aapt resource value: 0x7f0200c7
			public const int EA = 2130837703;
			
			// aapt resource value: 0x7f0200c8
			public const int EC = 2130837704;
			
			// aapt resource value: 0x7f0200c9
			public const int ED = 2130837705;
			
			// aapt resource value: 0x7f0200ca
			public const int Edit_box = 2130837706;
			
			// aapt resource value: 0x7f0200cb
			public const int Edit_box_background1 = 2130837707;
			
			// aapt resource value: 0x7f0200cc
			public const int EditBoxFocus = 2130837708;
			
			// aapt resource value: 0x7f0200cd
			public const int edittext_rounded_corners = 2130837709;
			
			// aapt resource value: 0x7f0200ce
			public const int edittext_rounded_corners_Hotel = 2130837710;
			
			// aapt resource value: 0x7f0200cf
			public const int EF = 2130837711;
			
			// aapt resource value: 0x7f0200d0
			public const int EG = 2130837712;
			
			// aapt resource value: 0x7f0200d1
			public const int EI = 2130837713;
			
			// aapt resource value: 0x7f0200d2
			public const int EJ = 2130837714;
			
			// aapt resource value: 0x7f0200d3
			public const int EK = 2130837715;
			
			// aapt resource value: 0x7f0200d4
			public const int EL = 2130837716;
			
			// aapt resource value: 0x7f0200d5
			public const int EmailCheck = 2130837717;
			
			// aapt resource value: 0x7f0200d6
			public const int emailus = 2130837718;
			
			// aapt resource value: 0x7f0200d7
			public const int EN = 2130837719;
			
			// aapt resource value: 0x7f0200d8
			public const int EO = 2130837720;
			
			// aapt resource value: 0x7f0200d9
			public const int EQ = 2130837721;
			
			// aapt resource value: 0x7f0200da
			public const int ET = 2130837722;
			
			// aapt resource value: 0x7f0200db
			public const int EU = 2130837723;
			
			// aapt resource value: 0x7f0200dc
			public const int EV = 2130837724;
			
			// aapt resource value: 0x7f0200dd
			public const int EW = 2130837725;
			
			// aapt resource value: 0x7f0200de
			public const int EX = 2130837726;
			
			// aapt resource value: 0x7f0200df
			public const int EY = 2130837727;
			
			// aapt resource value: 0x7f0200e0
			public const int EZ = 2130837728;
			
			// aapt resource value: 0x7f0200e1
			public const int F5 = 2130837729;
			
			// aapt resource value: 0x7f0200e2
			public const int F6 = 2130837730;
			
			// aapt resource value: 0x7f0200e3
			public const int F7 = 2130837731;
			
			// aapt resource value: 0x7f0200e4
			public const int F9 = 2130837732;
			
			// aapt resource value: 0x7f0200e5
			public const int F_2 = 2130837733;
			
			// aapt resource value: 0x7f0200e6
			public const int F_3 = 2130837734;
			
			// aapt resource value: 0x7f0200e7
			public const int F_4 = 2130837735;
			
			// aapt resource value: 0x7f0200e8
			public const int F_7 = 2130837736;
			
			// aapt resource value: 0x7f0200e9
			public const int F_8 = 2130837737;
			
			// aapt resource value: 0x7f0200ea
			public const int F_9 = 2130837738;
			
			// aapt resource value: 0x7f0200eb
			public const int faq = 2130837739;
			
			// aapt resource value: 0x7f0200ec
			public const int FareRule = 2130837740;
			
			// aapt resource value: 0x7f0200ed
			public const int FB = 2130837741;
			
			// aapt resource value: 0x7f0200ee
			public const int FC = 2130837742;
			
			// aapt resource value: 0x7f0200ef
			public const int FD = 2130837743;
			
			// aapt resource value: 0x7f0200f0
			public const int FE = 2130837744;
			
			// aapt resource value: 0x7f0200f1
			public const int Feedback = 2130837745;
			
			// aapt resource value: 0x7f0200f2
			public const int FeedbackRatingBar_empty = 2130837746;
			
			// aapt resource value: 0x7f0200f3
			public const int FeedbackRatingBar_filled = 2130837747;
			
			// aapt resource value: 0x7f0200f4
			public const int FG = 2130837748;
			
			// aapt resource value: 0x7f0200f5
			public const int FI = 2130837749;
			
			// aapt resource value: 0x7f0200f6
			public const int FJ = 2130837750;
			
			// aapt resource value: 0x7f0200f7
			public const int FK = 2130837751;
			
			// aapt resource value: 0x7f0200f8
			public const int FL = 2130837752;
			
			// aapt resource value: 0x7f0200f9
			public const int FlightCalendar = 2130837753;
			
			// aapt resource value: 0x7f0200fa
			public const int FlightClassSpinner = 2130837754;
			
			// aapt resource value: 0x7f0200fb
			public const int Flights = 2130837755;
			
			// aapt resource value: 0x7f0200fc
			public const int FlightSearchBtn = 2130837756;
			
			// aapt resource value: 0x7f0200fd
			public const int FlightSpinner = 2130837757;
			
			// aapt resource value: 0x7f0200fe
			public const int FlightTracker = 2130837758;
			
			// aapt resource value: 0x7f0200ff
			public const int FM = 2130837759;
			
			// aapt resource value: 0x7f020100
			public const int FN = 2130837760;
			
			// aapt resource value: 0x7f020101
			public const int FQ = 2130837761;
			
			// aapt resource value: 0x7f020102
			public const int FR = 2130837762;
			
			// aapt resource value: 0x7f020103
			public const int From = 2130837763;
			
			// aapt resource value: 0x7f020104
			public const int FS = 2130837764;
			
			// aapt resource value: 0x7f020105
			public const int FU = 2130837765;
			
			// aapt resource value: 0x7f020106
			public const int fv = 2130837766;
			
			// aapt resource value: 0x7f020107
			public const int FY = 2130837767;
			
			// aapt resource value: 0x7f020108
			public const int FZ = 2130837768;
			
			// aapt resource value: 0x7f020109
			public const int G2 = 2130837769;
			
			// aapt resource value: 0x7f02010a
			public const int G3 = 2130837770;
			
			// aapt resource value: 0x7f02010b
			public const int G5 = 2130837771;
			
			// aapt resource value: 0x7f02010c
			public const int G6 = 2130837772;
			
			// aapt resource value: 0x7f02010d
			public const int G8 = 2130837773;
			
			// aapt resource value: 0x7f02010e
			public const int G9 = 2130837774;
			
			// aapt resource value: 0x7f02010f
			public const int G_3 = 2130837775;
			
			// aapt resource value: 0x7f020110
			public const int G_4 = 2130837776;
			
			// aapt resource value: 0x7f020111
			public const int G_6 = 2130837777;
			
			// aapt resource value: 0x7f020112
			public const int G_7 = 2130837778;
			
			// aapt resource value: 0x7f020113
			public const int G_8 = 2130837779;
			
			// aapt resource value: 0x7f020114
			public const int GA = 2130837780;
			
			// aapt resource value: 0x7f020115
			public const int GC = 2130837781;
			
			// aapt resource value: 0x7f020116
			public const int GE = 2130837782;
			
			// aapt resource value: 0x7f020117
			public const int GF = 2130837783;
			
			// aapt resource value: 0x7f020118
			public const int GG = 2130837784;
			
			// aapt resource value: 0x7f020119
			public const int GH = 2130837785;
			
			// aapt resource value: 0x7f02011a
			public const int GJ = 2130837786;
			
			// aapt resource value: 0x7f02011b
			public const int GL = 2130837787;
			
			// aapt resource value: 0x7f02011c
			public const int GM = 2130837788;
			
			// aapt resource value: 0x7f02011d
			public const int GN = 2130837789;
			
			// aapt resource value: 0x7f02011e
			public const int GO = 2130837790;
			
			// aapt resource value: 0x7f02011f
			public const int GoMosaferLogo = 2130837791;
			
			// aapt resource value: 0x7f020120
			public const int GoMosaferTitleLogo = 2130837792;
			
			// aapt resource value: 0x7f020121
			public const int GoMosaferTitleLogo1 = 2130837793;
			
			// aapt resource value: 0x7f020122
			public const int GQ = 2130837794;
			
			// aapt resource value: 0x7f020123
			public const int GR = 2130837795;
			
			// aapt resource value: 0x7f020124
			public const int graybtn = 2130837796;
			
			// aapt resource value: 0x7f020125
			public const int graystar = 2130837797;
			
			// aapt resource value: 0x7f020126
			public const int GS = 2130837798;
			
			// aapt resource value: 0x7f020127
			public const int GT = 2130837799;
			
			// aapt resource value: 0x7f020128
			public const int GU = 2130837800;
			
			// aapt resource value: 0x7f020129
			public const int GW = 2130837801;
			
			// aapt resource value: 0x7f02012a
			public const int GY = 2130837802;
			
			// aapt resource value: 0x7f02012b
			public const int GZ = 2130837803;
			
			// aapt resource value: 0x7f02012c
			public const int H2 = 2130837804;
			
			// aapt resource value: 0x7f02012d
			public const int H3 = 2130837805;
			
			// aapt resource value: 0x7f02012e
			public const int H5 = 2130837806;
			
			// aapt resource value: 0x7f02012f
			public const int H7 = 2130837807;
			
			// aapt resource value: 0x7f020130
			public const int H8 = 2130837808;
			
			// aapt resource value: 0x7f020131
			public const int H9 = 2130837809;
			
			// aapt resource value: 0x7f020132
			public const int H_3 = 2130837810;
			
			// aapt resource value: 0x7f020133
			public const int H_4 = 2130837811;
			
			// aapt resource value: 0x7f020134
			public const int H_5 = 2130837812;
			
			// aapt resource value: 0x7f020135
			public const int H_6 = 2130837813;
			
			// aapt resource value: 0x7f020136
			public const int H_7 = 2130837814;
			
			// aapt resource value: 0x7f020137
			public const int H_8 = 2130837815;
			
			// aapt resource value: 0x7f020138
			public const int H_9 = 2130837816;
			
			// aapt resource value: 0x7f020139
			public const int HA = 2130837817;
			
			// aapt resource value: 0x7f02013a
			public const int HB = 2130837818;
			
			// aapt resource value: 0x7f02013b
			public const int HC = 2130837819;
			
			// aapt resource value: 0x7f02013c
			public const int HD = 2130837820;
			
			// aapt resource value: 0x7f02013d
			public const int HE = 2130837821;
			
			// aapt resource value: 0x7f02013e
			public const int Header = 2130837822;
			
			// aapt resource value: 0x7f02013f
			public const int headerlogo = 2130837823;
			
			// aapt resource value: 0x7f020140
			public const int Help = 2130837824;
			
			// aapt resource value: 0x7f020141
			public const int help_icon = 2130837825;
			
			// aapt resource value: 0x7f020142
			public const int HF = 2130837826;
			
			// aapt resource value: 0x7f020143
			public const int HG = 2130837827;
			
			// aapt resource value: 0x7f020144
			public const int HH = 2130837828;
			
			// aapt resource value: 0x7f020145
			public const int HI = 2130837829;
			
			// aapt resource value: 0x7f020146
			public const int HJ = 2130837830;
			
			// aapt resource value: 0x7f020147
			public const int HK = 2130837831;
			
			// aapt resource value: 0x7f020148
			public const int HM = 2130837832;
			
			// aapt resource value: 0x7f020149
			public const int HO = 2130837833;
			
			// aapt resource value: 0x7f02014a
			public const int home_icon = 2130837834;
			
			// aapt resource value: 0x7f02014b
			public const int homeBtn = 2130837835;
			
			// aapt resource value: 0x7f02014c
			public const int HomePageFocussed = 2130837836;
			
			// aapt resource value: 0x7f02014d
			public const int hotel_rate = 2130837837;
			
			// aapt resource value: 0x7f02014e
			public const int HotelCancelBtn = 2130837838;
			
			// aapt resource value: 0x7f02014f
			public const int HotelModify = 2130837839;
			
			// aapt resource value: 0x7f020150
			public const int HotelNewSearch = 2130837840;
			
			// aapt resource value: 0x7f020151
			public const int Hotels = 2130837841;
			
			// aapt resource value: 0x7f020152
			public const int HotelSearchBtn = 2130837842;
			
			// aapt resource value: 0x7f020153
			public const int HotelStars = 2130837843;
			
			// aapt resource value: 0x7f020154
			public const int HP = 2130837844;
			
			// aapt resource value: 0x7f020155
			public const int HR = 2130837845;
			
			// aapt resource value: 0x7f020156
			public const int HS = 2130837846;
			
			// aapt resource value: 0x7f020157
			public const int HT = 2130837847;
			
			// aapt resource value: 0x7f020158
			public const int HU = 2130837848;
			
			// aapt resource value: 0x7f020159
			public const int HV = 2130837849;
			
			// aapt resource value: 0x7f02015a
			public const int HW = 2130837850;
			
			// aapt resource value: 0x7f02015b
			public const int HX = 2130837851;
			
			// aapt resource value: 0x7f02015c
			public const int HY = 2130837852;
			
			// aapt resource value: 0x7f02015d
			public const int HZ = 2130837853;
			
			// aapt resource value: 0x7f02015e
			public const int I5 = 2130837854;
			
			// aapt resource value: 0x7f02015f
			public const int I7 = 2130837855;
			
			// aapt resource value: 0x7f020160
			public const int I9 = 2130837856;
			
			// aapt resource value: 0x7f020161
			public const int I_7 = 2130837857;
			
			// aapt resource value: 0x7f020162
			public const int IA = 2130837858;
			
			// aapt resource value: 0x7f020163
			public const int IB = 2130837859;
			
			// aapt resource value: 0x7f020164
			public const int IC = 2130837860;
			
			// aapt resource value: 0x7f020165
			public const int ic_tab_artists = 2130837861;
			
			// aapt resource value: 0x7f020166
			public const int Icon = 2130837862;
			
			// aapt resource value: 0x7f020167
			public const int IE = 2130837863;
			
			// aapt resource value: 0x7f020168
			public const int IG = 2130837864;
			
			// aapt resource value: 0x7f020169
			public const int IH = 2130837865;
			
			// aapt resource value: 0x7f02016a
			public const int IJ = 2130837866;
			
			// aapt resource value: 0x7f02016b
			public const int IK = 2130837867;
			
			// aapt resource value: 0x7f02016c
			public const int IN = 2130837868;
			
			// aapt resource value: 0x7f02016d
			public const int infant = 2130837869;
			
			// aapt resource value: 0x7f02016e
			public const int info = 2130837870;
			
			// aapt resource value: 0x7f02016f
			public const int IP = 2130837871;
			
			// aapt resource value: 0x7f020170
			public const int IQ = 2130837872;
			
			// aapt resource value: 0x7f020171
			public const int IR = 2130837873;
			
			// aapt resource value: 0x7f020172
			public const int IS = 2130837874;
			
			// aapt resource value: 0x7f020173
			public const int IT = 2130837875;
			
			// aapt resource value: 0x7f020174
			public const int IW = 2130837876;
			
			// aapt resource value: 0x7f020175
			public const int IY = 2130837877;
			
			// aapt resource value: 0x7f020176
			public const int IZ = 2130837878;
			
			// aapt resource value: 0x7f020177
			public const int J2 = 2130837879;
			
			// aapt resource value: 0x7f020178
			public const int J3 = 2130837880;
			
			// aapt resource value: 0x7f020179
			public const int J4 = 2130837881;
			
			// aapt resource value: 0x7f02017a
			public const int J7 = 2130837882;
			
			// aapt resource value: 0x7f02017b
			public const int J8 = 2130837883;
			
			// aapt resource value: 0x7f02017c
			public const int J9 = 2130837884;
			
			// aapt resource value: 0x7f02017d
			public const int J_4 = 2130837885;
			
			// aapt resource value: 0x7f02017e
			public const int J_5 = 2130837886;
			
			// aapt resource value: 0x7f02017f
			public const int J_7 = 2130837887;
			
			// aapt resource value: 0x7f020180
			public const int J_8 = 2130837888;
			
			// aapt resource value: 0x7f020181
			public const int J_9 = 2130837889;
			
			// aapt resource value: 0x7f020182
			public const int JA = 2130837890;
			
			// aapt resource value: 0x7f020183
			public const int JB = 2130837891;
			
			// aapt resource value: 0x7f020184
			public const int JC = 2130837892;
			
			// aapt resource value: 0x7f020185
			public const int JD = 2130837893;
			
			// aapt resource value: 0x7f020186
			public const int JE = 2130837894;
			
			// aapt resource value: 0x7f020187
			public const int JF = 2130837895;
			
			// aapt resource value: 0x7f020188
			public const int JH = 2130837896;
			
			// aapt resource value: 0x7f020189
			public const int JI = 2130837897;
			
			// aapt resource value: 0x7f02018a
			public const int JJ = 2130837898;
			
			// aapt resource value: 0x7f02018b
			public const int JK = 2130837899;
			
			// aapt resource value: 0x7f02018c
			public const int JL = 2130837900;
			
			// aapt resource value: 0x7f02018d
			public const int JM = 2130837901;
			
			// aapt resource value: 0x7f02018e
			public const int JN = 2130837902;
			
			// aapt resource value: 0x7f02018f
			public const int JO = 2130837903;
			
			// aapt resource value: 0x7f020190
			public const int JP = 2130837904;
			
			// aapt resource value: 0x7f020191
			public const int JQ = 2130837905;
			
			// aapt resource value: 0x7f020192
			public const int JR = 2130837906;
			
			// aapt resource value: 0x7f020193
			public const int JS = 2130837907;
			
			// aapt resource value: 0x7f020194
			public const int JT = 2130837908;
			
			// aapt resource value: 0x7f020195
			public const int JU = 2130837909;
			
			// aapt resource value: 0x7f020196
			public const int JV = 2130837910;
			
			// aapt resource value: 0x7f020197
			public const int JW = 2130837911;
			
			// aapt resource value: 0x7f020198
			public const int JX = 2130837912;
			
			// aapt resource value: 0x7f020199
			public const int JZ = 2130837913;
			
			// aapt resource value: 0x7f02019a
			public const int K = 2130837914;
			
			// aapt resource value: 0x7f02019b
			public const int K5 = 2130837915;
			
			// aapt resource value: 0x7f02019c
			public const int K6 = 2130837916;
			
			// aapt resource value: 0x7f02019d
			public const int K_2 = 2130837917;
			
			// aapt resource value: 0x7f02019e
			public const int K_3 = 2130837918;
			
			// aapt resource value: 0x7f02019f
			public const int K_4 = 2130837919;
			
			// aapt resource value: 0x7f0201a0
			public const int K_5 = 2130837920;
			
			// aapt resource value: 0x7f0201a1
			public const int K_6 = 2130837921;
			
			// aapt resource value: 0x7f0201a2
			public const int K_7 = 2130837922;
			
			// aapt resource value: 0x7f0201a3
			public const int K_9 = 2130837923;
			
			// aapt resource value: 0x7f0201a4
			public const int KA = 2130837924;
			
			// aapt resource value: 0x7f0201a5
			public const int KB = 2130837925;
			
			// aapt resource value: 0x7f0201a6
			public const int KC = 2130837926;
			
			// aapt resource value: 0x7f0201a7
			public const int KD = 2130837927;
			
			// aapt resource value: 0x7f0201a8
			public const int KE = 2130837928;
			
			// aapt resource value: 0x7f0201a9
			public const int KF = 2130837929;
			
			// aapt resource value: 0x7f0201aa
			public const int KH = 2130837930;
			
			// aapt resource value: 0x7f0201ab
			public const int KI = 2130837931;
			
			// aapt resource value: 0x7f0201ac
			public const int KJ = 2130837932;
			
			// aapt resource value: 0x7f0201ad
			public const int KK = 2130837933;
			
			// aapt resource value: 0x7f0201ae
			public const int KL = 2130837934;
			
			// aapt resource value: 0x7f0201af
			public const int KM = 2130837935;
			
			// aapt resource value: 0x7f0201b0
			public const int KO = 2130837936;
			
			// aapt resource value: 0x7f0201b1
			public const int KQ = 2130837937;
			
			// aapt resource value: 0x7f0201b2
			public const int KS = 2130837938;
			
			// aapt resource value: 0x7f0201b3
			public const int KU = 2130837939;
			
			// aapt resource value: 0x7f0201b4
			public const int KV = 2130837940;
			
			// aapt resource value: 0x7f0201b5
			public const int KW = 2130837941;
			
			// aapt resource value: 0x7f0201b6
			public const int KX = 2130837942;
			
			// aapt resource value: 0x7f0201b7
			public const int KY = 2130837943;
			
			// aapt resource value: 0x7f0201b8
			public const int L_2 = 2130837944;
			
			// aapt resource value: 0x7f0201b9
			public const int L_5 = 2130837945;
			
			// aapt resource value: 0x7f0201ba
			public const int L_6 = 2130837946;
			
			// aapt resource value: 0x7f0201bb
			public const int L_7 = 2130837947;
			
			// aapt resource value: 0x7f0201bc
			public const int L_9 = 2130837948;
			
			// aapt resource value: 0x7f0201bd
			public const int LA = 2130837949;
			
			// aapt resource value: 0x7f0201be
			public const int LB = 2130837950;
			
			// aapt resource value: 0x7f0201bf
			public const int LC = 2130837951;
			
			// aapt resource value: 0x7f0201c0
			public const int LD = 2130837952;
			
			// aapt resource value: 0x7f0201c1
			public const int LE = 2130837953;
			
			// aapt resource value: 0x7f0201c2
			public const int left_arrow = 2130837954;
			
			// aapt resource value: 0x7f0201c3
			public const int LF = 2130837955;
			
			// aapt resource value: 0x7f0201c4
			public const int LG = 2130837956;
			
			// aapt resource value: 0x7f0201c5
			public const int LH = 2130837957;
			
			// aapt resource value: 0x7f0201c6
			public const int LI = 2130837958;
			
			// aapt resource value: 0x7f0201c7
			public const int lightleft = 2130837959;
			
			// aapt resource value: 0x7f0201c8
			public const int lightright = 2130837960;
			
			// aapt resource value: 0x7f0201c9
			public const int list_backg = 2130837961;
			
			// aapt resource value: 0x7f0201ca
			public const int listbackground = 2130837962;
			
			// aapt resource value: 0x7f0201cb
			public const int LJ = 2130837963;
			
			// aapt resource value: 0x7f0201cc
			public const int LK = 2130837964;
			
			// aapt resource value: 0x7f0201cd
			public const int LL = 2130837965;
			
			// aapt resource value: 0x7f0201ce
			public const int LM = 2130837966;
			
			// aapt resource value: 0x7f0201cf
			public const int LN = 2130837967;
			
			// aapt resource value: 0x7f0201d0
			public const int LO = 2130837968;
			
			// aapt resource value: 0x7f0201d1
			public const int login_button = 2130837969;
			
			// aapt resource value: 0x7f0201d2
			public const int logo = 2130837970;
			
			// aapt resource value: 0x7f0201d3
			public const int logo_back = 2130837971;
			
			// aapt resource value: 0x7f0201d4
			public const int LogoBack = 2130837972;
			
			// aapt resource value: 0x7f0201d5
			public const int LogoTFL = 2130837973;
			
			// aapt resource value: 0x7f0201d6
			public const int LP = 2130837974;
			
			// aapt resource value: 0x7f0201d7
			public const int LR = 2130837975;
			
			// aapt resource value: 0x7f0201d8
			public const int LS = 2130837976;
			
			// aapt resource value: 0x7f0201d9
			public const int LT = 2130837977;
			
			// aapt resource value: 0x7f0201da
			public const int LTArrow = 2130837978;
			
			// aapt resource value: 0x7f0201db
			public const int LV = 2130837979;
			
			// aapt resource value: 0x7f0201dc
			public const int LW = 2130837980;
			
			// aapt resource value: 0x7f0201dd
			public const int LX = 2130837981;
			
			// aapt resource value: 0x7f0201de
			public const int LY = 2130837982;
			
			// aapt resource value: 0x7f0201df
			public const int LZ = 2130837983;
			
			// aapt resource value: 0x7f0201e0
			public const int M = 2130837984;
			
			// aapt resource value: 0x7f0201e1
			public const int M3 = 2130837985;
			
			// aapt resource value: 0x7f0201e2
			public const int M5 = 2130837986;
			
			// aapt resource value: 0x7f0201e3
			public const int M9 = 2130837987;
			
			// aapt resource value: 0x7f0201e4
			public const int M_2 = 2130837988;
			
			// aapt resource value: 0x7f0201e5
			public const int M_3 = 2130837989;
			
			// aapt resource value: 0x7f0201e6
			public const int M_4 = 2130837990;
			
			// aapt resource value: 0x7f0201e7
			public const int M_7 = 2130837991;
			
			// aapt resource value: 0x7f0201e8
			public const int M_8 = 2130837992;
			
			// aapt resource value: 0x7f0201e9
			public const int M_9 = 2130837993;
			
			// aapt resource value: 0x7f0201ea
			public const int MA = 2130837994;
			
			// aapt resource value: 0x7f0201eb
			public const int MainListarrow = 2130837995;
			
			// aapt resource value: 0x7f0201ec
			public const int MainListarrowhover = 2130837996;
			
			// aapt resource value: 0x7f0201ed
			public const int MainListcheckmytrip = 2130837997;
			
			// aapt resource value: 0x7f0201ee
			public const int MainListflightmytrip = 2130837998;
			
			// aapt resource value: 0x7f0201ef
			public const int MainListflighttracker = 2130837999;
			
			// aapt resource value: 0x7f0201f0
			public const int MainListheaderBackground = 2130838000;
			
			// aapt resource value: 0x7f0201f1
			public const int MainListhelp = 2130838001;
			
			// aapt resource value: 0x7f0201f2
			public const int MainListhelphover = 2130838002;
			
			// aapt resource value: 0x7f0201f3
			public const int MainListhotels = 2130838003;
			
			// aapt resource value: 0x7f0201f4
			public const int MainListhotelshover = 2130838004;
			
			// aapt resource value: 0x7f0201f5
			public const int MainListlistItem = 2130838005;
			
			// aapt resource value: 0x7f0201f6
			public const int MainListlistItemhover = 2130838006;
			
			// aapt resource value: 0x7f0201f7
			public const int MainListmytrip = 2130838007;
			
			// aapt resource value: 0x7f0201f8
			public const int MainListplane = 2130838008;
			
			// aapt resource value: 0x7f0201f9
			public const int MainListplanehover = 2130838009;
			
			// aapt resource value: 0x7f0201fa
			public const int MainListweather = 2130838010;
			
			// aapt resource value: 0x7f0201fb
			public const int map = 2130838011;
			
			// aapt resource value: 0x7f0201fc
			public const int MC = 2130838012;
			
			// aapt resource value: 0x7f0201fd
			public const int MD = 2130838013;
			
			// aapt resource value: 0x7f0201fe
			public const int ME = 2130838014;
			
			// aapt resource value: 0x7f0201ff
			public const int MenuBackground = 2130838015;
			
			// aapt resource value: 0x7f020200
			public const int MenuIcon = 2130838016;
			
			// aapt resource value: 0x7f020201
			public const int MenuText = 2130838017;
			
			// aapt resource value: 0x7f020202
			public const int MF = 2130838018;
			
			// aapt resource value: 0x7f020203
			public const int MG = 2130838019;
			
			// aapt resource value: 0x7f020204
			public const int MH = 2130838020;
			
			// aapt resource value: 0x7f020205
			public const int MI = 2130838021;
			
			// aapt resource value: 0x7f020206
			public const int minusNew = 2130838022;
			
			// aapt resource value: 0x7f020207
			public const int MJ = 2130838023;
			
			// aapt resource value: 0x7f020208
			public const int MK = 2130838024;
			
			// aapt resource value: 0x7f020209
			public const int MM = 2130838025;
			
			// aapt resource value: 0x7f02020a
			public const int MN = 2130838026;
			
			// aapt resource value: 0x7f02020b
			public const int MO = 2130838027;
			
			// aapt resource value: 0x7f02020c
			public const int modify = 2130838028;
			
			// aapt resource value: 0x7f02020d
			public const int ModifyBtn = 2130838029;
			
			// aapt resource value: 0x7f02020e
			public const int MP = 2130838030;
			
			// aapt resource value: 0x7f02020f
			public const int MQ = 2130838031;
			
			// aapt resource value: 0x7f020210
			public const int MR = 2130838032;
			
			// aapt resource value: 0x7f020211
			public const int MS = 2130838033;
			
			// aapt resource value: 0x7f020212
			public const int MT = 2130838034;
			
			// aapt resource value: 0x7f020213
			public const int MU = 2130838035;
			
			// aapt resource value: 0x7f020214
			public const int MULTI = 2130838036;
			
			// aapt resource value: 0x7f020215
			public const int multicity = 2130838037;
			
			// aapt resource value: 0x7f020216
			public const int multicityblue = 2130838038;
			
			// aapt resource value: 0x7f020217
			public const int MultiStop = 2130838039;
			
			// aapt resource value: 0x7f020218
			public const int MV = 2130838040;
			
			// aapt resource value: 0x7f020219
			public const int MW = 2130838041;
			
			// aapt resource value: 0x7f02021a
			public const int MX = 2130838042;
			
			// aapt resource value: 0x7f02021b
			public const int MY = 2130838043;
			
			// aapt resource value: 0x7f02021c
			public const int MyTrip = 2130838044;
			
			// aapt resource value: 0x7f02021d
			public const int MZ = 2130838045;
			
			// aapt resource value: 0x7f02021e
			public const int N6 = 2130838046;
			
			// aapt resource value: 0x7f02021f
			public const int N7 = 2130838047;
			
			// aapt resource value: 0x7f020220
			public const int N_2 = 2130838048;
			
			// aapt resource value: 0x7f020221
			public const int N_3 = 2130838049;
			
			// aapt resource value: 0x7f020222
			public const int N_4 = 2130838050;
			
			// aapt resource value: 0x7f020223
			public const int N_5 = 2130838051;
			
			// aapt resource value: 0x7f020224
			public const int N_6 = 2130838052;
			
			// aapt resource value: 0x7f020225
			public const int N_7 = 2130838053;
			
			// aapt resource value: 0x7f020226
			public const int N_8 = 2130838054;
			
			// aapt resource value: 0x7f020227
			public const int N_9 = 2130838055;
			
			// aapt resource value: 0x7f020228
			public const int NA = 2130838056;
			
			// aapt resource value: 0x7f020229
			public const int NB = 2130838057;
			
			// aapt resource value: 0x7f02022a
			public const int NC = 2130838058;
			
			// aapt resource value: 0x7f02022b
			public const int ND = 2130838059;
			
			// aapt resource value: 0x7f02022c
			public const int NE = 2130838060;
			
			// aapt resource value: 0x7f02022d
			public const int NewSearchButton = 2130838061;
			
			// aapt resource value: 0x7f02022e
			public const int NF = 2130838062;
			
			// aapt resource value: 0x7f02022f
			public const int NG = 2130838063;
			
			// aapt resource value: 0x7f020230
			public const int NH = 2130838064;
			
			// aapt resource value: 0x7f020231
			public const int NI = 2130838065;
			
			// aapt resource value: 0x7f020232
			public const int NJ = 2130838066;
			
			// aapt resource value: 0x7f020233
			public const int NK = 2130838067;
			
			// aapt resource value: 0x7f020234
			public const int NL = 2130838068;
			
			// aapt resource value: 0x7f020235
			public const int nologo = 2130838069;
			
			// aapt resource value: 0x7f020236
			public const int Not_Available_Icon = 2130838070;
			
			// aapt resource value: 0x7f020237
			public const int NQ = 2130838071;
			
			// aapt resource value: 0x7f020238
			public const int NT = 2130838072;
			
			// aapt resource value: 0x7f020239
			public const int NU = 2130838073;
			
			// aapt resource value: 0x7f02023a
			public const int NV = 2130838074;
			
			// aapt resource value: 0x7f02023b
			public const int NW = 2130838075;
			
			// aapt resource value: 0x7f02023c
			public const int NX = 2130838076;
			
			// aapt resource value: 0x7f02023d
			public const int NY = 2130838077;
			
			// aapt resource value: 0x7f02023e
			public const int NZ = 2130838078;
			
			// aapt resource value: 0x7f02023f
			public const int O_8 = 2130838079;
			
			// aapt resource value: 0x7f020240
			public const int OA = 2130838080;
			
			// aapt resource value: 0x7f020241
			public const int OB = 2130838081;
			
			// aapt resource value: 0x7f020242
			public const int OC = 2130838082;
			
			// aapt resource value: 0x7f020243
			public const int OD = 2130838083;
			
			// aapt resource value: 0x7f020244
			public const int OE = 2130838084;
			
			// aapt resource value: 0x7f020245
			public const int OH = 2130838085;
			
			// aapt resource value: 0x7f020246
			public const int OK = 2130838086;
			
			// aapt resource value: 0x7f020247
			public const int OL = 2130838087;
			
			// aapt resource value: 0x7f020248
			public const int OM = 2130838088;
			
			// aapt resource value: 0x7f020249
			public const int ON = 2130838089;
			
			// aapt resource value: 0x7f02024a
			public const int one = 2130838090;
			
			// aapt resource value: 0x7f02024b
			public const int one_way_btn = 2130838091;
			
			// aapt resource value: 0x7f02024c
			public const int oneWay_blue = 2130838092;
			
			// aapt resource value: 0x7f02024d
			public const int oneWay_grey = 2130838093;
			
			// aapt resource value: 0x7f02024e
			public const int OO = 2130838094;
			
			// aapt resource value: 0x7f02024f
			public const int OP = 2130838095;
			
			// aapt resource value: 0x7f020250
			public const int OQ = 2130838096;
			
			// aapt resource value: 0x7f020251
			public const int OR = 2130838097;
			
			// aapt resource value: 0x7f020252
			public const int orange_rounded_text = 2130838098;
			
			// aapt resource value: 0x7f020253
			public const int OS = 2130838099;
			
			// aapt resource value: 0x7f020254
			public const int OT = 2130838100;
			
			// aapt resource value: 0x7f020255
			public const int OU = 2130838101;
			
			// aapt resource value: 0x7f020256
			public const int OV = 2130838102;
			
			// aapt resource value: 0x7f020257
			public const int OW = 2130838103;
			
			// aapt resource value: 0x7f020258
			public const int OX = 2130838104;
			
			// aapt resource value: 0x7f020259
			public const int OY = 2130838105;
			
			// aapt resource value: 0x7f02025a
			public const int OZ = 2130838106;
			
			// aapt resource value: 0x7f02025b
			public const int P5 = 2130838107;
			
			// aapt resource value: 0x7f02025c
			public const int P8 = 2130838108;
			
			// aapt resource value: 0x7f02025d
			public const int P9 = 2130838109;
			
			// aapt resource value: 0x7f02025e
			public const int P_2 = 2130838110;
			
			// aapt resource value: 0x7f02025f
			public const int P_4 = 2130838111;
			
			// aapt resource value: 0x7f020260
			public const int P_5 = 2130838112;
			
			// aapt resource value: 0x7f020261
			public const int P_8 = 2130838113;
			
			// aapt resource value: 0x7f020262
			public const int P_9 = 2130838114;
			
			// aapt resource value: 0x7f020263
			public const int passive = 2130838115;
			
			// aapt resource value: 0x7f020264
			public const int pax_backg = 2130838116;
			
			// aapt resource value: 0x7f020265
			public const int pax_spinner = 2130838117;
			
			// aapt resource value: 0x7f020266
			public const int PB = 2130838118;
			
			// aapt resource value: 0x7f020267
			public const int PC = 2130838119;
			
			// aapt resource value: 0x7f020268
			public const int PD = 2130838120;
			
			// aapt resource value: 0x7f020269
			public const int PE = 2130838121;
			
			// aapt resource value: 0x7f02026a
			public const int PF = 2130838122;
			
			// aapt resource value: 0x7f02026b
			public const int PG = 2130838123;
			
			// aapt resource value: 0x7f02026c
			public const int PH = 2130838124;
			
			// aapt resource value: 0x7f02026d
			public const int PI = 2130838125;
			
			// aapt resource value: 0x7f02026e
			public const int PJ = 2130838126;
			
			// aapt resource value: 0x7f02026f
			public const int PK = 2130838127;
			
			// aapt resource value: 0x7f020270
			public const int plane = 2130838128;
			
			// aapt resource value: 0x7f020271
			public const int PlaneIcon = 2130838129;
			
			// aapt resource value: 0x7f020272
			public const int plus = 2130838130;
			
			// aapt resource value: 0x7f020273
			public const int PM = 2130838131;
			
			// aapt resource value: 0x7f020274
			public const int PN = 2130838132;
			
			// aapt resource value: 0x7f020275
			public const int PR = 2130838133;
			
			// aapt resource value: 0x7f020276
			public const int price_sort = 2130838134;
			
			// aapt resource value: 0x7f020277
			public const int price_sort_selected = 2130838135;
			
			// aapt resource value: 0x7f020278
			public const int priceb = 2130838136;
			
			// aapt resource value: 0x7f020279
			public const int PriceBg = 2130838137;
			
			// aapt resource value: 0x7f02027a
			public const int Pricebtn = 2130838138;
			
			// aapt resource value: 0x7f02027b
			public const int priceo = 2130838139;
			
			// aapt resource value: 0x7f02027c
			public const int proceedbtn = 2130838140;
			
			// aapt resource value: 0x7f02027d
			public const int PS = 2130838141;
			
			// aapt resource value: 0x7f02027e
			public const int PT = 2130838142;
			
			// aapt resource value: 0x7f02027f
			public const int PU = 2130838143;
			
			// aapt resource value: 0x7f020280
			public const int PV = 2130838144;
			
			// aapt resource value: 0x7f020281
			public const int PW = 2130838145;
			
			// aapt resource value: 0x7f020282
			public const int PX = 2130838146;
			
			// aapt resource value: 0x7f020283
			public const int PY = 2130838147;
			
			// aapt resource value: 0x7f020284
			public const int PZ = 2130838148;
			
			// aapt resource value: 0x7f020285
			public const int Q = 2130838149;
			
			// aapt resource value: 0x7f020286
			public const int Q3 = 2130838150;
			
			// aapt resource value: 0x7f020287
			public const int Q5 = 2130838151;
			
			// aapt resource value: 0x7f020288
			public const int Q_3 = 2130838152;
			
			// aapt resource value: 0x7f020289
			public const int Q_4 = 2130838153;
			
			// aapt resource value: 0x7f02028a
			public const int Q_7 = 2130838154;
			
			// aapt resource value: 0x7f02028b
			public const int QA = 2130838155;
			
			// aapt resource value: 0x7f02028c
			public const int QB = 2130838156;
			
			// aapt resource value: 0x7f02028d
			public const int QC = 2130838157;
			
			// aapt resource value: 0x7f02028e
			public const int QE = 2130838158;
			
			// aapt resource value: 0x7f02028f
			public const int QF = 2130838159;
			
			// aapt resource value: 0x7f020290
			public const int QG = 2130838160;
			
			// aapt resource value: 0x7f020291
			public const int QI = 2130838161;
			
			// aapt resource value: 0x7f020292
			public const int QJ = 2130838162;
			
			// aapt resource value: 0x7f020293
			public const int QK = 2130838163;
			
			// aapt resource value: 0x7f020294
			public const int QL = 2130838164;
			
			// aapt resource value: 0x7f020295
			public const int QM = 2130838165;
			
			// aapt resource value: 0x7f020296
			public const int QN = 2130838166;
			
			// aapt resource value: 0x7f020297
			public const int QP = 2130838167;
			
			// aapt resource value: 0x7f020298
			public const int QR = 2130838168;
			
			// aapt resource value: 0x7f020299
			public const int QS = 2130838169;
			
			// aapt resource value: 0x7f02029a
			public const int QT = 2130838170;
			
			// aapt resource value: 0x7f02029b
			public const int QU = 2130838171;
			
			// aapt resource value: 0x7f02029c
			public const int QV = 2130838172;
			
			// aapt resource value: 0x7f02029d
			public const int QW = 2130838173;
			
			// aapt resource value: 0x7f02029e
			public const int QX = 2130838174;
			
			// aapt resource value: 0x7f02029f
			public const int QY = 2130838175;
			
			// aapt resource value: 0x7f0202a0
			public const int QZ = 2130838176;
			
			// aapt resource value: 0x7f0202a1
			public const int R2 = 2130838177;
			
			// aapt resource value: 0x7f0202a2
			public const int R7 = 2130838178;
			
			// aapt resource value: 0x7f0202a3
			public const int R_2 = 2130838179;
			
			// aapt resource value: 0x7f0202a4
			public const int R_3 = 2130838180;
			
			// aapt resource value: 0x7f0202a5
			public const int R_4 = 2130838181;
			
			// aapt resource value: 0x7f0202a6
			public const int R_7 = 2130838182;
			
			// aapt resource value: 0x7f0202a7
			public const int RA = 2130838183;
			
			// aapt resource value: 0x7f0202a8
			public const int radiobtnchecked = 2130838184;
			
			// aapt resource value: 0x7f0202a9
			public const int radiobtnunchecked = 2130838185;
			
			// aapt resource value: 0x7f0202aa
			public const int ratingApp = 2130838186;
			
			// aapt resource value: 0x7f0202ab
			public const int ratingstars = 2130838187;
			
			// aapt resource value: 0x7f0202ac
			public const int RB = 2130838188;
			
			// aapt resource value: 0x7f0202ad
			public const int RC = 2130838189;
			
			// aapt resource value: 0x7f0202ae
			public const int RD = 2130838190;
			
			// aapt resource value: 0x7f0202af
			public const int RE = 2130838191;
			
			// aapt resource value: 0x7f0202b0
			public const int ReturnButton = 2130838192;
			
			// aapt resource value: 0x7f0202b1
			public const int Review = 2130838193;
			
			// aapt resource value: 0x7f0202b2
			public const int Review_Grey = 2130838194;
			
			// aapt resource value: 0x7f0202b3
			public const int RG = 2130838195;
			
			// aapt resource value: 0x7f0202b4
			public const int RH = 2130838196;
			
			// aapt resource value: 0x7f0202b5
			public const int RI = 2130838197;
			
			// aapt resource value: 0x7f0202b6
			public const int RJ = 2130838198;
			
			// aapt resource value: 0x7f0202b7
			public const int RK = 2130838199;
			
			// aapt resource value: 0x7f0202b8
			public const int RL = 2130838200;
			
			// aapt resource value: 0x7f0202b9
			public const int RM = 2130838201;
			
			// aapt resource value: 0x7f0202ba
			public const int RO = 2130838202;
			
			// aapt resource value: 0x7f0202bb
			public const int room_seperator = 2130838203;
			
			// aapt resource value: 0x7f0202bc
			public const int round_trip_btn = 2130838204;
			
			// aapt resource value: 0x7f0202bd
			public const int roundedbox = 2130838205;
			
			// aapt resource value: 0x7f0202be
			public const int roundedbox_peach = 2130838206;
			
			// aapt resource value: 0x7f0202bf
			public const int roundedtextbox = 2130838207;
			
			// aapt resource value: 0x7f0202c0
			public const int roundedtextbox_peach = 2130838208;
			
			// aapt resource value: 0x7f0202c1
			public const int roundTrip_blue = 2130838209;
			
			// aapt resource value: 0x7f0202c2
			public const int roundTrip_grey = 2130838210;
			
			// aapt resource value: 0x7f0202c3
			public const int rowbackground = 2130838211;
			
			// aapt resource value: 0x7f0202c4
			public const int RP = 2130838212;
			
			// aapt resource value: 0x7f0202c5
			public const int RQ = 2130838213;
			
			// aapt resource value: 0x7f0202c6
			public const int RR = 2130838214;
			
			// aapt resource value: 0x7f0202c7
			public const int RT = 2130838215;
			
			// aapt resource value: 0x7f0202c8
			public const int RTArrow = 2130838216;
			
			// aapt resource value: 0x7f0202c9
			public const int RU = 2130838217;
			
			// aapt resource value: 0x7f0202ca
			public const int RV = 2130838218;
			
			// aapt resource value: 0x7f0202cb
			public const int RW = 2130838219;
			
			// aapt resource value: 0x7f0202cc
			public const int RY = 2130838220;
			
			// aapt resource value: 0x7f0202cd
			public const int RZ = 2130838221;
			
			// aapt resource value: 0x7f0202ce
			public const int s2 = 2130838222;
			
			// aapt resource value: 0x7f0202cf
			public const int S3 = 2130838223;
			
			// aapt resource value: 0x7f0202d0
			public const int S4 = 2130838224;
			
			// aapt resource value: 0x7f0202d1
			public const int S5 = 2130838225;
			
			// aapt resource value: 0x7f0202d2
			public const int S7 = 2130838226;
			
			// aapt resource value: 0x7f0202d3
			public const int S_2 = 2130838227;
			
			// aapt resource value: 0x7f0202d4
			public const int S_4 = 2130838228;
			
			// aapt resource value: 0x7f0202d5
			public const int S_6 = 2130838229;
			
			// aapt resource value: 0x7f0202d6
			public const int S_7 = 2130838230;
			
			// aapt resource value: 0x7f0202d7
			public const int SA = 2130838231;
			
			// aapt resource value: 0x7f0202d8
			public const int SB = 2130838232;
			
			// aapt resource value: 0x7f0202d9
			public const int sbutton = 2130838233;
			
			// aapt resource value: 0x7f0202da
			public const int SC = 2130838234;
			
			// aapt resource value: 0x7f0202db
			public const int screen1_background = 2130838235;
			
			// aapt resource value: 0x7f0202dc
			public const int SD = 2130838236;
			
			// aapt resource value: 0x7f0202dd
			public const int SE = 2130838237;
			
			// aapt resource value: 0x7f0202de
			public const int search = 2130838238;
			
			// aapt resource value: 0x7f0202df
			public const int search_blue = 2130838239;
			
			// aapt resource value: 0x7f0202e0
			public const int search_btn = 2130838240;
			
			// aapt resource value: 0x7f0202e1
			public const int search_grey = 2130838241;
			
			// aapt resource value: 0x7f0202e2
			public const int searchb = 2130838242;
			
			// aapt resource value: 0x7f0202e3
			public const int searcho = 2130838243;
			
			// aapt resource value: 0x7f0202e4
			public const int sectiondivider = 2130838244;
			
			// aapt resource value: 0x7f0202e5
			public const int sectiondivider_1 = 2130838245;
			
			// aapt resource value: 0x7f0202e6
			public const int selCal = 2130838246;
			
			// aapt resource value: 0x7f0202e7
			public const int select_spinner = 2130838247;
			
			// aapt resource value: 0x7f0202e8
			public const int selected_row = 2130838248;
			
			// aapt resource value: 0x7f0202e9
			public const int separator = 2130838249;
			
			// aapt resource value: 0x7f0202ea
			public const int SF = 2130838250;
			
			// aapt resource value: 0x7f0202eb
			public const int SG = 2130838251;
			
			// aapt resource value: 0x7f0202ec
			public const int shadow = 2130838252;
			
			// aapt resource value: 0x7f0202ed
			public const int SK = 2130838253;
			
			// aapt resource value: 0x7f0202ee
			public const int SL = 2130838254;
			
			// aapt resource value: 0x7f0202ef
			public const int slantinglinebackground = 2130838255;
			
			// aapt resource value: 0x7f0202f0
			public const int SM = 2130838256;
			
			// aapt resource value: 0x7f0202f1
			public const int SN = 2130838257;
			
			// aapt resource value: 0x7f0202f2
			public const int sp = 2130838258;
			
			// aapt resource value: 0x7f0202f3
			public const int spinner = 2130838259;
			
			// aapt resource value: 0x7f0202f4
			public const int spinner_normal = 2130838260;
			
			// aapt resource value: 0x7f0202f5
			public const int spinnerbackground = 2130838261;
			
			// aapt resource value: 0x7f0202f6
			public const int SQ = 2130838262;
			
			// aapt resource value: 0x7f0202f7
			public const int SR = 2130838263;
			
			// aapt resource value: 0x7f0202f8
			public const int SS = 2130838264;
			
			// aapt resource value: 0x7f0202f9
			public const int ST = 2130838265;
			
			// aapt resource value: 0x7f0202fa
			public const int star = 2130838266;
			
			// aapt resource value: 0x7f0202fb
			public const int Starbtn = 2130838267;
			
			// aapt resource value: 0x7f0202fc
			public const int StateList = 2130838268;
			
			// aapt resource value: 0x7f0202fd
			public const int stop_sort = 2130838269;
			
			// aapt resource value: 0x7f0202fe
			public const int stop_sort_down = 2130838270;
			
			// aapt resource value: 0x7f0202ff
			public const int stop_sort_selected = 2130838271;
			
			// aapt resource value: 0x7f020300
			public const int stop_sort_selected_down = 2130838272;
			
			// aapt resource value: 0x7f020301
			public const int stop_sort_selected_up = 2130838273;
			
			// aapt resource value: 0x7f020302
			public const int stop_sort_up = 2130838274;
			
			// aapt resource value: 0x7f020303
			public const int StopDetails = 2130838275;
			
			// aapt resource value: 0x7f020304
			public const int SU = 2130838276;
			
			// aapt resource value: 0x7f020305
			public const int SV = 2130838277;
			
			// aapt resource value: 0x7f020306
			public const int SW = 2130838278;
			
			// aapt resource value: 0x7f020307
			public const int SY = 2130838279;
			
			// aapt resource value: 0x7f020308
			public const int SZ = 2130838280;
			
			// aapt resource value: 0x7f020309
			public const int T3 = 2130838281;
			
			// aapt resource value: 0x7f02030a
			public const int T6 = 2130838282;
			
			// aapt resource value: 0x7f02030b
			public const int T7 = 2130838283;
			
			// aapt resource value: 0x7f02030c
			public const int T9 = 2130838284;
			
			// aapt resource value: 0x7f02030d
			public const int T_2 = 2130838285;
			
			// aapt resource value: 0x7f02030e
			public const int T_3 = 2130838286;
			
			// aapt resource value: 0x7f02030f
			public const int T_5 = 2130838287;
			
			// aapt resource value: 0x7f020310
			public const int T_6 = 2130838288;
			
			// aapt resource value: 0x7f020311
			public const int T_7 = 2130838289;
			
			// aapt resource value: 0x7f020312
			public const int T_8 = 2130838290;
			
			// aapt resource value: 0x7f020313
			public const int T_9 = 2130838291;
			
			// aapt resource value: 0x7f020314
			public const int TA = 2130838292;
			
			// aapt resource value: 0x7f020315
			public const int tab_bg_selected = 2130838293;
			
			// aapt resource value: 0x7f020316
			public const int tab_bg_selector = 2130838294;
			
			// aapt resource value: 0x7f020317
			public const int tab_bg_unselected = 2130838295;
			
			// aapt resource value: 0x7f020318
			public const int tab_text_selector = 2130838296;
			
			// aapt resource value: 0x7f020319
			public const int tabbutton = 2130838297;
			
			// aapt resource value: 0x7f02031a
			public const int table_hotel = 2130838298;
			
			// aapt resource value: 0x7f02031b
			public const int table_hotel_2 = 2130838299;
			
			// aapt resource value: 0x7f02031c
			public const int tabs_bg = 2130838300;
			
			// aapt resource value: 0x7f02031d
			public const int TC = 2130838301;
			
			// aapt resource value: 0x7f02031e
			public const int TE = 2130838302;
			
			// aapt resource value: 0x7f02031f
			public const int seltedor_logo = 2130838303;
			
			// aapt resource value: 0x7f020320
			public const int seltedor_title = 2130838304;
			
			// aapt resource value: 0x7f020321
			public const int TellAFriend = 2130838305;
			
			// aapt resource value: 0x7f020322
			public const int TextviewBackground = 2130838306;
			
			// aapt resource value: 0x7f020323
			public const int TF = 2130838307;
			
			// aapt resource value: 0x7f020324
			public const int TG = 2130838308;
			
			// aapt resource value: 0x7f020325
			public const int TH = 2130838309;
			
			// aapt resource value: 0x7f020326
			public const int Three = 2130838310;
			
			// aapt resource value: 0x7f020327
			public const int TI = 2130838311;
			
			// aapt resource value: 0x7f020328
			public const int time_sort = 2130838312;
			
			// aapt resource value: 0x7f020329
			public const int time_sort_down = 2130838313;
			
			// aapt resource value: 0x7f02032a
			public const int time_sort_selected = 2130838314;
			
			// aapt resource value: 0x7f02032b
			public const int time_sort_selected_down = 2130838315;
			
			// aapt resource value: 0x7f02032c
			public const int time_sort_selected_up = 2130838316;
			
			// aapt resource value: 0x7f02032d
			public const int time_sort_up = 2130838317;
			
			// aapt resource value: 0x7f02032e
			public const int timeb = 2130838318;
			
			// aapt resource value: 0x7f02032f
			public const int timeo = 2130838319;
			
			// aapt resource value: 0x7f020330
			public const int Titleback = 2130838320;
			
			// aapt resource value: 0x7f020331
			public const int TK = 2130838321;
			
			// aapt resource value: 0x7f020332
			public const int TL = 2130838322;
			
			// aapt resource value: 0x7f020333
			public const int TM = 2130838323;
			
			// aapt resource value: 0x7f020334
			public const int TN = 2130838324;
			
			// aapt resource value: 0x7f020335
			public const int To = 2130838325;
			
			// aapt resource value: 0x7f020336
			public const int top_grey_image = 2130838326;
			
			// aapt resource value: 0x7f020337
			public const int TopHeader = 2130838327;
			
			// aapt resource value: 0x7f020338
			public const int TP = 2130838328;
			
			// aapt resource value: 0x7f020339
			public const int TQ = 2130838329;
			
			// aapt resource value: 0x7f02033a
			public const int TR = 2130838330;
			
			// aapt resource value: 0x7f02033b
			public const int TS = 2130838331;
			
			// aapt resource value: 0x7f02033c
			public const int TT = 2130838332;
			
			// aapt resource value: 0x7f02033d
			public const int TU = 2130838333;
			
			// aapt resource value: 0x7f02033e
			public const int TV = 2130838334;
			
			// aapt resource value: 0x7f02033f
			public const int TX = 2130838335;
			
			// aapt resource value: 0x7f020340
			public const int TY = 2130838336;
			
			// aapt resource value: 0x7f020341
			public const int TZ = 2130838337;
			
			// aapt resource value: 0x7f020342
			public const int U2 = 2130838338;
			
			// aapt resource value: 0x7f020343
			public const int U4 = 2130838339;
			
			// aapt resource value: 0x7f020344
			public const int U5 = 2130838340;
			
			// aapt resource value: 0x7f020345
			public const int U6 = 2130838341;
			
			// aapt resource value: 0x7f020346
			public const int U8 = 2130838342;
			
			// aapt resource value: 0x7f020347
			public const int U_3 = 2130838343;
			
			// aapt resource value: 0x7f020348
			public const int U_4 = 2130838344;
			
			// aapt resource value: 0x7f020349
			public const int U_6 = 2130838345;
			
			// aapt resource value: 0x7f02034a
			public const int U_8 = 2130838346;
			
			// aapt resource value: 0x7f02034b
			public const int U_9 = 2130838347;
			
			// aapt resource value: 0x7f02034c
			public const int UA = 2130838348;
			
			// aapt resource value: 0x7f02034d
			public const int UB = 2130838349;
			
			// aapt resource value: 0x7f02034e
			public const int UC = 2130838350;
			
			// aapt resource value: 0x7f02034f
			public const int UD = 2130838351;
			
			// aapt resource value: 0x7f020350
			public const int UE = 2130838352;
			
			// aapt resource value: 0x7f020351
			public const int UF = 2130838353;
			
			// aapt resource value: 0x7f020352
			public const int UG = 2130838354;
			
			// aapt resource value: 0x7f020353
			public const int UH = 2130838355;
			
			// aapt resource value: 0x7f020354
			public const int UI = 2130838356;
			
			// aapt resource value: 0x7f020355
			public const int UJ = 2130838357;
			
			// aapt resource value: 0x7f020356
			public const int UK = 2130838358;
			
			// aapt resource value: 0x7f020357
			public const int UL = 2130838359;
			
			// aapt resource value: 0x7f020358
			public const int UM = 2130838360;
			
			// aapt resource value: 0x7f020359
			public const int UN = 2130838361;
			
			// aapt resource value: 0x7f02035a
			public const int UncheckedBox = 2130838362;
			
			// aapt resource value: 0x7f02035b
			public const int UO = 2130838363;
			
			// aapt resource value: 0x7f02035c
			public const int UP = 2130838364;
			
			// aapt resource value: 0x7f02035d
			public const int UQ = 2130838365;
			
			// aapt resource value: 0x7f02035e
			public const int US = 2130838366;
			
			// aapt resource value: 0x7f02035f
			public const int UT = 2130838367;
			
			// aapt resource value: 0x7f020360
			public const int UU = 2130838368;
			
			// aapt resource value: 0x7f020361
			public const int UV = 2130838369;
			
			// aapt resource value: 0x7f020362
			public const int UW = 2130838370;
			
			// aapt resource value: 0x7f020363
			public const int UX = 2130838371;
			
			// aapt resource value: 0x7f020364
			public const int UY = 2130838372;
			
			// aapt resource value: 0x7f020365
			public const int UZ = 2130838373;
			
			// aapt resource value: 0x7f020366
			public const int V3 = 2130838374;
			
			// aapt resource value: 0x7f020367
			public const int V7 = 2130838375;
			
			// aapt resource value: 0x7f020368
			public const int V_4 = 2130838376;
			
			// aapt resource value: 0x7f020369
			public const int V_5 = 2130838377;
			
			// aapt resource value: 0x7f02036a
			public const int V_9 = 2130838378;
			
			// aapt resource value: 0x7f02036b
			public const int V_D = 2130838379;
			
			// aapt resource value: 0x7f02036c
			public const int VA = 2130838380;
			
			// aapt resource value: 0x7f02036d
			public const int VB = 2130838381;
			
			// aapt resource value: 0x7f02036e
			public const int VC = 2130838382;
			
			// aapt resource value: 0x7f02036f
			public const int VE = 2130838383;
			
			// aapt resource value: 0x7f020370
			public const int VF = 2130838384;
			
			// aapt resource value: 0x7f020371
			public const int VG = 2130838385;
			
			// aapt resource value: 0x7f020372
			public const int VH = 2130838386;
			
			// aapt resource value: 0x7f020373
			public const int viewitineraryBtn = 2130838387;
			
			// aapt resource value: 0x7f020374
			public const int VJ = 2130838388;
			
			// aapt resource value: 0x7f020375
			public const int VK = 2130838389;
			
			// aapt resource value: 0x7f020376
			public const int VL = 2130838390;
			
			// aapt resource value: 0x7f020377
			public const int VM = 2130838391;
			
			// aapt resource value: 0x7f020378
			public const int VN = 2130838392;
			
			// aapt resource value: 0x7f020379
			public const int VO = 2130838393;
			
			// aapt resource value: 0x7f02037a
			public const int VP = 2130838394;
			
			// aapt resource value: 0x7f02037b
			public const int VR = 2130838395;
			
			// aapt resource value: 0x7f02037c
			public const int VS = 2130838396;
			
			// aapt resource value: 0x7f02037d
			public const int VT = 2130838397;
			
			// aapt resource value: 0x7f02037e
			public const int VU = 2130838398;
			
			// aapt resource value: 0x7f02037f
			public const int VV = 2130838399;
			
			// aapt resource value: 0x7f020380
			public const int VW = 2130838400;
			
			// aapt resource value: 0x7f020381
			public const int VX = 2130838401;
			
			// aapt resource value: 0x7f020382
			public const int VY = 2130838402;
			
			// aapt resource value: 0x7f020383
			public const int VZ = 2130838403;
			
			// aapt resource value: 0x7f020384
			public const int W5 = 2130838404;
			
			// aapt resource value: 0x7f020385
			public const int W6 = 2130838405;
			
			// aapt resource value: 0x7f020386
			public const int W9 = 2130838406;
			
			// aapt resource value: 0x7f020387
			public const int W_2 = 2130838407;
			
			// aapt resource value: 0x7f020388
			public const int W_3 = 2130838408;
			
			// aapt resource value: 0x7f020389
			public const int W_4 = 2130838409;
			
			// aapt resource value: 0x7f02038a
			public const int W_5 = 2130838410;
			
			// aapt resource value: 0x7f02038b
			public const int W_6 = 2130838411;
			
			// aapt resource value: 0x7f02038c
			public const int W_7 = 2130838412;
			
			// aapt resource value: 0x7f02038d
			public const int W_9 = 2130838413;
			
			// aapt resource value: 0x7f02038e
			public const int W_D = 2130838414;
			
			// aapt resource value: 0x7f02038f
			public const int WA = 2130838415;
			
			// aapt resource value: 0x7f020390
			public const int WB = 2130838416;
			
			// aapt resource value: 0x7f020391
			public const int WC = 2130838417;
			
			// aapt resource value: 0x7f020392
			public const int WD = 2130838418;
			
			// aapt resource value: 0x7f020393
			public const int WE = 2130838419;
			
			// aapt resource value: 0x7f020394
			public const int weather = 2130838420;
			
			// aapt resource value: 0x7f020395
			public const int WeatherTool = 2130838421;
			
			// aapt resource value: 0x7f020396
			public const int WF = 2130838422;
			
			// aapt resource value: 0x7f020397
			public const int WH = 2130838423;
			
			// aapt resource value: 0x7f020398
			public const int white_container_wh = 2130838424;
			
			// aapt resource value: 0x7f020399
			public const int WJ = 2130838425;
			
			// aapt resource value: 0x7f02039a
			public const int WK = 2130838426;
			
			// aapt resource value: 0x7f02039b
			public const int WL = 2130838427;
			
			// aapt resource value: 0x7f02039c
			public const int WM = 2130838428;
			
			// aapt resource value: 0x7f02039d
			public const int WN = 2130838429;
			
			// aapt resource value: 0x7f02039e
			public const int wordspan = 2130838430;
			
			// aapt resource value: 0x7f02039f
			public const int WP = 2130838431;
			
			// aapt resource value: 0x7f0203a0
			public const int WQ = 2130838432;
			
			// aapt resource value: 0x7f0203a1
			public const int WR = 2130838433;
			
			// aapt resource value: 0x7f0203a2
			public const int WS = 2130838434;
			
			// aapt resource value: 0x7f0203a3
			public const int WT = 2130838435;
			
			// aapt resource value: 0x7f0203a4
			public const int WV = 2130838436;
			
			// aapt resource value: 0x7f0203a5
			public const int WX = 2130838437;
			
			// aapt resource value: 0x7f0203a6
			public const int WY = 2130838438;
			
			// aapt resource value: 0x7f0203a7
			public const int WZ = 2130838439;
			
			// aapt resource value: 0x7f0203a8
			public const int X3 = 2130838440;
			
			// aapt resource value: 0x7f0203a9
			public const int X9 = 2130838441;
			
			// aapt resource value: 0x7f0203aa
			public const int XF = 2130838442;
			
			// aapt resource value: 0x7f0203ab
			public const int XJ = 2130838443;
			
			// aapt resource value: 0x7f0203ac
			public const int XK = 2130838444;
			
			// aapt resource value: 0x7f0203ad
			public const int XL = 2130838445;
			
			// aapt resource value: 0x7f0203ae
			public const int XM = 2130838446;
			
			// aapt resource value: 0x7f0203af
			public const int XN = 2130838447;
			
			// aapt resource value: 0x7f0203b0
			public const int XO = 2130838448;
			
			// aapt resource value: 0x7f0203b1
			public const int XQ = 2130838449;
			
			// aapt resource value: 0x7f0203b2
			public const int XR = 2130838450;
			
			// aapt resource value: 0x7f0203b3
			public const int XT = 2130838451;
			
			// aapt resource value: 0x7f0203b4
			public const int XW = 2130838452;
			
			// aapt resource value: 0x7f0203b5
			public const int XY = 2130838453;
			
			// aapt resource value: 0x7f0203b6
			public const int Y2 = 2130838454;
			
			// aapt resource value: 0x7f0203b7
			public const int Y_7 = 2130838455;
			
			// aapt resource value: 0x7f0203b8
			public const int Y_9 = 2130838456;
			
			// aapt resource value: 0x7f0203b9
			public const int YB = 2130838457;
			
			// aapt resource value: 0x7f0203ba
			public const int YC = 2130838458;
			
			// aapt resource value: 0x7f0203bb
			public const int YD = 2130838459;
			
			// aapt resource value: 0x7f0203bc
			public const int YI = 2130838460;
			
			// aapt resource value: 0x7f0203bd
			public const int YJ = 2130838461;
			
			// aapt resource value: 0x7f0203be
			public const int YK = 2130838462;
			
			// aapt resource value: 0x7f0203bf
			public const int YM = 2130838463;
			
			// aapt resource value: 0x7f0203c0
			public const int YN = 2130838464;
			
			// aapt resource value: 0x7f0203c1
			public const int YO = 2130838465;
			
			// aapt resource value: 0x7f0203c2
			public const int YP = 2130838466;
			
			// aapt resource value: 0x7f0203c3
			public const int YQ = 2130838467;
			
			// aapt resource value: 0x7f0203c4
			public const int YR = 2130838468;
			
			// aapt resource value: 0x7f0203c5
			public const int YS = 2130838469;
			
			// aapt resource value: 0x7f0203c6
			public const int YT = 2130838470;
			
			// aapt resource value: 0x7f0203c7
			public const int YV = 2130838471;
			
			// aapt resource value: 0x7f0203c8
			public const int YW = 2130838472;
			
			// aapt resource value: 0x7f0203c9
			public const int YX = 2130838473;
			
			// aapt resource value: 0x7f0203ca
			public const int Z4 = 2130838474;
			
			// aapt resource value: 0x7f0203cb
			public const int Z5 = 2130838475;
			
			// aapt resource value: 0x7f0203cc
			public const int Z6 = 2130838476;
			
			// aapt resource value: 0x7f0203cd
			public const int Z_2 = 2130838477;
			
			// aapt resource value: 0x7f0203ce
			public const int Z_3 = 2130838478;
			
			// aapt resource value: 0x7f0203cf
			public const int Z_7 = 2130838479;
			
			// aapt resource value: 0x7f0203d0
			public const int ZA = 2130838480;
			
			// aapt resource value: 0x7f0203d1
			public const int ZB = 2130838481;
			
			// aapt resource value: 0x7f0203d2
			public const int ZH = 2130838482;
			
			// aapt resource value: 0x7f0203d3
			public const int ZI = 2130838483;
			
			// aapt resource value: 0x7f0203d4
			public const int ZJ = 2130838484;
			
			// aapt resource value: 0x7f0203d5
			public const int ZK = 2130838485;
			
			// aapt resource value: 0x7f0203d6
			public const int ZL = 2130838486;
			
			// aapt resource value: 0x7f0203d7
			public const int ZN = 2130838487;
			
			// aapt resource value: 0x7f0203d8
			public const int ZO = 2130838488;
			
			// aapt resource value: 0x7f0203d9
			public const int ZR = 2130838489;
			
			// aapt resource value: 0x7f0203da
			public const int ZS = 2130838490;
			
			// aapt resource value: 0x7f0203db
			public const int ZV = 2130838491;
			
			// aapt resource value: 0x7f0203dc
			public const int ZW = 2130838492;
			
			// aapt resource value: 0x7f0203dd
			public const int ZX = 2130838493;
			
			// aapt resource value: 0x7f0203de
			public const int ZY = 2130838494;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			public const int ATime = 2131231066;
			
			public const int AirName = 2131231067;
			
			public const int AirportDate = 2131231068;
			
			public const int AirportDepartureDate = 2131231069;
			
			public const int AirportTab = 2131231070;
			
			public const int AirportTimeZone = 2131231071;
			
			public const int Arrival = 2131231072;
			
			public const int ArrivalPick = 2131231073;
			
			public const int Ato = 2131231074;
			
			public const int Back = 2131231075;
			
			public const int BackToSearchButton1 = 2131231076;
			
			public const int Button01 = 2131231077;
			
			public const int Button02 = 2131231078;
			
			public const int ButtonHelp = 2131231079;
			
			public const int ButtonHome = 2131231080;
			
			public const int CheckInDay = 2131231081;
			
			public const int CheckOutDay = 2131231082;
			
			public const int CityList = 2131231083;
			
			public const int ClassType = 2131231084;
			
			public const int ContactUs = 2131231085;
			
			public const int CountAdult = 2131231086;
			
			public const int CountChilds = 2131231087;
			
			public const int CountInfant = 2131231088;
			
			public const int DepartImage = 2131231089;
			
			public const int Departure = 2131231090;
			
			public const int DeparturePick = 2131231091;
			
			public const int FiveStar = 2131231092;
			
			public const int FlightDate = 2131231093;
			
			public const int FlightDetailList = 2131231094;
			
			public const int FlightListImageview = 2131231095;
			
			public const int FlightListText1 = 2131231096;
			
			public const int FlightListText13 = 2131231097;
			
			public const int FlightListText2 = 2131231098;
			
			public const int FlightListText3 = 2131231099;
			
			public const int FlightListText6 = 2131231100;
			
			public const int FlightListTextPriceCurreny = 2131231101;
			
			public const int FlightListTextPriceValue = 2131231102;
			
			public const int FlightListTextTime = 2131231103;
			
			public const int FlightListTextTime1 = 2131231104;
			
			public const int FlightListview = 2131231105;
			
			public const int FlightModifySearchResult = 2131231106;
			
			public const int FlightNo = 2131231107;
			
			public const int FlightNum = 2131231108;
			
			public const int FlightResultDateInfo = 2131231109;
			
			public const int FlightResultDepArrInfo = 2131231110;
			
			public const int FlightTab = 2131231111;
			
			public const int FlightText = 2131231112;
			
			public const int FourStar = 2131231113;
			
			public const int Home = 2131231114;
			
			public const int HotelTable = 2131231115;
			
			public const int Hotel_Name = 2131231116;
			
			public const int LinearImage = 2131231117;
			
			public const int MyTripBooingList = 2131231118;
			
			public const int NewBooking = 2131231119;
			
			public const int Pay_Gateway_WebView = 2131231120;
			
			public const int PaymentErrorMessage = 2131231121;
			
			public const int PickDate = 2131231122;
			
			public const int PnrNo = 2131231123;
			
			public const int ReferenceID = 2131231124;
			
			public const int RelativeLayout1 = 2131231125;
			
			public const int RelativeLayout2 = 2131231126;
			
			public const int ReturnATime = 2131231127;
			
			public const int ReturnATo = 2131231128;
			
			public const int ReturnAirName = 2131231129;
			
			public const int ReturnAirport = 2131231130;
			
			public const int ReturnFlightNo = 2131231131;
			
			public const int ReturnImage = 2131231132;
			
			public const int ReturnLin = 2131231133;
			
			public const int ReturnUDate = 2131231134;
			
			public const int ReturnUFrom = 2131231135;
			
			public const int ReturnUTime = 2131231136;
			
			public const int RouteDate = 2131231137;
			
			public const int RouteDefaultDate = 2131231138;
			
			public const int RouteDeparture = 2131231139;
			
			public const int RouteDestination = 2131231140;
			
			public const int RouteTab = 2131231141;
			
			public const int SearchResultListView = 2131231142;
			
			public const int Sel_room = 2131231143;
			
			public const int SortButton = 2131231144;
			
			public const int SortbyPriceButton = 2131231145;
			
			public const int SortbyStopsButton = 2131231146;
			
			public const int Star1 = 2131231147;
			
			public const int Star2 = 2131231148;
			
			public const int Star3 = 2131231149;
			
			public const int Star4 = 2131231150;
			
			public const int Star5 = 2131231151;
			
			public const int ToPay = 2131231152;
			
			public const int TwoStar = 2131231153;
			
			public const int UDate = 2131231154;
			
			public const int UTime = 2131231155;
			
			public const int Ufrom = 2131231156;
			
			public const int WT_txtCitySearch = 2131231157;
			
			public const int WT_txtCountry = 2131231158;
			
			public const int WT_txtDaysspnr = 2131231159;
			
			public const int txtWeatherCity = 2131232700;
			
			public const int txtWeatherTemp = 2131232701;
			
			public const int txtWeatherDesc = 2131232702;
			
			public const int txtWeatherWind = 2131232703;
			
			public const int txtWeatherHumidity = 2131232704;
			
			public const int lstWeatherDays = 2131232705;
			
			public const int arrCity = 2131231160;
			
			public const int bFlightHome = 2131231161;
			
			public const int bGoBackRetrivePNRMyTrip = 2131231162;
			
			public const int bHelp = 2131231163;
			
			public const int bRetriveTripMyTrip = 2131231164;
			
			public const int back_button = 2131231165;
			
			public const int btnBack = 2131231166;
			
			public const int btnCC = 2131231167;
			
			public const int btnCall = 2131231168;
			
			public const int btnCheckMyTrip = 2131231169;
			
			public const int btnContinue = 2131231170;
			
			public const int btnFromCity = 2131231171;
			
			public const int btnHelp = 2131231172;
			
			public const int btnHelpCustom = 2131231173;
			
			public const int btnHome = 2131231174;
			
			public const int btnMyResults = 2131231175;
			
			public const int btnOk = 2131231176;
			
			public const int btnOneWay = 2131231177;
			
			public const int btnPBackHome = 2131231178;
			
			public const int btnPhelp = 2131231179;
			
			public const int btnReturn = 2131231180;
			
			public const int btnRoomDetails = 2131231181;
			
			public const int btnSubmit = 2131231182;
			
			public const int btnToCity = 2131231183;
			
			public const int btn_menu = 2131231184;
			
			public const int btnbook = 2131231185;
			
			public const int buttonSearch = 2131231186;
			
			public const int button_date1 = 2131231187;
			
			public const int button_date2 = 2131231188;
			
			public const int buttonhelp = 2131231189;
			
			public const int buttonwel = 2131231190;
			
			public const int ccButton = 2131231191;
			
			public const int checkInDate = 2131231192;
			
			public const int checkOutDate = 2131231193;
			
			public const int chkEmailMeDeals = 2131231194;
			
			public const int chkin = 2131231195;
			
			public const int chkout = 2131231196;
			
			public const int citySearchText = 2131231197;
			
			public const int city_from = 2131231198;
			
			public const int citylist = 2131231199;
			
			public const int decrease_rooms = 2131231200;
			
			public const int depCity = 2131231201;
			
			public const int depStop = 2131231202;
			
			public const int email = 2131231203;
			
			public const int end_date = 2131231204;
			
			public const int etRetriveTripPNR = 2131231205;
			
			public const int faqList = 2131231206;
			
			public const int farerule = 2131231207;
			
			public const int filter = 2131231208;
			
			public const int flightPriceButton = 2131231209;
			
			public const int flightStopsSpinner = 2131231210;
			
			public const int flightTimeButton = 2131231211;
			
			public const int flight_return_resultlist = 2131231212;
			
			public const int forgot_pass = 2131231213;
			
			public const int grandtotal = 2131231214;
			
			public const int headerButtonHome = 2131231215;
			
			public const int headerButtonSendFeedback = 2131231216;
			
			public const int help = 2131231217;
			
			public const int helpButton = 2131231218;
			
			public const int helpListView = 2131231219;
			
			public const int help_btn = 2131231220;
			
			public const int homeButton = 2131231221;
			
			public const int home_btn = 2131231222;
			
			public const int hotelImage = 2131231223;
			
			public const int hotelName = 2131231224;
			
			public const int hotelSearch = 2131231225;
			
			public const int hotel_search_button = 2131231226;
			
			public const int hoteldetailsrow = 2131231227;
			
			public const int hotelimage = 2131231228;
			
			public const int iconImageView = 2131231229;
			
			public const int image3A = 2131231230;
			
			public const int image3B = 2131231231;
			
			public const int image3C = 2131231232;
			
			public const int image3D = 2131231233;
			
			public const int image3E = 2131231234;
			
			public const int imgAirline = 2131231235;
			
			public const int imgHome = 2131231236;
			
			public const int imgIcon = 2131231237;
			
			public const int imgProfile = 2131231238;
			
			public const int imgReservationBack = 2131231239;
			
			public const int imgReservationHome = 2131231240;
			
			public const int imgvwHotel = 2131231241;
			
			public const int increase_rooms = 2131231242;
			
			public const int innertxtDate = 2131231243;
			
			public const int lblCabin = 2131231244;
			
			public const int lblPNRNotCreatedError = 2131231245;
			
			public const int lblTotalCurrency = 2131231246;
			
			public const int lblTotalDuration = 2131231247;
			
			public const int linearLayout1 = 2131231248;
			
			public const int linlayoutDisplayFlights = 2131231249;
			
			public const int llHsv = 2131231250;
			
			public const int logIn_Button = 2131231251;
			
			public const int lstWeatherCitySearch = 2131231252;
			
			public const int menuTextView = 2131231253;
			
			public const int mobile = 2131231254;
			
			public const int modifysearchtext = 2131231255;
			
			public const int oneStar = 2131231256;
			
			public const int password = 2131231257;
			
			public const int paxContainer = 2131231258;
			
			public const int paxDetail = 2131231259;
			
			public const int pickDate = 2131231260;
			
			public const int pnrTitle = 2131231261;
			
			public const int ratingBar = 2131231262;
			
			public const int ratingbar_star = 2131231263;
			
			public const int returnStop = 2131231264;
			
			public const int returnimgAirline = 2131231265;
			
			public const int roomPrice = 2131231266;
			
			public const int rtAirline = 2131231267;
			
			public const int rtAirline2 = 2131231268;
			
			public const int rtDepDuration = 2131231269;
			
			public const int rtdepTime = 2131231270;
			
			public const int sCity = 2131231271;
			
			public const int sCityList = 2131231272;
			
			public const int scrollView1 = 2131231273;
			
			public const int search_button = 2131231274;
			
			public const int secondrow = 2131231275;
			
			public const int sel_room_linear = 2131231276;
			
			public const int selectFlightDate = 2131231277;
			
			public const int semail = 2131231278;
			
			public const int signIn = 2131231279;
			
			public const int signUp = 2131231280;
			
			public const int signUp_Button = 2131231281;
			
			public const int sort = 2131231282;
			
			public const int star_fiveConfirm = 2131231283;
			
			public const int star_fourConfirm = 2131231284;
			
			public const int star_oneConfirm = 2131231285;
			
			public const int star_threeConfirm = 2131231286;
			
			public const int star_twoConfirm = 2131231287;
			
			public const int start_date = 2131231288;
			
			public const int tab_b1 = 2131231289;
			
			public const int tab_b3 = 2131231290;
			
			public const int textView2 = 2131231291;
			
			public const int text_datedisplay = 2131231292;
			
			public const int text_datedisplay1 = 2131231293;
			
			public const int threeStar = 2131231294;
			
			public const int toedittextcity = 2131231295;
			
			public const int toolbarHelp = 2131231296;
			
			public const int toolbarHome = 2131231297;
			
			public const int trackFlight = 2131231298;
			
			public const int train_room4 = 2131231299;
			
			public const int travelStore = 2131231300;
			
			public const int tvAirline = 2131231301;
			
			public const int tvSearchDate = 2131231302;
			
			public const int tvSearchText = 2131231303;
			
			public const int tv_help_name = 2131231304;
			
			public const int txetprice = 2131231305;
			
			public const int txtAboutUs = 2131231306;
			
			public const int txtActDepTime = 2131231307;
			
			public const int txtAddress = 2131231308;
			
			public const int txtAirline = 2131231309;
			
			public const int txtAirlineArrival = 2131231310;
			
			public const int txtArrivalActualDate = 2131231311;
			
			public const int txtArrivalAirPort = 2131231312;
			
			public const int txtAttractions = 2131231313;
			
			public const int txtBaggageClaim = 2131231314;
			
			public const int txtBaggageClaimDeparture = 2131231315;
			
			public const int txtCheckIn = 2131231316;
			
			public const int txtCheckOut = 2131231317;
			
			public const int txtCityName = 2131231318;
			
			public const int txtCitySearch = 2131231319;
			
			public const int txtComment = 2131231320;
			
			public const int txtCountryName = 2131231321;
			
			public const int txtDate = 2131231322;
			
			public const int txtDepDest = 2131231323;
			
			public const int txtDepOrgin = 2131231324;
			
			public const int txtDepartureTime = 2131231325;
			
			public const int txtDepatureDate = 2131231326;
			
			public const int txtEndNight = 2131231327;
			
			public const int txtErrorMsg = 2131231328;
			
			public const int txtFAQAnswer = 2131231329;
			
			public const int txtFAQQuestion = 2131231330;
			
			public const int txtFlightStatusArrival = 2131231331;
			
			public const int txtFlightStatusDeparture = 2131231332;
			
			public const int txtFlightTrackerArrivalDate = 2131231333;
			
			public const int txtFlightTrackerArrivalTime = 2131231334;
			
			public const int txtFlightTrackerOrigin = 2131231335;
			
			public const int txtFlightTrackerOriginAirport = 2131231336;
			
			public const int txtFlighttrackerDestination = 2131231337;
			
			public const int txtHotelAdd = 2131231338;
			
			public const int txtHotelDes = 2131231339;
			
			public const int txtHotelFacilities = 2131231340;
			
			public const int txtHotelName = 2131231341;
			
			public const int txtHotelNameValue = 2131231342;
			
			public const int txtLastName = 2131231343;
			
			public const int txtOrigin = 2131231344;
			
			public const int txtPhone = 2131231345;
			
			public const int txtPrice = 2131231346;
			
			public const int txtReservationNumber = 2131231347;
			
			public const int txtScheduledArrivalDate = 2131231348;
			
			public const int txtSearch = 2131231349;
			
			public const int txtStayNight = 2131231350;
			
			public const int txtTotalPrice = 2131231351;
			
			public const int txt_booking_date = 2131231352;
			
			public const int txt_carrierFlightNo = 2131231353;
			
			public const int txt_departure_date = 2131231354;
			
			public const int txt_destination = 2131231355;
			
			public const int txt_fare = 2131231356;
			
			public const int txt_guest_name = 2131231357;
			
			public const int txt_passsenger_class = 2131231358;
			
			public const int txt_pnr = 2131231359;
			
			public const int txt_ticket_last_date = 2131231360;
			
			public const int txtnewsearch = 2131231361;
			
			public const int txtsearch = 2131231362;
			
			public const int visa_day1 = 2131231363;
			
			public const int visa_day2 = 2131231364;
			
			public const int webView1 = 2131231365;
			
			public const int ActualArrival = 2131230907;
			
			public const int ActualDeparture = 2131230899;
			
			public const int AddImages = 2131230937;
			
			public const int Adult_count = 2131230854;
			
			public const int AirCityList = 2131230725;
			
			public const int Airline = 2131230881;
			
			public const int AirlineOptional = 2131230875;
			
			public const int Airport = 2131230871;
			
			public const int AirportArrival = 2131230877;
			
			public const int AirportDeparture = 2131230876;
			
			public const int AirportListView = 2131230729;
			
			public const int AirportNameArrival = 2131230904;
			
			public const int AirportNameDeparture = 2131230896;
			
			public const int AirportText = 2131230727;
			
			public const int Amenities = 2131230950;
			
			public const int Amount = 2131230761;
			
			public const int ArrivalTab = 2131230902;
			
			public const int BaggageClaimArrival = 2131230908;
			
			public const int BaggageClaimDeparture = 2131230900;
			
			public const int BookingId = 2131230755;
			
			public const int Button1 = 2131231046;
			
			public const int Button2 = 2131231047;
			
			public const int ByAirportTab = 2131230870;
			
			public const int ByFlightTab = 2131230880;
			
			public const int ByRouteTab = 2131230887;
			
			public const int CancelButton = 2131230728;
			
			public const int CheckIn = 2131230928;
			
			public const int CheckInDate = 2131230929;
			
			public const int CheckInDisplay = 2131230942;
			
			public const int CheckInDisplayDate = 2131230943;
			
			public const int CheckOut = 2131230930;
			
			public const int CheckOutDate = 2131230931;
			
			public const int CheckOutDisplay = 2131230944;
			
			public const int CheckOutDisplayDate = 2131230945;
			
			public const int Child_count = 2131230855;
			
			public const int Class = 2131230790;
			
			public const int Class_count = 2131230857;
			
			public const int ContactNo_ = 2131230764;
			
			public const int CurrencyFare = 2131231003;
			
			public const int CurrencyFareDet = 2131231018;
			
			public const int DateAirport = 2131230872;
			
			public const int DatePickerAirport = 2131230873;
			
			public const int DatePickerFlight = 2131230884;
			
			public const int DatePickerRoute = 2131230891;
			
			public const int DateRoute = 2131230890;
			
			public const int DepartureDateFlight = 2131230883;
			
			public const int DepartureTab = 2131230894;
			
			public const int DestText = 2131230989;
			
			public const int DynamicLinearView = 2131230984;
			
			public const int DynamicScrollView = 2131230983;
			
			public const int Edit = 2131230839;
			
			public const int ErrorGen = 2131230803;
			
			public const int ErrorPnr = 2131230804;
			
			public const int Facilities = 2131230949;
			
			public const int FacilitiesRow = 2131230948;
			
			public const int Fare = 2131230808;
			
			public const int Fi = 2131230816;
			
			public const int Filter = 2131231001;
			
			public const int FlightCodeNumber = 2131231004;
			
			public const int FlightCodeNumberDet = 2131231016;
			
			public const int FlightList = 2131230860;
			
			public const int FlightNameNumberA = 2131230903;
			
			public const int FlightNameNumberD = 2131230895;
			
			public const int FlightNameNumberItem = 2131230861;
			
			public const int FlightNumber = 2131230882;
			
			public const int FromAirport = 2131230863;
			
			public const int FromDate = 2131230865;
			
			public const int FromTime = 2131230864;
			
			public const int FromToItem = 2131230862;
			
			public const int FromTxt = 2131230820;
			
			public const int FromTxtReturn = 2131230829;
			
			public const int HotelImages = 2131230936;
			
			public const int HotelNameText = 2131230922;
			
			public const int HotelNameTextLayout = 2131230934;
			
			public const int Image = 2131230921;
			
			public const int Infant_count = 2131230856;
			
			public const int LastName = 2131230732;
			
			public const int LeadPassenger = 2131231005;
			
			public const int LeadPassengerDet = 2131231019;
			
			public const int ListView2 = 2131230840;
			
			public const int MainPageItem = 2131231049;
			
			public const int MyButton4 = 2131231039;
			
			public const int New_Search = 2131230952;
			
			public const int OneWayBtn = 2131230841;
			
			public const int OriginDestination = 2131231006;
			
			public const int OriginDestinationDet = 2131231017;
			
			public const int PNR = 2131231002;
			
			public const int PNRDet = 2131231015;
			
			public const int PassengerTypeNumbers = 2131231007;
			
			public const int PassengerTypeNumbersDet = 2131231020;
			
			public const int PaymentID = 2131230760;
			
			public const int Price = 2131230962;
			
			public const int RArrival = 2131230889;
			
			public const int RDeparture = 2131230888;
			
			public const int RemainingDetails = 2131230938;
			
			public const int ReservationNumber = 2131230731;
			
			public const int ReturnTrip = 2131230842;
			
			public const int RoomDetailsBtn = 2131230951;
			
			public const int Rooms = 2131230965;
			
			public const int ScheduledArrival = 2131230906;
			
			public const int ScheduledDeparture = 2131230898;
			
			public const int SearchByAirport = 2131230878;
			
			public const int SearchByFlight = 2131230885;
			
			public const int SearchByRoute = 2131230892;
			
			public const int SearchInfo = 2131230807;
			
			public const int SearchInfoCity = 2131230837;
			
			public const int SearchInfoDate = 2131230838;
			
			public const int SortRow = 2131230999;
			
			public const int StatusArrival = 2131230905;
			
			public const int StatusDeparture = 2131230897;
			
			public const int TableLayout02 = 2131230810;
			
			public const int TableLayout2 = 2131230805;
			
			public const int TimePeriod = 2131230874;
			
			public const int Title_Back = 2131230737;
			
			public const int Title_Home = 2131230736;
			
			public const int ToAirport = 2131230866;
			
			public const int ToDate = 2131230868;
			
			public const int ToTime = 2131230867;
			
			public const int TotalPrice = 2131230961;
			
			public const int Totxt = 2131230821;
			
			public const int TotxtReturn = 2131230830;
			
			public const int TrackID = 2131230759;
			
			public const int TripID = 2131230763;
			
			public const int ViewItineraryButton = 2131230733;
			
			public const int abc = 2131230762;
			
			public const int aboutUs = 2131230720;
			
			public const int airlineNameCode = 2131230817;
			
			public const int airlineNameCodeReturn = 2131230827;
			
			public const int arrTime = 2131230825;
			
			public const int arrTimeReturn = 2131230835;
			
			public const int autocomplete_From_city = 2131230912;
			
			public const int autocompletetext = 2131230730;
			
			public const int background = 2131231060;
			
			public const int blform1 = 2131231008;
			
			public const int bookbl = 2131231009;
			
			public const int bookedDate = 2131231010;
			
			public const int bookedDateDet = 2131231021;
			
			public const int btnBook = 2131230811;
			
			public const int btnCancel = 2131230724;
			
			public const int btnCancelAct = 2131230911;
			
			public const int btnDone = 2131230910;
			
			public const int btnGetInfo = 2131230741;
			
			public const int btnGo = 2131231041;
			
			public const int btnHotelCancel = 2131230918;
			
			public const int btnSearch = 2131230858;
			
			public const int btnSearchButton = 2131231056;
			
			public const int btnSend = 2131230754;
			
			public const int checkIndateDisplay = 2131230994;
			
			public const int checkOutdateDisplay = 2131230996;
			
			public const int checkin = 2131230845;
			
			public const int checkin_day = 2131230850;
			
			public const int checkindate = 2131230995;
			
			public const int checkintext = 2131230846;
			
			public const int checkmytripurl = 2131230758;
			
			public const int checkout = 2131230847;
			
			public const int checkout_day = 2131230852;
			
			public const int checkoutdate = 2131230997;
			
			public const int checkouttext = 2131230848;
			
			public const int city1 = 2131230773;
			
			public const int city1Return = 2131230832;
			
			public const int city2 = 2131230786;
			
			public const int city2Return = 2131230833;
			
			public const int code1 = 2131230823;
			
			public const int code2 = 2131230831;
			
			public const int commnt = 2131230747;
			
			public const int confirm = 2131230932;
			
			public const int contact = 2131230933;
			
			public const int currency = 2131230792;
			
			public const int currentlayout = 2131231058;
			
			public const int dataRow = 2131230969;
			
			public const int dateDisplay = 2131230853;
			
			public const int datedisplay = 2131230851;
			
			public const int depTime = 2131230824;
			
			public const int depTimeReturn = 2131230834;
			
			public const int depart_arrow = 2131230776;
			
			public const int duration = 2131230778;
			
			public const int durationflight2 = 2131230788;
			
			public const int editText1 = 2131230970;
			
			public const int emailLogInText = 2131231029;
			
			public const int emailMeDealsButton = 2131231035;
			
			public const int emailSignUpText = 2131231034;
			
			public const int emtxt = 2131230750;
			
			public const int etCityName = 2131230739;
			
			public const int etComment = 2131230748;
			
			public const int etCountryName = 2131230740;
			
			public const int etEmailAddress = 2131230751;
			
			public const int etEnterCity = 2131231053;
			
			public const int etHotelCitySearchText = 2131230917;
			
			public const int etSearchText = 2131230723;
			
			public const int fareChild = 2131231026;
			
			public const int fareDetailsPaxFlight = 2131230836;
			
			public const int fareInfant = 2131231027;
			
			public const int fareLayout = 2131231025;
			
			public const int fiairname = 2131230815;
			
			public const int firstLine = 2131231042;
			
			public const int flbl = 2131231011;
			
			public const int flightDate = 2131231012;
			
			public const int flightDateDet = 2131231022;
			
			public const int forgotPassword = 2131231031;
			
			public const int forgotPasswordEmail = 2131230909;
			
			public const int form1 = 2131230745;
			
			public const int fpdtitle = 2131230806;
			
			public const int frame1 = 2131230795;
			
			public const int frame11 = 2131230769;
			
			public const int frame2 = 2131230797;
			
			public const int frame21 = 2131230771;
			
			public const int frame3 = 2131230801;
			
			public const int frame31 = 2131230775;
			
			public const int frame4 = 2131230802;
			
			public const int frame41 = 2131230779;
			
			public const int frame51 = 2131230791;
			
			public const int grtotal = 2131230954;
			
			public const int helpIcon = 2131230914;
			
			public const int helpList = 2131230913;
			
			public const int helpName = 2131230915;
			
			public const int hotel_address_details = 2131230941;
			
			public const int hotel_description_details = 2131230946;
			
			public const int hotel_description_text_details = 2131230947;
			
			public const int hotel_name_details = 2131230940;
			
			public const int hoteldesc = 2131230935;
			
			public const int hoteldetails = 2131230957;
			
			public const int hotelname = 2131230956;
			
			public const int icon = 2131231044;
			
			public const int imageItem = 2131230958;
			
			public const int img = 2131231052;
			
			public const int imgArrow = 2131230916;
			
			public const int imgFlightLogoC = 2131230784;
			
			public const int imgFlightLogoG = 2131230770;
			
			public const int imgFlightLogoLv = 2131230796;
			
			public const int itemIcon = 2131231050;
			
			public const int itemName = 2131231051;
			
			public const int layout = 2131231037;
			
			public const int layoutElement = 2131231040;
			
			public const int linearTextLower = 2131230783;
			
			public const int linearTextUpper = 2131230768;
			
			public const int linearTextUpperLast = 2131230781;
			
			public const int linearTextUpperMain = 2131230767;
			
			public const int list = 2131230859;
			
			public const int listCity = 2131230766;
			
			public const int listView = 2131230998;
			
			public const int logInButton = 2131231032;
			
			public const int logInTab = 2131231028;
			
			public const int logon = 2131230757;
			
			public const int lt1 = 2131230746;
			
			public const int lt2 = 2131230749;
			
			public const int lt3 = 2131230752;
			
			public const int ltbl = 2131231013;
			
			public const int lvCityList = 2131230738;
			
			public const int lvFAQ = 2131230742;
			
			public const int lvHotelCityList = 2131230919;
			
			public const int modifybtn = 2131230990;
			
			public const int name = 2131230975;
			
			public const int name_of_hotel = 2131230976;
			
			public const int namerow = 2131230974;
			
			public const int newsearch = 2131230756;
			
			public const int occupancydetails = 2131230964;
			
			public const int ordercancel = 2131231038;
			
			public const int outerlayout = 2131231057;
			
			public const int parent = 2131230953;
			
			public const int passwordText = 2131231030;
			
			public const int paxDetailsLayout = 2131231024;
			
			public const int plane = 2131230819;
			
			public const int planeReturn = 2131230828;
			
			public const int price = 2131230793;
			
			public const int pricetotal = 2131230955;
			
			public const int proccedbtn = 2131230963;
			
			public const int proceed = 2131230782;
			
			public const int progress = 2131231062;
			
			public const int rating = 2131230972;
			
			public const int rbRating = 2131230753;
			
			public const int retstops = 2131230789;
			
			public const int returnRows = 2131230826;
			
			public const int reviewFlight = 2131230814;
			
			public const int roomnum = 2131230981;
			
			public const int rooms = 2131230979;
			
			public const int roomsadd = 2131230982;
			
			public const int roomsdec = 2131230980;
			
			public const int rtbProductRating = 2131230973;
			
			public const int scroll = 2131230869;
			
			public const int scroll1 = 2131230879;
			
			public const int scroll2 = 2131230886;
			
			public const int scrollArrival = 2131230901;
			
			public const int scrollDeparture = 2131230893;
			
			public const int scrrolid = 2131230843;
			
			public const int search = 2131230986;
			
			public const int searchbtn = 2131230987;
			
			public const int secondLine = 2131231043;
			
			public const int secondaryProgress = 2131231061;
			
			public const int shape_notrounded = 2131231063;
			
			public const int shape_rounded = 2131231059;
			
			public const int showtext = 2131230992;
			
			public const int signUpButton = 2131231036;
			
			public const int signUpTab = 2131231033;
			
			public const int sortbtn = 2131231000;
			
			public const int spnrDays = 2131231055;
			
			public const int star1 = 2131230923;
			
			public const int star2 = 2131230924;
			
			public const int star3 = 2131230925;
			
			public const int star4 = 2131230926;
			
			public const int star5 = 2131230927;
			
			public const int staticinfo = 2131230920;
			
			public const int stops = 2131230780;
			
			public const int tab_1 = 2131230977;
			
			public const int tableLayout1 = 2131230966;
			
			public const int tableLayout4 = 2131230985;
			
			public const int tableRow2 = 2131230967;
			
			public const int tableRow3 = 2131230849;
			
			public const int tableRow4 = 2131230971;
			
			public const int tabrow = 2131230978;
			
			public const int tabrow2 = 2131230991;
			
			public const int tabrow3 = 2131230993;
			
			public const int tabrowfortext = 2131230844;
			
			public const int tabsLayout = 2131231064;
			
			public const int tabsText = 2131231065;
			
			public const int tb1 = 2131230818;
			
			public const int tb2 = 2131230822;
			
			public const int tblFlightDetail = 2131230809;
			
			public const int text1 = 2131231045;
			
			public const int textAirport = 2131230726;
			
			public const int textBottom = 2131230960;
			
			public const int textTop = 2131230959;
			
			public const int textView1 = 2131230968;
			
			public const int ticketingDate = 2131231014;
			
			public const int ticketingDateDet = 2131231023;
			
			public const int time = 2131230777;
			
			public const int timeflight2 = 2131230787;
			
			public const int title = 2131230939;
			
			public const int titlespinner = 2131230735;
			
			public const int toolsList = 2131231048;
			
			public const int trow1 = 2131230988;
			
			public const int tvCountry = 2131231054;
			
			public const int txtAirLineCodeG = 2131230772;
			
			public const int txtAirLineCodeLv = 2131230798;
			
			public const int txtAirLineCodeOrigin = 2131230785;
			
			public const int txtAnswer = 2131230744;
			
			public const int txtCity = 2131230765;
			
			public const int txtEmail = 2131230721;
			
			public const int txtMobileNo = 2131230722;
			
			public const int txtNewSearch = 2131230813;
			
			public const int txtOrgLv = 2131230799;
			
			public const int txtQuestion = 2131230743;
			
			public const int txtSearchPage = 2131230812;
			
			public const int txtTotalDuration = 2131230774;
			
			public const int txtTotalDurationLv = 2131230800;
			public const int hotelListName = 2131232400;
			public const int hotelListStars = 2131232401;
			public const int hotelListPrice = 2131232402;
			
			public const int webView = 2131230734;
			
			public const int widget28 = 2131230794;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Layout
		{
			public const int ActScrollCountry = 2130903119;
			
			public const int ActWthertoolWeatherTool = 2130903120;
			
			public const int Airport_Search = 2130903121;
			
			public const int BookingConfirmation = 2130903122;
			
			public const int CitySearch = 2130903123;
			
			public const int CustomAutocompleteLayout = 2130903124;
			
			public const int CustomTitle = 2130903125;
			
			public const int DefaultListItem = 2130903126;
			
			public const int FeedbackLayout = 2130903127;
			
			public const int FlightBookingFailed = 2130903128;
			
			public const int FlightCustomListRow = 2130903129;
			
			public const int FlightDelaysBoard_AirportDetails = 2130903130;
			
			public const int FlightDetail = 2130903131;
			
			public const int FlightError = 2130903132;
			
			public const int FlightTracker = 2130903133;
			
			public const int Flightlistview = 2130903134;
			
			public const int GuestHotel = 2130903135;
			
			public const int Header = 2130903136;
			
			public const int HeaderSearch = 2130903137;
			
			public const int HelpError_TitleBar = 2130903138;
			
			public const int HelpView = 2130903139;
			
			public const int HomeTitle = 2130903140;
			
			public const int HotelError = 2130903141;
			
			public const int HotelGuestDetailsDisplay = 2130903142;
			
			public const int HotelReservationConfirmation = 2130903143;
			
			public const int HotelResultCustomTitle = 2130903144;
			
			public const int Hotelresult = 2130903145;
			
			public const int ListBoxText = 2130903146;
			
			public const int ListItem = 2130903147;
			
			public const int ListItemHelp = 2130903148;
			
			public const int MainMenuCustomCell = 2130903149;
			
			public const int Main_TitleBar = 2130903150;
			
			public const int PNREnd = 2130903151;
			
			public const int PNR_Error = 2130903152;
			
			public const int Progress = 2130903153;
			
			public const int ScreenLeft = 2130903154;
			
			public const int ScreenRight = 2130903155;
			
			public const int SearchResult = 2130903156;
			
			public const int SearchSource = 2130903157;
			
			public const int SimpleAutoList = 2130903158;
			
			public const int SimpleSpinnerDropDownItem = 2130903159;
			
			public const int SimpleSpinnerItem = 2130903160;
			
			public const int SpinnerItem = 2130903161;
			
			public const int SpinnerLayout = 2130903162;
			
			public const int SpinnerLayoutChild = 2130903163;
			
			public const int SpinnerTextView = 2130903164;
			
			public const int Tab = 2130903165;
			
			public const int Tabhotelsearch = 2130903166;
			
			public const int TextLayout = 2130903167;
			
			public const int TextLayout1 = 2130903168;
			
			public const int TextView = 2130903169;
			
			public const int Title = 2130903170;
			
			public const int TitleBar_WithEarth_WithoutTrip = 2130903171;
			
			public const int Titlebar = 2130903172;
			
			public const int TopBar = 2130903173;
			
			public const int TripListViewRow = 2130903174;
			
			public const int WindowTitle = 2130903175;
			
			public const int WindowTitle1 = 2130903176;
			
			public const int WindowTitleFlights = 2130903177;
			
			public const int _AboutUs = 2130903178;
			
			public const int _CustomTapTitle = 2130903179;
			
			public const int _DestinationGuideCitySelection = 2130903180;
			
			public const int _FAQElement = 2130903181;
			
			public const int _simplerow = 2130903182;
			
			public const int _title_bar_withearthwithouttrip = 2130903183;
			
			public const int activity_title = 2130903184;
			
			public const int bookmark = 2130903185;
			
			public const int checkmytrip = 2130903186;
			
			public const int custom_title = 2130903187;
			
			public const int flight_return_result = 2130903188;
			
			public const int flight_spinner_item = 2130903189;
			
			public const int header = 2130903190;
			
			public const int header_title = 2130903191;
			
			public const int hotelpage1 = 2130903192;
			
			public const int list_star = 2130903193;
			
			public const int slide1 = 2130903194;
			
			public const int slideout1 = 2130903195;
			
			public const int title = 2130903196;
			
			public const int windowtitle = 2130903197;
			
			// aapt resource value: 0x7f030000
			public const int AboutUs = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int ac_style = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int AirlineSearch = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int AirportListFormat = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int AirportSelection = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int AutoCompleteListItem = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int autocompletelistviewitem = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int CheckMyTripFillDetails = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int CheckMyTripView = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int CheckMyTripWebView = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int Child_Infant_Spinner = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int citylist = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int custome_spinner = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int CustomTitleBar = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int DestinationGuideCitySelection = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int DestinationGuideDetails = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int DestinationGuideWebView = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int DynamicPAX = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int et_style = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int FAQ = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int FAQListItem = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int Feedback = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int FlightBookingConfirmation = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int FlightBookingWithOutTickect = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int FlightCitySearch = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int FlightCountrySearch = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int FlightCustomReturnTripResult = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int FlightCustomSearchResult = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int FlightErrorPage = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int FlightErrorPNR = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int FlightPassengerDetail = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int FlightPaxReview = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int FlightReturnTripResult = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int FlightSearch = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int FlightSearchResult = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int FlightTrackerAirportDetailsList = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int FlightTrackerAirportDetailsListItem = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int FlightTrackerDetails = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int FlightTrackerFlightDetails = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int ForgotPassword = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int From_city = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int Help = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int HelpListItem = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int HomePageTitleBar = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int HotelCitySelection = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int HotelConfirmation = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int HotelCustomListItem = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int HotelDetails = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int HotelErrorPage = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int HotelGuestDetails = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int HotelListItem = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int HotelRoomDetails = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int HotelSearchPage = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int HotelSearchResultDisplay = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int MyTripBookingList = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int MyTripBookingListItem = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int MyTripFareDetails = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int MyTripTabs = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int pax_spinner = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int pax_spinner_2 = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int PaymentError = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int PaymentProcess = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int ReviewPage = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int SearchResultListLayout = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int SearchResultRow = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int SelectCity = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int SelectCityList = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int ServiceSelectionLayout = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int slide_in_left = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int slide_out_left = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int spin_style = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int Spinner_Item = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int stops_spinner_item = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int TitleBar = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int TravelForceLiveMainPage = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int TravelForceLiveMainPageListItem = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int WeatherToolCitySearch = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int WeatherToolDetails = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int WeatherToolWeatherResults = 2130903118;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class String
		{
			public const int countries_list = 2131099651;
			
			public const int ApplicationName = 2131099648;
			
			public const int CountryData = 2131099650;
			
			public const int timePeriodPrompt = 2131099649;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public class Style
		{
			public const int CustomTheme = 2130968577;
			
			public const int Edit_box_background = 2130968587;
			
			public const int MultiEdit_box_background = 2130968588;
			
			public const int MultiStopText = 2130968591;
			
			public const int MyTheme = 2130968585;
			
			public const int SpinnerItem = 2130968581;
			
			public const int Spinner_Box = 2130968589;
			
			public const int appRatingBar = 2130968582;
			
			public const int autocompletetextview_style = 2130968576;
			
			public const int container_background = 2130968586;
			
			public const int edittext_style = 2130968578;
			
			public const int foodRatingBar = 2130968580;
			
			public const int passengerPagetext = 2130968592;
			
			public const int text_bg = 2130968593;
			
			public const int text_bg1 = 2130968594;
			
			public const int text = 2130968590;
			
			public const int spinner_style = 2130968579;
			
			public const int screen1_background = 2130968584;
			
			public const int title = 2130968583;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
	}
}
#pragma warning restore 1591
