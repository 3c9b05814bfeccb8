using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using ValnoLia.CRM.Contract;

namespace ValnoLia.Client.CRM
{
	/// <summary>
	/// The template a template editor works on: one Templates row, held in this document's own
	/// Templates table so that CRMManager.SaveTemplate can send the document as it is. IsChanged
	/// tracks unsaved edits and raises IsChangedChanged when it flips.
	/// </summary>
	[System.ComponentModel.DesignerCategory("code")]
	public class TemplateDocument : CRMFilters
	{
		private bool _isChanged;

		/// <summary>
		/// Raised when IsChanged takes a new value.
		/// </summary>
		public event EventHandler IsChangedChanged;

		/// <summary>
		/// The edited template. Setting it copies the given row (a loaded template, or a new row
		/// of another table with ID -1) into this document's Templates table, replacing the
		/// previous one; the getter returns that copy.
		/// </summary>
		public CRMFilters.TemplatesRow Template
		{
			get
			{
				return Templates.Count == 0 ? null : Templates[0];
			}
			set
			{
				Templates.Clear();
				if (value == null)
					return;

				CRMFilters.TemplatesRow row = Templates.NewTemplatesRow();
				foreach (DataColumn column in value.Table.Columns)
				{
					if (Templates.Columns.Contains(column.ColumnName))
						row[column.ColumnName] = value[column];
				}
				Templates.AddTemplatesRow(row);
			}
		}

		/// <summary>
		/// True while the template has not been stored yet: it has no id or the id -1 that marks
		/// a new row.
		/// </summary>
		public bool IsNew
		{
			get
			{
				CRMFilters.TemplatesRow template = Template;
				return template == null || template.IsIDNull() || template.ID < 0;
			}
		}

		/// <summary>
		/// True when the document holds a template whose type is known, so the editor and the
		/// caption can be chosen from it.
		/// </summary>
		public bool IsValid
		{
			get
			{
				CRMFilters.TemplatesRow template = Template;
				return template != null && !template.IsTemplateTypeNull();
			}
		}

		/// <summary>
		/// Whether the template has edits that are not saved yet.
		/// </summary>
		public bool IsChanged
		{
			get { return _isChanged; }
			set
			{
				if (_isChanged == value)
					return;
				_isChanged = value;
				if (IsChangedChanged != null)
					IsChangedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The document body of a mail merge template: Template.Data unzipped (see ZipBody).
		/// An empty Data gives an empty array.
		/// </summary>
		public byte[] GetBinaryData()
		{
			CRMFilters.TemplatesRow template = Template;
			if (template == null || template.IsNull(Templates.DataColumn) || template.Data.Length == 0)
				return new byte[0];

			using (MemoryStream zipped = new MemoryStream(Convert.FromBase64String(template.Data)))
			using (GZipStream unzip = new GZipStream(zipped, CompressionMode.Decompress))
			using (MemoryStream body = new MemoryStream())
			{
				unzip.CopyTo(body);
				return body.ToArray();
			}
		}

		/// <summary>
		/// Zips a document body for Template.Data: gzip, then base64 so it travels as text.
		/// </summary>
		public static string ZipBody(byte[] body)
		{
			if (body == null)
				throw new ArgumentNullException("body");

			using (MemoryStream zipped = new MemoryStream())
			{
				using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress, true))
				{
					zip.Write(body, 0, body.Length);
				}
				return Convert.ToBase64String(zipped.ToArray());
			}
		}
	}
}
