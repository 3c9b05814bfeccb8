using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_SalesReceiptsItems" table.</summary>
        public partial class vw_SalesReceiptsItemsDataTable : TypedTableBase<vw_SalesReceiptsItemsRow>
        {
            private DataColumn columnTransactionID;
            private DataColumn columnProductType;
            private DataColumn columnIsFinancing;
            private DataColumn columnFinancingProgramID;

            public vw_SalesReceiptsItemsDataTable()
            {
                TableName = "vw_SalesReceiptsItems";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn TransactionIDColumn
            {
                get { return columnTransactionID; }
            }

            public DataColumn ProductTypeColumn
            {
                get { return columnProductType; }
            }

            public DataColumn IsFinancingColumn
            {
                get { return columnIsFinancing; }
            }

            public DataColumn FinancingProgramIDColumn
            {
                get { return columnFinancingProgramID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_SalesReceiptsItemsRow this[int index]
            {
                get { return (vw_SalesReceiptsItemsRow)Rows[index]; }
            }

            public vw_SalesReceiptsItemsRow Newvw_SalesReceiptsItemsRow()
            {
                return (vw_SalesReceiptsItemsRow)NewRow();
            }

            public void Addvw_SalesReceiptsItemsRow(vw_SalesReceiptsItemsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_SalesReceiptsItemsDataTable clone = (vw_SalesReceiptsItemsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_SalesReceiptsItemsDataTable();
            }

            internal void InitVars()
            {
                columnTransactionID = Columns["TransactionID"];
                columnProductType = Columns["ProductType"];
                columnIsFinancing = Columns["IsFinancing"];
                columnFinancingProgramID = Columns["FinancingProgramID"];
            }

            private void InitClass()
            {
                columnTransactionID = new DataColumn("TransactionID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTransactionID);
                columnProductType = new DataColumn("ProductType", typeof(string), null, MappingType.Element);
                Columns.Add(columnProductType);
                columnIsFinancing = new DataColumn("IsFinancing", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsFinancing);
                columnFinancingProgramID = new DataColumn("FinancingProgramID", typeof(int), null, MappingType.Element);
                Columns.Add(columnFinancingProgramID);
                foreach (string name in new[] { "ActPhone", "Coupons", "CouponsDiscountDiscountType", "Description", "Serial", "Upc" })
                    Columns.Add(name, typeof(string));
                foreach (string name in new[] { "ID", "ProductID", "Quantity", "SystemCategory" })
                    Columns.Add(name, typeof(int));
                foreach (string name in new[] { "CouponsDiscount", "Coupons_DiscountIsIncluded", "Discount", "ExtendedPrice", "ExtendedPriceNewReceipt",
                    "ExtendedPriceNewReceipt_DiscountIsIncluded", "ExtendedPriceNewReceipt_Money", "Tax", "TaxValue", "UnitPrice", "UnitPrice_DiscountIsIncluded" })
                    Columns.Add(name, typeof(decimal));
                Columns.Add("IsElteto", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_SalesReceiptsItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_SalesReceiptsItemsRow);
            }
        }

        /// <summary>A row of the "vw_SalesReceiptsItems" table.</summary>
        public partial class vw_SalesReceiptsItemsRow : DataRow
        {
            private readonly vw_SalesReceiptsItemsDataTable tablevw_SalesReceiptsItems;

            internal vw_SalesReceiptsItemsRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_SalesReceiptsItems = (vw_SalesReceiptsItemsDataTable)Table;
            }

            public int TransactionID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsItems.TransactionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TransactionID' in table 'vw_SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsItems.TransactionIDColumn] = value; }
            }

            public string ProductType
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_SalesReceiptsItems.ProductTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductType' in table 'vw_SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsItems.ProductTypeColumn] = value; }
            }

            public bool IsFinancing
            {
                get
                {
                    try
                    {
                        return (bool)this[tablevw_SalesReceiptsItems.IsFinancingColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsFinancing' in table 'vw_SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsItems.IsFinancingColumn] = value; }
            }

            public int FinancingProgramID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_SalesReceiptsItems.FinancingProgramIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FinancingProgramID' in table 'vw_SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tablevw_SalesReceiptsItems.FinancingProgramIDColumn] = value; }
            }

            public bool IsFinancingProgramIDNull()
            {
                return IsNull(tablevw_SalesReceiptsItems.FinancingProgramIDColumn);
            }
        }
    }
}
