using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
    /// <summary>
    /// The search of the commission profile editor: one ProfileProductsFilter row with the profile, carrier, commission item (plan or option) and the chosen markets, groups, items, contract terms and types (comma lists) and the monthly fee range.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileProductsFilterSchema")]
    public partial class ProfileProductsFilterSchema : DataSet
    {
        private ProfileProductsFilterDataTable tableProfileProductsFilter;

        public ProfileProductsFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileProductsFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProfileProductsFilter"] != null)
                {
                    base.Tables.Add(new ProfileProductsFilterDataTable(ds.Tables["ProfileProductsFilter"]));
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
        public ProfileProductsFilterDataTable ProfileProductsFilter
        {
            get { return this.tableProfileProductsFilter; }
        }

        public override DataSet Clone()
        {
            ProfileProductsFilterSchema cln = (ProfileProductsFilterSchema)base.Clone();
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
            this.tableProfileProductsFilter = (ProfileProductsFilterDataTable)base.Tables["ProfileProductsFilter"];
            if (initTable && this.tableProfileProductsFilter != null)
            {
                this.tableProfileProductsFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileProductsFilterSchema";
            this.Namespace = "http://tempuri.org/ProfileProductsFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProfileProductsFilter = new ProfileProductsFilterDataTable();
            base.Tables.Add(this.tableProfileProductsFilter);
        }

        /// <summary>The ProfileProductsFilter table.</summary>
        [Serializable]
        public partial class ProfileProductsFilterDataTable : TypedTableBase<ProfileProductsFilterRow>
        {
            private DataColumn columnSubDealerCommissionProfileID;
            private DataColumn columnCarrierID;
            private DataColumn columnCommissionItemID;
            private DataColumn columnMarketIDList;
            private DataColumn columnServicePlanGroupIdList;
            private DataColumn columnServiceItemIdList;
            private DataColumn columnContractTermIDList;
            private DataColumn columnContractTypeIdList;
            private DataColumn columnMonthlyFeeFrom;
            private DataColumn columnMonthlyFeeTo;

            public ProfileProductsFilterDataTable()
            {
                this.TableName = "ProfileProductsFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProfileProductsFilterDataTable(DataTable table)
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

            protected ProfileProductsFilterDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn CarrierIDColumn
            {
                get { return this.columnCarrierID; }
            }

            public DataColumn CommissionItemIDColumn
            {
                get { return this.columnCommissionItemID; }
            }

            public DataColumn MarketIDListColumn
            {
                get { return this.columnMarketIDList; }
            }

            public DataColumn ServicePlanGroupIdListColumn
            {
                get { return this.columnServicePlanGroupIdList; }
            }

            public DataColumn ServiceItemIdListColumn
            {
                get { return this.columnServiceItemIdList; }
            }

            public DataColumn ContractTermIDListColumn
            {
                get { return this.columnContractTermIDList; }
            }

            public DataColumn ContractTypeIdListColumn
            {
                get { return this.columnContractTypeIdList; }
            }

            public DataColumn MonthlyFeeFromColumn
            {
                get { return this.columnMonthlyFeeFrom; }
            }

            public DataColumn MonthlyFeeToColumn
            {
                get { return this.columnMonthlyFeeTo; }
            }

            public ProfileProductsFilterRow this[int index]
            {
                get { return (ProfileProductsFilterRow)this.Rows[index]; }
            }

            public void AddProfileProductsFilterRow(ProfileProductsFilterRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileProductsFilterRow AddProfileProductsFilterRow(int SubDealerCommissionProfileID, int CarrierID, int CommissionItemID, string MarketIDList, string ServicePlanGroupIdList, string ServiceItemIdList, string ContractTermIDList, string ContractTypeIdList, double MonthlyFeeFrom, double MonthlyFeeTo)
            {
                ProfileProductsFilterRow row = (ProfileProductsFilterRow)this.NewRow();
                row.ItemArray = new object[] { SubDealerCommissionProfileID, CarrierID, CommissionItemID, MarketIDList, ServicePlanGroupIdList, ServiceItemIdList, ContractTermIDList, ContractTypeIdList, MonthlyFeeFrom, MonthlyFeeTo };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProfileProductsFilterRow(ProfileProductsFilterRow row)
            {
                this.Rows.Remove(row);
            }

            public ProfileProductsFilterRow NewProfileProductsFilterRow()
            {
                return (ProfileProductsFilterRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProfileProductsFilterDataTable cln = (ProfileProductsFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileProductsFilterDataTable();
            }

            internal void InitVars()
            {
                this.columnSubDealerCommissionProfileID = base.Columns["SubDealerCommissionProfileID"];
                this.columnCarrierID = base.Columns["CarrierID"];
                this.columnCommissionItemID = base.Columns["CommissionItemID"];
                this.columnMarketIDList = base.Columns["MarketIDList"];
                this.columnServicePlanGroupIdList = base.Columns["ServicePlanGroupIdList"];
                this.columnServiceItemIdList = base.Columns["ServiceItemIdList"];
                this.columnContractTermIDList = base.Columns["ContractTermIDList"];
                this.columnContractTypeIdList = base.Columns["ContractTypeIdList"];
                this.columnMonthlyFeeFrom = base.Columns["MonthlyFeeFrom"];
                this.columnMonthlyFeeTo = base.Columns["MonthlyFeeTo"];
            }

            private void InitClass()
            {
                this.columnSubDealerCommissionProfileID = new DataColumn("SubDealerCommissionProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSubDealerCommissionProfileID);
                this.columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierID);
                this.columnCommissionItemID = new DataColumn("CommissionItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionItemID);
                this.columnMarketIDList = new DataColumn("MarketIDList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMarketIDList);
                this.columnServicePlanGroupIdList = new DataColumn("ServicePlanGroupIdList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnServicePlanGroupIdList);
                this.columnServiceItemIdList = new DataColumn("ServiceItemIdList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnServiceItemIdList);
                this.columnContractTermIDList = new DataColumn("ContractTermIDList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractTermIDList);
                this.columnContractTypeIdList = new DataColumn("ContractTypeIdList", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnContractTypeIdList);
                this.columnMonthlyFeeFrom = new DataColumn("MonthlyFeeFrom", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMonthlyFeeFrom);
                this.columnMonthlyFeeTo = new DataColumn("MonthlyFeeTo", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMonthlyFeeTo);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileProductsFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileProductsFilterRow);
            }
        }

        /// <summary>A row of the ProfileProductsFilter table.</summary>
        public partial class ProfileProductsFilterRow : DataRow
        {
            private readonly ProfileProductsFilterDataTable tableProfileProductsFilter;

            internal ProfileProductsFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileProductsFilter = (ProfileProductsFilterDataTable)this.Table;
            }

            public int SubDealerCommissionProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.SubDealerCommissionProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'SubDealerCommissionProfileID' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.SubDealerCommissionProfileIDColumn];
                }
                set { this[this.tableProfileProductsFilter.SubDealerCommissionProfileIDColumn] = value; }
            }

            public int CarrierID
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.CarrierIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.CarrierIDColumn];
                }
                set { this[this.tableProfileProductsFilter.CarrierIDColumn] = value; }
            }

            public int CommissionItemID
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.CommissionItemIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CommissionItemID' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.CommissionItemIDColumn];
                }
                set { this[this.tableProfileProductsFilter.CommissionItemIDColumn] = value; }
            }

            public string MarketIDList
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.MarketIDListColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarketIDList' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileProductsFilter.MarketIDListColumn];
                }
                set { this[this.tableProfileProductsFilter.MarketIDListColumn] = value; }
            }

            public string ServicePlanGroupIdList
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.ServicePlanGroupIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanGroupIdList' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileProductsFilter.ServicePlanGroupIdListColumn];
                }
                set { this[this.tableProfileProductsFilter.ServicePlanGroupIdListColumn] = value; }
            }

            public string ServiceItemIdList
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.ServiceItemIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServiceItemIdList' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileProductsFilter.ServiceItemIdListColumn];
                }
                set { this[this.tableProfileProductsFilter.ServiceItemIdListColumn] = value; }
            }

            public string ContractTermIDList
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.ContractTermIDListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTermIDList' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileProductsFilter.ContractTermIDListColumn];
                }
                set { this[this.tableProfileProductsFilter.ContractTermIDListColumn] = value; }
            }

            public string ContractTypeIdList
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.ContractTypeIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeIdList' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileProductsFilter.ContractTypeIdListColumn];
                }
                set { this[this.tableProfileProductsFilter.ContractTypeIdListColumn] = value; }
            }

            public double MonthlyFeeFrom
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.MonthlyFeeFromColumn))
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFeeFrom' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (double)this[this.tableProfileProductsFilter.MonthlyFeeFromColumn];
                }
                set { this[this.tableProfileProductsFilter.MonthlyFeeFromColumn] = value; }
            }

            public double MonthlyFeeTo
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.MonthlyFeeToColumn))
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFeeTo' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (double)this[this.tableProfileProductsFilter.MonthlyFeeToColumn];
                }
                set { this[this.tableProfileProductsFilter.MonthlyFeeToColumn] = value; }
            }

            public bool IsSubDealerCommissionProfileIDNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.SubDealerCommissionProfileIDColumn);
            }

            public void SetSubDealerCommissionProfileIDNull()
            {
                this[this.tableProfileProductsFilter.SubDealerCommissionProfileIDColumn] = Convert.DBNull;
            }

            public bool IsCarrierIDNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[this.tableProfileProductsFilter.CarrierIDColumn] = Convert.DBNull;
            }

            public bool IsCommissionItemIDNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.CommissionItemIDColumn);
            }

            public void SetCommissionItemIDNull()
            {
                this[this.tableProfileProductsFilter.CommissionItemIDColumn] = Convert.DBNull;
            }

            public bool IsMarketIDListNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.MarketIDListColumn);
            }

            public void SetMarketIDListNull()
            {
                this[this.tableProfileProductsFilter.MarketIDListColumn] = Convert.DBNull;
            }

            public bool IsServicePlanGroupIdListNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.ServicePlanGroupIdListColumn);
            }

            public void SetServicePlanGroupIdListNull()
            {
                this[this.tableProfileProductsFilter.ServicePlanGroupIdListColumn] = Convert.DBNull;
            }

            public bool IsServiceItemIdListNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.ServiceItemIdListColumn);
            }

            public void SetServiceItemIdListNull()
            {
                this[this.tableProfileProductsFilter.ServiceItemIdListColumn] = Convert.DBNull;
            }

            public bool IsContractTermIDListNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.ContractTermIDListColumn);
            }

            public void SetContractTermIDListNull()
            {
                this[this.tableProfileProductsFilter.ContractTermIDListColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIdListNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.ContractTypeIdListColumn);
            }

            public void SetContractTypeIdListNull()
            {
                this[this.tableProfileProductsFilter.ContractTypeIdListColumn] = Convert.DBNull;
            }

            public bool IsMonthlyFeeFromNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.MonthlyFeeFromColumn);
            }

            public void SetMonthlyFeeFromNull()
            {
                this[this.tableProfileProductsFilter.MonthlyFeeFromColumn] = Convert.DBNull;
            }

            public bool IsMonthlyFeeToNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.MonthlyFeeToColumn);
            }

            public void SetMonthlyFeeToNull()
            {
                this[this.tableProfileProductsFilter.MonthlyFeeToColumn] = Convert.DBNull;
            }
        }
    }
}
