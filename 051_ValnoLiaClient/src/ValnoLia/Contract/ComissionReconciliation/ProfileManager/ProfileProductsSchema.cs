using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
    /// <summary>
    /// The commission values of a profile: one ProductData row per market, contract term, contract type and plan (or plan option); the server adds one "value" column a commission type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileProductsSchema")]
    public partial class ProfileProductsSchema : DataSet
    {
        private ProductDataDataTable tableProductData;

        public ProfileProductsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileProductsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductData"] != null)
                {
                    base.Tables.Add(new ProductDataDataTable(ds.Tables["ProductData"]));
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
        public ProductDataDataTable ProductData
        {
            get { return this.tableProductData; }
        }

        public override DataSet Clone()
        {
            ProfileProductsSchema cln = (ProfileProductsSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        // The answer's commission columns ("value{ID}", one per commission type) are not in the
        // class: they are merged in as the serialized constructor merges them.
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            this.Merge(ds, false, MissingSchemaAction.Add);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableProductData = (ProductDataDataTable)base.Tables["ProductData"];
            if (initTable && this.tableProductData != null)
            {
                this.tableProductData.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileProductsSchema";
            this.Namespace = "http://tempuri.org/ProfileProductsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductData = new ProductDataDataTable();
            base.Tables.Add(this.tableProductData);
        }

        /// <summary>The ProductData table.</summary>
        [Serializable]
        public partial class ProductDataDataTable : TypedTableBase<ProductDataRow>
        {
            private DataColumn columnRestored;
            private DataColumn columnProfileID;
            private DataColumn columnMarketID;
            private DataColumn columnMarketName;
            private DataColumn columnTermID;
            private DataColumn columnTermName;
            private DataColumn columnContractTypeID;
            private DataColumn columnContractTypeName;
            private DataColumn columnServicePlanGroupID;
            private DataColumn columnServicePlanGroupName;
            private DataColumn columnItemID;
            private DataColumn columnItemName;
            private DataColumn columnMonthlyFee;

            public ProductDataDataTable()
            {
                this.TableName = "ProductData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductDataDataTable(DataTable table)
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

            protected ProductDataDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn RestoredColumn
            {
                get { return this.columnRestored; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn MarketIDColumn
            {
                get { return this.columnMarketID; }
            }

            public DataColumn MarketNameColumn
            {
                get { return this.columnMarketName; }
            }

            public DataColumn TermIDColumn
            {
                get { return this.columnTermID; }
            }

            public DataColumn TermNameColumn
            {
                get { return this.columnTermName; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return this.columnContractTypeID; }
            }

            public DataColumn ContractTypeNameColumn
            {
                get { return this.columnContractTypeName; }
            }

            public DataColumn ServicePlanGroupIDColumn
            {
                get { return this.columnServicePlanGroupID; }
            }

            public DataColumn ServicePlanGroupNameColumn
            {
                get { return this.columnServicePlanGroupName; }
            }

            public DataColumn ItemIDColumn
            {
                get { return this.columnItemID; }
            }

            public DataColumn ItemNameColumn
            {
                get { return this.columnItemName; }
            }

            public DataColumn MonthlyFeeColumn
            {
                get { return this.columnMonthlyFee; }
            }

            public ProductDataRow this[int index]
            {
                get { return (ProductDataRow)this.Rows[index]; }
            }

            public void AddProductDataRow(ProductDataRow row)
            {
                this.Rows.Add(row);
            }

            public ProductDataRow AddProductDataRow(bool Restored, int ProfileID, int MarketID, string MarketName, int TermID, string TermName, int ContractTypeID, string ContractTypeName, int ServicePlanGroupID, string ServicePlanGroupName, int ItemID, string ItemName, decimal MonthlyFee)
            {
                ProductDataRow row = (ProductDataRow)this.NewRow();
                row.ItemArray = new object[] { Restored, ProfileID, MarketID, MarketName, TermID, TermName, ContractTypeID, ContractTypeName, ServicePlanGroupID, ServicePlanGroupName, ItemID, ItemName, MonthlyFee };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProductDataRow(ProductDataRow row)
            {
                this.Rows.Remove(row);
            }

            public ProductDataRow NewProductDataRow()
            {
                return (ProductDataRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProductDataDataTable cln = (ProductDataDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductDataDataTable();
            }

            internal void InitVars()
            {
                this.columnRestored = base.Columns["Restored"];
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnMarketID = base.Columns["MarketID"];
                this.columnMarketName = base.Columns["MarketName"];
                this.columnTermID = base.Columns["TermID"];
                this.columnTermName = base.Columns["TermName"];
                this.columnContractTypeID = base.Columns["ContractTypeID"];
                this.columnContractTypeName = base.Columns["ContractTypeName"];
                this.columnServicePlanGroupID = base.Columns["ServicePlanGroupID"];
                this.columnServicePlanGroupName = base.Columns["ServicePlanGroupName"];
                this.columnItemID = base.Columns["ItemID"];
                this.columnItemName = base.Columns["ItemName"];
                this.columnMonthlyFee = base.Columns["MonthlyFee"];
            }

            private void InitClass()
            {
                this.columnRestored = new DataColumn("Restored", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRestored);
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnMarketID = new DataColumn("MarketID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMarketID);
                this.columnMarketName = new DataColumn("MarketName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMarketName);
                this.columnTermID = new DataColumn("TermID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTermID);
                this.columnTermName = new DataColumn("TermName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTermName);
                this.columnContractTypeID = new DataColumn("ContractTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeID);
                this.columnContractTypeName = new DataColumn("ContractTypeName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeName);
                this.columnServicePlanGroupID = new DataColumn("ServicePlanGroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanGroupID);
                this.columnServicePlanGroupName = new DataColumn("ServicePlanGroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanGroupName);
                this.columnItemID = new DataColumn("ItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnItemName = new DataColumn("ItemName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnItemName);
                this.columnMonthlyFee = new DataColumn("MonthlyFee", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMonthlyFee);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductDataRow);
            }
        }

        /// <summary>A row of the ProductData table.</summary>
        public partial class ProductDataRow : DataRow
        {
            private readonly ProductDataDataTable tableProductData;

            internal ProductDataRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductData = (ProductDataDataTable)this.Table;
            }

            public bool Restored
            {
                get
                {
                    if (this.IsNull(this.tableProductData.RestoredColumn))
                    {
                        throw new StrongTypingException("The value for column 'Restored' in table 'ProductData' is DBNull.", null);
                    }
                    return (bool)this[this.tableProductData.RestoredColumn];
                }
                set { this[this.tableProductData.RestoredColumn] = value; }
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ProfileIDColumn];
                }
                set { this[this.tableProductData.ProfileIDColumn] = value; }
            }

            public int MarketID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MarketIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarketID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.MarketIDColumn];
                }
                set { this[this.tableProductData.MarketIDColumn] = value; }
            }

            public string MarketName
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MarketNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarketName' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.MarketNameColumn];
                }
                set { this[this.tableProductData.MarketNameColumn] = value; }
            }

            public int TermID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.TermIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'TermID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.TermIDColumn];
                }
                set { this[this.tableProductData.TermIDColumn] = value; }
            }

            public string TermName
            {
                get
                {
                    if (this.IsNull(this.tableProductData.TermNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'TermName' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.TermNameColumn];
                }
                set { this[this.tableProductData.TermNameColumn] = value; }
            }

            public int ContractTypeID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ContractTypeIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ContractTypeIDColumn];
                }
                set { this[this.tableProductData.ContractTypeIDColumn] = value; }
            }

            public string ContractTypeName
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ContractTypeNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeName' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.ContractTypeNameColumn];
                }
                set { this[this.tableProductData.ContractTypeNameColumn] = value; }
            }

            public int ServicePlanGroupID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ServicePlanGroupIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanGroupID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ServicePlanGroupIDColumn];
                }
                set { this[this.tableProductData.ServicePlanGroupIDColumn] = value; }
            }

            public string ServicePlanGroupName
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ServicePlanGroupNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanGroupName' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.ServicePlanGroupNameColumn];
                }
                set { this[this.tableProductData.ServicePlanGroupNameColumn] = value; }
            }

            public int ItemID
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ItemIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ItemID' in table 'ProductData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductData.ItemIDColumn];
                }
                set { this[this.tableProductData.ItemIDColumn] = value; }
            }

            public string ItemName
            {
                get
                {
                    if (this.IsNull(this.tableProductData.ItemNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ItemName' in table 'ProductData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductData.ItemNameColumn];
                }
                set { this[this.tableProductData.ItemNameColumn] = value; }
            }

            public decimal MonthlyFee
            {
                get
                {
                    if (this.IsNull(this.tableProductData.MonthlyFeeColumn))
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFee' in table 'ProductData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductData.MonthlyFeeColumn];
                }
                set { this[this.tableProductData.MonthlyFeeColumn] = value; }
            }

            public bool IsRestoredNull()
            {
                return this.IsNull(this.tableProductData.RestoredColumn);
            }

            public void SetRestoredNull()
            {
                this[this.tableProductData.RestoredColumn] = Convert.DBNull;
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableProductData.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableProductData.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsMarketIDNull()
            {
                return this.IsNull(this.tableProductData.MarketIDColumn);
            }

            public void SetMarketIDNull()
            {
                this[this.tableProductData.MarketIDColumn] = Convert.DBNull;
            }

            public bool IsMarketNameNull()
            {
                return this.IsNull(this.tableProductData.MarketNameColumn);
            }

            public void SetMarketNameNull()
            {
                this[this.tableProductData.MarketNameColumn] = Convert.DBNull;
            }

            public bool IsTermIDNull()
            {
                return this.IsNull(this.tableProductData.TermIDColumn);
            }

            public void SetTermIDNull()
            {
                this[this.tableProductData.TermIDColumn] = Convert.DBNull;
            }

            public bool IsTermNameNull()
            {
                return this.IsNull(this.tableProductData.TermNameColumn);
            }

            public void SetTermNameNull()
            {
                this[this.tableProductData.TermNameColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIDNull()
            {
                return this.IsNull(this.tableProductData.ContractTypeIDColumn);
            }

            public void SetContractTypeIDNull()
            {
                this[this.tableProductData.ContractTypeIDColumn] = Convert.DBNull;
            }

            public bool IsContractTypeNameNull()
            {
                return this.IsNull(this.tableProductData.ContractTypeNameColumn);
            }

            public void SetContractTypeNameNull()
            {
                this[this.tableProductData.ContractTypeNameColumn] = Convert.DBNull;
            }

            public bool IsServicePlanGroupIDNull()
            {
                return this.IsNull(this.tableProductData.ServicePlanGroupIDColumn);
            }

            public void SetServicePlanGroupIDNull()
            {
                this[this.tableProductData.ServicePlanGroupIDColumn] = Convert.DBNull;
            }

            public bool IsServicePlanGroupNameNull()
            {
                return this.IsNull(this.tableProductData.ServicePlanGroupNameColumn);
            }

            public void SetServicePlanGroupNameNull()
            {
                this[this.tableProductData.ServicePlanGroupNameColumn] = Convert.DBNull;
            }

            public bool IsItemIDNull()
            {
                return this.IsNull(this.tableProductData.ItemIDColumn);
            }

            public void SetItemIDNull()
            {
                this[this.tableProductData.ItemIDColumn] = Convert.DBNull;
            }

            public bool IsItemNameNull()
            {
                return this.IsNull(this.tableProductData.ItemNameColumn);
            }

            public void SetItemNameNull()
            {
                this[this.tableProductData.ItemNameColumn] = Convert.DBNull;
            }

            public bool IsMonthlyFeeNull()
            {
                return this.IsNull(this.tableProductData.MonthlyFeeColumn);
            }

            public void SetMonthlyFeeNull()
            {
                this[this.tableProductData.MonthlyFeeColumn] = Convert.DBNull;
            }
        }
    }
}
