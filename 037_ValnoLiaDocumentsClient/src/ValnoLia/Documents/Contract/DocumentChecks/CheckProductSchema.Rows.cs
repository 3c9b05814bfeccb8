using System;
using System.Data;

namespace ValnoLia.Documents.Contract.DocumentChecks
{
    public partial class CheckProductSchema
    {
        public partial class CheckProductDataTable
        {
            /// <summary>
            /// Adds a request row from its column values; the columns are created on first use.
            /// </summary>
            public CheckProductRow AddCheckProductRow(Guid ParentDocID, int ProductID, decimal Cost)
            {
                EnsureColumn("ParentDocID", typeof(Guid));
                EnsureColumn("ProductID", typeof(int));
                EnsureColumn("Cost", typeof(decimal));
                CheckProductRow row = this.NewCheckProductRow();
                row["ParentDocID"] = ParentDocID;
                row["ProductID"] = ProductID;
                row["Cost"] = Cost;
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
