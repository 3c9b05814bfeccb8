using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_TaxByStore" table.</summary>
        public partial class vw_TaxByStoreDataTable : TypedTableBase<vw_TaxByStoreRow>
        {
            private DataColumn columnAccountNumberWithName;
            private DataColumn columnIsAccountInherited;
            private DataColumn columnTaxID;
            private DataColumn columnStoreID;
            private DataColumn columnTaxValue;

            public vw_TaxByStoreDataTable()
            {
                TableName = "vw_TaxByStore";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn AccountNumberWithNameColumn
            {
                get { return columnAccountNumberWithName; }
            }

            public DataColumn IsAccountInheritedColumn
            {
                get { return columnIsAccountInherited; }
            }

            public DataColumn TaxIDColumn
            {
                get { return columnTaxID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return columnStoreID; }
            }

            public DataColumn TaxValueColumn
            {
                get { return columnTaxValue; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_TaxByStoreRow this[int index]
            {
                get { return (vw_TaxByStoreRow)Rows[index]; }
            }

            public vw_TaxByStoreRow Newvw_TaxByStoreRow()
            {
                return (vw_TaxByStoreRow)NewRow();
            }

            public void Addvw_TaxByStoreRow(vw_TaxByStoreRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_TaxByStoreDataTable clone = (vw_TaxByStoreDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_TaxByStoreDataTable();
            }

            internal void InitVars()
            {
                columnAccountNumberWithName = Columns["AccountNumberWithName"];
                columnIsAccountInherited = Columns["IsAccountInherited"];
                columnTaxID = Columns["TaxID"];
                columnStoreID = Columns["StoreID"];
                columnTaxValue = Columns["TaxValue"];
            }

            private void InitClass()
            {
                columnAccountNumberWithName = new DataColumn("AccountNumberWithName", typeof(string), null, MappingType.Element);
                Columns.Add(columnAccountNumberWithName);
                columnIsAccountInherited = new DataColumn("IsAccountInherited", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsAccountInherited);
                columnTaxID = new DataColumn("TaxID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTaxID);
                columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStoreID);
                columnTaxValue = new DataColumn("TaxValue", typeof(double), null, MappingType.Element);
                Columns.Add(columnTaxValue);
                // The columns the taxes by location grid also lays out (077 TaxByLocationManager).
                Columns.Add("TaxShortName", typeof(string));
                Columns.Add("TaxFullName", typeof(string));
                Columns.Add("AccountID", typeof(int));
                Columns.Add("TaxAgencyName", typeof(string));
                Columns.Add("IsAgencyNameInherited", typeof(bool));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_TaxByStoreRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_TaxByStoreRow);
            }
        }

        /// <summary>A row of the "vw_TaxByStore" table.</summary>
        public partial class vw_TaxByStoreRow : DataRow
        {
            private readonly vw_TaxByStoreDataTable tablevw_TaxByStore;

            internal vw_TaxByStoreRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_TaxByStore = (vw_TaxByStoreDataTable)Table;
            }

            public string AccountNumberWithName
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_TaxByStore.AccountNumberWithNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AccountNumberWithName' in table 'vw_TaxByStore' is DBNull.", e);
                    }
                }
                set { this[tablevw_TaxByStore.AccountNumberWithNameColumn] = value; }
            }

            public bool IsAccountInherited
            {
                get
                {
                    try
                    {
                        return (bool)this[tablevw_TaxByStore.IsAccountInheritedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsAccountInherited' in table 'vw_TaxByStore' is DBNull.", e);
                    }
                }
                set { this[tablevw_TaxByStore.IsAccountInheritedColumn] = value; }
            }

            public int TaxID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_TaxByStore.TaxIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxID' in table 'vw_TaxByStore' is DBNull.", e);
                    }
                }
                set { this[tablevw_TaxByStore.TaxIDColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_TaxByStore.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'vw_TaxByStore' is DBNull.", e);
                    }
                }
                set { this[tablevw_TaxByStore.StoreIDColumn] = value; }
            }

            public double TaxValue
            {
                get
                {
                    try
                    {
                        return (double)this[tablevw_TaxByStore.TaxValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TaxValue' in table 'vw_TaxByStore' is DBNull.", e);
                    }
                }
                set { this[tablevw_TaxByStore.TaxValueColumn] = value; }
            }

            public bool IsAccountNumberWithNameNull()
            {
                return IsNull(tablevw_TaxByStore.AccountNumberWithNameColumn);
            }
        }
    }
}
