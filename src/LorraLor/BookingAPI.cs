// Client proxy of the agency's BookingAPI web service (SOAP 1.1, document/literal), as wsdl.exe
// writes it: only the operations the app calls, plus GetMobileSetting, which the launcher calls.
// The default Url names a placeholder host; the device reaches it through its http proxy.
namespace selteDor.LorraLor {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BookingAPISoap", Namespace="http://192.168.0.170/TT/BookingAPI")]
    public partial class BookingAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthenticationData authenticationDataValueField;
        
        private System.Threading.SendOrPostCallback AddBookingDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPendingBookingDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback AuditMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback BookOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelItineraryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAirportListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBookingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFareRuleOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHoldBookingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMobileFAQOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMobileSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback HoldBookingSendEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback ResetPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAndEmailTicketDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback SingUpMobileUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback TicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePendingBookingDetailOperationCompleted;
        
        /// <remarks/>
        public BookingAPI() {
            this.Url = "http://mobile.example/BookingAPI.asmx";
        }
        
        public AuthenticationData AuthenticationDataValue {
            get {
                return this.authenticationDataValueField;
            }
            set {
                this.authenticationDataValueField = value;
            }
        }
        
        /// <remarks/>
        public event AddBookingDetailCompletedEventHandler AddBookingDetailCompleted;
        
        /// <remarks/>
        public event AddPendingBookingDetailCompletedEventHandler AddPendingBookingDetailCompleted;
        
        /// <remarks/>
        public event AuditMobileCompletedEventHandler AuditMobileCompleted;
        
        /// <remarks/>
        public event BookCompletedEventHandler BookCompleted;
        
        /// <remarks/>
        public event CancelItineraryCompletedEventHandler CancelItineraryCompleted;
        
        /// <remarks/>
        public event GetAirportListCompletedEventHandler GetAirportListCompleted;
        
        /// <remarks/>
        public event GetBookingCompletedEventHandler GetBookingCompleted;
        
        /// <remarks/>
        public event GetFareRuleCompletedEventHandler GetFareRuleCompleted;
        
        /// <remarks/>
        public event GetHoldBookingCompletedEventHandler GetHoldBookingCompleted;
        
        /// <remarks/>
        public event GetMobileFAQCompletedEventHandler GetMobileFAQCompleted;
        
        /// <remarks/>
        public event GetMobileSettingCompletedEventHandler GetMobileSettingCompleted;
        
        /// <remarks/>
        public event HoldBookingSendEmailCompletedEventHandler HoldBookingSendEmailCompleted;
        
        /// <remarks/>
        public event ResetPasswordCompletedEventHandler ResetPasswordCompleted;
        
        /// <remarks/>
        public event SaveAndEmailTicketDetailsCompletedEventHandler SaveAndEmailTicketDetailsCompleted;
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        public event SingUpMobileUserCompletedEventHandler SingUpMobileUserCompleted;
        
        /// <remarks/>
        public event TicketCompletedEventHandler TicketCompleted;
        
