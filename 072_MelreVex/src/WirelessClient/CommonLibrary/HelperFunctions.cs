/*
 * Static helpers that check integer text, format a phone number and copy a data row.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using MelreVex.Wireless.Client;

namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for HelperSQLServer.
	/// </summary>
	public class HelperFunctions
	{
		#region Miscellaneous Method

		/// <summary>
		/// Parses into a double with integer style and then checks the Int32 range, so "2147483648"
		/// parses but returns false.
		/// </summary>
		public static bool isSQLServerInteger(string data)
		{
			double val;
			if (Double.TryParse(data, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out val))
				if (val <= Int32.MaxValue && val >= Int32.MinValue)
				    return true;
            return false;
		}

		/// <summary>
		/// Only exactly 10 characters are reformatted, e.g. "0123456789" becomes "(012) 345-6789";
		/// other lengths come back unchanged.
		/// </summary>
		public static string FormatPhoneNumber(string pPhoneNumber)
		{
			if (pPhoneNumber.Length == 10)
			{
				pPhoneNumber = "(" + pPhoneNumber.Substring(0, 3) + ") " + pPhoneNumber.Substring(3, 3) + "-" + pPhoneNumber.Substring(6, 4);
			}

			return pPhoneNumber;
		}

		/// <summary>
		/// NewRow gives a detached row with the same schema, so the copy is not in the table until
		/// the caller adds it.
		/// </summary>
		public static DataRow CloneRow(DataRow drOldRow)
		{
			DataRow drNewRow = drOldRow.Table.NewRow();

			foreach (DataColumn dc in drOldRow.Table.Columns)
			{
				drNewRow[dc] = drOldRow[dc];
			}

			return drNewRow;
		}

		#endregion

	}
}
