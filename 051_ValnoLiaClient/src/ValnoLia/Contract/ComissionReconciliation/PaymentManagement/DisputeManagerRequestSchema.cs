using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// The search filters of the payment (dispute) manager: one row; a list filter is a comma
    /// separated list of ids, and a column left null means no filter.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class DisputeManagerRequestSchema : DataSet
    {
        private DisputeManagerRequestDataTable tableDisputeManagerRequest;

        public DisputeManagerRequestSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected DisputeManagerRequestSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DisputeManagerRequestDataTable DisputeManagerRequest
        {
            get { return tableDisputeManagerRequest; }
        }

        public override DataSet Clone()
        {
            DisputeManagerRequestSchema cln = (DisputeManagerRequestSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tableDisputeManagerRequest = (DisputeManagerRequestDataTable)Tables["DisputeManagerRequest"];
            if (tableDisputeManagerRequest != null)
                tableDisputeManagerRequest.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "DisputeManagerRequestSchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tableDisputeManagerRequest = new DisputeManagerRequestDataTable();
            Tables.Add(tableDisputeManagerRequest);
        }

        /// <summary>
        /// The DisputeManagerRequest table.
        /// </summary>
        [Serializable]
        public partial class DisputeManagerRequestDataTable : TypedTableBase<DisputeManagerRequestRow>
        {
            private DataColumn columnServiceDateFrom;
            private DataColumn columnServiceDateTo;
            private DataColumn columnCarrierID;
            private DataColumn columnStoreID;
            private DataColumn columnDealerCode;
            private DataColumn columnCommissionItemsID;
            private DataColumn columnContractTypeID;
            private DataColumn columnContractTermID;
            private DataColumn columnCommissionTypeID;
            private DataColumn columnActionID;
            private DataColumn columnPaymentStatusID;
            private DataColumn columnPaymentStateID;
            private DataColumn columnPaymentDateFrom;
            private DataColumn columnPaymentDateTo;
            private DataColumn columnUserName;
            private DataColumn columnSignature;

            public DisputeManagerRequestDataTable()
            {
                TableName = "DisputeManagerRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected DisputeManagerRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceDateFromColumn
            {
                get { return columnServiceDateFrom; }
            }

            public DataColumn ServiceDateToColumn
            {
                get { return columnServiceDateTo; }
            }

            public DataColumn CarrierIDColumn
            {
                get { return columnCarrierID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn DealerCodeColumn
            {
                get { return columnDealerCode; }
            }

            public DataColumn CommissionItemsIDColumn
            {
                get { return columnCommissionItemsID; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return columnContractTypeID; }
            }

            public DataColumn ContractTermIDColumn
            {
                get { return columnContractTermID; }
            }

            public DataColumn CommissionTypeIDColumn
            {
                get { return columnCommissionTypeID; }
            }

            public DataColumn ActionIDColumn
            {
                get { return columnActionID; }
            }

            public DataColumn PaymentStatusIDColumn
            {
                get { return columnPaymentStatusID; }
            }

            public DataColumn PaymentStateIDColumn
            {
                get { return columnPaymentStateID; }
            }

            public DataColumn PaymentDateFromColumn
            {
                get { return columnPaymentDateFrom; }
            }

            public DataColumn PaymentDateToColumn
            {
                get { return columnPaymentDateTo; }
            }

            public DataColumn UserNameColumn
            {
                get { return columnUserName; }
            }

            public DataColumn SignatureColumn
            {
                get { return columnSignature; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public DisputeManagerRequestRow this[int index]
            {
                get { return (DisputeManagerRequestRow)Rows[index]; }
            }

            public void AddDisputeManagerRequestRow(DisputeManagerRequestRow row)
            {
                Rows.Add(row);
            }

            public DisputeManagerRequestRow NewDisputeManagerRequestRow()
            {
                return (DisputeManagerRequestRow)NewRow();
            }

            public override DataTable Clone()
            {
                DisputeManagerRequestDataTable cln = (DisputeManagerRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DisputeManagerRequestDataTable();
            }

            internal void InitVars()
            {
                columnServiceDateFrom = Columns["ServiceDateFrom"];
                columnServiceDateTo = Columns["ServiceDateTo"];
                columnCarrierID = Columns["CarrierID"];
                columnStoreID = Columns["StoreID"];
                columnDealerCode = Columns["DealerCode"];
                columnCommissionItemsID = Columns["CommissionItemsID"];
                columnContractTypeID = Columns["ContractTypeID"];
                columnContractTermID = Columns["ContractTermID"];
                columnCommissionTypeID = Columns["CommissionTypeID"];
                columnActionID = Columns["ActionID"];
                columnPaymentStatusID = Columns["PaymentStatusID"];
                columnPaymentStateID = Columns["PaymentStateID"];
                columnPaymentDateFrom = Columns["PaymentDateFrom"];
                columnPaymentDateTo = Columns["PaymentDateTo"];
                columnUserName = Columns["UserName"];
                columnSignature = Columns["Signature"];
            }

            private void InitClass()
            {
                columnServiceDateFrom = new DataColumn("ServiceDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceDateFrom);
                columnServiceDateTo = new DataColumn("ServiceDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceDateTo);
                columnCarrierID = new DataColumn("CarrierID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCarrierID);
                columnStoreID = new DataColumn("StoreID", typeof(string), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnDealerCode = new DataColumn("DealerCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnDealerCode);
                columnCommissionItemsID = new DataColumn("CommissionItemsID", typeof(string), null, MappingType.Element);
                Columns.Add(columnCommissionItemsID);
                columnContractTypeID = new DataColumn("ContractTypeID", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTypeID);
                columnContractTermID = new DataColumn("ContractTermID", typeof(string), null, MappingType.Element);
                Columns.Add(columnContractTermID);
                columnCommissionTypeID = new DataColumn("CommissionTypeID", typeof(string), null, MappingType.Element);
                Columns.Add(columnCommissionTypeID);
                columnActionID = new DataColumn("ActionID", typeof(string), null, MappingType.Element);
                Columns.Add(columnActionID);
                columnPaymentStatusID = new DataColumn("PaymentStatusID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentStatusID);
                columnPaymentStateID = new DataColumn("PaymentStateID", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStateID);
                columnPaymentDateFrom = new DataColumn("PaymentDateFrom", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentDateFrom);
                columnPaymentDateTo = new DataColumn("PaymentDateTo", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentDateTo);
                columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserName);
                columnSignature = new DataColumn("Signature", typeof(string), null, MappingType.Element);
                Columns.Add(columnSignature);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DisputeManagerRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DisputeManagerRequestRow);
            }
        }

        /// <summary>
        /// A row of the DisputeManagerRequest table; reading a column that holds no value throws.
        /// </summary>
        public partial class DisputeManagerRequestRow : DataRow
        {
            private readonly DisputeManagerRequestDataTable tableDisputeManagerRequest;

            internal DisputeManagerRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                tableDisputeManagerRequest = (DisputeManagerRequestDataTable)Table;
            }

            public string ServiceDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.ServiceDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceDateFrom' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.ServiceDateFromColumn] = value; }
            }

            public bool IsServiceDateFromNull()
            {
                return IsNull(tableDisputeManagerRequest.ServiceDateFromColumn);
            }

            public void SetServiceDateFromNull()
            {
                this[tableDisputeManagerRequest.ServiceDateFromColumn] = Convert.DBNull;
            }

            public string ServiceDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.ServiceDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceDateTo' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.ServiceDateToColumn] = value; }
            }

            public bool IsServiceDateToNull()
            {
                return IsNull(tableDisputeManagerRequest.ServiceDateToColumn);
            }

            public void SetServiceDateToNull()
            {
                this[tableDisputeManagerRequest.ServiceDateToColumn] = Convert.DBNull;
            }

            public int CarrierID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerRequest.CarrierIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.CarrierIDColumn] = value; }
            }

            public bool IsCarrierIDNull()
            {
                return IsNull(tableDisputeManagerRequest.CarrierIDColumn);
            }

            public void SetCarrierIDNull()
            {
                this[tableDisputeManagerRequest.CarrierIDColumn] = Convert.DBNull;
            }

            public string StoreID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.StoreIDColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return IsNull(tableDisputeManagerRequest.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[tableDisputeManagerRequest.StoreIDColumn] = Convert.DBNull;
            }

            public string DealerCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.DealerCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DealerCode' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.DealerCodeColumn] = value; }
            }

            public bool IsDealerCodeNull()
            {
                return IsNull(tableDisputeManagerRequest.DealerCodeColumn);
            }

            public void SetDealerCodeNull()
            {
                this[tableDisputeManagerRequest.DealerCodeColumn] = Convert.DBNull;
            }

            public string CommissionItemsID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.CommissionItemsIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionItemsID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.CommissionItemsIDColumn] = value; }
            }

            public bool IsCommissionItemsIDNull()
            {
                return IsNull(tableDisputeManagerRequest.CommissionItemsIDColumn);
            }

            public void SetCommissionItemsIDNull()
            {
                this[tableDisputeManagerRequest.CommissionItemsIDColumn] = Convert.DBNull;
            }

            public string ContractTypeID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.ContractTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.ContractTypeIDColumn] = value; }
            }

            public bool IsContractTypeIDNull()
            {
                return IsNull(tableDisputeManagerRequest.ContractTypeIDColumn);
            }

            public void SetContractTypeIDNull()
            {
                this[tableDisputeManagerRequest.ContractTypeIDColumn] = Convert.DBNull;
            }

            public string ContractTermID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.ContractTermIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTermID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.ContractTermIDColumn] = value; }
            }

            public bool IsContractTermIDNull()
            {
                return IsNull(tableDisputeManagerRequest.ContractTermIDColumn);
            }

            public void SetContractTermIDNull()
            {
                this[tableDisputeManagerRequest.ContractTermIDColumn] = Convert.DBNull;
            }

            public string CommissionTypeID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.CommissionTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionTypeID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.CommissionTypeIDColumn] = value; }
            }

            public bool IsCommissionTypeIDNull()
            {
                return IsNull(tableDisputeManagerRequest.CommissionTypeIDColumn);
            }

            public void SetCommissionTypeIDNull()
            {
                this[tableDisputeManagerRequest.CommissionTypeIDColumn] = Convert.DBNull;
            }

            public string ActionID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.ActionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.ActionIDColumn] = value; }
            }

            public bool IsActionIDNull()
            {
                return IsNull(tableDisputeManagerRequest.ActionIDColumn);
            }

            public void SetActionIDNull()
            {
                this[tableDisputeManagerRequest.ActionIDColumn] = Convert.DBNull;
            }

            public int PaymentStatusID
            {
                get
                {
                    try
                    {
                        return (int)this[tableDisputeManagerRequest.PaymentStatusIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.PaymentStatusIDColumn] = value; }
            }

            public bool IsPaymentStatusIDNull()
            {
                return IsNull(tableDisputeManagerRequest.PaymentStatusIDColumn);
            }

            public void SetPaymentStatusIDNull()
            {
                this[tableDisputeManagerRequest.PaymentStatusIDColumn] = Convert.DBNull;
            }

            public string PaymentStateID
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.PaymentStateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateID' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.PaymentStateIDColumn] = value; }
            }

            public bool IsPaymentStateIDNull()
            {
                return IsNull(tableDisputeManagerRequest.PaymentStateIDColumn);
            }

            public void SetPaymentStateIDNull()
            {
                this[tableDisputeManagerRequest.PaymentStateIDColumn] = Convert.DBNull;
            }

            public string PaymentDateFrom
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.PaymentDateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentDateFrom' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.PaymentDateFromColumn] = value; }
            }

            public bool IsPaymentDateFromNull()
            {
                return IsNull(tableDisputeManagerRequest.PaymentDateFromColumn);
            }

            public void SetPaymentDateFromNull()
            {
                this[tableDisputeManagerRequest.PaymentDateFromColumn] = Convert.DBNull;
            }

            public string PaymentDateTo
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.PaymentDateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentDateTo' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.PaymentDateToColumn] = value; }
            }

            public bool IsPaymentDateToNull()
            {
                return IsNull(tableDisputeManagerRequest.PaymentDateToColumn);
            }

            public void SetPaymentDateToNull()
            {
                this[tableDisputeManagerRequest.PaymentDateToColumn] = Convert.DBNull;
            }

            public string UserName
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.UserNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserName' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.UserNameColumn] = value; }
            }

            public bool IsUserNameNull()
            {
                return IsNull(tableDisputeManagerRequest.UserNameColumn);
            }

            public void SetUserNameNull()
            {
                this[tableDisputeManagerRequest.UserNameColumn] = Convert.DBNull;
            }

            public string Signature
            {
                get
                {
                    try
                    {
                        return (string)this[tableDisputeManagerRequest.SignatureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Signature' in table 'DisputeManagerRequest' is DBNull.", e);
                    }
                }
                set { this[tableDisputeManagerRequest.SignatureColumn] = value; }
            }

            public bool IsSignatureNull()
            {
                return IsNull(tableDisputeManagerRequest.SignatureColumn);
            }

            public void SetSignatureNull()
            {
                this[tableDisputeManagerRequest.SignatureColumn] = Convert.DBNull;
            }
        }
    }
}
