using System;
using System.Collections;
using System.Linq;
using selteDor.App_Code;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Java.Lang;

namespace selteDor.Activities.Flight
{
    class MyJavaScriptInterface : Java.Lang.Object
    {
        [Export]
        public void processHTML(string html)
        {

            string[] split = { "\">" };
            // Five empty parts are added, so a receipt of fewer than six parts reads the missing
            // ones as empty.
            string[] one = html.Split(split, StringSplitOptions.None).Concat(new[] { "", "", "", "", "" }).ToArray();
            Hashtable test = new Hashtable();
            test.Add("decision", ValueOf(one[0]));
            test.Add("paymentID", ValueOf(one[1]));
            test.Add("abc", ValueOf(one[2]));
            test.Add("paymentMsg", ValueOf(one[3]));
            test.Add("pqr", ValueOf(one[4]));
            test.Add("xyz", ValueOf(one[5]));

            if (one[0].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["decision"];
            }
            else if (one[1].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["paymentID"];
            }
            else if (one[2].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["abc"];
            }
            else if (one[3].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["paymentMsg"];
            }
            else if (one[4].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["pqr"];
            }
            else if (one[5].Contains("decision"))
            {
                GlobalVariables.Dec = (string)test["xyz"];
            }

            if (one[1].Contains("req_reference_number"))
            {
                GlobalVariables.paymentID = (string)test["paymentID"];
            }
            else if (one[0].Contains("req_reference_number"))
            {
                GlobalVariables.paymentID = (string)test["decision"];
            }
            GlobalVariables.paymentMsg = (string)test["paymentMsg"];
        }

        /// <summary>
        /// The text after the part's value=" attribute, or an empty string when it has none.
        /// </summary>
        private static string ValueOf(string part)
        {
            int at = part.IndexOf("value");
            return at < 0 ? "" : part.Substring(System.Math.Min(at + 7, part.Length));
        }
    }
}
