using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "Fruit_PlanTypes" table.</summary>
        public partial class Fruit_PlanTypesDataTable : TypedTableBase<Fruit_PlanTypesRow>
        {

            public Fruit_PlanTypesDataTable()
            {
                TableName = "Fruit_PlanTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public Fruit_PlanTypesRow this[int index]
            {
                get { return (Fruit_PlanTypesRow)Rows[index]; }
            }

            public Fruit_PlanTypesRow NewFruit_PlanTypesRow()
            {
                return (Fruit_PlanTypesRow)NewRow();
            }

            public void AddFruit_PlanTypesRow(Fruit_PlanTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                Fruit_PlanTypesDataTable clone = (Fruit_PlanTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new Fruit_PlanTypesDataTable();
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
                return new Fruit_PlanTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Fruit_PlanTypesRow);
            }
        }

        /// <summary>A row of the "Fruit_PlanTypes" table.</summary>
        public partial class Fruit_PlanTypesRow : DataRow
        {
            private readonly Fruit_PlanTypesDataTable tableFruit_PlanTypes;

            internal Fruit_PlanTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFruit_PlanTypes = (Fruit_PlanTypesDataTable)Table;
            }
        }
    }
}
