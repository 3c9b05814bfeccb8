using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_ExternalServices" table.</summary>
        [Serializable]
        public partial class ww_ExternalServicesDataTable : TypedTableBase<ww_ExternalServicesRow>
        {

            public ww_ExternalServicesDataTable()
            {
                TableName = "ww_ExternalServices";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_ExternalServicesRow this[int index]
            {
                get { return (ww_ExternalServicesRow)Rows[index]; }
            }

            public ww_ExternalServicesRow Newww_ExternalServicesRow()
            {
                return (ww_ExternalServicesRow)NewRow();
            }

            public void Addww_ExternalServicesRow(ww_ExternalServicesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_ExternalServicesDataTable clone = (ww_ExternalServicesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_ExternalServicesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_ExternalServicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_ExternalServicesRow);
            }
        }

        /// <summary>A row of the "ww_ExternalServices" table.</summary>
        public partial class ww_ExternalServicesRow : DataRow
        {
            private readonly ww_ExternalServicesDataTable tableww_ExternalServices;

            internal ww_ExternalServicesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_ExternalServices = (ww_ExternalServicesDataTable)Table;
            }
        }
    }
}
