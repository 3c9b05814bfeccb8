using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_CustomerSignature" table.</summary>
        public partial class ww_CustomerSignatureDataTable : TypedTableBase<ww_CustomerSignatureRow>
        {
            private DataColumn columnCustomerSignature;

            public ww_CustomerSignatureDataTable()
            {
                TableName = "ww_CustomerSignature";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CustomerSignatureColumn
            {
                get { return columnCustomerSignature; }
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
                columnCustomerSignature = Columns["CustomerSignature"];
            }

            private void InitClass()
            {
                columnCustomerSignature = new DataColumn("CustomerSignature", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnCustomerSignature);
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

            public byte[] CustomerSignature
            {
                get
                {
                    try
                    {
                        return (byte[])this[tableww_CustomerSignature.CustomerSignatureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerSignature' in table 'ww_CustomerSignature' is DBNull.", e);
                    }
                }
                set { this[tableww_CustomerSignature.CustomerSignatureColumn] = value; }
            }
        }
    }
}
