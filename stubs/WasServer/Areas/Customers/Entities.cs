// Part of the WAS server stand-in (stubs/WasServer): the entity queries of the customer screens
// (IBusiniessEntityService.GetItems): "States", the address pickers' states (table States), answered
// as a collection of the client's entity filled from the rows' columns.
using System;
using System.Data;
using BusinessBase;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Service;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public static class Entities
    {
        [EntityQuery("States")]
        public static ServiceMessage States(ServiceMessage query)
        {
            return Answer("States", typeof(State), Database.Fill("SELECT ID, Code, Name FROM States ORDER BY Code", CommandType.Text).Tables[0]);
        }

        // The rows as entities of the type, each column a value of its name (DBNull as null).
        internal static ServiceMessage Answer(string name, Type type, DataTable rows)
        {
            var list = new FLCollection(type);
            foreach (DataRow row in rows.Rows)
            {
                var entity = (Entity)Activator.CreateInstance(type);
                foreach (DataColumn column in rows.Columns)
                    entity.FastSetValue(column.ColumnName, row.IsNull(column) ? null : Value(row[column]));
                list.Add(entity);
            }
            list.AcceptChanges();
            var answer = new ServiceMessage();
            answer.AddQuery(name, list);
            return answer;
        }

        static object Value(object value)
        {
            if (value is long l && l >= int.MinValue && l <= int.MaxValue) return (int)l;
            if (value is ulong u && u <= int.MaxValue) return (int)u;
            if (value is sbyte || value is byte) return Convert.ToInt32(value) != 0;
            return value;
        }
    }
}
