using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "activation_details" table.</summary>
        public partial class activation_detailsDataTable : TypedTableBase<activation_detailsRow>
        {

            public activation_detailsDataTable()
            {
                TableName = "activation_details";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public activation_detailsRow this[int index]
            {
                get { return (activation_detailsRow)Rows[index]; }
            }

            public activation_detailsRow Newactivation_detailsRow()
            {
                return (activation_detailsRow)NewRow();
            }

            public void Addactivation_detailsRow(activation_detailsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                activation_detailsDataTable clone = (activation_detailsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new activation_detailsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new activation_detailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(activation_detailsRow);
            }
        }

        /// <summary>A row of the "activation_details" table.</summary>
        public partial class activation_detailsRow : DataRow
        {
            private readonly activation_detailsDataTable tableactivation_details;

            internal activation_detailsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableactivation_details = (activation_detailsDataTable)Table;
            }
        }
    }
}
