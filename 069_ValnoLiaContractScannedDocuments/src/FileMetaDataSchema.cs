using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ScannedDocuments
{
    /// <summary>
    /// Typed data set of the scanned documents' file data (one FileMetaData row per stored file)
    /// that IScannedDocumentsService takes and returns.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class FileMetaDataSchema : DataSet
    {
        private FileMetaDataDataTable tableFileMetaData;

        public FileMetaDataSchema()
        {
            this.DataSetName = "FileMetaDataSchema";
            this.tableFileMetaData = new FileMetaDataDataTable();
            this.Tables.Add(this.tableFileMetaData);
        }

        protected FileMetaDataSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.tableFileMetaData = (FileMetaDataDataTable)this.Tables["FileMetaData"];
        }

        public FileMetaDataDataTable FileMetaData
        {
            get { return this.tableFileMetaData; }
        }

        /// <summary>
        /// The stored files; ID is -1 for a file not yet known to the server.
        /// </summary>
        [Serializable]
        public class FileMetaDataDataTable : DataTable
        {
            public FileMetaDataDataTable()
            {
                this.TableName = "FileMetaData";
                this.Columns.Add("ID", typeof(int));
                this.Columns.Add("CustomerID", typeof(int));
                this.Columns.Add("File", typeof(string));
                this.Columns.Add("FileExtension", typeof(string));
                this.Columns.Add("DocumentTitleID", typeof(int));
                this.Columns.Add("Reference", typeof(int));
                this.Columns.Add("Notes", typeof(string));
                this.Columns.Add("UserLastID", typeof(int));
                this.Columns.Add("UserName", typeof(string));
                this.Columns.Add("CreatedTS", typeof(string));
            }

            protected FileMetaDataDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public FileMetaDataRow this[int index]
            {
                get { return (FileMetaDataRow)this.Rows[index]; }
            }

            public FileMetaDataRow NewFileMetaDataRow()
            {
                return (FileMetaDataRow)this.NewRow();
            }

            public void AddFileMetaDataRow(FileMetaDataRow row)
            {
                this.Rows.Add(row);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileMetaDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FileMetaDataRow);
            }

            protected override DataTable CreateInstance()
            {
                return new FileMetaDataDataTable();
            }
        }

        public class FileMetaDataRow : DataRow
        {
            internal FileMetaDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int ID
            {
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public int CustomerID
            {
                get { return (int)this["CustomerID"]; }
                set { this["CustomerID"] = value; }
            }

            public string File
            {
                get { return (string)this["File"]; }
                set { this["File"] = value; }
            }

            public string FileExtension
            {
                get { return (string)this["FileExtension"]; }
                set { this["FileExtension"] = value; }
            }

            public int DocumentTitleID
            {
                get { return (int)this["DocumentTitleID"]; }
                set { this["DocumentTitleID"] = value; }
            }

            /// <summary>
            /// The sale the file belongs to; check IsReferenceNull first.
            /// </summary>
            public int Reference
            {
                get { return (int)this["Reference"]; }
                set { this["Reference"] = value; }
            }

            public bool IsReferenceNull()
            {
                return this.IsNull("Reference");
            }

            public string Notes
            {
                get { return this.IsNull("Notes") ? string.Empty : (string)this["Notes"]; }
                set { this["Notes"] = value; }
            }

            public int UserLastID
            {
                get { return (int)this["UserLastID"]; }
                set { this["UserLastID"] = value; }
            }

            public string UserName
            {
                get { return this.IsNull("UserName") ? string.Empty : (string)this["UserName"]; }
                set { this["UserName"] = value; }
            }

            /// <summary>
            /// Creation date as MM/dd/yyyy text.
            /// </summary>
            public string CreatedTS
            {
                get { return this.IsNull("CreatedTS") ? string.Empty : (string)this["CreatedTS"]; }
                set { this["CreatedTS"] = value; }
            }
        }
    }
}
