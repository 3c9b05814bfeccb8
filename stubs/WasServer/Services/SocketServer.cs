// Part of the WAS server stand-in (stubs/WasServer): ISocketServer, the client's generic text
// channel (128 wscommon messages). A request runs on the database as its type says:
//   select  SELECT {Select} FROM {Name} [WHERE {Where}] [ORDER BY {OrderBy}] (a Name may carry its
//           own where-clause, as the client's do; the Where is then added with AND)
//   insert  INSERT INTO {Name} (the parameters' names) VALUES (the parameters); ReturnType
//           INSERTED answers the new row's key (PrimaryKey's value, or LAST_INSERT_ID() when it is generated)
//   update  UPDATE {Name} SET (the parameters) WHERE {Where}
//   delete  DELETE FROM {Name} WHERE {Where}, or where each parameter equals its value
//   sp_execute  the procedure Name with the parameters (by name, the procedure's others NULL);
//           its result sets are the RETURN_TABLE names in order; ReturnValues (or a RETURN_VALUE
//           parameter's value) are its OUT parameters
//   a named server operation ("SalesSpec.RegisterSale_New", no Name): the procedure of that name
//           with '.' as '_' (SalesSpec_RegisterSale_New), as sp_execute runs one
// The client's own SQL (Select, Where, OrderBy, the names) is sent as it is written, turned into
// MariaDB's by TSql; the values are parameters. The answer is the wscommon ResponseMessage: status
// 0 with the DataSet (schema inline) or the returned value; an error raised with a number from
// 50001 to 60000 (SIGNAL ... MYSQL_ERRNO) keeps it as the status and its text (shown to the user),
// any other error is GENERAL_ERROR (-1) with the message.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MySqlConnector;
using WasServer.Sql;
using wscommon;

namespace WasServer.Services
{
    public class SocketServer : ISocketServer
    {
        static readonly Regex HasWhere = new Regex(@"\swhere\s", RegexOptions.IgnoreCase);

        public string SendToServer(string sendQuery)
        {
            try
            {
                return Run(RequestMessage.RestoreObject(sendQuery)).ToString();
            }
            catch (MySqlException e) when (e.Number > 50000 && e.Number <= 60000)
            {
                return new ResponseMessage(e.Number, (string)null) { StatusDetails = e.Message }.ToString();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("SendToServer: {0}", e);
                return new ResponseMessage(ApplicationProtocol.GENERAL_ERROR.ErrorCode, (string)null) { StatusDetails = e.Message }.ToString();
            }
        }

        public UserOnLineInfo[] GetOnlineUsers()
        {
            var sessions = Database.Fill("SELECT ID FROM was_Session WHERE Status = 1", CommandType.Text).Tables[0];
            return sessions.Rows.Cast<DataRow>().Select(r => new UserOnLineInfo()).ToArray();
        }

        /// <summary>Carries out one request and gives its answer.</summary>
        public static ResponseMessage Run(RequestMessage request)
        {
            var values = request.Parameters.Where(p => p.Key != RequestMessage.RETURN_TABLE).ToList();
            switch (request.RequestType.ToLowerInvariant())
            {
                case "select":
                    return Select((SelectMessage)Restored<SelectMessage>(request), values);
                case "insert":
                    return Insert((InsertMessage)Restored<InsertMessage>(request), values);
                case "update":
                {
                    var update = (UpdateMessage)Restored<UpdateMessage>(request);
                    var sql = "UPDATE " + update.Name + " SET " + string.Join(", ", values.Select((p, i) => Column(p.Key) + " = @p" + i)) +
                              (string.IsNullOrEmpty(update.Where) ? "" : " WHERE " + update.Where);
                    Database.Execute(sql, CommandType.Text, Numbered(values));
                    return new ResponseMessage(ResponseMessage.OperationSucceeded, (string)null);
                }
                case "delete":
                {
                    var delete = (DeleteMessage)Restored<DeleteMessage>(request);
                    var where = !string.IsNullOrEmpty(delete.Where) ? delete.Where
                        : string.Join(" AND ", values.Select((p, i) => Column(p.Key) + " = @p" + i));
                    Database.Execute("DELETE FROM " + delete.Name + (where.Length == 0 ? "" : " WHERE " + where), CommandType.Text, Numbered(values));
                    return new ResponseMessage(ResponseMessage.OperationSucceeded, (string)null);
                }
                case "sp_execute":
                    return Execute(request, values);
            }
            if (request.Name == null && request.RequestType.Contains("."))
                return Execute(new RequestMessage("sp_execute", request.RequestType.Replace('.', '_')), request, values);
            throw new NotSupportedException("No server operation \"" + request.RequestType + "\".");
        }

