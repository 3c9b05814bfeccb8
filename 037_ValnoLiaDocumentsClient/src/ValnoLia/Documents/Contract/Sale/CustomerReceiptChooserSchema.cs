using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Sale
{
    /// <summary>
    /// Request and answer of the customer receipt finder: the search filter and the service mode going
    /// out, the receipts (Invoices), their product lines (Products) and line taxes (sl_SaleReceiptItems)
    /// coming back, and the screen's own state (Interface.OKEnabled).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CustomerReceiptChooserSchema")]
    public partial class CustomerReceiptChooserSchema : DataSet
    {
        private FilterDataTable tableFilter;
        private ServiceModeDataTable tableServiceMode;
        private InterfaceDataTable tableInterface;
        private InvoicesDataTable tableInvoices;
        private ProductsDataTable tableProducts;
        private sl_SaleReceiptItemsDataTable tablesl_SaleReceiptItems;

        public CustomerReceiptChooserSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CustomerReceiptChooserSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Filter"] != null)
                {
                    base.Tables.Add(new FilterDataTable(ds.Tables["Filter"]));
                }
                if (ds.Tables["ServiceMode"] != null)
                {
                    base.Tables.Add(new ServiceModeDataTable(ds.Tables["ServiceMode"]));
                }
                if (ds.Tables["Interface"] != null)
                {
                    base.Tables.Add(new InterfaceDataTable(ds.Tables["Interface"]));
                }
                if (ds.Tables["Invoices"] != null)
                {
                    base.Tables.Add(new InvoicesDataTable(ds.Tables["Invoices"]));
                }
                if (ds.Tables["Products"] != null)
                {
                    base.Tables.Add(new ProductsDataTable(ds.Tables["Products"]));
                }
                if (ds.Tables["sl_SaleReceiptItems"] != null)
                {
                    base.Tables.Add(new sl_SaleReceiptItemsDataTable(ds.Tables["sl_SaleReceiptItems"]));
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
        public FilterDataTable Filter
        {
            get { return this.tableFilter; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServiceModeDataTable ServiceMode
        {
            get { return this.tableServiceMode; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InterfaceDataTable Interface
        {
            get { return this.tableInterface; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InvoicesDataTable Invoices
        {
            get { return this.tableInvoices; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductsDataTable Products
        {
            get { return this.tableProducts; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sl_SaleReceiptItemsDataTable sl_SaleReceiptItems
        {
            get { return this.tablesl_SaleReceiptItems; }
        }

        public override DataSet Clone()
        {
            CustomerReceiptChooserSchema cln = (CustomerReceiptChooserSchema)base.Clone();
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
            this.tableFilter = (FilterDataTable)base.Tables["Filter"];
            if (initTable && this.tableFilter != null)
            {
                this.tableFilter.InitVars();
            }
            this.tableServiceMode = (ServiceModeDataTable)base.Tables["ServiceMode"];
            if (initTable && this.tableServiceMode != null)
            {
                this.tableServiceMode.InitVars();
            }
            this.tableInterface = (InterfaceDataTable)base.Tables["Interface"];
            if (initTable && this.tableInterface != null)
            {
                this.tableInterface.InitVars();
            }
            this.tableInvoices = (InvoicesDataTable)base.Tables["Invoices"];
            if (initTable && this.tableInvoices != null)
            {
                this.tableInvoices.InitVars();
            }
            this.tableProducts = (ProductsDataTable)base.Tables["Products"];
            if (initTable && this.tableProducts != null)
            {
                this.tableProducts.InitVars();
            }
            this.tablesl_SaleReceiptItems = (sl_SaleReceiptItemsDataTable)base.Tables["sl_SaleReceiptItems"];
            if (initTable && this.tablesl_SaleReceiptItems != null)
            {
                this.tablesl_SaleReceiptItems.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CustomerReceiptChooserSchema";
            this.Namespace = "http://tempuri.org/CustomerReceiptChooserSchema.xsd";
            this.EnforceConstraints = true;
            this.tableFilter = new FilterDataTable();
            base.Tables.Add(this.tableFilter);
            this.tableServiceMode = new ServiceModeDataTable();
            base.Tables.Add(this.tableServiceMode);
            this.tableInterface = new InterfaceDataTable();
            base.Tables.Add(this.tableInterface);
            this.tableInvoices = new InvoicesDataTable();
            base.Tables.Add(this.tableInvoices);
            this.tableProducts = new ProductsDataTable();
            base.Tables.Add(this.tableProducts);
            this.tablesl_SaleReceiptItems = new sl_SaleReceiptItemsDataTable();
            base.Tables.Add(this.tablesl_SaleReceiptItems);
        }

        public delegate void FilterRowChangeEventHandler(object sender, FilterRowChangeEvent e);

        public delegate void ServiceModeRowChangeEventHandler(object sender, ServiceModeRowChangeEvent e);

        public delegate void InterfaceRowChangeEventHandler(object sender, InterfaceRowChangeEvent e);

        public delegate void InvoicesRowChangeEventHandler(object sender, InvoicesRowChangeEvent e);

        public delegate void ProductsRowChangeEventHandler(object sender, ProductsRowChangeEvent e);

        public delegate void sl_SaleReceiptItemsRowChangeEventHandler(object sender, sl_SaleReceiptItemsRowChangeEvent e);

        /// <summary>The Filter table.</summary>
        [Serializable]
        public partial class FilterDataTable : TypedTableBase<FilterRow>
        {
            private DataColumn columnDateFrom;
            private DataColumn columnDateTo;
            private DataColumn columnCustomer;
            private DataColumn columnStore;
            private DataColumn columnStores;
            private DataColumn columnReceiptNum;
            private DataColumn columnIsReturnFromAllStores;
            private DataColumn columnCurrentLocationID;
            private DataColumn columnProductID;
            private DataColumn columnBundleID;

            public FilterDataTable()
            {
                this.TableName = "Filter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal FilterDataTable(DataTable table)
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

            protected FilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DateFromColumn
            {
                get { return this.columnDateFrom; }
            }

            public DataColumn DateToColumn
            {
                get { return this.columnDateTo; }
            }

            public DataColumn CustomerColumn
            {
                get { return this.columnCustomer; }
            }

            public DataColumn StoreColumn
            {
                get { return this.columnStore; }
            }

            public DataColumn StoresColumn
            {
                get { return this.columnStores; }
            }

            public DataColumn ReceiptNumColumn
            {
                get { return this.columnReceiptNum; }
            }

            public DataColumn IsReturnFromAllStoresColumn
            {
                get { return this.columnIsReturnFromAllStores; }
            }

            public DataColumn CurrentLocationIDColumn
            {
                get { return this.columnCurrentLocationID; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn BundleIDColumn
            {
                get { return this.columnBundleID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FilterRow this[int index]
            {
                get { return (FilterRow)this.Rows[index]; }
            }

            public event FilterRowChangeEventHandler FilterRowChanged;

            public void AddFilterRow(FilterRow row)
            {
                this.Rows.Add(row);
            }

            public FilterRow AddFilterRow(global::System.DateTime DateFrom, global::System.DateTime DateTo, int Customer, int Store, string Stores, string ReceiptNum, bool IsReturnFromAllStores, int CurrentLocationID, int ProductID, int BundleID)
            {
                FilterRow rowFilterRow = (FilterRow)this.NewRow();
                object[] columnValuesArray = new object[] { DateFrom, DateTo, Customer, Store, Stores, ReceiptNum, IsReturnFromAllStores, CurrentLocationID, ProductID, BundleID };
                rowFilterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFilterRow);
                return rowFilterRow;
            }

            public override DataTable Clone()
            {
                FilterDataTable cln = (FilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new FilterDataTable();
            }

            internal void InitVars()
            {
                this.columnDateFrom = base.Columns["DateFrom"];
                this.columnDateTo = base.Columns["DateTo"];
                this.columnCustomer = base.Columns["Customer"];
                this.columnStore = base.Columns["Store"];
                this.columnStores = base.Columns["Stores"];
                this.columnReceiptNum = base.Columns["ReceiptNum"];
                this.columnIsReturnFromAllStores = base.Columns["IsReturnFromAllStores"];
                this.columnCurrentLocationID = base.Columns["CurrentLocationID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnBundleID = base.Columns["BundleID"];
            }

            private void InitClass()
            {
                this.columnDateFrom = new DataColumn("DateFrom", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateFrom);
                this.columnDateTo = new DataColumn("DateTo", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateTo);
                // Local as the chooser's document keeps them, so the receipt's lines merge into it.
                this.columnDateFrom.DateTimeMode = DataSetDateTime.Local;
                this.columnDateTo.DateTimeMode = DataSetDateTime.Local;
                this.columnCustomer = new DataColumn("Customer", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCustomer);
                this.columnStore = new DataColumn("Store", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStore);
                this.columnStores = new DataColumn("Stores", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStores);
                this.columnReceiptNum = new DataColumn("ReceiptNum", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReceiptNum);
                this.columnIsReturnFromAllStores = new DataColumn("IsReturnFromAllStores", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsReturnFromAllStores);
                this.columnCurrentLocationID = new DataColumn("CurrentLocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCurrentLocationID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnBundleID = new DataColumn("BundleID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBundleID);
                // The chooser's serial and amount boxes bind these.
                base.Columns.Add(new DataColumn("Serial", typeof(string), null, MappingType.Element));
                base.Columns.Add(new DataColumn("AmountFrom", typeof(decimal), null, MappingType.Element));
                base.Columns.Add(new DataColumn("AmountTo", typeof(decimal), null, MappingType.Element));
            }

            public FilterRow NewFilterRow()
            {
                return (FilterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FilterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.FilterRowChanged != null)
                {
                    this.FilterRowChanged(this, new FilterRowChangeEvent((FilterRow)e.Row, e.Action));
                }
            }

            public void RemoveFilterRow(FilterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ServiceMode table.</summary>
        [Serializable]
        public partial class ServiceModeDataTable : TypedTableBase<ServiceModeRow>
        {
            private DataColumn columnMode;

            public ServiceModeDataTable()
            {
                this.TableName = "ServiceMode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ServiceModeDataTable(DataTable table)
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

            protected ServiceModeDataTable(SerializationInfo info, StreamingContext context)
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

            public ServiceModeRow this[int index]
            {
                get { return (ServiceModeRow)this.Rows[index]; }
            }

            public event ServiceModeRowChangeEventHandler ServiceModeRowChanged;

            public void AddServiceModeRow(ServiceModeRow row)
            {
                this.Rows.Add(row);
            }

            public ServiceModeRow AddServiceModeRow(int Mode)
            {
                ServiceModeRow rowServiceModeRow = (ServiceModeRow)this.NewRow();
                object[] columnValuesArray = new object[] { Mode };
                rowServiceModeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowServiceModeRow);
                return rowServiceModeRow;
            }

            public override DataTable Clone()
            {
                ServiceModeDataTable cln = (ServiceModeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ServiceModeDataTable();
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

            public ServiceModeRow NewServiceModeRow()
            {
                return (ServiceModeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ServiceModeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ServiceModeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ServiceModeRowChanged != null)
                {
                    this.ServiceModeRowChanged(this, new ServiceModeRowChangeEvent((ServiceModeRow)e.Row, e.Action));
                }
            }

            public void RemoveServiceModeRow(ServiceModeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Interface table.</summary>
        [Serializable]
        public partial class InterfaceDataTable : TypedTableBase<InterfaceRow>
        {
            private DataColumn columnOKEnabled;

            public InterfaceDataTable()
            {
                this.TableName = "Interface";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InterfaceDataTable(DataTable table)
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

            protected InterfaceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn OKEnabledColumn
            {
                get { return this.columnOKEnabled; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InterfaceRow this[int index]
            {
                get { return (InterfaceRow)this.Rows[index]; }
            }

            public event InterfaceRowChangeEventHandler InterfaceRowChanged;

            public void AddInterfaceRow(InterfaceRow row)
            {
                this.Rows.Add(row);
            }

            public InterfaceRow AddInterfaceRow(bool OKEnabled)
            {
                InterfaceRow rowInterfaceRow = (InterfaceRow)this.NewRow();
                object[] columnValuesArray = new object[] { OKEnabled };
                rowInterfaceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInterfaceRow);
                return rowInterfaceRow;
            }

            public override DataTable Clone()
            {
                InterfaceDataTable cln = (InterfaceDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InterfaceDataTable();
            }

            internal void InitVars()
            {
                this.columnOKEnabled = base.Columns["OKEnabled"];
            }

            private void InitClass()
            {
                this.columnOKEnabled = new DataColumn("OKEnabled", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOKEnabled);
            }

            public InterfaceRow NewInterfaceRow()
            {
                return (InterfaceRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InterfaceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InterfaceRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InterfaceRowChanged != null)
                {
                    this.InterfaceRowChanged(this, new InterfaceRowChangeEvent((InterfaceRow)e.Row, e.Action));
                }
            }

            public void RemoveInterfaceRow(InterfaceRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Invoices table.</summary>
        [Serializable]
        public partial class InvoicesDataTable : TypedTableBase<InvoicesRow>
        {
            private DataColumn columnID;
            private DataColumn columnCreatedTS;
            private DataColumn columnExternalPOSReceiptID;
            private DataColumn columnCustomerID;
            private DataColumn columnExternalID;
            private DataColumn columnOrderID;
            private DataColumn columnIsNotTax;

            public InvoicesDataTable()
            {
                this.TableName = "Invoices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvoicesDataTable(DataTable table)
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

            protected InvoicesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return this.columnCreatedTS; }
            }

            public DataColumn ExternalPOSReceiptIDColumn
            {
                get { return this.columnExternalPOSReceiptID; }
            }

            public DataColumn CustomerIDColumn
            {
                get { return this.columnCustomerID; }
            }

            public DataColumn ExternalIDColumn
            {
                get { return this.columnExternalID; }
            }

            public DataColumn OrderIDColumn
            {
                get { return this.columnOrderID; }
            }

            public DataColumn IsNotTaxColumn
            {
                get { return this.columnIsNotTax; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvoicesRow this[int index]
            {
                get { return (InvoicesRow)this.Rows[index]; }
            }

            public event InvoicesRowChangeEventHandler InvoicesRowChanged;

            public void AddInvoicesRow(InvoicesRow row)
            {
                this.Rows.Add(row);
            }

            public InvoicesRow AddInvoicesRow(int ID, global::System.DateTime CreatedTS, string ExternalPOSReceiptID)
            {
                InvoicesRow rowInvoicesRow = (InvoicesRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, CreatedTS, ExternalPOSReceiptID };
                rowInvoicesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInvoicesRow);
                return rowInvoicesRow;
            }

            public override DataTable Clone()
            {
                InvoicesDataTable cln = (InvoicesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvoicesDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnCreatedTS = base.Columns["CreatedTS"];
                this.columnExternalPOSReceiptID = base.Columns["ExternalPOSReceiptID"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnExternalID = base.Columns["ExternalID"];
                this.columnOrderID = base.Columns["OrderID"];
                this.columnIsNotTax = base.Columns["IsNotTax"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnCreatedTS = new DataColumn("CreatedTS", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTS);
                this.columnExternalPOSReceiptID = new DataColumn("ExternalPOSReceiptID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExternalPOSReceiptID);
                this.columnCustomerID = new DataColumn("CustomerID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnExternalID = new DataColumn("ExternalID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExternalID);
                this.columnOrderID = new DataColumn("OrderID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOrderID);
                this.columnIsNotTax = new DataColumn("IsNotTax", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsNotTax);
                // The chooser's receipts grid shows these under Customer, Store and Amount.
                base.Columns.Add(new DataColumn("CustomerName", typeof(string), null, MappingType.Element));
                base.Columns.Add(new DataColumn("StoreName", typeof(string), null, MappingType.Element));
                base.Columns.Add(new DataColumn("TotalSale", typeof(decimal), null, MappingType.Element));
            }

            public InvoicesRow NewInvoicesRow()
            {
                return (InvoicesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvoicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvoicesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvoicesRowChanged != null)
                {
                    this.InvoicesRowChanged(this, new InvoicesRowChangeEvent((InvoicesRow)e.Row, e.Action));
                }
            }

            public void RemoveInvoicesRow(InvoicesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Products table.</summary>
        [Serializable]
        public partial class ProductsDataTable : TypedTableBase<ProductsRow>
        {
            private DataColumn columnID;
            private DataColumn columnTransactionID;
            private DataColumn columnProductID;
            private DataColumn columnUPC;
            private DataColumn columnDescription;
            private DataColumn columnProductType;
            private DataColumn columnSerial;
            private DataColumn columnQuantity;
            private DataColumn columnUnitPrice;
            private DataColumn columnRetailSalePrice;
            private DataColumn columnMinSalePrice;
            private DataColumn columnProductCost;
            private DataColumn columnExtendedPrice;
            private DataColumn columnDiscount;
            private DataColumn columnCouponDiscount;
            private DataColumn columnTax;
            private DataColumn columnTaxValue;
            private DataColumn columnTaxCode;
            private DataColumn columnIsAllowedTaxChange;
            private DataColumn columnvalueMethodOfTaxCalculation;
            private DataColumn columnvalueTaxOption;
            private DataColumn columnActive;
            private DataColumn columnSystemCategory;
            private DataColumn columnInventoryType;
            private DataColumn columnStoreID;
            private DataColumn columnBundleID;
            private DataColumn columnIsProfitProduct;
            private DataColumn columnLinkedSim;
            private DataColumn columnLinkedSimSerial;
            private DataColumn columnLinkSimFreeSell;
            private DataColumn columnLinkSimFreeReceive;
            private DataColumn columnMasterProductID;
            private DataColumn columnMasterProductSerial;
            private DataColumn columnExternalServiceInfo;
            private DataColumn columnCarrierName;
            private DataColumn columnServicePlanName;
            private DataColumn columnactivationTypeName;
            private DataColumn columncontractTerms;
            private DataColumn columnCellPhoneNumber;
            private DataColumn columnESN;
            private DataColumn columnSIM;
            private DataColumn columnPhoneModel;
            private DataColumn columnIsFinancing;
            private DataColumn columnFinancingProgramID;
            private DataColumn columnFinancingProgramName;
            private DataColumn columnFinancedAmount;
            private DataColumn columnIsCompensated;
            private DataColumn columnIsCanReturn;
            private DataColumn columnIsReturnPolicyViolated;
            private DataColumn columnSelected;
            private DataColumn columnTag;
            private DataColumn columnIsExistsDiscounts;

            public ProductsDataTable()
            {
                this.TableName = "Products";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductsDataTable(DataTable table)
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

            protected ProductsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn TransactionIDColumn
            {
                get { return this.columnTransactionID; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn UPCColumn
            {
                get { return this.columnUPC; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn ProductTypeColumn
            {
                get { return this.columnProductType; }
            }

            public DataColumn SerialColumn
            {
                get { return this.columnSerial; }
            }

            public DataColumn QuantityColumn
            {
                get { return this.columnQuantity; }
            }

            public DataColumn UnitPriceColumn
            {
                get { return this.columnUnitPrice; }
            }

            public DataColumn RetailSalePriceColumn
            {
                get { return this.columnRetailSalePrice; }
            }

            public DataColumn MinSalePriceColumn
            {
                get { return this.columnMinSalePrice; }
            }

            public DataColumn ProductCostColumn
            {
                get { return this.columnProductCost; }
            }

            public DataColumn ExtendedPriceColumn
            {
                get { return this.columnExtendedPrice; }
            }

            public DataColumn DiscountColumn
            {
                get { return this.columnDiscount; }
            }

            public DataColumn CouponDiscountColumn
            {
                get { return this.columnCouponDiscount; }
            }

            public DataColumn TaxColumn
            {
                get { return this.columnTax; }
            }

            public DataColumn TaxValueColumn
            {
                get { return this.columnTaxValue; }
            }

            public DataColumn TaxCodeColumn
            {
                get { return this.columnTaxCode; }
            }

            public DataColumn IsAllowedTaxChangeColumn
            {
                get { return this.columnIsAllowedTaxChange; }
            }

            public DataColumn valueMethodOfTaxCalculationColumn
            {
                get { return this.columnvalueMethodOfTaxCalculation; }
            }

            public DataColumn valueTaxOptionColumn
            {
                get { return this.columnvalueTaxOption; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.columnActive; }
            }

            public DataColumn SystemCategoryColumn
            {
                get { return this.columnSystemCategory; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return this.columnInventoryType; }
            }

            public DataColumn StoreIDColumn
            {
                get { return this.columnStoreID; }
            }

            public DataColumn BundleIDColumn
            {
                get { return this.columnBundleID; }
            }

            public DataColumn IsProfitProductColumn
            {
                get { return this.columnIsProfitProduct; }
            }

            public DataColumn LinkedSimColumn
            {
                get { return this.columnLinkedSim; }
            }

            public DataColumn LinkedSimSerialColumn
            {
                get { return this.columnLinkedSimSerial; }
            }

            public DataColumn LinkSimFreeSellColumn
            {
                get { return this.columnLinkSimFreeSell; }
            }

            public DataColumn LinkSimFreeReceiveColumn
            {
                get { return this.columnLinkSimFreeReceive; }
            }

            public DataColumn MasterProductIDColumn
            {
                get { return this.columnMasterProductID; }
            }

            public DataColumn MasterProductSerialColumn
            {
                get { return this.columnMasterProductSerial; }
            }

            public DataColumn ExternalServiceInfoColumn
            {
                get { return this.columnExternalServiceInfo; }
            }

            public DataColumn CarrierNameColumn
            {
                get { return this.columnCarrierName; }
            }

            public DataColumn ServicePlanNameColumn
            {
                get { return this.columnServicePlanName; }
            }

            public DataColumn activationTypeNameColumn
            {
                get { return this.columnactivationTypeName; }
            }

            public DataColumn contractTermsColumn
            {
                get { return this.columncontractTerms; }
            }

            public DataColumn CellPhoneNumberColumn
            {
                get { return this.columnCellPhoneNumber; }
            }

            public DataColumn ESNColumn
            {
                get { return this.columnESN; }
            }

            public DataColumn SIMColumn
            {
                get { return this.columnSIM; }
            }

            public DataColumn PhoneModelColumn
            {
                get { return this.columnPhoneModel; }
            }

            public DataColumn IsFinancingColumn
            {
                get { return this.columnIsFinancing; }
            }

            public DataColumn FinancingProgramIDColumn
            {
                get { return this.columnFinancingProgramID; }
            }

            public DataColumn FinancingProgramNameColumn
            {
                get { return this.columnFinancingProgramName; }
            }

            public DataColumn FinancedAmountColumn
            {
                get { return this.columnFinancedAmount; }
            }

            public DataColumn IsCompensatedColumn
            {
                get { return this.columnIsCompensated; }
            }

            public DataColumn IsCanReturnColumn
            {
                get { return this.columnIsCanReturn; }
            }

            public DataColumn IsReturnPolicyViolatedColumn
            {
                get { return this.columnIsReturnPolicyViolated; }
            }

            public DataColumn SelectedColumn
            {
                get { return this.columnSelected; }
            }

            public DataColumn TagColumn
            {
                get { return this.columnTag; }
            }

            public DataColumn IsExistsDiscountsColumn
            {
                get { return this.columnIsExistsDiscounts; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductsRow this[int index]
            {
                get { return (ProductsRow)this.Rows[index]; }
            }

            public event ProductsRowChangeEventHandler ProductsRowChanged;

            public void AddProductsRow(ProductsRow row)
            {
                this.Rows.Add(row);
            }

            public ProductsRow AddProductsRow(int ID, int TransactionID, int ProductID, string UPC, string Description, string ProductType, string Serial, int Quantity, decimal UnitPrice, decimal RetailSalePrice, decimal MinSalePrice, decimal ProductCost, decimal ExtendedPrice, decimal Discount, decimal CouponDiscount, double Tax, double TaxValue, int TaxCode, int IsAllowedTaxChange, int valueMethodOfTaxCalculation, bool valueTaxOption, string Active, int SystemCategory, int InventoryType, int StoreID, int BundleID, bool IsProfitProduct, int LinkedSim, string LinkedSimSerial, bool LinkSimFreeSell, bool LinkSimFreeReceive, int MasterProductID, string MasterProductSerial, string ExternalServiceInfo, string CarrierName, string ServicePlanName, string activationTypeName, int contractTerms, string CellPhoneNumber, string ESN, string SIM, string PhoneModel, bool IsFinancing, int FinancingProgramID, string FinancingProgramName, decimal FinancedAmount, bool IsCompensated, bool IsCanReturn, bool IsReturnPolicyViolated, bool Selected, int Tag)
            {
                ProductsRow rowProductsRow = (ProductsRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, TransactionID, ProductID, UPC, Description, ProductType, Serial, Quantity, UnitPrice, RetailSalePrice, MinSalePrice, ProductCost, ExtendedPrice, Discount, CouponDiscount, Tax, TaxValue, TaxCode, IsAllowedTaxChange, valueMethodOfTaxCalculation, valueTaxOption, Active, SystemCategory, InventoryType, StoreID, BundleID, IsProfitProduct, LinkedSim, LinkedSimSerial, LinkSimFreeSell, LinkSimFreeReceive, MasterProductID, MasterProductSerial, ExternalServiceInfo, CarrierName, ServicePlanName, activationTypeName, contractTerms, CellPhoneNumber, ESN, SIM, PhoneModel, IsFinancing, FinancingProgramID, FinancingProgramName, FinancedAmount, IsCompensated, IsCanReturn, IsReturnPolicyViolated, Selected, Tag };
                rowProductsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductsRow);
                return rowProductsRow;
            }

            public override DataTable Clone()
            {
                ProductsDataTable cln = (ProductsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductsDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnTransactionID = base.Columns["TransactionID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnUPC = base.Columns["UPC"];
                this.columnDescription = base.Columns["Description"];
                this.columnProductType = base.Columns["ProductType"];
                this.columnSerial = base.Columns["Serial"];
                this.columnQuantity = base.Columns["Quantity"];
                this.columnUnitPrice = base.Columns["UnitPrice"];
                this.columnRetailSalePrice = base.Columns["RetailSalePrice"];
                this.columnMinSalePrice = base.Columns["MinSalePrice"];
                this.columnProductCost = base.Columns["ProductCost"];
                this.columnExtendedPrice = base.Columns["ExtendedPrice"];
                this.columnDiscount = base.Columns["Discount"];
                this.columnCouponDiscount = base.Columns["CouponDiscount"];
                this.columnTax = base.Columns["Tax"];
                this.columnTaxValue = base.Columns["TaxValue"];
                this.columnTaxCode = base.Columns["TaxCode"];
                this.columnIsAllowedTaxChange = base.Columns["IsAllowedTaxChange"];
                this.columnvalueMethodOfTaxCalculation = base.Columns["valueMethodOfTaxCalculation"];
                this.columnvalueTaxOption = base.Columns["valueTaxOption"];
                this.columnActive = base.Columns["Active"];
                this.columnSystemCategory = base.Columns["SystemCategory"];
                this.columnInventoryType = base.Columns["InventoryType"];
                this.columnStoreID = base.Columns["StoreID"];
                this.columnBundleID = base.Columns["BundleID"];
                this.columnIsProfitProduct = base.Columns["IsProfitProduct"];
                this.columnLinkedSim = base.Columns["LinkedSim"];
                this.columnLinkedSimSerial = base.Columns["LinkedSimSerial"];
                this.columnLinkSimFreeSell = base.Columns["LinkSimFreeSell"];
                this.columnLinkSimFreeReceive = base.Columns["LinkSimFreeReceive"];
                this.columnMasterProductID = base.Columns["MasterProductID"];
                this.columnMasterProductSerial = base.Columns["MasterProductSerial"];
                this.columnExternalServiceInfo = base.Columns["ExternalServiceInfo"];
                this.columnCarrierName = base.Columns["CarrierName"];
                this.columnServicePlanName = base.Columns["ServicePlanName"];
                this.columnactivationTypeName = base.Columns["activationTypeName"];
                this.columncontractTerms = base.Columns["contractTerms"];
                this.columnCellPhoneNumber = base.Columns["CellPhoneNumber"];
                this.columnESN = base.Columns["ESN"];
                this.columnSIM = base.Columns["SIM"];
                this.columnPhoneModel = base.Columns["PhoneModel"];
                this.columnIsFinancing = base.Columns["IsFinancing"];
                this.columnFinancingProgramID = base.Columns["FinancingProgramID"];
                this.columnFinancingProgramName = base.Columns["FinancingProgramName"];
                this.columnFinancedAmount = base.Columns["FinancedAmount"];
                this.columnIsCompensated = base.Columns["IsCompensated"];
                this.columnIsCanReturn = base.Columns["IsCanReturn"];
                this.columnIsReturnPolicyViolated = base.Columns["IsReturnPolicyViolated"];
                this.columnSelected = base.Columns["Selected"];
                this.columnTag = base.Columns["Tag"];
                this.columnIsExistsDiscounts = base.Columns["IsExistsDiscounts"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTransactionID = new DataColumn("TransactionID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTransactionID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnUPC = new DataColumn("UPC", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUPC);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnProductType = new DataColumn("ProductType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductType);
                this.columnSerial = new DataColumn("Serial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnUnitPrice = new DataColumn("UnitPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnUnitPrice);
                this.columnRetailSalePrice = new DataColumn("RetailSalePrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnRetailSalePrice);
                this.columnMinSalePrice = new DataColumn("MinSalePrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinSalePrice);
                this.columnProductCost = new DataColumn("ProductCost", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnProductCost);
                this.columnExtendedPrice = new DataColumn("ExtendedPrice", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnExtendedPrice);
                this.columnDiscount = new DataColumn("Discount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnCouponDiscount = new DataColumn("CouponDiscount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCouponDiscount);
                this.columnTax = new DataColumn("Tax", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTax);
                this.columnTaxValue = new DataColumn("TaxValue", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTaxValue);
                this.columnTaxCode = new DataColumn("TaxCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTaxCode);
                this.columnIsAllowedTaxChange = new DataColumn("IsAllowedTaxChange", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIsAllowedTaxChange);
                this.columnvalueMethodOfTaxCalculation = new DataColumn("valueMethodOfTaxCalculation", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnvalueMethodOfTaxCalculation);
                this.columnvalueTaxOption = new DataColumn("valueTaxOption", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnvalueTaxOption);
                this.columnActive = new DataColumn("Active", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategory);
                this.columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryType);
                this.columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreID);
                this.columnBundleID = new DataColumn("BundleID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBundleID);
                this.columnIsProfitProduct = new DataColumn("IsProfitProduct", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsProfitProduct);
                this.columnLinkedSim = new DataColumn("LinkedSim", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedSim);
                this.columnLinkedSimSerial = new DataColumn("LinkedSimSerial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLinkedSimSerial);
                this.columnLinkSimFreeSell = new DataColumn("LinkSimFreeSell", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLinkSimFreeSell);
                this.columnLinkSimFreeReceive = new DataColumn("LinkSimFreeReceive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnLinkSimFreeReceive);
                this.columnMasterProductID = new DataColumn("MasterProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMasterProductID);
                this.columnMasterProductSerial = new DataColumn("MasterProductSerial", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMasterProductSerial);
                this.columnExternalServiceInfo = new DataColumn("ExternalServiceInfo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExternalServiceInfo);
                this.columnCarrierName = new DataColumn("CarrierName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierName);
                this.columnServicePlanName = new DataColumn("ServicePlanName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanName);
                this.columnactivationTypeName = new DataColumn("activationTypeName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnactivationTypeName);
                this.columncontractTerms = new DataColumn("contractTerms", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columncontractTerms);
                this.columnCellPhoneNumber = new DataColumn("CellPhoneNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCellPhoneNumber);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSIM);
                this.columnPhoneModel = new DataColumn("PhoneModel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhoneModel);
                this.columnIsFinancing = new DataColumn("IsFinancing", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsFinancing);
                this.columnFinancingProgramID = new DataColumn("FinancingProgramID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFinancingProgramID);
                this.columnFinancingProgramName = new DataColumn("FinancingProgramName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFinancingProgramName);
                this.columnFinancedAmount = new DataColumn("FinancedAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnFinancedAmount);
                this.columnIsCompensated = new DataColumn("IsCompensated", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCompensated);
                this.columnIsCanReturn = new DataColumn("IsCanReturn", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCanReturn);
                this.columnIsReturnPolicyViolated = new DataColumn("IsReturnPolicyViolated", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsReturnPolicyViolated);
                this.columnSelected = new DataColumn("Selected", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSelected);
                this.columnTag = new DataColumn("Tag", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTag);
                this.columnIsExistsDiscounts = new DataColumn("IsExistsDiscounts", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsExistsDiscounts);
            }

            public ProductsRow NewProductsRow()
            {
                return (ProductsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductsRowChanged != null)
                {
                    this.ProductsRowChanged(this, new ProductsRowChangeEvent((ProductsRow)e.Row, e.Action));
                }
            }

            public void RemoveProductsRow(ProductsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The sl_SaleReceiptItems table.</summary>
        [Serializable]
        public partial class sl_SaleReceiptItemsDataTable : TypedTableBase<sl_SaleReceiptItemsRow>
        {
            private DataColumn columnLineItemID;
            private DataColumn columnTaxID;
            private DataColumn columnTaxValue;
            private DataColumn columnTaxAmount;

            public sl_SaleReceiptItemsDataTable()
            {
                this.TableName = "sl_SaleReceiptItems";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal sl_SaleReceiptItemsDataTable(DataTable table)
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

            protected sl_SaleReceiptItemsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LineItemIDColumn
            {
                get { return this.columnLineItemID; }
            }

            public DataColumn TaxIDColumn
            {
                get { return this.columnTaxID; }
            }

            public DataColumn TaxValueColumn
            {
                get { return this.columnTaxValue; }
            }

            public DataColumn TaxAmountColumn
            {
                get { return this.columnTaxAmount; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public sl_SaleReceiptItemsRow this[int index]
            {
                get { return (sl_SaleReceiptItemsRow)this.Rows[index]; }
            }

            public event sl_SaleReceiptItemsRowChangeEventHandler sl_SaleReceiptItemsRowChanged;

            public void Addsl_SaleReceiptItemsRow(sl_SaleReceiptItemsRow row)
            {
                this.Rows.Add(row);
            }

            public sl_SaleReceiptItemsRow Addsl_SaleReceiptItemsRow(int LineItemID, int TaxID, double TaxValue, decimal TaxAmount)
            {
                sl_SaleReceiptItemsRow rowsl_SaleReceiptItemsRow = (sl_SaleReceiptItemsRow)this.NewRow();
                object[] columnValuesArray = new object[] { LineItemID, TaxID, TaxValue, TaxAmount };
                rowsl_SaleReceiptItemsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowsl_SaleReceiptItemsRow);
                return rowsl_SaleReceiptItemsRow;
            }

            public override DataTable Clone()
            {
                sl_SaleReceiptItemsDataTable cln = (sl_SaleReceiptItemsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_SaleReceiptItemsDataTable();
            }

            internal void InitVars()
            {
                this.columnLineItemID = base.Columns["LineItemID"];
                this.columnTaxID = base.Columns["TaxID"];
                this.columnTaxValue = base.Columns["TaxValue"];
                this.columnTaxAmount = base.Columns["TaxAmount"];
            }

            private void InitClass()
            {
                this.columnLineItemID = new DataColumn("LineItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLineItemID);
                this.columnTaxID = new DataColumn("TaxID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTaxID);
                this.columnTaxValue = new DataColumn("TaxValue", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTaxValue);
                this.columnTaxAmount = new DataColumn("TaxAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTaxAmount);
            }

            public sl_SaleReceiptItemsRow Newsl_SaleReceiptItemsRow()
            {
                return (sl_SaleReceiptItemsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_SaleReceiptItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_SaleReceiptItemsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.sl_SaleReceiptItemsRowChanged != null)
                {
                    this.sl_SaleReceiptItemsRowChanged(this, new sl_SaleReceiptItemsRowChangeEvent((sl_SaleReceiptItemsRow)e.Row, e.Action));
                }
            }

            public void Removesl_SaleReceiptItemsRow(sl_SaleReceiptItemsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Filter table.</summary>
        public partial class FilterRow : DataRow
        {
            private FilterDataTable tableFilter;

            internal FilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableFilter = (FilterDataTable)this.Table;
            }

            public global::System.DateTime DateFrom
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[this.tableFilter.DateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateFrom' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.DateFromColumn] = value; }
            }

            public global::System.DateTime DateTo
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[this.tableFilter.DateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateTo' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.DateToColumn] = value; }
            }

            public int Customer
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFilter.CustomerColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Customer' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.CustomerColumn] = value; }
            }

            public int Store
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFilter.StoreColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Store' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.StoreColumn] = value; }
            }

            public string Stores
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableFilter.StoresColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Stores' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.StoresColumn] = value; }
            }

            public string ReceiptNum
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableFilter.ReceiptNumColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReceiptNum' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.ReceiptNumColumn] = value; }
            }

            public bool IsReturnFromAllStores
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableFilter.IsReturnFromAllStoresColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsReturnFromAllStores' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.IsReturnFromAllStoresColumn] = value; }
            }

            public int CurrentLocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFilter.CurrentLocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CurrentLocationID' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.CurrentLocationIDColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFilter.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.ProductIDColumn] = value; }
            }

            public int BundleID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFilter.BundleIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleID' in table 'Filter' is DBNull.", e);
                    }
                }
                set { this[this.tableFilter.BundleIDColumn] = value; }
            }

            public bool IsDateFromNull()
            {
                return this.IsNull(this.tableFilter.DateFromColumn);
            }

            public void SetDateFromNull()
            {
                this[this.tableFilter.DateFromColumn] = Convert.DBNull;
            }

            public bool IsDateToNull()
            {
                return this.IsNull(this.tableFilter.DateToColumn);
            }

            public void SetDateToNull()
            {
                this[this.tableFilter.DateToColumn] = Convert.DBNull;
            }

            public bool IsCustomerNull()
            {
                return this.IsNull(this.tableFilter.CustomerColumn);
            }

            public void SetCustomerNull()
            {
                this[this.tableFilter.CustomerColumn] = Convert.DBNull;
            }

            public bool IsStoreNull()
            {
                return this.IsNull(this.tableFilter.StoreColumn);
            }

            public void SetStoreNull()
            {
                this[this.tableFilter.StoreColumn] = Convert.DBNull;
            }

            public bool IsStoresNull()
            {
                return this.IsNull(this.tableFilter.StoresColumn);
            }

            public void SetStoresNull()
            {
                this[this.tableFilter.StoresColumn] = Convert.DBNull;
            }

            public bool IsReceiptNumNull()
            {
                return this.IsNull(this.tableFilter.ReceiptNumColumn);
            }

            public void SetReceiptNumNull()
            {
                this[this.tableFilter.ReceiptNumColumn] = Convert.DBNull;
            }

            public bool IsIsReturnFromAllStoresNull()
            {
                return this.IsNull(this.tableFilter.IsReturnFromAllStoresColumn);
            }

            public void SetIsReturnFromAllStoresNull()
            {
                this[this.tableFilter.IsReturnFromAllStoresColumn] = Convert.DBNull;
            }

            public bool IsCurrentLocationIDNull()
            {
                return this.IsNull(this.tableFilter.CurrentLocationIDColumn);
            }

            public void SetCurrentLocationIDNull()
            {
                this[this.tableFilter.CurrentLocationIDColumn] = Convert.DBNull;
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableFilter.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableFilter.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsBundleIDNull()
            {
                return this.IsNull(this.tableFilter.BundleIDColumn);
            }

            public void SetBundleIDNull()
            {
                this[this.tableFilter.BundleIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ServiceMode table.</summary>
        public partial class ServiceModeRow : DataRow
        {
            private ServiceModeDataTable tableServiceMode;

            internal ServiceModeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableServiceMode = (ServiceModeDataTable)this.Table;
            }

            public int Mode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableServiceMode.ModeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Mode' in table 'ServiceMode' is DBNull.", e);
                    }
                }
                set { this[this.tableServiceMode.ModeColumn] = value; }
            }

            public bool IsModeNull()
            {
                return this.IsNull(this.tableServiceMode.ModeColumn);
            }

            public void SetModeNull()
            {
                this[this.tableServiceMode.ModeColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Interface table.</summary>
        public partial class InterfaceRow : DataRow
        {
            private InterfaceDataTable tableInterface;

            internal InterfaceRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInterface = (InterfaceDataTable)this.Table;
            }

            public bool OKEnabled
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableInterface.OKEnabledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OKEnabled' in table 'Interface' is DBNull.", e);
                    }
                }
                set { this[this.tableInterface.OKEnabledColumn] = value; }
            }

            public bool IsOKEnabledNull()
            {
                return this.IsNull(this.tableInterface.OKEnabledColumn);
            }

            public void SetOKEnabledNull()
            {
                this[this.tableInterface.OKEnabledColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Invoices table.</summary>
        public partial class InvoicesRow : DataRow
        {
            private InvoicesDataTable tableInvoices;

            internal InvoicesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvoices = (InvoicesDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvoices.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.IDColumn] = value; }
            }

            public global::System.DateTime CreatedTS
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[this.tableInvoices.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.CreatedTSColumn] = value; }
            }

            public string ExternalPOSReceiptID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvoices.ExternalPOSReceiptIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExternalPOSReceiptID' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.ExternalPOSReceiptIDColumn] = value; }
            }

            public int CustomerID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvoices.CustomerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerID' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.CustomerIDColumn] = value; }
            }

            public string ExternalID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvoices.ExternalIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExternalID' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.ExternalIDColumn] = value; }
            }

            public string OrderID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvoices.OrderIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OrderID' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.OrderIDColumn] = value; }
            }

            public bool IsNotTax
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableInvoices.IsNotTaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsNotTax' in table 'Invoices' is DBNull.", e);
                    }
                }
                set { this[this.tableInvoices.IsNotTaxColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableInvoices.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableInvoices.IDColumn] = Convert.DBNull;
            }

            public bool IsCreatedTSNull()
            {
                return this.IsNull(this.tableInvoices.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[this.tableInvoices.CreatedTSColumn] = Convert.DBNull;
            }

            public bool IsExternalPOSReceiptIDNull()
            {
                return this.IsNull(this.tableInvoices.ExternalPOSReceiptIDColumn);
            }

            public void SetExternalPOSReceiptIDNull()
            {
                this[this.tableInvoices.ExternalPOSReceiptIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Products table.</summary>
        public partial class ProductsRow : DataRow
        {
            private ProductsDataTable tableProducts;

            internal ProductsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProducts = (ProductsDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IDColumn] = value; }
            }

            public int TransactionID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.TransactionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransactionID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.TransactionIDColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ProductIDColumn] = value; }
            }

            public string UPC
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.UPCColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UPC' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.UPCColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.DescriptionColumn] = value; }
            }

            public string ProductType
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.ProductTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductType' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ProductTypeColumn] = value; }
            }

            public string Serial
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.SerialColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Serial' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.SerialColumn] = value; }
            }

            public int Quantity
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.QuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Quantity' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.QuantityColumn] = value; }
            }

            public decimal UnitPrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.UnitPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UnitPrice' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.UnitPriceColumn] = value; }
            }

            public decimal RetailSalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.RetailSalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RetailSalePrice' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.RetailSalePriceColumn] = value; }
            }

            public decimal MinSalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.MinSalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinSalePrice' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.MinSalePriceColumn] = value; }
            }

            public decimal ProductCost
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.ProductCostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductCost' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ProductCostColumn] = value; }
            }

            public decimal ExtendedPrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.ExtendedPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExtendedPrice' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ExtendedPriceColumn] = value; }
            }

            public decimal Discount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.DiscountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Discount' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.DiscountColumn] = value; }
            }

            public decimal CouponDiscount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.CouponDiscountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CouponDiscount' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.CouponDiscountColumn] = value; }
            }

            public double Tax
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableProducts.TaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Tax' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.TaxColumn] = value; }
            }

            public double TaxValue
            {
                get
                {
                    try
                    {
                        return (double)this[this.tableProducts.TaxValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxValue' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.TaxValueColumn] = value; }
            }

            public int TaxCode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.TaxCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxCode' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.TaxCodeColumn] = value; }
            }

            public int IsAllowedTaxChange
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.IsAllowedTaxChangeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsAllowedTaxChange' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsAllowedTaxChangeColumn] = value; }
            }

            public int valueMethodOfTaxCalculation
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.valueMethodOfTaxCalculationColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'valueMethodOfTaxCalculation' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.valueMethodOfTaxCalculationColumn] = value; }
            }

            public bool valueTaxOption
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.valueTaxOptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'valueTaxOption' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.valueTaxOptionColumn] = value; }
            }

            public string Active
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ActiveColumn] = value; }
            }

            public int SystemCategory
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.SystemCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategory' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.SystemCategoryColumn] = value; }
            }

            public int InventoryType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.InventoryTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.InventoryTypeColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.StoreIDColumn] = value; }
            }

            public int BundleID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.BundleIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.BundleIDColumn] = value; }
            }

            public bool IsProfitProduct
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsProfitProductColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsProfitProduct' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsProfitProductColumn] = value; }
            }

            public int LinkedSim
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.LinkedSimColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LinkedSim' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.LinkedSimColumn] = value; }
            }

            public string LinkedSimSerial
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.LinkedSimSerialColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LinkedSimSerial' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.LinkedSimSerialColumn] = value; }
            }

            public bool LinkSimFreeSell
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.LinkSimFreeSellColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LinkSimFreeSell' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.LinkSimFreeSellColumn] = value; }
            }

            public bool LinkSimFreeReceive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.LinkSimFreeReceiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LinkSimFreeReceive' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.LinkSimFreeReceiveColumn] = value; }
            }

            public int MasterProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.MasterProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MasterProductID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.MasterProductIDColumn] = value; }
            }

            public string MasterProductSerial
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.MasterProductSerialColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MasterProductSerial' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.MasterProductSerialColumn] = value; }
            }

            public string ExternalServiceInfo
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.ExternalServiceInfoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExternalServiceInfo' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ExternalServiceInfoColumn] = value; }
            }

            public string CarrierName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.CarrierNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierName' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.CarrierNameColumn] = value; }
            }

            public string ServicePlanName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.ServicePlanNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanName' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ServicePlanNameColumn] = value; }
            }

            public string activationTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.activationTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'activationTypeName' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.activationTypeNameColumn] = value; }
            }

            public int contractTerms
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.contractTermsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'contractTerms' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.contractTermsColumn] = value; }
            }

            public string CellPhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.CellPhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CellPhoneNumber' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.CellPhoneNumberColumn] = value; }
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.ESNColumn] = value; }
            }

            public string SIM
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.SIMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SIM' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.SIMColumn] = value; }
            }

            public string PhoneModel
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.PhoneModelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PhoneModel' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.PhoneModelColumn] = value; }
            }

            public bool IsFinancing
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsFinancingColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsFinancing' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsFinancingColumn] = value; }
            }

            public int FinancingProgramID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.FinancingProgramIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FinancingProgramID' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.FinancingProgramIDColumn] = value; }
            }

            public string FinancingProgramName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts.FinancingProgramNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FinancingProgramName' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.FinancingProgramNameColumn] = value; }
            }

            public decimal FinancedAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableProducts.FinancedAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FinancedAmount' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.FinancedAmountColumn] = value; }
            }

            public bool IsCompensated
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsCompensatedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCompensated' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsCompensatedColumn] = value; }
            }

            public bool IsCanReturn
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsCanReturnColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCanReturn' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsCanReturnColumn] = value; }
            }

            public bool IsReturnPolicyViolated
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsReturnPolicyViolatedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsReturnPolicyViolated' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsReturnPolicyViolatedColumn] = value; }
            }

            public bool Selected
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.SelectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Selected' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.SelectedColumn] = value; }
            }

            public int Tag
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts.TagColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Tag' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.TagColumn] = value; }
            }

            public bool IsExistsDiscounts
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts.IsExistsDiscountsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsExistsDiscounts' in table 'Products' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts.IsExistsDiscountsColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProducts.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProducts.IDColumn] = Convert.DBNull;
            }

            public bool IsTransactionIDNull()
            {
                return this.IsNull(this.tableProducts.TransactionIDColumn);
            }

            public void SetTransactionIDNull()
            {
                this[this.tableProducts.TransactionIDColumn] = Convert.DBNull;
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProducts.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProducts.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsUPCNull()
            {
                return this.IsNull(this.tableProducts.UPCColumn);
            }

            public void SetUPCNull()
            {
                this[this.tableProducts.UPCColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableProducts.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableProducts.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsProductTypeNull()
            {
                return this.IsNull(this.tableProducts.ProductTypeColumn);
            }

            public void SetProductTypeNull()
            {
                this[this.tableProducts.ProductTypeColumn] = Convert.DBNull;
            }

            public bool IsSerialNull()
            {
                return this.IsNull(this.tableProducts.SerialColumn);
            }

            public void SetSerialNull()
            {
                this[this.tableProducts.SerialColumn] = Convert.DBNull;
            }

            public bool IsQuantityNull()
            {
                return this.IsNull(this.tableProducts.QuantityColumn);
            }

            public void SetQuantityNull()
            {
                this[this.tableProducts.QuantityColumn] = Convert.DBNull;
            }

            public bool IsUnitPriceNull()
            {
                return this.IsNull(this.tableProducts.UnitPriceColumn);
            }

            public void SetUnitPriceNull()
            {
                this[this.tableProducts.UnitPriceColumn] = Convert.DBNull;
            }

            public bool IsRetailSalePriceNull()
            {
                return this.IsNull(this.tableProducts.RetailSalePriceColumn);
            }

            public void SetRetailSalePriceNull()
            {
                this[this.tableProducts.RetailSalePriceColumn] = Convert.DBNull;
            }

            public bool IsMinSalePriceNull()
            {
                return this.IsNull(this.tableProducts.MinSalePriceColumn);
            }

            public void SetMinSalePriceNull()
            {
                this[this.tableProducts.MinSalePriceColumn] = Convert.DBNull;
            }

            public bool IsProductCostNull()
            {
                return this.IsNull(this.tableProducts.ProductCostColumn);
            }

            public void SetProductCostNull()
            {
                this[this.tableProducts.ProductCostColumn] = Convert.DBNull;
            }

            public bool IsExtendedPriceNull()
            {
                return this.IsNull(this.tableProducts.ExtendedPriceColumn);
            }

            public void SetExtendedPriceNull()
            {
                this[this.tableProducts.ExtendedPriceColumn] = Convert.DBNull;
            }

            public bool IsDiscountNull()
            {
                return this.IsNull(this.tableProducts.DiscountColumn);
            }

            public void SetDiscountNull()
            {
                this[this.tableProducts.DiscountColumn] = Convert.DBNull;
            }

            public bool IsCouponDiscountNull()
            {
                return this.IsNull(this.tableProducts.CouponDiscountColumn);
            }

            public void SetCouponDiscountNull()
            {
                this[this.tableProducts.CouponDiscountColumn] = Convert.DBNull;
            }

            public bool IsTaxNull()
            {
                return this.IsNull(this.tableProducts.TaxColumn);
            }

            public void SetTaxNull()
            {
                this[this.tableProducts.TaxColumn] = Convert.DBNull;
            }

            public bool IsTaxValueNull()
            {
                return this.IsNull(this.tableProducts.TaxValueColumn);
            }

            public void SetTaxValueNull()
            {
                this[this.tableProducts.TaxValueColumn] = Convert.DBNull;
            }

            public bool IsTaxCodeNull()
            {
                return this.IsNull(this.tableProducts.TaxCodeColumn);
            }

            public void SetTaxCodeNull()
            {
                this[this.tableProducts.TaxCodeColumn] = Convert.DBNull;
            }

            public bool IsIsAllowedTaxChangeNull()
            {
                return this.IsNull(this.tableProducts.IsAllowedTaxChangeColumn);
            }

            public void SetIsAllowedTaxChangeNull()
            {
                this[this.tableProducts.IsAllowedTaxChangeColumn] = Convert.DBNull;
            }

            public bool IsvalueMethodOfTaxCalculationNull()
            {
                return this.IsNull(this.tableProducts.valueMethodOfTaxCalculationColumn);
            }

            public void SetvalueMethodOfTaxCalculationNull()
            {
                this[this.tableProducts.valueMethodOfTaxCalculationColumn] = Convert.DBNull;
            }

            public bool IsvalueTaxOptionNull()
            {
                return this.IsNull(this.tableProducts.valueTaxOptionColumn);
            }

            public void SetvalueTaxOptionNull()
            {
                this[this.tableProducts.valueTaxOptionColumn] = Convert.DBNull;
            }

            public bool IsActiveNull()
            {
                return this.IsNull(this.tableProducts.ActiveColumn);
            }

            public void SetActiveNull()
            {
                this[this.tableProducts.ActiveColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryNull()
            {
                return this.IsNull(this.tableProducts.SystemCategoryColumn);
            }

            public void SetSystemCategoryNull()
            {
                this[this.tableProducts.SystemCategoryColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeNull()
            {
                return this.IsNull(this.tableProducts.InventoryTypeColumn);
            }

            public void SetInventoryTypeNull()
            {
                this[this.tableProducts.InventoryTypeColumn] = Convert.DBNull;
            }

            public bool IsStoreIDNull()
            {
                return this.IsNull(this.tableProducts.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[this.tableProducts.StoreIDColumn] = Convert.DBNull;
            }

            public bool IsBundleIDNull()
            {
                return this.IsNull(this.tableProducts.BundleIDColumn);
            }

            public void SetBundleIDNull()
            {
                this[this.tableProducts.BundleIDColumn] = Convert.DBNull;
            }

            public bool IsIsProfitProductNull()
            {
                return this.IsNull(this.tableProducts.IsProfitProductColumn);
            }

            public void SetIsProfitProductNull()
            {
                this[this.tableProducts.IsProfitProductColumn] = Convert.DBNull;
            }

            public bool IsLinkedSimNull()
            {
                return this.IsNull(this.tableProducts.LinkedSimColumn);
            }

            public void SetLinkedSimNull()
            {
                this[this.tableProducts.LinkedSimColumn] = Convert.DBNull;
            }

            public bool IsLinkedSimSerialNull()
            {
                return this.IsNull(this.tableProducts.LinkedSimSerialColumn);
            }

            public void SetLinkedSimSerialNull()
            {
                this[this.tableProducts.LinkedSimSerialColumn] = Convert.DBNull;
            }

            public bool IsLinkSimFreeSellNull()
            {
                return this.IsNull(this.tableProducts.LinkSimFreeSellColumn);
            }

            public void SetLinkSimFreeSellNull()
            {
                this[this.tableProducts.LinkSimFreeSellColumn] = Convert.DBNull;
            }

            public bool IsLinkSimFreeReceiveNull()
            {
                return this.IsNull(this.tableProducts.LinkSimFreeReceiveColumn);
            }

            public void SetLinkSimFreeReceiveNull()
            {
                this[this.tableProducts.LinkSimFreeReceiveColumn] = Convert.DBNull;
            }

            public bool IsMasterProductIDNull()
            {
                return this.IsNull(this.tableProducts.MasterProductIDColumn);
            }

            public void SetMasterProductIDNull()
            {
                this[this.tableProducts.MasterProductIDColumn] = Convert.DBNull;
            }

            public bool IsMasterProductSerialNull()
            {
                return this.IsNull(this.tableProducts.MasterProductSerialColumn);
            }

            public void SetMasterProductSerialNull()
            {
                this[this.tableProducts.MasterProductSerialColumn] = Convert.DBNull;
            }

            public bool IsExternalServiceInfoNull()
            {
                return this.IsNull(this.tableProducts.ExternalServiceInfoColumn);
            }

            public void SetExternalServiceInfoNull()
            {
                this[this.tableProducts.ExternalServiceInfoColumn] = Convert.DBNull;
            }

            public bool IsCarrierNameNull()
            {
                return this.IsNull(this.tableProducts.CarrierNameColumn);
            }

            public void SetCarrierNameNull()
            {
                this[this.tableProducts.CarrierNameColumn] = Convert.DBNull;
            }

            public bool IsServicePlanNameNull()
            {
                return this.IsNull(this.tableProducts.ServicePlanNameColumn);
            }

            public void SetServicePlanNameNull()
            {
                this[this.tableProducts.ServicePlanNameColumn] = Convert.DBNull;
            }

            public bool IsactivationTypeNameNull()
            {
                return this.IsNull(this.tableProducts.activationTypeNameColumn);
            }

            public void SetactivationTypeNameNull()
            {
                this[this.tableProducts.activationTypeNameColumn] = Convert.DBNull;
            }

            public bool IscontractTermsNull()
            {
                return this.IsNull(this.tableProducts.contractTermsColumn);
            }

            public void SetcontractTermsNull()
            {
                this[this.tableProducts.contractTermsColumn] = Convert.DBNull;
            }

            public bool IsCellPhoneNumberNull()
            {
                return this.IsNull(this.tableProducts.CellPhoneNumberColumn);
            }

            public void SetCellPhoneNumberNull()
            {
                this[this.tableProducts.CellPhoneNumberColumn] = Convert.DBNull;
            }

            public bool IsESNNull()
            {
                return this.IsNull(this.tableProducts.ESNColumn);
            }

            public void SetESNNull()
            {
                this[this.tableProducts.ESNColumn] = Convert.DBNull;
            }

            public bool IsSIMNull()
            {
                return this.IsNull(this.tableProducts.SIMColumn);
            }

            public void SetSIMNull()
            {
                this[this.tableProducts.SIMColumn] = Convert.DBNull;
            }

            public bool IsPhoneModelNull()
            {
                return this.IsNull(this.tableProducts.PhoneModelColumn);
            }

            public void SetPhoneModelNull()
            {
                this[this.tableProducts.PhoneModelColumn] = Convert.DBNull;
            }

            public bool IsIsFinancingNull()
            {
                return this.IsNull(this.tableProducts.IsFinancingColumn);
            }

            public void SetIsFinancingNull()
            {
                this[this.tableProducts.IsFinancingColumn] = Convert.DBNull;
            }

            public bool IsFinancingProgramIDNull()
            {
                return this.IsNull(this.tableProducts.FinancingProgramIDColumn);
            }

            public void SetFinancingProgramIDNull()
            {
                this[this.tableProducts.FinancingProgramIDColumn] = Convert.DBNull;
            }

            public bool IsFinancingProgramNameNull()
            {
                return this.IsNull(this.tableProducts.FinancingProgramNameColumn);
            }

            public void SetFinancingProgramNameNull()
            {
                this[this.tableProducts.FinancingProgramNameColumn] = Convert.DBNull;
            }

            public bool IsFinancedAmountNull()
            {
                return this.IsNull(this.tableProducts.FinancedAmountColumn);
            }

            public void SetFinancedAmountNull()
            {
                this[this.tableProducts.FinancedAmountColumn] = Convert.DBNull;
            }

            public bool IsIsCompensatedNull()
            {
                return this.IsNull(this.tableProducts.IsCompensatedColumn);
            }

            public void SetIsCompensatedNull()
            {
                this[this.tableProducts.IsCompensatedColumn] = Convert.DBNull;
            }

            public bool IsIsCanReturnNull()
            {
                return this.IsNull(this.tableProducts.IsCanReturnColumn);
            }

            public void SetIsCanReturnNull()
            {
                this[this.tableProducts.IsCanReturnColumn] = Convert.DBNull;
            }

            public bool IsIsReturnPolicyViolatedNull()
            {
                return this.IsNull(this.tableProducts.IsReturnPolicyViolatedColumn);
            }

            public void SetIsReturnPolicyViolatedNull()
            {
                this[this.tableProducts.IsReturnPolicyViolatedColumn] = Convert.DBNull;
            }

            public bool IsSelectedNull()
            {
                return this.IsNull(this.tableProducts.SelectedColumn);
            }

            public void SetSelectedNull()
            {
                this[this.tableProducts.SelectedColumn] = Convert.DBNull;
            }

            public bool IsTagNull()
            {
                return this.IsNull(this.tableProducts.TagColumn);
            }

            public void SetTagNull()
            {
                this[this.tableProducts.TagColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the sl_SaleReceiptItems table.</summary>
        public partial class sl_SaleReceiptItemsRow : DataRow
        {
            private sl_SaleReceiptItemsDataTable tablesl_SaleReceiptItems;

            internal sl_SaleReceiptItemsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablesl_SaleReceiptItems = (sl_SaleReceiptItemsDataTable)this.Table;
            }

            public int LineItemID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tablesl_SaleReceiptItems.LineItemIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LineItemID' in table 'sl_SaleReceiptItems' is DBNull.", e);
                    }
                }
                set { this[this.tablesl_SaleReceiptItems.LineItemIDColumn] = value; }
            }

            public int TaxID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tablesl_SaleReceiptItems.TaxIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxID' in table 'sl_SaleReceiptItems' is DBNull.", e);
                    }
                }
                set { this[this.tablesl_SaleReceiptItems.TaxIDColumn] = value; }
            }

            public double TaxValue
            {
                get
                {
                    try
                    {
                        return (double)this[this.tablesl_SaleReceiptItems.TaxValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxValue' in table 'sl_SaleReceiptItems' is DBNull.", e);
                    }
                }
                set { this[this.tablesl_SaleReceiptItems.TaxValueColumn] = value; }
            }

            public decimal TaxAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tablesl_SaleReceiptItems.TaxAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxAmount' in table 'sl_SaleReceiptItems' is DBNull.", e);
                    }
                }
                set { this[this.tablesl_SaleReceiptItems.TaxAmountColumn] = value; }
            }

            public bool IsLineItemIDNull()
            {
                return this.IsNull(this.tablesl_SaleReceiptItems.LineItemIDColumn);
            }

            public void SetLineItemIDNull()
            {
                this[this.tablesl_SaleReceiptItems.LineItemIDColumn] = Convert.DBNull;
            }

            public bool IsTaxIDNull()
            {
                return this.IsNull(this.tablesl_SaleReceiptItems.TaxIDColumn);
            }

            public void SetTaxIDNull()
            {
                this[this.tablesl_SaleReceiptItems.TaxIDColumn] = Convert.DBNull;
            }

            public bool IsTaxValueNull()
            {
                return this.IsNull(this.tablesl_SaleReceiptItems.TaxValueColumn);
            }

            public void SetTaxValueNull()
            {
                this[this.tablesl_SaleReceiptItems.TaxValueColumn] = Convert.DBNull;
            }

            public bool IsTaxAmountNull()
            {
                return this.IsNull(this.tablesl_SaleReceiptItems.TaxAmountColumn);
            }

            public void SetTaxAmountNull()
            {
                this[this.tablesl_SaleReceiptItems.TaxAmountColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a FilterRow.</summary>
        public class FilterRowChangeEvent : EventArgs
        {
            private FilterRow eventRow;
            private DataRowAction eventAction;

            public FilterRowChangeEvent(FilterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FilterRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ServiceModeRow.</summary>
        public class ServiceModeRowChangeEvent : EventArgs
        {
            private ServiceModeRow eventRow;
            private DataRowAction eventAction;

            public ServiceModeRowChangeEvent(ServiceModeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ServiceModeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a InterfaceRow.</summary>
        public class InterfaceRowChangeEvent : EventArgs
        {
            private InterfaceRow eventRow;
            private DataRowAction eventAction;

            public InterfaceRowChangeEvent(InterfaceRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InterfaceRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a InvoicesRow.</summary>
        public class InvoicesRowChangeEvent : EventArgs
        {
            private InvoicesRow eventRow;
            private DataRowAction eventAction;

            public InvoicesRowChangeEvent(InvoicesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvoicesRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ProductsRow.</summary>
        public class ProductsRowChangeEvent : EventArgs
        {
            private ProductsRow eventRow;
            private DataRowAction eventAction;

            public ProductsRowChangeEvent(ProductsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductsRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a sl_SaleReceiptItemsRow.</summary>
        public class sl_SaleReceiptItemsRowChangeEvent : EventArgs
        {
            private sl_SaleReceiptItemsRow eventRow;
            private DataRowAction eventAction;

            public sl_SaleReceiptItemsRowChangeEvent(sl_SaleReceiptItemsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public sl_SaleReceiptItemsRow Row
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
