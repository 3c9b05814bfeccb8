using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.SuggestedItemUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductSIInsertRequestSchema")]
    public partial class ProductSIInsertRequestSchema : DataSet
    {
        private ProductTableDataTable tableProductTable;
        private OverrideExistingTableDataTable tableOverrideExistingTable;

        public ProductSIInsertRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSIInsertRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["OverrideExistingTable"] != null)
                {
                    base.Tables.Add(new OverrideExistingTableDataTable(ds.Tables["OverrideExistingTable"]));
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
        public OverrideExistingTableDataTable OverrideExistingTable
        {
            get { return this.tableOverrideExistingTable; }
        }

        public override DataSet Clone()
        {
            ProductSIInsertRequestSchema cln = (ProductSIInsertRequestSchema)base.Clone();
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
            this.tableOverrideExistingTable = (OverrideExistingTableDataTable)base.Tables["OverrideExistingTable"];
            if (initTable && this.tableOverrideExistingTable != null)
            {
                this.tableOverrideExistingTable.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSIInsertRequestSchema";
            this.Namespace = "http://tempuri.org/ProductSIInsertRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductTable = new ProductTableDataTable();
            base.Tables.Add(this.tableProductTable);
            this.tableOverrideExistingTable = new OverrideExistingTableDataTable();
            base.Tables.Add(this.tableOverrideExistingTable);
            // The items to suggest, as 077's frmProductManagerSIInsert lays them out and fills them (a new
            // row's discount without plan is 0: the form compares the maximum it sets with it).
            base.Tables.Add(new DataTable("ProductSIInsertTable") { Columns = { { "Lookup", typeof(string) }, { "ProductID", typeof(int) }, { "ShortDescription", typeof(string) },
                { "FullDescription", typeof(string) }, { "Type", typeof(int) }, { "PlanValidation", typeof(int) }, { "DiscWithPlan", typeof(decimal) }, { "MaxDiscWithPlan", typeof(decimal) },
                new DataColumn("DiscWithOutPlan", typeof(decimal)) { DefaultValue = 0m }, { "MaxDiscWithOutPlan", typeof(decimal) } } });
        }

        public delegate void ProductTableRowChangeEventHandler(object sender, ProductTableRowChangeEvent e);

        public delegate void OverrideExistingTableRowChangeEventHandler(object sender, OverrideExistingTableRowChangeEvent e);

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

        /// <summary>The OverrideExistingTable table.</summary>
        [Serializable]
        public partial class OverrideExistingTableDataTable : TypedTableBase<OverrideExistingTableRow>
        {
            private DataColumn columnOverrideExisting;

            public OverrideExistingTableDataTable()
            {
                this.TableName = "OverrideExistingTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OverrideExistingTableDataTable(DataTable table)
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

            protected OverrideExistingTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn OverrideExistingColumn
            {
                get { return this.columnOverrideExisting; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OverrideExistingTableRow this[int index]
            {
                get { return (OverrideExistingTableRow)this.Rows[index]; }
            }

            public event OverrideExistingTableRowChangeEventHandler OverrideExistingTableRowChanged;

            public void AddOverrideExistingTableRow(OverrideExistingTableRow row)
            {
                this.Rows.Add(row);
            }

            public OverrideExistingTableRow AddOverrideExistingTableRow(bool OverrideExisting)
            {
                OverrideExistingTableRow rowOverrideExistingTableRow = (OverrideExistingTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { OverrideExisting };
                rowOverrideExistingTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOverrideExistingTableRow);
                return rowOverrideExistingTableRow;
            }

            public override DataTable Clone()
            {
                OverrideExistingTableDataTable cln = (OverrideExistingTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OverrideExistingTableDataTable();
            }

            internal void InitVars()
            {
                this.columnOverrideExisting = base.Columns["OverrideExisting"];
            }

            private void InitClass()
            {
                this.columnOverrideExisting = new DataColumn("OverrideExisting", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOverrideExisting);
            }

            public OverrideExistingTableRow NewOverrideExistingTableRow()
            {
                return (OverrideExistingTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OverrideExistingTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OverrideExistingTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OverrideExistingTableRowChanged != null)
                {
                    this.OverrideExistingTableRowChanged(this, new OverrideExistingTableRowChangeEvent((OverrideExistingTableRow)e.Row, e.Action));
                }
            }

            public void RemoveOverrideExistingTableRow(OverrideExistingTableRow row)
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

        /// <summary>One row of the OverrideExistingTable table.</summary>
        public partial class OverrideExistingTableRow : DataRow
        {
            private OverrideExistingTableDataTable tableOverrideExistingTable;

            internal OverrideExistingTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOverrideExistingTable = (OverrideExistingTableDataTable)this.Table;
            }

            public bool OverrideExisting
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableOverrideExistingTable.OverrideExistingColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OverrideExisting' in table 'OverrideExistingTable' is DBNull.", e);
                    }
                }
                set { this[this.tableOverrideExistingTable.OverrideExistingColumn] = value; }
            }

            public bool IsOverrideExistingNull()
            {
                return this.IsNull(this.tableOverrideExistingTable.OverrideExistingColumn);
            }

            public void SetOverrideExistingNull()
            {
                this[this.tableOverrideExistingTable.OverrideExistingColumn] = Convert.DBNull;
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

        /// <summary>Event data of a change to a OverrideExistingTableRow.</summary>
        public class OverrideExistingTableRowChangeEvent : EventArgs
        {
            private OverrideExistingTableRow eventRow;
            private DataRowAction eventAction;

            public OverrideExistingTableRowChangeEvent(OverrideExistingTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OverrideExistingTableRow Row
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
