using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SerialItemInventoryLookup" table.</summary>
        public partial class vw_SerialItemInventoryLookupDataTable : TypedTableBase<vw_SerialItemInventoryLookupRow>
        {
            private DataColumn columnProductCost;
            private DataColumn columnProductID;
            private DataColumn columnSalePrice;
            private DataColumn columnTaxCode;
            private DataColumn columnSerial1;

            public vw_SerialItemInventoryLookupDataTable()
            {
                TableName = "vw_SerialItemInventoryLookup";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ProductCostColumn
            {
                get { return columnProductCost; }
            }

            public DataColumn ProductIDColumn
            {
                get { return columnProductID; }
            }

            public DataColumn SalePriceColumn
            {
                get { return columnSalePrice; }
            }

            public DataColumn TaxCodeColumn
            {
                get { return columnTaxCode; }
            }

            public DataColumn Serial1Column
            {
                get { return columnSerial1; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SerialItemInventoryLookupRow this[int index]
            {
                get { return (vw_SerialItemInventoryLookupRow)Rows[index]; }
            }

            public vw_SerialItemInventoryLookupRow Newvw_SerialItemInventoryLookupRow()
            {
                return (vw_SerialItemInventoryLookupRow)NewRow();
            }

            public void Addvw_SerialItemInventoryLookupRow(vw_SerialItemInventoryLookupRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SerialItemInventoryLookupDataTable clone = (vw_SerialItemInventoryLookupDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SerialItemInventoryLookupDataTable();
            }

            internal void InitVars()
            {
                columnProductCost = Columns["ProductCost"];
                columnProductID = Columns["ProductID"];
                columnSalePrice = Columns["SalePrice"];
                columnTaxCode = Columns["TaxCode"];
                columnSerial1 = Columns["Serial1"];
            }

            private void InitClass()
            {
                columnProductCost = new DataColumn("ProductCost", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnProductCost);
                columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                Columns.Add(columnProductID);
                columnSalePrice = new DataColumn("SalePrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalePrice);
                columnTaxCode = new DataColumn("TaxCode", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaxCode);
                columnSerial1 = new DataColumn("Serial1", typeof(string), null, MappingType.Element);
                Columns.Add(columnSerial1);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SerialItemInventoryLookupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SerialItemInventoryLookupRow);
            }
        }

        /// <summary>A row of the "vw_SerialItemInventoryLookup" table.</summary>
        public partial class vw_SerialItemInventoryLookupRow : DataRow
        {
            private readonly vw_SerialItemInventoryLookupDataTable tablevw_SerialItemInventoryLookup;

            internal vw_SerialItemInventoryLookupRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SerialItemInventoryLookup = (vw_SerialItemInventoryLookupDataTable)Table;
            }

            public decimal ProductCost
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_SerialItemInventoryLookup.ProductCostColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductCost' in table 'vw_SerialItemInventoryLookup' is DBNull.", e);
                    }
                }
                set { this[tablevw_SerialItemInventoryLookup.ProductCostColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SerialItemInventoryLookup.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'vw_SerialItemInventoryLookup' is DBNull.", e);
                    }
                }
                set { this[tablevw_SerialItemInventoryLookup.ProductIDColumn] = value; }
            }

            public decimal SalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablevw_SerialItemInventoryLookup.SalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalePrice' in table 'vw_SerialItemInventoryLookup' is DBNull.", e);
                    }
                }
                set { this[tablevw_SerialItemInventoryLookup.SalePriceColumn] = value; }
            }

            public int TaxCode
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SerialItemInventoryLookup.TaxCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxCode' in table 'vw_SerialItemInventoryLookup' is DBNull.", e);
                    }
                }
                set { this[tablevw_SerialItemInventoryLookup.TaxCodeColumn] = value; }
            }

            public string Serial1
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SerialItemInventoryLookup.Serial1Column];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Serial1' in table 'vw_SerialItemInventoryLookup' is DBNull.", e);
                    }
                }
                set { this[tablevw_SerialItemInventoryLookup.Serial1Column] = value; }
            }

            public bool IsProductIDNull()
            {
                return IsNull(tablevw_SerialItemInventoryLookup.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[tablevw_SerialItemInventoryLookup.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsSalePriceNull()
            {
                return IsNull(tablevw_SerialItemInventoryLookup.SalePriceColumn);
            }

            public bool IsSerial1Null()
            {
                return IsNull(tablevw_SerialItemInventoryLookup.Serial1Column);
            }
        }
    }
}
