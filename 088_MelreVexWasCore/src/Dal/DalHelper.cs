using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;

namespace MelreVex.Was.Core.Dal
{
    /// <summary>
    /// The WAS database's connections and server parameters. ConnectionFactory makes every
    /// connection; by default a SQL Server connection on the DBConnectionString setting, and a
    /// host sets its own (the stand-in server: MariaDB, T-SQL translated).
    /// </summary>
    public static class DalHelper
    {
        public static Func<DbConnection> ConnectionFactory =
            () => new SqlConnection(ConfigurationManager.AppSettings["DBConnectionString"]);

        /// <summary>A new, unopened connection to the WAS database; the caller opens and disposes it.</summary>
        public static DbConnection GetConnection()
        {
            return ConnectionFactory();
        }

        /// <summary>
        /// The values of the named server parameters (table was_ServerParams); a name with no row
        /// is left out.
        /// </summary>
        public static Dictionary<string, string> GetServerParam(List<string> names)
        {
            var result = new Dictionary<string, string>();
            if (names == null || names.Count == 0) return result;

            using (var connection = GetConnection())
            using (var cmd = connection.CreateCommand())
            {
                var placeholders = new List<string>();
                for (var i = 0; i < names.Count; i++)
                {
                    placeholders.Add("@p" + i);
                    AddParameter(cmd, "@p" + i, names[i]);
                }
                cmd.CommandText = "SELECT ParamName, ParamValue FROM was_ServerParams WHERE ParamName IN (" +
                                  string.Join(", ", placeholders) + ")";
                connection.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                        result[reader.GetString(0)] = reader.IsDBNull(1) ? null : reader.GetString(1);
            }
            return result;
        }

        /// <summary>A parameter of the command, by name and value (null as DBNull).</summary>
        public static DbParameter AddParameter(DbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// SqlCommand's Parameters.AddWithValue on a provider-neutral command: calls the
        /// provider's own AddWithValue(string, object) (SQL Server's and MySqlConnector's have one).
        /// </summary>
        public static DbParameter AddWithValue(this DbParameterCollection parameters, string name, object value)
        {
            var addWithValue = parameters.GetType().GetMethod("AddWithValue", new[] { typeof(string), typeof(object) });
            if (addWithValue == null)
                throw new NotSupportedException(parameters.GetType().FullName + " has no AddWithValue.");
            return (DbParameter)addWithValue.Invoke(parameters, new[] { name, value });
        }
    }
}
