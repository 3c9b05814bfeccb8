using System;
using System.Data;

namespace ValnoLia.Documents.Contract.OpenDocument
{
    public partial class OpenDocumentSchema
    {
        public partial class OpenDocumentDataTable
        {
            /// <summary>
            /// Adds a request row from its column values; the columns are created on first use.
            /// </summary>
            public OpenDocumentRow AddOpenDocumentRow(string DocumentID)
            {
                EnsureColumn("DocumentID", typeof(string));
                OpenDocumentRow row = this.NewOpenDocumentRow();
                row["DocumentID"] = DocumentID;
                this.Rows.Add(row);
                return row;
            }

            private void EnsureColumn(string name, Type type)
            {
                if (!this.Columns.Contains(name))
                    this.Columns.Add(name, type);
            }
        }
    }
}
