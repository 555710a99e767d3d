#pragma warning disable 1591

namespace VALSAVEX.Common.Infrastructure.WebServices {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SolbenorWebServiceServiceBinding", Namespace="http://soap.service.distributor.example")]
    public class SolbenorWebServiceServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetItemAvailQtyOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsFedexShippingAllowedOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsPremiumPointOfSaleOperationCompleted;
        
        /// <remarks/>
        public SolbenorWebServiceServiceService()
        {
            this.Url = "http://www.distributor.example/cgi-bin/jsmproxy.exe?SolbenorWebService";
        }
        
        /// <remarks/>
        public event GetItemAvailQtyCompletedEventHandler GetItemAvailQtyCompleted;
        
        /// <remarks/>
        public event IsFedexShippingAllowedCompletedEventHandler IsFedexShippingAllowedCompleted;
        
        /// <remarks/>
        public event IsPremiumPointOfSaleCompletedEventHandler IsPremiumPointOfSaleCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("GetItemAvailQty", RequestNamespace="http://soap.service.distributor.example", ResponseNamespace="http://soap.service.distributor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetItemAvailQtyReturn")]
        public ItemAvail GetItemAvailQty(string CustomerNumber, string ShipToNumber, string ItemNumber, string UpcCode) {
            object[] results = this.Invoke("GetItemAvailQty", new object[] {
                        CustomerNumber,
                        ShipToNumber,
                        ItemNumber,
                        UpcCode});
            return ((ItemAvail)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetItemAvailQty(string CustomerNumber, string ShipToNumber, string ItemNumber, string UpcCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetItemAvailQty", new object[] {
                        CustomerNumber,
                        ShipToNumber,
                        ItemNumber,
                        UpcCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public ItemAvail EndGetItemAvailQty(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ItemAvail)(results[0]));
        }

        /// <remarks/>
        public void GetItemAvailQtyAsync(string CustomerNumber, string ShipToNumber, string ItemNumber, string UpcCode) {
            this.GetItemAvailQtyAsync(CustomerNumber, ShipToNumber, ItemNumber, UpcCode, null);
        }
        
        /// <remarks/>
        public void GetItemAvailQtyAsync(string CustomerNumber, string ShipToNumber, string ItemNumber, string UpcCode, object userState) {
            if ((this.GetItemAvailQtyOperationCompleted == null)) {
                this.GetItemAvailQtyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetItemAvailQtyOperationCompleted);
            }
            this.InvokeAsync("GetItemAvailQty", new object[] {
                        CustomerNumber,
                        ShipToNumber,
                        ItemNumber,
                        UpcCode}, this.GetItemAvailQtyOperationCompleted, userState);
        }
        
        private void OnGetItemAvailQtyOperationCompleted(object arg) {
            if ((this.GetItemAvailQtyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetItemAvailQtyCompleted(this, new GetItemAvailQtyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("IsFedexShippingAllowed", RequestNamespace="http://soap.service.distributor.example", ResponseNamespace="http://soap.service.distributor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("IsFedexShippingAllowedReturn")]
        public string IsFedexShippingAllowed(string CustomerNumber) {
            object[] results = this.Invoke("IsFedexShippingAllowed", new object[] {
                        CustomerNumber});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsFedexShippingAllowed(string CustomerNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsFedexShippingAllowed", new object[] {
                        CustomerNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndIsFedexShippingAllowed(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void IsFedexShippingAllowedAsync(string CustomerNumber) {
            this.IsFedexShippingAllowedAsync(CustomerNumber, null);
        }
        
        /// <remarks/>
        public void IsFedexShippingAllowedAsync(string CustomerNumber, object userState) {
            if ((this.IsFedexShippingAllowedOperationCompleted == null)) {
                this.IsFedexShippingAllowedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsFedexShippingAllowedOperationCompleted);
            }
            this.InvokeAsync("IsFedexShippingAllowed", new object[] {
                        CustomerNumber}, this.IsFedexShippingAllowedOperationCompleted, userState);
        }
        
        private void OnIsFedexShippingAllowedOperationCompleted(object arg) {
            if ((this.IsFedexShippingAllowedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsFedexShippingAllowedCompleted(this, new IsFedexShippingAllowedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("IsPremiumPointOfSale", RequestNamespace="http://soap.service.distributor.example", ResponseNamespace="http://soap.service.distributor.example", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("IsPremiumPointOfSaleReturn")]
        public string IsPremiumPointOfSale(string CustomerNumber) {
            object[] results = this.Invoke("IsPremiumPointOfSale", new object[] {
                        CustomerNumber});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginIsPremiumPointOfSale(string CustomerNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsPremiumPointOfSale", new object[] {
                        CustomerNumber}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndIsPremiumPointOfSale(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void IsPremiumPointOfSaleAsync(string CustomerNumber) {
            this.IsPremiumPointOfSaleAsync(CustomerNumber, null);
        }
        
        /// <remarks/>
        public void IsPremiumPointOfSaleAsync(string CustomerNumber, object userState) {
            if ((this.IsPremiumPointOfSaleOperationCompleted == null)) {
                this.IsPremiumPointOfSaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsPremiumPointOfSaleOperationCompleted);
            }
            this.InvokeAsync("IsPremiumPointOfSale", new object[] {
                        CustomerNumber}, this.IsPremiumPointOfSaleOperationCompleted, userState);
        }
        
        private void OnIsPremiumPointOfSaleOperationCompleted(object arg) {
            if ((this.IsPremiumPointOfSaleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsPremiumPointOfSaleCompleted(this, new IsPremiumPointOfSaleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
