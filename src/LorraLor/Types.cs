// Data types and enums of the agency's BookingAPI web service that the app uses and Reference.cs
// lacks, in the form wsdl.exe gives them (XmlSerializer classes in the service's XML namespace).
namespace selteDor.LorraLor {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSStatus {
        
        private string categoryField;
        
        private string descriptionField;
        
        private string statusCodeField;
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSSearchRequest {
        
        private string originField;
        
        private string destinationField;
        
        private System.DateTime departureDateField;
        
        private System.DateTime returnDateField;
        
        private SearchType typeField;
        
        private CabinClass cabinClassField;
        
        private string preferredCarrierField;
        
        private int adultCountField;
        
        private int childCountField;
        
        private int infantCountField;
        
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
        
        public SearchType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public CabinClass CabinClass {
            get {
                return this.cabinClassField;
            }
            set {
                this.cabinClassField = value;
            }
        }
        
        public string PreferredCarrier {
            get {
                return this.preferredCarrierField;
            }
            set {
                this.preferredCarrierField = value;
            }
        }
        
        public int AdultCount {
            get {
                return this.adultCountField;
            }
            set {
                this.adultCountField = value;
            }
        }
        
        public int ChildCount {
            get {
                return this.childCountField;
            }
            set {
                this.childCountField = value;
            }
        }
        
        public int InfantCount {
            get {
                return this.infantCountField;
            }
            set {
                this.infantCountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSSearchResponse {
        
        private WSResult[] resultField;
        
        private string sessionIdField;
        
        private WSStatus statusField;
        
        public WSResult[] Result {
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
    public class WSFare {
        
        private decimal baseFareField;
        
        private decimal taxField;
        
        private decimal serviceTaxField;
        
        private decimal additionalTxnFeeField;
        
        private decimal agentMarkUpField;
        
        private decimal discountField;
        
        private decimal otherChargesField;
        
        private decimal fuelSurchargeField;
        
        private decimal airTransFeeField;
        
        private decimal wLChargeField;
        
        private decimal agentRoeField;
        
        private string currencyField;
        
        private string agentCurrencyField;
        
        private ChargeBreakUp[] chargeBUField;
        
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
        
        public decimal ServiceTax {
            get {
                return this.serviceTaxField;
            }
            set {
                this.serviceTaxField = value;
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
        
        public decimal OtherCharges {
            get {
                return this.otherChargesField;
            }
            set {
                this.otherChargesField = value;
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
        
        public decimal AirTransFee {
            get {
                return this.airTransFeeField;
            }
            set {
                this.airTransFeeField = value;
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
        
        public decimal AgentRoe {
            get {
                return this.agentRoeField;
            }
            set {
                this.agentRoeField = value;
            }
        }
        
        public string Currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        public string AgentCurrency {
            get {
                return this.agentCurrencyField;
            }
            set {
                this.agentCurrencyField = value;
            }
        }
        
        public ChargeBreakUp[] ChargeBU {
            get {
                return this.chargeBUField;
            }
            set {
                this.chargeBUField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class ChargeBreakUp {
        
        private string chargeTypeField;
        
        private decimal amountField;
        
        public string ChargeType {
            get {
                return this.chargeTypeField;
            }
            set {
                this.chargeTypeField = value;
            }
        }
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSSegment {
        
        private int segmentIndicatorField;
        
        private WSAirline airlineField;
        
        private string flightNumberField;
        
        private string fareClassField;
        
        private WSCity originField;
        
        private WSCity destinationField;
        
        private System.DateTime depTImeField;
        
        private System.DateTime arrTimeField;
        
        public int SegmentIndicator {
            get {
                return this.segmentIndicatorField;
            }
            set {
                this.segmentIndicatorField = value;
            }
        }
        
        public WSAirline Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
        
        public string FlightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        public string FareClass {
            get {
                return this.fareClassField;
            }
            set {
                this.fareClassField = value;
            }
        }
        
        public WSCity Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        public WSCity Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public System.DateTime DepTIme {
            get {
                return this.depTImeField;
            }
            set {
                this.depTImeField = value;
            }
        }
        
        public System.DateTime ArrTime {
            get {
                return this.arrTimeField;
            }
            set {
                this.arrTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAirline {
        
        private string airlineCodeField;
        
        private string airlineNameField;
        
        public string AirlineCode {
            get {
                return this.airlineCodeField;
            }
            set {
                this.airlineCodeField = value;
            }
        }
        
        public string AirlineName {
            get {
                return this.airlineNameField;
            }
            set {
                this.airlineNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSCity {
        
        private string airportCodeField;
        
        private string cityCodeField;
        
        private string cityNameField;
        
        public string AirportCode {
            get {
                return this.airportCodeField;
            }
            set {
                this.airportCodeField = value;
            }
        }
        
        public string CityCode {
            get {
                return this.cityCodeField;
            }
            set {
                this.cityCodeField = value;
            }
        }
        
        public string CityName {
            get {
                return this.cityNameField;
            }
            set {
                this.cityNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAirport {
        
        private string airportCodeField;
        
        private string cityNameField;
        
        private string languageField;
        
        public string AirportCode {
            get {
                return this.airportCodeField;
            }
            set {
                this.airportCodeField = value;
            }
        }
        
        public string CityName {
            get {
                return this.cityNameField;
            }
            set {
                this.cityNameField = value;
            }
        }
        
        public string Language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAirportListResponse {
        
        private string[] airportListField;
        
        private WSStatus statusField;
        
        public string[] AirportList {
            get {
                return this.airportListField;
            }
            set {
                this.airportListField = value;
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
    public class WSPassenger {
        
        private string titleField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private PassengerType typeField;
        
        private System.DateTime dateOfBirthField;
        
        private WSFare fareField;
        
        private string phoneField;
        
        private string emailField;
        
        private string addressLine1Field;
        
        private string addressLine2Field;
        
        private string countryField;
        
        private string pinCodeField;
        
        private Gender genderField;
        
        private string passportNumberField;
        
        private System.DateTime passportExpiryField;
        
        private string fFAirlineField;
        
        private string fFNumberField;
        
        private Meal mealField;
        
        private Seat seatField;
        
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public PassengerType Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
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
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        public string PinCode {
            get {
                return this.pinCodeField;
            }
            set {
                this.pinCodeField = value;
            }
        }
        
        public Gender Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        public string PassportNumber {
            get {
                return this.passportNumberField;
            }
            set {
                this.passportNumberField = value;
            }
        }
        
        public System.DateTime PassportExpiry {
            get {
                return this.passportExpiryField;
            }
            set {
                this.passportExpiryField = value;
            }
        }
        
        public string FFAirline {
            get {
                return this.fFAirlineField;
            }
            set {
                this.fFAirlineField = value;
            }
        }
        
        public string FFNumber {
            get {
                return this.fFNumberField;
            }
            set {
                this.fFNumberField = value;
            }
        }
        
        public Meal Meal {
            get {
                return this.mealField;
            }
            set {
                this.mealField = value;
            }
        }
        
        public Seat Seat {
            get {
                return this.seatField;
            }
            set {
                this.seatField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class Meal {
        
        private string codeField;
        
        private string descriptionField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class Seat {
        
        private string codeField;
        
        private string descriptionField;
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSPaymentInformation {
        
        private string paymentIdField;
        
        private decimal amountField;
        
        private string iPAddressField;
        
        private int trackIdField;
        
        private int invoiceNumberField;
        
        private PaymentGatewaySource paymentGatewayField;
        
        private PaymentModeType paymentModeTypeField;
        
        public string PaymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        public int TrackId {
            get {
                return this.trackIdField;
            }
            set {
                this.trackIdField = value;
            }
        }
        
        public int InvoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        public PaymentGatewaySource PaymentGateway {
            get {
                return this.paymentGatewayField;
            }
            set {
                this.paymentGatewayField = value;
            }
        }
        
        public PaymentModeType PaymentModeType {
            get {
                return this.paymentModeTypeField;
            }
            set {
                this.paymentModeTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSTicketRequest {
        
        private string bookingIDField;
        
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
        
        private bool isOneWayBookingField;
        
        public string BookingID {
            get {
                return this.bookingIDField;
            }
            set {
                this.bookingIDField = value;
            }
        }
        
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
        
        public bool IsOneWayBooking {
            get {
                return this.isOneWayBookingField;
            }
            set {
                this.isOneWayBookingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSTicketResponse {
        
        private string bookingIdField;
        
        private string pNRField;
        
        private WSStatus statusField;
        
        public string BookingId {
            get {
                return this.bookingIdField;
            }
            set {
                this.bookingIdField = value;
            }
        }
        
        public string PNR {
            get {
                return this.pNRField;
            }
            set {
                this.pNRField = value;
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
    public class WSCancelItineraryRequest {
        
        private string bookingIdField;
        
        private BookingSource sourceField;
        
        public string BookingId {
            get {
                return this.bookingIdField;
            }
            set {
                this.bookingIdField = value;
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
    public class WSCancelItineraryResponse {
        
        private string bookingIdField;
        
        private WSStatus statusField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSGetBookingRequest {
        
        private string bookingIdField;
        
        public string BookingId {
            get {
                return this.bookingIdField;
            }
            set {
                this.bookingIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSGetBookingResponse {
        
        private string bookingIdField;
        
        private string pNRField;
        
        private string originField;
        
        private string destinationField;
        
        private BookingSource sourceField;
        
        private System.DateTime createdOnField;
        
        private System.DateTime lastTicketDateField;
        
        private WSFare fareField;
        
        private WSPassenger[] passengerField;
        
        private WSSegment[] segmentField;
        
        private WSStatus statusField;
        
        public string BookingId {
            get {
                return this.bookingIdField;
            }
            set {
                this.bookingIdField = value;
            }
        }
        
        public string PNR {
            get {
                return this.pNRField;
            }
            set {
                this.pNRField = value;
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
        
        public BookingSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public System.DateTime LastTicketDate {
            get {
                return this.lastTicketDateField;
            }
            set {
                this.lastTicketDateField = value;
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
        
        public WSSegment[] Segment {
            get {
                return this.segmentField;
            }
            set {
                this.segmentField = value;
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
    
    /// <summary>Reply of GetHoldBooking. Result is null when the log-in gives no bookings list; Status is then a code string ("22".."24" no result, "25" log-in failed).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSGetBookingInfo {
        
        private WSGetBookingResponse[] resultField;
        
        private string statusField;
        
        public WSGetBookingResponse[] Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <summary>Reply of GetMobileSetting: the agency's contact details and flight defaults (as MobileSettings holds them) and every OtherSettings value.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSMobileSetting {
        
        private string agencyEmailField;
        
        private string agencyMobileField;
        
        private string agencyAboutUsField;
        
        private string defaultSourceField;
        
        private string defaultDestField;
        
        private string[] prefAirlineField;
        
        private int datedaysField;
        
        private bool orginDisableField;
        
        private string androidAppUrlField;
        
        private bool isPaymentGetewayOnField;
        
        private bool isMyTripAllowField;
        
        private bool isWeatherToolAllowField;
        
        private bool isFlightStatusAllowField;
        
        private string weatherAPIurlField;
        
        private string weatherAPIkeyField;
        
        private string fsAccountCodeField;
        
        private string fsUserNameField;
        
        private string fsPasswordField;
        
        private bool defaultPaxDetailField;
        
        private string countryCodeField;
        
        private string adultDOBField;
        
        private string passPortNoField;
        
        private string passPortExpField;
        
        private WSStatus statusField;
        
        public string AgencyEmail {
            get {
                return this.agencyEmailField;
            }
            set {
                this.agencyEmailField = value;
            }
        }
        
        public string AgencyMobile {
            get {
                return this.agencyMobileField;
            }
            set {
                this.agencyMobileField = value;
            }
        }
        
        public string AgencyAboutUs {
            get {
                return this.agencyAboutUsField;
            }
            set {
                this.agencyAboutUsField = value;
            }
        }
        
        public string DefaultSource {
            get {
                return this.defaultSourceField;
            }
            set {
                this.defaultSourceField = value;
            }
        }
        
        public string DefaultDest {
            get {
                return this.defaultDestField;
            }
            set {
                this.defaultDestField = value;
            }
        }
        
        public string[] PrefAirline {
            get {
                return this.prefAirlineField;
            }
            set {
                this.prefAirlineField = value;
            }
        }
        
        public int Datedays {
            get {
                return this.datedaysField;
            }
            set {
                this.datedaysField = value;
            }
        }
        
        public bool OrginDisable {
            get {
                return this.orginDisableField;
            }
            set {
                this.orginDisableField = value;
            }
        }
        
        public string AndroidAppUrl {
            get {
                return this.androidAppUrlField;
            }
            set {
                this.androidAppUrlField = value;
            }
        }
        
        public bool IsPaymentGetewayOn {
            get {
                return this.isPaymentGetewayOnField;
            }
            set {
                this.isPaymentGetewayOnField = value;
            }
        }
        
        public bool IsMyTripAllow {
            get {
                return this.isMyTripAllowField;
            }
            set {
                this.isMyTripAllowField = value;
            }
        }
        
        public bool IsWeatherToolAllow {
            get {
                return this.isWeatherToolAllowField;
            }
            set {
                this.isWeatherToolAllowField = value;
            }
        }
        
        public bool IsFlightStatusAllow {
            get {
                return this.isFlightStatusAllowField;
            }
            set {
                this.isFlightStatusAllowField = value;
            }
        }
        
        public string WeatherAPIurl {
            get {
                return this.weatherAPIurlField;
            }
            set {
                this.weatherAPIurlField = value;
            }
        }
        
        public string WeatherAPIkey {
            get {
                return this.weatherAPIkeyField;
            }
            set {
                this.weatherAPIkeyField = value;
            }
        }
        
        public string FsAccountCode {
            get {
                return this.fsAccountCodeField;
            }
            set {
                this.fsAccountCodeField = value;
            }
        }
        
        public string FsUserName {
            get {
                return this.fsUserNameField;
            }
            set {
                this.fsUserNameField = value;
            }
        }
        
        public string FsPassword {
            get {
                return this.fsPasswordField;
            }
            set {
                this.fsPasswordField = value;
            }
        }
        
        public bool DefaultPaxDetail {
            get {
                return this.defaultPaxDetailField;
            }
            set {
                this.defaultPaxDetailField = value;
            }
        }
        
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        public string AdultDOB {
            get {
                return this.adultDOBField;
            }
            set {
                this.adultDOBField = value;
            }
        }
        
        public string PassPortNo {
            get {
                return this.passPortNoField;
            }
            set {
                this.passPortNoField = value;
            }
        }
        
        public string PassPortExp {
            get {
                return this.passPortExpField;
            }
            set {
                this.passPortExpField = value;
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
    public class WSMobileFAQ {
        
        private string questionField;
        
        private string answerField;
        
        public string Question {
            get {
                return this.questionField;
            }
            set {
                this.questionField = value;
            }
        }
        
        public string Answer {
            get {
                return this.answerField;
            }
            set {
                this.answerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSHoldBookingSendEmailResponse {
        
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
    public class WSAuditMobileRequest {
        
        private EventType eVTypeField;
        
        private Severity eVSeverityField;
        
        private int userIdField;
        
        private string detailsField;
        
        private string deviceIdField;
        
        private BookingTypeId mobileTypeField;
        
        public EventType EVType {
            get {
                return this.eVTypeField;
            }
            set {
                this.eVTypeField = value;
            }
        }
        
        public Severity EVSeverity {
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
        
        public string DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public BookingTypeId MobileType {
            get {
                return this.mobileTypeField;
            }
            set {
                this.mobileTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSResponseAuditMobile {
        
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
    public class WSAddBookingRequest {
        
        private string bookingIdOutField;
        
        private string outPNRField;
        
        private bool outTicketedField;
        
        private string airlineCodeOutField;
        
        private string flightNumberOutField;
        
        private string airlineCodeInField;
        
        private string flightNumberInField;
        
        private System.DateTime depDateField;
        
        private System.DateTime returnDateField;
        
        private string sectorField;
        
        private string passengerInfoField;
        
        private decimal paymentAmountField;
        
        private string paymentIdField;
        
        private PaymentGatewaySource paySourceField;
        
        private ITimesBookingStatus bookingStatusField;
        
        private bool isDomesticField;
        
        private bool isDomesticReturnField;
        
        private string orderIdField;
        
        private string emailField;
        
        private string phoneField;
        
        private string iPAddressField;
        
        private string remarksField;
        
        public string BookingIdOut {
            get {
                return this.bookingIdOutField;
            }
            set {
                this.bookingIdOutField = value;
            }
        }
        
        public string OutPNR {
            get {
                return this.outPNRField;
            }
            set {
                this.outPNRField = value;
            }
        }
        
        public bool OutTicketed {
            get {
                return this.outTicketedField;
            }
            set {
                this.outTicketedField = value;
            }
        }
        
        public string AirlineCodeOut {
            get {
                return this.airlineCodeOutField;
            }
            set {
                this.airlineCodeOutField = value;
            }
        }
        
        public string FlightNumberOut {
            get {
                return this.flightNumberOutField;
            }
            set {
                this.flightNumberOutField = value;
            }
        }
        
        public string AirlineCodeIn {
            get {
                return this.airlineCodeInField;
            }
            set {
                this.airlineCodeInField = value;
            }
        }
        
        public string FlightNumberIn {
            get {
                return this.flightNumberInField;
            }
            set {
                this.flightNumberInField = value;
            }
        }
        
        public System.DateTime DepDate {
            get {
                return this.depDateField;
            }
            set {
                this.depDateField = value;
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
        
        public string Sector {
            get {
                return this.sectorField;
            }
            set {
                this.sectorField = value;
            }
        }
        
        public string PassengerInfo {
            get {
                return this.passengerInfoField;
            }
            set {
                this.passengerInfoField = value;
            }
        }
        
        public decimal PaymentAmount {
            get {
                return this.paymentAmountField;
            }
            set {
                this.paymentAmountField = value;
            }
        }
        
        public string PaymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        public PaymentGatewaySource PaySource {
            get {
                return this.paySourceField;
            }
            set {
                this.paySourceField = value;
            }
        }
        
        public ITimesBookingStatus BookingStatus {
            get {
                return this.bookingStatusField;
            }
            set {
                this.bookingStatusField = value;
            }
        }
        
        public bool IsDomestic {
            get {
                return this.isDomesticField;
            }
            set {
                this.isDomesticField = value;
            }
        }
        
        public bool IsDomesticReturn {
            get {
                return this.isDomesticReturnField;
            }
            set {
                this.isDomesticReturnField = value;
            }
        }
        
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAddBookingResponse {
        
        private string referenceIdField;
        
        private WSStatus statusField;
        
        public string ReferenceId {
            get {
                return this.referenceIdField;
            }
            set {
                this.referenceIdField = value;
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
    public class WSAddPendingBookingRequest {
        
        private int bookingIdOutField;
        
        private int bookingIdInField;
        
        private string outPNRField;
        
        private string inPNRField;
        
        private bool outTicketedField;
        
        private bool inTicketedField;
        
        private string airlineCodeOutField;
        
        private string flightNumberOutField;
        
        private string airlineCodeInField;
        
        private string flightNumberInField;
        
        private System.DateTime depDateField;
        
        private System.DateTime returnDateField;
        
        private string sectorField;
        
        private string passengerInfoField;
        
        private decimal paymentAmountField;
        
        private string paymentIdField;
        
        private PaymentGatewaySource paySourceField;
        
        private ITimesBookingStatus bookingStatusField;
        
        private PaymentStatus paymentStatusField;
        
        private bool isDomesticField;
        
        private bool isDomesticReturnField;
        
        private string orderIdField;
        
        private string emailField;
        
        private string phoneField;
        
        private string iPAddressField;
        
        private string remarksField;
        
        public int BookingIdOut {
            get {
                return this.bookingIdOutField;
            }
            set {
                this.bookingIdOutField = value;
            }
        }
        
        public int BookingIdIn {
            get {
                return this.bookingIdInField;
            }
            set {
                this.bookingIdInField = value;
            }
        }
        
        public string OutPNR {
            get {
                return this.outPNRField;
            }
            set {
                this.outPNRField = value;
            }
        }
        
        public string InPNR {
            get {
                return this.inPNRField;
            }
            set {
                this.inPNRField = value;
            }
        }
        
        public bool OutTicketed {
            get {
                return this.outTicketedField;
            }
            set {
                this.outTicketedField = value;
            }
        }
        
        public bool InTicketed {
            get {
                return this.inTicketedField;
            }
            set {
                this.inTicketedField = value;
            }
        }
        
        public string AirlineCodeOut {
            get {
                return this.airlineCodeOutField;
            }
            set {
                this.airlineCodeOutField = value;
            }
        }
        
        public string FlightNumberOut {
            get {
                return this.flightNumberOutField;
            }
            set {
                this.flightNumberOutField = value;
            }
        }
        
        public string AirlineCodeIn {
            get {
                return this.airlineCodeInField;
            }
            set {
                this.airlineCodeInField = value;
            }
        }
        
        public string FlightNumberIn {
            get {
                return this.flightNumberInField;
            }
            set {
                this.flightNumberInField = value;
            }
        }
        
        public System.DateTime DepDate {
            get {
                return this.depDateField;
            }
            set {
                this.depDateField = value;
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
        
        public string Sector {
            get {
                return this.sectorField;
            }
            set {
                this.sectorField = value;
            }
        }
        
        public string PassengerInfo {
            get {
                return this.passengerInfoField;
            }
            set {
                this.passengerInfoField = value;
            }
        }
        
        public decimal PaymentAmount {
            get {
                return this.paymentAmountField;
            }
            set {
                this.paymentAmountField = value;
            }
        }
        
        public string PaymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        public PaymentGatewaySource PaySource {
            get {
                return this.paySourceField;
            }
            set {
                this.paySourceField = value;
            }
        }
        
        public ITimesBookingStatus BookingStatus {
            get {
                return this.bookingStatusField;
            }
            set {
                this.bookingStatusField = value;
            }
        }
        
        public PaymentStatus PaymentStatus {
            get {
                return this.paymentStatusField;
            }
            set {
                this.paymentStatusField = value;
            }
        }
        
        public bool IsDomestic {
            get {
                return this.isDomesticField;
            }
            set {
                this.isDomesticField = value;
            }
        }
        
        public bool IsDomesticReturn {
            get {
                return this.isDomesticReturnField;
            }
            set {
                this.isDomesticReturnField = value;
            }
        }
        
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSAddPendingBookingResponse {
        
        private string queueIdField;
        
        private WSStatus statusField;
        
        public string QueueId {
            get {
                return this.queueIdField;
            }
            set {
                this.queueIdField = value;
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
    public class WSUpdatePendingBookingRequest {
        
        private int queueIdField;
        
        private int bookingIdOutField;
        
        private int bookingIdInField;
        
        private string outPNRField;
        
        private string inPNRField;
        
        private bool outTicketedField;
        
        private bool inTicketedField;
        
        private ITimesBookingStatus bookingStatusField;
        
        private PaymentStatus paymentStatusField;
        
        private PaymentGatewaySource paySourceField;
        
        private string paymentIdField;
        
        private string orderIdField;
        
        private string remarksField;
        
        public int QueueId {
            get {
                return this.queueIdField;
            }
            set {
                this.queueIdField = value;
            }
        }
        
        public int BookingIdOut {
            get {
                return this.bookingIdOutField;
            }
            set {
                this.bookingIdOutField = value;
            }
        }
        
        public int BookingIdIn {
            get {
                return this.bookingIdInField;
            }
            set {
                this.bookingIdInField = value;
            }
        }
        
        public string OutPNR {
            get {
                return this.outPNRField;
            }
            set {
                this.outPNRField = value;
            }
        }
        
        public string InPNR {
            get {
                return this.inPNRField;
            }
            set {
                this.inPNRField = value;
            }
        }
        
        public bool OutTicketed {
            get {
                return this.outTicketedField;
            }
            set {
                this.outTicketedField = value;
            }
        }
        
        public bool InTicketed {
            get {
                return this.inTicketedField;
            }
            set {
                this.inTicketedField = value;
            }
        }
        
        public ITimesBookingStatus BookingStatus {
            get {
                return this.bookingStatusField;
            }
            set {
                this.bookingStatusField = value;
            }
        }
        
        public PaymentStatus PaymentStatus {
            get {
                return this.paymentStatusField;
            }
            set {
                this.paymentStatusField = value;
            }
        }
        
        public PaymentGatewaySource PaySource {
            get {
                return this.paySourceField;
            }
            set {
                this.paySourceField = value;
            }
        }
        
        public string PaymentId {
            get {
                return this.paymentIdField;
            }
            set {
                this.paymentIdField = value;
            }
        }
        
        public string OrderId {
            get {
                return this.orderIdField;
            }
            set {
                this.orderIdField = value;
            }
        }
        
        public string Remarks {
            get {
                return this.remarksField;
            }
            set {
                this.remarksField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public class WSUpdatePendingBookingResponse {
        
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
    public class WSSaveTicketDetailRequest {
        
        private WSGetBookingResponse bookingResponseField;
        
        private int booking_IdField;
        
        private int customerIdField;
        
        private string fromEmailField;
        
        private string trip_IdField;
        
        private string[] toArrayField;
        
        public WSGetBookingResponse BookingResponse {
            get {
                return this.bookingResponseField;
            }
            set {
                this.bookingResponseField = value;
            }
        }
        
        public int Booking_Id {
            get {
                return this.booking_IdField;
            }
            set {
                this.booking_IdField = value;
            }
        }
        
        public int CustomerId {
            get {
                return this.customerIdField;
            }
            set {
                this.customerIdField = value;
            }
        }
        
        public string FromEmail {
            get {
                return this.fromEmailField;
            }
            set {
                this.fromEmailField = value;
            }
        }
        
        public string Trip_Id {
            get {
                return this.trip_IdField;
            }
            set {
                this.trip_IdField = value;
            }
        }
        
        public string[] ToArray {
            get {
                return this.toArrayField;
            }
            set {
                this.toArrayField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://192.168.0.170/TT/BookingAPI", IsNullable=false)]
    public class AuthenticationData : System.Web.Services.Protocols.SoapHeader {
        
        private string siteNameField;
        
        private string accountCodeField;
        
        private string userNameField;
        
        private string passwordField;
        
        public string SiteName {
            get {
                return this.siteNameField;
            }
            set {
                this.siteNameField = value;
            }
        }
        
        public string AccountCode {
            get {
                return this.accountCodeField;
            }
            set {
                this.accountCodeField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <summary>The numbers are the service's source ids: FareRule.cs parses WSResult.TboAirBookingSourceId into this enum.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum BookingSource {
        
        WorldSpan = 1,
        
        Abacus = 2,
        
        SpiceJet = 3,
        
        Amadeus = 4,
        
        Galileo = 5,
        
        Indigo = 6,
        
        Paramount = 7,
        
        AirDeccan = 8,
        
        Mdlr = 9,
        
        GoAir = 10,
        
        Sabre = 11,
        
        AirArabia = 12,
        
        FlyDubai = 13,
        
        TBOAir = 14,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum BookingTypeId {
        
        Web,
        
        IPhone,
        
        Android,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum CabinClass {
        
        All,
        
        Economy,
        
        PremiumEconomy,
        
        Business,
        
        PremiumBusiness,
        
        First,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum SearchType {
        
        OneWay,
        
        Return,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum PassengerType {
        
        Adult,
        
        Child,
        
        Infant,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum Gender {
        
        Male,
        
        Female,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum EventType {
        
        Search,
        
        Book,
        
        Ticket,
        
        Login,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum Severity {
        
        Low,
        
        Normal,
        
        High,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum IPEventType {
        
        Search,
        
        Book,
        
        Ticket,
        
        Login,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum IPSeverity {
        
        Low,
        
        Normal,
        
        High,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum PaymentGatewaySource {
        
        APICustomer,
        
        BillDesk,
        
        CCAvenue,
        
        CyberSource,
        
        HDFC,
        
        ICICI,
        
        PayPal,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum PaymentModeType {
        
        CreditCard,
        
        CreditLimit,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum PaymentStatus {
        
        InProcess,
        
        Accepted,
        
        Rejected,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum ITimesBookingStatus {
        
        Booked,
        
        Failed,
        
        Ticketed,
        
        Moved,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum ProductType {
        
        Flight,
        
        Hotel,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://192.168.0.170/TT/BookingAPI")]
    public enum WSGoogleScriptType {
        
        None,
        
        Analytics,
        
        Conversion,
    }
    
}
