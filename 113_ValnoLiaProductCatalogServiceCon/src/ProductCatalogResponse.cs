using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductCatalogService.Contract
{
    /// <summary>
    /// Typed result of every catalog lookup: the matching products (Product), the products the
    /// lookup aimed at (TargetProduct), the serial pairs linked to each other (LinkedProduct) and the
    /// raw rows of a blind count lookup (BlindLookUp).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductCatalogResponse")]
    public partial class ProductCatalogResponse : DataSet
    {
        private ProductDataTable tableProduct;
        private TargetProductDataTable tableTargetProduct;
        private LinkedProductDataTable tableLinkedProduct;
        private BlindLookUpDataTable tableBlindLookUp;

        public ProductCatalogResponse()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductCatalogResponse(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["TargetProduct"] != null)
                {
                    base.Tables.Add(new TargetProductDataTable(ds.Tables["TargetProduct"]));
                }
                if (ds.Tables["LinkedProduct"] != null)
                {
                    base.Tables.Add(new LinkedProductDataTable(ds.Tables["LinkedProduct"]));
                }
                if (ds.Tables["BlindLookUp"] != null)
                {
                    base.Tables.Add(new BlindLookUpDataTable(ds.Tables["BlindLookUp"]));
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

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public TargetProductDataTable TargetProduct
        {
            get { return this.tableTargetProduct; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LinkedProductDataTable LinkedProduct
        {
            get { return this.tableLinkedProduct; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BlindLookUpDataTable BlindLookUp
        {
            get { return this.tableBlindLookUp; }
        }

        public override DataSet Clone()
        {
            ProductCatalogResponse cln = (ProductCatalogResponse)base.Clone();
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
            this.tableTargetProduct = (TargetProductDataTable)base.Tables["TargetProduct"];
            if (initTable && this.tableTargetProduct != null)
            {
                this.tableTargetProduct.InitVars();
            }
            this.tableLinkedProduct = (LinkedProductDataTable)base.Tables["LinkedProduct"];
            if (initTable && this.tableLinkedProduct != null)
            {
                this.tableLinkedProduct.InitVars();
            }
            this.tableBlindLookUp = (BlindLookUpDataTable)base.Tables["BlindLookUp"];
            if (initTable && this.tableBlindLookUp != null)
            {
                this.tableBlindLookUp.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductCatalogResponse";
            this.Namespace = "http://tempuri.org/ProductCatalogResponse.xsd";
            this.EnforceConstraints = true;
            this.tableProduct = new ProductDataTable();
            base.Tables.Add(this.tableProduct);
            this.tableTargetProduct = new TargetProductDataTable();
            base.Tables.Add(this.tableTargetProduct);
            this.tableLinkedProduct = new LinkedProductDataTable();
            base.Tables.Add(this.tableLinkedProduct);
            this.tableBlindLookUp = new BlindLookUpDataTable();
            base.Tables.Add(this.tableBlindLookUp);
        }

        public delegate void ProductRowChangeEventHandler(object sender, ProductRowChangeEvent e);

        public delegate void TargetProductRowChangeEventHandler(object sender, TargetProductRowChangeEvent e);

        public delegate void LinkedProductRowChangeEventHandler(object sender, LinkedProductRowChangeEvent e);

        public delegate void BlindLookUpRowChangeEventHandler(object sender, BlindLookUpRowChangeEvent e);

        /// <summary>The Product table.</summary>
        [Serializable]
        public partial class ProductDataTable : TypedTableBase<ProductRow>
        {
            private DataColumn columnVersionID;
            private DataColumn columnCode;
            private DataColumn columnUPC;
            private DataColumn columnUPCAlias;
            private DataColumn columnSKU;
            private DataColumn columnShortName;
            private DataColumn columnFullName;
            private DataColumn columnProductCategoryID;
            private DataColumn columnInventoryTypeID;
            private DataColumn columnSystemCategoryID;
            private DataColumn columnCost;
            private DataColumn columnMinPrice;
            private DataColumn columnPrice;
            private DataColumn columnLinkedReceivingCost;
            private DataColumn columnRest;
            private DataColumn columnTaxValue;
            private DataColumn columnSerial;
            private DataColumn columnAdditionSerial1;
            private DataColumn columnAdditionSerial2;
            private DataColumn columnAdditionSerial3;
            private DataColumn columnBinID;
            private DataColumn columnSenderVendorCode;
            private DataColumn columnReasonCodeId;
            private DataColumn columnGradeCodeId;
            private DataColumn columnDiscount;
            private DataColumn columnIsEOL;
            private DataColumn columnQuantity;
            private DataColumn columnDepartmentId;
            private DataColumn columnBlindLookup;
            private DataColumn columnError;
            private DataColumn columnESN;
            private DataColumn columnSIM;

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

            public DataColumn VersionIDColumn
            {
                get { return this.columnVersionID; }
            }

            public DataColumn CodeColumn
            {
                get { return this.columnCode; }
            }

            public DataColumn UPCColumn
            {
                get { return this.columnUPC; }
            }

            public DataColumn UPCAliasColumn
            {
                get { return this.columnUPCAlias; }
            }

            public DataColumn SKUColumn
            {
                get { return this.columnSKU; }
            }

            public DataColumn ShortNameColumn
            {
                get { return this.columnShortName; }
            }

            public DataColumn FullNameColumn
            {
                get { return this.columnFullName; }
            }

            public DataColumn ProductCategoryIDColumn
            {
                get { return this.columnProductCategoryID; }
            }

            public DataColumn InventoryTypeIDColumn
            {
                get { return this.columnInventoryTypeID; }
            }

            public DataColumn SystemCategoryIDColumn
            {
                get { return this.columnSystemCategoryID; }
            }

            public DataColumn CostColumn
            {
                get { return this.columnCost; }
            }

            public DataColumn MinPriceColumn
            {
                get { return this.columnMinPrice; }
            }

            public DataColumn PriceColumn
            {
                get { return this.columnPrice; }
            }

            public DataColumn LinkedReceivingCostColumn
            {
                get { return this.columnLinkedReceivingCost; }
            }

            public DataColumn RestColumn
            {
                get { return this.columnRest; }
            }

            public DataColumn TaxValueColumn
            {
                get { return this.columnTaxValue; }
            }

            public DataColumn SerialColumn
            {
                get { return this.columnSerial; }
            }

            public DataColumn AdditionSerial1Column
            {
                get { return this.columnAdditionSerial1; }
            }

            public DataColumn AdditionSerial2Column
            {
                get { return this.columnAdditionSerial2; }
            }

            public DataColumn AdditionSerial3Column
            {
                get { return this.columnAdditionSerial3; }
            }

            public DataColumn BinIDColumn
            {
                get { return this.columnBinID; }
            }

            public DataColumn SenderVendorCodeColumn
            {
                get { return this.columnSenderVendorCode; }
            }

            public DataColumn ReasonCodeIdColumn
            {
                get { return this.columnReasonCodeId; }
            }

            public DataColumn GradeCodeIdColumn
            {
                get { return this.columnGradeCodeId; }
            }

            public DataColumn DiscountColumn
            {
                get { return this.columnDiscount; }
            }

            public DataColumn IsEOLColumn
            {
                get { return this.columnIsEOL; }
            }

            public DataColumn QuantityColumn
            {
                get { return this.columnQuantity; }
            }

            public DataColumn DepartmentIdColumn
            {
                get { return this.columnDepartmentId; }
            }

            public DataColumn BlindLookupColumn
            {
                get { return this.columnBlindLookup; }
            }

            public DataColumn ErrorColumn
            {
                get { return this.columnError; }
            }

            public DataColumn ESNColumn
            {
                get { return this.columnESN; }
            }

            public DataColumn SIMColumn
            {
                get { return this.columnSIM; }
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

            public ProductRow AddProductRow(int VersionID, string Code, string UPC, string UPCAlias, string SKU, string ShortName, string FullName, int ProductCategoryID, int InventoryTypeID, int SystemCategoryID, decimal Cost, decimal MinPrice, decimal Price, decimal LinkedReceivingCost, int Rest, decimal TaxValue, string Serial, string AdditionSerial1, string AdditionSerial2, string AdditionSerial3, int BinID, int SenderVendorCode, global::System.Guid ReasonCodeId, int GradeCodeId, decimal Discount, bool IsEOL, int Quantity, int DepartmentId, string BlindLookup)
            {
                ProductRow rowProductRow = (ProductRow)this.NewRow();
                object[] columnValuesArray = new object[] { VersionID, Code, UPC, UPCAlias, SKU, ShortName, FullName, ProductCategoryID, InventoryTypeID, SystemCategoryID, Cost, MinPrice, Price, LinkedReceivingCost, Rest, TaxValue, Serial, AdditionSerial1, AdditionSerial2, AdditionSerial3, BinID, SenderVendorCode, ReasonCodeId, GradeCodeId, Discount, IsEOL, Quantity, DepartmentId, BlindLookup };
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
                this.columnVersionID = base.Columns["VersionID"];
                this.columnCode = base.Columns["Code"];
                this.columnUPC = base.Columns["UPC"];
                this.columnUPCAlias = base.Columns["UPCAlias"];
                this.columnSKU = base.Columns["SKU"];
                this.columnShortName = base.Columns["ShortName"];
                this.columnFullName = base.Columns["FullName"];
                this.columnProductCategoryID = base.Columns["ProductCategoryID"];
                this.columnInventoryTypeID = base.Columns["InventoryTypeID"];
                this.columnSystemCategoryID = base.Columns["SystemCategoryID"];
                this.columnCost = base.Columns["Cost"];
                this.columnMinPrice = base.Columns["MinPrice"];
                this.columnPrice = base.Columns["Price"];
                this.columnLinkedReceivingCost = base.Columns["LinkedReceivingCost"];
                this.columnRest = base.Columns["Rest"];
                this.columnTaxValue = base.Columns["TaxValue"];
                this.columnSerial = base.Columns["Serial"];
                this.columnAdditionSerial1 = base.Columns["AdditionSerial1"];
                this.columnAdditionSerial2 = base.Columns["AdditionSerial2"];
                this.columnAdditionSerial3 = base.Columns["AdditionSerial3"];
                this.columnBinID = base.Columns["BinID"];
                this.columnSenderVendorCode = base.Columns["SenderVendorCode"];
                this.columnReasonCodeId = base.Columns["ReasonCodeId"];
                this.columnGradeCodeId = base.Columns["GradeCodeId"];
                this.columnDiscount = base.Columns["Discount"];
                this.columnIsEOL = base.Columns["IsEOL"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnDepartmentId = base.Columns["DepartmentId"];
                this.columnBlindLookup = base.Columns["BlindLookup"];
                this.columnError = base.Columns["Error"];
                this.columnESN = base.Columns["ESN"];
                this.columnSIM = base.Columns["SIM"];
            }

            private void InitClass()
            {
                this.columnVersionID = new DataColumn("VersionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnUPCAlias = new DataColumn("UPCAlias", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPCAlias);
                this.columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSKU);
                this.columnShortName = new DataColumn("ShortName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnShortName);
                this.columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnProductCategoryID = new DataColumn("ProductCategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductCategoryID);
                this.columnInventoryTypeID = new DataColumn("InventoryTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryTypeID);
                this.columnSystemCategoryID = new DataColumn("SystemCategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategoryID);
                this.columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCost);
                this.columnMinPrice = new DataColumn("MinPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinPrice);
                this.columnPrice = new DataColumn("Price", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnLinkedReceivingCost = new DataColumn("LinkedReceivingCost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedReceivingCost);
                this.columnRest = new DataColumn("Rest", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRest);
                this.columnTaxValue = new DataColumn("TaxValue", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTaxValue);
                this.columnSerial = new DataColumn("Serial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnAdditionSerial1 = new DataColumn("AdditionSerial1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdditionSerial1);
                this.columnAdditionSerial2 = new DataColumn("AdditionSerial2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdditionSerial2);
                this.columnAdditionSerial3 = new DataColumn("AdditionSerial3", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAdditionSerial3);
                this.columnBinID = new DataColumn("BinID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBinID);
                this.columnSenderVendorCode = new DataColumn("SenderVendorCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSenderVendorCode);
                this.columnReasonCodeId = new DataColumn("ReasonCodeId", typeof(global::System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnReasonCodeId);
                this.columnGradeCodeId = new DataColumn("GradeCodeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGradeCodeId);
                this.columnDiscount = new DataColumn("Discount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnIsEOL = new DataColumn("IsEOL", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsEOL);
                this.columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnDepartmentId = new DataColumn("DepartmentId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDepartmentId);
                this.columnBlindLookup = new DataColumn("BlindLookup", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBlindLookup);
                this.columnError = new DataColumn("Error", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnError);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSIM);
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

        /// <summary>The TargetProduct table.</summary>
        [Serializable]
        public partial class TargetProductDataTable : TypedTableBase<TargetProductRow>
        {
            private DataColumn columnProductCode;

            public TargetProductDataTable()
            {
                this.TableName = "TargetProduct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TargetProductDataTable(DataTable table)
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

            protected TargetProductDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductCodeColumn
            {
                get { return this.columnProductCode; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public TargetProductRow this[int index]
            {
                get { return (TargetProductRow)this.Rows[index]; }
            }

            public event TargetProductRowChangeEventHandler TargetProductRowChanged;

            public void AddTargetProductRow(TargetProductRow row)
            {
                this.Rows.Add(row);
            }

            public TargetProductRow AddTargetProductRow(string ProductCode)
            {
                TargetProductRow rowTargetProductRow = (TargetProductRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductCode };
                rowTargetProductRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowTargetProductRow);
                return rowTargetProductRow;
            }

            public override DataTable Clone()
            {
                TargetProductDataTable cln = (TargetProductDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TargetProductDataTable();
            }

            internal void InitVars()
            {
                this.columnProductCode = base.Columns["ProductCode"];
            }

            private void InitClass()
            {
                this.columnProductCode = new DataColumn("ProductCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductCode);
            }

            public TargetProductRow NewTargetProductRow()
            {
                return (TargetProductRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TargetProductRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TargetProductRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.TargetProductRowChanged != null)
                {
                    this.TargetProductRowChanged(this, new TargetProductRowChangeEvent((TargetProductRow)e.Row, e.Action));
                }
            }

            public void RemoveTargetProductRow(TargetProductRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The LinkedProduct table.</summary>
        [Serializable]
        public partial class LinkedProductDataTable : TypedTableBase<LinkedProductRow>
        {
            private DataColumn columnFirstSerialNumber;
            private DataColumn columnFirstSerialProductCode;
            private DataColumn columnFirstProductCost;
            private DataColumn columnSecondSerialNumber;
            private DataColumn columnSecondSerialProductCode;
            private DataColumn columnSecondProductCost;

            public LinkedProductDataTable()
            {
                this.TableName = "LinkedProduct";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LinkedProductDataTable(DataTable table)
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

            protected LinkedProductDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn FirstSerialNumberColumn
            {
                get { return this.columnFirstSerialNumber; }
            }

            public DataColumn FirstSerialProductCodeColumn
            {
                get { return this.columnFirstSerialProductCode; }
            }

            public DataColumn FirstProductCostColumn
            {
                get { return this.columnFirstProductCost; }
            }

            public DataColumn SecondSerialNumberColumn
            {
                get { return this.columnSecondSerialNumber; }
            }

            public DataColumn SecondSerialProductCodeColumn
            {
                get { return this.columnSecondSerialProductCode; }
            }

            public DataColumn SecondProductCostColumn
            {
                get { return this.columnSecondProductCost; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public LinkedProductRow this[int index]
            {
                get { return (LinkedProductRow)this.Rows[index]; }
            }

            public event LinkedProductRowChangeEventHandler LinkedProductRowChanged;

            public void AddLinkedProductRow(LinkedProductRow row)
            {
                this.Rows.Add(row);
            }

            public LinkedProductRow AddLinkedProductRow(string FirstSerialNumber, string FirstSerialProductCode, decimal FirstProductCost, string SecondSerialNumber, string SecondSerialProductCode, decimal SecondProductCost)
            {
                LinkedProductRow rowLinkedProductRow = (LinkedProductRow)this.NewRow();
                object[] columnValuesArray = new object[] { FirstSerialNumber, FirstSerialProductCode, FirstProductCost, SecondSerialNumber, SecondSerialProductCode, SecondProductCost };
                rowLinkedProductRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowLinkedProductRow);
                return rowLinkedProductRow;
            }

            public override DataTable Clone()
            {
                LinkedProductDataTable cln = (LinkedProductDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new LinkedProductDataTable();
            }

            internal void InitVars()
            {
                this.columnFirstSerialNumber = base.Columns["FirstSerialNumber"];
                this.columnFirstSerialProductCode = base.Columns["FirstSerialProductCode"];
                this.columnFirstProductCost = base.Columns["FirstProductCost"];
                this.columnSecondSerialNumber = base.Columns["SecondSerialNumber"];
                this.columnSecondSerialProductCode = base.Columns["SecondSerialProductCode"];
                this.columnSecondProductCost = base.Columns["SecondProductCost"];
            }

            private void InitClass()
            {
                this.columnFirstSerialNumber = new DataColumn("FirstSerialNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFirstSerialNumber);
                this.columnFirstSerialProductCode = new DataColumn("FirstSerialProductCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFirstSerialProductCode);
                this.columnFirstProductCost = new DataColumn("FirstProductCost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnFirstProductCost);
                this.columnSecondSerialNumber = new DataColumn("SecondSerialNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSecondSerialNumber);
                this.columnSecondSerialProductCode = new DataColumn("SecondSerialProductCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSecondSerialProductCode);
                this.columnSecondProductCost = new DataColumn("SecondProductCost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnSecondProductCost);
            }

            public LinkedProductRow NewLinkedProductRow()
            {
                return (LinkedProductRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LinkedProductRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LinkedProductRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.LinkedProductRowChanged != null)
                {
                    this.LinkedProductRowChanged(this, new LinkedProductRowChangeEvent((LinkedProductRow)e.Row, e.Action));
                }
            }

            public void RemoveLinkedProductRow(LinkedProductRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The BlindLookUp table.</summary>
        [Serializable]
        public partial class BlindLookUpDataTable : TypedTableBase<BlindLookUpRow>
        {
            private DataColumn columnID;
            private DataColumn columnVersionID;
            private DataColumn columnUPC;
            private DataColumn columnSKU;
            private DataColumn columnProductName;
            private DataColumn columnProductCategoryID;
            private DataColumn columnInventoryType;
            private DataColumn columnSystemCategoryID;
            private DataColumn columnRest;
            private DataColumn columnSerial1;

            public BlindLookUpDataTable()
            {
                this.TableName = "BlindLookUp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BlindLookUpDataTable(DataTable table)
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

            protected BlindLookUpDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn VersionIDColumn
            {
                get { return this.columnVersionID; }
            }

            public DataColumn UPCColumn
            {
                get { return this.columnUPC; }
            }

            public DataColumn SKUColumn
            {
                get { return this.columnSKU; }
            }

            public DataColumn ProductNameColumn
            {
                get { return this.columnProductName; }
            }

            public DataColumn ProductCategoryIDColumn
            {
                get { return this.columnProductCategoryID; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return this.columnInventoryType; }
            }

            public DataColumn SystemCategoryIDColumn
            {
                get { return this.columnSystemCategoryID; }
            }

            public DataColumn RestColumn
            {
                get { return this.columnRest; }
            }

            public DataColumn Serial1Column
            {
                get { return this.columnSerial1; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public BlindLookUpRow this[int index]
            {
                get { return (BlindLookUpRow)this.Rows[index]; }
            }

            public event BlindLookUpRowChangeEventHandler BlindLookUpRowChanged;

            public void AddBlindLookUpRow(BlindLookUpRow row)
            {
                this.Rows.Add(row);
            }

            public BlindLookUpRow AddBlindLookUpRow(int ID, int VersionID, string UPC, string SKU, string ProductName, int ProductCategoryID, int InventoryType, int SystemCategoryID, int Rest, string Serial1)
            {
                BlindLookUpRow rowBlindLookUpRow = (BlindLookUpRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, VersionID, UPC, SKU, ProductName, ProductCategoryID, InventoryType, SystemCategoryID, Rest, Serial1 };
                rowBlindLookUpRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBlindLookUpRow);
                return rowBlindLookUpRow;
            }

            public override DataTable Clone()
            {
                BlindLookUpDataTable cln = (BlindLookUpDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BlindLookUpDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnVersionID = base.Columns["VersionID"];
                this.columnUPC = base.Columns["UPC"];
                this.columnSKU = base.Columns["SKU"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnProductCategoryID = base.Columns["ProductCategoryID"];
                this.columnInventoryType = base.Columns["InventoryType"];
                this.columnSystemCategoryID = base.Columns["SystemCategoryID"];
                this.columnRest = base.Columns["Rest"];
                this.columnSerial1 = base.Columns["Serial1"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnVersionID = new DataColumn("VersionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSKU);
                this.columnProductName = new DataColumn("ProductName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnProductCategoryID = new DataColumn("ProductCategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductCategoryID);
                this.columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryType);
                this.columnSystemCategoryID = new DataColumn("SystemCategoryID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategoryID);
                this.columnRest = new DataColumn("Rest", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRest);
                this.columnSerial1 = new DataColumn("Serial1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSerial1);
            }

            public BlindLookUpRow NewBlindLookUpRow()
            {
                return (BlindLookUpRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BlindLookUpRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BlindLookUpRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.BlindLookUpRowChanged != null)
                {
                    this.BlindLookUpRowChanged(this, new BlindLookUpRowChangeEvent((BlindLookUpRow)e.Row, e.Action));
                }
            }

            public void RemoveBlindLookUpRow(BlindLookUpRow row)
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

            public int VersionID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.VersionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VersionID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.VersionIDColumn] = value; }
            }

            public string Code
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.CodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.CodeColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.UPCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.UPCColumn] = value; }
            }

            public string UPCAlias
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.UPCAliasColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPCAlias' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.UPCAliasColumn] = value; }
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.SKUColumn] = value; }
            }

            public string ShortName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.ShortNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortName' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ShortNameColumn] = value; }
            }

            public string FullName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.FullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullName' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.FullNameColumn] = value; }
            }

            public int ProductCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.ProductCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductCategoryID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ProductCategoryIDColumn] = value; }
            }

            public int InventoryTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.InventoryTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryTypeID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.InventoryTypeIDColumn] = value; }
            }

            public int SystemCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.SystemCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategoryID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.SystemCategoryIDColumn] = value; }
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.CostColumn] = value; }
            }

            public decimal MinPrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.MinPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinPrice' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.MinPriceColumn] = value; }
            }

            public decimal Price
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.PriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Price' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.PriceColumn] = value; }
            }

            public decimal LinkedReceivingCost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.LinkedReceivingCostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LinkedReceivingCost' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.LinkedReceivingCostColumn] = value; }
            }

            public int Rest
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.RestColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Rest' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.RestColumn] = value; }
            }

            public decimal TaxValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.TaxValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxValue' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.TaxValueColumn] = value; }
            }

            public string Serial
            {
                get
                {
                    // No serial reads as empty: the lookups add rows with a null serial and then test its text.
                    if (this.IsSerialNull())
                        return string.Empty;
                    try
                    {
                        return (string)this[this.tableProduct.SerialColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Serial' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.SerialColumn] = value; }
            }

            public string AdditionSerial1
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.AdditionSerial1Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdditionSerial1' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.AdditionSerial1Column] = value; }
            }

            public string AdditionSerial2
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.AdditionSerial2Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdditionSerial2' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.AdditionSerial2Column] = value; }
            }

            public string AdditionSerial3
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.AdditionSerial3Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdditionSerial3' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.AdditionSerial3Column] = value; }
            }

            public int BinID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.BinIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BinID' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.BinIDColumn] = value; }
            }

            public int SenderVendorCode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.SenderVendorCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SenderVendorCode' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.SenderVendorCodeColumn] = value; }
            }

            public global::System.Guid ReasonCodeId
            {
                get
                {
                    try
                    {
                        return (global::System.Guid)this[this.tableProduct.ReasonCodeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReasonCodeId' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ReasonCodeIdColumn] = value; }
            }

            public int GradeCodeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.GradeCodeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GradeCodeId' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.GradeCodeIdColumn] = value; }
            }

            public decimal Discount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProduct.DiscountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Discount' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.DiscountColumn] = value; }
            }

            public bool IsEOL
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProduct.IsEOLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsEOL' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.IsEOLColumn] = value; }
            }

            public int Quantity
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.QuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Quantity' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.QuantityColumn] = value; }
            }

            public int DepartmentId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProduct.DepartmentIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentId' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.DepartmentIdColumn] = value; }
            }

            public string BlindLookup
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.BlindLookupColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BlindLookup' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.BlindLookupColumn] = value; }
            }

            public string Error
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.ErrorColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Error' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ErrorColumn] = value; }
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.ESNColumn] = value; }
            }

            public string SIM
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProduct.SIMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SIM' in table 'Product' is DBNull.", e);
                    }
                }
                set { this[this.tableProduct.SIMColumn] = value; }
            }

            public bool IsVersionIDNull()
            {
                return this.IsNull(this.tableProduct.VersionIDColumn);
            }

            public void SetVersionIDNull()
            {
                this[this.tableProduct.VersionIDColumn] = Convert.DBNull;
            }

            public bool IsCodeNull()
            {
                return this.IsNull(this.tableProduct.CodeColumn);
            }

            public void SetCodeNull()
            {
                this[this.tableProduct.CodeColumn] = Convert.DBNull;
            }

            public bool IsUPCNull()
            {
                return this.IsNull(this.tableProduct.UPCColumn);
            }

            public void SetUPCNull()
            {
                this[this.tableProduct.UPCColumn] = Convert.DBNull;
            }

            public bool IsUPCAliasNull()
            {
                return this.IsNull(this.tableProduct.UPCAliasColumn);
            }

            public void SetUPCAliasNull()
            {
                this[this.tableProduct.UPCAliasColumn] = Convert.DBNull;
            }

            public bool IsSKUNull()
            {
                return this.IsNull(this.tableProduct.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[this.tableProduct.SKUColumn] = Convert.DBNull;
            }

            public bool IsShortNameNull()
            {
                return this.IsNull(this.tableProduct.ShortNameColumn);
            }

            public void SetShortNameNull()
            {
                this[this.tableProduct.ShortNameColumn] = Convert.DBNull;
            }

            public bool IsFullNameNull()
            {
                return this.IsNull(this.tableProduct.FullNameColumn);
            }

            public void SetFullNameNull()
            {
                this[this.tableProduct.FullNameColumn] = Convert.DBNull;
            }

            public bool IsProductCategoryIDNull()
            {
                return this.IsNull(this.tableProduct.ProductCategoryIDColumn);
            }

            public void SetProductCategoryIDNull()
            {
                this[this.tableProduct.ProductCategoryIDColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeIDNull()
            {
                return this.IsNull(this.tableProduct.InventoryTypeIDColumn);
            }

            public void SetInventoryTypeIDNull()
            {
                this[this.tableProduct.InventoryTypeIDColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryIDNull()
            {
                return this.IsNull(this.tableProduct.SystemCategoryIDColumn);
            }

            public void SetSystemCategoryIDNull()
            {
                this[this.tableProduct.SystemCategoryIDColumn] = Convert.DBNull;
            }

            public bool IsCostNull()
            {
                return this.IsNull(this.tableProduct.CostColumn);
            }

            public void SetCostNull()
            {
                this[this.tableProduct.CostColumn] = Convert.DBNull;
            }

            public bool IsMinPriceNull()
            {
                return this.IsNull(this.tableProduct.MinPriceColumn);
            }

            public void SetMinPriceNull()
            {
                this[this.tableProduct.MinPriceColumn] = Convert.DBNull;
            }

            public bool IsPriceNull()
            {
                return this.IsNull(this.tableProduct.PriceColumn);
            }

            public void SetPriceNull()
            {
                this[this.tableProduct.PriceColumn] = Convert.DBNull;
            }

            public bool IsLinkedReceivingCostNull()
            {
                return this.IsNull(this.tableProduct.LinkedReceivingCostColumn);
            }

            public void SetLinkedReceivingCostNull()
            {
                this[this.tableProduct.LinkedReceivingCostColumn] = Convert.DBNull;
            }

            public bool IsRestNull()
            {
                return this.IsNull(this.tableProduct.RestColumn);
            }

            public void SetRestNull()
            {
                this[this.tableProduct.RestColumn] = Convert.DBNull;
            }

            public bool IsTaxValueNull()
            {
                return this.IsNull(this.tableProduct.TaxValueColumn);
            }

            public void SetTaxValueNull()
            {
                this[this.tableProduct.TaxValueColumn] = Convert.DBNull;
            }

            public bool IsSerialNull()
            {
                return this.IsNull(this.tableProduct.SerialColumn);
            }

            public void SetSerialNull()
            {
                this[this.tableProduct.SerialColumn] = Convert.DBNull;
            }

            public bool IsAdditionSerial1Null()
            {
                return this.IsNull(this.tableProduct.AdditionSerial1Column);
            }

            public void SetAdditionSerial1Null()
            {
                this[this.tableProduct.AdditionSerial1Column] = Convert.DBNull;
            }

            public bool IsAdditionSerial2Null()
            {
                return this.IsNull(this.tableProduct.AdditionSerial2Column);
            }

            public void SetAdditionSerial2Null()
            {
                this[this.tableProduct.AdditionSerial2Column] = Convert.DBNull;
            }

            public bool IsAdditionSerial3Null()
            {
                return this.IsNull(this.tableProduct.AdditionSerial3Column);
            }

            public void SetAdditionSerial3Null()
            {
                this[this.tableProduct.AdditionSerial3Column] = Convert.DBNull;
            }

            public bool IsBinIDNull()
            {
                return this.IsNull(this.tableProduct.BinIDColumn);
            }

            public void SetBinIDNull()
            {
                this[this.tableProduct.BinIDColumn] = Convert.DBNull;
            }

            public bool IsSenderVendorCodeNull()
            {
                return this.IsNull(this.tableProduct.SenderVendorCodeColumn);
            }

            public void SetSenderVendorCodeNull()
            {
                this[this.tableProduct.SenderVendorCodeColumn] = Convert.DBNull;
            }

            public bool IsReasonCodeIdNull()
            {
                return this.IsNull(this.tableProduct.ReasonCodeIdColumn);
            }

            public void SetReasonCodeIdNull()
            {
                this[this.tableProduct.ReasonCodeIdColumn] = Convert.DBNull;
            }

            public bool IsGradeCodeIdNull()
            {
                return this.IsNull(this.tableProduct.GradeCodeIdColumn);
            }

            public void SetGradeCodeIdNull()
            {
                this[this.tableProduct.GradeCodeIdColumn] = Convert.DBNull;
            }

            public bool IsDiscountNull()
            {
                return this.IsNull(this.tableProduct.DiscountColumn);
            }

            public void SetDiscountNull()
            {
                this[this.tableProduct.DiscountColumn] = Convert.DBNull;
            }

            public bool IsIsEOLNull()
            {
                return this.IsNull(this.tableProduct.IsEOLColumn);
            }

            public void SetIsEOLNull()
            {
                this[this.tableProduct.IsEOLColumn] = Convert.DBNull;
            }

            public bool IsQuantityNull()
            {
                return this.IsNull(this.tableProduct.QuantityColumn);
            }

            public void SetQuantityNull()
            {
                this[this.tableProduct.QuantityColumn] = Convert.DBNull;
            }

            public bool IsDepartmentIdNull()
            {
                return this.IsNull(this.tableProduct.DepartmentIdColumn);
            }

            public void SetDepartmentIdNull()
            {
                this[this.tableProduct.DepartmentIdColumn] = Convert.DBNull;
            }

            public bool IsBlindLookupNull()
            {
                return this.IsNull(this.tableProduct.BlindLookupColumn);
            }

            public void SetBlindLookupNull()
            {
                this[this.tableProduct.BlindLookupColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the TargetProduct table.</summary>
        public partial class TargetProductRow : DataRow
        {
            private TargetProductDataTable tableTargetProduct;

            internal TargetProductRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTargetProduct = (TargetProductDataTable)this.Table;
            }

            public string ProductCode
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableTargetProduct.ProductCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductCode' in table 'TargetProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableTargetProduct.ProductCodeColumn] = value; }
            }

            public bool IsProductCodeNull()
            {
                return this.IsNull(this.tableTargetProduct.ProductCodeColumn);
            }

            public void SetProductCodeNull()
            {
                this[this.tableTargetProduct.ProductCodeColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the LinkedProduct table.</summary>
        public partial class LinkedProductRow : DataRow
        {
            private LinkedProductDataTable tableLinkedProduct;

            internal LinkedProductRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableLinkedProduct = (LinkedProductDataTable)this.Table;
            }

            public string FirstSerialNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableLinkedProduct.FirstSerialNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstSerialNumber' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.FirstSerialNumberColumn] = value; }
            }

            public string FirstSerialProductCode
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableLinkedProduct.FirstSerialProductCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstSerialProductCode' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.FirstSerialProductCodeColumn] = value; }
            }

            public decimal FirstProductCost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableLinkedProduct.FirstProductCostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstProductCost' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.FirstProductCostColumn] = value; }
            }

            public string SecondSerialNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableLinkedProduct.SecondSerialNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SecondSerialNumber' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.SecondSerialNumberColumn] = value; }
            }

            public string SecondSerialProductCode
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableLinkedProduct.SecondSerialProductCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SecondSerialProductCode' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.SecondSerialProductCodeColumn] = value; }
            }

            public decimal SecondProductCost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableLinkedProduct.SecondProductCostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SecondProductCost' in table 'LinkedProduct' is DBNull.", e);
                    }
                }
                set { this[this.tableLinkedProduct.SecondProductCostColumn] = value; }
            }

            public bool IsFirstSerialNumberNull()
            {
                return this.IsNull(this.tableLinkedProduct.FirstSerialNumberColumn);
            }

            public void SetFirstSerialNumberNull()
            {
                this[this.tableLinkedProduct.FirstSerialNumberColumn] = Convert.DBNull;
            }

            public bool IsFirstSerialProductCodeNull()
            {
                return this.IsNull(this.tableLinkedProduct.FirstSerialProductCodeColumn);
            }

            public void SetFirstSerialProductCodeNull()
            {
                this[this.tableLinkedProduct.FirstSerialProductCodeColumn] = Convert.DBNull;
            }

            public bool IsFirstProductCostNull()
            {
                return this.IsNull(this.tableLinkedProduct.FirstProductCostColumn);
            }

            public void SetFirstProductCostNull()
            {
                this[this.tableLinkedProduct.FirstProductCostColumn] = Convert.DBNull;
            }

            public bool IsSecondSerialNumberNull()
            {
                return this.IsNull(this.tableLinkedProduct.SecondSerialNumberColumn);
            }

            public void SetSecondSerialNumberNull()
            {
                this[this.tableLinkedProduct.SecondSerialNumberColumn] = Convert.DBNull;
            }

            public bool IsSecondSerialProductCodeNull()
            {
                return this.IsNull(this.tableLinkedProduct.SecondSerialProductCodeColumn);
            }

            public void SetSecondSerialProductCodeNull()
            {
                this[this.tableLinkedProduct.SecondSerialProductCodeColumn] = Convert.DBNull;
            }

            public bool IsSecondProductCostNull()
            {
                return this.IsNull(this.tableLinkedProduct.SecondProductCostColumn);
            }

            public void SetSecondProductCostNull()
            {
                this[this.tableLinkedProduct.SecondProductCostColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the BlindLookUp table.</summary>
        public partial class BlindLookUpRow : DataRow
        {
            private BlindLookUpDataTable tableBlindLookUp;

            internal BlindLookUpRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBlindLookUp = (BlindLookUpDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.IDColumn] = value; }
            }

            public int VersionID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.VersionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VersionID' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.VersionIDColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBlindLookUp.UPCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.UPCColumn] = value; }
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBlindLookUp.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.SKUColumn] = value; }
            }

            public string ProductName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBlindLookUp.ProductNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductName' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.ProductNameColumn] = value; }
            }

            public int ProductCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.ProductCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductCategoryID' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.ProductCategoryIDColumn] = value; }
            }

            public int InventoryType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.InventoryTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.InventoryTypeColumn] = value; }
            }

            public int SystemCategoryID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.SystemCategoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategoryID' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.SystemCategoryIDColumn] = value; }
            }

            public int Rest
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBlindLookUp.RestColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Rest' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.RestColumn] = value; }
            }

            public string Serial1
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBlindLookUp.Serial1Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Serial1' in table 'BlindLookUp' is DBNull.", e);
                    }
                }
                set { this[this.tableBlindLookUp.Serial1Column] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableBlindLookUp.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableBlindLookUp.IDColumn] = Convert.DBNull;
            }

            public bool IsVersionIDNull()
            {
                return this.IsNull(this.tableBlindLookUp.VersionIDColumn);
            }

            public void SetVersionIDNull()
            {
                this[this.tableBlindLookUp.VersionIDColumn] = Convert.DBNull;
            }

            public bool IsUPCNull()
            {
                return this.IsNull(this.tableBlindLookUp.UPCColumn);
            }

            public void SetUPCNull()
            {
                this[this.tableBlindLookUp.UPCColumn] = Convert.DBNull;
            }

            public bool IsSKUNull()
            {
                return this.IsNull(this.tableBlindLookUp.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[this.tableBlindLookUp.SKUColumn] = Convert.DBNull;
            }

            public bool IsProductNameNull()
            {
                return this.IsNull(this.tableBlindLookUp.ProductNameColumn);
            }

            public void SetProductNameNull()
            {
                this[this.tableBlindLookUp.ProductNameColumn] = Convert.DBNull;
            }

            public bool IsProductCategoryIDNull()
            {
                return this.IsNull(this.tableBlindLookUp.ProductCategoryIDColumn);
            }

            public void SetProductCategoryIDNull()
            {
                this[this.tableBlindLookUp.ProductCategoryIDColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeNull()
            {
                return this.IsNull(this.tableBlindLookUp.InventoryTypeColumn);
            }

            public void SetInventoryTypeNull()
            {
                this[this.tableBlindLookUp.InventoryTypeColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryIDNull()
            {
                return this.IsNull(this.tableBlindLookUp.SystemCategoryIDColumn);
            }

            public void SetSystemCategoryIDNull()
            {
                this[this.tableBlindLookUp.SystemCategoryIDColumn] = Convert.DBNull;
            }

            public bool IsRestNull()
            {
                return this.IsNull(this.tableBlindLookUp.RestColumn);
            }

            public void SetRestNull()
            {
                this[this.tableBlindLookUp.RestColumn] = Convert.DBNull;
            }

            public bool IsSerial1Null()
            {
                return this.IsNull(this.tableBlindLookUp.Serial1Column);
            }

            public void SetSerial1Null()
            {
                this[this.tableBlindLookUp.Serial1Column] = Convert.DBNull;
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

        /// <summary>Event data of a change to a TargetProductRow.</summary>
        public class TargetProductRowChangeEvent : EventArgs
        {
            private TargetProductRow eventRow;
            private DataRowAction eventAction;

            public TargetProductRowChangeEvent(TargetProductRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TargetProductRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a LinkedProductRow.</summary>
        public class LinkedProductRowChangeEvent : EventArgs
        {
            private LinkedProductRow eventRow;
            private DataRowAction eventAction;

            public LinkedProductRowChangeEvent(LinkedProductRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LinkedProductRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a BlindLookUpRow.</summary>
        public class BlindLookUpRowChangeEvent : EventArgs
        {
            private BlindLookUpRow eventRow;
            private DataRowAction eventAction;

            public BlindLookUpRowChangeEvent(BlindLookUpRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BlindLookUpRow Row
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
