/*
 * Holds per-account settings in one plain object: account credentials, weather API address and
 * key, feature switches and default passenger details. Each property reads or writes one protected
 * field with no checks, so nothing here rejects null or empty values.
 */
using System;

namespace selteDor
{
    public class OtherSettings
    {
        /// <summary>
        /// The fields are protected, so a subclass can set them directly without going through the
        /// properties.
        /// </summary>
        protected String fsAccountCode;
        protected String fsUserName;
        protected String fsPassword;
        protected String weatherAPIurl;
        protected String weatherAPIkey;
        /// <summary>
        /// These flags are false and the string fields are null until a caller sets them.
        /// </summary>
        protected bool isMyTripAllow;
        protected bool isWeatherToolAllow;
        protected bool isFlightStatusAllow;
        protected bool useDefaultPaxDetails;
        protected bool isPaymentGetwayOn;
        /// <summary>
        /// Passenger defaults are stored as plain strings, so nothing here checks the format of the
        /// birth date or the passport expiry.
        /// </summary>
        protected String countryCode;
        protected String adultDOB;
        protected String passPortNo;
        protected String passPortExp;

        /// <summary>
        /// The constructor sets nothing, so every setting starts at its type default.
        /// </summary>
        public OtherSettings()
        {

        }

        public String CountryCode
        {
            get { return this.countryCode; }
            set { this.countryCode = value; }
        }

        /// <summary>
        /// Wraps useDefaultPaxDetails; the property and field names differ.
        /// </summary>
        public bool DefaultPaxDetail
        {
            get { return this.useDefaultPaxDetails; }
            set { this.useDefaultPaxDetails = value; }
        }

        /// <summary>
        /// Wraps isPaymentGetwayOn, whose spelling differs from the property name.
        /// </summary>
        public bool IsPaymentGetewayOn
        {
            get { return this.isPaymentGetwayOn; }
            set { this.isPaymentGetwayOn = value; }
        }

        public String AdultDOB
        {
            get { return this.adultDOB; }
            set { this.adultDOB = value; }
        }

        public String PassPortNo
        {
            get { return this.passPortNo; }
            set { this.passPortNo = value; }
        }

        public String PassPortExp
        {
            get { return this.passPortExp; }
            set { this.passPortExp = value; }
        }

        public string FsAccountCode
        {
            get { return fsAccountCode; }
            set { fsAccountCode = value; }
        }

        public string FsUserName
        {
            get { return fsUserName; }
            set { fsUserName = value; }
        }

        public string FsPassword
        {
            get { return fsPassword; }
            set { fsPassword = value; }
        }

        public string WeatherAPIurl
        {
            get { return weatherAPIurl; }
            set { weatherAPIurl = value; }
        }

        public string WeatherAPIkey
        {
            get { return weatherAPIkey; }
            set { weatherAPIkey = value; }
        }

        public bool IsMyTripAllow
        {
            get { return isMyTripAllow; }
            set { isMyTripAllow = value; }
        }

        public bool IsWeatherToolAllow
        {
            get { return isWeatherToolAllow; }
            set { isWeatherToolAllow = value; }
        }

        public bool IsFlightStatusAllow
        {
            get { return isFlightStatusAllow; }
            set { isFlightStatusAllow = value; }
        }
    }
}
