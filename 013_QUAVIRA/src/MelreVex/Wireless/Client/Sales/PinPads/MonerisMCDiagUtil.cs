using System.Net;
using System.Text;

namespace MelreVex.Wireless.Client.Sales.PinPads
{
	/// <summary>
	/// Builds the page of the MasterCard EMV diagnostics the Moneris terminal returns (tags 940,
	/// 941 and 942).
	/// </summary>
	public static class MonerisMCDiagUtil
	{
		public static string GetHTMLSource(string tag940, string tag941, string tag942)
		{
			StringBuilder html = new StringBuilder();
			html.Append("<html><head><title>MasterCard EMV Diagnostics</title></head><body>");
			html.Append("<h3>MasterCard EMV Diagnostics</h3><table border=\"1\" cellpadding=\"4\" cellspacing=\"0\">");
			html.Append("<tr><th>Tag</th><th>Data</th></tr>");
			AppendRow(html, "940", tag940);
			AppendRow(html, "941", tag941);
			AppendRow(html, "942", tag942);
			html.Append("</table></body></html>");
			return html.ToString();
		}

		private static void AppendRow(StringBuilder html, string tag, string data)
		{
			html.Append("<tr><td>").Append(tag).Append("</td><td style=\"font-family:monospace\">")
				.Append(WebUtility.HtmlEncode(data ?? string.Empty)).Append("</td></tr>");
		}
	}
}
