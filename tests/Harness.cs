// Test harness: the server stand-in in-process on a free port, reached through the default proxy as the
// device reaches it, and a fresh phone started at the app's launcher.
using System.Net;
using System.Net.Sockets;
using Android.App;
using AppServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class App
{
    static Server server;

    public static Server Server
    {
        get
        {
            if (server == null)
            {
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int port = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                server = Server.Start(port);
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            }
            return server;
        }
    }

    /// <summary>Starts the app at its launcher on a new phone, once the server is up.</summary>
    public static Phone Launch()
    {
        Phone.Current?.Stop();
        var s = Server;
        return Phone.Start(typeof(selteDor.Resource).Assembly);
    }

    /// <summary>Launches the app and taps the main menu row with that label.</summary>
    public static Phone Open(string row)
    {
        var phone = Launch();
        int n = phone.OnUi(() => selteDor.App_Code.GlobalVariables.mainList.FindIndex(i => i.itemName == row));
        Assert.True(n >= 0, "no menu row " + row);
        phone.Run("pick MainPageItem " + n);
        return phone;
    }

    public static string Text(Phone phone, string id) => ((Android.Widget.TextView)phone.Find(id)).Text;

    /// <summary>Runs the step with the servers out of reach, as when the network drops: the proxy points at a closed port.</summary>
    public static void Offline(Phone phone, System.Action step)
    {
        var proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
        try { step(); phone.WaitIdle(); }
        finally { WebRequest.DefaultWebProxy = proxy; }
    }

    public static void Offline(Phone phone, string command) => Offline(phone, () => phone.Run(command));

    /// <summary>Opens a date picker and sets its date.</summary>
    public static void Date(Phone phone, string picker, System.DateTime day)
    {
        phone.Run("tap " + picker);
        phone.Run("date " + day.ToString("yyyy-MM-dd"));
    }
}
