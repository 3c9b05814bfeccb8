using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_ErrorMessage" table.</summary>
        public partial class ww_ErrorMessageDataTable : TypedTableBase<ww_ErrorMessageRow>
        {

            public ww_ErrorMessageDataTable()
            {
                TableName = "ww_ErrorMessage";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_ErrorMessageRow this[int index]
            {
                get { return (ww_ErrorMessageRow)Rows[index]; }
            }

            public ww_ErrorMessageRow Newww_ErrorMessageRow()
            {
                return (ww_ErrorMessageRow)NewRow();
            }

            public void Addww_ErrorMessageRow(ww_ErrorMessageRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_ErrorMessageDataTable clone = (ww_ErrorMessageDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_ErrorMessageDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_ErrorMessageRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_ErrorMessageRow);
            }
        }

        /// <summary>A row of the "ww_ErrorMessage" table.</summary>
        public partial class ww_ErrorMessageRow : DataRow
        {
            private readonly ww_ErrorMessageDataTable tableww_ErrorMessage;

            internal ww_ErrorMessageRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_ErrorMessage = (ww_ErrorMessageDataTable)Table;
            }
        }
    }
}
