using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "LocationLogo" table.</summary>
        public partial class LocationLogoDataTable : TypedTableBase<LocationLogoRow>
        {

            public LocationLogoDataTable()
            {
                TableName = "LocationLogo";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public LocationLogoRow this[int index]
            {
                get { return (LocationLogoRow)Rows[index]; }
            }

            public LocationLogoRow NewLocationLogoRow()
            {
                return (LocationLogoRow)NewRow();
            }

            public void AddLocationLogoRow(LocationLogoRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                LocationLogoDataTable clone = (LocationLogoDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new LocationLogoDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LocationLogoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LocationLogoRow);
            }
        }

        /// <summary>A row of the "LocationLogo" table.</summary>
        public partial class LocationLogoRow : DataRow
        {
            private readonly LocationLogoDataTable tableLocationLogo;

            internal LocationLogoRow(DataRowBuilder builder)
                : base(builder)
            {
                tableLocationLogo = (LocationLogoDataTable)Table;
            }
        }
    }
}
