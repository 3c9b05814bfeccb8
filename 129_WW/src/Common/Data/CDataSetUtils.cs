using System;
using System.Data;
using System.Globalization;

namespace WW.Common.Data
{
    /// <summary>
    /// Conversions of DataSet and grid values (DBNull, null, strings, boxed numbers) and the merge of
    /// data that arrives from the server into the client's DataSets.
    /// </summary>
    public static class CDataSetUtils
    {
        /// <summary>
        /// The value that <see cref="ConvertToDecimal(object, DecimalDefaultValue)"/> returns for an
        /// empty or unreadable value.
        /// </summary>
        public enum DecimalDefaultValue
        {
            MinValue,
            MaxValue,
            One,
            Two
        }

        /// <summary>The value as a decimal; 0 where it is null, DBNull or not a number.</summary>
        public static decimal ConvertToDecimal(object value)
        {
            decimal result;
            return TryConvertToDecimal(value, out result) ? result : 0m;
        }

        /// <summary>The value as a decimal; the given default where it is null, DBNull or not a number.</summary>
        public static decimal ConvertToDecimal(object value, DecimalDefaultValue defaultValue)
        {
            decimal result;
            if (TryConvertToDecimal(value, out result))
            {
                return result;
            }

            switch (defaultValue)
            {
                case DecimalDefaultValue.MinValue:
                    return decimal.MinValue;
                case DecimalDefaultValue.MaxValue:
                    return decimal.MaxValue;
                case DecimalDefaultValue.One:
                    return 1m;
                default:
                    return 2m;
            }
        }

        /// <summary>The value as an int; 0 where it is null, DBNull or not a whole number.</summary>
        public static int ConvertToInt(this object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }

            string text = value as string;
            if (text != null)
            {
                int parsed;
                if (int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out parsed))
                {
                    return parsed;
                }

                decimal number;
                return TryConvertToDecimal(text, out number) && number >= int.MinValue && number <= int.MaxValue
                    ? (int)number
                    : 0;
            }

            try
            {
                return Convert.ToInt32(value, CultureInfo.CurrentCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return 0;
            }
        }

        /// <summary>The value as a date; now where it is null, DBNull or not a date.</summary>
        public static DateTime ConvertToDateNow(object value)
        {
            DateTime result;
            return TryConvertToDateTime(value, out result) ? result : DateTime.Now;
        }

        /// <summary>The value as a date; <see cref="DateTime.MinValue"/> where it is null, DBNull or not a date.</summary>
        public static DateTime ConvertToDateTimeMin(object value)
        {
            DateTime result;
            return TryConvertToDateTime(value, out result) ? result : DateTime.MinValue;
        }

        /// <summary>The value as a date; <see cref="DateTime.MaxValue"/> where it is null, DBNull or not a date.</summary>
        public static DateTime ConvertToDateTimeMax(object value)
        {
            DateTime result;
            return TryConvertToDateTime(value, out result) ? result : DateTime.MaxValue;
        }

        /// <summary>
        /// Merges <paramref name="source"/> into <paramref name="target"/> (rows are matched by the
        /// target's primary keys; tables and columns that the target lacks are added). Where a column of
        /// the source has another data type than the target's column of the same name, its values are
        /// converted to the target's type first, so that the merge does not fail on the type mismatch.
        /// </summary>
        public static void MergeColumnDataTypeAware(this DataSet target, DataSet source)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (source == null)
            {
                return;
            }

