using System;
using System.Data;

namespace WirelessClient.Manage.Commissions
{
    /// <summary>
    /// The settings of a commission reconciliation template as the template screen edits them in
    /// its grids: which commission items are matched (CommissionItemSetting) and which commission
    /// type is read from which column of the carrier's file (CommissionTypeSetting).
    /// </summary>
    public class CRTemplate : DataSet
    {
        private CommissionItemSettingDataTable _commissionItemSetting;
        private CommissionTypeSettingDataTable _commissionTypeSetting;

        public CRTemplate()
        {
            DataSetName = "CRTemplate";
            _commissionItemSetting = new CommissionItemSettingDataTable();
            Tables.Add(_commissionItemSetting);
            _commissionTypeSetting = new CommissionTypeSettingDataTable();
            Tables.Add(_commissionTypeSetting);
        }

        public CommissionItemSettingDataTable CommissionItemSetting
        {
            get { return _commissionItemSetting; }
        }

        public CommissionTypeSettingDataTable CommissionTypeSetting
        {
            get { return _commissionTypeSetting; }
        }

        /// <summary>The "CommissionItemSetting" table.</summary>
        public class CommissionItemSettingDataTable : TypedTableBase<CommissionItemSettingRow>
        {
            public CommissionItemSettingDataTable()
            {
                TableName = "CommissionItemSetting";
                Columns.Add(new DataColumn("CommissionItemID", typeof(int)));
                Columns.Add(new DataColumn("IsMathing", typeof(bool)));
                Columns.Add(new DataColumn("Value", typeof(string)));
            }

            public DataColumn CommissionItemIDColumn
            {
                get { return Columns["CommissionItemID"]; }
            }

            public DataColumn IsMathingColumn
            {
                get { return Columns["IsMathing"]; }
            }

            public DataColumn ValueColumn
            {
                get { return Columns["Value"]; }
            }

            public CommissionItemSettingRow NewCommissionItemSettingRow()
            {
                return (CommissionItemSettingRow)NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new CommissionItemSettingDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommissionItemSettingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CommissionItemSettingRow);
            }
        }

        /// <summary>A row of the "CommissionItemSetting" table.</summary>
        public class CommissionItemSettingRow : DataRow
        {
            private readonly CommissionItemSettingDataTable _table;

            internal CommissionItemSettingRow(DataRowBuilder builder)
                : base(builder)
            {
                _table = (CommissionItemSettingDataTable)Table;
            }

            /// <summary>The commission item the setting is for.</summary>
            public int CommissionItemID
            {
                get { return (int)this[_table.CommissionItemIDColumn]; }
                set { this[_table.CommissionItemIDColumn] = value; }
            }

            /// <summary>Whether the commission item takes part in the matching.</summary>
            public bool IsMathing
            {
                get { return this[_table.IsMathingColumn] is bool && (bool)this[_table.IsMathingColumn]; }
                set { this[_table.IsMathingColumn] = value; }
            }

            /// <summary>The commission item's description.</summary>
            public string Value
            {
                get { return this[_table.ValueColumn] as string ?? string.Empty; }
                set { this[_table.ValueColumn] = value; }
            }
        }

        /// <summary>The "CommissionTypeSetting" table.</summary>
        public class CommissionTypeSettingDataTable : TypedTableBase<CommissionTypeSettingRow>
        {
            public CommissionTypeSettingDataTable()
            {
                TableName = "CommissionTypeSetting";
                Columns.Add(new DataColumn("CommissionTypeID", typeof(int)));
                Columns.Add(new DataColumn("ColumnIndex", typeof(string)));
                Columns.Add(new DataColumn("ID", typeof(int)));
            }

            public DataColumn CommissionTypeIDColumn
            {
                get { return Columns["CommissionTypeID"]; }
            }

            public DataColumn ColumnIndexColumn
            {
                get { return Columns["ColumnIndex"]; }
            }

            public DataColumn IDColumn
            {
                get { return Columns["ID"]; }
            }

            public CommissionTypeSettingRow NewCommissionTypeSettingRow()
            {
                return (CommissionTypeSettingRow)NewRow();
            }

            protected override DataTable CreateInstance()
            {
                return new CommissionTypeSettingDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommissionTypeSettingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CommissionTypeSettingRow);
            }
        }

        /// <summary>A row of the "CommissionTypeSetting" table.</summary>
        public class CommissionTypeSettingRow : DataRow
        {
            private readonly CommissionTypeSettingDataTable _table;

            internal CommissionTypeSettingRow(DataRowBuilder builder)
                : base(builder)
            {
                _table = (CommissionTypeSettingDataTable)Table;
            }

            /// <summary>The template's setting ID; -1 for one not saved yet.</summary>
            public int ID
            {
                get { return (int)this[_table.IDColumn]; }
                set { this[_table.IDColumn] = value; }
            }

            /// <summary>The commission type read from the column.</summary>
            public int CommissionTypeID
            {
                get { return (int)this[_table.CommissionTypeIDColumn]; }
                set { this[_table.CommissionTypeIDColumn] = value; }
            }

            /// <summary>The column of the carrier's file (as the user enters it).</summary>
            public string ColumnIndex
            {
                get { return this[_table.ColumnIndexColumn] as string ?? string.Empty; }
                set { this[_table.ColumnIndexColumn] = value; }
            }
        }
    }
}
