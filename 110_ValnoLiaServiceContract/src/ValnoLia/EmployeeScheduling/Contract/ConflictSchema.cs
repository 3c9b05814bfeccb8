using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Conflicts the scheduling service returns for a date range: events that overlap (EventConflicts) and weekly hours over an employee's limits (OvertimeConflicts).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ConflictSchema : DataSet
    {
        private EventConflictDataTable tableEventConflict;
        private OvertimeConflictDataTable tableOvertimeConflict;

        public ConflictSchema()
        {
            this.DataSetName = "ConflictSchema";
            this.tableEventConflict = new EventConflictDataTable();
            base.Tables.Add(this.tableEventConflict);
            this.tableOvertimeConflict = new OvertimeConflictDataTable();
            base.Tables.Add(this.tableOvertimeConflict);
        }

        protected ConflictSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableEventConflict = base.Tables["EventConflicts"] as EventConflictDataTable;
            this.tableOvertimeConflict = base.Tables["OvertimeConflicts"] as OvertimeConflictDataTable;
        }

        public EventConflictDataTable EventConflict
        {
            get { return this.tableEventConflict; }
        }

        public OvertimeConflictDataTable OvertimeConflict
        {
            get { return this.tableOvertimeConflict; }
        }

        /// <summary>The EventConflict table.</summary>
        [Serializable]
        public partial class EventConflictDataTable : TypedTableBase<EventConflictRow>
        {
            public EventConflictDataTable()
            {
                this.TableName = "EventConflicts";
                this.Columns.Add(new DataColumn("EventId", typeof(int)));
                this.Columns.Add(new DataColumn("StrID", typeof(string)));
                this.Columns.Add(new DataColumn("StoreId", typeof(int)));
                this.Columns.Add(new DataColumn("EventType", typeof(int)));
            }

            protected EventConflictDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn EventIdColumn
            {
                get { return this.Columns["EventId"]; }
            }

            public DataColumn StrIDColumn
            {
                get { return this.Columns["StrID"]; }
            }

            public DataColumn StoreIdColumn
            {
                get { return this.Columns["StoreId"]; }
            }

            public DataColumn EventTypeColumn
            {
                get { return this.Columns["EventType"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EventConflictRow this[int index]
            {
                get { return (EventConflictRow)this.Rows[index]; }
            }

            public void AddEventConflictRow(EventConflictRow row)
            {
                this.Rows.Add(row);
            }

            public EventConflictRow AddEventConflictRow(int EventId, string StrID, int StoreId, int EventType)
            {
                EventConflictRow row = this.NewEventConflictRow();
                row.ItemArray = new object[] { EventId, StrID, StoreId, EventType };
                this.Rows.Add(row);
                return row;
            }

            public EventConflictRow NewEventConflictRow()
            {
                return (EventConflictRow)this.NewRow();
            }

            public void RemoveEventConflictRow(EventConflictRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new EventConflictDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EventConflictRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EventConflictRow);
            }
        }

        /// <summary>One row of the EventConflict table.</summary>
        public partial class EventConflictRow : DataRow
        {
            internal EventConflictRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int EventId
            {
                get
                {
                    object value = this["EventId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventId' in table 'EventConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["EventId"] = value; }
            }

            public bool IsEventIdNull()
            {
                return this.IsNull("EventId");
            }

            public void SetEventIdNull()
            {
                this["EventId"] = DBNull.Value;
            }

            public string StrID
            {
                get
                {
                    object value = this["StrID"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StrID' in table 'EventConflict' is DBNull.", null);
                    return (string)value;
                }
                set { this["StrID"] = value; }
            }

            public bool IsStrIDNull()
            {
                return this.IsNull("StrID");
            }

            public void SetStrIDNull()
            {
                this["StrID"] = DBNull.Value;
            }

            public int StoreId
            {
                get
                {
                    object value = this["StoreId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StoreId' in table 'EventConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["StoreId"] = value; }
            }

            public bool IsStoreIdNull()
            {
                return this.IsNull("StoreId");
            }

            public void SetStoreIdNull()
            {
                this["StoreId"] = DBNull.Value;
            }

            public int EventType
            {
                get
                {
                    object value = this["EventType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventType' in table 'EventConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["EventType"] = value; }
            }

            public bool IsEventTypeNull()
            {
                return this.IsNull("EventType");
            }

            public void SetEventTypeNull()
            {
                this["EventType"] = DBNull.Value;
            }
        }

        /// <summary>The OvertimeConflict table.</summary>
        [Serializable]
        public partial class OvertimeConflictDataTable : TypedTableBase<OvertimeConflictRow>
        {
            public OvertimeConflictDataTable()
            {
                this.TableName = "OvertimeConflicts";
                this.Columns.Add(new DataColumn("EmployeeId", typeof(int)));
                this.Columns.Add(new DataColumn("Year", typeof(int)));
                this.Columns.Add(new DataColumn("WeekNum", typeof(int)));
                this.Columns.Add(new DataColumn("NormalLimit", typeof(int)));
                this.Columns.Add(new DataColumn("OvertimeLimit", typeof(int)));
            }

            protected OvertimeConflictDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn EmployeeIdColumn
            {
                get { return this.Columns["EmployeeId"]; }
            }

            public DataColumn YearColumn
            {
                get { return this.Columns["Year"]; }
            }

            public DataColumn WeekNumColumn
            {
                get { return this.Columns["WeekNum"]; }
            }

            public DataColumn NormalLimitColumn
            {
                get { return this.Columns["NormalLimit"]; }
            }

            public DataColumn OvertimeLimitColumn
            {
                get { return this.Columns["OvertimeLimit"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OvertimeConflictRow this[int index]
            {
                get { return (OvertimeConflictRow)this.Rows[index]; }
            }

            public void AddOvertimeConflictRow(OvertimeConflictRow row)
            {
                this.Rows.Add(row);
            }

            public OvertimeConflictRow AddOvertimeConflictRow(int EmployeeId, int Year, int WeekNum, int NormalLimit, int OvertimeLimit)
            {
                OvertimeConflictRow row = this.NewOvertimeConflictRow();
                row.ItemArray = new object[] { EmployeeId, Year, WeekNum, NormalLimit, OvertimeLimit };
                this.Rows.Add(row);
                return row;
            }

            public OvertimeConflictRow NewOvertimeConflictRow()
            {
                return (OvertimeConflictRow)this.NewRow();
            }

            public void RemoveOvertimeConflictRow(OvertimeConflictRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new OvertimeConflictDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OvertimeConflictRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OvertimeConflictRow);
            }
        }

        /// <summary>One row of the OvertimeConflict table.</summary>
        public partial class OvertimeConflictRow : DataRow
        {
            internal OvertimeConflictRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int EmployeeId
            {
                get
                {
                    object value = this["EmployeeId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EmployeeId' in table 'OvertimeConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["EmployeeId"] = value; }
            }

            public bool IsEmployeeIdNull()
            {
                return this.IsNull("EmployeeId");
            }

            public void SetEmployeeIdNull()
            {
                this["EmployeeId"] = DBNull.Value;
            }

            public int Year
            {
                get
                {
                    object value = this["Year"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Year' in table 'OvertimeConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["Year"] = value; }
            }

            public bool IsYearNull()
            {
                return this.IsNull("Year");
            }

            public void SetYearNull()
            {
                this["Year"] = DBNull.Value;
            }

            public int WeekNum
            {
                get
                {
                    object value = this["WeekNum"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'WeekNum' in table 'OvertimeConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["WeekNum"] = value; }
            }

            public bool IsWeekNumNull()
            {
                return this.IsNull("WeekNum");
            }

            public void SetWeekNumNull()
            {
                this["WeekNum"] = DBNull.Value;
            }

            public int NormalLimit
            {
                get
                {
                    object value = this["NormalLimit"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'NormalLimit' in table 'OvertimeConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["NormalLimit"] = value; }
            }

            public bool IsNormalLimitNull()
            {
                return this.IsNull("NormalLimit");
            }

            public void SetNormalLimitNull()
            {
                this["NormalLimit"] = DBNull.Value;
            }

            public int OvertimeLimit
            {
                get
                {
                    object value = this["OvertimeLimit"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'OvertimeLimit' in table 'OvertimeConflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["OvertimeLimit"] = value; }
            }

            public bool IsOvertimeLimitNull()
            {
                return this.IsNull("OvertimeLimit");
            }

            public void SetOvertimeLimitNull()
            {
                this["OvertimeLimit"] = DBNull.Value;
            }
        }
    }
}
