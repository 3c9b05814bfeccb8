using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.ComissionReconciliation.ProfileManager
{
    /// <summary>
    /// One change of the commission express updater: set, subtract or add (Mode) a value of one commission type on every row of a profile the filter matches.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CommissionProfileExpressUpdateSchema")]
    public partial class CommissionProfileExpressUpdateSchema : DataSet
    {
        private CommissionProfileExpressUpdateDataTable tableCommissionProfileExpressUpdate;

        public CommissionProfileExpressUpdateSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CommissionProfileExpressUpdateSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["CommissionProfileExpressUpdate"] != null)
                {
                    base.Tables.Add(new CommissionProfileExpressUpdateDataTable(ds.Tables["CommissionProfileExpressUpdate"]));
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
        public CommissionProfileExpressUpdateDataTable CommissionProfileExpressUpdate
        {
            get { return this.tableCommissionProfileExpressUpdate; }
        }

        public override DataSet Clone()
        {
            CommissionProfileExpressUpdateSchema cln = (CommissionProfileExpressUpdateSchema)base.Clone();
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
            this.tableCommissionProfileExpressUpdate = (CommissionProfileExpressUpdateDataTable)base.Tables["CommissionProfileExpressUpdate"];
            if (initTable && this.tableCommissionProfileExpressUpdate != null)
            {
                this.tableCommissionProfileExpressUpdate.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CommissionProfileExpressUpdateSchema";
            this.Namespace = "http://tempuri.org/CommissionProfileExpressUpdateSchema.xsd";
            this.EnforceConstraints = true;
            this.tableCommissionProfileExpressUpdate = new CommissionProfileExpressUpdateDataTable();
            base.Tables.Add(this.tableCommissionProfileExpressUpdate);
        }

        /// <summary>The CommissionProfileExpressUpdate table.</summary>
        [Serializable]
        public partial class CommissionProfileExpressUpdateDataTable : TypedTableBase<CommissionProfileExpressUpdateRow>
        {
            private DataColumn columnSubDealerCommissionProfileID;
            private DataColumn columnCarrierID;
            private DataColumn columnCommissionItemID;
            private DataColumn columnMode;
            private DataColumn columnMarketIDList;
            private DataColumn columnServicePlanGroupIdList;
            private DataColumn columnServiceItemIdList;
            private DataColumn columnContractTermIDList;
            private DataColumn columnContractTypeIdList;
            private DataColumn columnMonthlyFeeFrom;
            private DataColumn columnMonthlyFeeTo;
            private DataColumn columnCommissionTypeId;
            private DataColumn columnCommissionValue;

            public CommissionProfileExpressUpdateDataTable()
            {
                this.TableName = "CommissionProfileExpressUpdate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CommissionProfileExpressUpdateDataTable(DataTable table)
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

            protected CommissionProfileExpressUpdateDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn ModeColumn
            {
                get { return this.columnMode; }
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

            public DataColumn CommissionTypeIdColumn
            {
                get { return this.columnCommissionTypeId; }
            }

            public DataColumn CommissionValueColumn
            {
                get { return this.columnCommissionValue; }
            }

            public CommissionProfileExpressUpdateRow this[int index]
            {
                get { return (CommissionProfileExpressUpdateRow)this.Rows[index]; }
            }

            public void AddCommissionProfileExpressUpdateRow(CommissionProfileExpressUpdateRow row)
            {
                this.Rows.Add(row);
            }

            public CommissionProfileExpressUpdateRow AddCommissionProfileExpressUpdateRow(int SubDealerCommissionProfileID, int CarrierID, int CommissionItemID, int Mode, string MarketIDList, string ServicePlanGroupIdList, string ServiceItemIdList, string ContractTermIDList, string ContractTypeIdList, double MonthlyFeeFrom, double MonthlyFeeTo, int CommissionTypeId, double CommissionValue)
            {
                CommissionProfileExpressUpdateRow row = (CommissionProfileExpressUpdateRow)this.NewRow();
                row.ItemArray = new object[] { SubDealerCommissionProfileID, CarrierID, CommissionItemID, Mode, MarketIDList, ServicePlanGroupIdList, ServiceItemIdList, ContractTermIDList, ContractTypeIdList, MonthlyFeeFrom, MonthlyFeeTo, CommissionTypeId, CommissionValue };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveCommissionProfileExpressUpdateRow(CommissionProfileExpressUpdateRow row)
            {
                this.Rows.Remove(row);
            }

            public CommissionProfileExpressUpdateRow NewCommissionProfileExpressUpdateRow()
            {
                return (CommissionProfileExpressUpdateRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                CommissionProfileExpressUpdateDataTable cln = (CommissionProfileExpressUpdateDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CommissionProfileExpressUpdateDataTable();
            }

            internal void InitVars()
            {
                this.columnSubDealerCommissionProfileID = base.Columns["SubDealerCommissionProfileID"];
                this.columnCarrierID = base.Columns["CarrierID"];
                this.columnCommissionItemID = base.Columns["CommissionItemID"];
                this.columnMode = base.Columns["Mode"];
                this.columnMarketIDList = base.Columns["MarketIDList"];
                this.columnServicePlanGroupIdList = base.Columns["ServicePlanGroupIdList"];
                this.columnServiceItemIdList = base.Columns["ServiceItemIdList"];
                this.columnContractTermIDList = base.Columns["ContractTermIDList"];
                this.columnContractTypeIdList = base.Columns["ContractTypeIdList"];
                this.columnMonthlyFeeFrom = base.Columns["MonthlyFeeFrom"];
                this.columnMonthlyFeeTo = base.Columns["MonthlyFeeTo"];
                this.columnCommissionTypeId = base.Columns["CommissionTypeId"];
                this.columnCommissionValue = base.Columns["CommissionValue"];
            }

            private void InitClass()
            {
                this.columnSubDealerCommissionProfileID = new DataColumn("SubDealerCommissionProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSubDealerCommissionProfileID);
                this.columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierID);
                this.columnCommissionItemID = new DataColumn("CommissionItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionItemID);
                this.columnMode = new DataColumn("Mode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMode);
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
                this.columnCommissionTypeId = new DataColumn("CommissionTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionTypeId);
                this.columnCommissionValue = new DataColumn("CommissionValue", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnCommissionValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CommissionProfileExpressUpdateRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CommissionProfileExpressUpdateRow);
            }
        }

        /// <summary>A row of the CommissionProfileExpressUpdate table.</summary>
        public partial class CommissionProfileExpressUpdateRow : DataRow
        {
            private readonly CommissionProfileExpressUpdateDataTable tableCommissionProfileExpressUpdate;

            internal CommissionProfileExpressUpdateRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCommissionProfileExpressUpdate = (CommissionProfileExpressUpdateDataTable)this.Table;
            }

            public int SubDealerCommissionProfileID
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.SubDealerCommissionProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'SubDealerCommissionProfileID' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (int)this[this.tableCommissionProfileExpressUpdate.SubDealerCommissionProfileIDColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.SubDealerCommissionProfileIDColumn] = value; }
            }

            public int CarrierID
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.CarrierIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (int)this[this.tableCommissionProfileExpressUpdate.CarrierIDColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.CarrierIDColumn] = value; }
            }

            public int CommissionItemID
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionItemIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CommissionItemID' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (int)this[this.tableCommissionProfileExpressUpdate.CommissionItemIDColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.CommissionItemIDColumn] = value; }
            }

            public int Mode
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.ModeColumn))
                    {
                        throw new StrongTypingException("The value for column 'Mode' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (int)this[this.tableCommissionProfileExpressUpdate.ModeColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.ModeColumn] = value; }
            }

            public string MarketIDList
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.MarketIDListColumn))
                    {
                        throw new StrongTypingException("The value for column 'MarketIDList' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (string)this[this.tableCommissionProfileExpressUpdate.MarketIDListColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.MarketIDListColumn] = value; }
            }

            public string ServicePlanGroupIdList
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.ServicePlanGroupIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanGroupIdList' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (string)this[this.tableCommissionProfileExpressUpdate.ServicePlanGroupIdListColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.ServicePlanGroupIdListColumn] = value; }
            }

            public string ServiceItemIdList
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.ServiceItemIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ServiceItemIdList' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (string)this[this.tableCommissionProfileExpressUpdate.ServiceItemIdListColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.ServiceItemIdListColumn] = value; }
            }

            public string ContractTermIDList
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.ContractTermIDListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTermIDList' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (string)this[this.tableCommissionProfileExpressUpdate.ContractTermIDListColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.ContractTermIDListColumn] = value; }
            }

            public string ContractTypeIdList
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.ContractTypeIdListColumn))
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeIdList' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (string)this[this.tableCommissionProfileExpressUpdate.ContractTypeIdListColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.ContractTypeIdListColumn] = value; }
            }

            public double MonthlyFeeFrom
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.MonthlyFeeFromColumn))
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFeeFrom' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (double)this[this.tableCommissionProfileExpressUpdate.MonthlyFeeFromColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.MonthlyFeeFromColumn] = value; }
            }

            public double MonthlyFeeTo
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.MonthlyFeeToColumn))
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFeeTo' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (double)this[this.tableCommissionProfileExpressUpdate.MonthlyFeeToColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.MonthlyFeeToColumn] = value; }
            }

            public int CommissionTypeId
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionTypeIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'CommissionTypeId' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (int)this[this.tableCommissionProfileExpressUpdate.CommissionTypeIdColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.CommissionTypeIdColumn] = value; }
            }

            public double CommissionValue
            {
                get
                {
                    if (this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionValueColumn))
                    {
                        throw new StrongTypingException("The value for column 'CommissionValue' in table 'CommissionProfileExpressUpdate' is DBNull.", null);
                    }
                    return (double)this[this.tableCommissionProfileExpressUpdate.CommissionValueColumn];
                }
                set { this[this.tableCommissionProfileExpressUpdate.CommissionValueColumn] = value; }
            }

            public bool IsSubDealerCommissionProfileIDNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.SubDealerCommissionProfileIDColumn);
            }

            public void SetSubDealerCommissionProfileIDNull()
            {
                this[this.tableCommissionProfileExpressUpdate.SubDealerCommissionProfileIDColumn] = Convert.DBNull;
            }

            public bool IsCarrierIDNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[this.tableCommissionProfileExpressUpdate.CarrierIDColumn] = Convert.DBNull;
            }

            public bool IsCommissionItemIDNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionItemIDColumn);
            }

            public void SetCommissionItemIDNull()
            {
                this[this.tableCommissionProfileExpressUpdate.CommissionItemIDColumn] = Convert.DBNull;
            }

            public bool IsModeNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.ModeColumn);
            }

            public void SetModeNull()
            {
                this[this.tableCommissionProfileExpressUpdate.ModeColumn] = Convert.DBNull;
            }

            public bool IsMarketIDListNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.MarketIDListColumn);
            }

            public void SetMarketIDListNull()
            {
                this[this.tableCommissionProfileExpressUpdate.MarketIDListColumn] = Convert.DBNull;
            }

            public bool IsServicePlanGroupIdListNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.ServicePlanGroupIdListColumn);
            }

            public void SetServicePlanGroupIdListNull()
            {
                this[this.tableCommissionProfileExpressUpdate.ServicePlanGroupIdListColumn] = Convert.DBNull;
            }

            public bool IsServiceItemIdListNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.ServiceItemIdListColumn);
            }

            public void SetServiceItemIdListNull()
            {
                this[this.tableCommissionProfileExpressUpdate.ServiceItemIdListColumn] = Convert.DBNull;
            }

            public bool IsContractTermIDListNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.ContractTermIDListColumn);
            }

            public void SetContractTermIDListNull()
            {
                this[this.tableCommissionProfileExpressUpdate.ContractTermIDListColumn] = Convert.DBNull;
            }

            public bool IsContractTypeIdListNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.ContractTypeIdListColumn);
            }

            public void SetContractTypeIdListNull()
            {
                this[this.tableCommissionProfileExpressUpdate.ContractTypeIdListColumn] = Convert.DBNull;
            }

            public bool IsMonthlyFeeFromNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.MonthlyFeeFromColumn);
            }

            public void SetMonthlyFeeFromNull()
            {
                this[this.tableCommissionProfileExpressUpdate.MonthlyFeeFromColumn] = Convert.DBNull;
            }

            public bool IsMonthlyFeeToNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.MonthlyFeeToColumn);
            }

            public void SetMonthlyFeeToNull()
            {
                this[this.tableCommissionProfileExpressUpdate.MonthlyFeeToColumn] = Convert.DBNull;
            }

            public bool IsCommissionTypeIdNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionTypeIdColumn);
            }

            public void SetCommissionTypeIdNull()
            {
                this[this.tableCommissionProfileExpressUpdate.CommissionTypeIdColumn] = Convert.DBNull;
            }

            public bool IsCommissionValueNull()
            {
                return this.IsNull(this.tableCommissionProfileExpressUpdate.CommissionValueColumn);
            }

            public void SetCommissionValueNull()
            {
                this[this.tableCommissionProfileExpressUpdate.CommissionValueColumn] = Convert.DBNull;
            }
        }
    }
}
