using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Filter of a GetScheduleEvents request: a store's month frame, or the time-off requests matching the given dates, status and type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EventFilterSchema : DataSet
    {
        private EventFilterDataTable tableEventFilter;

        public EventFilterSchema()
        {
            this.DataSetName = "EventFilterSchema";
            this.tableEventFilter = new EventFilterDataTable();
            base.Tables.Add(this.tableEventFilter);
        }

        protected EventFilterSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableEventFilter = base.Tables["EventFilter"] as EventFilterDataTable;
        }

        public EventFilterDataTable EventFilter
        {
            get { return this.tableEventFilter; }
        }

        /// <summary>The EventFilter table.</summary>
        [Serializable]
        public partial class EventFilterDataTable : TypedTableBase<EventFilterRow>
        {
            public EventFilterDataTable()
            {
                this.TableName = "EventFilter";
                this.Columns.Add(new DataColumn("StoreId", typeof(int)));
                this.Columns.Add(new DataColumn("EmployeeId", typeof(int)));
                this.Columns.Add(new DataColumn("FrameStart", typeof(DateTime)));
                this.Columns.Add(new DataColumn("FrameEnd", typeof(DateTime)));
                this.Columns.Add(new DataColumn("StartDateFrom", typeof(DateTime)));
                this.Columns.Add(new DataColumn("StartDateTo", typeof(DateTime)));
                this.Columns.Add(new DataColumn("EndDateFrom", typeof(DateTime)));
                this.Columns.Add(new DataColumn("EndDateTo", typeof(DateTime)));
                this.Columns.Add(new DataColumn("CreateDateFrom", typeof(DateTime)));
                this.Columns.Add(new DataColumn("CreateDateTo", typeof(DateTime)));
                this.Columns.Add(new DataColumn("ShowActive", typeof(int)));
                this.Columns.Add(new DataColumn("RequestStatus", typeof(int)));
                this.Columns.Add(new DataColumn("EventType", typeof(int)));
                this.Columns.Add(new DataColumn("ShowRequests", typeof(int)));
            }

            protected EventFilterDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn StoreIdColumn
            {
                get { return this.Columns["StoreId"]; }
            }

            public DataColumn EmployeeIdColumn
            {
                get { return this.Columns["EmployeeId"]; }
            }

            public DataColumn FrameStartColumn
            {
                get { return this.Columns["FrameStart"]; }
            }

            public DataColumn FrameEndColumn
            {
                get { return this.Columns["FrameEnd"]; }
            }

            public DataColumn StartDateFromColumn
            {
                get { return this.Columns["StartDateFrom"]; }
            }

            public DataColumn StartDateToColumn
            {
                get { return this.Columns["StartDateTo"]; }
            }

            public DataColumn EndDateFromColumn
            {
                get { return this.Columns["EndDateFrom"]; }
            }

            public DataColumn EndDateToColumn
            {
                get { return this.Columns["EndDateTo"]; }
            }

            public DataColumn CreateDateFromColumn
            {
                get { return this.Columns["CreateDateFrom"]; }
            }

            public DataColumn CreateDateToColumn
            {
                get { return this.Columns["CreateDateTo"]; }
            }

            public DataColumn ShowActiveColumn
            {
                get { return this.Columns["ShowActive"]; }
            }

            public DataColumn RequestStatusColumn
            {
                get { return this.Columns["RequestStatus"]; }
            }

            public DataColumn EventTypeColumn
            {
                get { return this.Columns["EventType"]; }
            }

            public DataColumn ShowRequestsColumn
            {
                get { return this.Columns["ShowRequests"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EventFilterRow this[int index]
            {
                get { return (EventFilterRow)this.Rows[index]; }
            }

            public void AddEventFilterRow(EventFilterRow row)
            {
                this.Rows.Add(row);
            }

            public EventFilterRow AddEventFilterRow(int StoreId, int EmployeeId, DateTime FrameStart, DateTime FrameEnd, DateTime StartDateFrom, DateTime StartDateTo, DateTime EndDateFrom, DateTime EndDateTo, DateTime CreateDateFrom, DateTime CreateDateTo, int ShowActive, int RequestStatus, int EventType, int ShowRequests)
            {
                EventFilterRow row = this.NewEventFilterRow();
                row.ItemArray = new object[] { StoreId, EmployeeId, FrameStart, FrameEnd, StartDateFrom, StartDateTo, EndDateFrom, EndDateTo, CreateDateFrom, CreateDateTo, ShowActive, RequestStatus, EventType, ShowRequests };
                this.Rows.Add(row);
                return row;
            }

            public EventFilterRow NewEventFilterRow()
            {
                return (EventFilterRow)this.NewRow();
            }

            public void RemoveEventFilterRow(EventFilterRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new EventFilterDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EventFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EventFilterRow);
            }
        }

        /// <summary>One row of the EventFilter table.</summary>
        public partial class EventFilterRow : DataRow
        {
            internal EventFilterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int StoreId
            {
                get
                {
                    object value = this["StoreId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StoreId' in table 'EventFilter' is DBNull.", null);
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

            public int EmployeeId
            {
                get
                {
                    object value = this["EmployeeId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EmployeeId' in table 'EventFilter' is DBNull.", null);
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

            public DateTime FrameStart
            {
                get
                {
                    object value = this["FrameStart"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'FrameStart' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["FrameStart"] = value; }
            }

            public bool IsFrameStartNull()
            {
                return this.IsNull("FrameStart");
            }

            public void SetFrameStartNull()
            {
                this["FrameStart"] = DBNull.Value;
            }

            public DateTime FrameEnd
            {
                get
                {
                    object value = this["FrameEnd"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'FrameEnd' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["FrameEnd"] = value; }
            }

            public bool IsFrameEndNull()
            {
                return this.IsNull("FrameEnd");
            }

            public void SetFrameEndNull()
            {
                this["FrameEnd"] = DBNull.Value;
            }

            public DateTime StartDateFrom
            {
                get
                {
                    object value = this["StartDateFrom"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StartDateFrom' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["StartDateFrom"] = value; }
            }

            public bool IsStartDateFromNull()
            {
                return this.IsNull("StartDateFrom");
            }

            public void SetStartDateFromNull()
            {
                this["StartDateFrom"] = DBNull.Value;
            }

            public DateTime StartDateTo
            {
                get
                {
                    object value = this["StartDateTo"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StartDateTo' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["StartDateTo"] = value; }
            }

            public bool IsStartDateToNull()
            {
                return this.IsNull("StartDateTo");
            }

            public void SetStartDateToNull()
            {
                this["StartDateTo"] = DBNull.Value;
            }

            public DateTime EndDateFrom
            {
                get
                {
                    object value = this["EndDateFrom"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EndDateFrom' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["EndDateFrom"] = value; }
            }

            public bool IsEndDateFromNull()
            {
                return this.IsNull("EndDateFrom");
            }

            public void SetEndDateFromNull()
            {
                this["EndDateFrom"] = DBNull.Value;
            }

            public DateTime EndDateTo
            {
                get
                {
                    object value = this["EndDateTo"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EndDateTo' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["EndDateTo"] = value; }
            }

            public bool IsEndDateToNull()
            {
                return this.IsNull("EndDateTo");
            }

            public void SetEndDateToNull()
            {
                this["EndDateTo"] = DBNull.Value;
            }

            public DateTime CreateDateFrom
            {
                get
                {
                    object value = this["CreateDateFrom"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'CreateDateFrom' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["CreateDateFrom"] = value; }
            }

            public bool IsCreateDateFromNull()
            {
                return this.IsNull("CreateDateFrom");
            }

            public void SetCreateDateFromNull()
            {
                this["CreateDateFrom"] = DBNull.Value;
            }

            public DateTime CreateDateTo
            {
                get
                {
                    object value = this["CreateDateTo"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'CreateDateTo' in table 'EventFilter' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["CreateDateTo"] = value; }
            }

            public bool IsCreateDateToNull()
            {
                return this.IsNull("CreateDateTo");
            }

            public void SetCreateDateToNull()
            {
                this["CreateDateTo"] = DBNull.Value;
            }

            public int ShowActive
            {
                get
                {
                    object value = this["ShowActive"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ShowActive' in table 'EventFilter' is DBNull.", null);
                    return (int)value;
                }
                set { this["ShowActive"] = value; }
            }

            public bool IsShowActiveNull()
            {
                return this.IsNull("ShowActive");
            }

            public void SetShowActiveNull()
            {
                this["ShowActive"] = DBNull.Value;
            }

            public int RequestStatus
            {
                get
                {
                    object value = this["RequestStatus"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'RequestStatus' in table 'EventFilter' is DBNull.", null);
                    return (int)value;
                }
                set { this["RequestStatus"] = value; }
            }

            public bool IsRequestStatusNull()
            {
                return this.IsNull("RequestStatus");
            }

            public void SetRequestStatusNull()
            {
                this["RequestStatus"] = DBNull.Value;
            }

            public int EventType
            {
                get
                {
                    object value = this["EventType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventType' in table 'EventFilter' is DBNull.", null);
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

            public int ShowRequests
            {
                get
                {
                    object value = this["ShowRequests"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ShowRequests' in table 'EventFilter' is DBNull.", null);
                    return (int)value;
                }
                set { this["ShowRequests"] = value; }
            }

            public bool IsShowRequestsNull()
            {
                return this.IsNull("ShowRequests");
            }

            public void SetShowRequestsNull()
            {
                this["ShowRequests"] = DBNull.Value;
            }
        }
    }
}
