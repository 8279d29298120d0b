// Stand-in of the app's servers: BookingAPI customer-care operations — the agency's FAQ (data/care_faq.txt)
// and the mail the app asks the agency to send (feedback), printed on the console instead of sent.
using System.IO;
using System.Linq;
using selteDor.LorraLor;

namespace AppServer
{
    public partial class BookingService
    {
        public WSMobileFAQ[] GetMobileFAQ(AuthenticationData auth)
        {
            Authenticate(auth);
            return File.ReadAllLines(DataFile("care_faq.txt")).Where(l => l.Contains('|') && !l.StartsWith("#"))
                .Select(l => l.Split(new[] { '|' }, 2)).Select(p => new WSMobileFAQ { Question = p[0], Answer = p[1] }).ToArray();
        }

        /// <summary>Mails the agency; status "02" is the code the app counts as sent.</summary>
        public WSHoldBookingSendEmailResponse HoldBookingSendEmail(string emailType, string subject, string message, AuthenticationData auth)
        {
            var agency = Authenticate(auth);
            if (string.IsNullOrEmpty(message))
                return new WSHoldBookingSendEmailResponse { Status = Status("03", "Nothing to send.") };
            Print("MAIL (" + emailType + ") to " + agency.MobileSetting.AgencyEmail + ", subject \"" + subject + "\":\n" + message);
            return new WSHoldBookingSendEmailResponse { Status = Status("02", "Mail sent to " + agency.MobileSetting.AgencyEmail) };
        }
    }
}
