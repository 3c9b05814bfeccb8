using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_BoostProductDescription" table.</summary>
        [Serializable]
        public partial class vw_BoostProductDescriptionDataTable : TypedTableBase<vw_BoostProductDescriptionRow>
        {

            public vw_BoostProductDescriptionDataTable()
            {
                TableName = "vw_BoostProductDescription";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_BoostProductDescriptionRow this[int index]
            {
                get { return (vw_BoostProductDescriptionRow)Rows[index]; }
            }

            public vw_BoostProductDescriptionRow Newvw_BoostProductDescriptionRow()
            {
                return (vw_BoostProductDescriptionRow)NewRow();
            }

            public void Addvw_BoostProductDescriptionRow(vw_BoostProductDescriptionRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_BoostProductDescriptionDataTable clone = (vw_BoostProductDescriptionDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_BoostProductDescriptionDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_BoostProductDescriptionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_BoostProductDescriptionRow);
            }
        }

        /// <summary>A row of the "vw_BoostProductDescription" table.</summary>
        public partial class vw_BoostProductDescriptionRow : DataRow
        {
            private readonly vw_BoostProductDescriptionDataTable tablevw_BoostProductDescription;

            internal vw_BoostProductDescriptionRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_BoostProductDescription = (vw_BoostProductDescriptionDataTable)Table;
            }
        }
    }
}
