using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "LocalizationLabels" table.</summary>
        [Serializable]
        public partial class LocalizationLabelsDataTable : TypedTableBase<LocalizationLabelsRow>
        {

            public LocalizationLabelsDataTable()
            {
                TableName = "LocalizationLabels";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public LocalizationLabelsRow this[int index]
            {
                get { return (LocalizationLabelsRow)Rows[index]; }
            }

            public LocalizationLabelsRow NewLocalizationLabelsRow()
            {
                return (LocalizationLabelsRow)NewRow();
            }

            public void AddLocalizationLabelsRow(LocalizationLabelsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                LocalizationLabelsDataTable clone = (LocalizationLabelsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new LocalizationLabelsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LocalizationLabelsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LocalizationLabelsRow);
            }
        }

        /// <summary>A row of the "LocalizationLabels" table.</summary>
        public partial class LocalizationLabelsRow : DataRow
        {
            private readonly LocalizationLabelsDataTable tableLocalizationLabels;

            internal LocalizationLabelsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableLocalizationLabels = (LocalizationLabelsDataTable)Table;
            }
        }
    }
}
