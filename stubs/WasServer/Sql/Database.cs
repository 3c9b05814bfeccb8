// Part of the WAS server stand-in (stubs/WasServer): its database, MariaDB through MySqlConnector.
// The client's and the server code's SQL is T-SQL; TSql turns it into MariaDB's before it runs.
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace WasServer.Sql
{
    public static class Database
    {
        /// <summary>The MariaDB connection string: the DBConnectionString setting, or the command line's.</summary>
        public static string ConnectionString { get; set; } =
            System.Configuration.ConfigurationManager.AppSettings["DBConnectionString"];

        public static MySqlConnection Open()
        {
            var connection = new MySqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>Runs T-SQL text or a procedure by name with its parameters (names with or
        /// without '@') and returns every result set, in order, as the DataSet's tables.</summary>
        public static DataSet Fill(string tsql, CommandType type, IDictionary<string, object> parameters = null)
        {
            using (var connection = Open())
            using (var command = Command(connection, tsql, type, parameters))
            using (var adapter = new MySqlDataAdapter(command))
            {
                var result = new DataSet();
                adapter.Fill(result);
                return result;
            }
        }

        /// <summary>Runs T-SQL text or a procedure and returns the number of rows it touched.</summary>
        public static int Execute(string tsql, CommandType type, IDictionary<string, object> parameters = null)
        {
            using (var connection = Open())
            using (var command = Command(connection, tsql, type, parameters))
                return command.ExecuteNonQuery();
        }

        public static MySqlCommand Command(MySqlConnection connection, string tsql, CommandType type, IDictionary<string, object> parameters)
        {
            var command = connection.CreateCommand();
            command.CommandType = type;
            command.CommandText = type == CommandType.StoredProcedure ? TSql.ProcedureName(tsql) : TSql.ToMariaDb(tsql);
            if (parameters != null)
                foreach (var p in parameters)
                    command.Parameters.AddWithValue("@" + p.Key.TrimStart('@'), p.Value ?? System.DBNull.Value);
            return command;
        }
    }
}
