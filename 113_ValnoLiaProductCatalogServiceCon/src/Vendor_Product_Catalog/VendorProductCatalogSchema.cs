using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductCatalogService.Contract.Vendor_Product_Catalog
{
    /// <summary>
    /// The products of a vendor's catalog as the catalog screen lists them (VendorProduct), one row a
    /// ProductCatalogItem, with Pict holding the caption of the row's image button.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("VendorProductCatalogSchema")]
    public partial class VendorProductCatalogSchema : DataSet
    {
        private VendorProductDataTable tableVendorProduct;

        public VendorProductCatalogSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected VendorProductCatalogSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["VendorProduct"] != null)
                {
                    base.Tables.Add(new VendorProductDataTable(ds.Tables["VendorProduct"]));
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
        public VendorProductDataTable VendorProduct
        {
            get { return this.tableVendorProduct; }
        }

        public override DataSet Clone()
        {
            VendorProductCatalogSchema cln = (VendorProductCatalogSchema)base.Clone();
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
            this.tableVendorProduct = (VendorProductDataTable)base.Tables["VendorProduct"];
            if (initTable && this.tableVendorProduct != null)
            {
                this.tableVendorProduct.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "VendorProductCatalogSchema";
            this.Namespace = "http://tempuri.org/VendorProductCatalogSchema.xsd";
            this.EnforceConstraints = true;
            this.tableVendorProduct = new VendorProductDataTable();
            base.Tables.Add(this.tableVendorProduct);
        }

        public delegate void VendorProductRowChangeEventHandler(object sender, VendorProductRowChangeEvent e);

        /// <summary>The VendorProduct table.</summary>
        [Serializable]
        public partial class VendorProductDataTable : TypedTableBase<VendorProductRow>
        {
            private DataColumn columnSKU;
            private DataColumn columnUPC;
            private DataColumn columnShortDescription;
            private DataColumn columnFullDescription;
            private DataColumn columnIsItemUniversal;
            private DataColumn columnIsItemBluetooth;
            private DataColumn columnIsItem2p5mm;
            private DataColumn columnInventoryType;
            private DataColumn columnCategory;
            private DataColumn columnPicture;
            private DataColumn columnQuantity;
            private DataColumn columnPrice;
            private DataColumn columnNextReceiveDate;
            private DataColumn columnIsActual;
            private DataColumn columnPict;

            public VendorProductDataTable()
            {
                this.TableName = "VendorProduct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal VendorProductDataTable(DataTable table)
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

            protected VendorProductDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn SKUColumn
            {
                get { return this.columnSKU; }
            }

            public DataColumn UPCColumn
            {
                get { return this.columnUPC; }
            }

            public DataColumn ShortDescriptionColumn
            {
                get { return this.columnShortDescription; }
            }

            public DataColumn FullDescriptionColumn
            {
                get { return this.columnFullDescription; }
            }

            public DataColumn IsItemUniversalColumn
            {
                get { return this.columnIsItemUniversal; }
            }

            public DataColumn IsItemBluetoothColumn
            {
                get { return this.columnIsItemBluetooth; }
            }

            public DataColumn IsItem2p5mmColumn
            {
                get { return this.columnIsItem2p5mm; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return this.columnInventoryType; }
            }

            public DataColumn CategoryColumn
            {
                get { return this.columnCategory; }
            }

            public DataColumn PictureColumn
            {
                get { return this.columnPicture; }
            }

            public DataColumn QuantityColumn
            {
                get { return this.columnQuantity; }
            }

            public DataColumn PriceColumn
            {
                get { return this.columnPrice; }
            }

            public DataColumn NextReceiveDateColumn
            {
                get { return this.columnNextReceiveDate; }
            }

            public DataColumn IsActualColumn
            {
                get { return this.columnIsActual; }
            }

            public DataColumn PictColumn
            {
                get { return this.columnPict; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public VendorProductRow this[int index]
            {
                get { return (VendorProductRow)this.Rows[index]; }
            }

            public event VendorProductRowChangeEventHandler VendorProductRowChanged;

            public void AddVendorProductRow(VendorProductRow row)
            {
                this.Rows.Add(row);
            }

            public VendorProductRow AddVendorProductRow(string SKU, string UPC, string ShortDescription, string FullDescription, bool IsItemUniversal, bool IsItemBluetooth, bool IsItem2p5mm, int InventoryType, string Category, string Picture, int Quantity, decimal Price, string NextReceiveDate, bool IsActual, string Pict)
            {
                VendorProductRow rowVendorProductRow = (VendorProductRow)this.NewRow();
                object[] columnValuesArray = new object[] { SKU, UPC, ShortDescription, FullDescription, IsItemUniversal, IsItemBluetooth, IsItem2p5mm, InventoryType, Category, Picture, Quantity, Price, NextReceiveDate, IsActual, Pict };
                rowVendorProductRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVendorProductRow);
                return rowVendorProductRow;
            }

            public override DataTable Clone()
            {
                VendorProductDataTable cln = (VendorProductDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new VendorProductDataTable();
            }

            internal void InitVars()
            {
                this.columnSKU = base.Columns["SKU"];
                this.columnUPC = base.Columns["UPC"];
                this.columnShortDescription = base.Columns["ShortDescription"];
                this.columnFullDescription = base.Columns["FullDescription"];
                this.columnIsItemUniversal = base.Columns["IsItemUniversal"];
                this.columnIsItemBluetooth = base.Columns["IsItemBluetooth"];
                this.columnIsItem2p5mm = base.Columns["IsItem2p5mm"];
                this.columnInventoryType = base.Columns["InventoryType"];
                this.columnCategory = base.Columns["Category"];
                this.columnPicture = base.Columns["Picture"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnPrice = base.Columns["Price"];
                this.columnNextReceiveDate = base.Columns["NextReceiveDate"];
                this.columnIsActual = base.Columns["IsActual"];
                this.columnPict = base.Columns["Pict"];
            }

            private void InitClass()
            {
                this.columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSKU);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnShortDescription = new DataColumn("ShortDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShortDescription);
                this.columnFullDescription = new DataColumn("FullDescription", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullDescription);
                this.columnIsItemUniversal = new DataColumn("IsItemUniversal", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsItemUniversal);
                this.columnIsItemBluetooth = new DataColumn("IsItemBluetooth", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsItemBluetooth);
                this.columnIsItem2p5mm = new DataColumn("IsItem2p5mm", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsItem2p5mm);
                this.columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryType);
                this.columnCategory = new DataColumn("Category", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCategory);
                this.columnPicture = new DataColumn("Picture", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPicture);
                this.columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnPrice = new DataColumn("Price", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnNextReceiveDate = new DataColumn("NextReceiveDate", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNextReceiveDate);
                this.columnIsActual = new DataColumn("IsActual", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActual);
                this.columnPict = new DataColumn("Pict", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPict);
            }

            public VendorProductRow NewVendorProductRow()
            {
                return (VendorProductRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VendorProductRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(VendorProductRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.VendorProductRowChanged != null)
                {
                    this.VendorProductRowChanged(this, new VendorProductRowChangeEvent((VendorProductRow)e.Row, e.Action));
                }
            }

            public void RemoveVendorProductRow(VendorProductRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the VendorProduct table.</summary>
        public partial class VendorProductRow : DataRow
        {
            private VendorProductDataTable tableVendorProduct;

            internal VendorProductRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableVendorProduct = (VendorProductDataTable)this.Table;
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.SKUColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.UPCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.UPCColumn] = value; }
            }

            public string ShortDescription
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.ShortDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortDescription' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.ShortDescriptionColumn] = value; }
            }

            public string FullDescription
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.FullDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullDescription' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.FullDescriptionColumn] = value; }
            }

            public bool IsItemUniversal
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVendorProduct.IsItemUniversalColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsItemUniversal' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.IsItemUniversalColumn] = value; }
            }

            public bool IsItemBluetooth
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVendorProduct.IsItemBluetoothColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsItemBluetooth' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.IsItemBluetoothColumn] = value; }
            }

            public bool IsItem2p5mm
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVendorProduct.IsItem2p5mmColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsItem2p5mm' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.IsItem2p5mmColumn] = value; }
            }

            public int InventoryType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVendorProduct.InventoryTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.InventoryTypeColumn] = value; }
            }

            public string Category
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.CategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Category' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.CategoryColumn] = value; }
            }

            public string Picture
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.PictureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Picture' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.PictureColumn] = value; }
            }

            public int Quantity
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVendorProduct.QuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Quantity' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.QuantityColumn] = value; }
            }

            public decimal Price
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableVendorProduct.PriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Price' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.PriceColumn] = value; }
            }

            public string NextReceiveDate
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.NextReceiveDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'NextReceiveDate' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.NextReceiveDateColumn] = value; }
            }

            public bool IsActual
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVendorProduct.IsActualColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActual' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.IsActualColumn] = value; }
            }

            public string Pict
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVendorProduct.PictColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Pict' in table 'VendorProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableVendorProduct.PictColumn] = value; }
            }

            public bool IsSKUNull()
            {
                return this.IsNull(this.tableVendorProduct.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[this.tableVendorProduct.SKUColumn] = Convert.DBNull;
            }

            public bool IsUPCNull()
            {
                return this.IsNull(this.tableVendorProduct.UPCColumn);
            }

            public void SetUPCNull()
            {
                this[this.tableVendorProduct.UPCColumn] = Convert.DBNull;
            }

            public bool IsShortDescriptionNull()
            {
                return this.IsNull(this.tableVendorProduct.ShortDescriptionColumn);
            }

            public void SetShortDescriptionNull()
            {
                this[this.tableVendorProduct.ShortDescriptionColumn] = Convert.DBNull;
            }

            public bool IsFullDescriptionNull()
            {
                return this.IsNull(this.tableVendorProduct.FullDescriptionColumn);
            }

            public void SetFullDescriptionNull()
            {
                this[this.tableVendorProduct.FullDescriptionColumn] = Convert.DBNull;
            }

            public bool IsIsItemUniversalNull()
            {
                return this.IsNull(this.tableVendorProduct.IsItemUniversalColumn);
            }

            public void SetIsItemUniversalNull()
            {
                this[this.tableVendorProduct.IsItemUniversalColumn] = Convert.DBNull;
            }

            public bool IsIsItemBluetoothNull()
            {
                return this.IsNull(this.tableVendorProduct.IsItemBluetoothColumn);
            }

            public void SetIsItemBluetoothNull()
            {
                this[this.tableVendorProduct.IsItemBluetoothColumn] = Convert.DBNull;
            }

            public bool IsIsItem2p5mmNull()
            {
                return this.IsNull(this.tableVendorProduct.IsItem2p5mmColumn);
            }

            public void SetIsItem2p5mmNull()
            {
                this[this.tableVendorProduct.IsItem2p5mmColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeNull()
            {
                return this.IsNull(this.tableVendorProduct.InventoryTypeColumn);
            }

            public void SetInventoryTypeNull()
            {
                this[this.tableVendorProduct.InventoryTypeColumn] = Convert.DBNull;
            }

            public bool IsCategoryNull()
            {
                return this.IsNull(this.tableVendorProduct.CategoryColumn);
            }

            public void SetCategoryNull()
            {
                this[this.tableVendorProduct.CategoryColumn] = Convert.DBNull;
            }

            public bool IsPictureNull()
            {
                return this.IsNull(this.tableVendorProduct.PictureColumn);
            }

            public void SetPictureNull()
            {
                this[this.tableVendorProduct.PictureColumn] = Convert.DBNull;
            }

            public bool IsQuantityNull()
            {
                return this.IsNull(this.tableVendorProduct.QuantityColumn);
            }

            public void SetQuantityNull()
            {
                this[this.tableVendorProduct.QuantityColumn] = Convert.DBNull;
            }

            public bool IsPriceNull()
            {
                return this.IsNull(this.tableVendorProduct.PriceColumn);
            }

            public void SetPriceNull()
            {
                this[this.tableVendorProduct.PriceColumn] = Convert.DBNull;
            }

            public bool IsNextReceiveDateNull()
            {
                return this.IsNull(this.tableVendorProduct.NextReceiveDateColumn);
            }

            public void SetNextReceiveDateNull()
            {
                this[this.tableVendorProduct.NextReceiveDateColumn] = Convert.DBNull;
            }

            public bool IsIsActualNull()
            {
                return this.IsNull(this.tableVendorProduct.IsActualColumn);
            }

            public void SetIsActualNull()
            {
                this[this.tableVendorProduct.IsActualColumn] = Convert.DBNull;
            }

            public bool IsPictNull()
            {
                return this.IsNull(this.tableVendorProduct.PictColumn);
            }

            public void SetPictNull()
            {
                this[this.tableVendorProduct.PictColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a VendorProductRow.</summary>
        public class VendorProductRowChangeEvent : EventArgs
        {
            private VendorProductRow eventRow;
            private DataRowAction eventAction;

            public VendorProductRowChangeEvent(VendorProductRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public VendorProductRow Row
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
