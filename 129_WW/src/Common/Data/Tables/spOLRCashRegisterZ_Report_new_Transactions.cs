using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZ_Report_new_Transactions" table.</summary>
        public partial class spOLRCashRegisterZ_Report_new_TransactionsDataTable : TypedTableBase<spOLRCashRegisterZ_Report_new_TransactionsRow>
        {
            private DataColumn columnSaleAmount;
            private DataColumn columnSaleTaxAmount;
            private DataColumn columnSaleFeeAmount;
            private DataColumn columnSaleCarrierDepositAmount;
            private DataColumn columnSaleBillProductAmount;
            private DataColumn columnReturnAmount;
            private DataColumn columnReturnTaxAmount;
            private DataColumn columnReturnFeeAmount;
            private DataColumn columnReturnCarrierDepositAmount;
            private DataColumn columnReturnBillProductAmount;
            private DataColumn columnCntTranSale;
            private DataColumn columnCntTranReturn;
            private DataColumn columnCntTranVoids;
            private DataColumn columnCntTranESNHistory;
            private DataColumn columnCntTranTradeIN;
            private DataColumn columnCntTranActivations;
            private DataColumn columnCntTranBillPayments;

            public spOLRCashRegisterZ_Report_new_TransactionsDataTable()
            {
                TableName = "spOLRCashRegisterZ_Report_new_Transactions";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn SaleAmountColumn
            {
                get { return columnSaleAmount; }
            }

            public DataColumn SaleTaxAmountColumn
            {
                get { return columnSaleTaxAmount; }
            }

            public DataColumn SaleFeeAmountColumn
            {
                get { return columnSaleFeeAmount; }
            }

            public DataColumn SaleCarrierDepositAmountColumn
            {
                get { return columnSaleCarrierDepositAmount; }
            }

            public DataColumn SaleBillProductAmountColumn
            {
                get { return columnSaleBillProductAmount; }
            }

            public DataColumn ReturnAmountColumn
            {
                get { return columnReturnAmount; }
            }

            public DataColumn ReturnTaxAmountColumn
            {
                get { return columnReturnTaxAmount; }
            }

            public DataColumn ReturnFeeAmountColumn
            {
                get { return columnReturnFeeAmount; }
            }

            public DataColumn ReturnCarrierDepositAmountColumn
            {
                get { return columnReturnCarrierDepositAmount; }
            }

            public DataColumn ReturnBillProductAmountColumn
            {
                get { return columnReturnBillProductAmount; }
            }

            public DataColumn CntTranSaleColumn
            {
                get { return columnCntTranSale; }
            }

            public DataColumn CntTranReturnColumn
            {
                get { return columnCntTranReturn; }
            }

            public DataColumn CntTranVoidsColumn
            {
                get { return columnCntTranVoids; }
            }

            public DataColumn CntTranESNHistoryColumn
            {
                get { return columnCntTranESNHistory; }
            }

            public DataColumn CntTranTradeINColumn
            {
                get { return columnCntTranTradeIN; }
            }

            public DataColumn CntTranActivationsColumn
            {
                get { return columnCntTranActivations; }
            }

            public DataColumn CntTranBillPaymentsColumn
            {
                get { return columnCntTranBillPayments; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZ_Report_new_TransactionsRow this[int index]
            {
                get { return (spOLRCashRegisterZ_Report_new_TransactionsRow)Rows[index]; }
            }

            public spOLRCashRegisterZ_Report_new_TransactionsRow NewspOLRCashRegisterZ_Report_new_TransactionsRow()
            {
                return (spOLRCashRegisterZ_Report_new_TransactionsRow)NewRow();
            }

            public void AddspOLRCashRegisterZ_Report_new_TransactionsRow(spOLRCashRegisterZ_Report_new_TransactionsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZ_Report_new_TransactionsDataTable clone = (spOLRCashRegisterZ_Report_new_TransactionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZ_Report_new_TransactionsDataTable();
            }

            internal void InitVars()
            {
                columnSaleAmount = Columns["SaleAmount"];
                columnSaleTaxAmount = Columns["SaleTaxAmount"];
                columnSaleFeeAmount = Columns["SaleFeeAmount"];
                columnSaleCarrierDepositAmount = Columns["SaleCarrierDepositAmount"];
                columnSaleBillProductAmount = Columns["SaleBillProductAmount"];
                columnReturnAmount = Columns["ReturnAmount"];
                columnReturnTaxAmount = Columns["ReturnTaxAmount"];
                columnReturnFeeAmount = Columns["ReturnFeeAmount"];
                columnReturnCarrierDepositAmount = Columns["ReturnCarrierDepositAmount"];
                columnReturnBillProductAmount = Columns["ReturnBillProductAmount"];
                columnCntTranSale = Columns["CntTranSale"];
                columnCntTranReturn = Columns["CntTranReturn"];
                columnCntTranVoids = Columns["CntTranVoids"];
                columnCntTranESNHistory = Columns["CntTranESNHistory"];
                columnCntTranTradeIN = Columns["CntTranTradeIN"];
                columnCntTranActivations = Columns["CntTranActivations"];
                columnCntTranBillPayments = Columns["CntTranBillPayments"];
            }

            private void InitClass()
            {
                columnSaleAmount = new DataColumn("SaleAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSaleAmount);
                columnSaleTaxAmount = new DataColumn("SaleTaxAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSaleTaxAmount);
                columnSaleFeeAmount = new DataColumn("SaleFeeAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSaleFeeAmount);
                columnSaleCarrierDepositAmount = new DataColumn("SaleCarrierDepositAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSaleCarrierDepositAmount);
                columnSaleBillProductAmount = new DataColumn("SaleBillProductAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSaleBillProductAmount);
                columnReturnAmount = new DataColumn("ReturnAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnReturnAmount);
                columnReturnTaxAmount = new DataColumn("ReturnTaxAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnReturnTaxAmount);
                columnReturnFeeAmount = new DataColumn("ReturnFeeAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnReturnFeeAmount);
                columnReturnCarrierDepositAmount = new DataColumn("ReturnCarrierDepositAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnReturnCarrierDepositAmount);
                columnReturnBillProductAmount = new DataColumn("ReturnBillProductAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnReturnBillProductAmount);
                columnCntTranSale = new DataColumn("CntTranSale", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranSale);
                columnCntTranReturn = new DataColumn("CntTranReturn", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranReturn);
                columnCntTranVoids = new DataColumn("CntTranVoids", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranVoids);
                columnCntTranESNHistory = new DataColumn("CntTranESNHistory", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranESNHistory);
                columnCntTranTradeIN = new DataColumn("CntTranTradeIN", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranTradeIN);
                columnCntTranActivations = new DataColumn("CntTranActivations", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranActivations);
                columnCntTranBillPayments = new DataColumn("CntTranBillPayments", typeof(int), null, MappingType.Element);
                Columns.Add(columnCntTranBillPayments);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZ_Report_new_TransactionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZ_Report_new_TransactionsRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZ_Report_new_Transactions" table.</summary>
        public partial class spOLRCashRegisterZ_Report_new_TransactionsRow : DataRow
        {
            private readonly spOLRCashRegisterZ_Report_new_TransactionsDataTable tablespOLRCashRegisterZ_Report_new_Transactions;

            internal spOLRCashRegisterZ_Report_new_TransactionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZ_Report_new_Transactions = (spOLRCashRegisterZ_Report_new_TransactionsDataTable)Table;
            }

            public decimal SaleAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleAmountColumn] = value; }
            }

            public decimal SaleTaxAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleTaxAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleTaxAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleTaxAmountColumn] = value; }
            }

            public decimal SaleFeeAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleFeeAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleFeeAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleFeeAmountColumn] = value; }
            }

            public decimal SaleCarrierDepositAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleCarrierDepositAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleCarrierDepositAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleCarrierDepositAmountColumn] = value; }
            }

            public decimal SaleBillProductAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleBillProductAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SaleBillProductAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.SaleBillProductAmountColumn] = value; }
            }

            public decimal ReturnAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnAmountColumn] = value; }
            }

            public decimal ReturnTaxAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnTaxAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnTaxAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnTaxAmountColumn] = value; }
            }

            public decimal ReturnFeeAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnFeeAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnFeeAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnFeeAmountColumn] = value; }
            }

            public decimal ReturnCarrierDepositAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnCarrierDepositAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnCarrierDepositAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnCarrierDepositAmountColumn] = value; }
            }

            public decimal ReturnBillProductAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnBillProductAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnBillProductAmount' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.ReturnBillProductAmountColumn] = value; }
            }

            public int CntTranSale
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranSaleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranSale' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranSaleColumn] = value; }
            }

            public int CntTranReturn
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranReturnColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranReturn' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranReturnColumn] = value; }
            }

            public int CntTranVoids
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranVoidsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranVoids' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranVoidsColumn] = value; }
            }

            public int CntTranESNHistory
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranESNHistoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranESNHistory' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranESNHistoryColumn] = value; }
            }

            public int CntTranTradeIN
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranTradeINColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranTradeIN' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranTradeINColumn] = value; }
            }

            public int CntTranActivations
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranActivationsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranActivations' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranActivationsColumn] = value; }
            }

            public int CntTranBillPayments
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranBillPaymentsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CntTranBillPayments' in table 'spOLRCashRegisterZ_Report_new_Transactions' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZ_Report_new_Transactions.CntTranBillPaymentsColumn] = value; }
            }
        }
    }
}
