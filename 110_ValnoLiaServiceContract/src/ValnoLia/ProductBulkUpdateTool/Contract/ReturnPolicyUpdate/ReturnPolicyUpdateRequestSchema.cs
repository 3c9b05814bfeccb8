using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.ReturnPolicyUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ReturnPolicyUpdateRequestSchema")]
    public partial class ReturnPolicyUpdateRequestSchema : DataSet
    {
        private ProductDataTable tableProduct;

        public ReturnPolicyUpdateRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ReturnPolicyUpdateRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Product"] != null)
                {
                    base.Tables.Add(new ProductDataTable(ds.Tables["Product"]));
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
        public ProductDataTable Product
        {
            get { return this.tableProduct; }
        }

        public override DataSet Clone()
        {
            ReturnPolicyUpdateRequestSchema cln = (ReturnPolicyUpdateRequestSchema)base.Clone();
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
            this.tableProduct = (ProductDataTable)base.Tables["Product"];
            if (initTable && this.tableProduct != null)
            {
                this.tableProduct.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ReturnPolicyUpdateRequestSchema";
            this.Namespace = "http://tempuri.org/ReturnPolicyUpdateRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProduct = new ProductDataTable();
            base.Tables.Add(this.tableProduct);
        }

        public delegate void ProductRowChangeEventHandler(object sender, ProductRowChangeEvent e);

        /// <summary>The Product table.</summary>
        [Serializable]
        public partial class ProductDataTable : TypedTableBase<ProductRow>
        {
            private DataColumn columnProductID;
            private DataColumn columnIsReturnPolicyActive;
            private DataColumn columnReturnPolicyPeriod;

            public ProductDataTable()
            {
                this.TableName = "Product";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductDataTable(DataTable table)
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

            protected ProductDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn IsReturnPolicyActiveColumn
            {
                get { return this.columnIsReturnPolicyActive; }
            }

            public DataColumn ReturnPolicyPeriodColumn
            {
                get { return this.columnReturnPolicyPeriod; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductRow this[int index]
            {
                get { return (ProductRow)this.Rows[index]; }
            }

            public event ProductRowChangeEventHandler ProductRowChanged;

            public void AddProductRow(ProductRow row)
            {
                this.Rows.Add(row);
            }

            public ProductRow AddProductRow(int ProductID, bool IsReturnPolicyActive, int ReturnPolicyPeriod)
            {
                ProductRow rowProductRow = (ProductRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductID, IsReturnPolicyActive, ReturnPolicyPeriod };
                rowProductRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductRow);
                return rowProductRow;
            }

            public override DataTable Clone()
            {
                ProductDataTable cln = (ProductDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductDataTable();
            }

            internal void InitVars()
            {
                this.columnProductID = base.Columns["ProductID"];
                this.columnIsReturnPolicyActive = base.Columns["IsReturnPolicyActive"];
                this.columnReturnPolicyPeriod = base.Columns["ReturnPolicyPeriod"];
            }

            private void InitClass()
            {
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnIsReturnPolicyActive = new DataColumn("IsReturnPolicyActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsReturnPolicyActive);
                this.columnReturnPolicyPeriod = new DataColumn("ReturnPolicyPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReturnPolicyPeriod);
            }

            public ProductRow NewProductRow()
            {
                return (ProductRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductRowChanged != null)
                {
                    this.ProductRowChanged(this, new ProductRowChangeEvent((ProductRow)e.Row, e.Action));
                }
            }

            public void RemoveProductRow(ProductRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Product table.</summary>
        public partial class ProductRow : DataRow
        {
            private ProductDataTable tableProduct;

            internal ProductRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProduct = (ProductDataTable)this.Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ProductIDColumn] = value; }
            }

            public bool IsReturnPolicyActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProduct.IsReturnPolicyActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsReturnPolicyActive' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.IsReturnPolicyActiveColumn] = value; }
            }

            public int ReturnPolicyPeriod
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.ReturnPolicyPeriodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnPolicyPeriod' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ReturnPolicyPeriodColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProduct.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProduct.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsIsReturnPolicyActiveNull()
            {
                return this.IsNull(this.tableProduct.IsReturnPolicyActiveColumn);
            }

            public void SetIsReturnPolicyActiveNull()
            {
                this[this.tableProduct.IsReturnPolicyActiveColumn] = Convert.DBNull;
            }

            public bool IsReturnPolicyPeriodNull()
            {
                return this.IsNull(this.tableProduct.ReturnPolicyPeriodColumn);
            }

            public void SetReturnPolicyPeriodNull()
            {
                this[this.tableProduct.ReturnPolicyPeriodColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductRow.</summary>
        public class ProductRowChangeEvent : EventArgs
        {
            private ProductRow eventRow;
            private DataRowAction eventAction;

            public ProductRowChangeEvent(ProductRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductRow Row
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
