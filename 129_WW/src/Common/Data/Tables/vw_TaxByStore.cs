using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_TaxByStore" table.</summary>
        [Serializable]
        public partial class vw_TaxByStoreDataTable : TypedTableBase<vw_TaxByStoreRow>
        {

            public vw_TaxByStoreDataTable()
            {
                TableName = "vw_TaxByStore";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_TaxByStoreRow this[int index]
            {
                get { return (vw_TaxByStoreRow)Rows[index]; }
            }

            public vw_TaxByStoreRow Newvw_TaxByStoreRow()
            {
                return (vw_TaxByStoreRow)NewRow();
            }

            public void Addvw_TaxByStoreRow(vw_TaxByStoreRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_TaxByStoreDataTable clone = (vw_TaxByStoreDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_TaxByStoreDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_TaxByStoreRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_TaxByStoreRow);
            }
        }

        /// <summary>A row of the "vw_TaxByStore" table.</summary>
        public partial class vw_TaxByStoreRow : DataRow
        {
            private readonly vw_TaxByStoreDataTable tablevw_TaxByStore;

            internal vw_TaxByStoreRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_TaxByStore = (vw_TaxByStoreDataTable)Table;
            }
        }
    }
}
