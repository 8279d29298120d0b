// Stand-in of the phone and of a person's touch: loads the app (selteDor.dll), starts its launcher activity,
// prints the screen as text, then runs one device command per line from standard input (tap ID, type ID TEXT,
// pick ID N, check ID, date YYYY-MM-DD, button TEXT, tab N, back, screen, quit), printing the screen after each.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using Android.App;

namespace Device
{
    static class Program
    {
        static int Main()
        {
            string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
            if (!string.IsNullOrEmpty(proxy)) WebRequest.DefaultWebProxy = new WebProxy(proxy);
            var app = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "selteDor.dll"));
            Phone phone;
            try { phone = Phone.Start(app); }
            catch (Exception e) { Console.WriteLine("the app did not start: " + e); return 1; }
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "quit") break;
                if (line.Length == 0 || line.StartsWith("#")) continue;
                Console.WriteLine("$ " + line);
                try { phone.Run(line); }
                catch (TimeoutException e) { Console.WriteLine("> " + e.Message); }
                Console.WriteLine(phone.Screen());
            }
            phone.Stop();
            return 0;
        }
    }
}
