using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "carrier" table.</summary>
        [Serializable]
        public partial class carrierDataTable : TypedTableBase<carrierRow>
        {

            public carrierDataTable()
            {
                TableName = "carrier";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public carrierRow this[int index]
            {
                get { return (carrierRow)Rows[index]; }
            }

            public carrierRow NewcarrierRow()
            {
                return (carrierRow)NewRow();
            }

            public void AddcarrierRow(carrierRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                carrierDataTable clone = (carrierDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new carrierDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new carrierRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(carrierRow);
            }
        }

        /// <summary>A row of the "carrier" table.</summary>
        public partial class carrierRow : DataRow
        {
            private readonly carrierDataTable tablecarrier;

            internal carrierRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecarrier = (carrierDataTable)Table;
            }
        }
    }
}
