using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.CreateDocument
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as GetDocumentNumberManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("GetDocumentNumberSchema")]
    public partial class GetDocumentNumberSchema : DataSet
    {
        private GetDocumentNumberDataTable tableGetDocumentNumber;

        public GetDocumentNumberSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected GetDocumentNumberSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["GetDocumentNumber"] != null)
                {
                    base.Tables.Add(new GetDocumentNumberDataTable(ds.Tables["GetDocumentNumber"]));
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
        public GetDocumentNumberDataTable GetDocumentNumber
        {
            get { return this.tableGetDocumentNumber; }
        }

        public override DataSet Clone()
        {
            GetDocumentNumberSchema cln = (GetDocumentNumberSchema)base.Clone();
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
            this.tableGetDocumentNumber = (GetDocumentNumberDataTable)base.Tables["GetDocumentNumber"];
            if (initTable && this.tableGetDocumentNumber != null)
            {
                this.tableGetDocumentNumber.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "GetDocumentNumberSchema";
            this.Namespace = "http://tempuri.org/GetDocumentNumberSchema.xsd";
            this.EnforceConstraints = true;
            this.tableGetDocumentNumber = new GetDocumentNumberDataTable();
            base.Tables.Add(this.tableGetDocumentNumber);
        }

        public delegate void GetDocumentNumberRowChangeEventHandler(object sender, GetDocumentNumberRowChangeEvent e);

        /// <summary>The GetDocumentNumber table.</summary>
        [Serializable]
        public partial class GetDocumentNumberDataTable : TypedTableBase<GetDocumentNumberRow>
        {
            private DataColumn columnDocumentTypeID;
            private DataColumn columnNumber;
            private DataColumn columnLockedStores;

            public GetDocumentNumberDataTable()
            {
                this.TableName = "GetDocumentNumber";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GetDocumentNumberDataTable(DataTable table)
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

            protected GetDocumentNumberDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DocumentTypeIDColumn
            {
                get { return this.columnDocumentTypeID; }
            }

            public DataColumn NumberColumn
            {
                get { return this.columnNumber; }
            }

            public DataColumn LockedStoresColumn
            {
                get { return this.columnLockedStores; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public GetDocumentNumberRow this[int index]
            {
                get { return (GetDocumentNumberRow)this.Rows[index]; }
            }

            public event GetDocumentNumberRowChangeEventHandler GetDocumentNumberRowChanged;

            public void AddGetDocumentNumberRow(GetDocumentNumberRow row)
            {
                this.Rows.Add(row);
            }

            public GetDocumentNumberRow AddGetDocumentNumberRow(int DocumentTypeID, int Number, string LockedStores)
            {
                GetDocumentNumberRow rowGetDocumentNumberRow = (GetDocumentNumberRow)this.NewRow();
                object[] columnValuesArray = new object[] { DocumentTypeID, Number, LockedStores };
                rowGetDocumentNumberRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGetDocumentNumberRow);
                return rowGetDocumentNumberRow;
            }

            public override DataTable Clone()
            {
                GetDocumentNumberDataTable cln = (GetDocumentNumberDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new GetDocumentNumberDataTable();
            }

            internal void InitVars()
            {
                this.columnDocumentTypeID = base.Columns["DocumentTypeID"];
                this.columnNumber = base.Columns["Number"];
                this.columnLockedStores = base.Columns["LockedStores"];
            }

            private void InitClass()
            {
                this.columnDocumentTypeID = new DataColumn("DocumentTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeID);
                this.columnNumber = new DataColumn("Number", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnNumber);
                this.columnLockedStores = new DataColumn("LockedStores", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLockedStores);
            }

            public GetDocumentNumberRow NewGetDocumentNumberRow()
            {
                return (GetDocumentNumberRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GetDocumentNumberRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(GetDocumentNumberRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.GetDocumentNumberRowChanged != null)
                {
                    this.GetDocumentNumberRowChanged(this, new GetDocumentNumberRowChangeEvent((GetDocumentNumberRow)e.Row, e.Action));
                }
            }

            public void RemoveGetDocumentNumberRow(GetDocumentNumberRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the GetDocumentNumber table.</summary>
        public partial class GetDocumentNumberRow : DataRow
        {
            private GetDocumentNumberDataTable tableGetDocumentNumber;

            internal GetDocumentNumberRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableGetDocumentNumber = (GetDocumentNumberDataTable)this.Table;
            }

            public int DocumentTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableGetDocumentNumber.DocumentTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeID' in table 'GetDocumentNumber' is DBNull.", e);
                    }
                }
                set { this[this.tableGetDocumentNumber.DocumentTypeIDColumn] = value; }
            }

            public int Number
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableGetDocumentNumber.NumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Number' in table 'GetDocumentNumber' is DBNull.", e);
                    }
                }
                set { this[this.tableGetDocumentNumber.NumberColumn] = value; }
            }

            public string LockedStores
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableGetDocumentNumber.LockedStoresColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LockedStores' in table 'GetDocumentNumber' is DBNull.", e);
                    }
                }
                set { this[this.tableGetDocumentNumber.LockedStoresColumn] = value; }
            }

            public bool IsDocumentTypeIDNull()
            {
                return this.IsNull(this.tableGetDocumentNumber.DocumentTypeIDColumn);
            }

            public void SetDocumentTypeIDNull()
            {
                this[this.tableGetDocumentNumber.DocumentTypeIDColumn] = Convert.DBNull;
            }

            public bool IsNumberNull()
            {
                return this.IsNull(this.tableGetDocumentNumber.NumberColumn);
            }

            public void SetNumberNull()
            {
                this[this.tableGetDocumentNumber.NumberColumn] = Convert.DBNull;
            }

            public bool IsLockedStoresNull()
            {
                return this.IsNull(this.tableGetDocumentNumber.LockedStoresColumn);
            }

            public void SetLockedStoresNull()
            {
                this[this.tableGetDocumentNumber.LockedStoresColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a GetDocumentNumberRow.</summary>
        public class GetDocumentNumberRowChangeEvent : EventArgs
        {
            private GetDocumentNumberRow eventRow;
            private DataRowAction eventAction;

            public GetDocumentNumberRowChangeEvent(GetDocumentNumberRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GetDocumentNumberRow Row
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
