/*
 * Turns a short code string into an int taken from Resource.Drawable, so a caller can pick an
 * image for that code. A single static method holds one switch that compares the whole argument
 * with each case label by exact, case-sensitive string equality. The matching case stores its
 * Resource.Drawable field in a local, and that local is returned at the end. An argument that
 * matches no label, including null and the empty string, reaches the default case and gets
 * Resource.Drawable.nologo. Nothing is cached or shared between calls, so the result depends only
 * on the argument passed in.
 */
namespace selteDor {
	/// <summary>
	/// Has no fields and no instance members, so there is no state to set up before calling.
	/// Callers use the static method through the class name. Because the class is internal, it can
	/// only be reached from inside its own assembly.
	/// </summary>
	internal class AirLineIcon {
		/// <summary>
		/// The argument is used exactly as given: it is not trimmed, upper-cased or checked for
		/// length first, so any normalising must happen in the caller. For example, "OT" finds its
		/// label, but "ot", " OT" and "OT " match nothing and come back as
		/// Resource.Drawable.nologo. Labels are not limited to two characters, as "MULTI" shows.
		/// Every branch, including default, assigns a Resource.Drawable field, so the value
		/// returned is always one of those fields.
		/// </summary>
		public static int GetAirLineIcon(string airLinecode) {
			// The 0 here never reaches the caller, because each case and the default overwrite it
			// before their break. A caller therefore cannot test the result against 0 to spot an
			// unknown code; an unmatched code is signalled only by the value of
			// Resource.Drawable.nologo.
			int icon = 0;
			// The order of the case labels has no effect on the result. Each label is a distinct
			// constant, and the compiler rejects a repeated label, so a new code must not already
			// appear elsewhere in this list.
			switch (airLinecode) {
			// O labels open the list, but not all of them are in this run: OU, OK, OS and OZ
			// appear much further down. Trace: "OT" equals this label, so icon becomes
			// Resource.Drawable.OT and the break ends the switch. "OTX" is a different string,
			// matches no label and ends in the default case.
			case "OT":
				{
					// The braces give each case body its own scope. A local declared inside one
					// case therefore cannot clash with a local of the same name declared in
					// another case.
					icon = Resource.Drawable.OT;
					// C# does not let control fall through from one non-empty case section into
					// the next. Without this break, or some other jump such as a return, the build
					// fails instead of running on into the following case.
					break;
				}

			// Each case follows the same pattern: it assigns exactly one Resource.Drawable field
			// and breaks. If that field is renamed or removed from Resource.Drawable, this
			// reference stops compiling, so the label and the field have to change together.
			case "OV":
				{
					icon = Resource.Drawable.OV;
					break;
				}

			case "OW":
				{
					icon = Resource.Drawable.OW;
					break;
				}

			case "OX":
				{
					icon = Resource.Drawable.OX;
					break;
				}

			case "OY":
				{
					icon = Resource.Drawable.OY;
					break;
				}

			case "OM":
				{
					icon = Resource.Drawable.OM;
					break;
				}

			case "ON":
				{
					icon = Resource.Drawable.ON;
					break;
				}

			case "OO":
				{
					icon = Resource.Drawable.OO;
					break;
				}

			case "OP":
				{
					icon = Resource.Drawable.OP;
					break;
				}

			case "OQ":
				{
					icon = Resource.Drawable.OQ;
					break;
				}

			case "OL":
				{
					icon = Resource.Drawable.OL;
					break;
				}

			case "OA":
				{
					icon = Resource.Drawable.OA;
					break;
				}

			case "OB":
				{
					icon = Resource.Drawable.OB;
					break;
				}

			case "OC":
				{
					icon = Resource.Drawable.OC;
					break;
				}

			case "OD":
				{
					icon = Resource.Drawable.OD;
					break;
				}

			case "OE":
				{
					icon = Resource.Drawable.OE;
					break;
				}

			case "OH":
				{
					icon = Resource.Drawable.OH;
					break;
				}

			case "NY":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NK":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NL":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NQ":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NT":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NU":
				{
					icon = Resource.Drawable.NY;
					break;
				}

			case "NV":
				{
					icon = Resource.Drawable.NV;
					break;
				}

			case "NX":
				{
					icon = Resource.Drawable.NX;
					break;
				}

			case "NB":
				{
					icon = Resource.Drawable.NB;
					break;
				}

			case "NC":
				{
					icon = Resource.Drawable.NC;
					break;
				}

			case "ND":
				{
					icon = Resource.Drawable.ND;
					break;
				}

			case "NE":
				{
					icon = Resource.Drawable.NE;
					break;
				}

			case "NF":
				{
					icon = Resource.Drawable.NF;
					break;
				}

			case "NG":
				{
					icon = Resource.Drawable.NG;
					break;
				}

			case "NI":
				{
					icon = Resource.Drawable.NI;
					break;
				}

			case "NJ":
				{
					icon = Resource.Drawable.NJ;
					break;
				}

			// Labels may mix letters and digits. When the digit comes second, the field keeps the
			// same spelling, so "N6" selects Resource.Drawable.N6; an identifier may contain
			// digits after its first character. More N labels appear later in the switch as NZ, NH
			// and NW.
			case "N6":
				{
					icon = Resource.Drawable.N6;
					break;
				}

			case "N7":
				{
					icon = Resource.Drawable.N7;
					break;
				}

			case "NA":
				{
					icon = Resource.Drawable.NA;
					break;
				}

			// M labels start here but also appear later as MI, MK, ME, MH, MS, MU and MULTI.
			// Before adding an M code, search the whole switch rather than only this run, because
			// its position here says nothing about whether it already exists.
			case "MV":
				{
					icon = Resource.Drawable.MV;
					break;
				}

			case "MW":
				{
					icon = Resource.Drawable.MW;
					break;
				}

			case "MX":
				{
					icon = Resource.Drawable.MX;
					break;
				}

			case "MY":
				{
					icon = Resource.Drawable.MY;
					break;
				}

			case "MZ":
				{
					icon = Resource.Drawable.MZ;
					break;
				}

			case "MP":
				{
					icon = Resource.Drawable.MP;
					break;
				}

			case "MQ":
				{
					icon = Resource.Drawable.MQ;
					break;
				}

			case "MR":
				{
					icon = Resource.Drawable.MR;
					break;
				}

			case "MT":
				{
					icon = Resource.Drawable.MT;
					break;
				}

			case "MC":
				{
					icon = Resource.Drawable.MC;
					break;
				}

			case "MD":
				{
					icon = Resource.Drawable.MD;
					break;
				}

			case "MF":
				{
					icon = Resource.Drawable.MF;
					break;
				}

			case "MG":
				{
					icon = Resource.Drawable.MG;
					break;
				}

			case "MJ":
				{
					icon = Resource.Drawable.MJ;
					break;
				}

			case "MM":
				{
					icon = Resource.Drawable.MM;
					break;
				}

			case "MN":
				{
					icon = Resource.Drawable.MN;
					break;
				}

			case "MO":
				{
					icon = Resource.Drawable.MO;
					break;
				}

			case "M3":
				{
					icon = Resource.Drawable.M3;
					break;
				}

			case "M5":
				{
					icon = Resource.Drawable.M5;
					break;
				}

			case "M9":
				{
					icon = Resource.Drawable.M9;
					break;
				}

			case "MA":
				{
					icon = Resource.Drawable.MA;
					break;
				}

			// The L labels in this run, LP through LD, are in no alphabetical order. LO, LY, LH
			// and LX are placed elsewhere, so reading this run alone does not show whether an L
			// code is handled.
			case "LP":
				{
					icon = Resource.Drawable.LP;
					break;
				}

			case "LR":
				{
					icon = Resource.Drawable.LR;
					break;
				}

			case "LS":
				{
					icon = Resource.Drawable.LS;
					break;
				}

			case "LT":
				{
					icon = Resource.Drawable.LT;
					break;
				}

			case "LV":
				{
					icon = Resource.Drawable.LV;
					break;
				}

			case "LW":
				{
					icon = Resource.Drawable.LW;
					break;
				}

			case "LZ":
				{
					icon = Resource.Drawable.LZ;
					break;
				}

			case "LJ":
				{
					icon = Resource.Drawable.LJ;
					break;
				}

			case "LK":
				{
					icon = Resource.Drawable.LK;
					break;
				}

			case "LL":
				{
					icon = Resource.Drawable.LL;
					break;
				}

			case "LM":
				{
					icon = Resource.Drawable.LM;
					break;
				}

			case "LN":
				{
					icon = Resource.Drawable.LN;
					break;
				}

			case "LI":
				{
					icon = Resource.Drawable.LI;
					break;
				}

			case "LG":
				{
					icon = Resource.Drawable.LG;
					break;
				}

			case "LF":
				{
					icon = Resource.Drawable.LF;
					break;
				}

			case "LE":
				{
					icon = Resource.Drawable.LE;
					break;
				}

			case "LA":
				{
					icon = Resource.Drawable.LA;
					break;
				}

			case "LB":
				{
					icon = Resource.Drawable.LB;
					break;
				}

			case "LC":
				{
					icon = Resource.Drawable.LC;
					break;
				}

			case "LD":
				{
					icon = Resource.Drawable.LD;
					break;
				}

			// This K run ends at KD. KQ, KE, KA, KL and KU are listed further down, and "5K", "7K"
			// and "9K" are separate digit-first labels with their own fields.
			case "KS":
				{
					icon = Resource.Drawable.KS;
					break;
				}

			case "KV":
				{
					icon = Resource.Drawable.KV;
					break;
				}

			case "KW":
				{
					icon = Resource.Drawable.KW;
					break;
				}

			case "KX":
				{
					icon = Resource.Drawable.KX;
					break;
				}

			case "KY":
				{
					icon = Resource.Drawable.KY;
					break;
				}

			case "KF":
				{
					icon = Resource.Drawable.KF;
					break;
				}

			case "KH":
				{
					icon = Resource.Drawable.KH;
					break;
				}

			case "KI":
				{
					icon = Resource.Drawable.KI;
					break;
				}

			case "KJ":
				{
					icon = Resource.Drawable.KJ;
					break;
				}

			case "KK":
				{
					icon = Resource.Drawable.KK;
					break;
				}

			case "KM":
				{
					icon = Resource.Drawable.KM;
					break;
				}

			case "KO":
				{
					icon = Resource.Drawable.KO;
					break;
				}

			case "K5":
				{
					icon = Resource.Drawable.K5;
					break;
				}

			case "K6":
				{
					icon = Resource.Drawable.K6;
					break;
				}

			case "KB":
				{
					icon = Resource.Drawable.KB;
					break;
				}

			case "KC":
				{
					icon = Resource.Drawable.KC;
					break;
				}

			case "KD":
				{
					icon = Resource.Drawable.KD;
					break;
				}

			// JL is the only J-first label outside this run. "4J", "5J", "7J", "8J" and "9J" are
			// different strings and select the J_ fields, not any of the J fields here.
			case "JW":
				{
					icon = Resource.Drawable.JW;
					break;
				}

			case "JX":
				{
					icon = Resource.Drawable.JX;
					break;
				}

			case "JZ":
				{
					icon = Resource.Drawable.JZ;
					break;
				}

			case "JM":
				{
					icon = Resource.Drawable.JM;
					break;
				}

			case "JN":
				{
					icon = Resource.Drawable.JN;
					break;
				}

			case "JO":
				{
					icon = Resource.Drawable.JO;
					break;
				}

			case "JP":
				{
					icon = Resource.Drawable.JP;
					break;
				}

			case "JQ":
				{
					icon = Resource.Drawable.JQ;
					break;
				}

			case "JR":
				{
					icon = Resource.Drawable.JR;
					break;
				}

			case "JS":
				{
					icon = Resource.Drawable.JS;
					break;
				}

			case "JT":
				{
					icon = Resource.Drawable.JT;
					break;
				}

			case "JU":
				{
					icon = Resource.Drawable.JU;
					break;
				}

			case "JV":
				{
					icon = Resource.Drawable.JV;
					break;
				}

			case "JB":
				{
					icon = Resource.Drawable.JB;
					break;
				}

			case "JC":
				{
					icon = Resource.Drawable.JC;
					break;
				}

			case "JD":
				{
					icon = Resource.Drawable.JD;
					break;
				}

			case "JE":
				{
					icon = Resource.Drawable.JE;
					break;
				}

			case "JF":
				{
					icon = Resource.Drawable.JF;
					break;
				}

			case "JH":
				{
					icon = Resource.Drawable.JH;
					break;
				}

			case "JI":
				{
					icon = Resource.Drawable.JI;
					break;
				}

			case "JJ":
				{
					icon = Resource.Drawable.JJ;
					break;
				}

			case "JK":
				{
					icon = Resource.Drawable.JK;
					break;
				}

			case "J2":
				{
					icon = Resource.Drawable.J2;
					break;
				}

			case "J3":
				{
					icon = Resource.Drawable.J3;
					break;
				}

			case "J4":
				{
					icon = Resource.Drawable.J4;
					break;
				}

			case "J7":
				{
					icon = Resource.Drawable.J7;
					break;
				}

			case "J8":
				{
					icon = Resource.Drawable.J8;
					break;
				}

			case "J9":
				{
					icon = Resource.Drawable.J9;
					break;
				}

			case "JA":
				{
					icon = Resource.Drawable.JA;
					break;
				}

			case "IW":
				{
					icon = Resource.Drawable.IW;
					break;
				}

			case "IY":
				{
					icon = Resource.Drawable.IY;
					break;
				}

			case "IZ":
				{
					icon = Resource.Drawable.IZ;
					break;
				}

			case "IN":
				{
					icon = Resource.Drawable.IN;
					break;
				}

			case "IP":
				{
					icon = Resource.Drawable.IP;
					break;
				}

			case "IQ":
				{
					icon = Resource.Drawable.IQ;
					break;
				}

			case "IS":
				{
					icon = Resource.Drawable.IS;
					break;
				}

			case "IA":
				{
					icon = Resource.Drawable.IA;
					break;
				}

			case "IE":
				{
					icon = Resource.Drawable.IE;
					break;
				}

			case "IG":
				{
					icon = Resource.Drawable.IG;
					break;
				}

			case "IH":
				{
					icon = Resource.Drawable.IH;
					break;
				}

			case "IJ":
				{
					icon = Resource.Drawable.IJ;
					break;
				}

			case "IK":
				{
					icon = Resource.Drawable.IK;
					break;
				}

			case "I5":
				{
					icon = Resource.Drawable.I5;
					break;
				}

			case "I7":
				{
					icon = Resource.Drawable.I7;
					break;
				}

			case "I9":
				{
					icon = Resource.Drawable.I9;
					break;
				}

			// H codes are split in two. This run goes from HT to H8, and HC, HD, HE and HF come
			// after the G labels. Where a label sits has no effect on which input it matches.
			case "HT":
				{
					icon = Resource.Drawable.HT;
					break;
				}

			case "HU":
				{
					icon = Resource.Drawable.HU;
					break;
				}

			case "HV":
				{
					icon = Resource.Drawable.HV;
					break;
				}

			case "HW":
				{
					icon = Resource.Drawable.HW;
					break;
				}

			case "HX":
				{
					icon = Resource.Drawable.HX;
					break;
				}

			case "HY":
				{
					icon = Resource.Drawable.HY;
					break;
				}

			case "HZ":
				{
					icon = Resource.Drawable.HZ;
					break;
				}

			case "HP":
				{
					icon = Resource.Drawable.HP;
					break;
				}

			case "HR":
				{
					icon = Resource.Drawable.HR;
					break;
				}

			case "HS":
				{
					icon = Resource.Drawable.HS;
					break;
				}

			case "HG":
				{
					icon = Resource.Drawable.HG;
					break;
				}

			case "HH":
				{
					icon = Resource.Drawable.HH;
					break;
				}

			case "HI":
				{
					icon = Resource.Drawable.HI;
					break;
				}

			case "HJ":
				{
					icon = Resource.Drawable.HJ;
					break;
				}

			case "HK":
				{
					icon = Resource.Drawable.HK;
					break;
				}

			case "HM":
				{
					icon = Resource.Drawable.HM;
					break;
				}

			case "HO":
				{
					icon = Resource.Drawable.HO;
					break;
				}

			case "H9":
				{
					icon = Resource.Drawable.H9;
					break;
				}

			case "HA":
				{
					icon = Resource.Drawable.HA;
					break;
				}

			case "HB":
				{
					icon = Resource.Drawable.HB;
					break;
				}

			case "H2":
				{
					icon = Resource.Drawable.H2;
					break;
				}

			case "H3":
				{
					icon = Resource.Drawable.H3;
					break;
				}

			case "H5":
				{
					icon = Resource.Drawable.H5;
					break;
				}

			case "H7":
				{
					icon = Resource.Drawable.H7;
					break;
				}

			case "H8":
				{
					icon = Resource.Drawable.H8;
					break;
				}

			// G labels are spread out: this run from GT to GM, then GA, G8, G9 and GF near the end
			// of the switch. "G8" selects Resource.Drawable.G8, while "8G" is a different label
			// that selects G_8.
			case "GT":
				{
					icon = Resource.Drawable.GT;
					break;
				}

			case "GU":
				{
					icon = Resource.Drawable.GU;
					break;
				}

			case "GW":
				{
					icon = Resource.Drawable.GW;
					break;
				}

			case "GY":
				{
					icon = Resource.Drawable.GY;
					break;
				}

			case "GZ":
				{
					icon = Resource.Drawable.GZ;
					break;
				}

			case "GN":
				{
					icon = Resource.Drawable.GN;
					break;
				}

			case "GO":
				{
					icon = Resource.Drawable.GO;
					break;
				}

			case "GQ":
				{
					icon = Resource.Drawable.GQ;
					break;
				}

			case "GR":
				{
					icon = Resource.Drawable.GR;
					break;
				}

			case "GS":
				{
					icon = Resource.Drawable.GS;
					break;
				}

			case "G2":
				{
					icon = Resource.Drawable.G2;
					break;
				}

			case "G3":
				{
					icon = Resource.Drawable.G3;
					break;
				}

			case "G5":
				{
					icon = Resource.Drawable.G5;
					break;
				}

			case "G6":
				{
					icon = Resource.Drawable.G6;
					break;
				}

			case "GC":
				{
					icon = Resource.Drawable.GC;
					break;
				}

			case "GE":
				{
					icon = Resource.Drawable.GE;
					break;
				}

			case "GG":
				{
					icon = Resource.Drawable.GG;
					break;
				}

			case "GH":
				{
					icon = Resource.Drawable.GH;
					break;
				}

			case "GJ":
				{
					icon = Resource.Drawable.GJ;
					break;
				}

			case "GL":
				{
					icon = Resource.Drawable.GL;
					break;
				}

			case "GM":
				{
					icon = Resource.Drawable.GM;
					break;
				}

			// These four H labels sit after the G run, apart from the H run that starts with HT.
			// An H code that is not found in one run may still be in the other.
			case "HC":
				{
					icon = Resource.Drawable.HC;
					break;
				}

			case "HD":
				{
					icon = Resource.Drawable.HD;
					break;
				}

			case "HE":
				{
					icon = Resource.Drawable.HE;
					break;
				}

			case "HF":
				{
					icon = Resource.Drawable.HF;
					break;
				}

			// P labels appear in several places: this run from PU to P5, a second run from PH to
			// PT, and the single labels PS, PG and PR. "P5" here selects Resource.Drawable.P5,
			// whereas "5P" selects P_5.
			case "PU":
				{
					icon = Resource.Drawable.PU;
					break;
				}

			case "PV":
				{
					icon = Resource.Drawable.PV;
					break;
				}

			case "PW":
				{
					icon = Resource.Drawable.PW;
					break;
				}

			case "PX":
				{
					icon = Resource.Drawable.PX;
					break;
				}

			case "PY":
				{
					icon = Resource.Drawable.PY;
					break;
				}

			case "PZ":
				{
					icon = Resource.Drawable.PZ;
					break;
				}

			case "P8":
				{
					icon = Resource.Drawable.P8;
					break;
				}

			case "P9":
				{
					icon = Resource.Drawable.P9;
					break;
				}

			case "PB":
				{
					icon = Resource.Drawable.PB;
					break;
				}

			case "PC":
				{
					icon = Resource.Drawable.PC;
					break;
				}

			case "PD":
				{
					icon = Resource.Drawable.PD;
					break;
				}

			case "PE":
				{
					icon = Resource.Drawable.PE;
					break;
				}

			case "PF":
				{
					icon = Resource.Drawable.PF;
					break;
				}

			case "P5":
				{
					icon = Resource.Drawable.P5;
					break;
				}

			// This label is lower-case, and so is its field. Since matching is case-sensitive,
			// only the exact string "fv" reaches this case. "FV" and "Fv" match no label in this
			// switch and return Resource.Drawable.nologo.
			case "fv":
				{
					icon = Resource.Drawable.fv;
					break;
				}

			// This E run goes from EF to ED. EI, EK, ET and EY come later. "E3", "E4", "E5" and
			// "E8" keep their own spelling as field names, unlike "2E" and "4E", which select E_2
			// and E_4.
			case "EF":
				{
					icon = Resource.Drawable.EF;
					break;
				}

			case "EG":
				{
					icon = Resource.Drawable.EG;
					break;
				}

			case "EJ":
				{
					icon = Resource.Drawable.EJ;
					break;
				}

			case "EL":
				{
					icon = Resource.Drawable.EL;
					break;
				}

			case "E3":
				{
					icon = Resource.Drawable.E3;
					break;
				}

			case "E4":
				{
					icon = Resource.Drawable.E4;
					break;
				}

			case "E5":
				{
					icon = Resource.Drawable.E5;
					break;
				}

			case "E8":
				{
					icon = Resource.Drawable.E8;
					break;
				}

			case "EA":
				{
					icon = Resource.Drawable.EA;
					break;
				}

			case "EC":
				{
					icon = Resource.Drawable.EC;
					break;
				}

			case "ED":
				{
					icon = Resource.Drawable.ED;
					break;
				}

			// D labels are in this run, in a second run from D2 to DZ, and in DL and DN near the
			// end.
			case "DB":
				{
					icon = Resource.Drawable.DB;
					break;
				}

			case "DC":
				{
					icon = Resource.Drawable.DC;
					break;
				}

			case "DD":
				{
					icon = Resource.Drawable.DD;
					break;
				}

			case "DE":
				{
					icon = Resource.Drawable.DE;
					break;
				}

			case "DF":
				{
					icon = Resource.Drawable.DF;
					break;
				}

			case "DG":
				{
					icon = Resource.Drawable.DG;
					break;
				}

			case "DH":
				{
					icon = Resource.Drawable.DH;
					break;
				}

			case "DI":
				{
					icon = Resource.Drawable.DI;
					break;
				}

			case "DJ":
				{
					icon = Resource.Drawable.DJ;
					break;
				}

			case "DM":
				{
					icon = Resource.Drawable.DM;
					break;
				}

			// B labels come in two runs: this short one from BT to BX, and B2 to BP after the A
			// run. BG, BR, BA, BD and BI appear later.
			case "BT":
				{
					icon = Resource.Drawable.BT;
					break;
				}

			case "BU":
				{
					icon = Resource.Drawable.BU;
					break;
				}

			case "BV":
				{
					icon = Resource.Drawable.BV;
					break;
				}

			case "BW":
				{
					icon = Resource.Drawable.BW;
					break;
				}

			case "BX":
				{
					icon = Resource.Drawable.BX;
					break;
				}

			// A labels are spread out: this run from AE to A9, then AB, AR and AY on their own,
			// and AA, AC, AF, AI, AT and AZ in the ordered run near the end.
			case "AE":
				{
					icon = Resource.Drawable.AE;
					break;
				}

			case "AG":
				{
					icon = Resource.Drawable.AG;
					break;
				}

			case "AH":
				{
					icon = Resource.Drawable.AH;
					break;
				}

			case "AJ":
				{
					icon = Resource.Drawable.AJ;
					break;
				}

			case "AK":
				{
					icon = Resource.Drawable.AK;
					break;
				}

			case "AL":
				{
					icon = Resource.Drawable.AL;
					break;
				}

			case "AM":
				{
					icon = Resource.Drawable.AM;
					break;
				}

			case "AN":
				{
					icon = Resource.Drawable.AN;
					break;
				}

			case "AO":
				{
					icon = Resource.Drawable.AO;
					break;
				}

			case "AP":
				{
					icon = Resource.Drawable.AP;
					break;
				}

			case "AQ":
				{
					icon = Resource.Drawable.AQ;
					break;
				}

			case "AS":
				{
					icon = Resource.Drawable.AS;
					break;
				}

			case "AU":
				{
					icon = Resource.Drawable.AU;
					break;
				}

			case "AV":
				{
					icon = Resource.Drawable.AV;
					break;
				}

			case "AW":
				{
					icon = Resource.Drawable.AW;
					break;
				}

			case "AX":
				{
					icon = Resource.Drawable.AX;
					break;
				}

			// Worked example of digit order: "A5" matches here and returns Resource.Drawable.A5.
			// "5A" is a different string that returns Resource.Drawable.A_5. Swapping the two
			// characters of a code therefore never reaches the same case.
			case "A3":
				{
					icon = Resource.Drawable.A3;
					break;
				}

			case "A5":
				{
					icon = Resource.Drawable.A5;
					break;
				}

			case "A6":
				{
					icon = Resource.Drawable.A6;
					break;
				}

			case "A7":
				{
					icon = Resource.Drawable.A7;
					break;
				}

			case "A8":
				{
					icon = Resource.Drawable.A8;
					break;
				}

			case "A9":
				{
					icon = Resource.Drawable.A9;
					break;
				}

			case "B2":
				{
					icon = Resource.Drawable.B2;
					break;
				}

			case "B5":
				{
					icon = Resource.Drawable.B5;
					break;
				}

			case "B6":
				{
					icon = Resource.Drawable.B6;
					break;
				}

			case "B7":
				{
					icon = Resource.Drawable.B7;
					break;
				}

			case "BC":
				{
					icon = Resource.Drawable.BC;
					break;
				}

			case "BE":
				{
					icon = Resource.Drawable.BE;
					break;
				}

			case "BL":
				{
					icon = Resource.Drawable.BL;
					break;
				}

			case "BO":
				{
					icon = Resource.Drawable.BO;
					break;
				}

			case "BP":
				{
					icon = Resource.Drawable.BP;
					break;
				}

			// C codes: this run goes from CV to CN. CY, CZ and CI follow as single labels, and CA,
			// CO and CX sit in the ordered run at the end.
			case "CV":
				{
					icon = Resource.Drawable.CV;
					break;
				}

			case "CW":
				{
					icon = Resource.Drawable.CW;
					break;
				}

			case "C5":
				{
					icon = Resource.Drawable.C5;
					break;
				}

			case "C7":
				{
					icon = Resource.Drawable.C7;
					break;
				}

			case "C9":
				{
					icon = Resource.Drawable.C9;
					break;
				}

			case "CB":
				{
					icon = Resource.Drawable.CB;
					break;
				}

			case "CC":
				{
					icon = Resource.Drawable.CC;
					break;
				}

			case "CD":
				{
					icon = Resource.Drawable.CD;
					break;
				}

			case "CE":
				{
					icon = Resource.Drawable.CE;
					break;
				}

			case "CF":
				{
					icon = Resource.Drawable.CF;
					break;
				}

			case "CG":
				{
					icon = Resource.Drawable.CG;
					break;
				}

			case "CH":
				{
					icon = Resource.Drawable.CH;
					break;
				}

			case "CK":
				{
					icon = Resource.Drawable.CK;
					break;
				}

			case "CL":
				{
					icon = Resource.Drawable.CL;
					break;
				}

			case "CM":
				{
					icon = Resource.Drawable.CM;
					break;
				}

			case "CN":
				{
					icon = Resource.Drawable.CN;
					break;
				}

			case "D2":
				{
					icon = Resource.Drawable.D2;
					break;
				}

			case "D3":
				{
					icon = Resource.Drawable.D3;
					break;
				}

			case "D6":
				{
					icon = Resource.Drawable.D6;
					break;
				}

			case "D7":
				{
					icon = Resource.Drawable.D7;
					break;
				}

			// Lower-case like "fv", with a lower-case field. Only the exact text "dy" reaches it:
			// "DY" is not a label and falls to the default, even though this case sits among the
			// upper-case D labels.
			case "dy":
				{
					icon = Resource.Drawable.dy;
					break;
				}

			case "DP":
				{
					icon = Resource.Drawable.DP;
					break;
				}

			case "DR":
				{
					icon = Resource.Drawable.DR;
					break;
				}

			case "DT":
				{
					icon = Resource.Drawable.DT;
					break;
				}

			case "DU":
				{
					icon = Resource.Drawable.DU;
					break;
				}

			case "DV":
				{
					icon = Resource.Drawable.DV;
					break;
				}

			case "DX":
				{
					icon = Resource.Drawable.DX;
					break;
				}

			case "DZ":
				{
					icon = Resource.Drawable.DZ;
					break;
				}

			// This F run holds most F codes. FM and FZ appear in the ordered run near the end, and
			// the lower-case "fv" is a separate label because matching is case-sensitive.
			case "FE":
				{
					icon = Resource.Drawable.FE;
					break;
				}

			case "FG":
				{
					icon = Resource.Drawable.FG;
					break;
				}

			case "FI":
				{
					icon = Resource.Drawable.FI;
					break;
				}

			case "FJ":
				{
					icon = Resource.Drawable.FJ;
					break;
				}

			case "FK":
				{
					icon = Resource.Drawable.FK;
					break;
				}

			case "FL":
				{
					icon = Resource.Drawable.FL;
					break;
				}

			case "F5":
				{
					icon = Resource.Drawable.F5;
					break;
				}

			case "F6":
				{
					icon = Resource.Drawable.F6;
					break;
				}

			case "F7":
				{
					icon = Resource.Drawable.F7;
					break;
				}

			case "F9":
				{
					icon = Resource.Drawable.F9;
					break;
				}

			case "FB":
				{
					icon = Resource.Drawable.FB;
					break;
				}

			case "FC":
				{
					icon = Resource.Drawable.FC;
					break;
				}

			case "FD":
				{
					icon = Resource.Drawable.FD;
					break;
				}

			case "FN":
				{
					icon = Resource.Drawable.FN;
					break;
				}

			case "FQ":
				{
					icon = Resource.Drawable.FQ;
					break;
				}

			case "FR":
				{
					icon = Resource.Drawable.FR;
					break;
				}

			case "FS":
				{
					icon = Resource.Drawable.FS;
					break;
				}

			case "FU":
				{
					icon = Resource.Drawable.FU;
					break;
				}

			case "FY":
				{
					icon = Resource.Drawable.FY;
					break;
				}

			case "PH":
				{
					icon = Resource.Drawable.PH;
					break;
				}

			case "PI":
				{
					icon = Resource.Drawable.PI;
					break;
				}

			case "PJ":
				{
					icon = Resource.Drawable.PJ;
					break;
				}

			case "PK":
				{
					icon = Resource.Drawable.PK;
					break;
				}

			case "PM":
				{
					icon = Resource.Drawable.PM;
					break;
				}

			case "PN":
				{
					icon = Resource.Drawable.PN;
					break;
				}

			case "PT":
				{
					icon = Resource.Drawable.PT;
					break;
				}

			// S labels are scattered: this run from SF to SB, then SC, SD and SE after the R
			// labels, and S2, SK, SA and SN as single labels. SG, SQ, SU and SV come near the end.
			case "SF":
				{
					icon = Resource.Drawable.SF;
					break;
				}

			case "SL":
				{
					icon = Resource.Drawable.SL;
					break;
				}

			case "SM":
				{
					icon = Resource.Drawable.SM;
					break;
				}

			case "SR":
				{
					icon = Resource.Drawable.SR;
					break;
				}

			case "SS":
				{
					icon = Resource.Drawable.SS;
					break;
				}

			case "ST":
				{
					icon = Resource.Drawable.ST;
					break;
				}

			case "SW":
				{
					icon = Resource.Drawable.SW;
					break;
				}

			case "SY":
				{
					icon = Resource.Drawable.SY;
					break;
				}

			case "SZ":
				{
					icon = Resource.Drawable.SZ;
					break;
				}

			case "S3":
				{
					icon = Resource.Drawable.S3;
					break;
				}

			case "S4":
				{
					icon = Resource.Drawable.S4;
					break;
				}

			case "S5":
				{
					icon = Resource.Drawable.S5;
					break;
				}

			case "S7":
				{
					icon = Resource.Drawable.S7;
					break;
				}

			case "SB":
				{
					icon = Resource.Drawable.SB;
					break;
				}

			// R codes: this run goes from RW to RV. A second run from R2 to RM follows the Q
			// labels, and RO, RA and RJ appear on their own further down.
			case "RW":
				{
					icon = Resource.Drawable.RW;
					break;
				}

			case "RY":
				{
					icon = Resource.Drawable.RY;
					break;
				}

			case "RZ":
				{
					icon = Resource.Drawable.RZ;
					break;
				}

			case "RP":
				{
					icon = Resource.Drawable.RP;
					break;
				}

			case "RQ":
				{
					icon = Resource.Drawable.RQ;
					break;
				}

			case "RR":
				{
					icon = Resource.Drawable.RR;
					break;
				}

			case "RT":
				{
					icon = Resource.Drawable.RT;
					break;
				}

			case "RU":
				{
					icon = Resource.Drawable.RU;
					break;
				}

			case "RV":
				{
					icon = Resource.Drawable.RV;
					break;
				}

			// Q labels: this run goes from QB to QY, and QF and QR come near the end. "Q3" and
			// "Q5" select Q3 and Q5, while "3Q", "4Q" and "7Q" select the Q_ fields.
			case "QB":
				{
					icon = Resource.Drawable.QB;
					break;
				}

			case "QC":
				{
					icon = Resource.Drawable.QC;
					break;
				}

			case "QE":
				{
					icon = Resource.Drawable.QE;
					break;
				}

			case "QG":
				{
					icon = Resource.Drawable.QG;
					break;
				}

			case "QI":
				{
					icon = Resource.Drawable.QI;
					break;
				}

			case "QJ":
				{
					icon = Resource.Drawable.QJ;
					break;
				}

			case "QK":
				{
					icon = Resource.Drawable.QK;
					break;
				}

			case "QL":
				{
					icon = Resource.Drawable.QL;
					break;
				}

			case "QM":
				{
					icon = Resource.Drawable.QM;
					break;
				}

			case "Q3":
				{
					icon = Resource.Drawable.Q3;
					break;
				}

			case "Q5":
				{
					icon = Resource.Drawable.Q5;
					break;
				}

			case "QA":
				{
					icon = Resource.Drawable.QA;
					break;
				}

			case "QZ":
				{
					icon = Resource.Drawable.QZ;
					break;
				}

			case "QN":
				{
					icon = Resource.Drawable.QN;
					break;
				}

			case "QP":
				{
					icon = Resource.Drawable.QP;
					break;
				}

			case "QS":
				{
					icon = Resource.Drawable.QS;
					break;
				}

			case "QT":
				{
					icon = Resource.Drawable.QT;
					break;
				}

			case "QU":
				{
					icon = Resource.Drawable.QU;
					break;
				}

			case "QV":
				{
					icon = Resource.Drawable.QV;
					break;
				}

			case "QW":
				{
					icon = Resource.Drawable.QW;
					break;
				}

			case "QX":
				{
					icon = Resource.Drawable.QX;
					break;
				}

			case "QY":
				{
					icon = Resource.Drawable.QY;
					break;
				}

			case "R2":
				{
					icon = Resource.Drawable.R2;
					break;
				}

			case "R7":
				{
					icon = Resource.Drawable.R7;
					break;
				}

			case "RB":
				{
					icon = Resource.Drawable.RB;
					break;
				}

			case "RC":
				{
					icon = Resource.Drawable.RC;
					break;
				}

			case "RD":
				{
					icon = Resource.Drawable.RD;
					break;
				}

			case "RE":
				{
					icon = Resource.Drawable.RE;
					break;
				}

			case "RG":
				{
					icon = Resource.Drawable.RG;
					break;
				}

			case "RH":
				{
					icon = Resource.Drawable.RH;
					break;
				}

			case "RI":
				{
					icon = Resource.Drawable.RI;
					break;
				}

			case "RK":
				{
					icon = Resource.Drawable.RK;
					break;
				}

			case "RL":
				{
					icon = Resource.Drawable.RL;
					break;
				}

			case "RM":
				{
					icon = Resource.Drawable.RM;
					break;
				}

			// SC, SD and SE follow the second R run, away from the S run that starts with SF.
			case "SC":
				{
					icon = Resource.Drawable.SC;
					break;
				}

			case "SD":
				{
					icon = Resource.Drawable.SD;
					break;
				}

			case "SE":
				{
					icon = Resource.Drawable.SE;
					break;
				}

			// Every label starting with Z is in this one run. "2Z", "3Z" and "7Z" start with a
			// digit and select Z_2, Z_3 and Z_7.
			case "ZN":
				{
					icon = Resource.Drawable.ZN;
					break;
				}

			case "ZO":
				{
					icon = Resource.Drawable.ZO;
					break;
				}

			case "ZR":
				{
					icon = Resource.Drawable.ZR;
					break;
				}

			case "ZS":
				{
					icon = Resource.Drawable.ZS;
					break;
				}

			case "ZV":
				{
					icon = Resource.Drawable.ZV;
					break;
				}

			case "ZW":
				{
					icon = Resource.Drawable.ZW;
					break;
				}

			case "ZX":
				{
					icon = Resource.Drawable.ZX;
					break;
				}

			case "ZY":
				{
					icon = Resource.Drawable.ZY;
					break;
				}

			case "Z4":
				{
					icon = Resource.Drawable.Z4;
					break;
				}

			case "Z5":
				{
					icon = Resource.Drawable.Z5;
					break;
				}

			case "Z6":
				{
					icon = Resource.Drawable.Z6;
					break;
				}

			case "ZA":
				{
					icon = Resource.Drawable.ZA;
					break;
				}

			case "ZB":
				{
					icon = Resource.Drawable.ZB;
					break;
				}

			case "ZH":
				{
					icon = Resource.Drawable.ZH;
					break;
				}

			case "ZI":
				{
					icon = Resource.Drawable.ZI;
					break;
				}

			case "ZJ":
				{
					icon = Resource.Drawable.ZJ;
					break;
				}

			case "ZK":
				{
					icon = Resource.Drawable.ZK;
					break;
				}

			case "ZL":
				{
					icon = Resource.Drawable.ZL;
					break;
				}

			// U labels come in three runs: this one from UM to UK, U2 to UB after the T labels,
			// and UW, UY and UZ after the V labels. UX, UA and UL stand apart.
			case "UM":
				{
					icon = Resource.Drawable.UM;
					break;
				}

			case "UN":
				{
					icon = Resource.Drawable.UN;
					break;
				}

			case "UO":
				{
					icon = Resource.Drawable.UO;
					break;
				}

			case "UP":
				{
					icon = Resource.Drawable.UP;
					break;
				}

			case "UQ":
				{
					icon = Resource.Drawable.UQ;
					break;
				}

			case "US":
				{
					icon = Resource.Drawable.US;
					break;
				}

			case "UT":
				{
					icon = Resource.Drawable.UT;
					break;
				}

			case "UU":
				{
					icon = Resource.Drawable.UU;
					break;
				}

			case "UV":
				{
					icon = Resource.Drawable.UV;
					break;
				}

			case "UC":
				{
					icon = Resource.Drawable.UC;
					break;
				}

			case "UD":
				{
					icon = Resource.Drawable.UD;
					break;
				}

			case "UE":
				{
					icon = Resource.Drawable.UE;
					break;
				}

			case "UF":
				{
					icon = Resource.Drawable.UF;
					break;
				}

			case "UG":
				{
					icon = Resource.Drawable.UG;
					break;
				}

			case "UH":
				{
					icon = Resource.Drawable.UH;
					break;
				}

			case "UI":
				{
					icon = Resource.Drawable.UI;
					break;
				}

			case "UJ":
				{
					icon = Resource.Drawable.UJ;
					break;
				}

			case "UK":
				{
					icon = Resource.Drawable.UK;
					break;
				}

			// This T run goes from TX to TN. TG and TK appear in the ordered run at the end.
			case "TX":
				{
					icon = Resource.Drawable.TX;
					break;
				}

			case "TY":
				{
					icon = Resource.Drawable.TY;
					break;
				}

			case "TZ":
				{
					icon = Resource.Drawable.TZ;
					break;
				}

			case "TP":
				{
					icon = Resource.Drawable.TP;
					break;
				}

			case "TQ":
				{
					icon = Resource.Drawable.TQ;
					break;
				}

			case "TR":
				{
					icon = Resource.Drawable.TR;
					break;
				}

			case "TS":
				{
					icon = Resource.Drawable.TS;
					break;
				}

			case "TT":
				{
					icon = Resource.Drawable.TT;
					break;
				}

			case "TU":
				{
					icon = Resource.Drawable.TU;
					break;
				}

			case "TV":
				{
					icon = Resource.Drawable.TV;
					break;
				}

			case "TC":
				{
					icon = Resource.Drawable.TC;
					break;
				}

			case "TE":
				{
					icon = Resource.Drawable.TE;
					break;
				}

			case "TF":
				{
					icon = Resource.Drawable.TF;
					break;
				}

			case "TH":
				{
					icon = Resource.Drawable.TH;
					break;
				}

			case "TI":
				{
					icon = Resource.Drawable.TI;
					break;
				}

			case "T3":
				{
					icon = Resource.Drawable.T3;
					break;
				}

			case "T6":
				{
					icon = Resource.Drawable.T6;
					break;
				}

			case "T7":
				{
					icon = Resource.Drawable.T7;
					break;
				}

			case "T9":
				{
					icon = Resource.Drawable.T9;
					break;
				}

			case "TA":
				{
					icon = Resource.Drawable.TA;
					break;
				}

			case "TL":
				{
					icon = Resource.Drawable.TL;
					break;
				}

			case "TM":
				{
					icon = Resource.Drawable.TM;
					break;
				}

			case "TN":
				{
					icon = Resource.Drawable.TN;
					break;
				}

			case "U2":
				{
					icon = Resource.Drawable.U2;
					break;
				}

			case "U4":
				{
					icon = Resource.Drawable.U4;
					break;
				}

			case "U5":
				{
					icon = Resource.Drawable.U5;
					break;
				}

			case "U6":
				{
					icon = Resource.Drawable.U6;
					break;
				}

			case "U8":
				{
					icon = Resource.Drawable.U8;
					break;
				}

			case "UB":
				{
					icon = Resource.Drawable.UB;
					break;
				}

			// V labels run here from VP to VE. VN and VS come later, and the U labels UW, UY and
			// UZ follow directly after this run.
			case "VP":
				{
					icon = Resource.Drawable.VP;
					break;
				}

			case "VR":
				{
					icon = Resource.Drawable.VR;
					break;
				}

			case "VT":
				{
					icon = Resource.Drawable.VT;
					break;
				}

			case "VU":
				{
					icon = Resource.Drawable.VU;
					break;
				}

			case "VW":
				{
					icon = Resource.Drawable.VW;
					break;
				}

			case "VX":
				{
					icon = Resource.Drawable.VX;
					break;
				}

			case "VY":
				{
					icon = Resource.Drawable.VY;
					break;
				}

			case "VZ":
				{
					icon = Resource.Drawable.VZ;
					break;
				}

			case "VF":
				{
					icon = Resource.Drawable.VF;
					break;
				}

			case "VG":
				{
					icon = Resource.Drawable.VG;
					break;
				}

			case "VH":
				{
					icon = Resource.Drawable.VH;
					break;
				}

			case "VJ":
				{
					icon = Resource.Drawable.VJ;
					break;
				}

			case "VK":
				{
					icon = Resource.Drawable.VK;
					break;
				}

			case "VL":
				{
					icon = Resource.Drawable.VL;
					break;
				}

			case "VM":
				{
					icon = Resource.Drawable.VM;
					break;
				}

			case "VO":
				{
					icon = Resource.Drawable.VO;
					break;
				}

			case "V3":
				{
					icon = Resource.Drawable.V3;
					break;
				}

			case "V7":
				{
					icon = Resource.Drawable.V7;
					break;
				}

			case "VA":
				{
					icon = Resource.Drawable.VA;
					break;
				}

			case "VB":
				{
					icon = Resource.Drawable.VB;
					break;
				}

			case "VC":
				{
					icon = Resource.Drawable.VC;
					break;
				}

			case "VE":
				{
					icon = Resource.Drawable.VE;
					break;
				}

			case "UW":
				{
					icon = Resource.Drawable.UW;
					break;
				}

			case "UY":
				{
					icon = Resource.Drawable.UY;
					break;
				}

			case "UZ":
				{
					icon = Resource.Drawable.UZ;
					break;
				}

			// This Y run also contains XW and XY. The remaining X labels form their own run from
			// XJ to X9 further down.
			case "YN":
				{
					icon = Resource.Drawable.YN;
					break;
				}

			case "YO":
				{
					icon = Resource.Drawable.YO;
					break;
				}

			case "YP":
				{
					icon = Resource.Drawable.YP;
					break;
				}

			case "YQ":
				{
					icon = Resource.Drawable.YQ;
					break;
				}

			case "YR":
				{
					icon = Resource.Drawable.YR;
					break;
				}

			case "YS":
				{
					icon = Resource.Drawable.YS;
					break;
				}

			case "YT":
				{
					icon = Resource.Drawable.YT;
					break;
				}

			case "YX":
				{
					icon = Resource.Drawable.YX;
					break;
				}

			case "YV":
				{
					icon = Resource.Drawable.YV;
					break;
				}

			case "YW":
				{
					icon = Resource.Drawable.YW;
					break;
				}

			case "XW":
				{
					icon = Resource.Drawable.XW;
					break;
				}

			case "XY":
				{
					icon = Resource.Drawable.XY;
					break;
				}

			case "Y2":
				{
					icon = Resource.Drawable.Y2;
					break;
				}

			case "YM":
				{
					icon = Resource.Drawable.YM;
					break;
				}

			case "YB":
				{
					icon = Resource.Drawable.YB;
					break;
				}

			case "YC":
				{
					icon = Resource.Drawable.YC;
					break;
				}

			case "YD":
				{
					icon = Resource.Drawable.YD;
					break;
				}

			case "YI":
				{
					icon = Resource.Drawable.YI;
					break;
				}

			case "YK":
				{
					icon = Resource.Drawable.YK;
					break;
				}

			// An identifier cannot begin with a digit, so labels that start with a digit select
			// fields spelled letter, underscore, digit. For example, "0B" selects B_0 and "2C"
			// selects C_2. Any field named here must exist in Resource.Drawable, or the build
			// fails.
			case "0B":
				{
					icon = Resource.Drawable.B_0;
					break;
				}

			case "2B":
				{
					icon = Resource.Drawable.B_2;
					break;
				}

			case "2C":
				{
					icon = Resource.Drawable.C_2;
					break;
				}

			case "2E":
				{
					icon = Resource.Drawable.E_2;
					break;
				}

			case "2F":
				{
					icon = Resource.Drawable.F_2;
					break;
				}

			case "2K":
				{
					icon = Resource.Drawable.K_2;
					break;
				}

			case "2L":
				{
					icon = Resource.Drawable.L_2;
					break;
				}

			case "2M":
				{
					icon = Resource.Drawable.M_2;
					break;
				}

			case "2N":
				{
					icon = Resource.Drawable.N_2;
					break;
				}

			case "2P":
				{
					icon = Resource.Drawable.P_2;
					break;
				}

			case "2R":
				{
					icon = Resource.Drawable.R_2;
					break;
				}

			case "2S":
				{
					icon = Resource.Drawable.S_2;
					break;
				}

			case "2T":
				{
					icon = Resource.Drawable.T_2;
					break;
				}

			case "2W":
				{
					icon = Resource.Drawable.W_2;
					break;
				}

			case "2Z":
				{
					icon = Resource.Drawable.Z_2;
					break;
				}

			// These 3 labels stop at 3R. 3T, 3U, 3W and 3Z come later in their own run, so a code
			// starting with 3 may be in either place.
			case "3B":
				{
					icon = Resource.Drawable.B_3;
					break;
				}

			case "3C":
				{
					icon = Resource.Drawable.C_3;
					break;
				}

			case "3D":
				{
					icon = Resource.Drawable.D_3;
					break;
				}

			case "3F":
				{
					icon = Resource.Drawable.F_3;
					break;
				}

			case "3G":
				{
					icon = Resource.Drawable.G_3;
					break;
				}

			case "3H":
				{
					icon = Resource.Drawable.H_3;
					break;
				}

			case "3K":
				{
					icon = Resource.Drawable.K_3;
					break;
				}

			case "3M":
				{
					icon = Resource.Drawable.M_3;
					break;
				}

			case "3N":
				{
					icon = Resource.Drawable.N_3;
					break;
				}

			case "3Q":
				{
					icon = Resource.Drawable.Q_3;
					break;
				}

			case "3R":
				{
					icon = Resource.Drawable.R_3;
					break;
				}

			case "4C":
				{
					icon = Resource.Drawable.C_4;
					break;
				}

			case "4D":
				{
					icon = Resource.Drawable.D_4;
					break;
				}

			case "4E":
				{
					icon = Resource.Drawable.E_4;
					break;
				}

			case "4F":
				{
					icon = Resource.Drawable.F_4;
					break;
				}

			case "4G":
				{
					icon = Resource.Drawable.G_4;
					break;
				}

			case "4H":
				{
					icon = Resource.Drawable.H_4;
					break;
				}

			case "4J":
				{
					icon = Resource.Drawable.J_4;
					break;
				}

			case "4K":
				{
					icon = Resource.Drawable.K_4;
					break;
				}

			case "4M":
				{
					icon = Resource.Drawable.M_4;
					break;
				}

			case "4N":
				{
					icon = Resource.Drawable.N_4;
					break;
				}

			case "4P":
				{
					icon = Resource.Drawable.P_4;
					break;
				}

			case "4Q":
				{
					icon = Resource.Drawable.Q_4;
					break;
				}

			case "4R":
				{
					icon = Resource.Drawable.R_4;
					break;
				}

			case "4S":
				{
					icon = Resource.Drawable.S_4;
					break;
				}

			case "4U":
				{
					icon = Resource.Drawable.U_4;
					break;
				}

			case "4V":
				{
					icon = Resource.Drawable.V_4;
					break;
				}

			case "4W":
				{
					icon = Resource.Drawable.W_4;
					break;
				}

			case "5A":
				{
					icon = Resource.Drawable.A_5;
					break;
				}

			case "5B":
				{
					icon = Resource.Drawable.B_5;
					break;
				}

			case "5D":
				{
					icon = Resource.Drawable.D_5;
					break;
				}

			case "5E":
				{
					icon = Resource.Drawable.E_5;
					break;
				}

			case "5H":
				{
					icon = Resource.Drawable.H_5;
					break;
				}

			case "5J":
				{
					icon = Resource.Drawable.J_5;
					break;
				}

			case "5K":
				{
					icon = Resource.Drawable.K_5;
					break;
				}

			case "5L":
				{
					icon = Resource.Drawable.L_5;
					break;
				}

			case "5N":
				{
					icon = Resource.Drawable.N_5;
					break;
				}

			case "5P":
				{
					icon = Resource.Drawable.P_5;
					break;
				}

			case "5T":
				{
					icon = Resource.Drawable.T_5;
					break;
				}

			case "5V":
				{
					icon = Resource.Drawable.V_5;
					break;
				}

			case "5W":
				{
					icon = Resource.Drawable.W_5;
					break;
				}

			case "6A":
				{
					icon = Resource.Drawable.A_6;
					break;
				}

			case "6C":
				{
					icon = Resource.Drawable.C_6;
					break;
				}

			case "6E":
				{
					icon = Resource.Drawable.E_6;
					break;
				}

			case "6G":
				{
					icon = Resource.Drawable.G_6;
					break;
				}

			case "6H":
				{
					icon = Resource.Drawable.H_6;
					break;
				}

			case "6K":
				{
					icon = Resource.Drawable.K_6;
					break;
				}

			case "6L":
				{
					icon = Resource.Drawable.L_6;
					break;
				}

			case "6S":
				{
					icon = Resource.Drawable.S_6;
					break;
				}

			case "6T":
				{
					icon = Resource.Drawable.T_6;
					break;
				}

			case "6U":
				{
					icon = Resource.Drawable.U_6;
					break;
				}

			case "6W":
				{
					icon = Resource.Drawable.W_6;
					break;
				}

			// 7B to 7N are here, and 7Q to 7Z are placed after the 9 labels. Both runs use the
			// same letter-underscore-digit field names, for example "7B" selects B_7.
			case "7B":
				{
					icon = Resource.Drawable.B_7;
					break;
				}

			case "7D":
				{
					icon = Resource.Drawable.D_7;
					break;
				}

			case "7E":
				{
					icon = Resource.Drawable.E_7;
					break;
				}

			case "7F":
				{
					icon = Resource.Drawable.F_7;
					break;
				}

			case "7G":
				{
					icon = Resource.Drawable.G_7;
					break;
				}

			case "7H":
				{
					icon = Resource.Drawable.H_7;
					break;
				}

			case "7I":
				{
					icon = Resource.Drawable.I_7;
					break;
				}

			case "7J":
				{
					icon = Resource.Drawable.J_7;
					break;
				}

			case "7K":
				{
					icon = Resource.Drawable.K_7;
					break;
				}

			case "7L":
				{
					icon = Resource.Drawable.L_7;
					break;
				}

			case "7M":
				{
					icon = Resource.Drawable.M_7;
					break;
				}

			case "7N":
				{
					icon = Resource.Drawable.N_7;
					break;
				}

			case "8A":
				{
					icon = Resource.Drawable.A_8;
					break;
				}

			case "8E":
				{
					icon = Resource.Drawable.E_8;
					break;
				}

			case "8F":
				{
					icon = Resource.Drawable.F_8;
					break;
				}

			case "8G":
				{
					icon = Resource.Drawable.G_8;
					break;
				}

			case "8H":
				{
					icon = Resource.Drawable.H_8;
					break;
				}

			case "8J":
				{
					icon = Resource.Drawable.J_8;
					break;
				}

			case "8M":
				{
					icon = Resource.Drawable.M_8;
					break;
				}

			case "8N":
				{
					icon = Resource.Drawable.N_8;
					break;
				}

			case "8O":
				{
					icon = Resource.Drawable.O_8;
					break;
				}

			case "8P":
				{
					icon = Resource.Drawable.P_8;
					break;
				}

			case "8T":
				{
					icon = Resource.Drawable.T_8;
					break;
				}

			case "8U":
				{
					icon = Resource.Drawable.U_8;
					break;
				}

			// The 9 run uses the same pattern: "9A" selects A_9. "9W" is not in this run; it
			// appears near the end with a field named differently.
			case "9A":
				{
					icon = Resource.Drawable.A_9;
					break;
				}

			case "9B":
				{
					icon = Resource.Drawable.B_9;
					break;
				}

			case "9C":
				{
					icon = Resource.Drawable.C_9;
					break;
				}

			case "9E":
				{
					icon = Resource.Drawable.E_9;
					break;
				}

			case "9F":
				{
					icon = Resource.Drawable.F_9;
					break;
				}

			case "9H":
				{
					icon = Resource.Drawable.H_9;
					break;
				}

			case "9J":
				{
					icon = Resource.Drawable.J_9;
					break;
				}

			case "9L":
				{
					icon = Resource.Drawable.L_9;
					break;
				}

			case "9K":
				{
					icon = Resource.Drawable.K_9;
					break;
				}

			case "9M":
				{
					icon = Resource.Drawable.M_9;
					break;
				}

			case "9N":
				{
					icon = Resource.Drawable.N_9;
					break;
				}

			case "9P":
				{
					icon = Resource.Drawable.P_9;
					break;
				}

			case "9T":
				{
					icon = Resource.Drawable.T_9;
					break;
				}

			case "9U":
				{
					icon = Resource.Drawable.U_9;
					break;
				}

			case "9V":
				{
					icon = Resource.Drawable.V_9;
					break;
				}

			// Placed after the 9 labels, apart from 7B to 7N. Trace: "7Q" matches here and returns
			// Resource.Drawable.Q_7.
			case "7Q":
				{
					icon = Resource.Drawable.Q_7;
					break;
				}

			case "7R":
				{
					icon = Resource.Drawable.R_7;
					break;
				}

			case "7S":
				{
					icon = Resource.Drawable.S_7;
					break;
				}

			case "7T":
				{
					icon = Resource.Drawable.T_7;
					break;
				}

			case "7W":
				{
					icon = Resource.Drawable.W_7;
					break;
				}

			case "7Z":
				{
					icon = Resource.Drawable.Z_7;
					break;
				}

			// The w is lower-case, so only "9w" matches here, and it returns W_9. Upper-case "9W"
			// is a separate label further down that returns W9. The two spellings therefore give
			// different Resource.Drawable fields.
			case "9w":
				{
					icon = Resource.Drawable.W_9;
					break;
				}

			// 3T to 3Z are kept apart from 3B to 3R. "3T" selects T_3, while "T3" selects the
			// separate field T3.
			case "3T":
				{
					icon = Resource.Drawable.T_3;
					break;
				}

			case "3U":
				{
					icon = Resource.Drawable.U_3;
					break;
				}

			case "3W":
				{
					icon = Resource.Drawable.W_3;
					break;
				}

			case "3Z":
				{
					icon = Resource.Drawable.Z_3;
					break;
				}

			// X codes: this run goes from XJ to X9, and XW and XY are placed inside the Y run.
			// "X3" and "X9" keep their spelling as field names.
			case "XJ":
				{
					icon = Resource.Drawable.XJ;
					break;
				}

			case "XK":
				{
					icon = Resource.Drawable.XK;
					break;
				}

			case "XL":
				{
					icon = Resource.Drawable.XL;
					break;
				}

			case "XM":
				{
					icon = Resource.Drawable.XM;
					break;
				}

			case "XN":
				{
					icon = Resource.Drawable.XN;
					break;
				}

			case "XQ":
				{
					icon = Resource.Drawable.XQ;
					break;
				}

			case "XR":
				{
					icon = Resource.Drawable.XR;
					break;
				}

			case "XT":
				{
					icon = Resource.Drawable.XT;
					break;
				}

			case "XO":
				{
					icon = Resource.Drawable.XO;
					break;
				}

			case "X3":
				{
					icon = Resource.Drawable.X3;
					break;
				}

			case "X9":
				{
					icon = Resource.Drawable.X9;
					break;
				}

			// This W run holds most W-first labels, including W5 and W6 with their own spelling.
			// WY is in the ordered run at the end, and the digit-first labels ending in W select
			// the W_ fields.
			case "WQ":
				{
					icon = Resource.Drawable.WQ;
					break;
				}

			case "WR":
				{
					icon = Resource.Drawable.WR;
					break;
				}

			case "WS":
				{
					icon = Resource.Drawable.WS;
					break;
				}

			case "WT":
				{
					icon = Resource.Drawable.WT;
					break;
				}

			case "WV":
				{
					icon = Resource.Drawable.WV;
					break;
				}

			case "WZ":
				{
					icon = Resource.Drawable.WZ;
					break;
				}

			case "W5":
				{
					icon = Resource.Drawable.W5;
					break;
				}

			case "W6":
				{
					icon = Resource.Drawable.W6;
					break;
				}

			case "WA":
				{
					icon = Resource.Drawable.WA;
					break;
				}

			case "WB":
				{
					icon = Resource.Drawable.WB;
					break;
				}

			case "WC":
				{
					icon = Resource.Drawable.WC;
					break;
				}

			case "WD":
				{
					icon = Resource.Drawable.WD;
					break;
				}

			case "WE":
				{
					icon = Resource.Drawable.WE;
					break;
				}

			case "WF":
				{
					icon = Resource.Drawable.WF;
					break;
				}

			case "WH":
				{
					icon = Resource.Drawable.WH;
					break;
				}

			case "WJ":
				{
					icon = Resource.Drawable.WJ;
					break;
				}

			case "WK":
				{
					icon = Resource.Drawable.WK;
					break;
				}

			case "WL":
				{
					icon = Resource.Drawable.WL;
					break;
				}

			case "WM":
				{
					icon = Resource.Drawable.WM;
					break;
				}

			case "WN":
				{
					icon = Resource.Drawable.WN;
					break;
				}

			case "WP":
				{
					icon = Resource.Drawable.WP;
					break;
				}

			// From here on, labels are not grouped by first character. Single codes from many
			// groups follow one another until the ordered run that starts with AA, so finding a
			// code means searching the whole switch.
			case "VN":
				{
					icon = Resource.Drawable.VN;
					break;
				}

			case "IR":
				{
					icon = Resource.Drawable.IR;
					break;
				}

			case "NZ":
				{
					icon = Resource.Drawable.NZ;
					break;
				}

			case "UX":
				{
					icon = Resource.Drawable.UX;
					break;
				}

			case "RO":
				{
					icon = Resource.Drawable.RO;
					break;
				}

			case "CY":
				{
					icon = Resource.Drawable.CY;
					break;
				}

			case "AB":
				{
					icon = Resource.Drawable.AB;
					break;
				}

			case "MI":
				{
					icon = Resource.Drawable.MI;
					break;
				}

			case "PS":
				{
					icon = Resource.Drawable.PS;
					break;
				}

			case "EI":
				{
					icon = Resource.Drawable.EI;
					break;
				}

			case "SK":
				{
					icon = Resource.Drawable.SK;
					break;
				}

			case "LO":
				{
					icon = Resource.Drawable.LO;
					break;
				}

			case "OU":
				{
					icon = Resource.Drawable.OU;
					break;
				}

			// The label is upper-case "S2", but the field is lower-case s2. C# identifiers are
			// case-sensitive, so Resource.Drawable.S2 would be a different member. The label
			// decides which input matches; the field decides which value comes back.
			case "S2":
				{
					icon = Resource.Drawable.s2;
					break;
				}

			case "OK":
				{
					icon = Resource.Drawable.OK;
					break;
				}

			case "AR":
				{
					icon = Resource.Drawable.AR;
					break;
				}

			case "LY":
				{
					icon = Resource.Drawable.LY;
					break;
				}

			case "KQ":
				{
					icon = Resource.Drawable.KQ;
					break;
				}

			case "IB":
				{
					icon = Resource.Drawable.IB;
					break;
				}

			case "RA":
				{
					icon = Resource.Drawable.RA;
					break;
				}

			case "SA":
				{
					icon = Resource.Drawable.SA;
					break;
				}

			case "GA":
				{
					icon = Resource.Drawable.GA;
					break;
				}

			case "PG":
				{
					icon = Resource.Drawable.PG;
					break;
				}

			case "AY":
				{
					icon = Resource.Drawable.AY;
					break;
				}

			case "BG":
				{
					icon = Resource.Drawable.BG;
					break;
				}

			case "MK":
				{
					icon = Resource.Drawable.MK;
					break;
				}

			case "RJ":
				{
					icon = Resource.Drawable.RJ;
					break;
				}

			case "SN":
				{
					icon = Resource.Drawable.SN;
					break;
				}

			case "PR":
				{
					icon = Resource.Drawable.PR;
					break;
				}

			case "CZ":
				{
					icon = Resource.Drawable.CZ;
					break;
				}

			case "CI":
				{
					icon = Resource.Drawable.CI;
					break;
				}

			case "BR":
				{
					icon = Resource.Drawable.BR;
					break;
				}

			case "KE":
				{
					icon = Resource.Drawable.KE;
					break;
				}

			case "NH":
				{
					icon = Resource.Drawable.NH;
					break;
				}

			// Upper-case "9W" returns W9, with no underscore, while "2W" returns W_2 and "9w"
			// returns W_9. Field names cannot be worked out from the label alone, so check the
			// exact member in Resource.Drawable before adding or changing a case.
			case "9W":
				{
					icon = Resource.Drawable.W9;
					break;
				}

			// From AA to WY the labels are in ordinal order, with digits before letters: G8 and G9
			// come before GF, and MU comes before MULTI.
			case "AA":
				{
					icon = Resource.Drawable.AA;
					break;
				}

			case "AC":
				{
					icon = Resource.Drawable.AC;
					break;
				}

			case "AF":
				{
					icon = Resource.Drawable.AF;
					break;
				}

			case "AI":
				{
					icon = Resource.Drawable.AI;
					break;
				}

			case "AT":
				{
					icon = Resource.Drawable.AT;
					break;
				}

			case "AZ":
				{
					icon = Resource.Drawable.AZ;
					break;
				}

			case "BA":
				{
					icon = Resource.Drawable.BA;
					break;
				}

			case "BD":
				{
					icon = Resource.Drawable.BD;
					break;
				}

			case "BI":
				{
					icon = Resource.Drawable.BI;
					break;
				}

			case "CA":
				{
					icon = Resource.Drawable.CA;
					break;
				}

			case "CO":
				{
					icon = Resource.Drawable.CO;
					break;
				}

			case "CX":
				{
					icon = Resource.Drawable.CX;
					break;
				}

			case "DL":
				{
					icon = Resource.Drawable.DL;
					break;
				}

			case "DN":
				{
					icon = Resource.Drawable.DN;
					break;
				}

			case "EK":
				{
					icon = Resource.Drawable.EK;
					break;
				}

			case "ET":
				{
					icon = Resource.Drawable.ET;
					break;
				}

			case "EY":
				{
					icon = Resource.Drawable.EY;
					break;
				}

			case "FM":
				{
					icon = Resource.Drawable.FM;
					break;
				}

			case "FZ":
				{
					icon = Resource.Drawable.FZ;
					break;
				}

			case "G8":
				{
					icon = Resource.Drawable.G8;
					break;
				}

			case "G9":
				{
					icon = Resource.Drawable.G9;
					break;
				}

			case "GF":
				{
					icon = Resource.Drawable.GF;
					break;
				}

			case "IC":
				{
					icon = Resource.Drawable.IC;
					break;
				}

			case "IT":
				{
					icon = Resource.Drawable.IT;
					break;
				}

			case "JL":
				{
					icon = Resource.Drawable.JL;
					break;
				}

			case "KA":
				{
					icon = Resource.Drawable.KA;
					break;
				}

			case "KL":
				{
					icon = Resource.Drawable.KL;
					break;
				}

			case "KU":
				{
					icon = Resource.Drawable.KU;
					break;
				}

			case "LH":
				{
					icon = Resource.Drawable.LH;
					break;
				}

			case "LX":
				{
					icon = Resource.Drawable.LX;
					break;
				}

			case "ME":
				{
					icon = Resource.Drawable.ME;
					break;
				}

			case "MH":
				{
					icon = Resource.Drawable.MH;
					break;
				}

			case "MS":
				{
					icon = Resource.Drawable.MS;
					break;
				}

			case "MU":
				{
					icon = Resource.Drawable.MU;
					break;
				}

			// A five-character label. The argument's length is never checked, so any string, short
			// or long, can match as long as it equals a label exactly.
			case "MULTI":
				{
					icon = Resource.Drawable.MULTI;
					break;
				}

			case "NW":
				{
					icon = Resource.Drawable.NW;
					break;
				}

			case "OS":
				{
					icon = Resource.Drawable.OS;
					break;
				}

			case "OZ":
				{
					icon = Resource.Drawable.OZ;
					break;
				}

			case "QF":
				{
					icon = Resource.Drawable.QF;
					break;
				}

			case "QR":
				{
					icon = Resource.Drawable.QR;
					break;
				}

			case "SG":
				{
					icon = Resource.Drawable.SG;
					break;
				}

			case "SQ":
				{
					icon = Resource.Drawable.SQ;
					break;
				}

			case "SU":
				{
					icon = Resource.Drawable.SU;
					break;
				}

			case "SV":
				{
					icon = Resource.Drawable.SV;
					break;
				}

			case "TG":
				{
					icon = Resource.Drawable.TG;
					break;
				}

			case "TK":
				{
					icon = Resource.Drawable.TK;
					break;
				}

			case "UA":
				{
					icon = Resource.Drawable.UA;
					break;
				}

			case "UL":
				{
					icon = Resource.Drawable.UL;
					break;
				}

			case "VS":
				{
					icon = Resource.Drawable.VS;
					break;
				}

			case "WY":
				{
					icon = Resource.Drawable.WY;
					break;
				}

			// Reached by everything that matches no label: null, the empty string, padded text
			// such as " AA", a different case such as "aa", and unknown codes. A switch on a null
			// string does not throw; it simply finds no case label and lands here.
			default:
				{
					// Without this default, an unmatched argument would leave icon at its initial
					// 0, and callers would get 0 instead of a Resource.Drawable field.
					icon = Resource.Drawable.nologo;
					break;
				}
			}

			// The only exit from the method. Each branch sets icon and breaks out of the switch to
			// this point.
			return icon;
		}
	}
}
