using System;
using System.Data;

namespace ValnoLia.Documents.Contract.VoidDocument
{
    public partial class VoidDocumentSchema
    {
        public partial class VoidDocumentDataTable
        {
            /// <summary>
            /// Adds a request row from its column values; the columns are created on first use.
            /// </summary>
            public VoidDocumentRow AddVoidDocumentRow(string DocumentID, int UserID, int LockID)
            {
                EnsureColumn("DocumentID", typeof(string));
                EnsureColumn("UserID", typeof(int));
                EnsureColumn("LockID", typeof(int));
                VoidDocumentRow row = this.NewVoidDocumentRow();
                row["DocumentID"] = DocumentID;
                row["UserID"] = UserID;
                row["LockID"] = LockID;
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
