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
    [System.Xml.Serialization.XmlRoot("ProductSIDeleteSchema")]
    public partial class ProductSIDeleteSchema : DataSet
    {
        private ProductTableDataTable tableProductTable;
        private SuggestedItemTableDataTable tableSuggestedItemTable;

        public ProductSIDeleteSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSIDeleteSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["SuggestedItemTable"] != null)
                {
                    base.Tables.Add(new SuggestedItemTableDataTable(ds.Tables["SuggestedItemTable"]));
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
        public SuggestedItemTableDataTable SuggestedItemTable
        {
            get { return this.tableSuggestedItemTable; }
        }

        public override DataSet Clone()
        {
            ProductSIDeleteSchema cln = (ProductSIDeleteSchema)base.Clone();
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
            this.tableSuggestedItemTable = (SuggestedItemTableDataTable)base.Tables["SuggestedItemTable"];
            if (initTable && this.tableSuggestedItemTable != null)
            {
                this.tableSuggestedItemTable.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSIDeleteSchema";
            this.Namespace = "http://tempuri.org/ProductSIDeleteSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductTable = new ProductTableDataTable();
            base.Tables.Add(this.tableProductTable);
            this.tableSuggestedItemTable = new SuggestedItemTableDataTable();
            base.Tables.Add(this.tableSuggestedItemTable);
        }

        public delegate void ProductTableRowChangeEventHandler(object sender, ProductTableRowChangeEvent e);

        public delegate void SuggestedItemTableRowChangeEventHandler(object sender, SuggestedItemTableRowChangeEvent e);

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

        /// <summary>The SuggestedItemTable table.</summary>
        [Serializable]
        public partial class SuggestedItemTableDataTable : TypedTableBase<SuggestedItemTableRow>
        {
            private DataColumn columnSuggestedItemID;

            public SuggestedItemTableDataTable()
            {
                this.TableName = "SuggestedItemTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal SuggestedItemTableDataTable(DataTable table)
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

            protected SuggestedItemTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn SuggestedItemIDColumn
            {
                get { return this.columnSuggestedItemID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public SuggestedItemTableRow this[int index]
            {
                get { return (SuggestedItemTableRow)this.Rows[index]; }
            }

            public event SuggestedItemTableRowChangeEventHandler SuggestedItemTableRowChanged;

            public void AddSuggestedItemTableRow(SuggestedItemTableRow row)
            {
                this.Rows.Add(row);
            }

            public SuggestedItemTableRow AddSuggestedItemTableRow(int SuggestedItemID)
            {
                SuggestedItemTableRow rowSuggestedItemTableRow = (SuggestedItemTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { SuggestedItemID };
                rowSuggestedItemTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSuggestedItemTableRow);
                return rowSuggestedItemTableRow;
            }

            public override DataTable Clone()
            {
                SuggestedItemTableDataTable cln = (SuggestedItemTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new SuggestedItemTableDataTable();
            }

            internal void InitVars()
            {
                this.columnSuggestedItemID = base.Columns["SuggestedItemID"];
            }

            private void InitClass()
            {
                this.columnSuggestedItemID = new DataColumn("SuggestedItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSuggestedItemID);
            }

            public SuggestedItemTableRow NewSuggestedItemTableRow()
            {
                return (SuggestedItemTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SuggestedItemTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SuggestedItemTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.SuggestedItemTableRowChanged != null)
                {
                    this.SuggestedItemTableRowChanged(this, new SuggestedItemTableRowChangeEvent((SuggestedItemTableRow)e.Row, e.Action));
                }
            }

            public void RemoveSuggestedItemTableRow(SuggestedItemTableRow row)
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

        /// <summary>One row of the SuggestedItemTable table.</summary>
        public partial class SuggestedItemTableRow : DataRow
        {
            private SuggestedItemTableDataTable tableSuggestedItemTable;

            internal SuggestedItemTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableSuggestedItemTable = (SuggestedItemTableDataTable)this.Table;
            }

            public int SuggestedItemID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableSuggestedItemTable.SuggestedItemIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SuggestedItemID' in table 'SuggestedItemTable' is DBNull.", e);
                    }
                }
                set { this[this.tableSuggestedItemTable.SuggestedItemIDColumn] = value; }
            }

            public bool IsSuggestedItemIDNull()
            {
                return this.IsNull(this.tableSuggestedItemTable.SuggestedItemIDColumn);
            }

            public void SetSuggestedItemIDNull()
            {
                this[this.tableSuggestedItemTable.SuggestedItemIDColumn] = Convert.DBNull;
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

        /// <summary>Event data of a change to a SuggestedItemTableRow.</summary>
        public class SuggestedItemTableRowChangeEvent : EventArgs
        {
            private SuggestedItemTableRow eventRow;
            private DataRowAction eventAction;

            public SuggestedItemTableRowChangeEvent(SuggestedItemTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public SuggestedItemTableRow Row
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
