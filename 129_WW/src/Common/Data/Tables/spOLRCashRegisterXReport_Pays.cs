using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterXReport_Pays" table.</summary>
        public partial class spOLRCashRegisterXReport_PaysDataTable : TypedTableBase<spOLRCashRegisterXReport_PaysRow>
        {

            public spOLRCashRegisterXReport_PaysDataTable()
            {
                TableName = "spOLRCashRegisterXReport_Pays";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterXReport_PaysRow this[int index]
            {
                get { return (spOLRCashRegisterXReport_PaysRow)Rows[index]; }
            }

            public spOLRCashRegisterXReport_PaysRow NewspOLRCashRegisterXReport_PaysRow()
            {
                return (spOLRCashRegisterXReport_PaysRow)NewRow();
            }

            public void AddspOLRCashRegisterXReport_PaysRow(spOLRCashRegisterXReport_PaysRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterXReport_PaysDataTable clone = (spOLRCashRegisterXReport_PaysDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterXReport_PaysDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterXReport_PaysRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterXReport_PaysRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterXReport_Pays" table.</summary>
        public partial class spOLRCashRegisterXReport_PaysRow : DataRow
        {
            private readonly spOLRCashRegisterXReport_PaysDataTable tablespOLRCashRegisterXReport_Pays;

            internal spOLRCashRegisterXReport_PaysRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterXReport_Pays = (spOLRCashRegisterXReport_PaysDataTable)Table;
            }
        }
    }
}
