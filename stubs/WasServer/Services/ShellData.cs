// Part of the WAS server stand-in (stubs/WasServer): the small queries and helpers the services
// share (the session's user, the stores and actions it is allowed, typed tables and entity lists
// filled from the database, DoProcess answers).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessBase;
using MelreVex.Was.Core;
using MelreVex.Wireless.Service;
using ValnoLia.Service.Contract;
using WasServer.Sql;

namespace WasServer.Services
{
    public static class ShellData
    {
        /// <summary>The request's session (restored by the host's session check); refused when the request has none.</summary>
        public static Session Session()
        {
            var session = SessionManager.CurrentSession;
            if (session is NullSession)
                throw new MelreVex.Wireless.Contract.Security.Exceptions.InvalidSessionException();
            return session;
        }

        /// <summary>The stores the user may enter (procedure spUserAllowedStores): ID, Nick, active.</summary>
        public static DataTable AllowedStores(string userName)
        {
            return Database.Fill("spUserAllowedStores", CommandType.StoredProcedure, new Dictionary<string, object> { { "userName", userName } }).Tables[0];
        }

        /// <summary>Every action with whether the user may do it in the store (procedure spUserActionsInStore): ID, Signature, Name, ParentID, IsAccessible.</summary>
        public static DataTable Actions(string userName, int storeId)
        {
            return Database.Fill("spUserActionsInStore", CommandType.StoredProcedure,
                new Dictionary<string, object> { { "userName", userName }, { "LocationID", storeId } }).Tables[0];
        }

        public static bool IsAccessible(DataRow action)
        {
            return Convert.ToInt64(action["IsAccessible"]) != 0;
        }

        /// <summary>One query's rows as a table of that name.</summary>
        public static DataTable Table(string name, string sql, IDictionary<string, object> parameters = null)
        {
            var table = Database.Fill(sql, CommandType.Text, parameters).Tables[0].Copy();
            table.TableName = name;
            return table;
        }

        public static Dictionary<string, object> Parameters(params object[] nameValues)
        {
            var result = new Dictionary<string, object>();
            for (var i = 0; i + 1 < nameValues.Length; i += 2)
                result[(string)nameValues[i]] = nameValues[i + 1];
            return result;
        }

        /// <summary>Adds the query's rows to a typed table: the columns both have, converted to the table's types.</summary>
        public static void Fill(DataTable target, string sql, params object[] nameValues)
        {
            var rows = Database.Fill(sql, CommandType.Text, Parameters(nameValues)).Tables[0];
            foreach (DataRow source in rows.Rows)
            {
                var row = target.NewRow();
                foreach (DataColumn column in rows.Columns)
                    if (target.Columns.Contains(column.ColumnName))
                        row[column.ColumnName] = source.IsNull(column) ? DBNull.Value : ValueOf(source[column], target.Columns[column.ColumnName].DataType);
                target.Rows.Add(row);
            }
        }

        static object ValueOf(object value, Type type)
        {
            if (type == typeof(Guid))
                return value is Guid ? value : new Guid(value.ToString());
            if (type == typeof(bool))
                return Convert.ToInt64(value) != 0;
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>The DoProcess answer carrying the data set.</summary>
        public static LowResponseMessage Answer(DataSet data)
        {
            return new LowResponseMessage { ResponseData = data };
        }

        /// <summary>An entity query's answer: the rows as entities of the type, each column a value of its name (DBNull as null).</summary>
        public static ServiceMessage Entities(string name, Type type, DataTable rows)
        {
            var list = new FLCollection(type);
            foreach (DataRow row in rows.Rows)
            {
                var entity = (Entity)Activator.CreateInstance(type);
                foreach (DataColumn column in rows.Columns)
                {
                    var value = row.IsNull(column) ? null : EntityValue(row[column]);
                    // A number answered for a bool property is the bool the entity keeps (its bound check box writes one back).
                    if (value is int number && type.GetProperties().Any(p => p.Name == column.ColumnName && p.PropertyType == typeof(bool)))
                        value = number != 0;
                    entity.FastSetValue(column.ColumnName, value);
                }
                list.Add(entity);
            }
            list.AcceptChanges();
            var answer = new ServiceMessage();
            answer.AddQuery(name, list);
            return answer;
        }

        static object EntityValue(object value)
        {
            if (value is long l && l >= int.MinValue && l <= int.MaxValue) return (int)l;
            if (value is ulong u && u <= int.MaxValue) return (int)u;
            if (value is sbyte || value is byte) return Convert.ToInt32(value) != 0;
            return value;
        }
    }
}
