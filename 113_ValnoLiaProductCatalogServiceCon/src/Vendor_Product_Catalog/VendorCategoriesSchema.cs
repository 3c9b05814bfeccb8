using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog
{
    /// <summary>
    /// The product categories of a vendor's catalog, as the catalog service's VendorCategoriesSelect answers
    /// (VendorCategoriesResponce, one row a category).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("VendorCategoriesSchema")]
    public partial class VendorCategoriesSchema : DataSet
    {
        private VendorCategoriesResponceDataTable tableVendorCategoriesResponce;

        public VendorCategoriesSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected VendorCategoriesSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["VendorCategoriesResponce"] != null)
                {
                    base.Tables.Add(new VendorCategoriesResponceDataTable(ds.Tables["VendorCategoriesResponce"]));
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
        public VendorCategoriesResponceDataTable VendorCategoriesResponce
        {
            get { return this.tableVendorCategoriesResponce; }
        }

        public override DataSet Clone()
        {
            VendorCategoriesSchema cln = (VendorCategoriesSchema)base.Clone();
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
            this.tableVendorCategoriesResponce = (VendorCategoriesResponceDataTable)base.Tables["VendorCategoriesResponce"];
            if (initTable && this.tableVendorCategoriesResponce != null)
            {
                this.tableVendorCategoriesResponce.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "VendorCategoriesSchema";
            this.Namespace = "http://tempuri.org/VendorCategoriesSchema.xsd";
            this.EnforceConstraints = true;
            this.tableVendorCategoriesResponce = new VendorCategoriesResponceDataTable();
            base.Tables.Add(this.tableVendorCategoriesResponce);
        }

        public delegate void VendorCategoriesResponceRowChangeEventHandler(object sender, VendorCategoriesResponceRowChangeEvent e);

        /// <summary>The VendorCategoriesResponce table.</summary>
        [Serializable]
        public partial class VendorCategoriesResponceDataTable : TypedTableBase<VendorCategoriesResponceRow>
        {
            private DataColumn columnCategory;

            public VendorCategoriesResponceDataTable()
            {
                this.TableName = "VendorCategoriesResponce";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VendorCategoriesResponceDataTable(DataTable table)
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

            protected VendorCategoriesResponceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn CategoryColumn
            {
                get { return this.columnCategory; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public VendorCategoriesResponceRow this[int index]
            {
                get { return (VendorCategoriesResponceRow)this.Rows[index]; }
            }

            public event VendorCategoriesResponceRowChangeEventHandler VendorCategoriesResponceRowChanged;

            public void AddVendorCategoriesResponceRow(VendorCategoriesResponceRow row)
            {
                this.Rows.Add(row);
            }

            public VendorCategoriesResponceRow AddVendorCategoriesResponceRow(string Category)
            {
                VendorCategoriesResponceRow rowVendorCategoriesResponceRow = (VendorCategoriesResponceRow)this.NewRow();
                object[] columnValuesArray = new object[] { Category };
                rowVendorCategoriesResponceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVendorCategoriesResponceRow);
                return rowVendorCategoriesResponceRow;
            }

            public override DataTable Clone()
            {
                VendorCategoriesResponceDataTable cln = (VendorCategoriesResponceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new VendorCategoriesResponceDataTable();
            }

            internal void InitVars()
            {
                this.columnCategory = base.Columns["Category"];
            }

            private void InitClass()
            {
                this.columnCategory = new DataColumn("Category", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCategory);
            }

            public VendorCategoriesResponceRow NewVendorCategoriesResponceRow()
            {
                return (VendorCategoriesResponceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VendorCategoriesResponceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VendorCategoriesResponceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.VendorCategoriesResponceRowChanged != null)
                {
                    this.VendorCategoriesResponceRowChanged(this, new VendorCategoriesResponceRowChangeEvent((VendorCategoriesResponceRow)e.Row, e.Action));
                }
            }

            public void RemoveVendorCategoriesResponceRow(VendorCategoriesResponceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the VendorCategoriesResponce table.</summary>
        public partial class VendorCategoriesResponceRow : DataRow
        {
            private VendorCategoriesResponceDataTable tableVendorCategoriesResponce;

            internal VendorCategoriesResponceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableVendorCategoriesResponce = (VendorCategoriesResponceDataTable)this.Table;
            }

            public string Category
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorCategoriesResponce.CategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Category' in table 'VendorCategoriesResponce' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorCategoriesResponce.CategoryColumn] = value; }
            }

            public bool IsCategoryNull()
            {
                return this.IsNull(this.tableVendorCategoriesResponce.CategoryColumn);
            }

            public void SetCategoryNull()
            {
                this[this.tableVendorCategoriesResponce.CategoryColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a VendorCategoriesResponceRow.</summary>
        public class VendorCategoriesResponceRowChangeEvent : EventArgs
        {
            private VendorCategoriesResponceRow eventRow;
            private DataRowAction eventAction;

            public VendorCategoriesResponceRowChangeEvent(VendorCategoriesResponceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VendorCategoriesResponceRow Row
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
