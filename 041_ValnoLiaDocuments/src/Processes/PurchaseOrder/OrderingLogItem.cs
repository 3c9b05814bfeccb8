/*
 * Holds one ordering log entry whose status, date and note are set only by OnReadXml from one
 * element's XML, and are then exposed read-only.
 */
using System;
using System.IO;
using System.Xml;

using ValnoLia.Documents.ORMProcessors;

namespace ValnoLia.Documents.Processes.PurchaseOrder
{
	/// <summary>
	/// OrderingLogItem is Entity
	/// </summary>
	[Serializable]
	public class OrderingLogItem
	{
		#region Fields
		private string _status = string.Empty;
		/// <summary>
		/// This value is kept when the XML has no LogDate element.
		/// </summary>
		private DateTime _date = DateTime.Now;
		private string _note = string.Empty;
		#endregion

		#region Business Properties and Methods
		public string Status { get { return this._status; } }
		public DateTime LogDate { get { return this._date; } }
		public string Note { get { return this._note; } }

		internal void OnReadXml(string detail)
		{
			using (XmlTextReader reader = new XmlTextReader(new StringReader(detail)))
			{
				reader.Read();
				reader.ReadStartElement();

				// A raw-text check gates each field, and ReadToFollowing only moves forward, so
				// the fields are read in Status, LogDate, Note order.
				if (detail.Contains("Status"))
				{
					if ("Status" != reader.LocalName)
						reader.ReadToFollowing("Status", ORMHelpers.Namespace);
					this._status = reader.ReadElementContentAsString("Status", ORMHelpers.Namespace);
				}
				if (detail.Contains("LogDate"))
				{
					if ("LogDate" != reader.LocalName)
						reader.ReadToFollowing("LogDate", ORMHelpers.Namespace);
					// The date is parsed with the current UI culture, so the text must match that
					// culture's date format.
					this._date = Convert.ToDateTime(
						reader.ReadElementContentAsString("LogDate", ORMHelpers.Namespace),
						System.Threading.Thread.CurrentThread.CurrentUICulture);
				}
				if (detail.Contains("Note"))
				{
					if ("Note" != reader.LocalName)
						reader.ReadToFollowing("Note", ORMHelpers.Namespace);
					this._note = reader.ReadElementContentAsString("Note", ORMHelpers.Namespace);
				}
			}
		}
		#endregion
	}
}
