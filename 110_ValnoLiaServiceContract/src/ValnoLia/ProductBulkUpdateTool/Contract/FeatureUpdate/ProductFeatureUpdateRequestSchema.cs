using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.FeatureUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductFeatureUpdateRequestSchema")]
    public partial class ProductFeatureUpdateRequestSchema : DataSet
    {
        private ProductTableDataTable tableProductTable;
        private FeatureTableDataTable tableFeatureTable;
        private ModeTableDataTable tableModeTable;

        public ProductFeatureUpdateRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductFeatureUpdateRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductTable"] != null)
                {
                    base.Tables.Add(new ProductTableDataTable(ds.Tables["ProductTable"]));
                }
                if (ds.Tables["FeatureTable"] != null)
                {
                    base.Tables.Add(new FeatureTableDataTable(ds.Tables["FeatureTable"]));
                }
                if (ds.Tables["ModeTable"] != null)
                {
                    base.Tables.Add(new ModeTableDataTable(ds.Tables["ModeTable"]));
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
        public ProductTableDataTable ProductTable
        {
            get { return this.tableProductTable; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FeatureTableDataTable FeatureTable
        {
            get { return this.tableFeatureTable; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ModeTableDataTable ModeTable
        {
            get { return this.tableModeTable; }
        }

        public override DataSet Clone()
        {
            ProductFeatureUpdateRequestSchema cln = (ProductFeatureUpdateRequestSchema)base.Clone();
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
            this.tableProductTable = (ProductTableDataTable)base.Tables["ProductTable"];
            if (initTable && this.tableProductTable != null)
            {
                this.tableProductTable.InitVars();
            }
            this.tableFeatureTable = (FeatureTableDataTable)base.Tables["FeatureTable"];
            if (initTable && this.tableFeatureTable != null)
            {
                this.tableFeatureTable.InitVars();
            }
            this.tableModeTable = (ModeTableDataTable)base.Tables["ModeTable"];
            if (initTable && this.tableModeTable != null)
            {
                this.tableModeTable.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductFeatureUpdateRequestSchema";
            this.Namespace = "http://tempuri.org/ProductFeatureUpdateRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductTable = new ProductTableDataTable();
            base.Tables.Add(this.tableProductTable);
            this.tableFeatureTable = new FeatureTableDataTable();
            base.Tables.Add(this.tableFeatureTable);
            this.tableModeTable = new ModeTableDataTable();
            base.Tables.Add(this.tableModeTable);
        }

        public delegate void ProductTableRowChangeEventHandler(object sender, ProductTableRowChangeEvent e);

        public delegate void FeatureTableRowChangeEventHandler(object sender, FeatureTableRowChangeEvent e);

        public delegate void ModeTableRowChangeEventHandler(object sender, ModeTableRowChangeEvent e);

        /// <summary>The ProductTable table.</summary>
        [Serializable]
        public partial class ProductTableDataTable : TypedTableBase<ProductTableRow>
        {
            private DataColumn columnProductID;

            public ProductTableDataTable()
            {
                this.TableName = "ProductTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductTableDataTable(DataTable table)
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

            protected ProductTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductTableRow this[int index]
            {
                get { return (ProductTableRow)this.Rows[index]; }
            }

            public event ProductTableRowChangeEventHandler ProductTableRowChanged;

            public void AddProductTableRow(ProductTableRow row)
            {
                this.Rows.Add(row);
            }

            public ProductTableRow AddProductTableRow(int ProductID)
            {
                ProductTableRow rowProductTableRow = (ProductTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductID };
                rowProductTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductTableRow);
                return rowProductTableRow;
            }

            public override DataTable Clone()
            {
                ProductTableDataTable cln = (ProductTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductTableDataTable();
            }

            internal void InitVars()
            {
                this.columnProductID = base.Columns["ProductID"];
            }

            private void InitClass()
            {
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
            }

            public ProductTableRow NewProductTableRow()
            {
                return (ProductTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductTableRowChanged != null)
                {
                    this.ProductTableRowChanged(this, new ProductTableRowChangeEvent((ProductTableRow)e.Row, e.Action));
                }
            }

            public void RemoveProductTableRow(ProductTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The FeatureTable table.</summary>
        [Serializable]
        public partial class FeatureTableDataTable : TypedTableBase<FeatureTableRow>
        {
            private DataColumn columnFeatureID;
            private DataColumn columnFeatureRate;

            public FeatureTableDataTable()
            {
                this.TableName = "FeatureTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal FeatureTableDataTable(DataTable table)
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

            protected FeatureTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn FeatureIDColumn
            {
                get { return this.columnFeatureID; }
            }

            public DataColumn FeatureRateColumn
            {
                get { return this.columnFeatureRate; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FeatureTableRow this[int index]
            {
                get { return (FeatureTableRow)this.Rows[index]; }
            }

            public event FeatureTableRowChangeEventHandler FeatureTableRowChanged;

            public void AddFeatureTableRow(FeatureTableRow row)
            {
                this.Rows.Add(row);
            }

            public FeatureTableRow AddFeatureTableRow(int FeatureID, int FeatureRate)
            {
                FeatureTableRow rowFeatureTableRow = (FeatureTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { FeatureID, FeatureRate };
                rowFeatureTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFeatureTableRow);
                return rowFeatureTableRow;
            }

            public override DataTable Clone()
            {
                FeatureTableDataTable cln = (FeatureTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new FeatureTableDataTable();
            }

            internal void InitVars()
            {
                this.columnFeatureID = base.Columns["FeatureID"];
                this.columnFeatureRate = base.Columns["FeatureRate"];
            }

            private void InitClass()
            {
                this.columnFeatureID = new DataColumn("FeatureID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFeatureID);
                this.columnFeatureRate = new DataColumn("FeatureRate", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFeatureRate);
            }

            public FeatureTableRow NewFeatureTableRow()
            {
                return (FeatureTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FeatureTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FeatureTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.FeatureTableRowChanged != null)
                {
                    this.FeatureTableRowChanged(this, new FeatureTableRowChangeEvent((FeatureTableRow)e.Row, e.Action));
                }
            }

            public void RemoveFeatureTableRow(FeatureTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ModeTable table.</summary>
        [Serializable]
        public partial class ModeTableDataTable : TypedTableBase<ModeTableRow>
        {
            private DataColumn columnMode;

            public ModeTableDataTable()
            {
                this.TableName = "ModeTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ModeTableDataTable(DataTable table)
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

            protected ModeTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ModeColumn
            {
                get { return this.columnMode; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ModeTableRow this[int index]
            {
                get { return (ModeTableRow)this.Rows[index]; }
            }

            public event ModeTableRowChangeEventHandler ModeTableRowChanged;

            public void AddModeTableRow(ModeTableRow row)
            {
                this.Rows.Add(row);
            }

            public ModeTableRow AddModeTableRow(int Mode)
            {
                ModeTableRow rowModeTableRow = (ModeTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { Mode };
                rowModeTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowModeTableRow);
                return rowModeTableRow;
            }

            public override DataTable Clone()
            {
                ModeTableDataTable cln = (ModeTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ModeTableDataTable();
            }

            internal void InitVars()
            {
                this.columnMode = base.Columns["Mode"];
            }

            private void InitClass()
            {
                this.columnMode = new DataColumn("Mode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMode);
            }

            public ModeTableRow NewModeTableRow()
            {
                return (ModeTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ModeTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ModeTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ModeTableRowChanged != null)
                {
                    this.ModeTableRowChanged(this, new ModeTableRowChangeEvent((ModeTableRow)e.Row, e.Action));
                }
            }

            public void RemoveModeTableRow(ModeTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductTable table.</summary>
        public partial class ProductTableRow : DataRow
        {
            private ProductTableDataTable tableProductTable;

            internal ProductTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductTable = (ProductTableDataTable)this.Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProductTable.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ProductTable' is DBNull.", e);
                    }
                }
                set { this[this.tableProductTable.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProductTable.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProductTable.ProductIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the FeatureTable table.</summary>
        public partial class FeatureTableRow : DataRow
        {
            private FeatureTableDataTable tableFeatureTable;

            internal FeatureTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableFeatureTable = (FeatureTableDataTable)this.Table;
            }

            public int FeatureID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFeatureTable.FeatureIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FeatureID' in table 'FeatureTable' is DBNull.", e);
                    }
                }
                set { this[this.tableFeatureTable.FeatureIDColumn] = value; }
            }

            public int FeatureRate
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFeatureTable.FeatureRateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FeatureRate' in table 'FeatureTable' is DBNull.", e);
                    }
                }
                set { this[this.tableFeatureTable.FeatureRateColumn] = value; }
            }

            public bool IsFeatureIDNull()
            {
                return this.IsNull(this.tableFeatureTable.FeatureIDColumn);
            }

            public void SetFeatureIDNull()
            {
                this[this.tableFeatureTable.FeatureIDColumn] = Convert.DBNull;
            }

            public bool IsFeatureRateNull()
            {
                return this.IsNull(this.tableFeatureTable.FeatureRateColumn);
            }

            public void SetFeatureRateNull()
            {
                this[this.tableFeatureTable.FeatureRateColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ModeTable table.</summary>
        public partial class ModeTableRow : DataRow
        {
            private ModeTableDataTable tableModeTable;

            internal ModeTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableModeTable = (ModeTableDataTable)this.Table;
            }

            public int Mode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableModeTable.ModeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Mode' in table 'ModeTable' is DBNull.", e);
                    }
                }
                set { this[this.tableModeTable.ModeColumn] = value; }
            }

            public bool IsModeNull()
            {
                return this.IsNull(this.tableModeTable.ModeColumn);
            }

            public void SetModeNull()
            {
                this[this.tableModeTable.ModeColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductTableRow.</summary>
        public class ProductTableRowChangeEvent : EventArgs
        {
            private ProductTableRow eventRow;
            private DataRowAction eventAction;

            public ProductTableRowChangeEvent(ProductTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductTableRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a FeatureTableRow.</summary>
        public class FeatureTableRowChangeEvent : EventArgs
        {
            private FeatureTableRow eventRow;
            private DataRowAction eventAction;

            public FeatureTableRowChangeEvent(FeatureTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FeatureTableRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ModeTableRow.</summary>
        public class ModeTableRowChangeEvent : EventArgs
        {
            private ModeTableRow eventRow;
            private DataRowAction eventAction;

            public ModeTableRowChangeEvent(ModeTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ModeTableRow Row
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
