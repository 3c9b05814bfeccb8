using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Client.PhoneChooser.PageControls
{
    /// <summary>
    /// The wish list report's data: one Phones row per wished item (its phone, plan and bundle
    /// totals), the plan options and accessories of each item (by ItemIndex), and the company
    /// heading (ww_MyCompany: the application's company row, then the logged-in store's address).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WishListScreenDataSet : DataSet
    {
        private PhonesDataTable tablePhones;
        private PlanOptionsDataTable tablePlanOptions;
        private AccessoriesDataTable tableAccessories;
        private ww_MyCompanyDataTable tableww_MyCompany;

        public WishListScreenDataSet()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected WishListScreenDataSet(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public PhonesDataTable Phones
        {
            get { return tablePhones; }
        }

        public PlanOptionsDataTable PlanOptions
        {
            get { return tablePlanOptions; }
        }

        public AccessoriesDataTable Accessories
        {
            get { return tableAccessories; }
        }

        public ww_MyCompanyDataTable ww_MyCompany
        {
            get { return tableww_MyCompany; }
        }

        public override DataSet Clone()
        {
            WishListScreenDataSet clone = (WishListScreenDataSet)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tablePhones = (PhonesDataTable)Tables["Phones"];
            if (tablePhones != null)
            {
                tablePhones.InitVars();
            }
            tablePlanOptions = (PlanOptionsDataTable)Tables["PlanOptions"];
            if (tablePlanOptions != null)
            {
                tablePlanOptions.InitVars();
            }
            tableAccessories = (AccessoriesDataTable)Tables["Accessories"];
            if (tableAccessories != null)
            {
                tableAccessories.InitVars();
            }
            tableww_MyCompany = (ww_MyCompanyDataTable)Tables["ww_MyCompany"];
            if (tableww_MyCompany != null)
            {
                tableww_MyCompany.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "WishListScreenDataSet";
            EnforceConstraints = false;
            tablePhones = new PhonesDataTable();
            Tables.Add(tablePhones);
            tablePlanOptions = new PlanOptionsDataTable();
            Tables.Add(tablePlanOptions);
            tableAccessories = new AccessoriesDataTable();
            Tables.Add(tableAccessories);
            tableww_MyCompany = new ww_MyCompanyDataTable();
            Tables.Add(tableww_MyCompany);
        }

        /// <summary>The "Phones" table: a wished item: its phone, plan, terms and bundle totals.</summary>
        [Serializable]
        public partial class PhonesDataTable : TypedTableBase<PhonesRow>
        {
            private DataColumn columnMode;
            private DataColumn columnItemIndex;
            private DataColumn columnMRCPrice;
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnFeatures;
            private DataColumn columnCost;
            private DataColumn columnRetailPrice;
            private DataColumn columnSPName;
            private DataColumn columnContractTerm;
            private DataColumn columnContractType;
            private DataColumn columnImage;
            private DataColumn columnBundleTotal;
            private DataColumn columnBundleTotalMSRP;

            public PhonesDataTable()
            {
                TableName = "Phones";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PhonesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ModeColumn
            {
                get { return columnMode; }
            }

            public DataColumn ItemIndexColumn
            {
                get { return columnItemIndex; }
            }

            public DataColumn MRCPriceColumn
            {
                get { return columnMRCPrice; }
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn FeaturesColumn
            {
                get { return columnFeatures; }
            }

            public DataColumn CostColumn
            {
                get { return columnCost; }
            }

            public DataColumn RetailPriceColumn
            {
                get { return columnRetailPrice; }
            }

            public DataColumn SPNameColumn
            {
                get { return columnSPName; }
            }

            public DataColumn ContractTermColumn
            {
                get { return columnContractTerm; }
            }

            public DataColumn ContractTypeColumn
            {
                get { return columnContractType; }
            }

            public DataColumn ImageColumn
            {
                get { return columnImage; }
            }

            public DataColumn BundleTotalColumn
            {
                get { return columnBundleTotal; }
            }

            public DataColumn BundleTotalMSRPColumn
            {
                get { return columnBundleTotalMSRP; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PhonesRow this[int index]
            {
                get { return (PhonesRow)Rows[index]; }
            }

            public PhonesRow NewPhonesRow()
            {
                return (PhonesRow)NewRow();
            }

            public void AddPhonesRow(PhonesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PhonesDataTable clone = (PhonesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PhonesDataTable();
            }

            internal void InitVars()
            {
                columnMode = Columns["Mode"];
                columnItemIndex = Columns["ItemIndex"];
                columnMRCPrice = Columns["MRCPrice"];
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnFeatures = Columns["Features"];
                columnCost = Columns["Cost"];
                columnRetailPrice = Columns["RetailPrice"];
                columnSPName = Columns["SPName"];
                columnContractTerm = Columns["ContractTerm"];
                columnContractType = Columns["ContractType"];
                columnImage = Columns["Image"];
                columnBundleTotal = Columns["BundleTotal"];
                columnBundleTotalMSRP = Columns["BundleTotalMSRP"];
            }

            private void InitClass()
            {
                columnMode = new DataColumn("Mode", typeof(int), null, MappingType.Element);
                Columns.Add(columnMode);
                columnItemIndex = new DataColumn("ItemIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnItemIndex);
                columnMRCPrice = new DataColumn("MRCPrice", typeof(string), null, MappingType.Element);
                Columns.Add(columnMRCPrice);
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnFeatures = new DataColumn("Features", typeof(string), null, MappingType.Element);
                Columns.Add(columnFeatures);
                columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCost);
                columnRetailPrice = new DataColumn("RetailPrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnRetailPrice);
                columnSPName = new DataColumn("SPName", typeof(string), null, MappingType.Element);
                Columns.Add(columnSPName);
                columnContractTerm = new DataColumn("ContractTerm", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTerm);
                columnContractType = new DataColumn("ContractType", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractType);
                columnImage = new DataColumn("Image", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnImage);
                columnBundleTotal = new DataColumn("BundleTotal", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnBundleTotal);
                columnBundleTotalMSRP = new DataColumn("BundleTotalMSRP", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnBundleTotalMSRP);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PhonesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PhonesRow);
            }
        }

        /// <summary>A row of the "Phones" table.</summary>
        public partial class PhonesRow : DataRow
        {
            private readonly PhonesDataTable tablePhones;

            internal PhonesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePhones = (PhonesDataTable)Table;
            }

            public int Mode
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhones.ModeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Mode' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.ModeColumn] = value; }
            }

            public bool IsModeNull()
            {
                return IsNull(tablePhones.ModeColumn);
            }

            public int ItemIndex
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhones.ItemIndexColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ItemIndex' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.ItemIndexColumn] = value; }
            }

            public bool IsItemIndexNull()
            {
                return IsNull(tablePhones.ItemIndexColumn);
            }

            public string MRCPrice
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.MRCPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MRCPrice' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.MRCPriceColumn] = value; }
            }

            public bool IsMRCPriceNull()
            {
                return IsNull(tablePhones.MRCPriceColumn);
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhones.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tablePhones.IDColumn);
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tablePhones.NameColumn);
            }

            public string Features
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.FeaturesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Features' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.FeaturesColumn] = value; }
            }

            public bool IsFeaturesNull()
            {
                return IsNull(tablePhones.FeaturesColumn);
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhones.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.CostColumn] = value; }
            }

            public bool IsCostNull()
            {
                return IsNull(tablePhones.CostColumn);
            }

            public decimal RetailPrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhones.RetailPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RetailPrice' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.RetailPriceColumn] = value; }
            }

            public bool IsRetailPriceNull()
            {
                return IsNull(tablePhones.RetailPriceColumn);
            }

            public string SPName
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.SPNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SPName' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.SPNameColumn] = value; }
            }

            public bool IsSPNameNull()
            {
                return IsNull(tablePhones.SPNameColumn);
            }

            public string ContractTerm
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.ContractTermColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTerm' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.ContractTermColumn] = value; }
            }

            public bool IsContractTermNull()
            {
                return IsNull(tablePhones.ContractTermColumn);
            }

            public string ContractType
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhones.ContractTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractType' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.ContractTypeColumn] = value; }
            }

            public bool IsContractTypeNull()
            {
                return IsNull(tablePhones.ContractTypeColumn);
            }

            public byte[] Image
            {
                get
                {
                    try
                    {
                        return (byte[])this[tablePhones.ImageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Image' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.ImageColumn] = value; }
            }

            public bool IsImageNull()
            {
                return IsNull(tablePhones.ImageColumn);
            }

            public decimal BundleTotal
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhones.BundleTotalColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleTotal' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.BundleTotalColumn] = value; }
            }

            public bool IsBundleTotalNull()
            {
                return IsNull(tablePhones.BundleTotalColumn);
            }

            public decimal BundleTotalMSRP
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhones.BundleTotalMSRPColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleTotalMSRP' in table 'Phones' is DBNull.", e);
                    }
                }
                set { this[tablePhones.BundleTotalMSRPColumn] = value; }
            }

            public bool IsBundleTotalMSRPNull()
            {
                return IsNull(tablePhones.BundleTotalMSRPColumn);
            }
        }

        /// <summary>The "PlanOptions" table: a plan option of a wished item.</summary>
        [Serializable]
        public partial class PlanOptionsDataTable : TypedTableBase<PlanOptionsRow>
        {
            private DataColumn columnItemIndex;
            private DataColumn columnName;

            public PlanOptionsDataTable()
            {
                TableName = "PlanOptions";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PlanOptionsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ItemIndexColumn
            {
                get { return columnItemIndex; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PlanOptionsRow this[int index]
            {
                get { return (PlanOptionsRow)Rows[index]; }
            }

            public PlanOptionsRow NewPlanOptionsRow()
            {
                return (PlanOptionsRow)NewRow();
            }

            public void AddPlanOptionsRow(PlanOptionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PlanOptionsDataTable clone = (PlanOptionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PlanOptionsDataTable();
            }

            internal void InitVars()
            {
                columnItemIndex = Columns["ItemIndex"];
                columnName = Columns["Name"];
            }

            private void InitClass()
            {
                columnItemIndex = new DataColumn("ItemIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnItemIndex);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PlanOptionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PlanOptionsRow);
            }
        }

        /// <summary>A row of the "PlanOptions" table.</summary>
        public partial class PlanOptionsRow : DataRow
        {
            private readonly PlanOptionsDataTable tablePlanOptions;

            internal PlanOptionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePlanOptions = (PlanOptionsDataTable)Table;
            }

            public int ItemIndex
            {
                get
                {
                    try
                    {
                        return (int)this[tablePlanOptions.ItemIndexColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ItemIndex' in table 'PlanOptions' is DBNull.", e);
                    }
                }
                set { this[tablePlanOptions.ItemIndexColumn] = value; }
            }

            public bool IsItemIndexNull()
            {
                return IsNull(tablePlanOptions.ItemIndexColumn);
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tablePlanOptions.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'PlanOptions' is DBNull.", e);
                    }
                }
                set { this[tablePlanOptions.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tablePlanOptions.NameColumn);
            }
        }

        /// <summary>The "Accessories" table: an accessory of a wished item.</summary>
        [Serializable]
        public partial class AccessoriesDataTable : TypedTableBase<AccessoriesRow>
        {
            private DataColumn columnUniqueID;
            private DataColumn columnID;
            private DataColumn columnItemIndex;
            private DataColumn columnName;
            private DataColumn columnCost;
            private DataColumn columnMSRP;

            public AccessoriesDataTable()
            {
                TableName = "Accessories";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected AccessoriesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn UniqueIDColumn
            {
                get { return columnUniqueID; }
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn ItemIndexColumn
            {
                get { return columnItemIndex; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn CostColumn
            {
                get { return columnCost; }
            }

            public DataColumn MSRPColumn
            {
                get { return columnMSRP; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public AccessoriesRow this[int index]
            {
                get { return (AccessoriesRow)Rows[index]; }
            }

            public AccessoriesRow NewAccessoriesRow()
            {
                return (AccessoriesRow)NewRow();
            }

            public void AddAccessoriesRow(AccessoriesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                AccessoriesDataTable clone = (AccessoriesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new AccessoriesDataTable();
            }

            internal void InitVars()
            {
                columnUniqueID = Columns["UniqueID"];
                columnID = Columns["ID"];
                columnItemIndex = Columns["ItemIndex"];
                columnName = Columns["Name"];
                columnCost = Columns["Cost"];
                columnMSRP = Columns["MSRP"];
            }

            private void InitClass()
            {
                columnUniqueID = new DataColumn("UniqueID", typeof(int), null, MappingType.Element);
                Columns.Add(columnUniqueID);
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnItemIndex = new DataColumn("ItemIndex", typeof(int), null, MappingType.Element);
                Columns.Add(columnItemIndex);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnCost = new DataColumn("Cost", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnCost);
                columnMSRP = new DataColumn("MSRP", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnMSRP);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AccessoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AccessoriesRow);
            }
        }

        /// <summary>A row of the "Accessories" table.</summary>
        public partial class AccessoriesRow : DataRow
        {
            private readonly AccessoriesDataTable tableAccessories;

            internal AccessoriesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableAccessories = (AccessoriesDataTable)Table;
            }

            public int UniqueID
            {
                get
                {
                    try
                    {
                        return (int)this[tableAccessories.UniqueIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UniqueID' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.UniqueIDColumn] = value; }
            }

            public bool IsUniqueIDNull()
            {
                return IsNull(tableAccessories.UniqueIDColumn);
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableAccessories.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableAccessories.IDColumn);
            }

            public int ItemIndex
            {
                get
                {
                    try
                    {
                        return (int)this[tableAccessories.ItemIndexColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ItemIndex' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.ItemIndexColumn] = value; }
            }

            public bool IsItemIndexNull()
            {
                return IsNull(tableAccessories.ItemIndexColumn);
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableAccessories.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tableAccessories.NameColumn);
            }

            public decimal Cost
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableAccessories.CostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Cost' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.CostColumn] = value; }
            }

            public bool IsCostNull()
            {
                return IsNull(tableAccessories.CostColumn);
            }

            public decimal MSRP
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableAccessories.MSRPColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MSRP' in table 'Accessories' is DBNull.", e);
                    }
                }
                set { this[tableAccessories.MSRPColumn] = value; }
            }

            public bool IsMSRPNull()
            {
                return IsNull(tableAccessories.MSRPColumn);
            }
        }

        /// <summary>The "ww_MyCompany" table: the company heading; its first columns follow the application's ww_MyCompany so that row's values copy in order.</summary>
        [Serializable]
        public partial class ww_MyCompanyDataTable : TypedTableBase<ww_MyCompanyRow>
        {
            private DataColumn columnCompanyLegalName;
            private DataColumn columnFullName;
            private DataColumn columnEmail;
            private DataColumn columnAddressStreetOne;
            private DataColumn columnAddressStreetTwo;
            private DataColumn columnAddressCity;
            private DataColumn columnAddressState;
            private DataColumn columnAddressZip;
            private DataColumn columnPrimaryPhone;
            private DataColumn columnFax;

            public ww_MyCompanyDataTable()
            {
                TableName = "ww_MyCompany";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ww_MyCompanyDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn CompanyLegalNameColumn
            {
                get { return columnCompanyLegalName; }
            }

            public DataColumn FullNameColumn
            {
                get { return columnFullName; }
            }

            public DataColumn EmailColumn
            {
                get { return columnEmail; }
            }

            public DataColumn AddressStreetOneColumn
            {
                get { return columnAddressStreetOne; }
            }

            public DataColumn AddressStreetTwoColumn
            {
                get { return columnAddressStreetTwo; }
            }

            public DataColumn AddressCityColumn
            {
                get { return columnAddressCity; }
            }

            public DataColumn AddressStateColumn
            {
                get { return columnAddressState; }
            }

            public DataColumn AddressZipColumn
            {
                get { return columnAddressZip; }
            }

            public DataColumn PrimaryPhoneColumn
            {
                get { return columnPrimaryPhone; }
            }

            public DataColumn FaxColumn
            {
                get { return columnFax; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_MyCompanyRow this[int index]
            {
                get { return (ww_MyCompanyRow)Rows[index]; }
            }

            public ww_MyCompanyRow Newww_MyCompanyRow()
            {
                return (ww_MyCompanyRow)NewRow();
            }

            public void Addww_MyCompanyRow(ww_MyCompanyRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_MyCompanyDataTable clone = (ww_MyCompanyDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_MyCompanyDataTable();
            }

            internal void InitVars()
            {
                columnCompanyLegalName = Columns["CompanyLegalName"];
                columnFullName = Columns["FullName"];
                columnEmail = Columns["Email"];
                columnAddressStreetOne = Columns["AddressStreetOne"];
                columnAddressStreetTwo = Columns["AddressStreetTwo"];
                columnAddressCity = Columns["AddressCity"];
                columnAddressState = Columns["AddressState"];
                columnAddressZip = Columns["AddressZip"];
                columnPrimaryPhone = Columns["PrimaryPhone"];
                columnFax = Columns["Fax"];
            }

            private void InitClass()
            {
                columnCompanyLegalName = new DataColumn("CompanyLegalName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyLegalName);
                columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFullName);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
                columnAddressStreetOne = new DataColumn("AddressStreetOne", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetOne);
                columnAddressStreetTwo = new DataColumn("AddressStreetTwo", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressStreetTwo);
                columnAddressCity = new DataColumn("AddressCity", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressCity);
                columnAddressState = new DataColumn("AddressState", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressState);
                columnAddressZip = new DataColumn("AddressZip", typeof(string), null, MappingType.Element);
                Columns.Add(columnAddressZip);
                columnPrimaryPhone = new DataColumn("PrimaryPhone", typeof(string), null, MappingType.Element);
                Columns.Add(columnPrimaryPhone);
                columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                Columns.Add(columnFax);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_MyCompanyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_MyCompanyRow);
            }
        }

        /// <summary>A row of the "ww_MyCompany" table.</summary>
        public partial class ww_MyCompanyRow : DataRow
        {
            private readonly ww_MyCompanyDataTable tableww_MyCompany;

            internal ww_MyCompanyRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_MyCompany = (ww_MyCompanyDataTable)Table;
            }

            public string CompanyLegalName
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.CompanyLegalNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyLegalName' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.CompanyLegalNameColumn] = value; }
            }

            public bool IsCompanyLegalNameNull()
            {
                return IsNull(tableww_MyCompany.CompanyLegalNameColumn);
            }

            public string FullName
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.FullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullName' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.FullNameColumn] = value; }
            }

            public bool IsFullNameNull()
            {
                return IsNull(tableww_MyCompany.FullNameColumn);
            }

            public string Email
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.EmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Email' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.EmailColumn] = value; }
            }

            public bool IsEmailNull()
            {
                return IsNull(tableww_MyCompany.EmailColumn);
            }

            public string AddressStreetOne
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.AddressStreetOneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetOne' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.AddressStreetOneColumn] = value; }
            }

            public bool IsAddressStreetOneNull()
            {
                return IsNull(tableww_MyCompany.AddressStreetOneColumn);
            }

            public string AddressStreetTwo
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.AddressStreetTwoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressStreetTwo' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.AddressStreetTwoColumn] = value; }
            }

            public bool IsAddressStreetTwoNull()
            {
                return IsNull(tableww_MyCompany.AddressStreetTwoColumn);
            }

            public string AddressCity
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.AddressCityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressCity' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.AddressCityColumn] = value; }
            }

            public bool IsAddressCityNull()
            {
                return IsNull(tableww_MyCompany.AddressCityColumn);
            }

            public string AddressState
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.AddressStateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressState' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.AddressStateColumn] = value; }
            }

            public bool IsAddressStateNull()
            {
                return IsNull(tableww_MyCompany.AddressStateColumn);
            }

            public string AddressZip
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.AddressZipColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AddressZip' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.AddressZipColumn] = value; }
            }

            public bool IsAddressZipNull()
            {
                return IsNull(tableww_MyCompany.AddressZipColumn);
            }

            public string PrimaryPhone
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.PrimaryPhoneColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PrimaryPhone' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.PrimaryPhoneColumn] = value; }
            }

            public bool IsPrimaryPhoneNull()
            {
                return IsNull(tableww_MyCompany.PrimaryPhoneColumn);
            }

            public string Fax
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.FaxColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Fax' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.FaxColumn] = value; }
            }

            public bool IsFaxNull()
            {
                return IsNull(tableww_MyCompany.FaxColumn);
            }
        }
    }
}
