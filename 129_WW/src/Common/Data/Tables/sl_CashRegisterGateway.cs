using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_CashRegisterGateway" table.</summary>
        public partial class sl_CashRegisterGatewayDataTable : TypedTableBase<sl_CashRegisterGatewayRow>
        {
            private DataColumn columnStoreID;
            private DataColumn columnRegisterID;
            private DataColumn columnGatewayID;
            private DataColumn columnGatewayTypeName;
            private DataColumn columnSupportsDebitCards;
            private DataColumn columnSupportsEmv;
            private DataColumn columnPinpadsID;
            private DataColumn columnPinpadsName;

            public sl_CashRegisterGatewayDataTable()
            {
                TableName = "sl_CashRegisterGateway";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn RegisterIDColumn
            {
                get { return columnRegisterID; }
            }

            public DataColumn GatewayIDColumn
            {
                get { return columnGatewayID; }
            }

            public DataColumn GatewayTypeNameColumn
            {
                get { return columnGatewayTypeName; }
            }

            public DataColumn SupportsDebitCardsColumn
            {
                get { return columnSupportsDebitCards; }
            }

            public DataColumn SupportsEmvColumn
            {
                get { return columnSupportsEmv; }
            }

            public DataColumn PinpadsIDColumn
            {
                get { return columnPinpadsID; }
            }

            public DataColumn PinpadsNameColumn
            {
                get { return columnPinpadsName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_CashRegisterGatewayRow this[int index]
            {
                get { return (sl_CashRegisterGatewayRow)Rows[index]; }
            }

            public sl_CashRegisterGatewayRow Newsl_CashRegisterGatewayRow()
            {
                return (sl_CashRegisterGatewayRow)NewRow();
            }

            public void Addsl_CashRegisterGatewayRow(sl_CashRegisterGatewayRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_CashRegisterGatewayDataTable clone = (sl_CashRegisterGatewayDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_CashRegisterGatewayDataTable();
            }

            internal void InitVars()
            {
                columnStoreID = Columns["StoreID"];
                columnRegisterID = Columns["RegisterID"];
                columnGatewayID = Columns["GatewayID"];
                columnGatewayTypeName = Columns["GatewayTypeName"];
                columnSupportsDebitCards = Columns["SupportsDebitCards"];
                columnSupportsEmv = Columns["SupportsEmv"];
                columnPinpadsID = Columns["PinpadsID"];
                columnPinpadsName = Columns["PinpadsName"];
            }

            private void InitClass()
            {
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnRegisterID = new DataColumn("RegisterID", typeof(string), null, MappingType.Element);
                Columns.Add(columnRegisterID);
                columnGatewayID = new DataColumn("GatewayID", typeof(int), null, MappingType.Element);
                Columns.Add(columnGatewayID);
                columnGatewayTypeName = new DataColumn("GatewayTypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnGatewayTypeName);
                columnSupportsDebitCards = new DataColumn("SupportsDebitCards", typeof(int), null, MappingType.Element);
                Columns.Add(columnSupportsDebitCards);
                columnSupportsEmv = new DataColumn("SupportsEmv", typeof(int), null, MappingType.Element);
                Columns.Add(columnSupportsEmv);
                columnPinpadsID = new DataColumn("PinpadsID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPinpadsID);
                columnPinpadsName = new DataColumn("PinpadsName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPinpadsName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_CashRegisterGatewayRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_CashRegisterGatewayRow);
            }
        }

        /// <summary>A row of the "sl_CashRegisterGateway" table.</summary>
        public partial class sl_CashRegisterGatewayRow : DataRow
        {
            private readonly sl_CashRegisterGatewayDataTable tablesl_CashRegisterGateway;

            internal sl_CashRegisterGatewayRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_CashRegisterGateway = (sl_CashRegisterGatewayDataTable)Table;
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CashRegisterGateway.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.StoreIDColumn] = value; }
            }

            public string RegisterID
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_CashRegisterGateway.RegisterIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RegisterID' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.RegisterIDColumn] = value; }
            }

            public int GatewayID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CashRegisterGateway.GatewayIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GatewayID' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.GatewayIDColumn] = value; }
            }

            public string GatewayTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_CashRegisterGateway.GatewayTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GatewayTypeName' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.GatewayTypeNameColumn] = value; }
            }

            public int SupportsDebitCards
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CashRegisterGateway.SupportsDebitCardsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SupportsDebitCards' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.SupportsDebitCardsColumn] = value; }
            }

            public int SupportsEmv
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CashRegisterGateway.SupportsEmvColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SupportsEmv' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.SupportsEmvColumn] = value; }
            }

            public int PinpadsID
            {
                get
                {
                    try
                    {
                        return (int)this[tablesl_CashRegisterGateway.PinpadsIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PinpadsID' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.PinpadsIDColumn] = value; }
            }

            public string PinpadsName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_CashRegisterGateway.PinpadsNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PinpadsName' in table 'sl_CashRegisterGateway' is DBNull.", e);
                    }
                }
                set { this[tablesl_CashRegisterGateway.PinpadsNameColumn] = value; }
            }
        }
    }
}
