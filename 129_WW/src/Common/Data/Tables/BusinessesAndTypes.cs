using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BusinessesAndTypes" table.</summary>
        public partial class BusinessesAndTypesDataTable : TypedTableBase<BusinessesAndTypesRow>
        {

            public BusinessesAndTypesDataTable()
            {
                TableName = "BusinessesAndTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BusinessesAndTypesRow this[int index]
            {
                get { return (BusinessesAndTypesRow)Rows[index]; }
            }

            public BusinessesAndTypesRow NewBusinessesAndTypesRow()
            {
                return (BusinessesAndTypesRow)NewRow();
            }

            public void AddBusinessesAndTypesRow(BusinessesAndTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BusinessesAndTypesDataTable clone = (BusinessesAndTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new BusinessesAndTypesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BusinessesAndTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BusinessesAndTypesRow);
            }
        }

        /// <summary>A row of the "BusinessesAndTypes" table.</summary>
        public partial class BusinessesAndTypesRow : DataRow
        {
            private readonly BusinessesAndTypesDataTable tableBusinessesAndTypes;

            internal BusinessesAndTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableBusinessesAndTypes = (BusinessesAndTypesDataTable)Table;
            }
        }
    }
}
