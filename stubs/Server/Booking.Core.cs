// Stand-in of the app's servers: BookingAPI core operations — who the agency is (data/settings.xml), the
// mobile settings the launcher loads, and the error audit every screen sends.
using System.Collections.Generic;
using System.IO;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using selteDor.LorraLor;

namespace AppServer
{
    /// <summary>data/settings.xml: the agency's account, and the mobile settings the app gets from GetMobileSetting.</summary>
    [XmlRoot("Agency")]
    public class Agency
    {
        /// <summary>The SOAP header names the agency by AccountCode or by SiteName.</summary>
        public string AccountCode, SiteName, Name;
        [XmlElement(Namespace = "http://192.168.0.170/TT/BookingAPI")]
        public WSMobileSetting MobileSetting;
    }

    public partial class BookingService
    {
        /// <summary>Audits received, oldest first.</summary>
        public readonly List<WSAuditMobileRequest> Audits = new List<WSAuditMobileRequest>();

        /// <summary>The agency file, read at each call so an edit shows at once.</summary>
        public Agency Agency
        {
            get { using (var f = File.OpenRead(DataFile("settings.xml"))) return (Agency)new XmlSerializer(typeof(Agency)).Deserialize(f); }
        }

        /// <summary>Checks the header against the agency; a header naming no known agency gets a SOAP fault.</summary>
        public Agency Authenticate(AuthenticationData auth)
        {
            var a = Agency;
            if (auth == null)
                throw new SoapException("Authentication failed: the AuthenticationData header is missing.", SoapException.ClientFaultCode);
            bool known = !string.IsNullOrEmpty(auth.AccountCode) ? auth.AccountCode == a.AccountCode
                       : !string.IsNullOrEmpty(auth.SiteName) && auth.SiteName == a.SiteName;
            if (!known)
                throw new SoapException("Authentication failed: unknown account code or site name.", SoapException.ClientFaultCode);
            return a;
        }

        public static WSStatus Status(string code, string description) => new WSStatus { StatusCode = code, Description = description };

        /// <summary>Set by a test's own call to change the settings the app gets (null: as the file says).</summary>
        public System.Action<WSMobileSetting> Adjust;

        public WSMobileSetting GetMobileSetting(AuthenticationData auth)
        {
            var agency = Authenticate(auth);
            var s = agency.MobileSetting;
            Adjust?.Invoke(s);
            s.PrefAirline = s.PrefAirline ?? new string[0];
            s.Status = Status("01", "Mobile settings of " + agency.Name);
            return s;
        }

        /// <summary>Audits may come without a header (some screens send none); they are printed and kept.</summary>
        public WSResponseAuditMobile AuditMobile(WSAuditMobileRequest request, AuthenticationData auth)
        {
            if (request == null)
                throw new SoapException("AuditMobile: the request is empty.", SoapException.ClientFaultCode);
            Audits.Add(request);
            string who = auth == null ? "no header" : !string.IsNullOrEmpty(auth.AccountCode) ? "account " + auth.AccountCode : "site " + auth.SiteName;
            Print("AUDIT " + request.EVType + "/" + request.EVSeverity + " from " + request.MobileType + " device " +
                  (request.DeviceId ?? "(none)") + ", user " + request.UserId + ", " + who + ": " + request.Details);
            return new WSResponseAuditMobile { Status = Status("01", "Audit recorded (" + Audits.Count + ").") };
        }
    }
}
