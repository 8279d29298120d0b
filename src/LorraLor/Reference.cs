namespace selteDor.LorraLor {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSFareRuleResponse {
        
        private WSFareRule[] fareRulesField;
        
        private WSStatus statusField;
        
        public WSFareRule[] FareRules {
            get {
                return this.fareRulesField;
            }
            set {
                this.fareRulesField = value;
            }
        }
        
        public WSStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSFareRule {
        
        private string originField;
        
        private string destinationField;
        
        private string airlineField;
        
        private string fareRestrictionField;
        
        private string fareBasisCodeField;
        
        private string fareRuleDetailField;
        
        private System.DateTime departureDateField;
        
        private System.DateTime returnDateField;
        
        private BookingSource sourceField;
        
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public string Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
        
        public string FareRestriction {
            get {
                return this.fareRestrictionField;
            }
            set {
                this.fareRestrictionField = value;
            }
        }
        
        public string FareBasisCode {
            get {
                return this.fareBasisCodeField;
            }
            set {
                this.fareBasisCodeField = value;
            }
        }
        
        public string FareRuleDetail {
            get {
                return this.fareRuleDetailField;
            }
            set {
                this.fareRuleDetailField = value;
            }
        }
        
        public System.DateTime DepartureDate {
            get {
                return this.departureDateField;
            }
            set {
                this.departureDateField = value;
            }
        }
        
        public System.DateTime ReturnDate {
            get {
                return this.returnDateField;
            }
            set {
                this.returnDateField = value;
            }
        }
        
        public BookingSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSFareRuleRequest {
        
        private WSFareRule[] fareRulesField;
        
        private string sessionIdField;
        
        private string[] flightNoField;
        
        private string[] bookingClassField;
        
        public WSFareRule[] FareRules {
            get {
                return this.fareRulesField;
            }
            set {
                this.fareRulesField = value;
            }
        }
        
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        public string[] FlightNo {
            get {
                return this.flightNoField;
            }
            set {
                this.flightNoField = value;
            }
        }
        
        public string[] BookingClass {
            get {
                return this.bookingClassField;
            }
            set {
                this.bookingClassField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSGetFareQuoteResponse {
        
        private WSPTCFare[] fareField;
        
        private WSStatus statusField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public WSPTCFare[] Fare {
            get {
                return this.fareField;
            }
            set {
                this.fareField = value;
            }
        }
        
        public WSStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSPTCFare {
        
        private PassengerType passengerTypeField;
        
        private int passengerCountField;
        
        private decimal baseFareField;
        
        private decimal taxField;
        
        private decimal airlineTransFeeField;
        
        private decimal additionalTxnFeeField;
        
        private decimal fuelSurchargeField;
        
        private decimal wLChargeField;
        
        private decimal agentMarkUpField;
        
        private decimal discountField;
        
        public PassengerType PassengerType {
            get {
                return this.passengerTypeField;
            }
            set {
                this.passengerTypeField = value;
            }
        }
        
        public int PassengerCount {
            get {
                return this.passengerCountField;
            }
            set {
                this.passengerCountField = value;
            }
        }
        
        public decimal BaseFare {
            get {
                return this.baseFareField;
            }
            set {
                this.baseFareField = value;
            }
        }
        
        public decimal Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        public decimal AirlineTransFee {
            get {
                return this.airlineTransFeeField;
            }
            set {
                this.airlineTransFeeField = value;
            }
        }
        
        public decimal AdditionalTxnFee {
            get {
                return this.additionalTxnFeeField;
            }
            set {
                this.additionalTxnFeeField = value;
            }
        }
        
        public decimal FuelSurcharge {
            get {
                return this.fuelSurchargeField;
            }
            set {
                this.fuelSurchargeField = value;
            }
        }
        
        public decimal WLCharge {
            get {
                return this.wLChargeField;
            }
            set {
                this.wLChargeField = value;
            }
        }
        
        public decimal AgentMarkUp {
            get {
                return this.agentMarkUpField;
            }
            set {
                this.agentMarkUpField = value;
            }
        }
        
        public decimal Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSGetFareQuoteRequest {
        
        private WSResult resultField;
        
        private string sessionIdField;
        
        public WSResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSResult {
        
        private int tripIndicatorField;
        
        private WSFare fareField;
        
        private WSPTCFare[] fareBreakdownField;
        
        private string originField;
        
        private string destinationField;
        
        private WSSegment[] segmentField;
        
        private string ibDurationField;
        
        private string obDurationField;
        
        private BookingSource sourceField;
        
        private WSFareRule[] fareRuleField;
        
        private string[] fareBasisField;
        
        private bool isLccField;
        
        private int ibSegCountField;
        
        private int obSegCountField;
        
        private bool isRefundableField;
        
        private int tboAirBookingSourceIdField;
        
        private string tboAirSessionIdField;
        
        public int TripIndicator {
            get {
                return this.tripIndicatorField;
            }
            set {
                this.tripIndicatorField = value;
            }
        }
        
        public WSFare Fare {
            get {
                return this.fareField;
            }
            set {
                this.fareField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public WSPTCFare[] FareBreakdown {
            get {
                return this.fareBreakdownField;
            }
            set {
                this.fareBreakdownField = value;
            }
        }
        
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public WSSegment[] Segment {
            get {
                return this.segmentField;
            }
            set {
                this.segmentField = value;
            }
        }
        
        public string IbDuration {
            get {
                return this.ibDurationField;
            }
            set {
                this.ibDurationField = value;
            }
        }
        
        public string ObDuration {
            get {
                return this.obDurationField;
            }
            set {
                this.obDurationField = value;
            }
        }
        
        public BookingSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public WSFareRule[] FareRule {
            get {
                return this.fareRuleField;
            }
            set {
                this.fareRuleField = value;
            }
        }
        
        public string[] FareBasis {
            get {
                return this.fareBasisField;
            }
            set {
                this.fareBasisField = value;
            }
        }
        
        public bool IsLcc {
            get {
                return this.isLccField;
            }
            set {
                this.isLccField = value;
            }
        }
        
        public int IbSegCount {
            get {
                return this.ibSegCountField;
            }
            set {
                this.ibSegCountField = value;
            }
        }
        
        public int ObSegCount {
            get {
                return this.obSegCountField;
            }
            set {
                this.obSegCountField = value;
            }
        }
        
        public bool IsRefundable {
            get {
                return this.isRefundableField;
            }
            set {
                this.isRefundableField = value;
            }
        }
        
        public int TboAirBookingSourceId {
            get {
                return this.tboAirBookingSourceIdField;
            }
            set {
                this.tboAirBookingSourceIdField = value;
            }
        }
        
        public string TboAirSessionId {
            get {
                return this.tboAirSessionIdField;
            }
            set {
                this.tboAirSessionIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSUserPreference {
        
        private string siteNameField;
        
        private string siteTitleField;
        
        private string tradingNameField;
        
        private string tagLineField;
        
        private bool showLogoField;
        
        private string logoField;
        
        private bool showHeaderField;
        
        private string headerField;
        
        private string headerDetailField;
        
        private string headerImageField;
        
        private string headerTextField;
        
        private bool showFooterField;
        
        private string footerField;
        
        private bool showMenuBarField;
        
        private bool showLoginPageField;
        
        private bool showContactField;
        
        private string contactField;
        
        private bool showAboutField;
        
        private string aboutField;
        
        private bool showCarrersField;
        
        private string careersField;
        
        private bool allowInternationalField;
        
        private bool allowDomesticField;
        
        private bool allowBookingField;
        
        private bool allowTicketingField;
        
        private decimal feeField;
        
        private decimal discountField;
        
        private decimal serviceTaxField;
        
        private decimal serviceChargeField;
        
        private string layoutField;
        
        private string emailIdField;
        
        private string phoneNumField;
        
        private string faxNumField;
        
        private string waitingLogoField;
        
        private string waitingTextField;
        
        private string homePageUrlField;
        
        private string leftTopPanelTextField;
        
        private string hdfcPaymentGatewayField;
        
        private string oxiCashPaymentGatewayField;
        
        private string amexPaymentGatewayField;
        
        private string iciciPaymentGatewayField;
        
        private string ccavenuePaymentGatewayField;
        
        private string ticketValaPaymentGatewayField;
        
        private string axisPaymentGatewayField;
        
        private string beamPaymentGatewayField;
        
        private string payPalPaymentGatewayField;
        
        private string billDeskPaymentGatewayField;
        
        private string sbiPaymentGatewayField;
        
        private string additionalTxnFeeField;
        
        private string aboutContentField;
        
        private string contactContentField;
        
        private string privacyContentField;
        
        private string termsContentField;
        
        private bool showHomePageMiddleImageField;
        
        private bool showHomePageRightImageField;
        
        private string homePageMiddleImageField;
        
        private string homePageRightImageField;
        
        private WSGoogleScriptType googleScriptTypeField;
        
        private string googleScriptField;
        
        private bool isPGOwnedByTBOField;
        
        private string preferredCurrencyWLField;
        
        private string preferredCurrencyPGField;
        
        private bool shoppingCartField;
        
        private bool enetGateWayField;
        
        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }
        
        public string SiteTitle {
            get {
                return this.siteTitleField;
            }
            set {
                this.siteTitleField = value;
            }
        }
        
        public string TradingName {
            get {
                return this.tradingNameField;
            }
            set {
                this.tradingNameField = value;
            }
        }
        
        public string TagLine {
            get {
                return this.tagLineField;
            }
            set {
                this.tagLineField = value;
            }
        }
        
        public bool ShowLogo {
            get {
                return this.showLogoField;
            }
            set {
                this.showLogoField = value;
            }
        }
        
        public string Logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        public bool ShowHeader {
            get {
                return this.showHeaderField;
            }
            set {
                this.showHeaderField = value;
            }
        }
        
        public string Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }
        
        public string HeaderDetail {
            get {
                return this.headerDetailField;
            }
            set {
                this.headerDetailField = value;
            }
        }
        
        public string HeaderImage {
            get {
                return this.headerImageField;
            }
            set {
                this.headerImageField = value;
            }
        }
        
        public string HeaderText {
            get {
                return this.headerTextField;
            }
            set {
                this.headerTextField = value;
            }
        }
        
        public bool ShowFooter {
            get {
                return this.showFooterField;
            }
            set {
                this.showFooterField = value;
            }
        }
        
        public string Footer {
            get {
                return this.footerField;
            }
            set {
                this.footerField = value;
            }
        }
        
        public bool ShowMenuBar {
            get {
                return this.showMenuBarField;
            }
            set {
                this.showMenuBarField = value;
            }
        }
        
        public bool ShowLoginPage {
            get {
                return this.showLoginPageField;
            }
            set {
                this.showLoginPageField = value;
            }
        }
        
        public bool ShowContact {
            get {
                return this.showContactField;
            }
            set {
                this.showContactField = value;
            }
        }
        
        public string Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        public bool ShowAbout {
            get {
                return this.showAboutField;
            }
            set {
                this.showAboutField = value;
            }
        }
        
        public string About {
            get {
                return this.aboutField;
            }
            set {
                this.aboutField = value;
            }
        }
        
        public bool ShowCarrers {
            get {
                return this.showCarrersField;
            }
            set {
                this.showCarrersField = value;
            }
        }
        
        public string Careers {
            get {
                return this.careersField;
            }
            set {
                this.careersField = value;
            }
        }
        
        public bool AllowInternational {
            get {
                return this.allowInternationalField;
            }
            set {
                this.allowInternationalField = value;
            }
        }
        
        public bool AllowDomestic {
            get {
                return this.allowDomesticField;
            }
            set {
                this.allowDomesticField = value;
            }
        }
        
        public bool AllowBooking {
            get {
                return this.allowBookingField;
            }
            set {
                this.allowBookingField = value;
            }
        }
        
        public bool AllowTicketing {
            get {
                return this.allowTicketingField;
            }
            set {
                this.allowTicketingField = value;
            }
        }
        
        public decimal Fee {
            get {
                return this.feeField;
            }
            set {
                this.feeField = value;
            }
        }
        
        public decimal Discount {
            get {
                return this.discountField;
            }
            set {
                this.discountField = value;
            }
        }
        
        public decimal ServiceTax {
            get {
                return this.serviceTaxField;
            }
            set {
                this.serviceTaxField = value;
            }
        }
        
        public decimal ServiceCharge {
            get {
                return this.serviceChargeField;
            }
            set {
                this.serviceChargeField = value;
            }
        }
        
        public string Layout {
            get {
                return this.layoutField;
            }
            set {
                this.layoutField = value;
            }
        }
        
        public string EmailId {
            get {
                return this.emailIdField;
            }
            set {
                this.emailIdField = value;
            }
        }
        
        public string PhoneNum {
            get {
                return this.phoneNumField;
            }
            set {
                this.phoneNumField = value;
            }
        }
        
        public string FaxNum {
            get {
                return this.faxNumField;
            }
            set {
                this.faxNumField = value;
            }
        }
        
        public string WaitingLogo {
            get {
                return this.waitingLogoField;
            }
            set {
                this.waitingLogoField = value;
            }
        }
        
        public string WaitingText {
            get {
                return this.waitingTextField;
            }
            set {
                this.waitingTextField = value;
            }
        }
        
        public string HomePageUrl {
            get {
                return this.homePageUrlField;
            }
            set {
                this.homePageUrlField = value;
            }
        }
        
        public string LeftTopPanelText {
            get {
                return this.leftTopPanelTextField;
            }
            set {
                this.leftTopPanelTextField = value;
            }
        }
        
        public string HdfcPaymentGateway {
            get {
                return this.hdfcPaymentGatewayField;
            }
            set {
                this.hdfcPaymentGatewayField = value;
            }
        }
        
        public string OxiCashPaymentGateway {
            get {
                return this.oxiCashPaymentGatewayField;
            }
            set {
                this.oxiCashPaymentGatewayField = value;
            }
        }
        
        public string AmexPaymentGateway {
            get {
                return this.amexPaymentGatewayField;
            }
            set {
                this.amexPaymentGatewayField = value;
            }
        }
        
        public string IciciPaymentGateway {
            get {
                return this.iciciPaymentGatewayField;
            }
            set {
                this.iciciPaymentGatewayField = value;
            }
        }
        
        public string CcavenuePaymentGateway {
            get {
                return this.ccavenuePaymentGatewayField;
            }
            set {
                this.ccavenuePaymentGatewayField = value;
            }
        }
        
        public string TicketValaPaymentGateway {
            get {
                return this.ticketValaPaymentGatewayField;
            }
            set {
                this.ticketValaPaymentGatewayField = value;
            }
        }
        
        public string AxisPaymentGateway {
            get {
                return this.axisPaymentGatewayField;
            }
            set {
                this.axisPaymentGatewayField = value;
            }
        }
        
        public string BeamPaymentGateway {
            get {
                return this.beamPaymentGatewayField;
            }
            set {
                this.beamPaymentGatewayField = value;
            }
        }
        
        public string PayPalPaymentGateway {
            get {
                return this.payPalPaymentGatewayField;
            }
            set {
                this.payPalPaymentGatewayField = value;
            }
        }
        
        public string BillDeskPaymentGateway {
            get {
                return this.billDeskPaymentGatewayField;
            }
            set {
                this.billDeskPaymentGatewayField = value;
            }
        }
        
        public string SbiPaymentGateway {
            get {
                return this.sbiPaymentGatewayField;
            }
            set {
                this.sbiPaymentGatewayField = value;
            }
        }
        
        public string AdditionalTxnFee {
            get {
                return this.additionalTxnFeeField;
            }
            set {
                this.additionalTxnFeeField = value;
            }
        }
        
        public string AboutContent {
            get {
                return this.aboutContentField;
            }
            set {
                this.aboutContentField = value;
            }
        }
        
        public string ContactContent {
            get {
                return this.contactContentField;
            }
            set {
                this.contactContentField = value;
            }
        }
        
        public string PrivacyContent {
            get {
                return this.privacyContentField;
            }
            set {
                this.privacyContentField = value;
            }
        }
        
        public string TermsContent {
            get {
                return this.termsContentField;
            }
            set {
                this.termsContentField = value;
            }
        }
        
        public bool ShowHomePageMiddleImage {
            get {
                return this.showHomePageMiddleImageField;
            }
            set {
                this.showHomePageMiddleImageField = value;
            }
        }
        
        public bool ShowHomePageRightImage {
            get {
                return this.showHomePageRightImageField;
            }
            set {
                this.showHomePageRightImageField = value;
            }
        }
        
        public string HomePageMiddleImage {
            get {
                return this.homePageMiddleImageField;
            }
            set {
                this.homePageMiddleImageField = value;
            }
        }
        
        public string HomePageRightImage {
            get {
                return this.homePageRightImageField;
            }
            set {
                this.homePageRightImageField = value;
            }
        }
        
        public WSGoogleScriptType GoogleScriptType {
            get {
                return this.googleScriptTypeField;
            }
            set {
                this.googleScriptTypeField = value;
            }
        }
        
        public string GoogleScript {
            get {
                return this.googleScriptField;
            }
            set {
                this.googleScriptField = value;
            }
        }
        
        public bool IsPGOwnedByTBO {
            get {
                return this.isPGOwnedByTBOField;
            }
            set {
                this.isPGOwnedByTBOField = value;
            }
        }
        
        public string PreferredCurrencyWL {
            get {
                return this.preferredCurrencyWLField;
            }
            set {
                this.preferredCurrencyWLField = value;
            }
        }
        
        public string PreferredCurrencyPG {
            get {
                return this.preferredCurrencyPGField;
            }
            set {
                this.preferredCurrencyPGField = value;
            }
        }
        
        public bool ShoppingCart {
            get {
                return this.shoppingCartField;
            }
            set {
                this.shoppingCartField = value;
            }
        }
        
        public bool EnetGateWay {
            get {
                return this.enetGateWayField;
            }
            set {
                this.enetGateWayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSBookResponse {
        
        private string pNRField;
        
        private string bookingIdField;
        
        private WSStatus statusField;
        
        private bool sSRDeniedField;
        
        private string sSRMessageField;
        
        private ProductType prodTypeField;
        
        private string confirmationNoField;
        
        public string PNR {
            get {
                return this.pNRField;
            }
            set {
                this.pNRField = value;
            }
        }
        
        public string BookingId {
            get {
                return this.bookingIdField;
            }
            set {
                this.bookingIdField = value;
            }
        }
        
        public WSStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public bool SSRDenied {
            get {
                return this.sSRDeniedField;
            }
            set {
                this.sSRDeniedField = value;
            }
        }
        
        public string SSRMessage {
            get {
                return this.sSRMessageField;
            }
            set {
                this.sSRMessageField = value;
            }
        }
        
        public ProductType ProdType {
            get {
                return this.prodTypeField;
            }
            set {
                this.prodTypeField = value;
            }
        }
        
        public string ConfirmationNo {
            get {
                return this.confirmationNoField;
            }
            set {
                this.confirmationNoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSBookRequest {
        
        private string remarksField;
        
        private bool instantTicketField;
        
        private WSFare fareField;
        
        private WSPassenger[] passengerField;
        
        private string originField;
        
        private string destinationField;
        
        private WSSegment[] segmentField;
        
        private string fareTypeField;
        
        private string[] fareBasisField;
        
        private BookingSource sourceField;
        
        private BookingTypeId bookTypeIdField;
        
        private WSPaymentInformation paymentInformationField;
        
        private string sessionIdField;
        
        private int tboAirBookingSourceIdField;
        
        private string tboAirSessionIdField;
        
        private bool isLccField;
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
        
        public bool InstantTicket {
            get {
                return this.instantTicketField;
            }
            set {
                this.instantTicketField = value;
            }
        }
        
        public WSFare Fare {
            get {
                return this.fareField;
            }
            set {
                this.fareField = value;
            }
        }
        
        public WSPassenger[] Passenger {
            get {
                return this.passengerField;
            }
            set {
                this.passengerField = value;
            }
        }
        
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public WSSegment[] Segment {
            get {
                return this.segmentField;
            }
            set {
                this.segmentField = value;
            }
        }
        
        public string FareType {
            get {
                return this.fareTypeField;
            }
            set {
                this.fareTypeField = value;
            }
        }
        
        public string[] FareBasis {
            get {
                return this.fareBasisField;
            }
            set {
                this.fareBasisField = value;
            }
        }
        
        public BookingSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public BookingTypeId BookTypeId {
            get {
                return this.bookTypeIdField;
            }
            set {
                this.bookTypeIdField = value;
            }
        }
        
        public WSPaymentInformation PaymentInformation {
            get {
                return this.paymentInformationField;
            }
            set {
                this.paymentInformationField = value;
            }
        }
        
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        public int TboAirBookingSourceId {
            get {
                return this.tboAirBookingSourceIdField;
            }
            set {
                this.tboAirBookingSourceIdField = value;
            }
        }
        
        public string TboAirSessionId {
            get {
                return this.tboAirSessionIdField;
            }
            set {
                this.tboAirSessionIdField = value;
            }
        }
        
        public bool IsLcc {
            get {
                return this.isLccField;
            }
            set {
                this.isLccField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSResponseAuditIphone {
        
        private WSStatus statusField;
        
        public WSStatus Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAuditIphone {
        
        private IPEventType eVTypeField;
        
        private IPSeverity eVSeverityField;
        
        private int userIdField;
        
        private string detailsField;
        
        private string udIdField;
        
        public IPEventType EVType {
            get {
                return this.eVTypeField;
            }
            set {
                this.eVTypeField = value;
            }
        }
        
        public IPSeverity EVSeverity {
            get {
                return this.eVSeverityField;
            }
            set {
                this.eVSeverityField = value;
            }
        }
        
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        public string Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
        
        public string UdId {
            get {
                return this.udIdField;
            }
            set {
                this.udIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class FlightSegment {
        
        private string originField;
        
        private string destinationField;
        
        private System.DateTime preferredDepartureTimeField;
        
        private System.DateTime preferredArrivalTimeField;
        
        private CabinClass flightCabinClassField;
        
        private string[] preferredAirlinesField;
        
        public string Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public System.DateTime PreferredDepartureTime {
            get {
                return this.preferredDepartureTimeField;
            }
            set {
                this.preferredDepartureTimeField = value;
            }
        }
        
        public System.DateTime PreferredArrivalTime {
            get {
                return this.preferredArrivalTimeField;
            }
            set {
                this.preferredArrivalTimeField = value;
            }
        }
        
        public CabinClass flightCabinClass {
            get {
                return this.flightCabinClassField;
            }
            set {
                this.flightCabinClassField = value;
            }
        }
        
        public string[] PreferredAirlines {
            get {
                return this.preferredAirlinesField;
            }
            set {
                this.preferredAirlinesField = value;
            }
        }
    }
}
