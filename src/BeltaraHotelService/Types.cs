// Data types and enums of the hotel booking web service (HotelBookingAPI) that the app uses, in the
// form wsdl.exe gives them. The book reply is WSHotelBookResponse so that it does not clash with the
// flight WSBookResponse in files that import both proxies.
namespace selteDor.BeltaraHotelService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSStatus {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelSearchRequest {
        
        private string cityReferenceField;
        
        private int cityIdField;
        
        private string countryNameField;
        
        private string hotelNameField;
        
        private System.DateTime checkInDateField;
        
        private System.DateTime checkOutDateField;
        
        private bool isDomesticField;
        
        private int noOfRoomsField;
        
        private WSHotelRatingInput ratingField;
        
        private WSRoomGuestData[] roomGuestField;
        
        public string CityReference {
            get {
                return this.cityReferenceField;
            }
            set {
                this.cityReferenceField = value;
            }
        }
        
        public int CityId {
            get {
                return this.cityIdField;
            }
            set {
                this.cityIdField = value;
            }
        }
        
        public string CountryName {
            get {
                return this.countryNameField;
            }
            set {
                this.countryNameField = value;
            }
        }
        
        public string HotelName {
            get {
                return this.hotelNameField;
            }
            set {
                this.hotelNameField = value;
            }
        }
        
        public System.DateTime CheckInDate {
            get {
                return this.checkInDateField;
            }
            set {
                this.checkInDateField = value;
            }
        }
        
