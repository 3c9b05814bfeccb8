using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZReport_Log" table.</summary>
        public partial class spOLRCashRegisterZReport_LogDataTable : TypedTableBase<spOLRCashRegisterZReport_LogRow>
        {
            private DataColumn columnClosedBy;
            private DataColumn columnStoreName;
            private DataColumn columnRegisterID;
            private DataColumn columnBatchID;
            private DataColumn columnOpenedOn;
            private DataColumn columnOpenedBy;
            private DataColumn columnOpenedNote;
            private DataColumn columnClosedOn;
            private DataColumn columnClosedNote;

            public spOLRCashRegisterZReport_LogDataTable()
            {
                TableName = "spOLRCashRegisterZReport_Log";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ClosedByColumn
            {
                get { return columnClosedBy; }
            }

            public DataColumn StoreNameColumn
            {
                get { return columnStoreName; }
            }

            public DataColumn RegisterIDColumn
            {
                get { return columnRegisterID; }
            }

            public DataColumn BatchIDColumn
            {
                get { return columnBatchID; }
            }

            public DataColumn OpenedOnColumn
            {
                get { return columnOpenedOn; }
            }

            public DataColumn OpenedByColumn
            {
                get { return columnOpenedBy; }
            }

            public DataColumn OpenedNoteColumn
            {
                get { return columnOpenedNote; }
            }

            public DataColumn ClosedOnColumn
            {
                get { return columnClosedOn; }
            }

            public DataColumn ClosedNoteColumn
            {
                get { return columnClosedNote; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZReport_LogRow this[int index]
            {
                get { return (spOLRCashRegisterZReport_LogRow)Rows[index]; }
            }

            public spOLRCashRegisterZReport_LogRow NewspOLRCashRegisterZReport_LogRow()
            {
                return (spOLRCashRegisterZReport_LogRow)NewRow();
            }

            public void AddspOLRCashRegisterZReport_LogRow(spOLRCashRegisterZReport_LogRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZReport_LogDataTable clone = (spOLRCashRegisterZReport_LogDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZReport_LogDataTable();
            }

            internal void InitVars()
            {
                columnClosedBy = Columns["ClosedBy"];
                columnStoreName = Columns["StoreName"];
                columnRegisterID = Columns["RegisterID"];
                columnBatchID = Columns["BatchID"];
                columnOpenedOn = Columns["OpenedOn"];
                columnOpenedBy = Columns["OpenedBy"];
                columnOpenedNote = Columns["OpenedNote"];
                columnClosedOn = Columns["ClosedOn"];
                columnClosedNote = Columns["ClosedNote"];
            }

            private void InitClass()
            {
                columnClosedBy = new DataColumn("ClosedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnClosedBy);
                columnStoreName = new DataColumn("StoreName", typeof(string), null, MappingType.Element);
                Columns.Add(columnStoreName);
                columnRegisterID = new DataColumn("RegisterID", typeof(string), null, MappingType.Element);
                Columns.Add(columnRegisterID);
                columnBatchID = new DataColumn("BatchID", typeof(int), null, MappingType.Element);
                Columns.Add(columnBatchID);
                columnOpenedOn = new DataColumn("OpenedOn", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnOpenedOn);
                columnOpenedBy = new DataColumn("OpenedBy", typeof(string), null, MappingType.Element);
                Columns.Add(columnOpenedBy);
                columnOpenedNote = new DataColumn("OpenedNote", typeof(string), null, MappingType.Element);
                Columns.Add(columnOpenedNote);
                columnClosedOn = new DataColumn("ClosedOn", typeof(global::System.DateTime), null, MappingType.Element);
                Columns.Add(columnClosedOn);
                columnClosedNote = new DataColumn("ClosedNote", typeof(string), null, MappingType.Element);
                Columns.Add(columnClosedNote);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZReport_LogRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZReport_LogRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZReport_Log" table.</summary>
        public partial class spOLRCashRegisterZReport_LogRow : DataRow
        {
            private readonly spOLRCashRegisterZReport_LogDataTable tablespOLRCashRegisterZReport_Log;

            internal spOLRCashRegisterZReport_LogRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZReport_Log = (spOLRCashRegisterZReport_LogDataTable)Table;
            }

            public string ClosedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.ClosedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClosedBy' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.ClosedByColumn] = value; }
            }

            public string StoreName
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.StoreNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreName' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.StoreNameColumn] = value; }
            }

            public string RegisterID
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.RegisterIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RegisterID' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.RegisterIDColumn] = value; }
            }

            public int BatchID
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZReport_Log.BatchIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BatchID' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.BatchIDColumn] = value; }
            }

            public global::System.DateTime OpenedOn
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablespOLRCashRegisterZReport_Log.OpenedOnColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OpenedOn' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.OpenedOnColumn] = value; }
            }

            public string OpenedBy
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.OpenedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OpenedBy' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.OpenedByColumn] = value; }
            }

            public string OpenedNote
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.OpenedNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OpenedNote' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.OpenedNoteColumn] = value; }
            }

            public global::System.DateTime ClosedOn
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[tablespOLRCashRegisterZReport_Log.ClosedOnColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClosedOn' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.ClosedOnColumn] = value; }
            }

            public string ClosedNote
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_Log.ClosedNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClosedNote' in table 'spOLRCashRegisterZReport_Log' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_Log.ClosedNoteColumn] = value; }
            }

            public bool IsClosedByNull()
            {
                return IsNull(tablespOLRCashRegisterZReport_Log.ClosedByColumn);
            }

            public bool IsOpenedNoteNull()
            {
                return IsNull(tablespOLRCashRegisterZReport_Log.OpenedNoteColumn);
            }

            public bool IsClosedNoteNull()
            {
                return IsNull(tablespOLRCashRegisterZReport_Log.ClosedNoteColumn);
            }
        }
    }
}
