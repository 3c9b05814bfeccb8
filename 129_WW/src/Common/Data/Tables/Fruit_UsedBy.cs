using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "Fruit_UsedBy" table.</summary>
        public partial class Fruit_UsedByDataTable : TypedTableBase<Fruit_UsedByRow>
        {

            public Fruit_UsedByDataTable()
            {
                TableName = "Fruit_UsedBy";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public Fruit_UsedByRow this[int index]
            {
                get { return (Fruit_UsedByRow)Rows[index]; }
            }

            public Fruit_UsedByRow NewFruit_UsedByRow()
            {
                return (Fruit_UsedByRow)NewRow();
            }

            public void AddFruit_UsedByRow(Fruit_UsedByRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                Fruit_UsedByDataTable clone = (Fruit_UsedByDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new Fruit_UsedByDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // The plan editors' lists (104 ServicePlan/ServicePlanOptionAdditionalParamPage) bind ID and Name.
                Columns.Add(new DataColumn("ID", typeof(int), null, MappingType.Element));
                Columns.Add(new DataColumn("Name", typeof(string), null, MappingType.Element));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Fruit_UsedByRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Fruit_UsedByRow);
            }
        }

        /// <summary>A row of the "Fruit_UsedBy" table.</summary>
        public partial class Fruit_UsedByRow : DataRow
        {
            private readonly Fruit_UsedByDataTable tableFruit_UsedBy;

            internal Fruit_UsedByRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFruit_UsedBy = (Fruit_UsedByDataTable)Table;
            }
        }
    }
}
