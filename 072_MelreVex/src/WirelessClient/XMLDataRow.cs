using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient
{
    /// <summary>
    /// The values of one record (a data row or a grid row) read as text by column name, as the
    /// screens fill their fields from it.
    /// </summary>
    public class XMLDataRow
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public XMLDataRow(DataRow row)
        {
            if (row == null)
                return;
            foreach (DataColumn column in row.Table.Columns)
            {
                _values[column.ColumnName] = row[column];
            }
        }

        public XMLDataRow(UltraGridRow row)
        {
            if (row == null)
                return;
            foreach (UltraGridCell cell in row.Cells)
            {
                _values[cell.Column.Key] = cell.Value;
            }
        }

        /// <summary>
        /// The column's value as text (dates and numbers in the current culture); empty for a
        /// missing column or a null value.
        /// </summary>
        public string getValueAtColumn(string columnName)
        {
            object value;
            if (columnName == null || !_values.TryGetValue(columnName, out value) || value == null || value == DBNull.Value)
                return string.Empty;
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