        static RequestMessage Restored<T>(RequestMessage request) where T : RequestMessage
        {
            // A request built as a plain RequestMessage of that type (no Message attribute) has
            // no clauses of its own.
            if (request is T) return request;
            if (typeof(T) == typeof(SelectMessage)) return new SelectMessage(request.Name);
            if (typeof(T) == typeof(InsertMessage)) return new InsertMessage(request.Name);
            if (typeof(T) == typeof(UpdateMessage)) return new UpdateMessage(request.Name);
            return new DeleteMessage(request.Name);
        }

        static ResponseMessage Select(SelectMessage select, List<KeyValuePair<string, object>> values)
        {
            var sql = "SELECT " + select.Select + " FROM " + select.Name;
            if (!string.IsNullOrEmpty(select.Where))
                // Bracketed only when it joins the name's own clause: a Where may end in its own ORDER BY.
                sql += HasWhere.IsMatch(" " + select.Name + " ") ? " AND (" + select.Where.TrimEnd(' ', ';') + ")" : " WHERE " + select.Where.TrimEnd(' ', ';');
            if (!string.IsNullOrEmpty(select.sortingList))
                sql += " ORDER BY " + select.sortingList;
            var data = Database.Fill(sql, CommandType.Text, values.ToDictionary(p => p.Key, p => p.Value));
            var name = select.ReturnTables.FirstOrDefault() ?? TableName(select.Name);
            if (data.Tables.Count > 0) data.Tables[0].TableName = name;
            return new ResponseMessage(ResponseMessage.OperationSucceeded, data);
        }

