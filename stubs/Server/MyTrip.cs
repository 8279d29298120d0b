// Stand-in of the app's servers: BookingAPI My Trip operations — sign-up (SingUpMobileUser), log-in that
// answers the user's flight bookings (GetHoldBooking) and password reset (ResetPassword). Users live in
// memory for the run; the mail with a password that the real server would send is printed.
// SingUpMobileUser: "02" signed up (password mailed), "03" already signed up, "04" no e-mail.
// GetHoldBooking (UserName/Password in the header): Status "01" with the bookings whose lead passenger's
// e-mail is the user's; "25" no user name or password in the header; "21" unknown user or wrong password.
// ResetPassword: "01" new password mailed, "02" no user with that e-mail.
using System;
using System.Collections.Generic;
using System.Linq;
using selteDor.LorraLor;

namespace AppServer
{
    public partial class BookingService
    {
        public class MyTripUser { public string Email, Password; public bool Deals; }

        /// <summary>My Trip users by e-mail (case-insensitive).</summary>
        public readonly Dictionary<string, MyTripUser> Users = new Dictionary<string, MyTripUser>(StringComparer.OrdinalIgnoreCase);

        void MailPassword(string from, MyTripUser u, string why)
        {
            u.Password = new string(Enumerable.Range(0, 8).Select(_ => "abcdefghjkmnpqrstuvwxyz23456789"[random.Next(31)]).ToArray());
            Print("MAIL from " + from + " to " + u.Email + ": " + why + " Your My Trip password is " + u.Password);
        }

        public WSStatus SingUpMobileUser(string agencyEmail, string email, bool emailMeDeals, string accountCode, AuthenticationData auth)
        {
            Authenticate(auth);
            email = (email ?? "").Trim();
            if (email == "") return Status("04", "No e-mail given.");
            if (Users.ContainsKey(email)) return Status("03", "User " + email + " already signed up.");
            var u = Users[email] = new MyTripUser { Email = email, Deals = emailMeDeals };
            MailPassword(agencyEmail, u, "Welcome to My Trip" + (emailMeDeals ? "; our deals will be mailed to you." : "."));
            return Status("02", "User " + email + " signed up, password mailed.");
        }

        public WSGetBookingInfo GetHoldBooking(AuthenticationData auth)
        {
            Authenticate(auth);
            if (string.IsNullOrEmpty(auth.UserName) || string.IsNullOrEmpty(auth.Password)) return new WSGetBookingInfo { Status = "25" };
            if (!Users.TryGetValue(auth.UserName.Trim(), out var u) || u.Password != auth.Password) return new WSGetBookingInfo { Status = "21" };
            return new WSGetBookingInfo
            {
                Status = "01",
                Result = Bookings.Values.Where(b => string.Equals(b.Passenger.FirstOrDefault()?.Email?.Trim(), u.Email, StringComparison.OrdinalIgnoreCase))
                                        .OrderBy(b => b.CreatedOn).ToArray()
            };
        }

        public WSStatus ResetPassword(string email, AuthenticationData auth)
        {
            var agency = Authenticate(auth);
            if (!Users.TryGetValue((email ?? "").Trim(), out var u)) return Status("02", "No My Trip user " + email + ".");
            MailPassword(agency.MobileSetting.AgencyEmail, u, "Your password has been reset.");
            return Status("01", "New password mailed to " + u.Email + ".");
        }
    }
}
