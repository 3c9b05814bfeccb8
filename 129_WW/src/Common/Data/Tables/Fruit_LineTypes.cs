using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "Fruit_LineTypes" table.</summary>
        public partial class Fruit_LineTypesDataTable : TypedTableBase<Fruit_LineTypesRow>
        {

            public Fruit_LineTypesDataTable()
            {
                TableName = "Fruit_LineTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public Fruit_LineTypesRow this[int index]
            {
                get { return (Fruit_LineTypesRow)Rows[index]; }
            }

            public Fruit_LineTypesRow NewFruit_LineTypesRow()
            {
                return (Fruit_LineTypesRow)NewRow();
            }

            public void AddFruit_LineTypesRow(Fruit_LineTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                Fruit_LineTypesDataTable clone = (Fruit_LineTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new Fruit_LineTypesDataTable();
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
                return new Fruit_LineTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Fruit_LineTypesRow);
            }
        }

        /// <summary>A row of the "Fruit_LineTypes" table.</summary>
        public partial class Fruit_LineTypesRow : DataRow
        {
            private readonly Fruit_LineTypesDataTable tableFruit_LineTypes;

            internal Fruit_LineTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFruit_LineTypes = (Fruit_LineTypesDataTable)Table;
            }
        }
    }
}