        static ResponseMessage Insert(InsertMessage insert, List<KeyValuePair<string, object>> values)
        {
            var sql = "INSERT INTO " + insert.Name + " (" + string.Join(", ", values.Select(p => Column(p.Key))) + ") VALUES (" +
                      string.Join(", ", values.Select((p, i) => "@p" + i)) + ")";
            using (var connection = Database.Open())
            {
                using (var command = Database.Command(connection, sql, CommandType.Text, Numbered(values)))
                    command.ExecuteNonQuery();
                if (insert.ReturnType != ReturnType.INSERTED)
                    return new ResponseMessage(ResponseMessage.OperationSucceeded, (string)null);
                var key = insert.PrimaryKey;
                object id = null;
                if (key != null)
                    id = values.Where(p => p.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault();
                if (id == null)
                    using (var command = Database.Command(connection, "SELECT LAST_INSERT_ID()", CommandType.Text, null))
                        id = command.ExecuteScalar();
                return new ResponseMessage(ResponseMessage.OperationSucceeded, Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        static ResponseMessage Execute(RequestMessage request, List<KeyValuePair<string, object>> values)
        {
            return Execute(request, request, values);
        }

        /// <summary>Runs the procedure the call names, answering as the request asks (its return tables and values).</summary>
        static ResponseMessage Execute(RequestMessage call, RequestMessage request, List<KeyValuePair<string, object>> values)
        {
            var name = TSql.ProcedureName(call.Name);
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // The client's own statement text (e.g. CustomerScreen's), with its parameters.
                var statement = Convert.ToString(values.Where(p => p.Key.TrimStart('@').Equals("stmt", StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).FirstOrDefault()
                                                 ?? values.Select(p => p.Value).FirstOrDefault());
                var others = values.Where(p => !p.Key.TrimStart('@').Equals("stmt", StringComparison.OrdinalIgnoreCase) && !p.Key.TrimStart('@').Equals("params", StringComparison.OrdinalIgnoreCase)).ToList();
                return Answer(request, Database.Fill(statement, CommandType.Text, others.ToDictionary(p => p.Key, p => p.Value)), null);
            }
            using (var connection = Database.Open())
            {
                var declared = Database.Fill(
                    "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() " +
                    "AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE' ORDER BY ORDINAL_POSITION", CommandType.Text,
                    new Dictionary<string, object> { { "name", name } }).Tables[0];
                using (var command = connection.CreateCommand())
                {
                    command.CommandType = CommandType.StoredProcedure;
                    command.CommandText = name;
                    foreach (DataRow p in declared.Rows)
                    {
                        var parameterName = (string)p["PARAMETER_NAME"];
                        var given = values.Where(v => v.Key.TrimStart('@').Equals(parameterName, StringComparison.OrdinalIgnoreCase)).ToList();
                        var parameter = command.Parameters.AddWithValue("@" + parameterName, given.Count == 0 ? DBNull.Value : given[0].Value ?? DBNull.Value);
                        var mode = Convert.ToString(p["PARAMETER_MODE"]);
                        if (mode == "OUT") parameter.Direction = ParameterDirection.Output;
                        else if (mode == "INOUT") parameter.Direction = ParameterDirection.InputOutput;
                    }
                    var data = new DataSet();
                    using (var adapter = new MySqlDataAdapter(command))
                        adapter.Fill(data);
                    // The value asked for by name, or in a RETURN_VALUE parameter (the account screens' form).
                    var returned = request.ReturnValues.Concat(values.Where(v => v.Key.TrimStart('@') == "RETURN_VALUE").Select(v => Convert.ToString(v.Value))).Select(v => command.Parameters.Cast<MySqlParameter>()
                        .FirstOrDefault(p => p.ParameterName.TrimStart('@').Equals(v, StringComparison.OrdinalIgnoreCase))).FirstOrDefault(p => p != null);
                    return Answer(request, data, returned);
                }
            }
        }

        static ResponseMessage Answer(RequestMessage request, DataSet data, MySqlParameter returned)
        {
            if (returned != null)
                return new ResponseMessage(ResponseMessage.OperationSucceeded, Convert.ToString(returned.Value, System.Globalization.CultureInfo.InvariantCulture));
            var names = request.ReturnTables;
            for (var i = 0; i < data.Tables.Count && i < names.Count; i++)
                data.Tables[i].TableName = names[i];
            return new ResponseMessage(ResponseMessage.OperationSucceeded, data);
        }

        /// <summary>A table's name without schema, brackets or the client's own where-clause.</summary>
        static string TableName(string name)
        {
            name = TSql.ProcedureName(name);
            var where = HasWhere.Match(name + " ");
            name = where.Success ? name.Substring(0, where.Index) : name;
            return name.Trim();
        }

        static string Column(string name)
        {
            return "`" + name.TrimStart('@').Replace("`", "``") + "`";
        }

        // The client sends "DB_NULL" for a value it clears, and dates in its short date form (as
        // the company's server takes them).
        static Dictionary<string, object> Numbered(List<KeyValuePair<string, object>> values)
        {
            return values.Select((p, i) => new KeyValuePair<string, object>("p" + i, Value(p.Value))).ToDictionary(p => p.Key, p => p.Value);
        }

        static readonly Regex ShortDate = new Regex(@"^\d{1,2}/\d{1,2}/\d{4}$");

        static object Value(object value)
        {
            if ("DB_NULL".Equals(value))
                return DBNull.Value;
            return value is string text && ShortDate.IsMatch(text) && DateTime.TryParse(text, out var date) ? date : value;
        }
    }
}
