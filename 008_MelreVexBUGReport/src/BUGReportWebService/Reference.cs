/*
 * A SOAP client proxy for a remote bug-report listener. Listener derives from
 * SoapHttpClientProtocol and takes its endpoint from WebServiceLogWriter.WebServiceUrl when it is
 * constructed. Report sends eleven values as one document/literal, wrapped call to the "Report"
 * operation. BeginReport and EndReport make the same call asynchronously. AddProp is the
 * name/value pair type carried in the AddProps array.
 */
namespace MelreVex.BUGReport.BUGReportWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ListenerSoap", Namespace="http://tempuri.org/")]
    public class Listener : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Listener() {
            // The URL is read only here, so changing WebServiceLogWriter.WebServiceUrl affects
            // only Listener objects created afterwards.
            this.Url = global::MelreVex.BUGReport.LogWriters.WebServiceLogWriter.WebServiceUrl;
        }

        /// <summary>
        /// The arguments become child elements of the wrapped request in this order. Nothing is
        /// returned, so the results array is ignored, and a SOAP fault from the service surfaces as
        /// an exception thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Report", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void Report(string Application, string Product, string ProductVersion, string ClientId, string Type, string SubType, string Summary, string Text, string XmlException, AddProp[] AddProps, System.DateTime DateEvent) {
            object[] results = this.Invoke("Report", new object[] {
							Application,
							Product,
							ProductVersion,
							ClientId,
							Type,
							SubType,
							Summary,
							Text,
							XmlException,
							AddProps,
							DateEvent});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReport(string Application, string Product, string ProductVersion, string ClientId, string Type, string SubType, string Summary, string Text, string XmlException, AddProp[] AddProps, System.DateTime DateEvent, System.AsyncCallback callback, object asyncState) {
            // The call is issued and control returns at once. EndReport must then be called with
            // the returned IAsyncResult to complete the call and to raise any error it produced.
            return this.BeginInvoke("Report", new object[] {
						Application,
						Product,
						ProductVersion,
						ClientId,
						Type,
						SubType,
						Summary,
						Text,
						XmlException,
						AddProps,
						DateEvent}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReport(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class AddProp {
        
        /// <summary>
        /// Name and Value are serialized as XML elements of each AddProp in the request.
        /// </summary>
        public string Name;
        
        public string Value;
    }

}
