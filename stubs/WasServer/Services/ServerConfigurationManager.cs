// Part of the WAS server stand-in (stubs/WasServer): cfg.core.IServerConfigurationManager (J131),
// the company's and the stores' settings in the configuration tables the client also reads
// directly (Database/02_shell.sql): csParameters (a parameter's name and XML type) and
// csScope2ParameterData (its value, as the client's PersistentBroker writes it, per context:
// 0 the company, else the store).
//   Save: stores the TransportValue rows; AllSubLocation also sets the value in every store,
//     AllSubLocationWhereNotExplicitlyDefined in every store that has none; the rest store the
//     rows' own context only.
//   Load: every context; LoadById: the path from the company (0) to the context; each context with
//     its values, the company's Order the higher (the client's configuration environment walks a
//     path by descending Order). Both are read back by 021's PersistentBroker.PrepareToLoad.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cfg.core;
using WasServer.Sql;

namespace WasServer.Services
{
    public class ServerConfigurationManager : IServerConfigurationManager
    {
        public void Save(DataSet ds, PropagatorType propogatorType)
        {
            var table = ds.Tables["TransportValue"] ?? ds.Tables[0];
            using (var connection = Database.Open())
            using (var transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    var name = Convert.ToString(row["Name"]);
                    var typeOf = row.IsNull("TypeOf") ? PersistentBroker.NetType2XmlType.GetXmlType(typeof(string)) : Convert.ToString(row["TypeOf"]);
                    var value = row.IsNull("Value") ? null : Convert.ToString(row["Value"]);
                    var context = row.IsNull("ContextIdentity") ? 0 : Convert.ToInt32(row["ContextIdentity"]);
                    var p = ShellData.Parameters("Name", name, "TypeOf", typeOf, "Value", value, "Context", context);
                    Run(connection, transaction, "INSERT INTO csParameters (ID_GUID, ParameterName, TypeOf) VALUES (UUID(), @Name, @TypeOf) " +
                                                 "ON DUPLICATE KEY UPDATE TypeOf = @TypeOf", p);
                    Run(connection, transaction, "INSERT INTO csScope2ParameterData (ParameterID_GUID, ScopeID, ParameterValue) " +
                                                 "SELECT ID_GUID, @Context, @Value FROM csParameters WHERE ParameterName = @Name " +
                                                 "ON DUPLICATE KEY UPDATE ParameterValue = @Value", p);
                    if (propogatorType == PropagatorType.AllSubLocation)
                        Run(connection, transaction, "INSERT INTO csScope2ParameterData (ParameterID_GUID, ScopeID, ParameterValue) " +
                                                     "SELECT c.ID_GUID, s.ID, @Value FROM csParameters c, stores s WHERE c.ParameterName = @Name AND s.ID <> @Context " +
                                                     "ON DUPLICATE KEY UPDATE ParameterValue = @Value", p);
                    else if (propogatorType == PropagatorType.AllSubLocationWhereNotExplicitlyDefined)
                        Run(connection, transaction, "INSERT IGNORE INTO csScope2ParameterData (ParameterID_GUID, ScopeID, ParameterValue) " +
                                                     "SELECT c.ID_GUID, s.ID, @Value FROM csParameters c, stores s WHERE c.ParameterName = @Name AND s.ID <> @Context", p);
                }
                transaction.Commit();
            }
        }

        // A context's values with its Order: the company's the higher.
        const string Values = "SELECT c.ParameterName AS Name, c.TypeOf, d.ParameterValue AS Value, d.ScopeID AS ContextIdentity, " +
                              "CASE WHEN d.ScopeID = 0 THEN 1 ELSE 0 END AS `Order` " +
                              "FROM csScope2ParameterData d JOIN csParameters c ON c.ID_GUID = d.ParameterID_GUID ";

        public TransportContext[] Load()
        {
            return Contexts(Values + "ORDER BY d.ScopeID, c.ParameterName", null);
        }

        public TransportContext[] LoadById(int identity)
        {
            return Contexts(Values + "WHERE d.ScopeID = 0 OR d.ScopeID = @identity ORDER BY d.ScopeID, c.ParameterName",
                ShellData.Parameters("identity", identity));
        }

        static TransportContext[] Contexts(string sql, Dictionary<string, object> parameters)
        {
            var rows = Database.Fill(sql, CommandType.Text, parameters).Tables[0];
            var transport = new TransportDataSet();
            foreach (DataRow row in rows.Rows)
            {
                var value = transport.TableTransportValue.NewTransportValueRow();
                value.Name = Convert.ToString(row["Name"]);
                value.TypeOf = Convert.ToString(row["TypeOf"]);
                value.Value = row.IsNull("Value") ? (object)DBNull.Value : Convert.ToString(row["Value"]);
                value.ContextIdentity = Convert.ToInt32(row["ContextIdentity"]);
                value.Order = Convert.ToInt32(row["Order"]);
                transport.TableTransportValue.Rows.Add(value);
            }
            return transport.TableTransportValue.Rows.Count == 0 ? new TransportContext[0] : PersistentBroker.PrepareToLoad(transport);
        }

        static void Run(MySqlConnector.MySqlConnection connection, MySqlConnector.MySqlTransaction transaction, string sql, Dictionary<string, object> parameters)
        {
            using (var command = Database.Command(connection, sql, CommandType.Text, parameters))
            {
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
        }
    }
}
