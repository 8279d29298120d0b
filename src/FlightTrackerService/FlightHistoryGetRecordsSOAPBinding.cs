// Client proxy of the flight-status service (FlightHistoryGetRecords, SOAP document/literal, bare), as
// wsdl.exe writes it, and the schema types the app uses next to those in Reference.cs. Credentials
// travel in the request body (Login). The default Url names a placeholder host.
namespace selteDor.FlightTrackerService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FlightHistoryGetRecordsSOAPBinding", Namespace="http://pathfinder-xml/FlightHistoryService.wsdl")]
    public partial class FlightHistoryGetRecordsSOAPBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback FlightHistoryGetRecordsOperationOperationCompleted;
        
        /// <remarks/>
        public FlightHistoryGetRecordsSOAPBinding() {
            this.Url = "http://flighttracker.example/pathfinder/FlightHistoryService";
        }
        
        /// <remarks/>
        public event FlightHistoryGetRecordsOperationCompletedEventHandler FlightHistoryGetRecordsOperationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("FlightHistoryGetRecordsResponse", Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
        public FlightHistoryGetRecordsResponse FlightHistoryGetRecordsOperation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")] FlightHistoryGetRecordsRequest FlightHistoryGetRecordsRequest) {
            object[] results = this.Invoke("FlightHistoryGetRecordsOperation", new object[] {
                        FlightHistoryGetRecordsRequest});
            return ((FlightHistoryGetRecordsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void FlightHistoryGetRecordsOperationAsync(FlightHistoryGetRecordsRequest FlightHistoryGetRecordsRequest) {
            this.FlightHistoryGetRecordsOperationAsync(FlightHistoryGetRecordsRequest, null);
        }
        
        /// <remarks/>
        public void FlightHistoryGetRecordsOperationAsync(FlightHistoryGetRecordsRequest FlightHistoryGetRecordsRequest, object userState) {
            if ((this.FlightHistoryGetRecordsOperationOperationCompleted == null)) {
                this.FlightHistoryGetRecordsOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFlightHistoryGetRecordsOperationOperationCompleted);
            }
            this.InvokeAsync("FlightHistoryGetRecordsOperation", new object[] {
                        FlightHistoryGetRecordsRequest}, this.FlightHistoryGetRecordsOperationOperationCompleted, userState);
        }
        
        private void OnFlightHistoryGetRecordsOperationOperationCompleted(object arg) {
            if ((this.FlightHistoryGetRecordsOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FlightHistoryGetRecordsOperationCompleted(this, new FlightHistoryGetRecordsOperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void FlightHistoryGetRecordsOperationCompletedEventHandler(object sender, FlightHistoryGetRecordsOperationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FlightHistoryGetRecordsOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal FlightHistoryGetRecordsOperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public FlightHistoryGetRecordsResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((FlightHistoryGetRecordsResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistoryGetRecordsRequest {
        
        private Login loginField;
        
        private FlightHistoryGetRecordsInfo flightHistoryGetRecordsInfoField;
        
        /// <remarks/>
        public Login Login {
            get {
                return this.loginField;
            }
            set {
                this.loginField = value;
            }
        }
        
        /// <remarks/>
        public FlightHistoryGetRecordsInfo FlightHistoryGetRecordsInfo {
            get {
                return this.flightHistoryGetRecordsInfoField;
            }
            set {
                this.flightHistoryGetRecordsInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Login {
        
        private string accountIdField;
        
        private string userIdField;
        
        private string passwordField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AccountId {
            get {
                return this.accountIdField;
            }
            set {
                this.accountIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistoryGetRecordsInfo {
        
        private SpecificationFlight[] specificationFlightField;
        
        private SpecificationDeparture[] specificationDepartureField;
        
        private SpecificationArrival[] specificationArrivalField;
        
        private SpecificationDateRange specificationDateRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecificationFlight")]
        public SpecificationFlight[] SpecificationFlight {
            get {
                return this.specificationFlightField;
            }
            set {
                this.specificationFlightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecificationDeparture")]
        public SpecificationDeparture[] SpecificationDeparture {
            get {
                return this.specificationDepartureField;
            }
            set {
                this.specificationDepartureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecificationArrival")]
        public SpecificationArrival[] SpecificationArrival {
            get {
                return this.specificationArrivalField;
            }
            set {
                this.specificationArrivalField = value;
            }
        }
        
        /// <remarks/>
        public SpecificationDateRange SpecificationDateRange {
            get {
                return this.specificationDateRangeField;
            }
            set {
                this.specificationDateRangeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class SpecificationFlight {
        
        private Airline airlineField;
        
        private string flightNumberField;
        
        /// <remarks/>
        public Airline Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class SpecificationDeparture {
        
        private Airport airportField;
        
        /// <remarks/>
        public Airport Airport {
            get {
                return this.airportField;
            }
            set {
                this.airportField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class SpecificationArrival {
        
        private Airport airportField;
        
        /// <remarks/>
        public Airport Airport {
            get {
                return this.airportField;
            }
            set {
                this.airportField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class SpecificationDateRange {
        
        private System.DateTime departureDateTimeMinField;
        
        private bool departureDateTimeMinFieldSpecified;
        
        private System.DateTime departureDateTimeMaxField;
        
        private bool departureDateTimeMaxFieldSpecified;
        
        private System.DateTime arrivalDateTimeMinField;
        
        private bool arrivalDateTimeMinFieldSpecified;
        
        private System.DateTime arrivalDateTimeMaxField;
        
        private bool arrivalDateTimeMaxFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DepartureDateTimeMin {
            get {
                return this.departureDateTimeMinField;
            }
            set {
                this.departureDateTimeMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDateTimeMinSpecified {
            get {
                return this.departureDateTimeMinFieldSpecified;
            }
            set {
                this.departureDateTimeMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DepartureDateTimeMax {
            get {
                return this.departureDateTimeMaxField;
            }
            set {
                this.departureDateTimeMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DepartureDateTimeMaxSpecified {
            get {
                return this.departureDateTimeMaxFieldSpecified;
            }
            set {
                this.departureDateTimeMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ArrivalDateTimeMin {
            get {
                return this.arrivalDateTimeMinField;
            }
            set {
                this.arrivalDateTimeMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDateTimeMinSpecified {
            get {
                return this.arrivalDateTimeMinFieldSpecified;
            }
            set {
                this.arrivalDateTimeMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ArrivalDateTimeMax {
            get {
                return this.arrivalDateTimeMaxField;
            }
            set {
                this.arrivalDateTimeMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArrivalDateTimeMaxSpecified {
            get {
                return this.arrivalDateTimeMaxFieldSpecified;
            }
            set {
                this.arrivalDateTimeMaxFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistoryGetRecordsResponse {
        
        private Error errorField;
        
        private FlightHistory[] flightHistoryField;
        
        /// <remarks/>
        public Error Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FlightHistory")]
        public FlightHistory[] FlightHistory {
            get {
                return this.flightHistoryField;
            }
            set {
                this.flightHistoryField = value;
            }
        }
    }
    
    /// <summary>One flight record of a FlightHistoryGetRecords reply. Gate dates not yet known stay DateTime.MinValue (...Specified false).</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class FlightHistory {
        
        private Airline airlineField;
        
        private Airport originField;
        
        private Airport destinationField;
        
        private string flightNumberField;
        
        private string statusField;
        
        private System.DateTime departureDateField;
        
        private System.DateTime arrivalDateField;
        
        private System.DateTime scheduledGateDepartureDateField;
        
        private bool scheduledGateDepartureDateFieldSpecified;
        
        private System.DateTime actualGateDepartureDateField;
        
        private bool actualGateDepartureDateFieldSpecified;
        
        private System.DateTime scheduledGateArrivalDateField;
        
        private bool scheduledGateArrivalDateFieldSpecified;
        
        private System.DateTime actualGateArrivalDateField;
        
        private bool actualGateArrivalDateFieldSpecified;
        
        private string baggageClaimField;
        
        /// <remarks/>
        public Airline Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
        
        /// <remarks/>
        public Airport Origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        /// <remarks/>
        public Airport Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FlightNumber {
            get {
                return this.flightNumberField;
            }
            set {
                this.flightNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime DepartureDate {
            get {
                return this.departureDateField;
            }
            set {
                this.departureDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ArrivalDate {
            get {
                return this.arrivalDateField;
            }
            set {
                this.arrivalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateDepartureDate {
            get {
                return this.scheduledGateDepartureDateField;
            }
            set {
                this.scheduledGateDepartureDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateDepartureDateSpecified {
            get {
                return this.scheduledGateDepartureDateFieldSpecified;
            }
            set {
                this.scheduledGateDepartureDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateDepartureDate {
            get {
                return this.actualGateDepartureDateField;
            }
            set {
                this.actualGateDepartureDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateDepartureDateSpecified {
            get {
                return this.actualGateDepartureDateFieldSpecified;
            }
            set {
                this.actualGateDepartureDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ScheduledGateArrivalDate {
            get {
                return this.scheduledGateArrivalDateField;
            }
            set {
                this.scheduledGateArrivalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScheduledGateArrivalDateSpecified {
            get {
                return this.scheduledGateArrivalDateFieldSpecified;
            }
            set {
                this.scheduledGateArrivalDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime ActualGateArrivalDate {
            get {
                return this.actualGateArrivalDateField;
            }
            set {
                this.actualGateArrivalDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualGateArrivalDateSpecified {
            get {
                return this.actualGateArrivalDateFieldSpecified;
            }
            set {
                this.actualGateArrivalDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BaggageClaim {
            get {
                return this.baggageClaimField;
            }
            set {
                this.baggageClaimField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Airline {
        
        private string airlineCodeField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AirlineCode {
            get {
                return this.airlineCodeField;
            }
            set {
                this.airlineCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Airport {
        
        private string airportCodeField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AirportCode {
            get {
                return this.airportCodeField;
            }
            set {
                this.airportCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/FlightHistoryService.xsd")]
    public partial class Error {
        
        private string majorCodeField;
        
        private string minorCodeField;
        
        private string messageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MajorCode {
            get {
                return this.majorCodeField;
            }
            set {
                this.majorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MinorCode {
            get {
                return this.minorCodeField;
            }
            set {
                this.minorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
