using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_MyCompany" table.</summary>
        [Serializable]
        public partial class ww_MyCompanyDataTable : TypedTableBase<ww_MyCompanyRow>
        {

            public ww_MyCompanyDataTable()
            {
                TableName = "ww_MyCompany";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_MyCompanyRow this[int index]
            {
                get { return (ww_MyCompanyRow)Rows[index]; }
            }

            public ww_MyCompanyRow Newww_MyCompanyRow()
            {
                return (ww_MyCompanyRow)NewRow();
            }

            public void Addww_MyCompanyRow(ww_MyCompanyRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_MyCompanyDataTable clone = (ww_MyCompanyDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_MyCompanyDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_MyCompanyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_MyCompanyRow);
            }
        }

        /// <summary>A row of the "ww_MyCompany" table.</summary>
        public partial class ww_MyCompanyRow : DataRow
        {
            private readonly ww_MyCompanyDataTable tableww_MyCompany;

            internal ww_MyCompanyRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_MyCompany = (ww_MyCompanyDataTable)Table;
            }
        }
    }
}
