using System;
using System.Collections.Generic;
using System.Data.Common;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The WAS database layer's common reading and running (the tables are described in the
    /// stand-in server's Database/01_was.sql): commands on DalHelper.GetConnection() with their
    /// values as parameters, and the conversion of the values read (providers give a CHAR(36) key
    /// as a Guid or as text, a flag as a bool or a number).
    /// </summary>
    internal static class WasDatabase
    {
        internal static int Execute(string sql, params object[] nameValues)
        {
            using (var connection = DalHelper.GetConnection())
            using (var cmd = Command(connection, sql, nameValues))
            {
                connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        internal static object Scalar(string sql, params object[] nameValues)
        {
            using (var connection = DalHelper.GetConnection())
            using (var cmd = Command(connection, sql, nameValues))
            {
                connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>Reads every row with read (null answers are left out).</summary>
        internal static List<T> Read<T>(string sql, Func<DbDataReader, T> read, params object[] nameValues)
        {
            var result = new List<T>();
            using (var connection = DalHelper.GetConnection())
            using (var cmd = Command(connection, sql, nameValues))
            {
                connection.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var item = read(reader);
                        if (item != null) result.Add(item);
                    }
            }
            return result;
        }

        /// <summary>nameValues: parameter name, value, name, value, ...</summary>
        private static DbCommand Command(DbConnection connection, string sql, object[] nameValues)
        {
            var cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            for (var i = 0; i + 1 < nameValues.Length; i += 2)
                DalHelper.AddParameter(cmd, (string)nameValues[i], nameValues[i + 1]);
            return cmd;
        }

        internal static Guid ToGuid(object value)
        {
            if (value == null || value is DBNull) return Guid.Empty;
            if (value is Guid) return (Guid)value;
            if (value is byte[]) return new Guid((byte[])value);
            return Guid.Parse(Convert.ToString(value));
        }

        internal static bool ToBoolean(object value)
        {
            return value != null && !(value is DBNull) && Convert.ToBoolean(value);
        }

        internal static int ToInt32(object value, int ifNull)
        {
            return value == null || value is DBNull ? ifNull : Convert.ToInt32(value);
        }

        internal static int? ToNullableInt32(object value)
        {
            return value == null || value is DBNull ? (int?)null : Convert.ToInt32(value);
        }

        internal static string ToText(object value)
        {
            return value == null || value is DBNull ? null : Convert.ToString(value);
        }

        internal static DateTime? ToDateTime(object value)
        {
            return value == null || value is DBNull ? (DateTime?)null : Convert.ToDateTime(value);
        }

        internal static object FromDateTime(DateTime? value)
        {
            return value.HasValue ? (object)value.Value : DBNull.Value;
        }
    }
}
