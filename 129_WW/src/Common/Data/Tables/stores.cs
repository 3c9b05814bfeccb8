using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "stores" table.</summary>
        [Serializable]
        public partial class storesDataTable : TypedTableBase<storesRow>
        {

            public storesDataTable()
            {
                TableName = "stores";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public storesRow this[int index]
            {
                get { return (storesRow)Rows[index]; }
            }

            public storesRow NewstoresRow()
            {
                return (storesRow)NewRow();
            }

            public void AddstoresRow(storesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                storesDataTable clone = (storesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new storesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new storesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(storesRow);
            }
        }

        /// <summary>A row of the "stores" table.</summary>
        public partial class storesRow : DataRow
        {
            private readonly storesDataTable tablestores;

            internal storesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablestores = (storesDataTable)Table;
            }
        }
    }
}
