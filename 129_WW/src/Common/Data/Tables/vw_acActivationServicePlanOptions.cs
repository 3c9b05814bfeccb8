using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_acActivationServicePlanOptions" table.</summary>
        public partial class vw_acActivationServicePlanOptionsDataTable : TypedTableBase<vw_acActivationServicePlanOptionsRow>
        {

            public vw_acActivationServicePlanOptionsDataTable()
            {
                TableName = "vw_acActivationServicePlanOptions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_acActivationServicePlanOptionsRow this[int index]
            {
                get { return (vw_acActivationServicePlanOptionsRow)Rows[index]; }
            }

            public vw_acActivationServicePlanOptionsRow Newvw_acActivationServicePlanOptionsRow()
            {
                return (vw_acActivationServicePlanOptionsRow)NewRow();
            }

            public void Addvw_acActivationServicePlanOptionsRow(vw_acActivationServicePlanOptionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_acActivationServicePlanOptionsDataTable clone = (vw_acActivationServicePlanOptionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_acActivationServicePlanOptionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The activation slip sorts the options by FullName and sets each date from its
                // absolute column.
                Columns.Add(new DataColumn("FullName", typeof(string), null, MappingType.Element));
                Columns.Add(new DataColumn("ActivationDate", typeof(DateTime), null, MappingType.Element));
                Columns.Add(new DataColumn("ActivationDateAbsolute", typeof(DateTime), null, MappingType.Element));
                Columns.Add(new DataColumn("CancelDate", typeof(DateTime), null, MappingType.Element));
                Columns.Add(new DataColumn("CancelDateAbsolute", typeof(DateTime), null, MappingType.Element));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_acActivationServicePlanOptionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_acActivationServicePlanOptionsRow);
            }
        }

        /// <summary>A row of the "vw_acActivationServicePlanOptions" table.</summary>
        public partial class vw_acActivationServicePlanOptionsRow : DataRow
        {
            private readonly vw_acActivationServicePlanOptionsDataTable tablevw_acActivationServicePlanOptions;

            internal vw_acActivationServicePlanOptionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_acActivationServicePlanOptions = (vw_acActivationServicePlanOptionsDataTable)Table;
            }
        }
    }
}
