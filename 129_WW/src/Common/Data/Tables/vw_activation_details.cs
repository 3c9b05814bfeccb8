using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_activation_details" table.</summary>
        [Serializable]
        public partial class vw_activation_detailsDataTable : TypedTableBase<vw_activation_detailsRow>
        {

            public vw_activation_detailsDataTable()
            {
                TableName = "vw_activation_details";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_activation_detailsRow this[int index]
            {
                get { return (vw_activation_detailsRow)Rows[index]; }
            }

            public vw_activation_detailsRow Newvw_activation_detailsRow()
            {
                return (vw_activation_detailsRow)NewRow();
            }

            public void Addvw_activation_detailsRow(vw_activation_detailsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_activation_detailsDataTable clone = (vw_activation_detailsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_activation_detailsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_activation_detailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_activation_detailsRow);
            }
        }

        /// <summary>A row of the "vw_activation_details" table.</summary>
        public partial class vw_activation_detailsRow : DataRow
        {
            private readonly vw_activation_detailsDataTable tablevw_activation_details;

            internal vw_activation_detailsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_activation_details = (vw_activation_detailsDataTable)Table;
            }
        }
    }
}
