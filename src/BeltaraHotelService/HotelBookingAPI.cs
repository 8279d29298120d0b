// Client proxy of the hotel booking web service (SOAP 1.1, document/literal), as wsdl.exe writes it:
// only the operations the app calls. The default Url names a placeholder host.
namespace selteDor.BeltaraHotelService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="HotelBookingAPISoap", Namespace="http://BeltaraTravel/HotelBookingApi")]
    public partial class HotelBookingAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthenticationData authenticationDataValueField;
        
        private System.Threading.SendOrPostCallback BookOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCityListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCancellationPolicyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHotelDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        /// <remarks/>
        public HotelBookingAPI() {
            this.Url = "http://mobile.example/HotelBookingAPI.asmx";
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
        public event BookCompletedEventHandler BookCompleted;
        
        /// <remarks/>
        public event GetAllCityListCompletedEventHandler GetAllCityListCompleted;
        
        /// <remarks/>
        public event GetCancellationPolicyCompletedEventHandler GetCancellationPolicyCompleted;
        
        /// <remarks/>
        public event GetHotelDetailsCompletedEventHandler GetHotelDetailsCompleted;
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://BeltaraTravel/HotelBookingApi/Book", RequestNamespace="http://BeltaraTravel/HotelBookingApi", ResponseNamespace="http://BeltaraTravel/HotelBookingApi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSHotelBookResponse Book(WSBookRequest bookRequest) {
            object[] results = this.Invoke("Book", new object[] {
                        bookRequest});
            return ((WSHotelBookResponse)(results[0]));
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://BeltaraTravel/HotelBookingApi/GetAllCityList", RequestNamespace="http://BeltaraTravel/HotelBookingApi", ResponseNamespace="http://BeltaraTravel/HotelBookingApi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSIPhoneHotelCityListResponse GetAllCityList(WSIPhoneHotelCityListRequest cityListRequest) {
            object[] results = this.Invoke("GetAllCityList", new object[] {
                        cityListRequest});
            return ((WSIPhoneHotelCityListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetAllCityListAsync(WSIPhoneHotelCityListRequest cityListRequest) {
            this.GetAllCityListAsync(cityListRequest, null);
        }
        
        /// <remarks/>
        public void GetAllCityListAsync(WSIPhoneHotelCityListRequest cityListRequest, object userState) {
            if ((this.GetAllCityListOperationCompleted == null)) {
                this.GetAllCityListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllCityListOperationCompleted);
            }
            this.InvokeAsync("GetAllCityList", new object[] {
                        cityListRequest}, this.GetAllCityListOperationCompleted, userState);
        }
        
        private void OnGetAllCityListOperationCompleted(object arg) {
            if ((this.GetAllCityListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllCityListCompleted(this, new GetAllCityListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://BeltaraTravel/HotelBookingApi/GetCancellationPolicy", RequestNamespace="http://BeltaraTravel/HotelBookingApi", ResponseNamespace="http://BeltaraTravel/HotelBookingApi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGetCancellationPolicyResponse GetCancellationPolicy(WSGetCancellationPolicyRequest cancellationPolicyRequest) {
            object[] results = this.Invoke("GetCancellationPolicy", new object[] {
                        cancellationPolicyRequest});
            return ((WSGetCancellationPolicyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetCancellationPolicyAsync(WSGetCancellationPolicyRequest cancellationPolicyRequest) {
            this.GetCancellationPolicyAsync(cancellationPolicyRequest, null);
        }
        
        /// <remarks/>
        public void GetCancellationPolicyAsync(WSGetCancellationPolicyRequest cancellationPolicyRequest, object userState) {
            if ((this.GetCancellationPolicyOperationCompleted == null)) {
                this.GetCancellationPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCancellationPolicyOperationCompleted);
            }
            this.InvokeAsync("GetCancellationPolicy", new object[] {
                        cancellationPolicyRequest}, this.GetCancellationPolicyOperationCompleted, userState);
        }
        
        private void OnGetCancellationPolicyOperationCompleted(object arg) {
            if ((this.GetCancellationPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCancellationPolicyCompleted(this, new GetCancellationPolicyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://BeltaraTravel/HotelBookingApi/GetHotelDetails", RequestNamespace="http://BeltaraTravel/HotelBookingApi", ResponseNamespace="http://BeltaraTravel/HotelBookingApi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSGetHotelDetailResponse GetHotelDetails(WSGetHotelDetailRequest hotelDetailRequest) {
            object[] results = this.Invoke("GetHotelDetails", new object[] {
                        hotelDetailRequest});
            return ((WSGetHotelDetailResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetHotelDetailsAsync(WSGetHotelDetailRequest hotelDetailRequest) {
            this.GetHotelDetailsAsync(hotelDetailRequest, null);
        }
        
        /// <remarks/>
        public void GetHotelDetailsAsync(WSGetHotelDetailRequest hotelDetailRequest, object userState) {
            if ((this.GetHotelDetailsOperationCompleted == null)) {
                this.GetHotelDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHotelDetailsOperationCompleted);
            }
            this.InvokeAsync("GetHotelDetails", new object[] {
                        hotelDetailRequest}, this.GetHotelDetailsOperationCompleted, userState);
        }
        
        private void OnGetHotelDetailsOperationCompleted(object arg) {
            if ((this.GetHotelDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHotelDetailsCompleted(this, new GetHotelDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticationDataValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://BeltaraTravel/HotelBookingApi/Search", RequestNamespace="http://BeltaraTravel/HotelBookingApi", ResponseNamespace="http://BeltaraTravel/HotelBookingApi", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSHotelSearchResponse Search(WSHotelSearchRequest request) {
            object[] results = this.Invoke("Search", new object[] {
                        request});
            return ((WSHotelSearchResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SearchAsync(WSHotelSearchRequest request) {
            this.SearchAsync(request, null);
        }
        
        /// <remarks/>
        public void SearchAsync(WSHotelSearchRequest request, object userState) {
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
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void BookCompletedEventHandler(object sender, BookCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BookCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BookCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSHotelBookResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSHotelBookResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetAllCityListCompletedEventHandler(object sender, GetAllCityListCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetCancellationPolicyCompletedEventHandler(object sender, GetCancellationPolicyCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCancellationPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCancellationPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSGetCancellationPolicyResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSGetCancellationPolicyResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetHotelDetailsCompletedEventHandler(object sender, GetHotelDetailsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHotelDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHotelDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSGetHotelDetailResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSGetHotelDetailResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void SearchCompletedEventHandler(object sender, SearchCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WSHotelSearchResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WSHotelSearchResponse)(this.results[0]));
            }
        }
    }
}
