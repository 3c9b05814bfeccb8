using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "CardEmvData" table.</summary>
        [Serializable]
        public partial class CardEmvDataDataTable : TypedTableBase<CardEmvDataRow>
        {

            public CardEmvDataDataTable()
            {
                TableName = "CardEmvData";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CardEmvDataRow this[int index]
            {
                get { return (CardEmvDataRow)Rows[index]; }
            }

            public CardEmvDataRow NewCardEmvDataRow()
            {
                return (CardEmvDataRow)NewRow();
            }

            public void AddCardEmvDataRow(CardEmvDataRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CardEmvDataDataTable clone = (CardEmvDataDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CardEmvDataDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CardEmvDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CardEmvDataRow);
            }
        }

        /// <summary>A row of the "CardEmvData" table.</summary>
        public partial class CardEmvDataRow : DataRow
        {
            private readonly CardEmvDataDataTable tableCardEmvData;

            internal CardEmvDataRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCardEmvData = (CardEmvDataDataTable)Table;
            }
        }
    }
}
