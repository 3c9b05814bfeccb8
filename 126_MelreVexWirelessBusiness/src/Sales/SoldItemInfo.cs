using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// One item of a completed sale as the sale slip lists it.
	/// </summary>
	[Serializable]
	public class SoldItemInfo
	{
		private int _productID;
		private string _description = string.Empty;
		private string _serial = string.Empty;
		private int _quantity;
		private decimal _unitPrice;
		private string _extServiceinfo = string.Empty;

		public SoldItemInfo()
		{
		}

		public int ProductID
		{
			get { return _productID; }
			set { _productID = value; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value ?? string.Empty; }
		}

		public string Serial
		{
			get { return _serial; }
			set { _serial = value ?? string.Empty; }
		}

		public int Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

		public decimal UnitPrice
		{
			get { return _unitPrice; }
			set { _unitPrice = value; }
		}

		/// <summary>
		/// The external service of the item ("EXTSRVCODE:..."); empty when none.
		/// </summary>
		public string ExtServiceinfo
		{
			get { return _extServiceinfo; }
			set { _extServiceinfo = value ?? string.Empty; }
		}

		/// <summary>
		/// Reads the items of a sale slip: the XML of the slip's items table (the table the
		/// register passes to the slip, one row per item, with the columns ProductID, Description,
		/// Serial, Quantity, UnitPrice and ExtServiceinfo). An empty string gives no items; a column
		/// that is missing or null leaves that value empty.
		/// </summary>
		public static List<SoldItemInfo> ParseSoldItemList(string itemsString)
		{
			List<SoldItemInfo> items = new List<SoldItemInfo>();
			if (string.IsNullOrEmpty(itemsString))
				return items;

			DataSet dataSet = new DataSet();
			using (StringReader reader = new StringReader(itemsString))
			{
				dataSet.ReadXml(reader);
			}
			if (dataSet.Tables.Count == 0)
				return items;

			DataTable table = dataSet.Tables[0];
			foreach (DataRow row in table.Rows)
			{
				SoldItemInfo item = new SoldItemInfo();
				item.ProductID = ReadInt(row, "ProductID");
				item.Description = ReadString(row, "Description");
				item.Serial = ReadString(row, "Serial");
				item.Quantity = ReadInt(row, "Quantity");
				item.UnitPrice = ReadDecimal(row, "UnitPrice");
				item.ExtServiceinfo = ReadString(row, "ExtServiceinfo");
				items.Add(item);
			}
			return items;
		}

		private static object Read(DataRow row, string column)
		{
			if (!row.Table.Columns.Contains(column) || row.IsNull(column))
				return null;
			return row[column];
		}

		private static string ReadString(DataRow row, string column)
		{
			object value = Read(row, column);
			return value == null ? string.Empty : Convert.ToString(value);
		}

		private static int ReadInt(DataRow row, string column)
		{
			object value = Read(row, column);
			return value == null || Convert.ToString(value).Length == 0 ? 0 : Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
		}

		private static decimal ReadDecimal(DataRow row, string column)
		{
			object value = Read(row, column);
			return value == null || Convert.ToString(value).Length == 0 ? 0 : Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
