using System;
using System.Data;

namespace MelreVex.Wireless.Documents.Sales
{
    /// <summary>
    /// The extra information the cashier gives for the tenders of a sale (check number, account,
    /// reference), one Info row a tender, as the tender collects it before the payments are
    /// written onto the slip.
    /// </summary>
    [Serializable]
    public class PaymentInfo : DataSet
    {
        private readonly InfoDataTable _info;

        public PaymentInfo()
        {
            DataSetName = "PaymentInfo";
            _info = new InfoDataTable();
            Tables.Add(_info);
        }

        /// <summary>The tenders that need information, one row a tender.</summary>
        public InfoDataTable Info
        {
            get { return _info; }
        }

        /// <summary>
        /// The Info table: PaymentID, Name (the tender), Amount and Information.
        /// </summary>
        [Serializable]
        public class InfoDataTable : TypedTableBase<InfoRow>
        {
            public InfoDataTable()
            {
                TableName = "Info";
                Columns.Add("PaymentID", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("Amount", typeof(decimal));
                Columns.Add("Information", typeof(string));
            }

            public InfoRow NewInfoRow()
            {
                return (InfoRow)NewRow();
            }

            public void AddInfoRow(InfoRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(InfoRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InfoRow(builder);
            }
        }

        /// <summary>One tender's information.</summary>
        public class InfoRow : DataRow
        {
            protected internal InfoRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int PaymentID
            {
                get { return IsNull("PaymentID") ? 0 : (int)this["PaymentID"]; }
                set { this["PaymentID"] = value; }
            }

            public string Name
            {
                get { return IsNull("Name") ? string.Empty : (string)this["Name"]; }
                set { this["Name"] = value; }
            }

            public decimal Amount
            {
                get { return IsNull("Amount") ? 0m : (decimal)this["Amount"]; }
                set { this["Amount"] = value; }
            }

            /// <summary>What the cashier typed for the tender; empty until given.</summary>
            public string Information
            {
                get { return IsNull("Information") ? string.Empty : (string)this["Information"]; }
                set { this["Information"] = value; }
            }
        }
    }
}
