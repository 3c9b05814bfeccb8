// Part of the WAS server stand-in (stubs/WasServer): a plain stand-in of the directory site the
// white pages' phone search (J54, 071 WhitePages) fetches, and the IWhitePageService that parses it.
//   GET {Url}/search?q={phone}   the directory's page of the stored listings of the phone
//                                (WhiteListings, Database/21_customers.sql), served through
//                                Hosting/WebFront's listener at the setting WhitePages.SearchUrl;
//   ParsePageContent             the first listing of that page's own markup as the address the
//                                client splits: "name, phone, street, city, STATE ZIP"; a page of
//                                no listing is NotFound, a page it cannot read NotAvailable.
// No outside directory stands behind it: only the stored listings are found.
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using ValnoLia.Service.WhitePages.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public class WhitePages : IWhitePageService
    {
        /// <summary>Answers the request when it is the directory's search page; false when it is not.</summary>
        public static bool Serve(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "GET" || !context.Request.Url.AbsolutePath.EndsWith("/search", StringComparison.OrdinalIgnoreCase))
                return false;
            var phone = context.Request.QueryString["q"] ?? "";
            var rows = Database.Fill("SELECT Name, Phone, Street, City, State, Zip FROM WhiteListings WHERE Phone = @phone ORDER BY ID", CommandType.Text,
                ShellData.Parameters("phone", phone)).Tables[0].Rows.Cast<DataRow>();
            var page = new XElement("html", new XElement("body", new XElement("h1", "Directory: " + phone),
                new XElement("ul", rows.Select(r => new XElement("li", new XAttribute("class", "listing"),
                    new[] { "Name", "Phone", "Street", "City", "State", "Zip" }.Select(c => new XElement("span", new XAttribute("class", c.ToLowerInvariant()), Convert.ToString(r[c]))))))));
            var body = Encoding.UTF8.GetBytes(page.ToString());
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            return true;
        }

        public WhitePageResponseMessage ParsePageContent(WhitePageRequestMessage request)
        {
            XElement listing;
            try
            {
                listing = XElement.Parse(request.PageContent ?? "").Descendants("li").FirstOrDefault(e => (string)e.Attribute("class") == "listing");
            }
            catch (System.Xml.XmlException)
            {
                return new WhitePageResponseMessage { Status = ProcessingStateType.NotAvailable };
            }
            if (listing == null)
                return new WhitePageResponseMessage { Status = ProcessingStateType.NotFound };
            Func<string, string> part = name => (string)listing.Elements("span").FirstOrDefault(e => (string)e.Attribute("class") == name) ?? "";
            return new WhitePageResponseMessage
            {
                Status = ProcessingStateType.Successful,
                Address = string.Join(", ", part("name"), part("phone"), part("street"), part("city"), part("state") + " " + part("zip"))
            };
        }
    }
}
