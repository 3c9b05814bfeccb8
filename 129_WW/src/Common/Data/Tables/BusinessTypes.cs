using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BusinessTypes" table.</summary>
        [Serializable]
        public partial class BusinessTypesDataTable : TypedTableBase<BusinessTypesRow>
        {

            public BusinessTypesDataTable()
            {
                TableName = "BusinessTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BusinessTypesRow this[int index]
            {
                get { return (BusinessTypesRow)Rows[index]; }
            }

            public BusinessTypesRow NewBusinessTypesRow()
            {
                return (BusinessTypesRow)NewRow();
            }

            public void AddBusinessTypesRow(BusinessTypesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BusinessTypesDataTable clone = (BusinessTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new BusinessTypesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BusinessTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BusinessTypesRow);
            }
        }

        /// <summary>A row of the "BusinessTypes" table.</summary>
        public partial class BusinessTypesRow : DataRow
        {
            private readonly BusinessTypesDataTable tableBusinessTypes;

            internal BusinessTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableBusinessTypes = (BusinessTypesDataTable)Table;
            }
        }
    }
}
