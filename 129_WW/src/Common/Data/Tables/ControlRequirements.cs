using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ControlRequirements" table.</summary>
        public partial class ControlRequirementsDataTable : TypedTableBase<ControlRequirementsRow>
        {

            public ControlRequirementsDataTable()
            {
                TableName = "ControlRequirements";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ControlRequirementsRow this[int index]
            {
                get { return (ControlRequirementsRow)Rows[index]; }
            }

            public ControlRequirementsRow NewControlRequirementsRow()
            {
                return (ControlRequirementsRow)NewRow();
            }

            public void AddControlRequirementsRow(ControlRequirementsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ControlRequirementsDataTable clone = (ControlRequirementsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ControlRequirementsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ControlRequirementsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ControlRequirementsRow);
            }
        }

        /// <summary>A row of the "ControlRequirements" table.</summary>
        public partial class ControlRequirementsRow : DataRow
        {
            private readonly ControlRequirementsDataTable tableControlRequirements;

            internal ControlRequirementsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableControlRequirements = (ControlRequirementsDataTable)Table;
            }
        }
    }
}