            foreach (DataTable sourceTable in source.Tables)
            {
                DataTable targetTable = target.Tables.Contains(sourceTable.TableName)
                    ? target.Tables[sourceTable.TableName]
                    : null;
                if (targetTable == null)
                {
                    target.Merge(sourceTable, false, MissingSchemaAction.Add);
                }
                else
                {
                    target.Merge(ConvertToTargetTypes(sourceTable, targetTable), false, MissingSchemaAction.Add);
                }
            }
        }

        /// <summary>
        /// A copy of <paramref name="sourceTable"/> (rows and row states, without its constraints) whose
        /// columns have the data types of the target's columns of the same name.
        /// </summary>
        private static DataTable ConvertToTargetTypes(DataTable sourceTable, DataTable targetTable)
        {
            DataTable copy = new DataTable(sourceTable.TableName, sourceTable.Namespace);
            copy.Locale = sourceTable.Locale;
            foreach (DataColumn column in sourceTable.Columns)
            {
                DataColumn targetColumn = targetTable.Columns[column.ColumnName];
                Type type = targetColumn != null ? targetColumn.DataType : column.DataType;
                copy.Columns.Add(new DataColumn(column.ColumnName, type));
            }

            copy.BeginLoadData();
            foreach (DataRow row in sourceTable.Rows)
            {
                DataRow newRow = copy.NewRow();
                bool hasOriginal = row.RowState == DataRowState.Modified || row.RowState == DataRowState.Deleted;
                DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default;
                if (hasOriginal)
                {
                    // The original values first, so that the copied row keeps its change.
                    CopyValues(row, newRow, DataRowVersion.Original);
                    copy.Rows.Add(newRow);
                    newRow.AcceptChanges();
                    if (row.RowState == DataRowState.Deleted)
                    {
                        newRow.Delete();
                        continue;
                    }
                }

                CopyValues(row, newRow, version);
                if (!hasOriginal)
                {
                    copy.Rows.Add(newRow);
                    if (row.RowState == DataRowState.Unchanged)
                    {
                        newRow.AcceptChanges();
                    }
                }
            }

            copy.EndLoadData();
            return copy;
        }

        private static void CopyValues(DataRow from, DataRow to, DataRowVersion version)
        {
            foreach (DataColumn column in from.Table.Columns)
            {
                to[column.ColumnName] = ConvertValue(from[column, version], to.Table.Columns[column.ColumnName].DataType);
            }
        }

        /// <summary>The value in the given data type; DBNull where it has no value of that type.</summary>
        private static object ConvertValue(object value, Type type)
        {
            if (value == null || value is DBNull || type.IsInstanceOfType(value))
            {
                return value ?? DBNull.Value;
            }

            try
            {
                if (type == typeof(string))
                {
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                }

                if (type == typeof(Guid))
                {
                    return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
                }

                if (type == typeof(bool))
                {
                    string text = value as string;
                    if (text != null)
                    {
                        text = text.Trim();
                        int number;
                        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                        {
                            return number != 0;
                        }

                        return bool.Parse(text);
                    }
                }

                if (type == typeof(TimeSpan))
                {
                    return value is string ? TimeSpan.Parse((string)value, CultureInfo.InvariantCulture) : new TimeSpan(Convert.ToInt64(value, CultureInfo.InvariantCulture));
                }

                if (value is string && string.IsNullOrWhiteSpace((string)value) && type != typeof(string))
                {
                    return DBNull.Value;
                }

                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                return DBNull.Value;
            }
        }

        private static bool TryConvertToDecimal(object value, out decimal result)
        {
            result = 0m;
            if (value == null || value is DBNull)
            {
                return false;
            }

            string text = value as string;
            if (text != null)
            {
                text = text.Trim();
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out result)
                    || decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out result);
            }

            try
            {
                result = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return false;
            }
        }

        private static bool TryConvertToDateTime(object value, out DateTime result)
        {
            result = DateTime.MinValue;
            if (value == null || value is DBNull)
            {
                return false;
            }

            if (value is DateTime)
            {
                result = (DateTime)value;
                return true;
            }

            if (value is DateTimeOffset)
            {
                result = ((DateTimeOffset)value).LocalDateTime;
                return true;
            }

            string text = value as string;
            return text != null
                ? DateTime.TryParse(text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out result)
                : DateTime.TryParse(Convert.ToString(value, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, DateTimeStyles.None, out result);
        }
    }
}
