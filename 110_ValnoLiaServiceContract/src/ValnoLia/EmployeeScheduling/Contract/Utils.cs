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
        /// Gives the DateTime columns of the set's tables the date mode. A table with no rows (an
        /// empty answer) keeps its modes, so it still merges into the caller's table. A column whose
        /// table already holds rows keeps its mode (DataColumn refuses the change); when that mode
        /// is Unspecified its values are relabelled to the kind of the mode, clock time unchanged,
        /// while a Local or Utc column already fixes the kind of its values and is left as it is.
        /// </summary>
        public static void SetTZ(DataSet data, DataSetDateTime mode)
        {
            foreach (DataTable table in data.Tables)
            {
                if (table.Rows.Count > 0)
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
                if (column.DateTimeMode == DataSetDateTime.Local || column.DateTimeMode == DataSetDateTime.Utc)
                {
                    continue;
                }
                DateTimeKind kind = mode == DataSetDateTime.Utc ? DateTimeKind.Utc
                    : (mode == DataSetDateTime.Local ? DateTimeKind.Local : DateTimeKind.Unspecified);
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !row.IsNull(column))
                    {
                        bool unchanged = row.RowState == DataRowState.Unchanged;
                        row[column] = DateTime.SpecifyKind((DateTime)row[column], kind);
                        if (unchanged)
                        {
                            // A relabel is no change of the data: the row keeps its state.
                            row.AcceptChanges();
                        }
                    }
                }
            }
        }
    }
}
