using System.IO;
using System.Linq;
using Xunit;

public class CustomerCareTests
{
    /// <summary>
    /// Fails here, not in some later step, when opening "Help" lands on another activity, so each
    /// caller starts on a known page.
    /// </summary>
    static Android.App.Phone Help() { var p = App.Open("Help"); Assert.Equal("Help", p.Top.GetType().Name); return p; }

    [Fact]
    public void HelpListsItsRowsAndItsBackButtonReturnsToTheMenu()
    {
        var phone = Help();
        var screen = phone.Screen();
        foreach (var row in new[] { "About Us", "Call Us", "Email Us", "FAQ", "@about_icon", "@call", "@email", "@FAQ" })
            Assert.Contains(row, screen);
        phone.Run("tap imgReservationBack");
        Assert.Equal("TravelForceLiveMainPage", phone.Top.GetType().Name);
    }

    [Fact]
    public void AboutUsShowsTheAgencySettings()
    {
        var phone = Help();
        phone.Run("pick helpListView 0");
        // These texts must match the agency settings the server serves; the same number reappears
        // in the Call Us intent below.
        Assert.StartsWith("CyvoVel Travel books", ((Android.Widget.TextView)phone.Find("txtAboutUs")).Text);
        Assert.Equal("bookings@agency.example", ((Android.Widget.TextView)phone.Find("email")).Text);
        Assert.Equal("+445550100200", ((Android.Widget.TextView)phone.Find("mobile")).Text);
        // On About Us, imgProfile leads back to Help and not to the main menu.
        phone.Run("tap imgProfile");
        Assert.Equal("Help", phone.Top.GetType().Name);
    }

    [Fact]
    public void CallUsHandsTheAgencyNumberToThePhoneAndCancelCallsNobody()
    {
        var phone = Help();
        phone.Run("pick helpListView 1");
        // Cancel must start nothing; the second pick then confirms with Call, and Single() fails
        // on zero intents as well as on more than one.
        phone.Run("button Cancel");
        Assert.Empty(phone.OutsideIntents);
        phone.Run("pick helpListView 1");
        phone.Run("button Call");
        var call = phone.OutsideIntents.Single();
        Assert.Equal("tel:+445550100200", call.Data.ToString());
    }

    [Fact]
    public void EmailUsSendsToTheAgencyThroughAChooser()
    {
        var phone = Help();
        phone.Run("pick helpListView 2");
        Assert.Contains("EMAIL=[bookings@agency.example]", phone.Screen());
        Assert.Contains("Send mail...", phone.Screen());
    }

    [Fact]
    public void FaqListsTheServersQuestionsOrOnePlaceholderRow()
    {
        var phone = Help();
        phone.Run("pick helpListView 3");
        Assert.Equal("FAQ", phone.Top.GetType().Name);
        Assert.Contains("How do I change my booking?", phone.Screen());
        phone.Run("tap btnHome");

        // The FAQ file is emptied only while Help opens and the FAQ row is picked; finally
        // restores it even if that throws, and the asserts below read the phone captured before
        // the restore.
        string faq = Path.Combine(App.Server.DataDir, "care_faq.txt"), kept = File.ReadAllText(faq);
        File.WriteAllText(faq, "");
        try { phone = Help(); phone.Run("pick helpListView 3"); }
        finally { File.WriteAllText(faq, kept); }
        // An empty FAQ file still gives a list of one row, the placeholder question.
        Assert.Contains("(1 rows)", phone.Screen());
        Assert.Contains("No Question Added", phone.Screen());
    }

    [Fact]
    public void FeedbackChecksItsFieldsThenMailsTheAgency()
    {
        var phone = App.Open("Feedback");
        phone.Run("type txtComment Great app");
        phone.Run("tap btnSubmit");
        // The empty-field check comes before the e-mail check: only the comment is filled here, so
        // the format message appears only after an address is typed.
        Assert.Contains("No field can be empty.", phone.Screen());
        phone.Run("button OK");
        phone.Run("type txtEmail me@home");
        phone.Run("tap btnSubmit");
        Assert.Contains("Enter a valid Email address.", phone.Screen());
        phone.Run("button OK");
        phone.Run("type txtEmail me@home.example");
        phone.Run("type ratingBar 4");
        phone.Run("tap btnSubmit");
        Assert.Contains("Feedback sent.", phone.Screen());
        // A successful send clears the comment box, which is why the next test types its comment
        // again after the first send.
        Assert.Equal("", ((Android.Widget.EditText)phone.Find("txtComment")).Text);
        // Last() picks the newest feedback mail, so mails printed by earlier tests are not read;
        // the spacing in "Comment : " and "Email :" is matched literally.
        var mail = App.Server.Printed.Last(l => l.Contains("MAIL (Feedback)"));
        Assert.Contains("Comment : Great app", mail);
        Assert.Contains("Email :me@home.example", mail);
        Assert.Contains("Rating: 4", mail);
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void FeedbackIsSentUnderTheSiteNameAndAFailedSendShowsItsAlert()
    {
        var phone = App.Open("Feedback");
        phone.Run("type txtComment Good");
        phone.Run("type txtEmail me@home.example");
        MyTripTests.BySiteName(() => phone.Run("tap btnSubmit"));
        Assert.Contains("Feedback sent.", phone.Screen());
        phone.Run("button OK");
        // Both fields are typed again before the offline attempt, because the successful send
        // above may have cleared them.
        phone.Run("type txtComment Good");
        phone.Run("type txtEmail me@home.example");
        App.Offline(phone, "tap btnSubmit");
        Assert.Contains("Unable to send feedback right now.", phone.Screen());
        Assert.Null(phone.LastCrash);
    }

    [Fact]
    public void TitleButtonsGoToTheMenuAndToHelp()
    {
        var phone = App.Open("Feedback");
        // btnHelp on Feedback's title opens Help, and btnHome on the FAQ page returns straight to
        // the main menu.
        phone.Run("tap btnHelp");
        Assert.Equal("Help", phone.Top.GetType().Name);
        phone.Run("pick helpListView 3");
        phone.Run("tap btnHome");
        Assert.Equal("TravelForceLiveMainPage", phone.Top.GetType().Name);
    }
}
