using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "crtPaymentStatesDictionary" table.</summary>
        [Serializable]
        public partial class crtPaymentStatesDictionaryDataTable : TypedTableBase<crtPaymentStatesDictionaryRow>
        {

            public crtPaymentStatesDictionaryDataTable()
            {
                TableName = "crtPaymentStatesDictionary";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public crtPaymentStatesDictionaryRow this[int index]
            {
                get { return (crtPaymentStatesDictionaryRow)Rows[index]; }
            }

            public crtPaymentStatesDictionaryRow NewcrtPaymentStatesDictionaryRow()
            {
                return (crtPaymentStatesDictionaryRow)NewRow();
            }

            public void AddcrtPaymentStatesDictionaryRow(crtPaymentStatesDictionaryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                crtPaymentStatesDictionaryDataTable clone = (crtPaymentStatesDictionaryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new crtPaymentStatesDictionaryDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new crtPaymentStatesDictionaryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(crtPaymentStatesDictionaryRow);
            }
        }

        /// <summary>A row of the "crtPaymentStatesDictionary" table.</summary>
        public partial class crtPaymentStatesDictionaryRow : DataRow
        {
            private readonly crtPaymentStatesDictionaryDataTable tablecrtPaymentStatesDictionary;

            internal crtPaymentStatesDictionaryRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecrtPaymentStatesDictionary = (crtPaymentStatesDictionaryDataTable)Table;
            }
        }
    }
}