        /// <remarks/>
        public event UpdatePendingBookingDetailCompletedEventHandler UpdatePendingBookingDetailCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/AddBookingDetail", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSAddBookingResponse AddBookingDetail(WSAddBookingRequest addBookingRequest) {
            object[] results = this.Invoke("AddBookingDetail", new object[] {
                        addBookingRequest});
            return ((WSAddBookingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AddBookingDetailAsync(WSAddBookingRequest addBookingRequest) {
            this.AddBookingDetailAsync(addBookingRequest, null);
        }
        
        /// <remarks/>
        public void AddBookingDetailAsync(WSAddBookingRequest addBookingRequest, object userState) {
            if ((this.AddBookingDetailOperationCompleted == null)) {
                this.AddBookingDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddBookingDetailOperationCompleted);
            }
            this.InvokeAsync("AddBookingDetail", new object[] {
                        addBookingRequest}, this.AddBookingDetailOperationCompleted, userState);
        }
        
        private void OnAddBookingDetailOperationCompleted(object arg) {
            if ((this.AddBookingDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddBookingDetailCompleted(this, new AddBookingDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/AddPendingBookingDetail", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSAddPendingBookingResponse AddPendingBookingDetail(WSAddPendingBookingRequest addPendingBookingRequest) {
            object[] results = this.Invoke("AddPendingBookingDetail", new object[] {
                        addPendingBookingRequest});
            return ((WSAddPendingBookingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void AddPendingBookingDetailAsync(WSAddPendingBookingRequest addPendingBookingRequest) {
            this.AddPendingBookingDetailAsync(addPendingBookingRequest, null);
        }
        
        /// <remarks/>
        public void AddPendingBookingDetailAsync(WSAddPendingBookingRequest addPendingBookingRequest, object userState) {
            if ((this.AddPendingBookingDetailOperationCompleted == null)) {
                this.AddPendingBookingDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPendingBookingDetailOperationCompleted);
            }
            this.InvokeAsync("AddPendingBookingDetail", new object[] {
                        addPendingBookingRequest}, this.AddPendingBookingDetailOperationCompleted, userState);
        }
        
        private void OnAddPendingBookingDetailOperationCompleted(object arg) {
            if ((this.AddPendingBookingDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddPendingBookingDetailCompleted(this, new AddPendingBookingDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/AuditMobile", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSResponseAuditMobile AuditMobile(WSAuditMobileRequest auditMobileRequest) {
            object[] results = this.Invoke("AuditMobile", new object[] {
                        auditMobileRequest});
            return ((WSResponseAuditMobile)(results[0]));
        }
        
        /// <remarks/>
        public void AuditMobileAsync(WSAuditMobileRequest auditMobileRequest) {
            this.AuditMobileAsync(auditMobileRequest, null);
        }
        
        /// <remarks/>
        public void AuditMobileAsync(WSAuditMobileRequest auditMobileRequest, object userState) {
            if ((this.AuditMobileOperationCompleted == null)) {
                this.AuditMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAuditMobileOperationCompleted);
            }
            this.InvokeAsync("AuditMobile", new object[] {
                        auditMobileRequest}, this.AuditMobileOperationCompleted, userState);
        }
        
        private void OnAuditMobileOperationCompleted(object arg) {
            if ((this.AuditMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AuditMobileCompleted(this, new AuditMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/Book", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSBookResponse Book(WSBookRequest bookRequest) {
            object[] results = this.Invoke("Book", new object[] {
                        bookRequest});
            return ((WSBookResponse)(results[0]));
        }
        
        /// <remarks/>
        public void BookAsync(WSBookRequest bookRequest) {
            this.BookAsync(bookRequest, null);
        }
        
        /// <remarks/>
        public void BookAsync(WSBookRequest bookRequest, object userState) {
            if ((this.BookOperationCompleted == null)) {
                this.BookOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBookOperationCompleted);
            }
            this.InvokeAsync("Book", new object[] {
                        bookRequest}, this.BookOperationCompleted, userState);
        }
        
        private void OnBookOperationCompleted(object arg) {
            if ((this.BookCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BookCompleted(this, new BookCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/CancelItinerary", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSCancelItineraryResponse CancelItinerary(WSCancelItineraryRequest cancelItineraryRequest) {
            object[] results = this.Invoke("CancelItinerary", new object[] {
                        cancelItineraryRequest});
            return ((WSCancelItineraryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CancelItineraryAsync(WSCancelItineraryRequest cancelItineraryRequest) {
            this.CancelItineraryAsync(cancelItineraryRequest, null);
        }
        
        /// <remarks/>
        public void CancelItineraryAsync(WSCancelItineraryRequest cancelItineraryRequest, object userState) {
            if ((this.CancelItineraryOperationCompleted == null)) {
                this.CancelItineraryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelItineraryOperationCompleted);
            }
            this.InvokeAsync("CancelItinerary", new object[] {
                        cancelItineraryRequest}, this.CancelItineraryOperationCompleted, userState);
        }
        
        private void OnCancelItineraryOperationCompleted(object arg) {
            if ((this.CancelItineraryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelItineraryCompleted(this, new CancelItineraryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetAirportList", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSAirportListResponse GetAirportList(WSAirport airport) {
            object[] results = this.Invoke("GetAirportList", new object[] {
                        airport});
            return ((WSAirportListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAirportListAsync(WSAirport airport) {
            this.GetAirportListAsync(airport, null);
        }
        
        /// <remarks/>
        public void GetAirportListAsync(WSAirport airport, object userState) {
            if ((this.GetAirportListOperationCompleted == null)) {
                this.GetAirportListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAirportListOperationCompleted);
            }
            this.InvokeAsync("GetAirportList", new object[] {
                        airport}, this.GetAirportListOperationCompleted, userState);
        }
        
        private void OnGetAirportListOperationCompleted(object arg) {
            if ((this.GetAirportListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAirportListCompleted(this, new GetAirportListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetBooking", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGetBookingResponse GetBooking(WSGetBookingRequest getBookingRequest) {
            object[] results = this.Invoke("GetBooking", new object[] {
                        getBookingRequest});
            return ((WSGetBookingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetBookingAsync(WSGetBookingRequest getBookingRequest) {
            this.GetBookingAsync(getBookingRequest, null);
        }
        
        /// <remarks/>
        public void GetBookingAsync(WSGetBookingRequest getBookingRequest, object userState) {
            if ((this.GetBookingOperationCompleted == null)) {
                this.GetBookingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBookingOperationCompleted);
            }
            this.InvokeAsync("GetBooking", new object[] {
                        getBookingRequest}, this.GetBookingOperationCompleted, userState);
        }
        
        private void OnGetBookingOperationCompleted(object arg) {
            if ((this.GetBookingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBookingCompleted(this, new GetBookingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetFareRule", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSFareRuleResponse GetFareRule(WSFareRuleRequest fareRuleRequest, string sessionId) {
            object[] results = this.Invoke("GetFareRule", new object[] {
                        fareRuleRequest,
                        sessionId});
            return ((WSFareRuleResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetFareRuleAsync(WSFareRuleRequest fareRuleRequest, string sessionId) {
            this.GetFareRuleAsync(fareRuleRequest, sessionId, null);
        }
        
        /// <remarks/>
        public void GetFareRuleAsync(WSFareRuleRequest fareRuleRequest, string sessionId, object userState) {
            if ((this.GetFareRuleOperationCompleted == null)) {
                this.GetFareRuleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFareRuleOperationCompleted);
            }
            this.InvokeAsync("GetFareRule", new object[] {
                        fareRuleRequest,
                        sessionId}, this.GetFareRuleOperationCompleted, userState);
        }
        
        private void OnGetFareRuleOperationCompleted(object arg) {
            if ((this.GetFareRuleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFareRuleCompleted(this, new GetFareRuleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetHoldBooking", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGetBookingInfo GetHoldBooking() {
            object[] results = this.Invoke("GetHoldBooking", new object[0]);
            return ((WSGetBookingInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetHoldBookingAsync() {
            this.GetHoldBookingAsync(null);
        }
        
        /// <remarks/>
        public void GetHoldBookingAsync(object userState) {
            if ((this.GetHoldBookingOperationCompleted == null)) {
                this.GetHoldBookingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHoldBookingOperationCompleted);
            }
            this.InvokeAsync("GetHoldBooking", new object[0], this.GetHoldBookingOperationCompleted, userState);
        }
        
        private void OnGetHoldBookingOperationCompleted(object arg) {
            if ((this.GetHoldBookingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHoldBookingCompleted(this, new GetHoldBookingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetMobileFAQ", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSMobileFAQ[] GetMobileFAQ() {
            object[] results = this.Invoke("GetMobileFAQ", new object[0]);
            return ((WSMobileFAQ[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMobileFAQAsync() {
            this.GetMobileFAQAsync(null);
        }
        
        /// <remarks/>
        public void GetMobileFAQAsync(object userState) {
            if ((this.GetMobileFAQOperationCompleted == null)) {
                this.GetMobileFAQOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMobileFAQOperationCompleted);
            }
            this.InvokeAsync("GetMobileFAQ", new object[0], this.GetMobileFAQOperationCompleted, userState);
        }
        
        private void OnGetMobileFAQOperationCompleted(object arg) {
            if ((this.GetMobileFAQCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMobileFAQCompleted(this, new GetMobileFAQCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/GetMobileSetting", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSMobileSetting GetMobileSetting() {
            object[] results = this.Invoke("GetMobileSetting", new object[0]);
            return ((WSMobileSetting)(results[0]));
        }
        
        /// <remarks/>
        public void GetMobileSettingAsync() {
            this.GetMobileSettingAsync(null);
        }
        
        /// <remarks/>
        public void GetMobileSettingAsync(object userState) {
            if ((this.GetMobileSettingOperationCompleted == null)) {
                this.GetMobileSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMobileSettingOperationCompleted);
            }
            this.InvokeAsync("GetMobileSetting", new object[0], this.GetMobileSettingOperationCompleted, userState);
        }
        
        private void OnGetMobileSettingOperationCompleted(object arg) {
            if ((this.GetMobileSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMobileSettingCompleted(this, new GetMobileSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/HoldBookingSendEmail", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSHoldBookingSendEmailResponse HoldBookingSendEmail(string emailType, string subject, string message) {
            object[] results = this.Invoke("HoldBookingSendEmail", new object[] {
                        emailType,
                        subject,
                        message});
            return ((WSHoldBookingSendEmailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void HoldBookingSendEmailAsync(string emailType, string subject, string message) {
            this.HoldBookingSendEmailAsync(emailType, subject, message, null);
        }
        
        /// <remarks/>
        public void HoldBookingSendEmailAsync(string emailType, string subject, string message, object userState) {
            if ((this.HoldBookingSendEmailOperationCompleted == null)) {
                this.HoldBookingSendEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHoldBookingSendEmailOperationCompleted);
            }
            this.InvokeAsync("HoldBookingSendEmail", new object[] {
                        emailType,
                        subject,
                        message}, this.HoldBookingSendEmailOperationCompleted, userState);
        }
        
        private void OnHoldBookingSendEmailOperationCompleted(object arg) {
            if ((this.HoldBookingSendEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HoldBookingSendEmailCompleted(this, new HoldBookingSendEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/ResetPassword", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSStatus ResetPassword(string email) {
            object[] results = this.Invoke("ResetPassword", new object[] {
                        email});
            return ((WSStatus)(results[0]));
        }
        
        /// <remarks/>
        public void ResetPasswordAsync(string email) {
            this.ResetPasswordAsync(email, null);
        }
        
        /// <remarks/>
        public void ResetPasswordAsync(string email, object userState) {
            if ((this.ResetPasswordOperationCompleted == null)) {
                this.ResetPasswordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetPasswordOperationCompleted);
            }
            this.InvokeAsync("ResetPassword", new object[] {
                        email}, this.ResetPasswordOperationCompleted, userState);
        }
        
        private void OnResetPasswordOperationCompleted(object arg) {
            if ((this.ResetPasswordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ResetPasswordCompleted(this, new ResetPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/SaveAndEmailTicketDetails", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSStatus SaveAndEmailTicketDetails(WSSaveTicketDetailRequest saveTicketDetailRequest) {
            object[] results = this.Invoke("SaveAndEmailTicketDetails", new object[] {
                        saveTicketDetailRequest});
            return ((WSStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SaveAndEmailTicketDetailsAsync(WSSaveTicketDetailRequest saveTicketDetailRequest) {
            this.SaveAndEmailTicketDetailsAsync(saveTicketDetailRequest, null);
        }
        
        /// <remarks/>
        public void SaveAndEmailTicketDetailsAsync(WSSaveTicketDetailRequest saveTicketDetailRequest, object userState) {
            if ((this.SaveAndEmailTicketDetailsOperationCompleted == null)) {
                this.SaveAndEmailTicketDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAndEmailTicketDetailsOperationCompleted);
            }
            this.InvokeAsync("SaveAndEmailTicketDetails", new object[] {
                        saveTicketDetailRequest}, this.SaveAndEmailTicketDetailsOperationCompleted, userState);
        }
        
        private void OnSaveAndEmailTicketDetailsOperationCompleted(object arg) {
            if ((this.SaveAndEmailTicketDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAndEmailTicketDetailsCompleted(this, new SaveAndEmailTicketDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/Search", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSSearchResponse Search(WSSearchRequest request) {
            object[] results = this.Invoke("Search", new object[] {
                        request});
            return ((WSSearchResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SearchAsync(WSSearchRequest request) {
            this.SearchAsync(request, null);
        }
        
        /// <remarks/>
        public void SearchAsync(WSSearchRequest request, object userState) {
            if ((this.SearchOperationCompleted == null)) {
                this.SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOperationCompleted);
            }
            this.InvokeAsync("Search", new object[] {
                        request}, this.SearchOperationCompleted, userState);
        }
        
        private void OnSearchOperationCompleted(object arg) {
            if ((this.SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCompleted(this, new SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/SingUpMobileUser", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSStatus SingUpMobileUser(string agencyEmail, string email, bool emailMeDeals, string accountCode) {
            object[] results = this.Invoke("SingUpMobileUser", new object[] {
                        agencyEmail,
                        email,
                        emailMeDeals,
                        accountCode});
            return ((WSStatus)(results[0]));
        }
        
        /// <remarks/>
        public void SingUpMobileUserAsync(string agencyEmail, string email, bool emailMeDeals, string accountCode) {
            this.SingUpMobileUserAsync(agencyEmail, email, emailMeDeals, accountCode, null);
        }
        
        /// <remarks/>
        public void SingUpMobileUserAsync(string agencyEmail, string email, bool emailMeDeals, string accountCode, object userState) {
            if ((this.SingUpMobileUserOperationCompleted == null)) {
                this.SingUpMobileUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSingUpMobileUserOperationCompleted);
            }
            this.InvokeAsync("SingUpMobileUser", new object[] {
                        agencyEmail,
                        email,
                        emailMeDeals,
                        accountCode}, this.SingUpMobileUserOperationCompleted, userState);
        }
        
        private void OnSingUpMobileUserOperationCompleted(object arg) {
            if ((this.SingUpMobileUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SingUpMobileUserCompleted(this, new SingUpMobileUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/Ticket", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSTicketResponse Ticket(WSTicketRequest ticketRequest) {
            object[] results = this.Invoke("Ticket", new object[] {
                        ticketRequest});
            return ((WSTicketResponse)(results[0]));
        }
        
        /// <remarks/>
        public void TicketAsync(WSTicketRequest ticketRequest) {
            this.TicketAsync(ticketRequest, null);
        }
        
        /// <remarks/>
        public void TicketAsync(WSTicketRequest ticketRequest, object userState) {
            if ((this.TicketOperationCompleted == null)) {
                this.TicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTicketOperationCompleted);
            }
            this.InvokeAsync("Ticket", new object[] {
                        ticketRequest}, this.TicketOperationCompleted, userState);
        }
        
        private void OnTicketOperationCompleted(object arg) {
            if ((this.TicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TicketCompleted(this, new TicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://192.168.0.170/TT/BookingAPI/UpdatePendingBookingDetail", RequestNamespace="http://192.168.0.170/TT/BookingAPI", ResponseNamespace="http://192.168.0.170/TT/BookingAPI", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSUpdatePendingBookingResponse UpdatePendingBookingDetail(WSUpdatePendingBookingRequest updatePendingBookingRequest) {
            object[] results = this.Invoke("UpdatePendingBookingDetail", new object[] {
                        updatePendingBookingRequest});
            return ((WSUpdatePendingBookingResponse)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePendingBookingDetailAsync(WSUpdatePendingBookingRequest updatePendingBookingRequest) {
            this.UpdatePendingBookingDetailAsync(updatePendingBookingRequest, null);
        }
        
        /// <remarks/>
        public void UpdatePendingBookingDetailAsync(WSUpdatePendingBookingRequest updatePendingBookingRequest, object userState) {
            if ((this.UpdatePendingBookingDetailOperationCompleted == null)) {
                this.UpdatePendingBookingDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePendingBookingDetailOperationCompleted);
            }
            this.InvokeAsync("UpdatePendingBookingDetail", new object[] {
                        updatePendingBookingRequest}, this.UpdatePendingBookingDetailOperationCompleted, userState);
        }
        
        private void OnUpdatePendingBookingDetailOperationCompleted(object arg) {
            if ((this.UpdatePendingBookingDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePendingBookingDetailCompleted(this, new UpdatePendingBookingDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddBookingDetailCompletedEventHandler(object sender, AddBookingDetailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddBookingDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddBookingDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSAddBookingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSAddBookingResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AddPendingBookingDetailCompletedEventHandler(object sender, AddPendingBookingDetailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AddPendingBookingDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddPendingBookingDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSAddPendingBookingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSAddPendingBookingResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void AuditMobileCompletedEventHandler(object sender, AuditMobileCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AuditMobileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AuditMobileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSResponseAuditMobile Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSResponseAuditMobile)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void BookCompletedEventHandler(object sender, BookCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSBookResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSBookResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CancelItineraryCompletedEventHandler(object sender, CancelItineraryCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelItineraryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelItineraryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSCancelItineraryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSCancelItineraryResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAirportListCompletedEventHandler(object sender, GetAirportListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAirportListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAirportListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSAirportListResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSAirportListResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetBookingCompletedEventHandler(object sender, GetBookingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetBookingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetBookingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSGetBookingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSGetBookingResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetFareRuleCompletedEventHandler(object sender, GetFareRuleCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetFareRuleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetFareRuleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSFareRuleResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSFareRuleResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetHoldBookingCompletedEventHandler(object sender, GetHoldBookingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetMobileFAQCompletedEventHandler(object sender, GetMobileFAQCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMobileFAQCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMobileFAQCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSMobileFAQ[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSMobileFAQ[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetMobileSettingCompletedEventHandler(object sender, GetMobileSettingCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void HoldBookingSendEmailCompletedEventHandler(object sender, HoldBookingSendEmailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HoldBookingSendEmailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HoldBookingSendEmailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSHoldBookingSendEmailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSHoldBookingSendEmailResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void ResetPasswordCompletedEventHandler(object sender, ResetPasswordCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SaveAndEmailTicketDetailsCompletedEventHandler(object sender, SaveAndEmailTicketDetailsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SearchCompletedEventHandler(object sender, SearchCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSSearchResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSSearchResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SingUpMobileUserCompletedEventHandler(object sender, SingUpMobileUserCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SingUpMobileUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SingUpMobileUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void TicketCompletedEventHandler(object sender, TicketCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TicketCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TicketCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSTicketResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSTicketResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void UpdatePendingBookingDetailCompletedEventHandler(object sender, UpdatePendingBookingDetailCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdatePendingBookingDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdatePendingBookingDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSUpdatePendingBookingResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSUpdatePendingBookingResponse)(this.results[0]));
            }
        }
    }
}
