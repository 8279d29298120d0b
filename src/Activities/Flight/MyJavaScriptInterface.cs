using System;
using System.Collections;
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
            string[] one = html.Split(split, StringSplitOptions.None);
            Hashtable test = new Hashtable();
            test.Add("decision", one[0].Substring(one[0].IndexOf("value") + 7));
            test.Add("paymentID", one[1].Substring(one[1].IndexOf("value") + 7));
            test.Add("abc", one[2].Substring(one[2].IndexOf("value") + 7));
            test.Add("paymentMsg", one[3].Substring(one[3].IndexOf("value") + 7));
            test.Add("pqr", one[4].Substring(one[4].IndexOf("value") + 7));
            test.Add("xyz", one[5].Substring(one[5].IndexOf("value") + 7));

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
    }
}
