using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The activated phone values of a profile, one ProfileActivatedPhones row per carrier, contract type and contract term.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileActivatedPhonesSchema")]
    public partial class ProfileActivatedPhonesSchema : DataSet
    {
        private ProfileActivatedPhonesDataTable tableProfileActivatedPhones;

        public ProfileActivatedPhonesSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileActivatedPhonesSchema(SerializationInfo info, StreamingContext context)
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
        public ProfileActivatedPhonesDataTable ProfileActivatedPhones
        {
            get { return this.tableProfileActivatedPhones; }
        }

        public override DataSet Clone()
        {
            ProfileActivatedPhonesSchema cln = (ProfileActivatedPhonesSchema)base.Clone();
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
            this.tableProfileActivatedPhones = (ProfileActivatedPhonesDataTable)base.Tables["ProfileActivatedPhones"];
            if (initTable && this.tableProfileActivatedPhones != null)
            {
                this.tableProfileActivatedPhones.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileActivatedPhonesSchema";
            this.Namespace = "http://tempuri.org/ProfileActivatedPhonesSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProfileActivatedPhones = new ProfileActivatedPhonesDataTable();
            base.Tables.Add(this.tableProfileActivatedPhones);
        }

        /// <summary>The ProfileActivatedPhones table.</summary>
        [Serializable]
        public partial class ProfileActivatedPhonesDataTable : TypedTableBase<ProfileActivatedPhonesRow>
        {
            private DataColumn columnCarrierID;
            private DataColumn columnCarrier;
            private DataColumn columnContractTypeID;
            private DataColumn columnContractType;
            private DataColumn columnContractTermID;
            private DataColumn columnContractTerm;
            private DataColumn columnProfileID;
            private DataColumn columnID;
            private DataColumn columnMinProfit;
            private DataColumn columnDiscountPercent;
            private DataColumn columnDiscountAmount;
            private DataColumn columnRestored;
            private DataColumn columnSelect;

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

            public DataColumn CarrierIDColumn
            {
                get { return this.columnCarrierID; }
            }

            public DataColumn CarrierColumn
            {
                get { return this.columnCarrier; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return this.columnContractTypeID; }
            }

            public DataColumn ContractTypeColumn
            {
                get { return this.columnContractType; }
            }

            public DataColumn ContractTermIDColumn
            {
                get { return this.columnContractTermID; }
            }

            public DataColumn ContractTermColumn
            {
                get { return this.columnContractTerm; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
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

            public DataColumn RestoredColumn
            {
                get { return this.columnRestored; }
            }

            public DataColumn SelectColumn
            {
                get { return this.columnSelect; }
            }

            public ProfileActivatedPhonesRow this[int index]
            {
                get { return (ProfileActivatedPhonesRow)this.Rows[index]; }
            }

            public void AddProfileActivatedPhonesRow(ProfileActivatedPhonesRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileActivatedPhonesRow AddProfileActivatedPhonesRow(int CarrierID, string Carrier, int ContractTypeID, string ContractType, int ContractTermID, string ContractTerm, int ProfileID, int ID, decimal MinProfit, decimal DiscountPercent, decimal DiscountAmount, bool Restored, bool Select)
            {
                ProfileActivatedPhonesRow row = (ProfileActivatedPhonesRow)this.NewRow();
                row.ItemArray = new object[] { CarrierID, Carrier, ContractTypeID, ContractType, ContractTermID, ContractTerm, ProfileID, ID, MinProfit, DiscountPercent, DiscountAmount, Restored, Select };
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
                this.columnCarrierID = base.Columns["CarrierID"];
                this.columnCarrier = base.Columns["Carrier"];
                this.columnContractTypeID = base.Columns["ContractTypeID"];
                this.columnContractType = base.Columns["ContractType"];
                this.columnContractTermID = base.Columns["ContractTermID"];
                this.columnContractTerm = base.Columns["ContractTerm"];
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnID = base.Columns["ID"];
                this.columnMinProfit = base.Columns["MinProfit"];
                this.columnDiscountPercent = base.Columns["DiscountPercent"];
                this.columnDiscountAmount = base.Columns["DiscountAmount"];
                this.columnRestored = base.Columns["Restored"];
                this.columnSelect = base.Columns["Select"];
            }

            private void InitClass()
            {
                this.columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierID);
                this.columnCarrier = new DataColumn("Carrier", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCarrier);
                this.columnContractTypeID = new DataColumn("ContractTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeID);
                this.columnContractType = new DataColumn("ContractType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractType);
                this.columnContractTermID = new DataColumn("ContractTermID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContractTermID);
                this.columnContractTerm = new DataColumn("ContractTerm", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractTerm);
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnMinProfit = new DataColumn("MinProfit", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnMinProfit);
                this.columnDiscountPercent = new DataColumn("DiscountPercent", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
                this.columnDiscountAmount = new DataColumn("DiscountAmount", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountAmount);
                this.columnRestored = new DataColumn("Restored", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnRestored);
                this.columnSelect = new DataColumn("Select", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSelect);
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

            public string Carrier
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.CarrierColumn))
                    {
                        throw new StrongTypingException("The value for column 'Carrier' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileActivatedPhones.CarrierColumn];
                }
                set { this[this.tableProfileActivatedPhones.CarrierColumn] = value; }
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

            public string ContractType
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.ContractTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractType' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileActivatedPhones.ContractTypeColumn];
                }
                set { this[this.tableProfileActivatedPhones.ContractTypeColumn] = value; }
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

            public string ContractTerm
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.ContractTermColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTerm' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileActivatedPhones.ContractTermColumn];
                }
                set { this[this.tableProfileActivatedPhones.ContractTermColumn] = value; }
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

            public int ID
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.IDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileActivatedPhones.IDColumn];
                }
                set { this[this.tableProfileActivatedPhones.IDColumn] = value; }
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

            public bool Restored
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.RestoredColumn))
                    {
                        throw new StrongTypingException("The value for column 'Restored' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (bool)this[this.tableProfileActivatedPhones.RestoredColumn];
                }
                set { this[this.tableProfileActivatedPhones.RestoredColumn] = value; }
            }

            public bool Select
            {
                get
                {
                    if (this.IsNull(this.tableProfileActivatedPhones.SelectColumn))
                    {
                        throw new StrongTypingException("The value for column 'Select' in table 'ProfileActivatedPhones' is DBNull.", null);
                    }
                    return (bool)this[this.tableProfileActivatedPhones.SelectColumn];
                }
                set { this[this.tableProfileActivatedPhones.SelectColumn] = value; }
            }

            public bool IsCarrierIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[this.tableProfileActivatedPhones.CarrierIDColumn] = Convert.DBNull;
            }

            public bool IsCarrierNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.CarrierColumn);
            }

            public void SetCarrierNull()
            {
                this[this.tableProfileActivatedPhones.CarrierColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTypeIDColumn);
            }

            public void SetContractTypeIDNull()
            {
                this[this.tableProfileActivatedPhones.ContractTypeIDColumn] = Convert.DBNull;
            }

            public bool IsContractTypeNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTypeColumn);
            }

            public void SetContractTypeNull()
            {
                this[this.tableProfileActivatedPhones.ContractTypeColumn] = Convert.DBNull;
            }

            public bool IsContractTermIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTermIDColumn);
            }

            public void SetContractTermIDNull()
            {
                this[this.tableProfileActivatedPhones.ContractTermIDColumn] = Convert.DBNull;
            }

            public bool IsContractTermNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ContractTermColumn);
            }

            public void SetContractTermNull()
            {
                this[this.tableProfileActivatedPhones.ContractTermColumn] = Convert.DBNull;
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableProfileActivatedPhones.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProfileActivatedPhones.IDColumn] = Convert.DBNull;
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

            public bool IsRestoredNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.RestoredColumn);
            }

            public void SetRestoredNull()
            {
                this[this.tableProfileActivatedPhones.RestoredColumn] = Convert.DBNull;
            }

            public bool IsSelectNull()
            {
                return this.IsNull(this.tableProfileActivatedPhones.SelectColumn);
            }

            public void SetSelectNull()
            {
                this[this.tableProfileActivatedPhones.SelectColumn] = Convert.DBNull;
            }
        }
    }
}
