using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.BinRuleManager.Contract
{
    /// <summary>
    /// The adjustment (reason) codes of a document type; the AdjustmentCode table as the bin rule manager's code grids bind it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("AdjustmentCodeSchema")]
    public partial class AdjustmentCodeSchema : DataSet
    {
        private AdjustmentCodeDataTable tableAdjustmentCode;

        public AdjustmentCodeSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected AdjustmentCodeSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["AdjustmentCode"] != null)
                {
                    base.Tables.Add(new AdjustmentCodeDataTable(ds.Tables["AdjustmentCode"]));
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
        public AdjustmentCodeDataTable AdjustmentCode
        {
            get { return this.tableAdjustmentCode; }
        }

        public override DataSet Clone()
        {
            AdjustmentCodeSchema cln = (AdjustmentCodeSchema)base.Clone();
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
            this.tableAdjustmentCode = (AdjustmentCodeDataTable)base.Tables["AdjustmentCode"];
            if (initTable && this.tableAdjustmentCode != null)
            {
                this.tableAdjustmentCode.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "AdjustmentCodeSchema";
            this.Namespace = "http://tempuri.org/AdjustmentCodeSchema.xsd";
            this.EnforceConstraints = true;
            this.tableAdjustmentCode = new AdjustmentCodeDataTable();
            base.Tables.Add(this.tableAdjustmentCode);
        }

        public delegate void AdjustmentCodeRowChangeEventHandler(object sender, AdjustmentCodeRowChangeEvent e);

        /// <summary>The AdjustmentCode table.</summary>
        [Serializable]
        public partial class AdjustmentCodeDataTable : TypedTableBase<AdjustmentCodeRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnDescription;
            private DataColumn columnIsActive;
            private DataColumn columnDocumentTypeID;

            public AdjustmentCodeDataTable()
            {
                this.TableName = "AdjustmentCode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AdjustmentCodeDataTable(DataTable table)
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

            protected AdjustmentCodeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AdjustmentCodeRow this[int index]
            {
                get { return (AdjustmentCodeRow)this.Rows[index]; }
            }

            public event AdjustmentCodeRowChangeEventHandler AdjustmentCodeRowChanged;

            public void AddAdjustmentCodeRow(AdjustmentCodeRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                AdjustmentCodeDataTable cln = (AdjustmentCodeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AdjustmentCodeDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnDocumentTypeID = base.Columns["DocumentTypeID"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnDocumentTypeID = new DataColumn("DocumentTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeID);
            }

            public AdjustmentCodeRow NewAdjustmentCodeRow()
            {
                return (AdjustmentCodeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AdjustmentCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AdjustmentCodeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.AdjustmentCodeRowChanged != null)
                {
                    this.AdjustmentCodeRowChanged(this, new AdjustmentCodeRowChangeEvent((AdjustmentCodeRow)e.Row, e.Action));
                }
            }

            public void RemoveAdjustmentCodeRow(AdjustmentCodeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the AdjustmentCode table.</summary>
        public partial class AdjustmentCodeRow : DataRow
        {
            private AdjustmentCodeDataTable tableAdjustmentCode;

            internal AdjustmentCodeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAdjustmentCode = (AdjustmentCodeDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a AdjustmentCodeRow.</summary>
        public class AdjustmentCodeRowChangeEvent : EventArgs
        {
            private AdjustmentCodeRow eventRow;
            private DataRowAction eventAction;

            public AdjustmentCodeRowChangeEvent(AdjustmentCodeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AdjustmentCodeRow Row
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
