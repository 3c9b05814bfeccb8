using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as ESServerManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("EventFilterSchema")]
    public partial class EventFilterSchema : DataSet
    {
        private EventFilterDataTable tableEventFilter;

        public EventFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected EventFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["EventFilter"] != null)
                {
                    base.Tables.Add(new EventFilterDataTable(ds.Tables["EventFilter"]));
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
        public EventFilterDataTable EventFilter
        {
            get { return this.tableEventFilter; }
        }

        public override DataSet Clone()
        {
            EventFilterSchema cln = (EventFilterSchema)base.Clone();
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
            this.tableEventFilter = (EventFilterDataTable)base.Tables["EventFilter"];
            if (initTable && this.tableEventFilter != null)
            {
                this.tableEventFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "EventFilterSchema";
            this.Namespace = "http://tempuri.org/EventFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableEventFilter = new EventFilterDataTable();
            base.Tables.Add(this.tableEventFilter);
        }

        public delegate void EventFilterRowChangeEventHandler(object sender, EventFilterRowChangeEvent e);

        /// <summary>The EventFilter table.</summary>
        [Serializable]
        public partial class EventFilterDataTable : TypedTableBase<EventFilterRow>
        {

            public EventFilterDataTable()
            {
                this.TableName = "EventFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal EventFilterDataTable(DataTable table)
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

            protected EventFilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public EventFilterRow this[int index]
            {
                get { return (EventFilterRow)this.Rows[index]; }
            }

            public event EventFilterRowChangeEventHandler EventFilterRowChanged;

            public void AddEventFilterRow(EventFilterRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                EventFilterDataTable cln = (EventFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new EventFilterDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public EventFilterRow NewEventFilterRow()
            {
                return (EventFilterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EventFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EventFilterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.EventFilterRowChanged != null)
                {
                    this.EventFilterRowChanged(this, new EventFilterRowChangeEvent((EventFilterRow)e.Row, e.Action));
                }
            }

            public void RemoveEventFilterRow(EventFilterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the EventFilter table.</summary>
        public partial class EventFilterRow : DataRow
        {
            private EventFilterDataTable tableEventFilter;

            internal EventFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableEventFilter = (EventFilterDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a EventFilterRow.</summary>
        public class EventFilterRowChangeEvent : EventArgs
        {
            private EventFilterRow eventRow;
            private DataRowAction eventAction;

            public EventFilterRowChangeEvent(EventFilterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public EventFilterRow Row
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
