using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
    /// <summary>
    /// The changes of a commission profile sent to the server: its header and the changed rows, each with its commission values as "typeId^amount^|" segments.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileUpdateSchema")]
    public partial class ProfileUpdateSchema : DataSet
    {
        private ProfileDataTable tableProfile;
        private ProductsDataDataTable tableProductsData;

        public ProfileUpdateSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileUpdateSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Profile"] != null)
                {
                    base.Tables.Add(new ProfileDataTable(ds.Tables["Profile"]));
                }
                if (ds.Tables["ProductsData"] != null)
                {
                    base.Tables.Add(new ProductsDataDataTable(ds.Tables["ProductsData"]));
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
        public ProfileDataTable Profile
        {
            get { return this.tableProfile; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductsDataDataTable ProductsData
        {
            get { return this.tableProductsData; }
        }

        public override DataSet Clone()
        {
            ProfileUpdateSchema cln = (ProfileUpdateSchema)base.Clone();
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
            this.tableProfile = (ProfileDataTable)base.Tables["Profile"];
            if (initTable && this.tableProfile != null)
            {
                this.tableProfile.InitVars();
            }
            this.tableProductsData = (ProductsDataDataTable)base.Tables["ProductsData"];
            if (initTable && this.tableProductsData != null)
            {
                this.tableProductsData.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileUpdateSchema";
            this.Namespace = "http://tempuri.org/ProfileUpdateSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProfile = new ProfileDataTable();
            base.Tables.Add(this.tableProfile);
            this.tableProductsData = new ProductsDataDataTable();
            base.Tables.Add(this.tableProductsData);
        }

        /// <summary>The Profile table.</summary>
        [Serializable]
        public partial class ProfileDataTable : TypedTableBase<ProfileRow>
        {
            private DataColumn columnID;
            private DataColumn columnCode;
            private DataColumn columnProfileName;
            private DataColumn columnActive;

            public ProfileDataTable()
            {
                this.TableName = "Profile";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProfileDataTable(DataTable table)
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

            protected ProfileDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn CodeColumn
            {
                get { return this.columnCode; }
            }

            public DataColumn ProfileNameColumn
            {
                get { return this.columnProfileName; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.columnActive; }
            }

            public ProfileRow this[int index]
            {
                get { return (ProfileRow)this.Rows[index]; }
            }

            public void AddProfileRow(ProfileRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileRow AddProfileRow(int ID, string Code, string ProfileName, bool Active)
            {
                ProfileRow row = (ProfileRow)this.NewRow();
                row.ItemArray = new object[] { ID, Code, ProfileName, Active };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProfileRow(ProfileRow row)
            {
                this.Rows.Remove(row);
            }

            public ProfileRow NewProfileRow()
            {
                return (ProfileRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProfileDataTable cln = (ProfileDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnCode = base.Columns["Code"];
                this.columnProfileName = base.Columns["ProfileName"];
                this.columnActive = base.Columns["Active"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnProfileName = new DataColumn("ProfileName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProfileName);
                this.columnActive = new DataColumn("Active", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnActive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileRow);
            }
        }

        /// <summary>A row of the Profile table.</summary>
        public partial class ProfileRow : DataRow
        {
            private readonly ProfileDataTable tableProfile;

            internal ProfileRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfile = (ProfileDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    if (this.IsNull(this.tableProfile.IDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Profile' is DBNull.", null);
                    }
                    return (int)this[this.tableProfile.IDColumn];
                }
                set { this[this.tableProfile.IDColumn] = value; }
            }

            public string Code
            {
                get
                {
                    if (this.IsNull(this.tableProfile.CodeColumn))
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'Profile' is DBNull.", null);
                    }
                    return (string)this[this.tableProfile.CodeColumn];
                }
                set { this[this.tableProfile.CodeColumn] = value; }
            }

            public string ProfileName
            {
                get
                {
                    if (this.IsNull(this.tableProfile.ProfileNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileName' in table 'Profile' is DBNull.", null);
                    }
                    return (string)this[this.tableProfile.ProfileNameColumn];
                }
                set { this[this.tableProfile.ProfileNameColumn] = value; }
            }

            public bool Active
            {
                get
                {
                    if (this.IsNull(this.tableProfile.ActiveColumn))
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'Profile' is DBNull.", null);
                    }
                    return (bool)this[this.tableProfile.ActiveColumn];
                }
                set { this[this.tableProfile.ActiveColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProfile.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProfile.IDColumn] = Convert.DBNull;
            }

            public bool IsCodeNull()
            {
                return this.IsNull(this.tableProfile.CodeColumn);
            }

            public void SetCodeNull()
            {
                this[this.tableProfile.CodeColumn] = Convert.DBNull;
            }

            public bool IsProfileNameNull()
            {
                return this.IsNull(this.tableProfile.ProfileNameColumn);
            }

            public void SetProfileNameNull()
            {
                this[this.tableProfile.ProfileNameColumn] = Convert.DBNull;
            }

            public bool IsActiveNull()
            {
                return this.IsNull(this.tableProfile.ActiveColumn);
            }

            public void SetActiveNull()
            {
                this[this.tableProfile.ActiveColumn] = Convert.DBNull;
            }
        }

        /// <summary>The ProductsData table.</summary>
        [Serializable]
        public partial class ProductsDataDataTable : TypedTableBase<ProductsDataRow>
        {
            private DataColumn columnSubDealerCommissionProfileID;
            private DataColumn columnMarketId;
            private DataColumn columnTermId;
            private DataColumn columnContractTypeId;
            private DataColumn columnServicePlanId;
            private DataColumn columnServicePlanOptionId;
            private DataColumn columnCommissionType_Value;

            public ProductsDataDataTable()
            {
                this.TableName = "ProductsData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductsDataDataTable(DataTable table)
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

            protected ProductsDataDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn SubDealerCommissionProfileIDColumn
            {
                get { return this.columnSubDealerCommissionProfileID; }
            }

            public DataColumn MarketIdColumn
            {
                get { return this.columnMarketId; }
            }

            public DataColumn TermIdColumn
            {
                get { return this.columnTermId; }
            }

            public DataColumn ContractTypeIdColumn
            {
                get { return this.columnContractTypeId; }
            }

            public DataColumn ServicePlanIdColumn
            {
                get { return this.columnServicePlanId; }
            }

            public DataColumn ServicePlanOptionIdColumn
            {
                get { return this.columnServicePlanOptionId; }
            }

            public DataColumn CommissionType_ValueColumn
            {
                get { return this.columnCommissionType_Value; }
            }

            public ProductsDataRow this[int index]
            {
                get { return (ProductsDataRow)this.Rows[index]; }
            }

            public void AddProductsDataRow(ProductsDataRow row)
            {
                this.Rows.Add(row);
            }

            public ProductsDataRow AddProductsDataRow(int SubDealerCommissionProfileID, int MarketId, int TermId, int ContractTypeId, int ServicePlanId, int ServicePlanOptionId, string CommissionType_Value)
            {
                ProductsDataRow row = (ProductsDataRow)this.NewRow();
                row.ItemArray = new object[] { SubDealerCommissionProfileID, MarketId, TermId, ContractTypeId, ServicePlanId, ServicePlanOptionId, CommissionType_Value };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProductsDataRow(ProductsDataRow row)
            {
                this.Rows.Remove(row);
            }

            public ProductsDataRow NewProductsDataRow()
            {
                return (ProductsDataRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProductsDataDataTable cln = (ProductsDataDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductsDataDataTable();
            }

            internal void InitVars()
            {
                this.columnSubDealerCommissionProfileID = base.Columns["SubDealerCommissionProfileID"];
                this.columnMarketId = base.Columns["MarketId"];
                this.columnTermId = base.Columns["TermId"];
                this.columnContractTypeId = base.Columns["ContractTypeId"];
                this.columnServicePlanId = base.Columns["ServicePlanId"];
                this.columnServicePlanOptionId = base.Columns["ServicePlanOptionId"];
                this.columnCommissionType_Value = base.Columns["CommissionType_Value"];
            }

            private void InitClass()
            {
                this.columnSubDealerCommissionProfileID = new DataColumn("SubDealerCommissionProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSubDealerCommissionProfileID);
                this.columnMarketId = new DataColumn("MarketId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMarketId);
                this.columnTermId = new DataColumn("TermId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTermId);
                this.columnContractTypeId = new DataColumn("ContractTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeId);
                this.columnServicePlanId = new DataColumn("ServicePlanId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanId);
                this.columnServicePlanOptionId = new DataColumn("ServicePlanOptionId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanOptionId);
                this.columnCommissionType_Value = new DataColumn("CommissionType_Value", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionType_Value);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductsDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductsDataRow);
            }
        }

        /// <summary>A row of the ProductsData table.</summary>
        public partial class ProductsDataRow : DataRow
        {
            private readonly ProductsDataDataTable tableProductsData;

            internal ProductsDataRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductsData = (ProductsDataDataTable)this.Table;
            }

            public int SubDealerCommissionProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.SubDealerCommissionProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'SubDealerCommissionProfileID' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.SubDealerCommissionProfileIDColumn];
                }
                set { this[this.tableProductsData.SubDealerCommissionProfileIDColumn] = value; }
            }

            public int MarketId
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.MarketIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarketId' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.MarketIdColumn];
                }
                set { this[this.tableProductsData.MarketIdColumn] = value; }
            }

            public int TermId
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.TermIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'TermId' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.TermIdColumn];
                }
                set { this[this.tableProductsData.TermIdColumn] = value; }
            }

            public int ContractTypeId
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.ContractTypeIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeId' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.ContractTypeIdColumn];
                }
                set { this[this.tableProductsData.ContractTypeIdColumn] = value; }
            }

            public int ServicePlanId
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.ServicePlanIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanId' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.ServicePlanIdColumn];
                }
                set { this[this.tableProductsData.ServicePlanIdColumn] = value; }
            }

            public int ServicePlanOptionId
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.ServicePlanOptionIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanOptionId' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.ServicePlanOptionIdColumn];
                }
                set { this[this.tableProductsData.ServicePlanOptionIdColumn] = value; }
            }

            public string CommissionType_Value
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.CommissionType_ValueColumn))
                    {
                        throw new StrongTypingException("The value for column 'CommissionType_Value' in table 'ProductsData' is DBNull.", null);
                    }
                    return (string)this[this.tableProductsData.CommissionType_ValueColumn];
                }
                set { this[this.tableProductsData.CommissionType_ValueColumn] = value; }
            }

            public bool IsSubDealerCommissionProfileIDNull()
            {
                return this.IsNull(this.tableProductsData.SubDealerCommissionProfileIDColumn);
            }

            public void SetSubDealerCommissionProfileIDNull()
            {
                this[this.tableProductsData.SubDealerCommissionProfileIDColumn] = Convert.DBNull;
            }

            public bool IsMarketIdNull()
            {
                return this.IsNull(this.tableProductsData.MarketIdColumn);
            }

            public void SetMarketIdNull()
            {
                this[this.tableProductsData.MarketIdColumn] = Convert.DBNull;
            }

            public bool IsTermIdNull()
            {
                return this.IsNull(this.tableProductsData.TermIdColumn);
            }

            public void SetTermIdNull()
            {
                this[this.tableProductsData.TermIdColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIdNull()
            {
                return this.IsNull(this.tableProductsData.ContractTypeIdColumn);
            }

            public void SetContractTypeIdNull()
            {
                this[this.tableProductsData.ContractTypeIdColumn] = Convert.DBNull;
            }

            public bool IsServicePlanIdNull()
            {
                return this.IsNull(this.tableProductsData.ServicePlanIdColumn);
            }

            public void SetServicePlanIdNull()
            {
                this[this.tableProductsData.ServicePlanIdColumn] = Convert.DBNull;
            }

            public bool IsServicePlanOptionIdNull()
            {
                return this.IsNull(this.tableProductsData.ServicePlanOptionIdColumn);
            }

            public void SetServicePlanOptionIdNull()
            {
                this[this.tableProductsData.ServicePlanOptionIdColumn] = Convert.DBNull;
            }

            public bool IsCommissionType_ValueNull()
            {
                return this.IsNull(this.tableProductsData.CommissionType_ValueColumn);
            }

            public void SetCommissionType_ValueNull()
            {
                this[this.tableProductsData.CommissionType_ValueColumn] = Convert.DBNull;
            }
        }
    }
}