        public System.DateTime CheckOutDate {
            get {
                return this.checkOutDateField;
            }
            set {
                this.checkOutDateField = value;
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
        
        public int NoOfRooms {
            get {
                return this.noOfRoomsField;
            }
            set {
                this.noOfRoomsField = value;
            }
        }
        
        public WSHotelRatingInput Rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
        
        public WSRoomGuestData[] RoomGuest {
            get {
                return this.roomGuestField;
            }
            set {
                this.roomGuestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSRoomGuestData {
        
        private int noOfAdultsField;
        
        private int noOfChildField;
        
        private int[] childAgeField;
        
        public int NoOfAdults {
            get {
                return this.noOfAdultsField;
            }
            set {
                this.noOfAdultsField = value;
            }
        }
        
        public int NoOfChild {
            get {
                return this.noOfChildField;
            }
            set {
                this.noOfChildField = value;
            }
        }
        
        public int[] ChildAge {
            get {
                return this.childAgeField;
            }
            set {
                this.childAgeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelSearchResponse {
        
        private WSHotelResult[] resultField;
        
        private string sessionIdField;
        
        private WSStatus statusField;
        
        public WSHotelResult[] Result {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelResult {
        
        private int indexField;
        
        private WSHotelInfo hotelInfoField;
        
        private WSHotelRoomsDetails[] roomDetailsField;
        
        private WSRoomGuestData[] roomGuestDetailsField;
        
        private HotelBookingSource bookingSourceField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public WSHotelInfo HotelInfo {
            get {
                return this.hotelInfoField;
            }
            set {
                this.hotelInfoField = value;
            }
        }
        
        public WSHotelRoomsDetails[] RoomDetails {
            get {
                return this.roomDetailsField;
            }
            set {
                this.roomDetailsField = value;
            }
        }
        
        public WSRoomGuestData[] RoomGuestDetails {
            get {
                return this.roomGuestDetailsField;
            }
            set {
                this.roomGuestDetailsField = value;
            }
        }
        
        public HotelBookingSource BookingSource {
            get {
                return this.bookingSourceField;
            }
            set {
                this.bookingSourceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelInfo {
        
        private string hotelCodeField;
        
        private string hotelNameField;
        
        private string hotelDescriptionField;
        
        private string hotelPictureField;
        
        private HotelRating ratingField;
        
        public string HotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
            }
        }
        
        public string HotelName {
            get {
                return this.hotelNameField;
            }
            set {
                this.hotelNameField = value;
            }
        }
        
        public string HotelDescription {
            get {
                return this.hotelDescriptionField;
            }
            set {
                this.hotelDescriptionField = value;
            }
        }
        
        public string HotelPicture {
            get {
                return this.hotelPictureField;
            }
            set {
                this.hotelPictureField = value;
            }
        }
        
        public HotelRating Rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelRoomsDetails {
        
        private string sequenceNoField;
        
        private string roomTypeNameField;
        
        private string roomTypeCodeField;
        
        private string ratePlanCodeField;
        
        private string rateField;
        
        private string[] amenitiesField;
        
        private int noOfUnitsField;
        
        private WSRoomRate roomRateField;
        
        public string SequenceNo {
            get {
                return this.sequenceNoField;
            }
            set {
                this.sequenceNoField = value;
            }
        }
        
        public string RoomTypeName {
            get {
                return this.roomTypeNameField;
            }
            set {
                this.roomTypeNameField = value;
            }
        }
        
        public string RoomTypeCode {
            get {
                return this.roomTypeCodeField;
            }
            set {
                this.roomTypeCodeField = value;
            }
        }
        
        public string RatePlanCode {
            get {
                return this.ratePlanCodeField;
            }
            set {
                this.ratePlanCodeField = value;
            }
        }
        
        public string Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
        
        public string[] Amenities {
            get {
                return this.amenitiesField;
            }
            set {
                this.amenitiesField = value;
            }
        }
        
        public int NoOfUnits {
            get {
                return this.noOfUnitsField;
            }
            set {
                this.noOfUnitsField = value;
            }
        }
        
        public WSRoomRate RoomRate {
            get {
                return this.roomRateField;
            }
            set {
                this.roomRateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSRoomRate {
        
        private decimal totalRoomRateField;
        
        private decimal totalRoomTaxField;
        
        private decimal extraGuestChargesField;
        
        private decimal otherChargesField;
        
        private decimal serviceTaxField;
        
        private decimal disCountField;
        
        private decimal agentMarkUpField;
        
        private decimal agentRoeField;
        
        private decimal wlChargeField;
        
        private string agentCurrencyField;
        
        private WSDayRate[] dayRatesField;
        
        public decimal TotalRoomRate {
            get {
                return this.totalRoomRateField;
            }
            set {
                this.totalRoomRateField = value;
            }
        }
        
        public decimal TotalRoomTax {
            get {
                return this.totalRoomTaxField;
            }
            set {
                this.totalRoomTaxField = value;
            }
        }
        
        public decimal ExtraGuestCharges {
            get {
                return this.extraGuestChargesField;
            }
            set {
                this.extraGuestChargesField = value;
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
        
        public decimal ServiceTax {
            get {
                return this.serviceTaxField;
            }
            set {
                this.serviceTaxField = value;
            }
        }
        
        public decimal DisCount {
            get {
                return this.disCountField;
            }
            set {
                this.disCountField = value;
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
        
        public decimal AgentRoe {
            get {
                return this.agentRoeField;
            }
            set {
                this.agentRoeField = value;
            }
        }
        
        public decimal WlCharge {
            get {
                return this.wlChargeField;
            }
            set {
                this.wlChargeField = value;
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
        
        public WSDayRate[] DayRates {
            get {
                return this.dayRatesField;
            }
            set {
                this.dayRatesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSDayRate {
        
        private System.DateTime dateField;
        
        private decimal rateField;
        
        public System.DateTime Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }
        
        public decimal Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGetHotelDetailRequest {
        
        private int indexField;
        
        private string sessionIdField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGetHotelDetailResponse {
        
        private WSHotelDetail hotelDetailField;
        
        private WSStatus statusField;
        
        public WSHotelDetail HotelDetail {
            get {
                return this.hotelDetailField;
            }
            set {
                this.hotelDetailField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelDetail {
        
        private string hotelCodeField;
        
        private string hotelNameField;
        
        private string addressField;
        
        private string descriptionField;
        
        private string imageField;
        
        private string[] imageUrlsField;
        
        private string[] hotelFacilitiesField;
        
        private string[][] attractionsField;
        
        public string HotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
            }
        }
        
        public string HotelName {
            get {
                return this.hotelNameField;
            }
            set {
                this.hotelNameField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
        
        public string Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        public string[] ImageUrls {
            get {
                return this.imageUrlsField;
            }
            set {
                this.imageUrlsField = value;
            }
        }
        
        public string[] HotelFacilities {
            get {
                return this.hotelFacilitiesField;
            }
            set {
                this.hotelFacilitiesField = value;
            }
        }
        
        public string[][] Attractions {
            get {
                return this.attractionsField;
            }
            set {
                this.attractionsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGetCancellationPolicyRequest {
        
        private int indexField;
        
        private int noOfRoomsField;
        
        private string roomTypeCodeField;
        
        private string ratePlanCodeField;
        
        private string sessionIdField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public int NoOfRooms {
            get {
                return this.noOfRoomsField;
            }
            set {
                this.noOfRoomsField = value;
            }
        }
        
        public string RoomTypeCode {
            get {
                return this.roomTypeCodeField;
            }
            set {
                this.roomTypeCodeField = value;
            }
        }
        
        public string RatePlanCode {
            get {
                return this.ratePlanCodeField;
            }
            set {
                this.ratePlanCodeField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGetCancellationPolicyResponse {
        
        private string[] cancellationPolicyField;
        
        private WSStatus statusField;
        
        public string[] CancellationPolicy {
            get {
                return this.cancellationPolicyField;
            }
            set {
                this.cancellationPolicyField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSIPhoneHotelCityListRequest {
        
        private string cityNameField;
        
        private string languageField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSIPhoneHotelCityListResponse {
        
        private string[] hotelCityListField;
        
        private WSStatus statusField;
        
        public string[] HotelCityList {
            get {
                return this.hotelCityListField;
            }
            set {
                this.hotelCityListField = value;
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGuest {
        
        private int roomIndexField;
        
        private bool leadGuestField;
        
        private WSHotelGuestType guestTypeField;
        
        private string titleField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        private string emailField;
        
        private string phonenoField;
        
        private string areacodeField;
        
        private string countrycodeField;
        
        private string countryField;
        
        private string stateField;
        
        private string zipcodeField;
        
        private string addressline1Field;
        
        private string addressline2Field;
        
        public int RoomIndex {
            get {
                return this.roomIndexField;
            }
            set {
                this.roomIndexField = value;
            }
        }
        
        public bool LeadGuest {
            get {
                return this.leadGuestField;
            }
            set {
                this.leadGuestField = value;
            }
        }
        
        public WSHotelGuestType GuestType {
            get {
                return this.guestTypeField;
            }
            set {
                this.guestTypeField = value;
            }
        }
        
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
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string Phoneno {
            get {
                return this.phonenoField;
            }
            set {
                this.phonenoField = value;
            }
        }
        
        public string Areacode {
            get {
                return this.areacodeField;
            }
            set {
                this.areacodeField = value;
            }
        }
        
        public string Countrycode {
            get {
                return this.countrycodeField;
            }
            set {
                this.countrycodeField = value;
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
        
        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public string Zipcode {
            get {
                return this.zipcodeField;
            }
            set {
                this.zipcodeField = value;
            }
        }
        
        public string Addressline1 {
            get {
                return this.addressline1Field;
            }
            set {
                this.addressline1Field = value;
            }
        }
        
        public string Addressline2 {
            get {
                return this.addressline2Field;
            }
            set {
                this.addressline2Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSPaymentInformation {
        
        private string paymentIdField;
        
        private decimal amountField;
        
        private string iPAddressField;
        
        private int trackIdField;
        
        private WSPaymentGatewaySource paymentGatewayField;
        
        private WSPaymentModeType paymentModeTypeField;
        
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
        
        public WSPaymentGatewaySource PaymentGateway {
            get {
                return this.paymentGatewayField;
            }
            set {
                this.paymentGatewayField = value;
            }
        }
        
        public WSPaymentModeType PaymentModeType {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSBookRequest {
        
        private string hotelCodeField;
        
        private string hotelNameField;
        
        private int indexField;
        
        private int noOfRoomsField;
        
        private WSHotelRoomsDetails[] roomDetailsField;
        
        private string[] roomCodesField;
        
        private WSGuest[] guestField;
        
        private WSPaymentInformation paymentInfoField;
        
        private BookingTypeId bookTypeIdField;
        
        private string sessionIdField;
        
        private string specialRequestField;
        
        private string flightInfoField;
        
        public string HotelCode {
            get {
                return this.hotelCodeField;
            }
            set {
                this.hotelCodeField = value;
            }
        }
        
        public string HotelName {
            get {
                return this.hotelNameField;
            }
            set {
                this.hotelNameField = value;
            }
        }
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public int NoOfRooms {
            get {
                return this.noOfRoomsField;
            }
            set {
                this.noOfRoomsField = value;
            }
        }
        
        public WSHotelRoomsDetails[] RoomDetails {
            get {
                return this.roomDetailsField;
            }
            set {
                this.roomDetailsField = value;
            }
        }
        
        public string[] RoomCodes {
            get {
                return this.roomCodesField;
            }
            set {
                this.roomCodesField = value;
            }
        }
        
        public WSGuest[] Guest {
            get {
                return this.guestField;
            }
            set {
                this.guestField = value;
            }
        }
        
        public WSPaymentInformation PaymentInfo {
            get {
                return this.paymentInfoField;
            }
            set {
                this.paymentInfoField = value;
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
        
        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        public string SpecialRequest {
            get {
                return this.specialRequestField;
            }
            set {
                this.specialRequestField = value;
            }
        }
        
        public string FlightInfo {
            get {
                return this.flightInfoField;
            }
            set {
                this.flightInfoField = value;
            }
        }
    }
    
    /// <summary>Reply of the hotel Book operation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSHotelBookResponse {
        
        private string confirmationNoField;
        
        private WSStatus statusField;
        
        public string ConfirmationNo {
            get {
                return this.confirmationNoField;
            }
            set {
                this.confirmationNoField = value;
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
    
    /// <summary>Named by the existing AddHotelBookingDetailCompletedEventArgs; the app does not call that operation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSAddHotelBookingResponse {
        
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
    
    /// <summary>Named by the existing UpdatePendingHotelBookingDetailCompletedEventArgs; the app does not call that operation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSUpdatePendingHotelBookingResponse {
        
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
    
    /// <summary>Named by the existing GetActiveHotelDealsCompletedEventArgs; the app does not call that operation.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class WSGetActiveHotelDealsResponse {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://BeltaraTravel/HotelBookingApi", IsNullable=false)]
    public partial class AuthenticationData : System.Web.Services.Protocols.SoapHeader {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum WSHotelRatingInput {
        
        All,
        
        OneStarOrLess,
        
        TwoStarOrLess,
        
        ThreeStarOrLess,
        
        FourStarOrLess,
        
        FiveStarOrLess,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum HotelRating {
        
        All,
        
        OneStar,
        
        TwoStar,
        
        ThreeStar,
        
        FourStar,
        
        FiveStar,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum HotelBookingSource {
        
        GTA,
        
        HotelsPro,
        
        TBOHotel,
        
        Tourico,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum WSHotelGuestType {
        
        Adult,
        
        Child,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum WSPaymentModeType {
        
        Deposited,
        
        CreditCard,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum WSPaymentGatewaySource {
        
        APICustomer,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://BeltaraTravel/HotelBookingApi")]
    public enum BookingTypeId {
        
        Web,
        
        IPhone,
        
        Android,
    }
    
}
