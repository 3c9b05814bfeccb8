using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as ScheduleHelper.cs, TimeOffHelper.cs, DictionaryFasade.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("SEventSchema")]
    public partial class SEventSchema : DataSet
    {
        private ScheduleEventDataTable tableScheduleEvent;

        public SEventSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected SEventSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["ScheduleEvent"] != null)
                {
                    base.Tables.Add(new ScheduleEventDataTable(ds.Tables["ScheduleEvent"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ScheduleEventDataTable ScheduleEvent
        {
            get { return this.tableScheduleEvent; }
        }

        public override DataSet Clone()
        {
            SEventSchema cln = (SEventSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            this.ReadXml(reader);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableScheduleEvent = (ScheduleEventDataTable)base.Tables["ScheduleEvent"];
            if (initTable && this.tableScheduleEvent != null)
            {
                this.tableScheduleEvent.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "SEventSchema";
            this.Namespace = "http://tempuri.org/SEventSchema.xsd";
            this.EnforceConstraints = true;
            this.tableScheduleEvent = new ScheduleEventDataTable();
            base.Tables.Add(this.tableScheduleEvent);
        }

        public delegate void ScheduleEventRowChangeEventHandler(object sender, ScheduleEventRowChangeEvent e);

        /// <summary>The ScheduleEvent table.</summary>
        [Serializable]
        public partial class ScheduleEventDataTable : TypedTableBase<ScheduleEventRow>
        {
            private DataColumn columnId;
            private DataColumn columnEventType;
            private DataColumn columnisPublic;
            private DataColumn columnisAllDayEvent;
            private DataColumn columnStartDate;
            private DataColumn columnEndDate;
            private DataColumn columnStoreId;
            private DataColumn columnManagerNote;
            private DataColumn columnEmployeeId;
            private DataColumn columnRequestStatus;
            private DataColumn columnEmployeeNote;

            public ScheduleEventDataTable()
            {
                this.TableName = "ScheduleEvent";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ScheduleEventDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected ScheduleEventDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IdColumn
            {
                get { return this.columnId; }
            }

            public DataColumn EventTypeColumn
            {
                get { return this.columnEventType; }
            }

            public DataColumn isPublicColumn
            {
                get { return this.columnisPublic; }
            }

            public DataColumn isAllDayEventColumn
            {
                get { return this.columnisAllDayEvent; }
            }

            public DataColumn StartDateColumn
            {
                get { return this.columnStartDate; }
            }

            public DataColumn EndDateColumn
            {
                get { return this.columnEndDate; }
            }

            public DataColumn StoreIdColumn
            {
                get { return this.columnStoreId; }
            }

            public DataColumn ManagerNoteColumn
            {
                get { return this.columnManagerNote; }
            }

            public DataColumn EmployeeIdColumn
            {
                get { return this.columnEmployeeId; }
            }

            public DataColumn RequestStatusColumn
            {
                get { return this.columnRequestStatus; }
            }

            public DataColumn EmployeeNoteColumn
            {
                get { return this.columnEmployeeNote; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ScheduleEventRow this[int index]
            {
                get { return (ScheduleEventRow)this.Rows[index]; }
            }

            public event ScheduleEventRowChangeEventHandler ScheduleEventRowChanged;

            public void AddScheduleEventRow(ScheduleEventRow row)
            {
                this.Rows.Add(row);
            }

            public ScheduleEventRow AddScheduleEventRow(int Id, int EventType, int isPublic, int isAllDayEvent, DateTime StartDate, DateTime EndDate, int StoreId, string ManagerNote, int EmployeeId, string RequestStatus, string EmployeeNote)
            {
                ScheduleEventRow rowScheduleEventRow = (ScheduleEventRow)this.NewRow();
                object[] columnValuesArray = new object[] { Id, EventType, isPublic, isAllDayEvent, StartDate, EndDate, StoreId, ManagerNote, EmployeeId, RequestStatus, EmployeeNote };
                rowScheduleEventRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowScheduleEventRow);
                return rowScheduleEventRow;
            }

            public override DataTable Clone()
            {
                ScheduleEventDataTable cln = (ScheduleEventDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ScheduleEventDataTable();
            }

            internal void InitVars()
            {
                this.columnId = base.Columns["Id"];
                this.columnEventType = base.Columns["EventType"];
                this.columnisPublic = base.Columns["isPublic"];
                this.columnisAllDayEvent = base.Columns["isAllDayEvent"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnEndDate = base.Columns["EndDate"];
                this.columnStoreId = base.Columns["StoreId"];
                this.columnManagerNote = base.Columns["ManagerNote"];
                this.columnEmployeeId = base.Columns["EmployeeId"];
                this.columnRequestStatus = base.Columns["RequestStatus"];
                this.columnEmployeeNote = base.Columns["EmployeeNote"];
            }

            private void InitClass()
            {
                this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnEventType = new DataColumn("EventType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEventType);
                this.columnisPublic = new DataColumn("isPublic", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnisPublic);
                this.columnisAllDayEvent = new DataColumn("isAllDayEvent", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnisAllDayEvent);
                this.columnStartDate = new DataColumn("StartDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnEndDate = new DataColumn("EndDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnEndDate);
                this.columnStoreId = new DataColumn("StoreId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreId);
                this.columnManagerNote = new DataColumn("ManagerNote", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnManagerNote);
                this.columnEmployeeId = new DataColumn("EmployeeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnRequestStatus = new DataColumn("RequestStatus", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRequestStatus);
                this.columnEmployeeNote = new DataColumn("EmployeeNote", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeNote);
            }

            public ScheduleEventRow NewScheduleEventRow()
            {
                return (ScheduleEventRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ScheduleEventRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ScheduleEventRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ScheduleEventRowChanged != null)
                {
                    this.ScheduleEventRowChanged(this, new ScheduleEventRowChangeEvent((ScheduleEventRow)e.Row, e.Action));
                }
            }

            public void RemoveScheduleEventRow(ScheduleEventRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ScheduleEvent table.</summary>
        public partial class ScheduleEventRow : DataRow
        {
            private ScheduleEventDataTable tableScheduleEvent;

            internal ScheduleEventRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableScheduleEvent = (ScheduleEventDataTable)this.Table;
            }

            public int Id
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.IdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.IdColumn] = value; }
            }

            public int EventType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.EventTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EventType' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.EventTypeColumn] = value; }
            }

            public int isPublic
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.isPublicColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'isPublic' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.isPublicColumn] = value; }
            }

            public int isAllDayEvent
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.isAllDayEventColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'isAllDayEvent' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.isAllDayEventColumn] = value; }
            }

            public DateTime StartDate
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableScheduleEvent.StartDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StartDate' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.StartDateColumn] = value; }
            }

            public DateTime EndDate
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableScheduleEvent.EndDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EndDate' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.EndDateColumn] = value; }
            }

            public int StoreId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.StoreIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreId' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.StoreIdColumn] = value; }
            }

            public string ManagerNote
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableScheduleEvent.ManagerNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManagerNote' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.ManagerNoteColumn] = value; }
            }

            public int EmployeeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableScheduleEvent.EmployeeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmployeeId' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.EmployeeIdColumn] = value; }
            }

            public string RequestStatus
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableScheduleEvent.RequestStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RequestStatus' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.RequestStatusColumn] = value; }
            }

            public string EmployeeNote
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableScheduleEvent.EmployeeNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmployeeNote' in table 'ScheduleEvent' is DBNull.", e);
                    }
                }
                set { this[this.tableScheduleEvent.EmployeeNoteColumn] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull(this.tableScheduleEvent.IdColumn);
            }

            public void SetIdNull()
            {
                this[this.tableScheduleEvent.IdColumn] = Convert.DBNull;
            }

            public bool IsEventTypeNull()
            {
                return this.IsNull(this.tableScheduleEvent.EventTypeColumn);
            }

            public void SetEventTypeNull()
            {
                this[this.tableScheduleEvent.EventTypeColumn] = Convert.DBNull;
            }

            public bool IsisPublicNull()
            {
                return this.IsNull(this.tableScheduleEvent.isPublicColumn);
            }

            public void SetisPublicNull()
            {
                this[this.tableScheduleEvent.isPublicColumn] = Convert.DBNull;
            }

            public bool IsisAllDayEventNull()
            {
                return this.IsNull(this.tableScheduleEvent.isAllDayEventColumn);
            }

            public void SetisAllDayEventNull()
            {
                this[this.tableScheduleEvent.isAllDayEventColumn] = Convert.DBNull;
            }

            public bool IsStartDateNull()
            {
                return this.IsNull(this.tableScheduleEvent.StartDateColumn);
            }

            public void SetStartDateNull()
            {
                this[this.tableScheduleEvent.StartDateColumn] = Convert.DBNull;
            }

            public bool IsEndDateNull()
            {
                return this.IsNull(this.tableScheduleEvent.EndDateColumn);
            }

            public void SetEndDateNull()
            {
                this[this.tableScheduleEvent.EndDateColumn] = Convert.DBNull;
            }

            public bool IsStoreIdNull()
            {
                return this.IsNull(this.tableScheduleEvent.StoreIdColumn);
            }

            public void SetStoreIdNull()
            {
                this[this.tableScheduleEvent.StoreIdColumn] = Convert.DBNull;
            }

            public bool IsManagerNoteNull()
            {
                return this.IsNull(this.tableScheduleEvent.ManagerNoteColumn);
            }

            public void SetManagerNoteNull()
            {
                this[this.tableScheduleEvent.ManagerNoteColumn] = Convert.DBNull;
            }

            public bool IsEmployeeIdNull()
            {
                return this.IsNull(this.tableScheduleEvent.EmployeeIdColumn);
            }

            public void SetEmployeeIdNull()
            {
                this[this.tableScheduleEvent.EmployeeIdColumn] = Convert.DBNull;
            }

            public bool IsRequestStatusNull()
            {
                return this.IsNull(this.tableScheduleEvent.RequestStatusColumn);
            }

            public void SetRequestStatusNull()
            {
                this[this.tableScheduleEvent.RequestStatusColumn] = Convert.DBNull;
            }

            public bool IsEmployeeNoteNull()
            {
                return this.IsNull(this.tableScheduleEvent.EmployeeNoteColumn);
            }

            public void SetEmployeeNoteNull()
            {
                this[this.tableScheduleEvent.EmployeeNoteColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ScheduleEventRow.</summary>
        public class ScheduleEventRowChangeEvent : EventArgs
        {
            private ScheduleEventRow eventRow;
            private DataRowAction eventAction;

            public ScheduleEventRowChangeEvent(ScheduleEventRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ScheduleEventRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
