using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "cs_NoteType" table.</summary>
        public partial class cs_NoteTypeDataTable : TypedTableBase<cs_NoteTypeRow>
        {

            public cs_NoteTypeDataTable()
            {
                TableName = "cs_NoteType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public cs_NoteTypeRow this[int index]
            {
                get { return (cs_NoteTypeRow)Rows[index]; }
            }

            public cs_NoteTypeRow Newcs_NoteTypeRow()
            {
                return (cs_NoteTypeRow)NewRow();
            }

            public void Addcs_NoteTypeRow(cs_NoteTypeRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                cs_NoteTypeDataTable clone = (cs_NoteTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new cs_NoteTypeDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new cs_NoteTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(cs_NoteTypeRow);
            }
        }

        /// <summary>A row of the "cs_NoteType" table.</summary>
        public partial class cs_NoteTypeRow : DataRow
        {
            private readonly cs_NoteTypeDataTable tablecs_NoteType;

            internal cs_NoteTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecs_NoteType = (cs_NoteTypeDataTable)Table;
            }
        }
    }
}
