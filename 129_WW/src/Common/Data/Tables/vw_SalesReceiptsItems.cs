using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SalesReceiptsItems" table.</summary>
        [Serializable]
        public partial class vw_SalesReceiptsItemsDataTable : TypedTableBase<vw_SalesReceiptsItemsRow>
        {

            public vw_SalesReceiptsItemsDataTable()
            {
                TableName = "vw_SalesReceiptsItems";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SalesReceiptsItemsRow this[int index]
            {
                get { return (vw_SalesReceiptsItemsRow)Rows[index]; }
            }

            public vw_SalesReceiptsItemsRow Newvw_SalesReceiptsItemsRow()
            {
                return (vw_SalesReceiptsItemsRow)NewRow();
            }

            public void Addvw_SalesReceiptsItemsRow(vw_SalesReceiptsItemsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SalesReceiptsItemsDataTable clone = (vw_SalesReceiptsItemsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SalesReceiptsItemsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SalesReceiptsItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SalesReceiptsItemsRow);
            }
        }

        /// <summary>A row of the "vw_SalesReceiptsItems" table.</summary>
        public partial class vw_SalesReceiptsItemsRow : DataRow
        {
            private readonly vw_SalesReceiptsItemsDataTable tablevw_SalesReceiptsItems;

            internal vw_SalesReceiptsItemsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SalesReceiptsItems = (vw_SalesReceiptsItemsDataTable)Table;
            }
        }
    }
}
