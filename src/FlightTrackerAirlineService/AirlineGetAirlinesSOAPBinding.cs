// Client proxy of the flight-status airline look-up service (AirlineGetAirlines, SOAP document/literal,
// bare), as wsdl.exe writes it, with the schema types the app uses. The default Url names a
// placeholder host.
namespace selteDor.FlightTrackerAirlineService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AirlineGetAirlinesSOAPBinding", Namespace="http://pathfinder-xml/AirlineService.wsdl")]
    public partial class AirlineGetAirlinesSOAPBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback AirlineGetAirlinesOperationOperationCompleted;
        
        /// <remarks/>
        public AirlineGetAirlinesSOAPBinding() {
            this.Url = "http://flighttracker.example/pathfinder/AirlineService";
        }
        
        /// <remarks/>
        public event AirlineGetAirlinesOperationCompletedEventHandler AirlineGetAirlinesOperationCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("AirlineGetAirlinesResponse", Namespace="http://pathfinder-xml/AirlineService.xsd")]
        public AirlineGetAirlinesResponse AirlineGetAirlinesOperation([System.Xml.Serialization.XmlElementAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")] AirlineGetAirlinesRequest AirlineGetAirlinesRequest) {
            object[] results = this.Invoke("AirlineGetAirlinesOperation", new object[] {
                        AirlineGetAirlinesRequest});
            return ((AirlineGetAirlinesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AirlineGetAirlinesOperationAsync(AirlineGetAirlinesRequest AirlineGetAirlinesRequest) {
            this.AirlineGetAirlinesOperationAsync(AirlineGetAirlinesRequest, null);
        }
        
        /// <remarks/>
        public void AirlineGetAirlinesOperationAsync(AirlineGetAirlinesRequest AirlineGetAirlinesRequest, object userState) {
            if ((this.AirlineGetAirlinesOperationOperationCompleted == null)) {
                this.AirlineGetAirlinesOperationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAirlineGetAirlinesOperationOperationCompleted);
            }
            this.InvokeAsync("AirlineGetAirlinesOperation", new object[] {
                        AirlineGetAirlinesRequest}, this.AirlineGetAirlinesOperationOperationCompleted, userState);
        }
        
        private void OnAirlineGetAirlinesOperationOperationCompleted(object arg) {
            if ((this.AirlineGetAirlinesOperationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AirlineGetAirlinesOperationCompleted(this, new AirlineGetAirlinesOperationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AirlineGetAirlinesOperationCompletedEventHandler(object sender, AirlineGetAirlinesOperationCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AirlineGetAirlinesOperationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AirlineGetAirlinesOperationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AirlineGetAirlinesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AirlineGetAirlinesResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
    public partial class AirlineGetAirlinesRequest {
        
        private Login loginField;
        
        private AirlineGetAirlinesInfo airlineGetAirlinesInfoField;
        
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
        public AirlineGetAirlinesInfo AirlineGetAirlinesInfo {
            get {
                return this.airlineGetAirlinesInfoField;
            }
            set {
                this.airlineGetAirlinesInfoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
    public partial class AirlineGetAirlinesInfo {
        
        private SpecificationMatching specificationMatchingField;
        
        /// <remarks/>
        public SpecificationMatching SpecificationMatching {
            get {
                return this.specificationMatchingField;
            }
            set {
                this.specificationMatchingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
    public partial class SpecificationMatching {
        
        private string matchStringField;
        
        private string matchAirlineNameField;
        
        private string matchAirlineCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MatchString {
            get {
                return this.matchStringField;
            }
            set {
                this.matchStringField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MatchAirlineName {
            get {
                return this.matchAirlineNameField;
            }
            set {
                this.matchAirlineNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MatchAirlineCode {
            get {
                return this.matchAirlineCodeField;
            }
            set {
                this.matchAirlineCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
    public partial class AirlineGetAirlinesResponse {
        
        private Error errorField;
        
        private Airline[] airlineField;
        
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
        [System.Xml.Serialization.XmlElementAttribute("Airline")]
        public Airline[] Airline {
            get {
                return this.airlineField;
            }
            set {
                this.airlineField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
    public partial class Airline {
        
        private string airlineCodeField;
        
        private string nameField;
        
        private string iATACodeField;
        
        private string iCAOCodeField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string IATACode {
            get {
                return this.iATACodeField;
            }
            set {
                this.iATACodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ICAOCode {
            get {
                return this.iCAOCodeField;
            }
            set {
                this.iCAOCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.450")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://pathfinder-xml/AirlineService.xsd")]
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
