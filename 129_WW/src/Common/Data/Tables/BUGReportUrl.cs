using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BUGReportUrl" table.</summary>
        public partial class BUGReportUrlDataTable : TypedTableBase<BUGReportUrlRow>
        {
            private DataColumn columnUrl;

            public BUGReportUrlDataTable()
            {
                TableName = "BUGReportUrl";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn UrlColumn
            {
                get { return columnUrl; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BUGReportUrlRow this[int index]
            {
                get { return (BUGReportUrlRow)Rows[index]; }
            }

            public BUGReportUrlRow NewBUGReportUrlRow()
            {
                return (BUGReportUrlRow)NewRow();
            }

            public void AddBUGReportUrlRow(BUGReportUrlRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BUGReportUrlDataTable clone = (BUGReportUrlDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new BUGReportUrlDataTable();
            }

            internal void InitVars()
            {
                columnUrl = Columns["Url"];
            }

            private void InitClass()
            {
                columnUrl = new DataColumn("Url", typeof(string), null, MappingType.Element);
                Columns.Add(columnUrl);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BUGReportUrlRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BUGReportUrlRow);
            }
        }

        /// <summary>A row of the "BUGReportUrl" table.</summary>
        public partial class BUGReportUrlRow : DataRow
        {
            private readonly BUGReportUrlDataTable tableBUGReportUrl;

            internal BUGReportUrlRow(DataRowBuilder builder)
                : base(builder)
            {
                tableBUGReportUrl = (BUGReportUrlDataTable)Table;
            }

            public string Url
            {
                get
                {
                    try
                    {
                        return (string)this[tableBUGReportUrl.UrlColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Url' in table 'BUGReportUrl' is DBNull.", e);
                    }
                }
                set { this[tableBUGReportUrl.UrlColumn] = value; }
            }
        }
    }
}
