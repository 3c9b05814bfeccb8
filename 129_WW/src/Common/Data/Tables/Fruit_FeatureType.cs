using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "Fruit_FeatureType" table.</summary>
        public partial class Fruit_FeatureTypeDataTable : TypedTableBase<Fruit_FeatureTypeRow>
        {

            public Fruit_FeatureTypeDataTable()
            {
                TableName = "Fruit_FeatureType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public Fruit_FeatureTypeRow this[int index]
            {
                get { return (Fruit_FeatureTypeRow)Rows[index]; }
            }

            public Fruit_FeatureTypeRow NewFruit_FeatureTypeRow()
            {
                return (Fruit_FeatureTypeRow)NewRow();
            }

            public void AddFruit_FeatureTypeRow(Fruit_FeatureTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                Fruit_FeatureTypeDataTable clone = (Fruit_FeatureTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new Fruit_FeatureTypeDataTable();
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
                return new Fruit_FeatureTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Fruit_FeatureTypeRow);
            }
        }

        /// <summary>A row of the "Fruit_FeatureType" table.</summary>
        public partial class Fruit_FeatureTypeRow : DataRow
        {
            private readonly Fruit_FeatureTypeDataTable tableFruit_FeatureType;

            internal Fruit_FeatureTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tableFruit_FeatureType = (Fruit_FeatureTypeDataTable)Table;
            }
        }
    }
}
