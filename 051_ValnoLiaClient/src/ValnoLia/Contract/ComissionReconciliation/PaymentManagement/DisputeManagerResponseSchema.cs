using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// The commissions the payment (dispute) manager found: one row for each activation, commission
    /// item and commission type, with the expected and the paid value.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class DisputeManagerResponseSchema : DataSet
    {
        private DisputeManagerResponseDataTable tableDisputeManagerResponse;

        public DisputeManagerResponseSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected DisputeManagerResponseSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DisputeManagerResponseDataTable DisputeManagerResponse
        {
            get { return tableDisputeManagerResponse; }
        }

        public override DataSet Clone()
        {
            DisputeManagerResponseSchema cln = (DisputeManagerResponseSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tableDisputeManagerResponse = (DisputeManagerResponseDataTable)Tables["DisputeManagerResponse"];
            if (tableDisputeManagerResponse != null)
                tableDisputeManagerResponse.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "DisputeManagerResponseSchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tableDisputeManagerResponse = new DisputeManagerResponseDataTable();
            Tables.Add(tableDisputeManagerResponse);
        }

        /// <summary>
        /// The DisputeManagerResponse table.
        /// </summary>
        [Serializable]
        public partial class DisputeManagerResponseDataTable : TypedTableBase<DisputeManagerResponseRow>
        {
            private DataColumn columnActivationDetailsID;
            private DataColumn columnPlanOptionID;
            private DataColumn columnStoreID;
            private DataColumn columnStoreName;
            private DataColumn columnPhoneNumber;
            private DataColumn columnCustomerID;
            private DataColumn columnCustomerType;
            private DataColumn columnCustomerName;
            private DataColumn columnCustomerFirstName;
            private DataColumn columnCustomerLastName;
            private DataColumn columnCommissionItemID;
            private DataColumn columnCommissionItemName;
            private DataColumn columnCommissionTypeID;
            private DataColumn columnCommissionTypeName;
            private DataColumn columnExpectedCommissionValue;
            private DataColumn columnPaymentCommissionValue;
            private DataColumn columnCommissionBalance;
            private DataColumn columnPaymentStatusID;
            private DataColumn columnPaymentStatusName;
            private DataColumn columnPaymentStateID;
            private DataColumn columnPaymentStateName;
            private DataColumn columnPaymentStateNote;
            private DataColumn columnCarrierNote;
            private DataColumn columnCancelDate;
            private DataColumn columnReactivationDate;
            private DataColumn columnServiceChangeDate;
            private DataColumn columnESN;
            private DataColumn columnSIM;
            private DataColumn columnPlanName;
            private DataColumn columnPlanCode;
            private DataColumn columnMonthlyFee;
            private DataColumn columnContractTypeID;
            private DataColumn columnContractTypeName;
            private DataColumn columnContractTermID;
            private DataColumn columnContractTermName;
            private DataColumn columnServiceDate;
            private DataColumn columnDealerCode;
            private DataColumn columnAccountNumber;
            private DataColumn columnActionStatus;
            private DataColumn columnLastActionDate;
            private DataColumn columnProductType;
            private DataColumn columnEmployeeName;
            private DataColumn columnPhoneModelSKU;
            private DataColumn columnMarket;
            private DataColumn columnPlanNetwork;
            private DataColumn columnActivationCommissionHistoryID;
            private DataColumn columnBillingCode;

            public DisputeManagerResponseDataTable()
            {
                TableName = "DisputeManagerResponse";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DisputeManagerResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ActivationDetailsIDColumn
            {
                get { return columnActivationDetailsID; }
            }

            public DataColumn PlanOptionIDColumn
            {
                get { return columnPlanOptionID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn StoreNameColumn
            {
                get { return columnStoreName; }
            }

            public DataColumn PhoneNumberColumn
            {
                get { return columnPhoneNumber; }
            }

            public DataColumn CustomerIDColumn
            {
                get { return columnCustomerID; }
            }

            public DataColumn CustomerTypeColumn
            {
                get { return columnCustomerType; }
            }

            public DataColumn CustomerNameColumn
            {
                get { return columnCustomerName; }
            }

            public DataColumn CustomerFirstNameColumn
            {
                get { return columnCustomerFirstName; }
            }

            public DataColumn CustomerLastNameColumn
            {
                get { return columnCustomerLastName; }
            }

            public DataColumn CommissionItemIDColumn
            {
                get { return columnCommissionItemID; }
            }

            public DataColumn CommissionItemNameColumn
            {
                get { return columnCommissionItemName; }
            }

            public DataColumn CommissionTypeIDColumn
            {
                get { return columnCommissionTypeID; }
            }

            public DataColumn CommissionTypeNameColumn
            {
                get { return columnCommissionTypeName; }
            }

            public DataColumn ExpectedCommissionValueColumn
            {
                get { return columnExpectedCommissionValue; }
            }

            public DataColumn PaymentCommissionValueColumn
            {
                get { return columnPaymentCommissionValue; }
            }

            public DataColumn CommissionBalanceColumn
            {
                get { return columnCommissionBalance; }
            }

            public DataColumn PaymentStatusIDColumn
            {
                get { return columnPaymentStatusID; }
            }

            public DataColumn PaymentStatusNameColumn
            {
                get { return columnPaymentStatusName; }
            }

            public DataColumn PaymentStateIDColumn
            {
                get { return columnPaymentStateID; }
            }

            public DataColumn PaymentStateNameColumn
            {
                get { return columnPaymentStateName; }
            }

            public DataColumn PaymentStateNoteColumn
            {
                get { return columnPaymentStateNote; }
            }

            public DataColumn CarrierNoteColumn
            {
                get { return columnCarrierNote; }
            }

            public DataColumn CancelDateColumn
            {
                get { return columnCancelDate; }
            }

            public DataColumn ReactivationDateColumn
            {
                get { return columnReactivationDate; }
            }

            public DataColumn ServiceChangeDateColumn
            {
                get { return columnServiceChangeDate; }
            }

            public DataColumn ESNColumn
            {
                get { return columnESN; }
            }

            public DataColumn SIMColumn
            {
                get { return columnSIM; }
            }

            public DataColumn PlanNameColumn
            {
                get { return columnPlanName; }
            }

            public DataColumn PlanCodeColumn
            {
                get { return columnPlanCode; }
            }

            public DataColumn MonthlyFeeColumn
            {
                get { return columnMonthlyFee; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return columnContractTypeID; }
            }

            public DataColumn ContractTypeNameColumn
            {
                get { return columnContractTypeName; }
            }

            public DataColumn ContractTermIDColumn
            {
                get { return columnContractTermID; }
            }

            public DataColumn ContractTermNameColumn
            {
                get { return columnContractTermName; }
            }

            public DataColumn ServiceDateColumn
            {
                get { return columnServiceDate; }
            }

            public DataColumn DealerCodeColumn
            {
                get { return columnDealerCode; }
            }

            public DataColumn AccountNumberColumn
            {
                get { return columnAccountNumber; }
            }

            public DataColumn ActionStatusColumn
            {
                get { return columnActionStatus; }
            }

            public DataColumn LastActionDateColumn
            {
                get { return columnLastActionDate; }
            }

            public DataColumn ProductTypeColumn
            {
                get { return columnProductType; }
            }

            public DataColumn EmployeeNameColumn
            {
                get { return columnEmployeeName; }
            }

            public DataColumn PhoneModelSKUColumn
            {
                get { return columnPhoneModelSKU; }
            }

            public DataColumn MarketColumn
            {
                get { return columnMarket; }
            }

            public DataColumn PlanNetworkColumn
            {
                get { return columnPlanNetwork; }
            }

            public DataColumn ActivationCommissionHistoryIDColumn
            {
                get { return columnActivationCommissionHistoryID; }
            }

            public DataColumn BillingCodeColumn
            {
                get { return columnBillingCode; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public DisputeManagerResponseRow this[int index]
            {
                get { return (DisputeManagerResponseRow)Rows[index]; }
            }

            public void AddDisputeManagerResponseRow(DisputeManagerResponseRow row)
            {
                Rows.Add(row);
            }

            public DisputeManagerResponseRow NewDisputeManagerResponseRow()
            {
                return (DisputeManagerResponseRow)NewRow();
            }

            public override DataTable Clone()
            {
                DisputeManagerResponseDataTable cln = (DisputeManagerResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DisputeManagerResponseDataTable();
            }

            internal void InitVars()
            {
                columnActivationDetailsID = Columns["ActivationDetailsID"];
                columnPlanOptionID = Columns["PlanOptionID"];
                columnStoreID = Columns["StoreID"];
                columnStoreName = Columns["StoreName"];
                columnPhoneNumber = Columns["PhoneNumber"];
                columnCustomerID = Columns["CustomerID"];
                columnCustomerType = Columns["CustomerType"];
                columnCustomerName = Columns["CustomerName"];
                columnCustomerFirstName = Columns["CustomerFirstName"];
                columnCustomerLastName = Columns["CustomerLastName"];
                columnCommissionItemID = Columns["CommissionItemID"];
                columnCommissionItemName = Columns["CommissionItemName"];
                columnCommissionTypeID = Columns["CommissionTypeID"];
                columnCommissionTypeName = Columns["CommissionTypeName"];
                columnExpectedCommissionValue = Columns["ExpectedCommissionValue"];
                columnPaymentCommissionValue = Columns["PaymentCommissionValue"];
                columnCommissionBalance = Columns["CommissionBalance"];
                columnPaymentStatusID = Columns["PaymentStatusID"];
                columnPaymentStatusName = Columns["PaymentStatusName"];
                columnPaymentStateID = Columns["PaymentStateID"];
                columnPaymentStateName = Columns["PaymentStateName"];
                columnPaymentStateNote = Columns["PaymentStateNote"];
                columnCarrierNote = Columns["CarrierNote"];
                columnCancelDate = Columns["CancelDate"];
                columnReactivationDate = Columns["ReactivationDate"];
                columnServiceChangeDate = Columns["ServiceChangeDate"];
                columnESN = Columns["ESN"];
                columnSIM = Columns["SIM"];
                columnPlanName = Columns["PlanName"];
                columnPlanCode = Columns["PlanCode"];
                columnMonthlyFee = Columns["MonthlyFee"];
                columnContractTypeID = Columns["ContractTypeID"];
                columnContractTypeName = Columns["ContractTypeName"];
                columnContractTermID = Columns["ContractTermID"];
                columnContractTermName = Columns["ContractTermName"];
                columnServiceDate = Columns["ServiceDate"];
                columnDealerCode = Columns["DealerCode"];
                columnAccountNumber = Columns["AccountNumber"];
                columnActionStatus = Columns["ActionStatus"];
                columnLastActionDate = Columns["LastActionDate"];
                columnProductType = Columns["ProductType"];
                columnEmployeeName = Columns["EmployeeName"];
                columnPhoneModelSKU = Columns["PhoneModelSKU"];
                columnMarket = Columns["Market"];
                columnPlanNetwork = Columns["PlanNetwork"];
                columnActivationCommissionHistoryID = Columns["ActivationCommissionHistoryID"];
                columnBillingCode = Columns["BillingCode"];
            }

            private void InitClass()
            {
                columnActivationDetailsID = new DataColumn("ActivationDetailsID", typeof(int), null, MappingType.Element);
                Columns.Add(columnActivationDetailsID);
                columnPlanOptionID = new DataColumn("PlanOptionID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPlanOptionID);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnStoreName = new DataColumn("StoreName", typeof(string), null, MappingType.Element);
                Columns.Add(columnStoreName);
                columnPhoneNumber = new DataColumn("PhoneNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnPhoneNumber);
                columnCustomerID = new DataColumn("CustomerID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCustomerID);
                columnCustomerType = new DataColumn("CustomerType", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerType);
                columnCustomerName = new DataColumn("CustomerName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerName);
                columnCustomerFirstName = new DataColumn("CustomerFirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerFirstName);
                columnCustomerLastName = new DataColumn("CustomerLastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCustomerLastName);
                columnCommissionItemID = new DataColumn("CommissionItemID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCommissionItemID);
                columnCommissionItemName = new DataColumn("CommissionItemName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCommissionItemName);
                columnCommissionTypeID = new DataColumn("CommissionTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCommissionTypeID);
                columnCommissionTypeName = new DataColumn("CommissionTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCommissionTypeName);
                columnExpectedCommissionValue = new DataColumn("ExpectedCommissionValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnExpectedCommissionValue);
                columnPaymentCommissionValue = new DataColumn("PaymentCommissionValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnPaymentCommissionValue);
                columnCommissionBalance = new DataColumn("CommissionBalance", typeof(double), null, MappingType.Element);
                Columns.Add(columnCommissionBalance);
                columnPaymentStatusID = new DataColumn("PaymentStatusID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentStatusID);
                columnPaymentStatusName = new DataColumn("PaymentStatusName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStatusName);
                columnPaymentStateID = new DataColumn("PaymentStateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentStateID);
                columnPaymentStateName = new DataColumn("PaymentStateName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStateName);
                columnPaymentStateNote = new DataColumn("PaymentStateNote", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStateNote);
                columnCarrierNote = new DataColumn("CarrierNote", typeof(string), null, MappingType.Element);
                Columns.Add(columnCarrierNote);
                columnCancelDate = new DataColumn("CancelDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnCancelDate);
                columnReactivationDate = new DataColumn("ReactivationDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnReactivationDate);
                columnServiceChangeDate = new DataColumn("ServiceChangeDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceChangeDate);
                columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                Columns.Add(columnESN);
                columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                Columns.Add(columnSIM);
                columnPlanName = new DataColumn("PlanName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanName);
                columnPlanCode = new DataColumn("PlanCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanCode);
                columnMonthlyFee = new DataColumn("MonthlyFee", typeof(double), null, MappingType.Element);
                Columns.Add(columnMonthlyFee);
                columnContractTypeID = new DataColumn("ContractTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnContractTypeID);
                columnContractTypeName = new DataColumn("ContractTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypeName);
                columnContractTermID = new DataColumn("ContractTermID", typeof(int), null, MappingType.Element);
                Columns.Add(columnContractTermID);
                columnContractTermName = new DataColumn("ContractTermName", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTermName);
                columnServiceDate = new DataColumn("ServiceDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceDate);
                columnDealerCode = new DataColumn("DealerCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnDealerCode);
                columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumber);
                columnActionStatus = new DataColumn("ActionStatus", typeof(string), null, MappingType.Element);
                Columns.Add(columnActionStatus);
                columnLastActionDate = new DataColumn("LastActionDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastActionDate);
                columnProductType = new DataColumn("ProductType", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductType);
                columnEmployeeName = new DataColumn("EmployeeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmployeeName);
                columnPhoneModelSKU = new DataColumn("PhoneModelSKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnPhoneModelSKU);
                columnMarket = new DataColumn("Market", typeof(string), null, MappingType.Element);
                Columns.Add(columnMarket);
                columnPlanNetwork = new DataColumn("PlanNetwork", typeof(string), null, MappingType.Element);
                Columns.Add(columnPlanNetwork);
                columnActivationCommissionHistoryID = new DataColumn("ActivationCommissionHistoryID", typeof(int), null, MappingType.Element);
                Columns.Add(columnActivationCommissionHistoryID);
                columnBillingCode = new DataColumn("BillingCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnBillingCode);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisputeManagerResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DisputeManagerResponseRow);
            }
        }

        /// <summary>
        /// A row of the DisputeManagerResponse table; reading a column that holds no value throws.
        /// </summary>
        public partial class DisputeManagerResponseRow : DataRow
        {
            private readonly DisputeManagerResponseDataTable tableDisputeManagerResponse;

            internal DisputeManagerResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                tableDisputeManagerResponse = (DisputeManagerResponseDataTable)Table;
            }

            public int ActivationDetailsID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.ActivationDetailsIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationDetailsID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ActivationDetailsIDColumn] = value; }
            }

            public bool IsActivationDetailsIDNull()
            {
                return IsNull(tableDisputeManagerResponse.ActivationDetailsIDColumn);
            }

            public void SetActivationDetailsIDNull()
            {
                this[tableDisputeManagerResponse.ActivationDetailsIDColumn] = Convert.DBNull;
            }

            public int PlanOptionID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.PlanOptionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptionID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PlanOptionIDColumn] = value; }
            }

            public bool IsPlanOptionIDNull()
            {
                return IsNull(tableDisputeManagerResponse.PlanOptionIDColumn);
            }

            public void SetPlanOptionIDNull()
            {
                this[tableDisputeManagerResponse.PlanOptionIDColumn] = Convert.DBNull;
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.StoreIDColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return IsNull(tableDisputeManagerResponse.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[tableDisputeManagerResponse.StoreIDColumn] = Convert.DBNull;
            }

            public string StoreName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.StoreNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.StoreNameColumn] = value; }
            }

            public bool IsStoreNameNull()
            {
                return IsNull(tableDisputeManagerResponse.StoreNameColumn);
            }

            public void SetStoreNameNull()
            {
                this[tableDisputeManagerResponse.StoreNameColumn] = Convert.DBNull;
            }

            public string PhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PhoneNumber' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PhoneNumberColumn] = value; }
            }

            public bool IsPhoneNumberNull()
            {
                return IsNull(tableDisputeManagerResponse.PhoneNumberColumn);
            }

            public void SetPhoneNumberNull()
            {
                this[tableDisputeManagerResponse.PhoneNumberColumn] = Convert.DBNull;
            }

            public int CustomerID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.CustomerIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CustomerIDColumn] = value; }
            }

            public bool IsCustomerIDNull()
            {
                return IsNull(tableDisputeManagerResponse.CustomerIDColumn);
            }

            public void SetCustomerIDNull()
            {
                this[tableDisputeManagerResponse.CustomerIDColumn] = Convert.DBNull;
            }

            public string CustomerType
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CustomerTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerType' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CustomerTypeColumn] = value; }
            }

            public bool IsCustomerTypeNull()
            {
                return IsNull(tableDisputeManagerResponse.CustomerTypeColumn);
            }

            public void SetCustomerTypeNull()
            {
                this[tableDisputeManagerResponse.CustomerTypeColumn] = Convert.DBNull;
            }

            public string CustomerName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CustomerNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CustomerNameColumn] = value; }
            }

            public bool IsCustomerNameNull()
            {
                return IsNull(tableDisputeManagerResponse.CustomerNameColumn);
            }

            public void SetCustomerNameNull()
            {
                this[tableDisputeManagerResponse.CustomerNameColumn] = Convert.DBNull;
            }

            public string CustomerFirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CustomerFirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerFirstName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CustomerFirstNameColumn] = value; }
            }

            public bool IsCustomerFirstNameNull()
            {
                return IsNull(tableDisputeManagerResponse.CustomerFirstNameColumn);
            }

            public void SetCustomerFirstNameNull()
            {
                this[tableDisputeManagerResponse.CustomerFirstNameColumn] = Convert.DBNull;
            }

            public string CustomerLastName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CustomerLastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CustomerLastName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CustomerLastNameColumn] = value; }
            }

            public bool IsCustomerLastNameNull()
            {
                return IsNull(tableDisputeManagerResponse.CustomerLastNameColumn);
            }

            public void SetCustomerLastNameNull()
            {
                this[tableDisputeManagerResponse.CustomerLastNameColumn] = Convert.DBNull;
            }

            public int CommissionItemID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.CommissionItemIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionItemID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CommissionItemIDColumn] = value; }
            }

            public bool IsCommissionItemIDNull()
            {
                return IsNull(tableDisputeManagerResponse.CommissionItemIDColumn);
            }

            public void SetCommissionItemIDNull()
            {
                this[tableDisputeManagerResponse.CommissionItemIDColumn] = Convert.DBNull;
            }

            public string CommissionItemName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CommissionItemNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionItemName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CommissionItemNameColumn] = value; }
            }

            public bool IsCommissionItemNameNull()
            {
                return IsNull(tableDisputeManagerResponse.CommissionItemNameColumn);
            }

            public void SetCommissionItemNameNull()
            {
                this[tableDisputeManagerResponse.CommissionItemNameColumn] = Convert.DBNull;
            }

            public int CommissionTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.CommissionTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionTypeID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CommissionTypeIDColumn] = value; }
            }

            public bool IsCommissionTypeIDNull()
            {
                return IsNull(tableDisputeManagerResponse.CommissionTypeIDColumn);
            }

            public void SetCommissionTypeIDNull()
            {
                this[tableDisputeManagerResponse.CommissionTypeIDColumn] = Convert.DBNull;
            }

            public string CommissionTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CommissionTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionTypeName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CommissionTypeNameColumn] = value; }
            }

            public bool IsCommissionTypeNameNull()
            {
                return IsNull(tableDisputeManagerResponse.CommissionTypeNameColumn);
            }

            public void SetCommissionTypeNameNull()
            {
                this[tableDisputeManagerResponse.CommissionTypeNameColumn] = Convert.DBNull;
            }

            public double ExpectedCommissionValue
            {
                get
                {
                    try
                    {
                        return (double)this[tableDisputeManagerResponse.ExpectedCommissionValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExpectedCommissionValue' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ExpectedCommissionValueColumn] = value; }
            }

            public bool IsExpectedCommissionValueNull()
            {
                return IsNull(tableDisputeManagerResponse.ExpectedCommissionValueColumn);
            }

            public void SetExpectedCommissionValueNull()
            {
                this[tableDisputeManagerResponse.ExpectedCommissionValueColumn] = Convert.DBNull;
            }

            public double PaymentCommissionValue
            {
                get
                {
                    try
                    {
                        return (double)this[tableDisputeManagerResponse.PaymentCommissionValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentCommissionValue' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentCommissionValueColumn] = value; }
            }

            public bool IsPaymentCommissionValueNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentCommissionValueColumn);
            }

            public void SetPaymentCommissionValueNull()
            {
                this[tableDisputeManagerResponse.PaymentCommissionValueColumn] = Convert.DBNull;
            }

            public double CommissionBalance
            {
                get
                {
                    try
                    {
                        return (double)this[tableDisputeManagerResponse.CommissionBalanceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionBalance' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CommissionBalanceColumn] = value; }
            }

            public bool IsCommissionBalanceNull()
            {
                return IsNull(tableDisputeManagerResponse.CommissionBalanceColumn);
            }

            public void SetCommissionBalanceNull()
            {
                this[tableDisputeManagerResponse.CommissionBalanceColumn] = Convert.DBNull;
            }

            public int PaymentStatusID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.PaymentStatusIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentStatusIDColumn] = value; }
            }

            public bool IsPaymentStatusIDNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentStatusIDColumn);
            }

            public void SetPaymentStatusIDNull()
            {
                this[tableDisputeManagerResponse.PaymentStatusIDColumn] = Convert.DBNull;
            }

            public string PaymentStatusName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PaymentStatusNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentStatusNameColumn] = value; }
            }

            public bool IsPaymentStatusNameNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentStatusNameColumn);
            }

            public void SetPaymentStatusNameNull()
            {
                this[tableDisputeManagerResponse.PaymentStatusNameColumn] = Convert.DBNull;
            }

            public int PaymentStateID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.PaymentStateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentStateIDColumn] = value; }
            }

            public bool IsPaymentStateIDNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentStateIDColumn);
            }

            public void SetPaymentStateIDNull()
            {
                this[tableDisputeManagerResponse.PaymentStateIDColumn] = Convert.DBNull;
            }

            public string PaymentStateName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PaymentStateNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentStateNameColumn] = value; }
            }

            public bool IsPaymentStateNameNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentStateNameColumn);
            }

            public void SetPaymentStateNameNull()
            {
                this[tableDisputeManagerResponse.PaymentStateNameColumn] = Convert.DBNull;
            }

            public string PaymentStateNote
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PaymentStateNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateNote' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PaymentStateNoteColumn] = value; }
            }

            public bool IsPaymentStateNoteNull()
            {
                return IsNull(tableDisputeManagerResponse.PaymentStateNoteColumn);
            }

            public void SetPaymentStateNoteNull()
            {
                this[tableDisputeManagerResponse.PaymentStateNoteColumn] = Convert.DBNull;
            }

            public string CarrierNote
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CarrierNoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierNote' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CarrierNoteColumn] = value; }
            }

            public bool IsCarrierNoteNull()
            {
                return IsNull(tableDisputeManagerResponse.CarrierNoteColumn);
            }

            public void SetCarrierNoteNull()
            {
                this[tableDisputeManagerResponse.CarrierNoteColumn] = Convert.DBNull;
            }

            public string CancelDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.CancelDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CancelDate' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.CancelDateColumn] = value; }
            }

            public bool IsCancelDateNull()
            {
                return IsNull(tableDisputeManagerResponse.CancelDateColumn);
            }

            public void SetCancelDateNull()
            {
                this[tableDisputeManagerResponse.CancelDateColumn] = Convert.DBNull;
            }

            public string ReactivationDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ReactivationDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReactivationDate' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ReactivationDateColumn] = value; }
            }

            public bool IsReactivationDateNull()
            {
                return IsNull(tableDisputeManagerResponse.ReactivationDateColumn);
            }

            public void SetReactivationDateNull()
            {
                this[tableDisputeManagerResponse.ReactivationDateColumn] = Convert.DBNull;
            }

            public string ServiceChangeDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ServiceChangeDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceChangeDate' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ServiceChangeDateColumn] = value; }
            }

            public bool IsServiceChangeDateNull()
            {
                return IsNull(tableDisputeManagerResponse.ServiceChangeDateColumn);
            }

            public void SetServiceChangeDateNull()
            {
                this[tableDisputeManagerResponse.ServiceChangeDateColumn] = Convert.DBNull;
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ESNColumn] = value; }
            }

            public bool IsESNNull()
            {
                return IsNull(tableDisputeManagerResponse.ESNColumn);
            }

            public void SetESNNull()
            {
                this[tableDisputeManagerResponse.ESNColumn] = Convert.DBNull;
            }

            public string SIM
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.SIMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SIM' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.SIMColumn] = value; }
            }

            public bool IsSIMNull()
            {
                return IsNull(tableDisputeManagerResponse.SIMColumn);
            }

            public void SetSIMNull()
            {
                this[tableDisputeManagerResponse.SIMColumn] = Convert.DBNull;
            }

            public string PlanName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PlanNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PlanNameColumn] = value; }
            }

            public bool IsPlanNameNull()
            {
                return IsNull(tableDisputeManagerResponse.PlanNameColumn);
            }

            public void SetPlanNameNull()
            {
                this[tableDisputeManagerResponse.PlanNameColumn] = Convert.DBNull;
            }

            public string PlanCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PlanCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanCode' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PlanCodeColumn] = value; }
            }

            public bool IsPlanCodeNull()
            {
                return IsNull(tableDisputeManagerResponse.PlanCodeColumn);
            }

            public void SetPlanCodeNull()
            {
                this[tableDisputeManagerResponse.PlanCodeColumn] = Convert.DBNull;
            }

            public double MonthlyFee
            {
                get
                {
                    try
                    {
                        return (double)this[tableDisputeManagerResponse.MonthlyFeeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MonthlyFee' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.MonthlyFeeColumn] = value; }
            }

            public bool IsMonthlyFeeNull()
            {
                return IsNull(tableDisputeManagerResponse.MonthlyFeeColumn);
            }

            public void SetMonthlyFeeNull()
            {
                this[tableDisputeManagerResponse.MonthlyFeeColumn] = Convert.DBNull;
            }

            public int ContractTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.ContractTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ContractTypeIDColumn] = value; }
            }

            public bool IsContractTypeIDNull()
            {
                return IsNull(tableDisputeManagerResponse.ContractTypeIDColumn);
            }

            public void SetContractTypeIDNull()
            {
                this[tableDisputeManagerResponse.ContractTypeIDColumn] = Convert.DBNull;
            }

            public string ContractTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ContractTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ContractTypeNameColumn] = value; }
            }

            public bool IsContractTypeNameNull()
            {
                return IsNull(tableDisputeManagerResponse.ContractTypeNameColumn);
            }

            public void SetContractTypeNameNull()
            {
                this[tableDisputeManagerResponse.ContractTypeNameColumn] = Convert.DBNull;
            }

            public int ContractTermID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.ContractTermIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ContractTermIDColumn] = value; }
            }

            public bool IsContractTermIDNull()
            {
                return IsNull(tableDisputeManagerResponse.ContractTermIDColumn);
            }

            public void SetContractTermIDNull()
            {
                this[tableDisputeManagerResponse.ContractTermIDColumn] = Convert.DBNull;
            }

            public string ContractTermName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ContractTermNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ContractTermNameColumn] = value; }
            }

            public bool IsContractTermNameNull()
            {
                return IsNull(tableDisputeManagerResponse.ContractTermNameColumn);
            }

            public void SetContractTermNameNull()
            {
                this[tableDisputeManagerResponse.ContractTermNameColumn] = Convert.DBNull;
            }

            public string ServiceDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ServiceDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceDate' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ServiceDateColumn] = value; }
            }

            public bool IsServiceDateNull()
            {
                return IsNull(tableDisputeManagerResponse.ServiceDateColumn);
            }

            public void SetServiceDateNull()
            {
                this[tableDisputeManagerResponse.ServiceDateColumn] = Convert.DBNull;
            }

            public string DealerCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.DealerCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DealerCode' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.DealerCodeColumn] = value; }
            }

            public bool IsDealerCodeNull()
            {
                return IsNull(tableDisputeManagerResponse.DealerCodeColumn);
            }

            public void SetDealerCodeNull()
            {
                this[tableDisputeManagerResponse.DealerCodeColumn] = Convert.DBNull;
            }

            public string AccountNumber
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.AccountNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumber' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.AccountNumberColumn] = value; }
            }

            public bool IsAccountNumberNull()
            {
                return IsNull(tableDisputeManagerResponse.AccountNumberColumn);
            }

            public void SetAccountNumberNull()
            {
                this[tableDisputeManagerResponse.AccountNumberColumn] = Convert.DBNull;
            }

            public string ActionStatus
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ActionStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionStatus' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ActionStatusColumn] = value; }
            }

            public bool IsActionStatusNull()
            {
                return IsNull(tableDisputeManagerResponse.ActionStatusColumn);
            }

            public void SetActionStatusNull()
            {
                this[tableDisputeManagerResponse.ActionStatusColumn] = Convert.DBNull;
            }

            public string LastActionDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.LastActionDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastActionDate' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.LastActionDateColumn] = value; }
            }

            public bool IsLastActionDateNull()
            {
                return IsNull(tableDisputeManagerResponse.LastActionDateColumn);
            }

            public void SetLastActionDateNull()
            {
                this[tableDisputeManagerResponse.LastActionDateColumn] = Convert.DBNull;
            }

            public string ProductType
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.ProductTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductType' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ProductTypeColumn] = value; }
            }

            public bool IsProductTypeNull()
            {
                return IsNull(tableDisputeManagerResponse.ProductTypeColumn);
            }

            public void SetProductTypeNull()
            {
                this[tableDisputeManagerResponse.ProductTypeColumn] = Convert.DBNull;
            }

            public string EmployeeName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.EmployeeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EmployeeName' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.EmployeeNameColumn] = value; }
            }

            public bool IsEmployeeNameNull()
            {
                return IsNull(tableDisputeManagerResponse.EmployeeNameColumn);
            }

            public void SetEmployeeNameNull()
            {
                this[tableDisputeManagerResponse.EmployeeNameColumn] = Convert.DBNull;
            }

            public string PhoneModelSKU
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PhoneModelSKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PhoneModelSKU' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PhoneModelSKUColumn] = value; }
            }

            public bool IsPhoneModelSKUNull()
            {
                return IsNull(tableDisputeManagerResponse.PhoneModelSKUColumn);
            }

            public void SetPhoneModelSKUNull()
            {
                this[tableDisputeManagerResponse.PhoneModelSKUColumn] = Convert.DBNull;
            }

            public string Market
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.MarketColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Market' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.MarketColumn] = value; }
            }

            public bool IsMarketNull()
            {
                return IsNull(tableDisputeManagerResponse.MarketColumn);
            }

            public void SetMarketNull()
            {
                this[tableDisputeManagerResponse.MarketColumn] = Convert.DBNull;
            }

            public string PlanNetwork
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.PlanNetworkColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanNetwork' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.PlanNetworkColumn] = value; }
            }

            public bool IsPlanNetworkNull()
            {
                return IsNull(tableDisputeManagerResponse.PlanNetworkColumn);
            }

            public void SetPlanNetworkNull()
            {
                this[tableDisputeManagerResponse.PlanNetworkColumn] = Convert.DBNull;
            }

            public int ActivationCommissionHistoryID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerResponse.ActivationCommissionHistoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationCommissionHistoryID' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.ActivationCommissionHistoryIDColumn] = value; }
            }

            public bool IsActivationCommissionHistoryIDNull()
            {
                return IsNull(tableDisputeManagerResponse.ActivationCommissionHistoryIDColumn);
            }

            public void SetActivationCommissionHistoryIDNull()
            {
                this[tableDisputeManagerResponse.ActivationCommissionHistoryIDColumn] = Convert.DBNull;
            }

            public string BillingCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerResponse.BillingCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BillingCode' in table 'DisputeManagerResponse' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerResponse.BillingCodeColumn] = value; }
            }

            public bool IsBillingCodeNull()
            {
                return IsNull(tableDisputeManagerResponse.BillingCodeColumn);
            }

            public void SetBillingCodeNull()
            {
                this[tableDisputeManagerResponse.BillingCodeColumn] = Convert.DBNull;
            }
        }
    }
}
