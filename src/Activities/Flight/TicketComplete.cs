/*
 * Declares an Android activity that keeps a PaymentProcess field and defines only an empty
 * parameterless constructor, adding no behaviour of its own.
 */
using Android.App;
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Webkit;
using Android.Text;
using Java.Lang;
using Android.Database;
using Mono.Data.Sqlite;
using Android.Views;
using Android.Views.InputMethods;
using Android.Graphics;

namespace selteDor.Activities.Flight
{
	class TicketComplete:Activity
	{	
		PaymentProcess pr;
		public TicketComplete ()
		{
		}
	}
}
