namespace selteDor {
	/// <summary>
	/// Static lookup from a carrier code to a logo image resource id, with one shared fallback for
	/// any code not listed below.
	/// </summary>
	internal class AirLineIcon {
		/// <summary>
		/// Matching is exact and case-sensitive, with no trimming or upper-casing, so "aa" or "AA "
		/// falls through to the default logo. A null or empty code also reaches the default,
		/// because no case label matches it.
		/// </summary>
		public static int GetAirLineIcon(string airLinecode) {
			// Every path through the switch assigns icon, including default, so this starting zero
			// is never returned.
			int icon = 0;
			string s = airLinecode;
			// The order of the case labels has no effect on the result. Each label is a distinct
			// constant, and the compiler rejects a repeated label, so a new code must not already
			// appear elsewhere in this list. The values are literal resource ids rather than named
			// constants, so they stay correct only while the app's resource table keeps assigning
			// the same ids to the same images.
			switch (s) {
			case "OT":
				{
					icon = 2130838100;
					break;
				}

			case "OV":
				{
					icon = 2130838102;
					break;
				}

			case "OW":
				{
					icon = 2130838103;
					break;
				}

			case "OX":
				{
					icon = 2130838104;
					break;
				}

			case "OY":
				{
					icon = 2130838105;
					break;
				}

			case "OM":
				{
					icon = 2130838088;
					break;
				}

			case "ON":
				{
					icon = 2130838089;
					break;
				}

			case "OO":
				{
					icon = 2130838094;
					break;
				}

			case "OP":
				{
					icon = 2130838095;
					break;
				}

			case "OQ":
				{
					icon = 2130838096;
					break;
				}

			case "OL":
				{
					icon = 2130838087;
					break;
				}

			case "OA":
				{
					icon = 2130838080;
					break;
				}

			case "OB":
				{
					icon = 2130838081;
					break;
				}

			case "OC":
				{
					icon = 2130838082;
					break;
				}

			case "OD":
				{
					icon = 2130838083;
					break;
				}

			case "OE":
				{
					icon = 2130838084;
					break;
				}

			case "OH":
				{
					icon = 2130838085;
					break;
				}

			// NY and the five codes after it (NK, NL, NQ, NT, NU) all return the same id, so these
			// carriers share one image.
			case "NY":
				{
					icon = 2130838077;
					break;
				}

			case "NK":
				{
					icon = 2130838077;
					break;
				}

			case "NL":
				{
					icon = 2130838077;
					break;
				}

			case "NQ":
				{
					icon = 2130838077;
					break;
				}

			case "NT":
				{
					icon = 2130838077;
					break;
				}

			case "NU":
				{
					icon = 2130838077;
					break;
				}

			case "NV":
				{
					icon = 2130838074;
					break;
				}

			case "NX":
				{
					icon = 2130838076;
					break;
				}

			case "NB":
				{
					icon = 2130838057;
					break;
				}

			case "NC":
				{
					icon = 2130838058;
					break;
				}

			case "ND":
				{
					icon = 2130838059;
					break;
				}

			case "NE":
				{
					icon = 2130838060;
					break;
				}

			case "NF":
				{
					icon = 2130838062;
					break;
				}

			case "NG":
				{
					icon = 2130838063;
					break;
				}

			case "NI":
				{
					icon = 2130838065;
					break;
				}

			case "NJ":
				{
					icon = 2130838066;
					break;
				}

			case "N6":
				{
					icon = 2130838046;
					break;
				}

			case "N7":
				{
					icon = 2130838047;
					break;
				}

			case "NA":
				{
					icon = 2130838056;
					break;
				}

			case "MV":
				{
					icon = 2130838040;
					break;
				}

			case "MW":
				{
					icon = 2130838041;
					break;
				}

			case "MX":
				{
					icon = 2130838042;
					break;
				}

			case "MY":
				{
					icon = 2130838043;
					break;
				}

			case "MZ":
				{
					icon = 2130838045;
					break;
				}

			case "MP":
				{
					icon = 2130838030;
					break;
				}

			case "MQ":
				{
					icon = 2130838031;
					break;
				}

			case "MR":
				{
					icon = 2130838032;
					break;
				}

			case "MT":
				{
					icon = 2130838034;
					break;
				}

			case "MC":
				{
					icon = 2130838012;
					break;
				}

			case "MD":
				{
					icon = 2130838013;
					break;
				}

			case "MF":
				{
					icon = 2130838018;
					break;
				}

			case "MG":
				{
					icon = 2130838019;
					break;
				}

			case "MJ":
				{
					icon = 2130838023;
					break;
				}

			case "MM":
				{
					icon = 2130838025;
					break;
				}

			case "MN":
				{
					icon = 2130838026;
					break;
				}

			case "MO":
				{
					icon = 2130838027;
					break;
				}

			case "M3":
				{
					icon = 2130837985;
					break;
				}

			case "M5":
				{
					icon = 2130837986;
					break;
				}

			case "M9":
				{
					icon = 2130837987;
					break;
				}

			case "MA":
				{
					icon = 2130837994;
					break;
				}

			case "LP":
				{
					icon = 2130837974;
					break;
				}

			case "LR":
				{
					icon = 2130837975;
					break;
				}

			case "LS":
				{
					icon = 2130837976;
					break;
				}

			case "LT":
				{
					icon = 2130837977;
					break;
				}

			case "LV":
				{
					icon = 2130837979;
					break;
				}

			case "LW":
				{
					icon = 2130837980;
					break;
				}

			case "LZ":
				{
					icon = 2130837983;
					break;
				}

			case "LJ":
				{
					icon = 2130837963;
					break;
				}

			case "LK":
				{
					icon = 2130837964;
					break;
				}

			case "LL":
				{
					icon = 2130837965;
					break;
				}

			case "LM":
				{
					icon = 2130837966;
					break;
				}

			case "LN":
				{
					icon = 2130837967;
					break;
				}

			case "LI":
				{
					icon = 2130837958;
					break;
				}

			case "LG":
				{
					icon = 2130837956;
					break;
				}

			case "LF":
				{
					icon = 2130837955;
					break;
				}

			case "LE":
				{
					icon = 2130837953;
					break;
				}

			case "LA":
				{
					icon = 2130837949;
					break;
				}

			case "LB":
				{
					icon = 2130837950;
					break;
				}

			case "LC":
				{
					icon = 2130837951;
					break;
				}

			case "LD":
				{
					icon = 2130837952;
					break;
				}

			case "KS":
				{
					icon = 2130837938;
					break;
				}

			case "KV":
				{
					icon = 2130837940;
					break;
				}

			case "KW":
				{
					icon = 2130837941;
					break;
				}

			case "KX":
				{
					icon = 2130837942;
					break;
				}

			case "KY":
				{
					icon = 2130837943;
					break;
				}

			case "KF":
				{
					icon = 2130837929;
					break;
				}

			case "KH":
				{
					icon = 2130837930;
					break;
				}

			case "KI":
				{
					icon = 2130837931;
					break;
				}

			case "KJ":
				{
					icon = 2130837932;
					break;
				}

			case "KK":
				{
					icon = 2130837933;
					break;
				}

			case "KM":
				{
					icon = 2130837935;
					break;
				}

			case "KO":
				{
					icon = 2130837936;
					break;
				}

			case "K5":
				{
					icon = 2130837915;
					break;
				}

			case "K6":
				{
					icon = 2130837916;
					break;
				}

			case "KB":
				{
					icon = 2130837925;
					break;
				}

			case "KC":
				{
					icon = 2130837926;
					break;
				}

			case "KD":
				{
					icon = 2130837927;
					break;
				}

			case "JW":
				{
					icon = 2130837911;
					break;
				}

			case "JX":
				{
					icon = 2130837912;
					break;
				}

			case "JZ":
				{
					icon = 2130837913;
					break;
				}

			case "JM":
				{
					icon = 2130837901;
					break;
				}

			case "JN":
				{
					icon = 2130837902;
					break;
				}

			case "JO":
				{
					icon = 2130837903;
					break;
				}

			case "JP":
				{
					icon = 2130837904;
					break;
				}

			case "JQ":
				{
					icon = 2130837905;
					break;
				}

			case "JR":
				{
					icon = 2130837906;
					break;
				}

			case "JS":
				{
					icon = 2130837907;
					break;
				}

			case "JT":
				{
					icon = 2130837908;
					break;
				}

			case "JU":
				{
					icon = 2130837909;
					break;
				}

			case "JV":
				{
					icon = 2130837910;
					break;
				}

			case "JB":
				{
					icon = 2130837891;
					break;
				}

			case "JC":
				{
					icon = 2130837892;
					break;
				}

			case "JD":
				{
					icon = 2130837893;
					break;
				}

			case "JE":
				{
					icon = 2130837894;
					break;
				}

			case "JF":
				{
					icon = 2130837895;
					break;
				}

			case "JH":
				{
					icon = 2130837896;
					break;
				}

			case "JI":
				{
					icon = 2130837897;
					break;
				}

			case "JJ":
				{
					icon = 2130837898;
					break;
				}

			case "JK":
				{
					icon = 2130837899;
					break;
				}

			case "J2":
				{
					icon = 2130837879;
					break;
				}

			case "J3":
				{
					icon = 2130837880;
					break;
				}

			case "J4":
				{
					icon = 2130837881;
					break;
				}

			case "J7":
				{
					icon = 2130837882;
					break;
				}

			case "J8":
				{
					icon = 2130837883;
					break;
				}

			case "J9":
				{
					icon = 2130837884;
					break;
				}

			case "JA":
				{
					icon = 2130837890;
					break;
				}

			case "IW":
				{
					icon = 2130837876;
					break;
				}

			case "IY":
				{
					icon = 2130837877;
					break;
				}

			case "IZ":
				{
					icon = 2130837878;
					break;
				}

			case "IN":
				{
					icon = 2130837868;
					break;
				}

			case "IP":
				{
					icon = 2130837871;
					break;
				}

			case "IQ":
				{
					icon = 2130837872;
					break;
				}

			case "IS":
				{
					icon = 2130837874;
					break;
				}

			case "IA":
				{
					icon = 2130837858;
					break;
				}

			case "IE":
				{
					icon = 2130837863;
					break;
				}

			case "IG":
				{
					icon = 2130837864;
					break;
				}

			case "IH":
				{
					icon = 2130837865;
					break;
				}

			case "IJ":
				{
					icon = 2130837866;
					break;
				}

			case "IK":
				{
					icon = 2130837867;
					break;
				}

			case "I5":
				{
					icon = 2130837854;
					break;
				}

			case "I7":
				{
					icon = 2130837855;
					break;
				}

			case "I9":
				{
					icon = 2130837856;
					break;
				}

			case "HT":
				{
					icon = 2130837847;
					break;
				}

			case "HU":
				{
					icon = 2130837848;
					break;
				}

			case "HV":
				{
					icon = 2130837849;
					break;
				}

			case "HW":
				{
					icon = 2130837850;
					break;
				}

			case "HX":
				{
					icon = 2130837851;
					break;
				}

			case "HY":
				{
					icon = 2130837852;
					break;
				}

			case "HZ":
				{
					icon = 2130837853;
					break;
				}

			case "HP":
				{
					icon = 2130837844;
					break;
				}

			case "HR":
				{
					icon = 2130837845;
					break;
				}

			case "HS":
				{
					icon = 2130837846;
					break;
				}

			case "HG":
				{
					icon = 2130837827;
					break;
				}

			case "HH":
				{
					icon = 2130837828;
					break;
				}

			case "HI":
				{
					icon = 2130837829;
					break;
				}

			case "HJ":
				{
					icon = 2130837830;
					break;
				}

			case "HK":
				{
					icon = 2130837831;
					break;
				}

			case "HM":
				{
					icon = 2130837832;
					break;
				}

			case "HO":
				{
					icon = 2130837833;
					break;
				}

			case "H9":
				{
					icon = 2130837809;
					break;
				}

			case "HA":
				{
					icon = 2130837817;
					break;
				}

			case "HB":
				{
					icon = 2130837818;
					break;
				}

			case "H2":
				{
					icon = 2130837804;
					break;
				}

			case "H3":
				{
					icon = 2130837805;
					break;
				}

			case "H5":
				{
					icon = 2130837806;
					break;
				}

			case "H7":
				{
					icon = 2130837807;
					break;
				}

			case "H8":
				{
					icon = 2130837808;
					break;
				}

			case "GT":
				{
					icon = 2130837799;
					break;
				}

			case "GU":
				{
					icon = 2130837800;
					break;
				}

			case "GW":
				{
					icon = 2130837801;
					break;
				}

			case "GY":
				{
					icon = 2130837802;
					break;
				}

			case "GZ":
				{
					icon = 2130837803;
					break;
				}

			case "GN":
				{
					icon = 2130837789;
					break;
				}

			case "GO":
				{
					icon = 2130837790;
					break;
				}

			case "GQ":
				{
					icon = 2130837794;
					break;
				}

			case "GR":
				{
					icon = 2130837795;
					break;
				}

			case "GS":
				{
					icon = 2130837798;
					break;
				}

			case "G2":
				{
					icon = 2130837769;
					break;
				}

			case "G3":
				{
					icon = 2130837770;
					break;
				}

			case "G5":
				{
					icon = 2130837771;
					break;
				}

			case "G6":
				{
					icon = 2130837772;
					break;
				}

			case "GC":
				{
					icon = 2130837781;
					break;
				}

			case "GE":
				{
					icon = 2130837782;
					break;
				}

			case "GG":
				{
					icon = 2130837784;
					break;
				}

			case "GH":
				{
					icon = 2130837785;
					break;
				}

			case "GJ":
				{
					icon = 2130837786;
					break;
				}

			case "GL":
				{
					icon = 2130837787;
					break;
				}

			case "GM":
				{
					icon = 2130837788;
					break;
				}

			case "HC":
				{
					icon = 2130837819;
					break;
				}

			case "HD":
				{
					icon = 2130837820;
					break;
				}

			case "HE":
				{
					icon = 2130837821;
					break;
				}

			case "HF":
				{
					icon = 2130837826;
					break;
				}

			case "PU":
				{
					icon = 2130838143;
					break;
				}

			case "PV":
				{
					icon = 2130838144;
					break;
				}

			case "PW":
				{
					icon = 2130838145;
					break;
				}

			case "PX":
				{
					icon = 2130838146;
					break;
				}

			case "PY":
				{
					icon = 2130838147;
					break;
				}

			case "PZ":
				{
					icon = 2130838148;
					break;
				}

			case "P8":
				{
					icon = 2130838108;
					break;
				}

			case "P9":
				{
					icon = 2130838109;
					break;
				}

			case "PB":
				{
					icon = 2130838118;
					break;
				}

			case "PC":
				{
					icon = 2130838119;
					break;
				}

			case "PD":
				{
					icon = 2130838120;
					break;
				}

			case "PE":
				{
					icon = 2130838121;
					break;
				}

			case "PF":
				{
					icon = 2130838122;
					break;
				}

			case "P5":
				{
					icon = 2130838107;
					break;
				}

			// This label is lower case, so only the exact input "fv" matches it. "FV" goes to the
			// default.
			case "fv":
				{
					icon = 2130837766;
					break;
				}

			case "EF":
				{
					icon = 2130837711;
					break;
				}

			case "EG":
				{
					icon = 2130837712;
					break;
				}

			case "EJ":
				{
					icon = 2130837714;
					break;
				}

			case "EL":
				{
					icon = 2130837716;
					break;
				}

			case "E3":
				{
					icon = 2130837692;
					break;
				}

			case "E4":
				{
					icon = 2130837693;
					break;
				}

			case "E5":
				{
					icon = 2130837694;
					break;
				}

			case "E8":
				{
					icon = 2130837695;
					break;
				}

			case "EA":
				{
					icon = 2130837703;
					break;
				}

			case "EC":
				{
					icon = 2130837704;
					break;
				}

			case "ED":
				{
					icon = 2130837705;
					break;
				}

			case "DB":
				{
					icon = 2130837667;
					break;
				}

			case "DC":
				{
					icon = 2130837668;
					break;
				}

			case "DD":
				{
					icon = 2130837669;
					break;
				}

			case "DE":
				{
					icon = 2130837670;
					break;
				}

			case "DF":
				{
					icon = 2130837675;
					break;
				}

			case "DG":
				{
					icon = 2130837676;
					break;
				}

			case "DH":
				{
					icon = 2130837677;
					break;
				}

			case "DI":
				{
					icon = 2130837678;
					break;
				}

			case "DJ":
				{
					icon = 2130837680;
					break;
				}

			case "DM":
				{
					icon = 2130837682;
					break;
				}

			case "BT":
				{
					icon = 2130837585;
					break;
				}

			case "BU":
				{
					icon = 2130837597;
					break;
				}

			case "BV":
				{
					icon = 2130837600;
					break;
				}

			case "BW":
				{
					icon = 2130837601;
					break;
				}

			case "BX":
				{
					icon = 2130837602;
					break;
				}

			case "AE":
				{
					icon = 2130837522;
					break;
				}

			case "AG":
				{
					icon = 2130837524;
					break;
				}

			case "AH":
				{
					icon = 2130837525;
					break;
				}

			case "AJ":
				{
					icon = 2130837527;
					break;
				}

			case "AK":
				{
					icon = 2130837528;
					break;
				}

			case "AL":
				{
					icon = 2130837529;
					break;
				}

			case "AM":
				{
					icon = 2130837530;
					break;
				}

			case "AN":
				{
					icon = 2130837531;
					break;
				}

			case "AO":
				{
					icon = 2130837534;
					break;
				}

			case "AP":
				{
					icon = 2130837535;
					break;
				}

			case "AQ":
				{
					icon = 2130837537;
					break;
				}

			case "AS":
				{
					icon = 2130837547;
					break;
				}

			case "AU":
				{
					icon = 2130837549;
					break;
				}

			case "AV":
				{
					icon = 2130837550;
					break;
				}

			case "AW":
				{
					icon = 2130837551;
					break;
				}

			case "AX":
				{
					icon = 2130837552;
					break;
				}

			case "A3":
				{
					icon = 2130837504;
					break;
				}

			case "A5":
				{
					icon = 2130837505;
					break;
				}

			case "A6":
				{
					icon = 2130837506;
					break;
				}

			case "A7":
				{
					icon = 2130837507;
					break;
				}

			case "A8":
				{
					icon = 2130837508;
					break;
				}

			case "A9":
				{
					icon = 2130837509;
					break;
				}

			case "B2":
				{
					icon = 2130837556;
					break;
				}

			case "B5":
				{
					icon = 2130837557;
					break;
				}

			case "B6":
				{
					icon = 2130837558;
					break;
				}

			case "B7":
				{
					icon = 2130837559;
					break;
				}

			case "BC":
				{
					icon = 2130837574;
					break;
				}

			case "BE":
				{
					icon = 2130837576;
					break;
				}

			case "BL":
				{
					icon = 2130837579;
					break;
				}

			case "BO":
				{
					icon = 2130837582;
					break;
				}

			case "BP":
				{
					icon = 2130837583;
					break;
				}

			case "CV":
				{
					icon = 2130837649;
					break;
				}

			case "CW":
				{
					icon = 2130837650;
					break;
				}

			case "C5":
				{
					icon = 2130837603;
					break;
				}

			case "C7":
				{
					icon = 2130837604;
					break;
				}

			case "C9":
				{
					icon = 2130837605;
					break;
				}

			case "CB":
				{
					icon = 2130837617;
					break;
				}

			case "CC":
				{
					icon = 2130837618;
					break;
				}

			case "CD":
				{
					icon = 2130837619;
					break;
				}

			case "CE":
				{
					icon = 2130837620;
					break;
				}

			case "CF":
				{
					icon = 2130837621;
					break;
				}

			case "CG":
				{
					icon = 2130837622;
					break;
				}

			case "CH":
				{
					icon = 2130837623;
					break;
				}

			case "CK":
				{
					icon = 2130837630;
					break;
				}

			case "CL":
				{
					icon = 2130837631;
					break;
				}

			case "CM":
				{
					icon = 2130837634;
					break;
				}

			case "CN":
				{
					icon = 2130837635;
					break;
				}

			case "D2":
				{
					icon = 2130837654;
					break;
				}

			case "D3":
				{
					icon = 2130837655;
					break;
				}

			case "D6":
				{
					icon = 2130837656;
					break;
				}

			case "D7":
				{
					icon = 2130837657;
					break;
				}

			// Lower-case label: only the input "dy" matches. "DY" gets the default logo.
			case "dy":
				{
					icon = 2130837690;
					break;
				}

			case "DP":
				{
					icon = 2130837684;
					break;
				}

			case "DR":
				{
					icon = 2130837685;
					break;
				}

			case "DT":
				{
					icon = 2130837686;
					break;
				}

			case "DU":
				{
					icon = 2130837687;
					break;
				}

			case "DV":
				{
					icon = 2130837688;
					break;
				}

			case "DX":
				{
					icon = 2130837689;
					break;
				}

			case "DZ":
				{
					icon = 2130837691;
					break;
				}

			case "FE":
				{
					icon = 2130837744;
					break;
				}

			case "FG":
				{
					icon = 2130837748;
					break;
				}

			case "FI":
				{
					icon = 2130837749;
					break;
				}

			case "FJ":
				{
					icon = 2130837750;
					break;
				}

			case "FK":
				{
					icon = 2130837751;
					break;
				}

			case "FL":
				{
					icon = 2130837752;
					break;
				}

			case "F5":
				{
					icon = 2130837729;
					break;
				}

			case "F6":
				{
					icon = 2130837730;
					break;
				}

			case "F7":
				{
					icon = 2130837731;
					break;
				}

			case "F9":
				{
					icon = 2130837732;
					break;
				}

			case "FB":
				{
					icon = 2130837741;
					break;
				}

			case "FC":
				{
					icon = 2130837742;
					break;
				}

			case "FD":
				{
					icon = 2130837743;
					break;
				}

			case "FN":
				{
					icon = 2130837760;
					break;
				}

			case "FQ":
				{
					icon = 2130837761;
					break;
				}

			case "FR":
				{
					icon = 2130837762;
					break;
				}

			case "FS":
				{
					icon = 2130837764;
					break;
				}

			case "FU":
				{
					icon = 2130837765;
					break;
				}

			case "FY":
				{
					icon = 2130837767;
					break;
				}

			case "PH":
				{
					icon = 2130838124;
					break;
				}

			case "PI":
				{
					icon = 2130838125;
					break;
				}

			case "PJ":
				{
					icon = 2130838126;
					break;
				}

			case "PK":
				{
					icon = 2130838127;
					break;
				}

			case "PM":
				{
					icon = 2130838131;
					break;
				}

			case "PN":
				{
					icon = 2130838132;
					break;
				}

			case "PT":
				{
					icon = 2130838142;
					break;
				}

			case "SF":
				{
					icon = 2130838250;
					break;
				}

			case "SL":
				{
					icon = 2130838254;
					break;
				}

			case "SM":
				{
					icon = 2130838256;
					break;
				}

			case "SR":
				{
					icon = 2130838263;
					break;
				}

			case "SS":
				{
					icon = 2130838264;
					break;
				}

			case "ST":
				{
					icon = 2130838265;
					break;
				}

			case "SW":
				{
					icon = 2130838278;
					break;
				}

			case "SY":
				{
					icon = 2130838279;
					break;
				}

			case "SZ":
				{
					icon = 2130838280;
					break;
				}

			case "S3":
				{
					icon = 2130838223;
					break;
				}

			case "S4":
				{
					icon = 2130838224;
					break;
				}

			case "S5":
				{
					icon = 2130838225;
					break;
				}

			case "S7":
				{
					icon = 2130838226;
					break;
				}

			case "SB":
				{
					icon = 2130838232;
					break;
				}

			case "RW":
				{
					icon = 2130838219;
					break;
				}

			case "RY":
				{
					icon = 2130838220;
					break;
				}

			case "RZ":
				{
					icon = 2130838221;
					break;
				}

			case "RP":
				{
					icon = 2130838212;
					break;
				}

			case "RQ":
				{
					icon = 2130838213;
					break;
				}

			case "RR":
				{
					icon = 2130838214;
					break;
				}

			case "RT":
				{
					icon = 2130838215;
					break;
				}

			case "RU":
				{
					icon = 2130838217;
					break;
				}

			case "RV":
				{
					icon = 2130838218;
					break;
				}

			case "QB":
				{
					icon = 2130838156;
					break;
				}

			case "QC":
				{
					icon = 2130838157;
					break;
				}

			case "QE":
				{
					icon = 2130838158;
					break;
				}

			case "QG":
				{
					icon = 2130838160;
					break;
				}

			case "QI":
				{
					icon = 2130838161;
					break;
				}

			case "QJ":
				{
					icon = 2130838162;
					break;
				}

			case "QK":
				{
					icon = 2130838163;
					break;
				}

			case "QL":
				{
					icon = 2130838164;
					break;
				}

			case "QM":
				{
					icon = 2130838165;
					break;
				}

			case "Q3":
				{
					icon = 2130838150;
					break;
				}

			case "Q5":
				{
					icon = 2130838151;
					break;
				}

			case "QA":
				{
					icon = 2130838155;
					break;
				}

			case "QZ":
				{
					icon = 2130838176;
					break;
				}

			case "QN":
				{
					icon = 2130838166;
					break;
				}

			case "QP":
				{
					icon = 2130838167;
					break;
				}

			case "QS":
				{
					icon = 2130838169;
					break;
				}

			case "QT":
				{
					icon = 2130838170;
					break;
				}

			case "QU":
				{
					icon = 2130838171;
					break;
				}

			case "QV":
				{
					icon = 2130838172;
					break;
				}

			case "QW":
				{
					icon = 2130838173;
					break;
				}

			case "QX":
				{
					icon = 2130838174;
					break;
				}

			case "QY":
				{
					icon = 2130838175;
					break;
				}

			case "R2":
				{
					icon = 2130838177;
					break;
				}

			case "R7":
				{
					icon = 2130838178;
					break;
				}

			case "RB":
				{
					icon = 2130838188;
					break;
				}

			case "RC":
				{
					icon = 2130838189;
					break;
				}

			case "RD":
				{
					icon = 2130838190;
					break;
				}

			case "RE":
				{
					icon = 2130838191;
					break;
				}

			case "RG":
				{
					icon = 2130838195;
					break;
				}

			case "RH":
				{
					icon = 2130838196;
					break;
				}

			case "RI":
				{
					icon = 2130838197;
					break;
				}

			case "RK":
				{
					icon = 2130838199;
					break;
				}

			case "RL":
				{
					icon = 2130838200;
					break;
				}

			case "RM":
				{
					icon = 2130838201;
					break;
				}

			case "SC":
				{
					icon = 2130838234;
					break;
				}

			case "SD":
				{
					icon = 2130838236;
					break;
				}

			case "SE":
				{
					icon = 2130838237;
					break;
				}

			case "ZN":
				{
					icon = 2130838487;
					break;
				}

			case "ZO":
				{
					icon = 2130838488;
					break;
				}

			case "ZR":
				{
					icon = 2130838489;
					break;
				}

			case "ZS":
				{
					icon = 2130838490;
					break;
				}

			case "ZV":
				{
					icon = 2130838491;
					break;
				}

			case "ZW":
				{
					icon = 2130838492;
					break;
				}

			case "ZX":
				{
					icon = 2130838493;
					break;
				}

			case "ZY":
				{
					icon = 2130838494;
					break;
				}

			case "Z4":
				{
					icon = 2130838474;
					break;
				}

			case "Z5":
				{
					icon = 2130838475;
					break;
				}

			case "Z6":
				{
					icon = 2130838476;
					break;
				}

			case "ZA":
				{
					icon = 2130838480;
					break;
				}

			case "ZB":
				{
					icon = 2130838481;
					break;
				}

			case "ZH":
				{
					icon = 2130838482;
					break;
				}

			case "ZI":
				{
					icon = 2130838483;
					break;
				}

			case "ZJ":
				{
					icon = 2130838484;
					break;
				}

			case "ZK":
				{
					icon = 2130838485;
					break;
				}

			case "ZL":
				{
					icon = 2130838486;
					break;
				}

			case "UM":
				{
					icon = 2130838360;
					break;
				}

			case "UN":
				{
					icon = 2130838361;
					break;
				}

			case "UO":
				{
					icon = 2130838363;
					break;
				}

			case "UP":
				{
					icon = 2130838364;
					break;
				}

			case "UQ":
				{
					icon = 2130838365;
					break;
				}

			case "US":
				{
					icon = 2130838366;
					break;
				}

			case "UT":
				{
					icon = 2130838367;
					break;
				}

			case "UU":
				{
					icon = 2130838368;
					break;
				}

			case "UV":
				{
					icon = 2130838369;
					break;
				}

			case "UC":
				{
					icon = 2130838350;
					break;
				}

			case "UD":
				{
					icon = 2130838351;
					break;
				}

			case "UE":
				{
					icon = 2130838352;
					break;
				}

			case "UF":
				{
					icon = 2130838353;
					break;
				}

			case "UG":
				{
					icon = 2130838354;
					break;
				}

			case "UH":
				{
					icon = 2130838355;
					break;
				}

			case "UI":
				{
					icon = 2130838356;
					break;
				}

			case "UJ":
				{
					icon = 2130838357;
					break;
				}

			case "UK":
				{
					icon = 2130838358;
					break;
				}

			case "TX":
				{
					icon = 2130838335;
					break;
				}

			case "TY":
				{
					icon = 2130838336;
					break;
				}

			case "TZ":
				{
					icon = 2130838337;
					break;
				}

			case "TP":
				{
					icon = 2130838328;
					break;
				}

			case "TQ":
				{
					icon = 2130838329;
					break;
				}

			case "TR":
				{
					icon = 2130838330;
					break;
				}

			case "TS":
				{
					icon = 2130838331;
					break;
				}

			case "TT":
				{
					icon = 2130838332;
					break;
				}

			case "TU":
				{
					icon = 2130838333;
					break;
				}

			case "TV":
				{
					icon = 2130838334;
					break;
				}

			case "TC":
				{
					icon = 2130838301;
					break;
				}

			case "TE":
				{
					icon = 2130838302;
					break;
				}

			case "TF":
				{
					icon = 2130838307;
					break;
				}

			case "TH":
				{
					icon = 2130838309;
					break;
				}

			case "TI":
				{
					icon = 2130838311;
					break;
				}

			case "T3":
				{
					icon = 2130838281;
					break;
				}

			case "T6":
				{
					icon = 2130838282;
					break;
				}

			case "T7":
				{
					icon = 2130838283;
					break;
				}

			case "T9":
				{
					icon = 2130838284;
					break;
				}

			case "TA":
				{
					icon = 2130838292;
					break;
				}

			case "TL":
				{
					icon = 2130838322;
					break;
				}

			case "TM":
				{
					icon = 2130838323;
					break;
				}

			case "TN":
				{
					icon = 2130838324;
					break;
				}

			case "U2":
				{
					icon = 2130838338;
					break;
				}

			case "U4":
				{
					icon = 2130838339;
					break;
				}

			case "U5":
				{
					icon = 2130838340;
					break;
				}

			case "U6":
				{
					icon = 2130838341;
					break;
				}

			case "U8":
				{
					icon = 2130838342;
					break;
				}

			case "UB":
				{
					icon = 2130838349;
					break;
				}

			case "VP":
				{
					icon = 2130838394;
					break;
				}

			case "VR":
				{
					icon = 2130838395;
					break;
				}

			case "VT":
				{
					icon = 2130838397;
					break;
				}

			case "VU":
				{
					icon = 2130838398;
					break;
				}

			case "VW":
				{
					icon = 2130838400;
					break;
				}

			case "VX":
				{
					icon = 2130838401;
					break;
				}

			case "VY":
				{
					icon = 2130838402;
					break;
				}

			case "VZ":
				{
					icon = 2130838403;
					break;
				}

			case "VF":
				{
					icon = 2130838384;
					break;
				}

			case "VG":
				{
					icon = 2130838385;
					break;
				}

			case "VH":
				{
					icon = 2130838386;
					break;
				}

			case "VJ":
				{
					icon = 2130838388;
					break;
				}

			case "VK":
				{
					icon = 2130838389;
					break;
				}

			case "VL":
				{
					icon = 2130838390;
					break;
				}

			case "VM":
				{
					icon = 2130838391;
					break;
				}

			case "VO":
				{
					icon = 2130838393;
					break;
				}

			case "V3":
				{
					icon = 2130838374;
					break;
				}

			case "V7":
				{
					icon = 2130838375;
					break;
				}

			case "VA":
				{
					icon = 2130838380;
					break;
				}

			case "VB":
				{
					icon = 2130838381;
					break;
				}

			case "VC":
				{
					icon = 2130838382;
					break;
				}

			case "VE":
				{
					icon = 2130838383;
					break;
				}

			case "UW":
				{
					icon = 2130838370;
					break;
				}

			case "UY":
				{
					icon = 2130838372;
					break;
				}

			case "UZ":
				{
					icon = 2130838373;
					break;
				}

			case "YN":
				{
					icon = 2130838464;
					break;
				}

			case "YO":
				{
					icon = 2130838465;
					break;
				}

			case "YP":
				{
					icon = 2130838466;
					break;
				}

			case "YQ":
				{
					icon = 2130838467;
					break;
				}

			case "YR":
				{
					icon = 2130838468;
					break;
				}

			case "YS":
				{
					icon = 2130838469;
					break;
				}

			case "YT":
				{
					icon = 2130838470;
					break;
				}

			case "YX":
				{
					icon = 2130838473;
					break;
				}

			case "YV":
				{
					icon = 2130838471;
					break;
				}

			case "YW":
				{
					icon = 2130838472;
					break;
				}

			case "XW":
				{
					icon = 2130838452;
					break;
				}

			case "XY":
				{
					icon = 2130838453;
					break;
				}

			case "Y2":
				{
					icon = 2130838454;
					break;
				}

			case "YM":
				{
					icon = 2130838463;
					break;
				}

			case "YB":
				{
					icon = 2130838457;
					break;
				}

			case "YC":
				{
					icon = 2130838458;
					break;
				}

			case "YD":
				{
					icon = 2130838459;
					break;
				}

			case "YI":
				{
					icon = 2130838460;
					break;
				}

			case "YK":
				{
					icon = 2130838462;
					break;
				}

			case "0B":
				{
					icon = 2130837560;
					break;
				}

			case "2B":
				{
					icon = 2130837561;
					break;
				}

			case "2C":
				{
					icon = 2130837606;
					break;
				}

			case "2E":
				{
					icon = 2130837696;
					break;
				}

			case "2F":
				{
					icon = 2130837733;
					break;
				}

			case "2K":
				{
					icon = 2130837917;
					break;
				}

			case "2L":
				{
					icon = 2130837944;
					break;
				}

			case "2M":
				{
					icon = 2130837988;
					break;
				}

			case "2N":
				{
					icon = 2130838048;
					break;
				}

			case "2P":
				{
					icon = 2130838110;
					break;
				}

			case "2R":
				{
					icon = 2130838179;
					break;
				}

			case "2S":
				{
					icon = 2130838227;
					break;
				}

			case "2T":
				{
					icon = 2130838285;
					break;
				}

			case "2W":
				{
					icon = 2130838407;
					break;
				}

			case "2Z":
				{
					icon = 2130838477;
					break;
				}

			case "3B":
				{
					icon = 2130837562;
					break;
				}

			case "3C":
				{
					icon = 2130837607;
					break;
				}

			case "3D":
				{
					icon = 2130837659;
					break;
				}

			case "3F":
				{
					icon = 2130837734;
					break;
				}

			case "3G":
				{
					icon = 2130837775;
					break;
				}

			case "3H":
				{
					icon = 2130837810;
					break;
				}

			case "3K":
				{
					icon = 2130837918;
					break;
				}

			case "3M":
				{
					icon = 2130837989;
					break;
				}

			case "3N":
				{
					icon = 2130838049;
					break;
				}

			case "3Q":
				{
					icon = 2130838152;
					break;
				}

			case "3R":
				{
					icon = 2130838180;
					break;
				}

			case "4C":
				{
					icon = 2130837608;
					break;
				}

			case "4D":
				{
					icon = 2130837660;
					break;
				}

			case "4E":
				{
					icon = 2130837697;
					break;
				}

			case "4F":
				{
					icon = 2130837735;
					break;
				}

			case "4G":
				{
					icon = 2130837776;
					break;
				}

			case "4H":
				{
					icon = 2130837811;
					break;
				}

			case "4J":
				{
					icon = 2130837885;
					break;
				}

			case "4K":
				{
					icon = 2130837919;
					break;
				}

			case "4M":
				{
					icon = 2130837990;
					break;
				}

			case "4N":
				{
					icon = 2130838050;
					break;
				}

			case "4P":
				{
					icon = 2130838111;
					break;
				}

			case "4Q":
				{
					icon = 2130838153;
					break;
				}

			case "4R":
				{
					icon = 2130838181;
					break;
				}

			case "4S":
				{
					icon = 2130838228;
					break;
				}

			case "4U":
				{
					icon = 2130838344;
					break;
				}

			case "4V":
				{
					icon = 2130838376;
					break;
				}

			case "4W":
				{
					icon = 2130838409;
					break;
				}

			case "5A":
				{
					icon = 2130837510;
					break;
				}

			case "5B":
				{
					icon = 2130837563;
					break;
				}

			case "5D":
				{
					icon = 2130837661;
					break;
				}

			case "5E":
				{
					icon = 2130837698;
					break;
				}

			case "5H":
				{
					icon = 2130837812;
					break;
				}

			case "5J":
				{
					icon = 2130837886;
					break;
				}

			case "5K":
				{
					icon = 2130837920;
					break;
				}

			case "5L":
				{
					icon = 2130837945;
					break;
				}

			case "5N":
				{
					icon = 2130838051;
					break;
				}

			case "5P":
				{
					icon = 2130838112;
					break;
				}

			case "5T":
				{
					icon = 2130838287;
					break;
				}

			case "5V":
				{
					icon = 2130838377;
					break;
				}

			case "5W":
				{
					icon = 2130838410;
					break;
				}

			case "6A":
				{
					icon = 2130837511;
					break;
				}

			case "6C":
				{
					icon = 2130837609;
					break;
				}

			case "6E":
				{
					icon = 2130837699;
					break;
				}

			case "6G":
				{
					icon = 2130837777;
					break;
				}

			case "6H":
				{
					icon = 2130837813;
					break;
				}

			case "6K":
				{
					icon = 2130837921;
					break;
				}

			case "6L":
				{
					icon = 2130837946;
					break;
				}

			case "6S":
				{
					icon = 2130838229;
					break;
				}

			case "6T":
				{
					icon = 2130838288;
					break;
				}

			case "6U":
				{
					icon = 2130838345;
					break;
				}

			case "6W":
				{
					icon = 2130838411;
					break;
				}

			case "7B":
				{
					icon = 2130837564;
					break;
				}

			case "7D":
				{
					icon = 2130837662;
					break;
				}

			case "7E":
				{
					icon = 2130837700;
					break;
				}

			case "7F":
				{
					icon = 2130837736;
					break;
				}

			case "7G":
				{
					icon = 2130837778;
					break;
				}

			case "7H":
				{
					icon = 2130837814;
					break;
				}

			case "7I":
				{
					icon = 2130837857;
					break;
				}

			case "7J":
				{
					icon = 2130837887;
					break;
				}

			case "7K":
				{
					icon = 2130837922;
					break;
				}

			case "7L":
				{
					icon = 2130837947;
					break;
				}

			case "7M":
				{
					icon = 2130837991;
					break;
				}

			case "7N":
				{
					icon = 2130838053;
					break;
				}

			case "8A":
				{
					icon = 2130837512;
					break;
				}

			case "8E":
				{
					icon = 2130837701;
					break;
				}

			case "8F":
				{
					icon = 2130837737;
					break;
				}

			case "8G":
				{
					icon = 2130837779;
					break;
				}

			case "8H":
				{
					icon = 2130837815;
					break;
				}

			case "8J":
				{
					icon = 2130837888;
					break;
				}

			case "8M":
				{
					icon = 2130837992;
					break;
				}

			case "8N":
				{
					icon = 2130838054;
					break;
				}

			case "8O":
				{
					icon = 2130838079;
					break;
				}

			case "8P":
				{
					icon = 2130838113;
					break;
				}

			case "8T":
				{
					icon = 2130838290;
					break;
				}

			case "8U":
				{
					icon = 2130838346;
					break;
				}

			case "9A":
				{
					icon = 2130837513;
					break;
				}

			case "9B":
				{
					icon = 2130837566;
					break;
				}

			case "9C":
				{
					icon = 2130837610;
					break;
				}

			case "9E":
				{
					icon = 2130837702;
					break;
				}

			case "9F":
				{
					icon = 2130837738;
					break;
				}

			case "9H":
				{
					icon = 2130837816;
					break;
				}

			case "9J":
				{
					icon = 2130837889;
					break;
				}

			case "9L":
				{
					icon = 2130837948;
					break;
				}

			case "9K":
				{
					icon = 2130837923;
					break;
				}

			case "9M":
				{
					icon = 2130837993;
					break;
				}

			case "9N":
				{
					icon = 2130838055;
					break;
				}

			case "9P":
				{
					icon = 2130838114;
					break;
				}

			case "9T":
				{
					icon = 2130838291;
					break;
				}

			case "9U":
				{
					icon = 2130838347;
					break;
				}

			case "9V":
				{
					icon = 2130838378;
					break;
				}

			case "7Q":
				{
					icon = 2130838154;
					break;
				}

			case "7R":
				{
					icon = 2130838182;
					break;
				}

			case "7S":
				{
					icon = 2130838230;
					break;
				}

			case "7T":
				{
					icon = 2130838289;
					break;
				}

			case "7W":
				{
					icon = 2130838412;
					break;
				}

			case "7Z":
				{
					icon = 2130838479;
					break;
				}

			// Lower-case label, separate from the "9W" case further down. The two inputs return
			// different ids: 2130838413 here and 2130838406 for "9W".
			case "9w":
				{
					icon = 2130838413;
					break;
				}

			case "3T":
				{
					icon = 2130838286;
					break;
				}

			case "3U":
				{
					icon = 2130838343;
					break;
				}

			case "3W":
				{
					icon = 2130838408;
					break;
				}

			case "3Z":
				{
					icon = 2130838478;
					break;
				}

			case "XJ":
				{
					icon = 2130838443;
					break;
				}

			case "XK":
				{
					icon = 2130838444;
					break;
				}

			case "XL":
				{
					icon = 2130838445;
					break;
				}

			case "XM":
				{
					icon = 2130838446;
					break;
				}

			case "XN":
				{
					icon = 2130838447;
					break;
				}

			case "XQ":
				{
					icon = 2130838449;
					break;
				}

			case "XR":
				{
					icon = 2130838450;
					break;
				}

			case "XT":
				{
					icon = 2130838451;
					break;
				}

			case "XO":
				{
					icon = 2130838448;
					break;
				}

			case "X3":
				{
					icon = 2130838440;
					break;
				}

			case "X9":
				{
					icon = 2130838441;
					break;
				}

			case "WQ":
				{
					icon = 2130838432;
					break;
				}

			case "WR":
				{
					icon = 2130838433;
					break;
				}

			case "WS":
				{
					icon = 2130838434;
					break;
				}

			case "WT":
				{
					icon = 2130838435;
					break;
				}

			case "WV":
				{
					icon = 2130838436;
					break;
				}

			case "WZ":
				{
					icon = 2130838439;
					break;
				}

			case "W5":
				{
					icon = 2130838404;
					break;
				}

			case "W6":
				{
					icon = 2130838405;
					break;
				}

			case "WA":
				{
					icon = 2130838415;
					break;
				}

			case "WB":
				{
					icon = 2130838416;
					break;
				}

			case "WC":
				{
					icon = 2130838417;
					break;
				}

			case "WD":
				{
					icon = 2130838418;
					break;
				}

			case "WE":
				{
					icon = 2130838419;
					break;
				}

			case "WF":
				{
					icon = 2130838422;
					break;
				}

			case "WH":
				{
					icon = 2130838423;
					break;
				}

			case "WJ":
				{
					icon = 2130838425;
					break;
				}

			case "WK":
				{
					icon = 2130838426;
					break;
				}

			case "WL":
				{
					icon = 2130838427;
					break;
				}

			case "WM":
				{
					icon = 2130838428;
					break;
				}

			case "WN":
				{
					icon = 2130838429;
					break;
				}

			case "WP":
				{
					icon = 2130838431;
					break;
				}

			case "VN":
				{
					icon = 2130838392;
					break;
				}

			case "IR":
				{
					icon = 2130837873;
					break;
				}

			case "NZ":
				{
					icon = 2130838078;
					break;
				}

			case "UX":
				{
					icon = 2130838371;
					break;
				}

			case "RO":
				{
					icon = 2130838202;
					break;
				}

			case "CY":
				{
					icon = 2130837652;
					break;
				}

			case "AB":
				{
					icon = 2130837515;
					break;
				}

			case "MI":
				{
					icon = 2130838021;
					break;
				}

			case "PS":
				{
					icon = 2130838141;
					break;
				}

			case "EI":
				{
					icon = 2130837713;
					break;
				}

			case "SK":
				{
					icon = 2130838253;
					break;
				}

			case "LO":
				{
					icon = 2130837968;
					break;
				}

			case "OU":
				{
					icon = 2130838101;
					break;
				}

			case "S2":
				{
					icon = 2130838222;
					break;
				}

			case "OK":
				{
					icon = 2130838086;
					break;
				}

			case "AR":
				{
					icon = 2130837538;
					break;
				}

			case "LY":
				{
					icon = 2130837982;
					break;
				}

			case "KQ":
				{
					icon = 2130837937;
					break;
				}

			case "IB":
				{
					icon = 2130837859;
					break;
				}

			case "RA":
				{
					icon = 2130838183;
					break;
				}

			case "SA":
				{
					icon = 2130838231;
					break;
				}

			case "GA":
				{
					icon = 2130837780;
					break;
				}

			case "PG":
				{
					icon = 2130838123;
					break;
				}

			case "AY":
				{
					icon = 2130837553;
					break;
				}

			case "BG":
				{
					icon = 2130837577;
					break;
				}

			case "MK":
				{
					icon = 2130838024;
					break;
				}

			case "RJ":
				{
					icon = 2130838198;
					break;
				}

			case "SN":
				{
					icon = 2130838257;
					break;
				}

			case "PR":
				{
					icon = 2130838133;
					break;
				}

			case "CZ":
				{
					icon = 2130837653;
					break;
				}

			case "CI":
				{
					icon = 2130837629;
					break;
				}

			case "BR":
				{
					icon = 2130837584;
					break;
				}

			case "KE":
				{
					icon = 2130837928;
					break;
				}

			case "NH":
				{
					icon = 2130838064;
					break;
				}

			// Upper-case counterpart of "9w" above, with a different id, so the casing of the
			// input decides which image is shown.
			case "9W":
				{
					icon = 2130838406;
					break;
				}

			case "AA":
				{
					icon = 2130837514;
					break;
				}

			case "AC":
				{
					icon = 2130837517;
					break;
				}

			case "AF":
				{
					icon = 2130837523;
					break;
				}

			case "AI":
				{
					icon = 2130837526;
					break;
				}

			case "AT":
				{
					icon = 2130837548;
					break;
				}

			case "AZ":
				{
					icon = 2130837554;
					break;
				}

			case "BA":
				{
					icon = 2130837567;
					break;
				}

			case "BD":
				{
					icon = 2130837575;
					break;
				}

			case "BI":
				{
					icon = 2130837578;
					break;
				}

			case "CA":
				{
					icon = 2130837612;
					break;
				}

			case "CO":
				{
					icon = 2130837636;
					break;
				}

			case "CX":
				{
					icon = 2130837651;
					break;
				}

			case "DL":
				{
					icon = 2130837681;
					break;
				}

			case "DN":
				{
					icon = 2130837683;
					break;
				}

			case "EK":
				{
					icon = 2130837715;
					break;
				}

			case "ET":
				{
					icon = 2130837722;
					break;
				}

			case "EY":
				{
					icon = 2130837727;
					break;
				}

			case "FM":
				{
					icon = 2130837759;
					break;
				}

			case "FZ":
				{
					icon = 2130837768;
					break;
				}

			case "G8":
				{
					icon = 2130837773;
					break;
				}

			case "G9":
				{
					icon = 2130837774;
					break;
				}

			case "GF":
				{
					icon = 2130837783;
					break;
				}

			case "IC":
				{
					icon = 2130837860;
					break;
				}

			case "IT":
				{
					icon = 2130837875;
					break;
				}

			case "JL":
				{
					icon = 2130837900;
					break;
				}

			case "KA":
				{
					icon = 2130837924;
					break;
				}

			case "KL":
				{
					icon = 2130837934;
					break;
				}

			case "KU":
				{
					icon = 2130837939;
					break;
				}

			case "LH":
				{
					icon = 2130837957;
					break;
				}

			case "LX":
				{
					icon = 2130837981;
					break;
				}

			case "ME":
				{
					icon = 2130838014;
					break;
				}

			case "MH":
				{
					icon = 2130838020;
					break;
				}

			case "MS":
				{
					icon = 2130838033;
					break;
				}

			case "MU":
				{
					icon = 2130838035;
					break;
				}

			// This is the only key longer than two characters. It must be passed exactly as
			// "MULTI" to get its own image.
			case "MULTI":
				{
					icon = 2130838036;
					break;
				}

			case "NW":
				{
					icon = 2130838075;
					break;
				}

			case "OS":
				{
					icon = 2130838099;
					break;
				}

			case "OZ":
				{
					icon = 2130838106;
					break;
				}

			case "QF":
				{
					icon = 2130838159;
					break;
				}

			case "QR":
				{
					icon = 2130838168;
					break;
				}

			case "SG":
				{
					icon = 2130838251;
					break;
				}

			case "SQ":
				{
					icon = 2130838262;
					break;
				}

			case "SU":
				{
					icon = 2130838276;
					break;
				}

			case "SV":
				{
					icon = 2130838277;
					break;
				}

			case "TG":
				{
					icon = 2130838308;
					break;
				}

			case "TK":
				{
					icon = 2130838321;
					break;
				}

			case "UA":
				{
					icon = 2130838348;
					break;
				}

			case "UL":
				{
					icon = 2130838359;
					break;
				}

			case "VS":
				{
					icon = 2130838396;
					break;
				}

			case "WY":
				{
					icon = 2130838438;
					break;
				}

			// Fallback for any unlisted code, including null and empty input. Adding a carrier
			// means adding a case above, otherwise it shows this image.
			default:
				{
					icon = 2130838069;
					break;
				}
			}

			// The result is never zero, because every path, default included, assigns one of the
			// ids above.
			return icon;
		}
	}
}
