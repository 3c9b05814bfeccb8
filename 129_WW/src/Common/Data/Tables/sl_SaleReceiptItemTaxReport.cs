using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_SaleReceiptItemTaxReport" table.</summary>
        public partial class sl_SaleReceiptItemTaxReportDataTable : TypedTableBase<sl_SaleReceiptItemTaxReportRow>
        {
            private DataColumn columnTaxID;
            private DataColumn columnTaxShortName;
            private DataColumn columnTaxAmount;

            public sl_SaleReceiptItemTaxReportDataTable()
            {
                TableName = "sl_SaleReceiptItemTaxReport";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn TaxIDColumn
            {
                get { return columnTaxID; }
            }

            public DataColumn TaxShortNameColumn
            {
                get { return columnTaxShortName; }
            }

            public DataColumn TaxAmountColumn
            {
                get { return columnTaxAmount; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_SaleReceiptItemTaxReportRow this[int index]
            {
                get { return (sl_SaleReceiptItemTaxReportRow)Rows[index]; }
            }

            public sl_SaleReceiptItemTaxReportRow Newsl_SaleReceiptItemTaxReportRow()
            {
                return (sl_SaleReceiptItemTaxReportRow)NewRow();
            }

            public void Addsl_SaleReceiptItemTaxReportRow(sl_SaleReceiptItemTaxReportRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_SaleReceiptItemTaxReportDataTable clone = (sl_SaleReceiptItemTaxReportDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SaleReceiptItemTaxReportDataTable();
            }

            internal void InitVars()
            {
                columnTaxID = Columns["TaxID"];
                columnTaxShortName = Columns["TaxShortName"];
                columnTaxAmount = Columns["TaxAmount"];
            }

            private void InitClass()
            {
                columnTaxID = new DataColumn("TaxID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaxID);
                columnTaxShortName = new DataColumn("TaxShortName", typeof(string), null, MappingType.Element);
                Columns.Add(columnTaxShortName);
                columnTaxAmount = new DataColumn("TaxAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnTaxAmount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SaleReceiptItemTaxReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SaleReceiptItemTaxReportRow);
            }
        }

        /// <summary>A row of the "sl_SaleReceiptItemTaxReport" table.</summary>
        public partial class sl_SaleReceiptItemTaxReportRow : DataRow
        {
            private readonly sl_SaleReceiptItemTaxReportDataTable tablesl_SaleReceiptItemTaxReport;

            internal sl_SaleReceiptItemTaxReportRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_SaleReceiptItemTaxReport = (sl_SaleReceiptItemTaxReportDataTable)Table;
            }

            public int TaxID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_SaleReceiptItemTaxReport.TaxIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxID' in table 'sl_SaleReceiptItemTaxReport' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptItemTaxReport.TaxIDColumn] = value; }
            }

            public string TaxShortName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_SaleReceiptItemTaxReport.TaxShortNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxShortName' in table 'sl_SaleReceiptItemTaxReport' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptItemTaxReport.TaxShortNameColumn] = value; }
            }

            public decimal TaxAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablesl_SaleReceiptItemTaxReport.TaxAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxAmount' in table 'sl_SaleReceiptItemTaxReport' is DBNull.", e);
                    }
                }
                set { this[tablesl_SaleReceiptItemTaxReport.TaxAmountColumn] = value; }
            }
        }
    }
}
