/*
 * Holds three settings, orginDisable, datedays and prefAirline, as plain properties over protected
 * fields that subclasses can also reach directly.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using selteDor.App_Code;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using System.Net.Sockets;
using selteDor.LorraLor;

namespace selteDor.Activities
{
	public class MobileSettings
	{
		protected bool orginDisable;
		protected int datedays;
		protected string[] prefAirline;

		public MobileSettings()
		{
		}

		
	
		public bool OrginDisable
		{
			get { return orginDisable; }
			set { orginDisable = value; }
		}



		public int Datedays
		{
			get { return datedays; }
			set { datedays = value; }
		}



		public string[] PrefAirline
		{
			// The array is handed out and stored by reference, so changing its elements through
			// either side changes what the other sees.
			get { return prefAirline; }
			set { prefAirline = value; }
		}



	}
}
