using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The changes of a profile sent to the server: its header, the changed product values and the changed activated phone values.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileUpdateSchema")]
    public partial class ProfileUpdateSchema : DataSet
    {
        private ProfileDataTable tableProfile;
        private ProductsDataDataTable tableProductsData;
        private ProfileActivatedPhonesDataTable tableProfileActivatedPhones;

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
                if (ds.Tables["ProfileActivatedPhones"] != null)
                {
                    base.Tables.Add(new ProfileActivatedPhonesDataTable(ds.Tables["ProfileActivatedPhones"]));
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

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProfileActivatedPhonesDataTable ProfileActivatedPhones
        {
            get { return this.tableProfileActivatedPhones; }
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
            this.tableProfileActivatedPhones = (ProfileActivatedPhonesDataTable)base.Tables["ProfileActivatedPhones"];
            if (initTable && this.tableProfileActivatedPhones != null)
            {
                this.tableProfileActivatedPhones.InitVars();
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
            this.tableProfileActivatedPhones = new ProfileActivatedPhonesDataTable();
            base.Tables.Add(this.tableProfileActivatedPhones);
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
            private DataColumn columnProfileID;
            private DataColumn columnProductID;
            private DataColumn columnMarginPercent;
            private DataColumn columnDiscountPercent;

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

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn MarginPercentColumn
            {
                get { return this.columnMarginPercent; }
            }

            public DataColumn DiscountPercentColumn
            {
                get { return this.columnDiscountPercent; }
            }

            public ProductsDataRow this[int index]
            {
                get { return (ProductsDataRow)this.Rows[index]; }
            }

            public void AddProductsDataRow(ProductsDataRow row)
            {
                this.Rows.Add(row);
            }

            public ProductsDataRow AddProductsDataRow(int ProfileID, int ProductID, decimal MarginPercent, decimal DiscountPercent)
            {
                ProductsDataRow row = (ProductsDataRow)this.NewRow();
                row.ItemArray = new object[] { ProfileID, ProductID, MarginPercent, DiscountPercent };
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
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnMarginPercent = base.Columns["MarginPercent"];
                this.columnDiscountPercent = base.Columns["DiscountPercent"];
            }

            private void InitClass()
            {
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnMarginPercent = new DataColumn("MarginPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMarginPercent);
                this.columnDiscountPercent = new DataColumn("DiscountPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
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

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.ProfileIDColumn];
                }
                set { this[this.tableProductsData.ProfileIDColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.ProductIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ProductsData' is DBNull.", null);
                    }
                    return (int)this[this.tableProductsData.ProductIDColumn];
                }
                set { this[this.tableProductsData.ProductIDColumn] = value; }
            }

            public decimal MarginPercent
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.MarginPercentColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarginPercent' in table 'ProductsData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductsData.MarginPercentColumn];
                }
                set { this[this.tableProductsData.MarginPercentColumn] = value; }
            }

            public decimal DiscountPercent
            {
                get
                {
                    if (this.IsNull(this.tableProductsData.DiscountPercentColumn))
                    {
                        throw new StrongTypingException("The value for column 'DiscountPercent' in table 'ProductsData' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProductsData.DiscountPercentColumn];
                }
                set { this[this.tableProductsData.DiscountPercentColumn] = value; }
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableProductsData.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableProductsData.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProductsData.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProductsData.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsMarginPercentNull()
            {
                return this.IsNull(this.tableProductsData.MarginPercentColumn);
            }

            public void SetMarginPercentNull()
            {
                this[this.tableProductsData.MarginPercentColumn] = Convert.DBNull;
            }

            public bool IsDiscountPercentNull()
            {
                return this.IsNull(this.tableProductsData.DiscountPercentColumn);
            }

            public void SetDiscountPercentNull()
            {
                this[this.tableProductsData.DiscountPercentColumn] = Convert.DBNull;
            }
        }

        /// <summary>The ProfileActivatedPhones table.</summary>
        [Serializable]
        public partial class ProfileActivatedPhonesDataTable : TypedTableBase<ProfileActivatedPhonesRow>
        {
            private DataColumn columnProfileID;
            private DataColumn columnCarrierID;
            private DataColumn columnContractTypeID;
            private DataColumn columnContractTermID;
            private DataColumn columnMinProfit;
            private DataColumn columnDiscountPercent;
            private DataColumn columnDiscountAmount;

            public ProfileActivatedPhonesDataTable()
            {
                this.TableName = "ProfileActivatedPhones";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProfileActivatedPhonesDataTable(DataTable table)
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

            protected ProfileActivatedPhonesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return this.columnCarrierID; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return this.columnContractTypeID; }
            }

            public DataColumn ContractTermIDColumn
            {
                get { return this.columnContractTermID; }
            }

            public DataColumn MinProfitColumn
            {
                get { return this.columnMinProfit; }
            }

            public DataColumn DiscountPercentColumn
            {
                get { return this.columnDiscountPercent; }
            }

            public DataColumn DiscountAmountColumn
            {
                get { return this.columnDiscountAmount; }
            }

            public ProfileActivatedPhonesRow this[int index]
            {
                get { return (ProfileActivatedPhonesRow)this.Rows[index]; }
            }

            public void AddProfileActivatedPhonesRow(ProfileActivatedPhonesRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileActivatedPhonesRow AddProfileActivatedPhonesRow(int ProfileID, int CarrierID, int ContractTypeID, int ContractTermID, decimal MinProfit, decimal DiscountPercent, decimal DiscountAmount)
            {
                ProfileActivatedPhonesRow row = (ProfileActivatedPhonesRow)this.NewRow();
                row.ItemArray = new object[] { ProfileID, CarrierID, ContractTypeID, ContractTermID, MinProfit, DiscountPercent, DiscountAmount };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProfileActivatedPhonesRow(ProfileActivatedPhonesRow row)
            {
                this.Rows.Remove(row);
            }

            public ProfileActivatedPhonesRow NewProfileActivatedPhonesRow()
            {
                return (ProfileActivatedPhonesRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProfileActivatedPhonesDataTable cln = (ProfileActivatedPhonesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileActivatedPhonesDataTable();
            }

            internal void InitVars()
            {
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnCarrierID = base.Columns["CarrierID"];
                this.columnContractTypeID = base.Columns["ContractTypeID"];
                this.columnContractTermID = base.Columns["ContractTermID"];
                this.columnMinProfit = base.Columns["MinProfit"];
                this.columnDiscountPercent = base.Columns["DiscountPercent"];
                this.columnDiscountAmount = base.Columns["DiscountAmount"];
            }

            private void InitClass()
            {
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierID);
                this.columnContractTypeID = new DataColumn("ContractTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeID);
                this.columnContractTermID = new DataColumn("ContractTermID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTermID);
                this.columnMinProfit = new DataColumn("MinProfit", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinProfit);
                this.columnDiscountPercent = new DataColumn("DiscountPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
                this.columnDiscountAmount = new DataColumn("DiscountAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountAmount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileActivatedPhonesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileActivatedPhonesRow);
            }
        }

        /// <summary>A row of the ProfileActivatedPhones table.</summary>
        public partial class ProfileActivatedPhonesRow : DataRow
        {
            private readonly ProfileActivatedPhonesDataTable tableProfileActivatedPhones;

            internal ProfileActivatedPhonesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileActivatedPhones = (ProfileActivatedPhonesDataTable)this.Table;
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileActivatedPhones.ProfileIDColumn];
                }
                set { this[this.tableProfileActivatedPhones.ProfileIDColumn] = value; }
            }

            public int CarrierID
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.CarrierIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileActivatedPhones.CarrierIDColumn];
                }
                set { this[this.tableProfileActivatedPhones.CarrierIDColumn] = value; }
            }

            public int ContractTypeID
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.ContractTypeIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeID' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileActivatedPhones.ContractTypeIDColumn];
                }
                set { this[this.tableProfileActivatedPhones.ContractTypeIDColumn] = value; }
            }

            public int ContractTermID
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.ContractTermIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTermID' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileActivatedPhones.ContractTermIDColumn];
                }
                set { this[this.tableProfileActivatedPhones.ContractTermIDColumn] = value; }
            }

            public decimal MinProfit
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.MinProfitColumn))
                    {
                        throw new StrongTypingException("The value for column 'MinProfit' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProfileActivatedPhones.MinProfitColumn];
                }
                set { this[this.tableProfileActivatedPhones.MinProfitColumn] = value; }
            }

            public decimal DiscountPercent
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.DiscountPercentColumn))
                    {
                        throw new StrongTypingException("The value for column 'DiscountPercent' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProfileActivatedPhones.DiscountPercentColumn];
                }
                set { this[this.tableProfileActivatedPhones.DiscountPercentColumn] = value; }
            }

            public decimal DiscountAmount
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.DiscountAmountColumn))
                    {
                        throw new StrongTypingException("The value for column 'DiscountAmount' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (decimal)this[this.tableProfileActivatedPhones.DiscountAmountColumn];
                }
                set { this[this.tableProfileActivatedPhones.DiscountAmountColumn] = value; }
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableProfileActivatedPhones.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsCarrierIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[this.tableProfileActivatedPhones.CarrierIDColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTypeIDColumn);
            }

            public void SetContractTypeIDNull()
            {
                this[this.tableProfileActivatedPhones.ContractTypeIDColumn] = Convert.DBNull;
            }

            public bool IsContractTermIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTermIDColumn);
            }

            public void SetContractTermIDNull()
            {
                this[this.tableProfileActivatedPhones.ContractTermIDColumn] = Convert.DBNull;
            }

            public bool IsMinProfitNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.MinProfitColumn);
            }

            public void SetMinProfitNull()
            {
                this[this.tableProfileActivatedPhones.MinProfitColumn] = Convert.DBNull;
            }

            public bool IsDiscountPercentNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.DiscountPercentColumn);
            }

            public void SetDiscountPercentNull()
            {
                this[this.tableProfileActivatedPhones.DiscountPercentColumn] = Convert.DBNull;
            }

            public bool IsDiscountAmountNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.DiscountAmountColumn);
            }

            public void SetDiscountAmountNull()
            {
                this[this.tableProfileActivatedPhones.DiscountAmountColumn] = Convert.DBNull;
            }
        }
    }
}
