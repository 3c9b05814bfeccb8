using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegister_BatchInfo" table.</summary>
        public partial class spOLRCashRegister_BatchInfoDataTable : TypedTableBase<spOLRCashRegister_BatchInfoRow>
        {

            public spOLRCashRegister_BatchInfoDataTable()
            {
                TableName = "spOLRCashRegister_BatchInfo";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegister_BatchInfoRow this[int index]
            {
                get { return (spOLRCashRegister_BatchInfoRow)Rows[index]; }
            }

            public spOLRCashRegister_BatchInfoRow NewspOLRCashRegister_BatchInfoRow()
            {
                return (spOLRCashRegister_BatchInfoRow)NewRow();
            }

            public void AddspOLRCashRegister_BatchInfoRow(spOLRCashRegister_BatchInfoRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegister_BatchInfoDataTable clone = (spOLRCashRegister_BatchInfoDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegister_BatchInfoDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegister_BatchInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegister_BatchInfoRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegister_BatchInfo" table.</summary>
        public partial class spOLRCashRegister_BatchInfoRow : DataRow
        {
            private readonly spOLRCashRegister_BatchInfoDataTable tablespOLRCashRegister_BatchInfo;

            internal spOLRCashRegister_BatchInfoRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegister_BatchInfo = (spOLRCashRegister_BatchInfoDataTable)Table;
            }
        }
    }
}
