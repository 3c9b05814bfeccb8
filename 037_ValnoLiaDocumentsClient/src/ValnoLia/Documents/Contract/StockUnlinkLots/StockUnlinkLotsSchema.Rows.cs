using System;
using System.Data;

namespace ValnoLia.Documents.Contract.StockUnlinkLots
{
    public partial class StockUnlinkLotsSchema
    {
        public partial class StockUnlinkLotsDataTable
        {
            /// <summary>
            /// Adds a request row from its column values; the columns are created on first use.
            /// </summary>
            public StockUnlinkLotsRow AddStockUnlinkLotsRow(string Serial, int ProductID)
            {
                EnsureColumn("Serial", typeof(string));
                EnsureColumn("ProductID", typeof(int));
                StockUnlinkLotsRow row = this.NewStockUnlinkLotsRow();
                row["Serial"] = Serial;
                row["ProductID"] = ProductID;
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
