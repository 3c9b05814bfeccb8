using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.StockViewer.Contract
{
    /// <summary>
    /// Result of IStockViewerService.GetList: the stock rows for the asked fields; columns as BinTransferToolForm reads them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("StockViewerSchema")]
    public partial class StockViewerSchema : DataSet
    {
        private StockViewerDataTable tableStockViewer;

        public StockViewerSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected StockViewerSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["StockViewer"] != null)
                {
                    base.Tables.Add(new StockViewerDataTable(ds.Tables["StockViewer"]));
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
        public StockViewerDataTable StockViewer
        {
            get { return this.tableStockViewer; }
        }

        public override DataSet Clone()
        {
            StockViewerSchema cln = (StockViewerSchema)base.Clone();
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
            this.tableStockViewer = (StockViewerDataTable)base.Tables["StockViewer"];
            if (initTable && this.tableStockViewer != null)
            {
                this.tableStockViewer.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "StockViewerSchema";
            this.Namespace = "http://tempuri.org/StockViewerSchema.xsd";
            this.EnforceConstraints = true;
            this.tableStockViewer = new StockViewerDataTable();
            base.Tables.Add(this.tableStockViewer);
        }

        public delegate void StockViewerRowChangeEventHandler(object sender, StockViewerRowChangeEvent e);

        /// <summary>The StockViewer table.</summary>
        [Serializable]
        public partial class StockViewerDataTable : TypedTableBase<StockViewerRow>
        {
            private DataColumn columnProductID;
            private DataColumn columnProductVersionID;
            private DataColumn columnUPC;
            private DataColumn columnDescription;
            private DataColumn columnFullDescription;
            private DataColumn columnShortDescription;
            private DataColumn columnSerial;
            private DataColumn columnQuantity;
            private DataColumn columnBinID;
            private DataColumn columnGradeCodeID;
            private DataColumn columnReasonCodeID;
            private DataColumn columnSystemCategory;
            private DataColumn columnLinkedProduct_ID;
            private DataColumn columnLinkedProductVersionID;
            private DataColumn columnLinkedUPC;
            private DataColumn columnLinkedDescription;
            private DataColumn columnLinkedSeria_l;
            private DataColumn columnLinkedBinID;
            private DataColumn columnLinkedGradeCodeID;
            private DataColumn columnLinkedReasonCodeID;
            private DataColumn columnLinkedSystemCategory;

            public StockViewerDataTable()
            {
                this.TableName = "StockViewer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal StockViewerDataTable(DataTable table)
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

            protected StockViewerDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StockViewerRow this[int index]
            {
                get { return (StockViewerRow)this.Rows[index]; }
            }

            public event StockViewerRowChangeEventHandler StockViewerRowChanged;

            public void AddStockViewerRow(StockViewerRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                StockViewerDataTable cln = (StockViewerDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new StockViewerDataTable();
            }

            internal void InitVars()
            {
                this.columnProductID = base.Columns["ProductID"];
                this.columnProductVersionID = base.Columns["ProductVersionID"];
                this.columnUPC = base.Columns["UPC"];
                this.columnDescription = base.Columns["Description"];
                this.columnFullDescription = base.Columns["FullDescription"];
                this.columnShortDescription = base.Columns["ShortDescription"];
                this.columnSerial = base.Columns["Serial"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnBinID = base.Columns["BinID"];
                this.columnGradeCodeID = base.Columns["GradeCodeID"];
                this.columnReasonCodeID = base.Columns["ReasonCodeID"];
                this.columnSystemCategory = base.Columns["SystemCategory"];
                this.columnLinkedProduct_ID = base.Columns["LinkedProduct_ID"];
                this.columnLinkedProductVersionID = base.Columns["LinkedProductVersionID"];
                this.columnLinkedUPC = base.Columns["LinkedUPC"];
                this.columnLinkedDescription = base.Columns["LinkedDescription"];
                this.columnLinkedSeria_l = base.Columns["LinkedSeria_l"];
                this.columnLinkedBinID = base.Columns["LinkedBinID"];
                this.columnLinkedGradeCodeID = base.Columns["LinkedGradeCodeID"];
                this.columnLinkedReasonCodeID = base.Columns["LinkedReasonCodeID"];
                this.columnLinkedSystemCategory = base.Columns["LinkedSystemCategory"];
            }

            private void InitClass()
            {
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnProductVersionID = new DataColumn("ProductVersionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductVersionID);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnFullDescription = new DataColumn("FullDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullDescription);
                this.columnShortDescription = new DataColumn("ShortDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShortDescription);
                this.columnSerial = new DataColumn("Serial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSerial);
                // The bin transfer tool reads the serial's other numbers too.
                foreach (string name in new[] { "Serial2", "Serial3", "Serial4" })
                    base.Columns.Add(new DataColumn(name, typeof(string), null, MappingType.Element));
                this.columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnBinID = new DataColumn("BinID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBinID);
                this.columnGradeCodeID = new DataColumn("GradeCodeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGradeCodeID);
                this.columnReasonCodeID = new DataColumn("ReasonCodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnReasonCodeID);
                this.columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategory);
                this.columnLinkedProduct_ID = new DataColumn("LinkedProduct_ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedProduct_ID);
                this.columnLinkedProductVersionID = new DataColumn("LinkedProductVersionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedProductVersionID);
                this.columnLinkedUPC = new DataColumn("LinkedUPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedUPC);
                this.columnLinkedDescription = new DataColumn("LinkedDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedDescription);
                this.columnLinkedSeria_l = new DataColumn("LinkedSeria_l", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedSeria_l);
                this.columnLinkedBinID = new DataColumn("LinkedBinID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedBinID);
                this.columnLinkedGradeCodeID = new DataColumn("LinkedGradeCodeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedGradeCodeID);
                this.columnLinkedReasonCodeID = new DataColumn("LinkedReasonCodeID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedReasonCodeID);
                this.columnLinkedSystemCategory = new DataColumn("LinkedSystemCategory", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedSystemCategory);
            }

            public StockViewerRow NewStockViewerRow()
            {
                return (StockViewerRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StockViewerRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StockViewerRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.StockViewerRowChanged != null)
                {
                    this.StockViewerRowChanged(this, new StockViewerRowChangeEvent((StockViewerRow)e.Row, e.Action));
                }
            }

            public void RemoveStockViewerRow(StockViewerRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the StockViewer table.</summary>
        public partial class StockViewerRow : DataRow
        {
            private StockViewerDataTable tableStockViewer;

            internal StockViewerRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableStockViewer = (StockViewerDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a StockViewerRow.</summary>
        public class StockViewerRowChangeEvent : EventArgs
        {
            private StockViewerRow eventRow;
            private DataRowAction eventAction;

            public StockViewerRowChangeEvent(StockViewerRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StockViewerRow Row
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
