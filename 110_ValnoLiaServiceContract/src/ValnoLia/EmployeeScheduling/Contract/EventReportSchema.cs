using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Rows of the printed schedule report, one per event and day, as text.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class EventReportSchema : DataSet
    {
        private ScheduleDataDataTable tableScheduleData;

        public EventReportSchema()
        {
            this.DataSetName = "EventReportSchema";
            this.tableScheduleData = new ScheduleDataDataTable();
            base.Tables.Add(this.tableScheduleData);
        }

        protected EventReportSchema(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableScheduleData = base.Tables["ScheduleData"] as ScheduleDataDataTable;
        }

        public ScheduleDataDataTable ScheduleData
        {
            get { return this.tableScheduleData; }
        }

        /// <summary>The ScheduleData table.</summary>
        [Serializable]
        public partial class ScheduleDataDataTable : TypedTableBase<ScheduleDataRow>
        {
            public ScheduleDataDataTable()
            {
                this.TableName = "ScheduleData";
                this.Columns.Add(new DataColumn("Date", typeof(string)));
                this.Columns.Add(new DataColumn("StartTime", typeof(string)));
                this.Columns.Add(new DataColumn("EndTime", typeof(string)));
                this.Columns.Add(new DataColumn("EventId", typeof(string)));
                this.Columns.Add(new DataColumn("Employee", typeof(string)));
                this.Columns.Add(new DataColumn("Store", typeof(string)));
                this.Columns.Add(new DataColumn("EventText", typeof(string)));
            }

            protected ScheduleDataDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn DateColumn
            {
                get { return this.Columns["Date"]; }
            }

            public DataColumn StartTimeColumn
            {
                get { return this.Columns["StartTime"]; }
            }

            public DataColumn EndTimeColumn
            {
                get { return this.Columns["EndTime"]; }
            }

            public DataColumn EventIdColumn
            {
                get { return this.Columns["EventId"]; }
            }

            public DataColumn EmployeeColumn
            {
                get { return this.Columns["Employee"]; }
            }

            public DataColumn StoreColumn
            {
                get { return this.Columns["Store"]; }
            }

            public DataColumn EventTextColumn
            {
                get { return this.Columns["EventText"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ScheduleDataRow this[int index]
            {
                get { return (ScheduleDataRow)this.Rows[index]; }
            }

            public void AddScheduleDataRow(ScheduleDataRow row)
            {
                this.Rows.Add(row);
            }

            public ScheduleDataRow AddScheduleDataRow(string Date, string StartTime, string EndTime, string EventId, string Employee, string Store, string EventText)
            {
                ScheduleDataRow row = this.NewScheduleDataRow();
                row.ItemArray = new object[] { Date, StartTime, EndTime, EventId, Employee, Store, EventText };
                this.Rows.Add(row);
                return row;
            }

            public ScheduleDataRow NewScheduleDataRow()
            {
                return (ScheduleDataRow)this.NewRow();
            }

            public void RemoveScheduleDataRow(ScheduleDataRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleDataDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleDataRow);
            }
        }

        /// <summary>One row of the ScheduleData table.</summary>
        public partial class ScheduleDataRow : DataRow
        {
            internal ScheduleDataRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Date
            {
                get
                {
                    object value = this["Date"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Date' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["Date"] = value; }
            }

            public bool IsDateNull()
            {
                return this.IsNull("Date");
            }

            public void SetDateNull()
            {
                this["Date"] = DBNull.Value;
            }

            public string StartTime
            {
                get
                {
                    object value = this["StartTime"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'StartTime' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["StartTime"] = value; }
            }

            public bool IsStartTimeNull()
            {
                return this.IsNull("StartTime");
            }

            public void SetStartTimeNull()
            {
                this["StartTime"] = DBNull.Value;
            }

            public string EndTime
            {
                get
                {
                    object value = this["EndTime"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EndTime' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["EndTime"] = value; }
            }

            public bool IsEndTimeNull()
            {
                return this.IsNull("EndTime");
            }

            public void SetEndTimeNull()
            {
                this["EndTime"] = DBNull.Value;
            }

            public string EventId
            {
                get
                {
                    object value = this["EventId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventId' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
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

            public string Employee
            {
                get
                {
                    object value = this["Employee"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Employee' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["Employee"] = value; }
            }

            public bool IsEmployeeNull()
            {
                return this.IsNull("Employee");
            }

            public void SetEmployeeNull()
            {
                this["Employee"] = DBNull.Value;
            }

            public string Store
            {
                get
                {
                    object value = this["Store"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Store' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["Store"] = value; }
            }

            public bool IsStoreNull()
            {
                return this.IsNull("Store");
            }

            public void SetStoreNull()
            {
                this["Store"] = DBNull.Value;
            }

            public string EventText
            {
                get
                {
                    object value = this["EventText"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventText' in table 'ScheduleData' is DBNull.", null);
                    return (string)value;
                }
                set { this["EventText"] = value; }
            }

            public bool IsEventTextNull()
            {
                return this.IsNull("EventText");
            }

            public void SetEventTextNull()
            {
                this["EventText"] = DBNull.Value;
            }
        }
    }
}
