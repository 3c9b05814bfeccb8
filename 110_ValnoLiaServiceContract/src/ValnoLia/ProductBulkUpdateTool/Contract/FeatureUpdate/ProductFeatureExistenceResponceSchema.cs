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
    [System.Xml.Serialization.XmlRoot("ProductFeatureExistenceResponceSchema")]
    public partial class ProductFeatureExistenceResponceSchema : DataSet
    {
        private ProductFeatureExistenceResponceDataTable tableProductFeatureExistenceResponce;

        public ProductFeatureExistenceResponceSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductFeatureExistenceResponceSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductFeatureExistenceResponce"] != null)
                {
                    base.Tables.Add(new ProductFeatureExistenceResponceDataTable(ds.Tables["ProductFeatureExistenceResponce"]));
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
        public ProductFeatureExistenceResponceDataTable ProductFeatureExistenceResponce
        {
            get { return this.tableProductFeatureExistenceResponce; }
        }

        public override DataSet Clone()
        {
            ProductFeatureExistenceResponceSchema cln = (ProductFeatureExistenceResponceSchema)base.Clone();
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
            this.tableProductFeatureExistenceResponce = (ProductFeatureExistenceResponceDataTable)base.Tables["ProductFeatureExistenceResponce"];
            if (initTable && this.tableProductFeatureExistenceResponce != null)
            {
                this.tableProductFeatureExistenceResponce.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductFeatureExistenceResponceSchema";
            this.Namespace = "http://tempuri.org/ProductFeatureExistenceResponceSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductFeatureExistenceResponce = new ProductFeatureExistenceResponceDataTable();
            base.Tables.Add(this.tableProductFeatureExistenceResponce);
        }

        public delegate void ProductFeatureExistenceResponceRowChangeEventHandler(object sender, ProductFeatureExistenceResponceRowChangeEvent e);

        /// <summary>The ProductFeatureExistenceResponce table.</summary>
        [Serializable]
        public partial class ProductFeatureExistenceResponceDataTable : TypedTableBase<ProductFeatureExistenceResponceRow>
        {
            private DataColumn columnFeaturesExists;

            public ProductFeatureExistenceResponceDataTable()
            {
                this.TableName = "ProductFeatureExistenceResponce";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductFeatureExistenceResponceDataTable(DataTable table)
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

            protected ProductFeatureExistenceResponceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn FeaturesExistsColumn
            {
                get { return this.columnFeaturesExists; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductFeatureExistenceResponceRow this[int index]
            {
                get { return (ProductFeatureExistenceResponceRow)this.Rows[index]; }
            }

            public event ProductFeatureExistenceResponceRowChangeEventHandler ProductFeatureExistenceResponceRowChanged;

            public void AddProductFeatureExistenceResponceRow(ProductFeatureExistenceResponceRow row)
            {
                this.Rows.Add(row);
            }

            public ProductFeatureExistenceResponceRow AddProductFeatureExistenceResponceRow(bool FeaturesExists)
            {
                ProductFeatureExistenceResponceRow rowProductFeatureExistenceResponceRow = (ProductFeatureExistenceResponceRow)this.NewRow();
                object[] columnValuesArray = new object[] { FeaturesExists };
                rowProductFeatureExistenceResponceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductFeatureExistenceResponceRow);
                return rowProductFeatureExistenceResponceRow;
            }

            public override DataTable Clone()
            {
                ProductFeatureExistenceResponceDataTable cln = (ProductFeatureExistenceResponceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductFeatureExistenceResponceDataTable();
            }

            internal void InitVars()
            {
                this.columnFeaturesExists = base.Columns["FeaturesExists"];
            }

            private void InitClass()
            {
                this.columnFeaturesExists = new DataColumn("FeaturesExists", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnFeaturesExists);
            }

            public ProductFeatureExistenceResponceRow NewProductFeatureExistenceResponceRow()
            {
                return (ProductFeatureExistenceResponceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductFeatureExistenceResponceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductFeatureExistenceResponceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductFeatureExistenceResponceRowChanged != null)
                {
                    this.ProductFeatureExistenceResponceRowChanged(this, new ProductFeatureExistenceResponceRowChangeEvent((ProductFeatureExistenceResponceRow)e.Row, e.Action));
                }
            }

            public void RemoveProductFeatureExistenceResponceRow(ProductFeatureExistenceResponceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductFeatureExistenceResponce table.</summary>
        public partial class ProductFeatureExistenceResponceRow : DataRow
        {
            private ProductFeatureExistenceResponceDataTable tableProductFeatureExistenceResponce;

            internal ProductFeatureExistenceResponceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductFeatureExistenceResponce = (ProductFeatureExistenceResponceDataTable)this.Table;
            }

            public bool FeaturesExists
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProductFeatureExistenceResponce.FeaturesExistsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FeaturesExists' in table 'ProductFeatureExistenceResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableProductFeatureExistenceResponce.FeaturesExistsColumn] = value; }
            }

            public bool IsFeaturesExistsNull()
            {
                return this.IsNull(this.tableProductFeatureExistenceResponce.FeaturesExistsColumn);
            }

            public void SetFeaturesExistsNull()
            {
                this[this.tableProductFeatureExistenceResponce.FeaturesExistsColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductFeatureExistenceResponceRow.</summary>
        public class ProductFeatureExistenceResponceRowChangeEvent : EventArgs
        {
            private ProductFeatureExistenceResponceRow eventRow;
            private DataRowAction eventAction;

            public ProductFeatureExistenceResponceRowChangeEvent(ProductFeatureExistenceResponceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductFeatureExistenceResponceRow Row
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
