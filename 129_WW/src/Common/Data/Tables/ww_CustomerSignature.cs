using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_CustomerSignature" table.</summary>
        [Serializable]
        public partial class ww_CustomerSignatureDataTable : TypedTableBase<ww_CustomerSignatureRow>
        {

            public ww_CustomerSignatureDataTable()
            {
                TableName = "ww_CustomerSignature";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_CustomerSignatureRow this[int index]
            {
                get { return (ww_CustomerSignatureRow)Rows[index]; }
            }

            public ww_CustomerSignatureRow Newww_CustomerSignatureRow()
            {
                return (ww_CustomerSignatureRow)NewRow();
            }

            public void Addww_CustomerSignatureRow(ww_CustomerSignatureRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_CustomerSignatureDataTable clone = (ww_CustomerSignatureDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_CustomerSignatureDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_CustomerSignatureRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_CustomerSignatureRow);
            }
        }

        /// <summary>A row of the "ww_CustomerSignature" table.</summary>
        public partial class ww_CustomerSignatureRow : DataRow
        {
            private readonly ww_CustomerSignatureDataTable tableww_CustomerSignature;

            internal ww_CustomerSignatureRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_CustomerSignature = (ww_CustomerSignatureDataTable)Table;
            }
        }
    }
}
