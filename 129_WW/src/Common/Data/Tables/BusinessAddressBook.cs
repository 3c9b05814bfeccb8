using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BusinessAddressBook" table.</summary>
        public partial class BusinessAddressBookDataTable : TypedTableBase<BusinessAddressBookRow>
        {
            private DataColumn columnActive;
            private DataColumn columnBAN;
            private DataColumn columnShortName;

            public BusinessAddressBookDataTable()
            {
                TableName = "BusinessAddressBook";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ActiveColumn
            {
                get { return columnActive; }
            }

            public DataColumn BANColumn
            {
                get { return columnBAN; }
            }

            public DataColumn ShortNameColumn
            {
                get { return columnShortName; }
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
                columnActive = Columns["Active"];
                columnBAN = Columns["BAN"];
                columnShortName = Columns["ShortName"];
            }

            private void InitClass()
            {
                columnActive = new DataColumn("Active", typeof(string), null, MappingType.Element);
                Columns.Add(columnActive);
                columnBAN = new DataColumn("BAN", typeof(int), null, MappingType.Element);
                Columns.Add(columnBAN);
                columnShortName = new DataColumn("ShortName", typeof(string), null, MappingType.Element);
                Columns.Add(columnShortName);
                // The address book screen's grid lays these out (its editor also the legal name and address).
                foreach (string name in new[] { "LegalName", "Address", "Phone", "Fax", "State", "Zip", "TaxID", "Notes", "SystemEntry", "IsShowInProductFinder", "CreatedUser", "ModifiedUser" })
                    Columns.Add(new DataColumn(name, typeof(string), null, MappingType.Element));
                Columns.Add(new DataColumn("IsReturnable", typeof(bool), null, MappingType.Element));
                Columns.Add(new DataColumn("CreatedTS", typeof(DateTime), null, MappingType.Element));
                Columns.Add(new DataColumn("ModifiedTS", typeof(DateTime), null, MappingType.Element));
                Columns.Add(new DataColumn("TransitTime", typeof(int), null, MappingType.Element));
                Columns.Add(new DataColumn("ProcessingTime", typeof(int), null, MappingType.Element));
                Columns.Add(new DataColumn("DefectPercentage", typeof(decimal), null, MappingType.Element));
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

            public string Active
            {
                get
                {
                    try
                    {
                        return (string)this[tableBusinessAddressBook.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'BusinessAddressBook' is DBNull.", e);
                    }
                }
                set { this[tableBusinessAddressBook.ActiveColumn] = value; }
            }

            public int BAN
            {
                get
                {
                    try
                    {
                        return (int)this[tableBusinessAddressBook.BANColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BAN' in table 'BusinessAddressBook' is DBNull.", e);
                    }
                }
                set { this[tableBusinessAddressBook.BANColumn] = value; }
            }

            public string ShortName
            {
                get
                {
                    try
                    {
                        return (string)this[tableBusinessAddressBook.ShortNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortName' in table 'BusinessAddressBook' is DBNull.", e);
                    }
                }
                set { this[tableBusinessAddressBook.ShortNameColumn] = value; }
            }

            public bool IsActiveNull()
            {
                return IsNull(tableBusinessAddressBook.ActiveColumn);
            }
        }
    }
}
