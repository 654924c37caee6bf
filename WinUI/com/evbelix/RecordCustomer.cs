/*
 * Client for a remote SOAP service that records customer trials, CD installs and email sign-ups,
 * and reports application errors. It builds on SoapHttpClientProtocol, so each call becomes a
 * document-literal SOAP request to the address set in the constructor. Each service operation has
 * three forms. A blocking method calls Invoke. A Begin method calls BeginInvoke and returns at
 * once. A matching End method calls EndInvoke to collect the reply. All of them share the
 * instance's Url and connection settings, so those must be set before a call starts.
 */
namespace WinUI.com.evbelix {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    

    /// <summary>
    /// The debugger steps over these members instead of into them.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RecordCustomerSoap", Namespace="http://tempuri.org/")]
    public class RecordCustomer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Every call goes to this address unless a caller assigns a different Url before calling.
        /// </summary>
        public RecordCustomer() {
            this.Url = "http://customers.example/wse/selfserve/RecordCustomer.asmx";
        }
        
        /// <summary>
        /// Invoke finds this method by the name passed to it and reads this attribute for the
        /// SOAPAction and the wrapper element, so the name string must match the method name
        /// exactly.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddCustomerTrial", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddCustomerTrial(string Email, System.Guid ProductID, string Version, string OS) {
            // The values are serialized by position against the method's parameters, so this array
            // must keep the order Email, ProductID, Version, OS; the Guid is written as its text
            // form.
            object[] results = this.Invoke("AddCustomerTrial", new object[] {
                        Email,
                        ProductID,
                        Version,
                        OS});
            // The reply carries one wrapped value, returned as a string. A SOAP fault surfaces as
            // an exception from Invoke, not as a result here.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This sends the same request without blocking. The callback runs when the reply arrives,
        /// and the returned handle must then go to EndAddCustomerTrial.
        /// </summary>
        public System.IAsyncResult BeginAddCustomerTrial(string Email, System.Guid ProductID, string Version, string OS, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomerTrial", new object[] {
                        Email,
                        ProductID,
                        Version,
                        OS}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call is still running, and it rethrows any error the request
        /// raised.
        /// </summary>
        public string EndAddCustomerTrial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddCustomerCD", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddCustomerCD(string Email, System.Guid ProductID, string Version, string PCIdentifier, string MAC, string Username, string IP, string OS) {
            // All eight values go positionally, so this order must track the parameter list
            // exactly, for example PCIdentifier fourth and OS last.
            object[] results = this.Invoke("AddCustomerCD", new object[] {
                        Email,
                        ProductID,
                        Version,
                        PCIdentifier,
                        MAC,
                        Username,
                        IP,
                        OS});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginAddCustomerCD(string Email, System.Guid ProductID, string Version, string PCIdentifier, string MAC, string Username, string IP, string OS, System.AsyncCallback callback, object asyncState) {
            // The same eight values in the same order, followed by the callback and state that
            // BeginInvoke hands back on completion.
            return this.BeginInvoke("AddCustomerCD", new object[] {
                        Email,
                        ProductID,
                        Version,
                        PCIdentifier,
                        MAC,
                        Username,
                        IP,
                        OS}, callback, asyncState);
        }
        
        public string EndAddCustomerCD(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddCustomerEmail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddCustomerEmail(string Email) {
            // This operation takes only the email, wrapped in a one-element array.
            object[] results = this.Invoke("AddCustomerEmail", new object[] {
                        Email});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginAddCustomerEmail(string Email, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomerEmail", new object[] {
                        Email}, callback, asyncState);
        }
        
        public string EndAddCustomerEmail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ReportError", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ReportError(string Email, string ErrorText, string Version, string AppFlavour) {
            object[] results = this.Invoke("ReportError", new object[] {
                        Email,
                        ErrorText,
                        Version,
                        AppFlavour});
            // The reply's single value is unboxed to bool, so the service must return a boolean
            // element.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginReportError(string Email, string ErrorText, string Version, string AppFlavour, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReportError", new object[] {
                        Email,
                        ErrorText,
                        Version,
                        AppFlavour}, callback, asyncState);
        }
        
        /// <summary>
        /// This pairs with BeginReportError and yields the same bool the blocking ReportError
        /// returns.
        /// </summary>
        public bool EndReportError(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
