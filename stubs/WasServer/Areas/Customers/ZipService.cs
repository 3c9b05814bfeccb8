// Part of the WAS server stand-in (stubs/WasServer): the zip code web service the customer screen
// asks for a zip's city and state (071's ZipWebService.ZipService, a SOAP 1.1 client, at the URL
// property of the external service "ZipWebService"): POST {Url}/ZipService/ZipService.asmx,
// FindZipDataByZipCode answered from the zip's row of ZipCodes (Database/21_customers.sql); an
// unknown zip answers no ZipData. Served through Hosting/WebFront's listener.
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class ZipService
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Zip = "http://www.valnolia.com/webservices/zipservice";

        /// <summary>Answers the request when it is the zip service's; false when it is not.</summary>
        public static bool Serve(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/ZipService/ZipService.asmx", StringComparison.OrdinalIgnoreCase))
                return false;
            var zip = (string)XDocument.Load(context.Request.InputStream).Descendants(Zip + "zipCode").FirstOrDefault();
            var row = Database.Fill("SELECT ABBR, CITY, LATITUDE, LONGITUDE, STATE, ZIPCODE FROM ZipCodes WHERE ZIPCODE = @zip", CommandType.Text,
                ShellData.Parameters("zip", zip)).Tables[0].Rows.Cast<DataRow>().FirstOrDefault();
            var result = new XElement(Zip + "FindZipDataByZipCodeResult");
            if (row != null)
                result.Add(new XElement(Zip + "ZipData", row.Table.Columns.Cast<DataColumn>().Select(c => new XElement(Zip + c.ColumnName, Convert.ToString(row[c])))));
            var body = Encoding.UTF8.GetBytes(new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(Zip + "FindZipDataByZipCodeResponse", result)))).ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            return true;
        }
    }
}
