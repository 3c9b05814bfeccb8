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
    [System.Xml.Serialization.XmlRoot("ProductFeatureExistenceRequestSchema")]
    public partial class ProductFeatureExistenceRequestSchema : DataSet
    {
        private ProductFeatureExistenceRequestDataTable tableProductFeatureExistenceRequest;

        public ProductFeatureExistenceRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductFeatureExistenceRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductFeatureExistenceRequest"] != null)
                {
                    base.Tables.Add(new ProductFeatureExistenceRequestDataTable(ds.Tables["ProductFeatureExistenceRequest"]));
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
        public ProductFeatureExistenceRequestDataTable ProductFeatureExistenceRequest
        {
            get { return this.tableProductFeatureExistenceRequest; }
        }

        public override DataSet Clone()
        {
            ProductFeatureExistenceRequestSchema cln = (ProductFeatureExistenceRequestSchema)base.Clone();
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
            this.tableProductFeatureExistenceRequest = (ProductFeatureExistenceRequestDataTable)base.Tables["ProductFeatureExistenceRequest"];
            if (initTable && this.tableProductFeatureExistenceRequest != null)
            {
                this.tableProductFeatureExistenceRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductFeatureExistenceRequestSchema";
            this.Namespace = "http://tempuri.org/ProductFeatureExistenceRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductFeatureExistenceRequest = new ProductFeatureExistenceRequestDataTable();
            base.Tables.Add(this.tableProductFeatureExistenceRequest);
        }

        public delegate void ProductFeatureExistenceRequestRowChangeEventHandler(object sender, ProductFeatureExistenceRequestRowChangeEvent e);

        /// <summary>The ProductFeatureExistenceRequest table.</summary>
        [Serializable]
        public partial class ProductFeatureExistenceRequestDataTable : TypedTableBase<ProductFeatureExistenceRequestRow>
        {
            private DataColumn columnProductList;

            public ProductFeatureExistenceRequestDataTable()
            {
                this.TableName = "ProductFeatureExistenceRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductFeatureExistenceRequestDataTable(DataTable table)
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

            protected ProductFeatureExistenceRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductListColumn
            {
                get { return this.columnProductList; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductFeatureExistenceRequestRow this[int index]
            {
                get { return (ProductFeatureExistenceRequestRow)this.Rows[index]; }
            }

            public event ProductFeatureExistenceRequestRowChangeEventHandler ProductFeatureExistenceRequestRowChanged;

            public void AddProductFeatureExistenceRequestRow(ProductFeatureExistenceRequestRow row)
            {
                this.Rows.Add(row);
            }

            public ProductFeatureExistenceRequestRow AddProductFeatureExistenceRequestRow(string ProductList)
            {
                ProductFeatureExistenceRequestRow rowProductFeatureExistenceRequestRow = (ProductFeatureExistenceRequestRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductList };
                rowProductFeatureExistenceRequestRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductFeatureExistenceRequestRow);
                return rowProductFeatureExistenceRequestRow;
            }

            public override DataTable Clone()
            {
                ProductFeatureExistenceRequestDataTable cln = (ProductFeatureExistenceRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductFeatureExistenceRequestDataTable();
            }

            internal void InitVars()
            {
                this.columnProductList = base.Columns["ProductList"];
            }

            private void InitClass()
            {
                this.columnProductList = new DataColumn("ProductList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductList);
            }

            public ProductFeatureExistenceRequestRow NewProductFeatureExistenceRequestRow()
            {
                return (ProductFeatureExistenceRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductFeatureExistenceRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductFeatureExistenceRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductFeatureExistenceRequestRowChanged != null)
                {
                    this.ProductFeatureExistenceRequestRowChanged(this, new ProductFeatureExistenceRequestRowChangeEvent((ProductFeatureExistenceRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveProductFeatureExistenceRequestRow(ProductFeatureExistenceRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductFeatureExistenceRequest table.</summary>
        public partial class ProductFeatureExistenceRequestRow : DataRow
        {
            private ProductFeatureExistenceRequestDataTable tableProductFeatureExistenceRequest;

            internal ProductFeatureExistenceRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductFeatureExistenceRequest = (ProductFeatureExistenceRequestDataTable)this.Table;
            }

            public string ProductList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProductFeatureExistenceRequest.ProductListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductList' in table 'ProductFeatureExistenceRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableProductFeatureExistenceRequest.ProductListColumn] = value; }
            }

            public bool IsProductListNull()
            {
                return this.IsNull(this.tableProductFeatureExistenceRequest.ProductListColumn);
            }

            public void SetProductListNull()
            {
                this[this.tableProductFeatureExistenceRequest.ProductListColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductFeatureExistenceRequestRow.</summary>
        public class ProductFeatureExistenceRequestRowChangeEvent : EventArgs
        {
            private ProductFeatureExistenceRequestRow eventRow;
            private DataRowAction eventAction;

            public ProductFeatureExistenceRequestRowChangeEvent(ProductFeatureExistenceRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductFeatureExistenceRequestRow Row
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
