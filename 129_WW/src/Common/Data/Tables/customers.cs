using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "customers" table.</summary>
        [Serializable]
        public partial class customersDataTable : TypedTableBase<customersRow>
        {

            public customersDataTable()
            {
                TableName = "customers";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public customersRow this[int index]
            {
                get { return (customersRow)Rows[index]; }
            }

            public customersRow NewcustomersRow()
            {
                return (customersRow)NewRow();
            }

            public void AddcustomersRow(customersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                customersDataTable clone = (customersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new customersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new customersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(customersRow);
            }
        }

        /// <summary>A row of the "customers" table.</summary>
        public partial class customersRow : DataRow
        {
            private readonly customersDataTable tablecustomers;

            internal customersRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecustomers = (customersDataTable)Table;
            }
        }
    }
}
