using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Request and answer of the draft counter: the process, user version and store asked for (Process)
    /// and the number of drafts per action (DraftCounter).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DraftCounterSchema")]
    public partial class DraftCounterSchema : DataSet
    {
        private ProcessDataTable tableProcess;
        private DraftCounterDataTable tableDraftCounter;

        public DraftCounterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected DraftCounterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Process"] != null)
                {
                    base.Tables.Add(new ProcessDataTable(ds.Tables["Process"]));
                }
                if (ds.Tables["DraftCounter"] != null)
                {
                    base.Tables.Add(new DraftCounterDataTable(ds.Tables["DraftCounter"]));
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
        public ProcessDataTable Process
        {
            get { return this.tableProcess; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DraftCounterDataTable DraftCounter
        {
            get { return this.tableDraftCounter; }
        }

        public override DataSet Clone()
        {
            DraftCounterSchema cln = (DraftCounterSchema)base.Clone();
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
            this.tableProcess = (ProcessDataTable)base.Tables["Process"];
            if (initTable && this.tableProcess != null)
            {
                this.tableProcess.InitVars();
            }
            this.tableDraftCounter = (DraftCounterDataTable)base.Tables["DraftCounter"];
            if (initTable && this.tableDraftCounter != null)
            {
                this.tableDraftCounter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DraftCounterSchema";
            this.Namespace = "http://tempuri.org/DraftCounterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProcess = new ProcessDataTable();
            base.Tables.Add(this.tableProcess);
            this.tableDraftCounter = new DraftCounterDataTable();
            base.Tables.Add(this.tableDraftCounter);
        }

        public delegate void ProcessRowChangeEventHandler(object sender, ProcessRowChangeEvent e);

        public delegate void DraftCounterRowChangeEventHandler(object sender, DraftCounterRowChangeEvent e);

        /// <summary>The Process table.</summary>
        [Serializable]
        public partial class ProcessDataTable : TypedTableBase<ProcessRow>
        {
            private DataColumn columnProcessID;
            private DataColumn columnUserVerID;
            private DataColumn columnStoreCode;

            public ProcessDataTable()
            {
                this.TableName = "Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProcessDataTable(DataTable table)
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

            protected ProcessDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            public DataColumn UserVerIDColumn
            {
                get { return this.columnUserVerID; }
            }

            public DataColumn StoreCodeColumn
            {
                get { return this.columnStoreCode; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProcessRow this[int index]
            {
                get { return (ProcessRow)this.Rows[index]; }
            }

            public event ProcessRowChangeEventHandler ProcessRowChanged;

            public void AddProcessRow(ProcessRow row)
            {
                this.Rows.Add(row);
            }

            public ProcessRow AddProcessRow(int ProcessID, int UserVerID, int StoreCode)
            {
                ProcessRow rowProcessRow = (ProcessRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProcessID, UserVerID, StoreCode };
                rowProcessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcessRow);
                return rowProcessRow;
            }

            public override DataTable Clone()
            {
                ProcessDataTable cln = (ProcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProcessDataTable();
            }

            internal void InitVars()
            {
                this.columnProcessID = base.Columns["ProcessID"];
                this.columnUserVerID = base.Columns["UserVerID"];
                this.columnStoreCode = base.Columns["StoreCode"];
            }

            private void InitClass()
            {
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
                this.columnUserVerID = new DataColumn("UserVerID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserVerID);
                this.columnStoreCode = new DataColumn("StoreCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreCode);
            }

            public ProcessRow NewProcessRow()
            {
                return (ProcessRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProcessRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProcessRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProcessRowChanged != null)
                {
                    this.ProcessRowChanged(this, new ProcessRowChangeEvent((ProcessRow)e.Row, e.Action));
                }
            }

            public void RemoveProcessRow(ProcessRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The DraftCounter table.</summary>
        [Serializable]
        public partial class DraftCounterDataTable : TypedTableBase<DraftCounterRow>
        {
            private DataColumn columnActionID;
            private DataColumn columnDraftCount;

            public DraftCounterDataTable()
            {
                this.TableName = "DraftCounter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DraftCounterDataTable(DataTable table)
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

            protected DraftCounterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ActionIDColumn
            {
                get { return this.columnActionID; }
            }

            public DataColumn DraftCountColumn
            {
                get { return this.columnDraftCount; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DraftCounterRow this[int index]
            {
                get { return (DraftCounterRow)this.Rows[index]; }
            }

            public event DraftCounterRowChangeEventHandler DraftCounterRowChanged;

            public void AddDraftCounterRow(DraftCounterRow row)
            {
                this.Rows.Add(row);
            }

            public DraftCounterRow AddDraftCounterRow(int ActionID, int DraftCount)
            {
                DraftCounterRow rowDraftCounterRow = (DraftCounterRow)this.NewRow();
                object[] columnValuesArray = new object[] { ActionID, DraftCount };
                rowDraftCounterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDraftCounterRow);
                return rowDraftCounterRow;
            }

            public override DataTable Clone()
            {
                DraftCounterDataTable cln = (DraftCounterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DraftCounterDataTable();
            }

            internal void InitVars()
            {
                this.columnActionID = base.Columns["ActionID"];
                this.columnDraftCount = base.Columns["DraftCount"];
            }

            private void InitClass()
            {
                this.columnActionID = new DataColumn("ActionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnActionID);
                this.columnDraftCount = new DataColumn("DraftCount", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDraftCount);
            }

            public DraftCounterRow NewDraftCounterRow()
            {
                return (DraftCounterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DraftCounterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DraftCounterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.DraftCounterRowChanged != null)
                {
                    this.DraftCounterRowChanged(this, new DraftCounterRowChangeEvent((DraftCounterRow)e.Row, e.Action));
                }
            }

            public void RemoveDraftCounterRow(DraftCounterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Process table.</summary>
        public partial class ProcessRow : DataRow
        {
            private ProcessDataTable tableProcess;

            internal ProcessRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProcess = (ProcessDataTable)this.Table;
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.ProcessIDColumn] = value; }
            }

            public int UserVerID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess.UserVerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserVerID' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.UserVerIDColumn] = value; }
            }

            public int StoreCode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess.StoreCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreCode' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.StoreCodeColumn] = value; }
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableProcess.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableProcess.ProcessIDColumn] = Convert.DBNull;
            }

            public bool IsUserVerIDNull()
            {
                return this.IsNull(this.tableProcess.UserVerIDColumn);
            }

            public void SetUserVerIDNull()
            {
                this[this.tableProcess.UserVerIDColumn] = Convert.DBNull;
            }

            public bool IsStoreCodeNull()
            {
                return this.IsNull(this.tableProcess.StoreCodeColumn);
            }

            public void SetStoreCodeNull()
            {
                this[this.tableProcess.StoreCodeColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the DraftCounter table.</summary>
        public partial class DraftCounterRow : DataRow
        {
            private DraftCounterDataTable tableDraftCounter;

            internal DraftCounterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableDraftCounter = (DraftCounterDataTable)this.Table;
            }

            public int ActionID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDraftCounter.ActionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionID' in table 'DraftCounter' is DBNull.", e);
                    }
                }
                set { this[this.tableDraftCounter.ActionIDColumn] = value; }
            }

            public int DraftCount
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDraftCounter.DraftCountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DraftCount' in table 'DraftCounter' is DBNull.", e);
                    }
                }
                set { this[this.tableDraftCounter.DraftCountColumn] = value; }
            }

            public bool IsActionIDNull()
            {
                return this.IsNull(this.tableDraftCounter.ActionIDColumn);
            }

            public void SetActionIDNull()
            {
                this[this.tableDraftCounter.ActionIDColumn] = Convert.DBNull;
            }

            public bool IsDraftCountNull()
            {
                return this.IsNull(this.tableDraftCounter.DraftCountColumn);
            }

            public void SetDraftCountNull()
            {
                this[this.tableDraftCounter.DraftCountColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProcessRow.</summary>
        public class ProcessRowChangeEvent : EventArgs
        {
            private ProcessRow eventRow;
            private DataRowAction eventAction;

            public ProcessRowChangeEvent(ProcessRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProcessRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a DraftCounterRow.</summary>
        public class DraftCounterRowChangeEvent : EventArgs
        {
            private DraftCounterRow eventRow;
            private DataRowAction eventAction;

            public DraftCounterRowChangeEvent(DraftCounterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DraftCounterRow Row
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
