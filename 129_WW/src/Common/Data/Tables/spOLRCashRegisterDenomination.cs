using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "spOLRCashRegisterDenomination" table.</summary>
        public partial class spOLRCashRegisterDenominationDataTable : TypedTableBase<spOLRCashRegisterDenominationRow>
        {
            private DataColumn columnNominal;
            private DataColumn columnQuantity;
            private DataColumn columnNominalAmount;

            public spOLRCashRegisterDenominationDataTable()
            {
                TableName = "spOLRCashRegisterDenomination";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn NominalColumn
            {
                get { return columnNominal; }
            }

            public DataColumn QuantityColumn
            {
                get { return columnQuantity; }
            }

            public DataColumn NominalAmountColumn
            {
                get { return columnNominalAmount; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public spOLRCashRegisterDenominationRow this[int index]
            {
                get { return (spOLRCashRegisterDenominationRow)Rows[index]; }
            }

            public spOLRCashRegisterDenominationRow NewspOLRCashRegisterDenominationRow()
            {
                return (spOLRCashRegisterDenominationRow)NewRow();
            }

            public void AddspOLRCashRegisterDenominationRow(spOLRCashRegisterDenominationRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                spOLRCashRegisterDenominationDataTable clone = (spOLRCashRegisterDenominationDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new spOLRCashRegisterDenominationDataTable();
            }

            internal void InitVars()
            {
                columnNominal = Columns["Nominal"];
                columnQuantity = Columns["Quantity"];
                columnNominalAmount = Columns["NominalAmount"];
            }

            private void InitClass()
            {
                columnNominal = new DataColumn("Nominal", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnNominal);
                columnQuantity = new DataColumn("Quantity", typeof(int), null, MappingType.Element);
                Columns.Add(columnQuantity);
                columnNominalAmount = new DataColumn("NominalAmount", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnNominalAmount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new spOLRCashRegisterDenominationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(spOLRCashRegisterDenominationRow);
            }
        }

        /// <summary>A row of the "spOLRCashRegisterDenomination" table.</summary>
        public partial class spOLRCashRegisterDenominationRow : DataRow
        {
            private readonly spOLRCashRegisterDenominationDataTable tablespOLRCashRegisterDenomination;

            internal spOLRCashRegisterDenominationRow(DataRowBuilder builder)
                : base(builder)
            {
                tablespOLRCashRegisterDenomination = (spOLRCashRegisterDenominationDataTable)Table;
            }

            public decimal Nominal
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterDenomination.NominalColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Nominal' in table 'spOLRCashRegisterDenomination' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterDenomination.NominalColumn] = value; }
            }

            public int Quantity
            {
                get
                {
                    try
                    {
                        return (int)this[tablespOLRCashRegisterDenomination.QuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Quantity' in table 'spOLRCashRegisterDenomination' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterDenomination.QuantityColumn] = value; }
            }

            public decimal NominalAmount
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablespOLRCashRegisterDenomination.NominalAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'NominalAmount' in table 'spOLRCashRegisterDenomination' is DBNull.", e);
                    }
                }
                set { this[tablespOLRCashRegisterDenomination.NominalAmountColumn] = value; }
            }
        }
    }
}
