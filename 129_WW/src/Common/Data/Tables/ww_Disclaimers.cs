using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_Disclaimers" table.</summary>
        public partial class ww_DisclaimersDataTable : TypedTableBase<ww_DisclaimersRow>
        {

            public ww_DisclaimersDataTable()
            {
                TableName = "ww_Disclaimers";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_DisclaimersRow this[int index]
            {
                get { return (ww_DisclaimersRow)Rows[index]; }
            }

            public ww_DisclaimersRow Newww_DisclaimersRow()
            {
                return (ww_DisclaimersRow)NewRow();
            }

            public void Addww_DisclaimersRow(ww_DisclaimersRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_DisclaimersDataTable clone = (ww_DisclaimersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_DisclaimersDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                foreach (string name in new[] { "Disclaimer1", "Disclaimer2", "DisclaimerFinancing", "Disclaimer1Align", "Disclaimer2Align", "DisclaimerFinancingAlign" })
                    Columns.Add(name, typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_DisclaimersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_DisclaimersRow);
            }
        }

        /// <summary>A row of the "ww_Disclaimers" table.</summary>
        public partial class ww_DisclaimersRow : DataRow
        {
            private readonly ww_DisclaimersDataTable tableww_Disclaimers;

            internal ww_DisclaimersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_Disclaimers = (ww_DisclaimersDataTable)Table;
            }
        }
    }
}
