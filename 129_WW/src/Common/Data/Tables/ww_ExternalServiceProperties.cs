using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_ExternalServiceProperties" table.</summary>
        [Serializable]
        public partial class ww_ExternalServicePropertiesDataTable : TypedTableBase<ww_ExternalServicePropertiesRow>
        {

            public ww_ExternalServicePropertiesDataTable()
            {
                TableName = "ww_ExternalServiceProperties";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_ExternalServicePropertiesRow this[int index]
            {
                get { return (ww_ExternalServicePropertiesRow)Rows[index]; }
            }

            public ww_ExternalServicePropertiesRow Newww_ExternalServicePropertiesRow()
            {
                return (ww_ExternalServicePropertiesRow)NewRow();
            }

            public void Addww_ExternalServicePropertiesRow(ww_ExternalServicePropertiesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_ExternalServicePropertiesDataTable clone = (ww_ExternalServicePropertiesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_ExternalServicePropertiesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_ExternalServicePropertiesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_ExternalServicePropertiesRow);
            }
        }

        /// <summary>A row of the "ww_ExternalServiceProperties" table.</summary>
        public partial class ww_ExternalServicePropertiesRow : DataRow
        {
            private readonly ww_ExternalServicePropertiesDataTable tableww_ExternalServiceProperties;

            internal ww_ExternalServicePropertiesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_ExternalServiceProperties = (ww_ExternalServicePropertiesDataTable)Table;
            }
        }
    }
}
