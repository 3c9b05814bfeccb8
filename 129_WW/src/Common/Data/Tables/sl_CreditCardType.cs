using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_CreditCardType" table.</summary>
        public partial class sl_CreditCardTypeDataTable : TypedTableBase<sl_CreditCardTypeRow>
        {

            public sl_CreditCardTypeDataTable()
            {
                TableName = "sl_CreditCardType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_CreditCardTypeRow this[int index]
            {
                get { return (sl_CreditCardTypeRow)Rows[index]; }
            }

            public sl_CreditCardTypeRow Newsl_CreditCardTypeRow()
            {
                return (sl_CreditCardTypeRow)NewRow();
            }

            public void Addsl_CreditCardTypeRow(sl_CreditCardTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_CreditCardTypeDataTable clone = (sl_CreditCardTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_CreditCardTypeDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_CreditCardTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_CreditCardTypeRow);
            }
        }

        /// <summary>A row of the "sl_CreditCardType" table.</summary>
        public partial class sl_CreditCardTypeRow : DataRow
        {
            private readonly sl_CreditCardTypeDataTable tablesl_CreditCardType;

            internal sl_CreditCardTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_CreditCardType = (sl_CreditCardTypeDataTable)Table;
            }
        }
    }
}
