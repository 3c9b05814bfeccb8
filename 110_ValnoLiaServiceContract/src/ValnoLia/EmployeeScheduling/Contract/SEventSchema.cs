using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Schedule events and time-off requests as the scheduling service sends and receives them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class SEventSchema : DataSet
    {
        private ScheduleEventDataTable tableScheduleEvent;

        public SEventSchema()
        {
            this.DataSetName = "SEventSchema";
            this.tableScheduleEvent = new ScheduleEventDataTable();
            base.Tables.Add(this.tableScheduleEvent);
        }

        protected SEventSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableScheduleEvent = base.Tables["ScheduleEvent"] as ScheduleEventDataTable;
        }

        public ScheduleEventDataTable ScheduleEvent
        {
            get { return this.tableScheduleEvent; }
        }

        /// <summary>The ScheduleEvent table.</summary>
        [Serializable]
        public partial class ScheduleEventDataTable : TypedTableBase<ScheduleEventRow>
        {
            public ScheduleEventDataTable()
            {
                this.TableName = "ScheduleEvent";
                // A new event has no id, store or employee yet (-1, as its editor checks) and is not public.
                this.Columns.Add(new DataColumn("Id", typeof(int)) { DefaultValue = -1 });
                this.Columns.Add(new DataColumn("EventType", typeof(int)));
                this.Columns.Add(new DataColumn("isPublic", typeof(int)) { DefaultValue = 0 });
                this.Columns.Add(new DataColumn("isAllDayEvent", typeof(int)));
                this.Columns.Add(new DataColumn("isActive", typeof(int)));
                this.Columns.Add(new DataColumn("Hidden", typeof(int)));
                this.Columns.Add(new DataColumn("StartDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("EndDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("StoreId", typeof(int)) { DefaultValue = -1 });
                this.Columns.Add(new DataColumn("EmployeeId", typeof(int)) { DefaultValue = -1 });
                this.Columns.Add(new DataColumn("RequestStatus", typeof(int)));
                this.Columns.Add(new DataColumn("ManagerNote", typeof(string)));
                this.Columns.Add(new DataColumn("EmployeeNote", typeof(string)));
                this.Columns.Add(new DataColumn("CreateDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("CreatedUserId", typeof(int)));
                this.Columns.Add(new DataColumn("LastUpdateDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("LastUpdateUserId", typeof(int)));
                this.Columns.Add(new DataColumn("StatusUpdateDate", typeof(DateTime)));
                this.Columns.Add(new DataColumn("StatusUpdateUserId", typeof(int)));
            }

            protected ScheduleEventDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public DataColumn EventTypeColumn
            {
                get { return this.Columns["EventType"]; }
            }

            public DataColumn isPublicColumn
            {
                get { return this.Columns["isPublic"]; }
            }

            public DataColumn isAllDayEventColumn
            {
                get { return this.Columns["isAllDayEvent"]; }
            }

            public DataColumn isActiveColumn
            {
                get { return this.Columns["isActive"]; }
            }

            public DataColumn HiddenColumn
            {
                get { return this.Columns["Hidden"]; }
            }

            public DataColumn StartDateColumn
            {
                get { return this.Columns["StartDate"]; }
            }

            public DataColumn EndDateColumn
            {
                get { return this.Columns["EndDate"]; }
            }

            public DataColumn StoreIdColumn
            {
                get { return this.Columns["StoreId"]; }
            }

            public DataColumn EmployeeIdColumn
            {
                get { return this.Columns["EmployeeId"]; }
            }

            public DataColumn RequestStatusColumn
            {
                get { return this.Columns["RequestStatus"]; }
            }

            public DataColumn ManagerNoteColumn
            {
                get { return this.Columns["ManagerNote"]; }
            }

            public DataColumn EmployeeNoteColumn
            {
                get { return this.Columns["EmployeeNote"]; }
            }

            public DataColumn CreateDateColumn
            {
                get { return this.Columns["CreateDate"]; }
            }

            public DataColumn CreatedUserIdColumn
            {
                get { return this.Columns["CreatedUserId"]; }
            }

            public DataColumn LastUpdateDateColumn
            {
                get { return this.Columns["LastUpdateDate"]; }
            }

            public DataColumn LastUpdateUserIdColumn
            {
                get { return this.Columns["LastUpdateUserId"]; }
            }

            public DataColumn StatusUpdateDateColumn
            {
                get { return this.Columns["StatusUpdateDate"]; }
            }

            public DataColumn StatusUpdateUserIdColumn
            {
                get { return this.Columns["StatusUpdateUserId"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ScheduleEventRow this[int index]
            {
                get { return (ScheduleEventRow)this.Rows[index]; }
            }

            public void AddScheduleEventRow(ScheduleEventRow row)
            {
                this.Rows.Add(row);
            }

            public ScheduleEventRow AddScheduleEventRow(int Id, int EventType, int isPublic, int isAllDayEvent, int isActive, int Hidden, DateTime StartDate, DateTime EndDate, int StoreId, int EmployeeId, int RequestStatus, string ManagerNote, string EmployeeNote, DateTime CreateDate, int CreatedUserId, DateTime LastUpdateDate, int LastUpdateUserId, DateTime StatusUpdateDate, int StatusUpdateUserId)
            {
                ScheduleEventRow row = this.NewScheduleEventRow();
                row.ItemArray = new object[] { Id, EventType, isPublic, isAllDayEvent, isActive, Hidden, StartDate, EndDate, StoreId, EmployeeId, RequestStatus, ManagerNote, EmployeeNote, CreateDate, CreatedUserId, LastUpdateDate, LastUpdateUserId, StatusUpdateDate, StatusUpdateUserId };
                this.Rows.Add(row);
                return row;
            }

            public ScheduleEventRow NewScheduleEventRow()
            {
                return (ScheduleEventRow)this.NewRow();
            }

            public void RemoveScheduleEventRow(ScheduleEventRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleEventDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleEventRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleEventRow);
            }
        }

        /// <summary>One row of the ScheduleEvent table.</summary>
        public partial class ScheduleEventRow : DataRow
        {
            internal ScheduleEventRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["Id"] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull("Id");
            }

            public void SetIdNull()
            {
                this["Id"] = DBNull.Value;
            }

            public int EventType
            {
                get
                {
                    object value = this["EventType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventType' in table 'ScheduleEvent' is DBNull.", null);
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

            public int isPublic
            {
                get
                {
                    object value = this["isPublic"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'isPublic' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["isPublic"] = value; }
            }

            public bool IsisPublicNull()
            {
                return this.IsNull("isPublic");
            }

            public void SetisPublicNull()
            {
                this["isPublic"] = DBNull.Value;
            }

            public int isAllDayEvent
            {
                get
                {
                    object value = this["isAllDayEvent"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'isAllDayEvent' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["isAllDayEvent"] = value; }
            }

            public bool IsisAllDayEventNull()
            {
                return this.IsNull("isAllDayEvent");
            }

            public void SetisAllDayEventNull()
            {
                this["isAllDayEvent"] = DBNull.Value;
            }

            public int isActive
            {
                get
                {
                    object value = this["isActive"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'isActive' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["isActive"] = value; }
            }

            public bool IsisActiveNull()
            {
                return this.IsNull("isActive");
            }

            public void SetisActiveNull()
            {
                this["isActive"] = DBNull.Value;
            }

            public int Hidden
            {
                get
                {
                    object value = this["Hidden"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Hidden' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["Hidden"] = value; }
            }

            public bool IsHiddenNull()
            {
                return this.IsNull("Hidden");
            }

            public void SetHiddenNull()
            {
                this["Hidden"] = DBNull.Value;
            }

            public DateTime StartDate
            {
                get
                {
                    object value = this["StartDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StartDate' in table 'ScheduleEvent' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["StartDate"] = value; }
            }

            public bool IsStartDateNull()
            {
                return this.IsNull("StartDate");
            }

            public void SetStartDateNull()
            {
                this["StartDate"] = DBNull.Value;
            }

            public DateTime EndDate
            {
                get
                {
                    object value = this["EndDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EndDate' in table 'ScheduleEvent' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["EndDate"] = value; }
            }

            public bool IsEndDateNull()
            {
                return this.IsNull("EndDate");
            }

            public void SetEndDateNull()
            {
                this["EndDate"] = DBNull.Value;
            }

            public int StoreId
            {
                get
                {
                    object value = this["StoreId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StoreId' in table 'ScheduleEvent' is DBNull.", null);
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
                        throw new StrongTypingException("The value for column 'EmployeeId' in table 'ScheduleEvent' is DBNull.", null);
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

            public int RequestStatus
            {
                get
                {
                    object value = this["RequestStatus"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'RequestStatus' in table 'ScheduleEvent' is DBNull.", null);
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

            public string ManagerNote
            {
                get
                {
                    object value = this["ManagerNote"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ManagerNote' in table 'ScheduleEvent' is DBNull.", null);
                    return (string)value;
                }
                set { this["ManagerNote"] = value; }
            }

            public bool IsManagerNoteNull()
            {
                return this.IsNull("ManagerNote");
            }

            public void SetManagerNoteNull()
            {
                this["ManagerNote"] = DBNull.Value;
            }

            public string EmployeeNote
            {
                get
                {
                    object value = this["EmployeeNote"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EmployeeNote' in table 'ScheduleEvent' is DBNull.", null);
                    return (string)value;
                }
                set { this["EmployeeNote"] = value; }
            }

            public bool IsEmployeeNoteNull()
            {
                return this.IsNull("EmployeeNote");
            }

            public void SetEmployeeNoteNull()
            {
                this["EmployeeNote"] = DBNull.Value;
            }

            public DateTime CreateDate
            {
                get
                {
                    object value = this["CreateDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'CreateDate' in table 'ScheduleEvent' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["CreateDate"] = value; }
            }

            public bool IsCreateDateNull()
            {
                return this.IsNull("CreateDate");
            }

            public void SetCreateDateNull()
            {
                this["CreateDate"] = DBNull.Value;
            }

            public int CreatedUserId
            {
                get
                {
                    object value = this["CreatedUserId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'CreatedUserId' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["CreatedUserId"] = value; }
            }

            public bool IsCreatedUserIdNull()
            {
                return this.IsNull("CreatedUserId");
            }

            public void SetCreatedUserIdNull()
            {
                this["CreatedUserId"] = DBNull.Value;
            }

            public DateTime LastUpdateDate
            {
                get
                {
                    object value = this["LastUpdateDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'LastUpdateDate' in table 'ScheduleEvent' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["LastUpdateDate"] = value; }
            }

            public bool IsLastUpdateDateNull()
            {
                return this.IsNull("LastUpdateDate");
            }

            public void SetLastUpdateDateNull()
            {
                this["LastUpdateDate"] = DBNull.Value;
            }

            public int LastUpdateUserId
            {
                get
                {
                    object value = this["LastUpdateUserId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'LastUpdateUserId' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["LastUpdateUserId"] = value; }
            }

            public bool IsLastUpdateUserIdNull()
            {
                return this.IsNull("LastUpdateUserId");
            }

            public void SetLastUpdateUserIdNull()
            {
                this["LastUpdateUserId"] = DBNull.Value;
            }

            public DateTime StatusUpdateDate
            {
                get
                {
                    object value = this["StatusUpdateDate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StatusUpdateDate' in table 'ScheduleEvent' is DBNull.", null);
                    return (DateTime)value;
                }
                set { this["StatusUpdateDate"] = value; }
            }

            public bool IsStatusUpdateDateNull()
            {
                return this.IsNull("StatusUpdateDate");
            }

            public void SetStatusUpdateDateNull()
            {
                this["StatusUpdateDate"] = DBNull.Value;
            }

            public int StatusUpdateUserId
            {
                get
                {
                    object value = this["StatusUpdateUserId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StatusUpdateUserId' in table 'ScheduleEvent' is DBNull.", null);
                    return (int)value;
                }
                set { this["StatusUpdateUserId"] = value; }
            }

            public bool IsStatusUpdateUserIdNull()
            {
                return this.IsNull("StatusUpdateUserId");
            }

            public void SetStatusUpdateUserIdNull()
            {
                this["StatusUpdateUserId"] = DBNull.Value;
            }
        }
    }
}
