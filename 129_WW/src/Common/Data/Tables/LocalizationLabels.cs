using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "LocalizationLabels" table.</summary>
        public partial class LocalizationLabelsDataTable : TypedTableBase<LocalizationLabelsRow>
        {
            private DataColumn columnCaption;
            private DataColumn columnReferenceCaption;

            public LocalizationLabelsDataTable()
            {
                TableName = "LocalizationLabels";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CaptionColumn
            {
                get { return columnCaption; }
            }

            public DataColumn ReferenceCaptionColumn
            {
                get { return columnReferenceCaption; }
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
                columnCaption = Columns["Caption"];
                columnReferenceCaption = Columns["ReferenceCaption"];
            }

            private void InitClass()
            {
                columnCaption = new DataColumn("Caption", typeof(string), null, MappingType.Element);
                Columns.Add(columnCaption);
                columnReferenceCaption = new DataColumn("ReferenceCaption", typeof(string), null, MappingType.Element);
                Columns.Add(columnReferenceCaption);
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

            public string Caption
            {
                get
                {
                    try
                    {
                        return (string)this[tableLocalizationLabels.CaptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Caption' in table 'LocalizationLabels' is DBNull.", e);
                    }
                }
                set { this[tableLocalizationLabels.CaptionColumn] = value; }
            }

            public string ReferenceCaption
            {
                get
                {
                    try
                    {
                        return (string)this[tableLocalizationLabels.ReferenceCaptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReferenceCaption' in table 'LocalizationLabels' is DBNull.", e);
                    }
                }
                set { this[tableLocalizationLabels.ReferenceCaptionColumn] = value; }
            }
        }
    }
}
