using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BusinessAddressBook" table.</summary>
        [Serializable]
        public partial class BusinessAddressBookDataTable : TypedTableBase<BusinessAddressBookRow>
        {

            public BusinessAddressBookDataTable()
            {
                TableName = "BusinessAddressBook";
                BeginInit();
                InitClass();
                EndInit();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BusinessAddressBookRow this[int index]
            {
                get { return (BusinessAddressBookRow)Rows[index]; }
            }

            public BusinessAddressBookRow NewBusinessAddressBookRow()
            {
                return (BusinessAddressBookRow)NewRow();
            }

            public void AddBusinessAddressBookRow(BusinessAddressBookRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BusinessAddressBookDataTable clone = (BusinessAddressBookDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new BusinessAddressBookDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BusinessAddressBookRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BusinessAddressBookRow);
            }
        }

        /// <summary>A row of the "BusinessAddressBook" table.</summary>
        public partial class BusinessAddressBookRow : DataRow
        {
            private readonly BusinessAddressBookDataTable tableBusinessAddressBook;

            internal BusinessAddressBookRow(DataRowBuilder builder)
                : base(builder)
            {
                tableBusinessAddressBook = (BusinessAddressBookDataTable)Table;
            }
        }
    }
}
