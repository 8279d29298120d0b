/*
 * Reads a payment result page's HTML and stores its decision, reference number and message in
 * shared GlobalVariables fields. processHTML cuts the markup into pieces and ValueOf turns the
 * first six pieces into values. Because the pieces may come in any order, each key is looked for
 * in the raw pieces before its value is taken.
 */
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

            // Cutting at "> leaves each tag's text, including its value, in one piece. Pieces
            // after the sixth are ignored, and html must not be null or Split throws.
            string[] split = { "\">" };
            // Five empty parts are added, so a receipt of fewer than six parts reads the missing
            // ones as empty.
            string[] parts = html.Split(split, StringSplitOptions.None).Concat(new[] { "", "", "", "", "" }).ToArray();
            Hashtable fields = new Hashtable();
            fields.Add("decision", ValueOf(parts[0]));
            fields.Add("paymentID", ValueOf(parts[1]));
            fields.Add("abc", ValueOf(parts[2]));
            fields.Add("paymentMsg", ValueOf(parts[3]));
            fields.Add("pqr", ValueOf(parts[4]));
            fields.Add("xyz", ValueOf(parts[5]));

            // Each key is matched against the raw piece, not against the extracted value. When no
            // piece mentions decision, paymentDecision keeps whatever it held before.
            if (parts[0].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["decision"];
            }
            else if (parts[1].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["paymentID"];
            }
            else if (parts[2].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["abc"];
            }
            else if (parts[3].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["paymentMsg"];
            }
            else if (parts[4].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["pqr"];
            }
            else if (parts[5].Contains("decision"))
            {
                GlobalVariables.paymentDecision = (string)fields["xyz"];
            }

            if (parts[1].Contains("req_reference_number"))
            {
                GlobalVariables.paymentID = (string)fields["paymentID"];
            }
            else if (parts[0].Contains("req_reference_number"))
            {
                GlobalVariables.paymentID = (string)fields["decision"];
            }
            // The message is always read from the fourth piece, even when that piece is empty
            // padding.
            GlobalVariables.paymentMsg = (string)fields["paymentMsg"];
        }

        /// <summary>
        /// The text after the part's value=" attribute, or an empty string when it has none.
        /// </summary>
        private static string ValueOf(string part)
        {
            int at = part.IndexOf("value");
            // Seven skips value=". For name="decision" value="ACCEPT, at is 16 and the text from
            // index 23 is ACCEPT. Min keeps the start inside the string when value sits at its
            // very end.
            return at < 0 ? "" : part.Substring(System.Math.Min(at + 7, part.Length));
        }
    }
}
