using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_DBInfo" table.</summary>
        [Serializable]
        public partial class ww_DBInfoDataTable : TypedTableBase<ww_DBInfoRow>
        {

            public ww_DBInfoDataTable()
            {
                TableName = "ww_DBInfo";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_DBInfoRow this[int index]
            {
                get { return (ww_DBInfoRow)Rows[index]; }
            }

            public ww_DBInfoRow Newww_DBInfoRow()
            {
                return (ww_DBInfoRow)NewRow();
            }

            public void Addww_DBInfoRow(ww_DBInfoRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_DBInfoDataTable clone = (ww_DBInfoDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_DBInfoDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_DBInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_DBInfoRow);
            }
        }

        /// <summary>A row of the "ww_DBInfo" table.</summary>
        public partial class ww_DBInfoRow : DataRow
        {
            private readonly ww_DBInfoDataTable tableww_DBInfo;

            internal ww_DBInfoRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_DBInfo = (ww_DBInfoDataTable)Table;
            }
        }
    }
}
