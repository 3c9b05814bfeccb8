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
    [System.Xml.Serialization.XmlRoot("IdResponseSchema")]
    public partial class IdResponseSchema : DataSet
    {
        private IdResponseDataTable tableIdResponse;

        public IdResponseSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected IdResponseSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["IdResponse"] != null)
                {
                    base.Tables.Add(new IdResponseDataTable(ds.Tables["IdResponse"]));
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
        public IdResponseDataTable IdResponse
        {
            get { return this.tableIdResponse; }
        }

        public override DataSet Clone()
        {
            IdResponseSchema cln = (IdResponseSchema)base.Clone();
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
            this.tableIdResponse = (IdResponseDataTable)base.Tables["IdResponse"];
            if (initTable && this.tableIdResponse != null)
            {
                this.tableIdResponse.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "IdResponseSchema";
            this.Namespace = "http://tempuri.org/IdResponseSchema.xsd";
            this.EnforceConstraints = true;
            this.tableIdResponse = new IdResponseDataTable();
            base.Tables.Add(this.tableIdResponse);
        }

        public delegate void IdResponseRowChangeEventHandler(object sender, IdResponseRowChangeEvent e);

        /// <summary>The IdResponse table.</summary>
        [Serializable]
        public partial class IdResponseDataTable : TypedTableBase<IdResponseRow>
        {

            public IdResponseDataTable()
            {
                this.TableName = "IdResponse";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal IdResponseDataTable(DataTable table)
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

            protected IdResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public IdResponseRow this[int index]
            {
                get { return (IdResponseRow)this.Rows[index]; }
            }

            public event IdResponseRowChangeEventHandler IdResponseRowChanged;

            public void AddIdResponseRow(IdResponseRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                IdResponseDataTable cln = (IdResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new IdResponseDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public IdResponseRow NewIdResponseRow()
            {
                return (IdResponseRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new IdResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(IdResponseRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.IdResponseRowChanged != null)
                {
                    this.IdResponseRowChanged(this, new IdResponseRowChangeEvent((IdResponseRow)e.Row, e.Action));
                }
            }

            public void RemoveIdResponseRow(IdResponseRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the IdResponse table.</summary>
        public partial class IdResponseRow : DataRow
        {
            private IdResponseDataTable tableIdResponse;

            internal IdResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableIdResponse = (IdResponseDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a IdResponseRow.</summary>
        public class IdResponseRowChangeEvent : EventArgs
        {
            private IdResponseRow eventRow;
            private DataRowAction eventAction;

            public IdResponseRowChangeEvent(IdResponseRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public IdResponseRow Row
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
