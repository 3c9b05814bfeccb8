using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductSOSExistenceRequestShema")]
    public partial class ProductSOSExistenceRequestShema : DataSet
    {
        private ProductSOSExistenceRequestDataTable tableProductSOSExistenceRequest;

        public ProductSOSExistenceRequestShema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSOSExistenceRequestShema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductSOSExistenceRequest"] != null)
                {
                    base.Tables.Add(new ProductSOSExistenceRequestDataTable(ds.Tables["ProductSOSExistenceRequest"]));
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
        public ProductSOSExistenceRequestDataTable ProductSOSExistenceRequest
        {
            get { return this.tableProductSOSExistenceRequest; }
        }

        public override DataSet Clone()
        {
            ProductSOSExistenceRequestShema cln = (ProductSOSExistenceRequestShema)base.Clone();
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
            this.tableProductSOSExistenceRequest = (ProductSOSExistenceRequestDataTable)base.Tables["ProductSOSExistenceRequest"];
            if (initTable && this.tableProductSOSExistenceRequest != null)
            {
                this.tableProductSOSExistenceRequest.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSOSExistenceRequestShema";
            this.Namespace = "http://tempuri.org/ProductSOSExistenceRequestShema.xsd";
            this.EnforceConstraints = true;
            this.tableProductSOSExistenceRequest = new ProductSOSExistenceRequestDataTable();
            base.Tables.Add(this.tableProductSOSExistenceRequest);
        }

        public delegate void ProductSOSExistenceRequestRowChangeEventHandler(object sender, ProductSOSExistenceRequestRowChangeEvent e);

        /// <summary>The ProductSOSExistenceRequest table.</summary>
        [Serializable]
        public partial class ProductSOSExistenceRequestDataTable : TypedTableBase<ProductSOSExistenceRequestRow>
        {
            private DataColumn columnProductList;
            private DataColumn columnLocationID;

            public ProductSOSExistenceRequestDataTable()
            {
                this.TableName = "ProductSOSExistenceRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductSOSExistenceRequestDataTable(DataTable table)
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

            protected ProductSOSExistenceRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductListColumn
            {
                get { return this.columnProductList; }
            }

            public DataColumn LocationIDColumn
            {
                get { return this.columnLocationID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductSOSExistenceRequestRow this[int index]
            {
                get { return (ProductSOSExistenceRequestRow)this.Rows[index]; }
            }

            public event ProductSOSExistenceRequestRowChangeEventHandler ProductSOSExistenceRequestRowChanged;

            public void AddProductSOSExistenceRequestRow(ProductSOSExistenceRequestRow row)
            {
                this.Rows.Add(row);
            }

            public ProductSOSExistenceRequestRow AddProductSOSExistenceRequestRow(string ProductList, int LocationID)
            {
                ProductSOSExistenceRequestRow rowProductSOSExistenceRequestRow = (ProductSOSExistenceRequestRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductList, LocationID };
                rowProductSOSExistenceRequestRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductSOSExistenceRequestRow);
                return rowProductSOSExistenceRequestRow;
            }

            public override DataTable Clone()
            {
                ProductSOSExistenceRequestDataTable cln = (ProductSOSExistenceRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductSOSExistenceRequestDataTable();
            }

            internal void InitVars()
            {
                this.columnProductList = base.Columns["ProductList"];
                this.columnLocationID = base.Columns["LocationID"];
            }

            private void InitClass()
            {
                this.columnProductList = new DataColumn("ProductList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductList);
                this.columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationID);
            }

            public ProductSOSExistenceRequestRow NewProductSOSExistenceRequestRow()
            {
                return (ProductSOSExistenceRequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductSOSExistenceRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductSOSExistenceRequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductSOSExistenceRequestRowChanged != null)
                {
                    this.ProductSOSExistenceRequestRowChanged(this, new ProductSOSExistenceRequestRowChangeEvent((ProductSOSExistenceRequestRow)e.Row, e.Action));
                }
            }

            public void RemoveProductSOSExistenceRequestRow(ProductSOSExistenceRequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductSOSExistenceRequest table.</summary>
        public partial class ProductSOSExistenceRequestRow : DataRow
        {
            private ProductSOSExistenceRequestDataTable tableProductSOSExistenceRequest;

            internal ProductSOSExistenceRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductSOSExistenceRequest = (ProductSOSExistenceRequestDataTable)this.Table;
            }

            public string ProductList
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProductSOSExistenceRequest.ProductListColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductList' in table 'ProductSOSExistenceRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableProductSOSExistenceRequest.ProductListColumn] = value; }
            }

            public bool IsProductListNull()
            {
                return this.IsNull(this.tableProductSOSExistenceRequest.ProductListColumn);
            }

            public void SetProductListNull()
            {
                this[this.tableProductSOSExistenceRequest.ProductListColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProductSOSExistenceRequest.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'ProductSOSExistenceRequest' is DBNull.", e);
                    }
                }
                set { this[this.tableProductSOSExistenceRequest.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return this.IsNull(this.tableProductSOSExistenceRequest.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[this.tableProductSOSExistenceRequest.LocationIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductSOSExistenceRequestRow.</summary>
        public class ProductSOSExistenceRequestRowChangeEvent : EventArgs
        {
            private ProductSOSExistenceRequestRow eventRow;
            private DataRowAction eventAction;

            public ProductSOSExistenceRequestRowChangeEvent(ProductSOSExistenceRequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductSOSExistenceRequestRow Row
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
