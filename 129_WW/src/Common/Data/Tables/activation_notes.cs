using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "activation_notes" table.</summary>
        public partial class activation_notesDataTable : TypedTableBase<activation_notesRow>
        {

            public activation_notesDataTable()
            {
                TableName = "activation_notes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public activation_notesRow this[int index]
            {
                get { return (activation_notesRow)Rows[index]; }
            }

            public activation_notesRow Newactivation_notesRow()
            {
                return (activation_notesRow)NewRow();
            }

            public void Addactivation_notesRow(activation_notesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                activation_notesDataTable clone = (activation_notesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new activation_notesDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new activation_notesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(activation_notesRow);
            }
        }

        /// <summary>A row of the "activation_notes" table.</summary>
        public partial class activation_notesRow : DataRow
        {
            private readonly activation_notesDataTable tableactivation_notes;

            internal activation_notesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableactivation_notes = (activation_notesDataTable)Table;
            }
        }
    }
}
