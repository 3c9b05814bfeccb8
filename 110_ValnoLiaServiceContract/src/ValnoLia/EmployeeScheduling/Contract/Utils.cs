using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Time-zone handling of the date columns the scheduling tables send and receive.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Sets the date mode of every DateTime column of a table that holds no rows yet: Local
        /// when toLocal is true, otherwise Unspecified, so the clock time travels unchanged.
        /// </summary>
        public static void FixTZ(DataTable table, bool toLocal)
        {
            SetTZ(table, toLocal ? DataSetDateTime.Local : DataSetDateTime.Unspecified);
        }

        /// <summary>
        /// Gives every DateTime column of every table of the set the date mode. A column whose
        /// table already holds rows keeps its mode (DataColumn refuses the change) and has its
        /// values relabelled to the kind of the mode, clock time unchanged.
        /// </summary>
        public static void SetTZ(DataSet data, DataSetDateTime mode)
        {
            foreach (DataTable table in data.Tables)
            {
                SetTZ(table, mode);
            }
        }

        private static void SetTZ(DataTable table, DataSetDateTime mode)
        {
            foreach (DataColumn column in table.Columns)
            {
                if (column.DataType != typeof(DateTime) || column.DateTimeMode == mode)
                {
                    continue;
                }
                if (table.Rows.Count == 0)
                {
                    column.DateTimeMode = mode;
                    continue;
                }
                DateTimeKind kind = mode == DataSetDateTime.Utc ? DateTimeKind.Utc
                    : (mode == DataSetDateTime.Local ? DateTimeKind.Local : DateTimeKind.Unspecified);
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !row.IsNull(column))
                    {
                        row[column] = DateTime.SpecifyKind((DateTime)row[column], kind);
                    }
                }
            }
        }
    }
}
