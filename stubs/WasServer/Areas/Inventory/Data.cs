// Part of the WAS server stand-in (stubs/WasServer): the inventory area's helpers that fill the
// client's typed data sets from the database (columns by name) and answer DoProcess with them.
using System;
using System.Data;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    static class Data
    {
        /// <summary>Adds the query's rows to a typed table: the columns both have, converted to the table's types.</summary>
        internal static void Fill(DataTable target, string sql, params object[] nameValues)
        {
            var rows = Database.Fill(sql, CommandType.Text, ShellData.Parameters(nameValues)).Tables[0];
            foreach (DataRow source in rows.Rows)
            {
                var row = target.NewRow();
                foreach (DataColumn column in rows.Columns)
                    if (target.Columns.Contains(column.ColumnName))
                        row[column.ColumnName] = source.IsNull(column) ? DBNull.Value : Convert(source[column], target.Columns[column.ColumnName].DataType);
                target.Rows.Add(row);
            }
        }

        static object Convert(object value, Type type)
        {
            if (type == typeof(Guid))
                return value is Guid ? value : new Guid(value.ToString());
            if (type == typeof(bool))
                return System.Convert.ToInt64(value) != 0;
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static LowResponseMessage Answer(DataSet data)
        {
            return new LowResponseMessage { ResponseData = data };
        }
    }
}
