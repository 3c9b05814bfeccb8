/*
 * Suppresses the missing-XML-documentation warning for the public types below, a SOAP client for a
 * zip lookup service and its two serialized message types. ZipService takes its endpoint from a
 * static address set before construction, or else a default URL. FindZipDataByZipCode sends the
 * zip code and returns the reply wrapping one ZipData record.
 */
#pragma warning disable 1591

namespace QUAVIRA.WhitePages.ZipWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ZipServiceSoap", Namespace="http://www.valnolia.com/webservices/zipservice")]
    public class ZipService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Shared by every ZipService instance. An empty value means the default endpoint is used.
        /// </summary>
        private static string _addressURL = string.Empty;
        
        /// <summary>
        /// Only instances constructed after this call use the new address, because the constructor
        /// reads it once.
        /// </summary>
        public static void InetURLAddess(string uRL)
        {
            _addressURL = uRL;
        }
        
        public ZipService() {
            if (_addressURL != string.Empty)
            {
                this.Url = _addressURL + "";
            }
            else {
                this.Url = "http://zipserver.example/ZipService/ZipService.asmx";
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.valnolia.com/webservices/zipservice/FindZipDataByZipCode", RequestNamespace="http://www.valnolia.com/webservices/zipservice", ResponseNamespace="http://www.valnolia.com/webservices/zipservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FindZipOutMsg FindZipDataByZipCode(string zipCode) {
            // Invoke serializes the argument under the wrapped request element and returns the
            // reply parts. Element 0 is the method's return value.
            object[] results = this.Invoke("FindZipDataByZipCode", new object[] {
                        zipCode});
            return ((FindZipOutMsg)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of the same call. Its result is read by passing the IAsyncResult to
        /// EndFindZipDataByZipCode.
        /// </summary>
        public System.IAsyncResult BeginFindZipDataByZipCode(string zipCode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindZipDataByZipCode", new object[] {
                        zipCode}, callback, asyncState);
        }

        public FindZipOutMsg EndFindZipDataByZipCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((FindZipOutMsg)(results[0]));
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.valnolia.com/webservices/zipservice")]
    public class FindZipOutMsg {
        public ZipData ZipData;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.valnolia.com/webservices/zipservice")]
    public class ZipData {
        public string ABBR;
        
        public string CITY;
        
        public string LATITUDE;
        
        public string LONGITUDE;
        
        public string STATE;
        
        public string ZIPCODE;
    }
}

#pragma warning restore 1591
