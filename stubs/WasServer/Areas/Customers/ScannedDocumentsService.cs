// Part of the WAS server stand-in (stubs/WasServer): IScannedDocumentsService, the descriptions of
// a customer's scanned files (the files themselves are on the company's FTP server, which the
// client reaches itself) and their titles, on the tables ScannedDocumentTitles and
// ScannedDocuments (Database/21_customers.sql). A row with ID -1 (or none) is added; Modify*
// answer the row's ID.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValnoLia.Contract.ScannedDocuments;
using WasServer.Sql;

namespace WasServer.Areas.Customers
{
    public class ScannedDocumentsService : IScannedDocumentsService
    {
        public int ModifyTitle(int id, string name)
        {
            if (id > 0)
            {
                Database.Fill("UPDATE ScannedDocumentTitles SET Name = @name WHERE ID = @id", CommandType.Text, Values(("id", id), ("name", name)));
                return id;
            }
            return Convert.ToInt32(Database.Fill("INSERT INTO ScannedDocumentTitles (Name) VALUES (@name); SELECT LAST_INSERT_ID()", CommandType.Text,
                Values(("name", name))).Tables[0].Rows[0][0]);
        }

        public void DeleteTitle(int id)
        {
            Database.Fill("DELETE FROM ScannedDocumentTitles WHERE ID = @id", CommandType.Text, Values(("id", id)));
        }

        public KeyValuePair<int, string>[] GetTitles()
        {
            return Database.Fill("SELECT ID, Name FROM ScannedDocumentTitles ORDER BY Name", CommandType.Text).Tables[0].Rows.Cast<DataRow>()
                .Select(r => new KeyValuePair<int, string>(Convert.ToInt32(r["ID"]), Convert.ToString(r["Name"]))).ToArray();
        }

        public int ModifyFileData(FileMetaDataSchema filesData)
        {
            var id = -1;
            foreach (DataRow row in filesData.FileMetaData.Rows)
            {
                if (row.RowState == DataRowState.Deleted) continue;
                var values = Values(("CustomerID", row["CustomerID"]), ("File", row["File"]), ("FileExtension", row["FileExtension"]),
                    ("DocumentTitleID", row["DocumentTitleID"]), ("Reference", row["Reference"]), ("Notes", row["Notes"]), ("UserLastID", row["UserLastID"]));
                id = row.IsNull("ID") ? -1 : Convert.ToInt32(row["ID"]);
                if (id > 0)
                {
                    values["ID"] = id;
                    Database.Fill("UPDATE ScannedDocuments SET CustomerID = @CustomerID, File = @File, FileExtension = @FileExtension, DocumentTitleID = @DocumentTitleID, " +
                                  "Reference = @Reference, Notes = @Notes, UserLastID = @UserLastID WHERE ID = @ID", CommandType.Text, values);
                }
                else
                    id = Convert.ToInt32(Database.Fill("INSERT INTO ScannedDocuments (CustomerID, File, FileExtension, DocumentTitleID, Reference, Notes, UserLastID) " +
                                                       "VALUES (@CustomerID, @File, @FileExtension, @DocumentTitleID, @Reference, @Notes, @UserLastID); SELECT LAST_INSERT_ID()",
                        CommandType.Text, values).Tables[0].Rows[0][0]);
            }
            return id;
        }

        public void DeleteFileData(int[] ids)
        {
            foreach (var id in ids ?? new int[0])
                Database.Fill("DELETE FROM ScannedDocuments WHERE ID = @id", CommandType.Text, Values(("id", id)));
        }

        public FileMetaDataSchema GetFileData(int customerID)
        {
            var rows = Database.Fill("SELECT d.ID, d.CustomerID, d.File, d.FileExtension, d.DocumentTitleID, d.Reference, d.Notes, d.UserLastID, " +
                                     "u.username AS UserName, DATE_FORMAT(d.CreatedTS, '%Y-%m-%d %H:%i:%s') AS CreatedTS FROM ScannedDocuments d " +
                                     "LEFT JOIN SYS_users u ON u.ID = d.UserLastID WHERE d.CustomerID = @customerID ORDER BY d.ID", CommandType.Text,
                Values(("customerID", customerID))).Tables[0];
            var schema = new FileMetaDataSchema();
            foreach (DataRow row in rows.Rows)
                schema.FileMetaData.Rows.Add(schema.FileMetaData.Columns.Cast<DataColumn>().Select(c => row[c.ColumnName]).ToArray());
            schema.AcceptChanges();
            return schema;
        }

        static Dictionary<string, object> Values(params (string Name, object Value)[] values)
        {
            return values.ToDictionary(v => v.Name, v => v.Value ?? DBNull.Value);
        }
    }
}
