using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterZReport_ClosingPays" table.</summary>
        public partial class spOLRCashRegisterZReport_ClosingPaysDataTable : TypedTableBase<spOLRCashRegisterZReport_ClosingPaysRow>
        {
            private DataColumn columnPaymentTypeID;
            private DataColumn columnFloatValue;
            private DataColumn columnManualCount;
            private DataColumn columnChecksManualCount;
            private DataColumn columnPaymentTypeName;
            private DataColumn columnSystemCount;
            private DataColumn columnVariance;

            public spOLRCashRegisterZReport_ClosingPaysDataTable()
            {
                TableName = "spOLRCashRegisterZReport_ClosingPays";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn PaymentTypeIDColumn
            {
                get { return columnPaymentTypeID; }
            }

            public DataColumn FloatValueColumn
            {
                get { return columnFloatValue; }
            }

            public DataColumn ManualCountColumn
            {
                get { return columnManualCount; }
            }

            public DataColumn ChecksManualCountColumn
            {
                get { return columnChecksManualCount; }
            }

            public DataColumn PaymentTypeNameColumn
            {
                get { return columnPaymentTypeName; }
            }

            public DataColumn SystemCountColumn
            {
                get { return columnSystemCount; }
            }

            public DataColumn VarianceColumn
            {
                get { return columnVariance; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterZReport_ClosingPaysRow this[int index]
            {
                get { return (spOLRCashRegisterZReport_ClosingPaysRow)Rows[index]; }
            }

            public spOLRCashRegisterZReport_ClosingPaysRow NewspOLRCashRegisterZReport_ClosingPaysRow()
            {
                return (spOLRCashRegisterZReport_ClosingPaysRow)NewRow();
            }

            public void AddspOLRCashRegisterZReport_ClosingPaysRow(spOLRCashRegisterZReport_ClosingPaysRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterZReport_ClosingPaysDataTable clone = (spOLRCashRegisterZReport_ClosingPaysDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterZReport_ClosingPaysDataTable();
            }

            internal void InitVars()
            {
                columnPaymentTypeID = Columns["PaymentTypeID"];
                columnFloatValue = Columns["FloatValue"];
                columnManualCount = Columns["ManualCount"];
                columnChecksManualCount = Columns["ChecksManualCount"];
                columnPaymentTypeName = Columns["PaymentTypeName"];
                columnSystemCount = Columns["SystemCount"];
                columnVariance = Columns["Variance"];
            }

            private void InitClass()
            {
                columnPaymentTypeID = new DataColumn("PaymentTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentTypeID);
                columnFloatValue = new DataColumn("FloatValue", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnFloatValue);
                columnManualCount = new DataColumn("ManualCount", typeof(int), null, MappingType.Element);
                Columns.Add(columnManualCount);
                columnChecksManualCount = new DataColumn("ChecksManualCount", typeof(int), null, MappingType.Element);
                Columns.Add(columnChecksManualCount);
                columnPaymentTypeName = new DataColumn("PaymentTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentTypeName);
                columnSystemCount = new DataColumn("SystemCount", typeof(int), null, MappingType.Element);
                Columns.Add(columnSystemCount);
                columnVariance = new DataColumn("Variance", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnVariance);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterZReport_ClosingPaysRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterZReport_ClosingPaysRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterZReport_ClosingPays" table.</summary>
        public partial class spOLRCashRegisterZReport_ClosingPaysRow : DataRow
        {
            private readonly spOLRCashRegisterZReport_ClosingPaysDataTable tablespOLRCashRegisterZReport_ClosingPays;

            internal spOLRCashRegisterZReport_ClosingPaysRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterZReport_ClosingPays = (spOLRCashRegisterZReport_ClosingPaysDataTable)Table;
            }

            public int PaymentTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZReport_ClosingPays.PaymentTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentTypeID' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.PaymentTypeIDColumn] = value; }
            }

            public decimal FloatValue
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZReport_ClosingPays.FloatValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FloatValue' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.FloatValueColumn] = value; }
            }

            public int ManualCount
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZReport_ClosingPays.ManualCountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManualCount' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.ManualCountColumn] = value; }
            }

            public int ChecksManualCount
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZReport_ClosingPays.ChecksManualCountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ChecksManualCount' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.ChecksManualCountColumn] = value; }
            }

            public string PaymentTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablespOLRCashRegisterZReport_ClosingPays.PaymentTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentTypeName' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.PaymentTypeNameColumn] = value; }
            }

            public int SystemCount
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterZReport_ClosingPays.SystemCountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCount' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.SystemCountColumn] = value; }
            }

            public decimal Variance
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterZReport_ClosingPays.VarianceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Variance' in table 'spOLRCashRegisterZReport_ClosingPays' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterZReport_ClosingPays.VarianceColumn] = value; }
            }
        }
    }
}
