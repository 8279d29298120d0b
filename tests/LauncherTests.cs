/*
 * Launches the app against the test server and checks that the main menu rows follow the agency
 * settings the server returns, first as sent and then with the weather tool switched off through
 * the booking service's Adjust hook. A second test opens one menu row and checks which screen ends
 * on top.
 */
using System.Linq;
using AppServer;
using selteDor.App_Code;
using Xunit;

public class LauncherTests
{
    [Fact]
    public void MenuShowsTheRowsTheAgencySettingsAllow()
    {
        var phone = App.Launch();
        Assert.Equal("+445550100200", GlobalVariables.AgencyMobile);
        Assert.True(GlobalVariables.ots.IsPaymentGetewayOn);
        Assert.Equal(new[] { "Flights", "Hotels", "My Trip", "Check My Trip", "Flight Tracker", "Weather", "Destination Guide", "Feedback", "Help" },
            GlobalVariables.mainList.Select(i => i.itemName));
        Assert.Contains("Destination Guide", phone.Screen());

        // Adjust is cleared in finally, so later launches get the unchanged settings even if this
        // launch fails.
        App.Server.Get<BookingService>().Adjust = s => s.IsWeatherToolAllow = false;
        try { App.Launch(); }
        finally { App.Server.Get<BookingService>().Adjust = null; }
        Assert.DoesNotContain("Weather", GlobalVariables.mainList.Select(i => i.itemName));
        Assert.Null(Android.App.Phone.Current.LastCrash);
    }

    [Fact]
    public void EachMenuRowStartsItsScreen()
    {
        var phone = App.Open("Feedback");
        Assert.Equal("Feedback", phone.Top.GetType().Name);
    }
}
