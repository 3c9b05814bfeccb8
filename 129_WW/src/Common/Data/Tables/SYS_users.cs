using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "SYS_users" table.</summary>
        public partial class SYS_usersDataTable : TypedTableBase<SYS_usersRow>
        {
            private DataColumn columnusername;
            private DataColumn columnFirstName;
            private DataColumn columnLastName;

            public SYS_usersDataTable()
            {
                TableName = "SYS_users";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn usernameColumn
            {
                get { return columnusername; }
            }

            public DataColumn FirstNameColumn
            {
                get { return columnFirstName; }
            }

            public DataColumn LastNameColumn
            {
                get { return columnLastName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public SYS_usersRow this[int index]
            {
                get { return (SYS_usersRow)Rows[index]; }
            }

            public SYS_usersRow NewSYS_usersRow()
            {
                return (SYS_usersRow)NewRow();
            }

            public void AddSYS_usersRow(SYS_usersRow row)
            {
                Rows.Add(row);
            }

            public SYS_usersRow FindByusername(string username)
            {
                return (SYS_usersRow)Rows.Find(new object[] { username });
            }

            public override DataTable Clone()
            {
                SYS_usersDataTable clone = (SYS_usersDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new SYS_usersDataTable();
            }

            internal void InitVars()
            {
                columnusername = Columns["username"];
                columnFirstName = Columns["FirstName"];
                columnLastName = Columns["LastName"];
            }

            private void InitClass()
            {
                columnusername = new DataColumn("username", typeof(string), null, MappingType.Element);
                Columns.Add(columnusername);
                columnFirstName = new DataColumn("FirstName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFirstName);
                columnLastName = new DataColumn("LastName", typeof(string), null, MappingType.Element);
                Columns.Add(columnLastName);
                // The user manager's grid (077 UserManager) lays these out before sp_SelectUsers answers.
                foreach (string name in new[] { "fullname", "role", "TMOPOSOperatorID", "TMODealerCode", "swipecarddata", "userpassword",
                    "ExternalPOSId", "ExternalPOSSyncError", "AvailableStores", "UserMI", "UserSSN", "DrLicenseNum", "DrLicenseState",
                    "Address1", "Address2", "Zip", "City", "State", "HomePhone", "AdditionalPhone", "email" })
                    Columns.Add(name, typeof(string));
                foreach (string name in new[] { "ID", "default_store_id", "home_store_id", "SaleCommissionProfileID", "BusinessGroupID", "Coup_DiscountsUsersGroupID",
                    "ExternalPOSSyncStatusId", "EmploymentStatus", "VocationDays", "VocationDaysPaid", "SickDays", "SickDaysPaid", "PersonalDays", "PersonalDaysPaid", "LanguageID",
                    "Gender", "NormalHours", "OvertimeHours", "AdditionalHours" })
                    Columns.Add(name, typeof(int));
                foreach (string name in new[] { "RegularRate", "OvertimeRate", "Advance" })
                    Columns.Add(name, typeof(decimal));
                Columns.Add("Active", typeof(bool));
                Columns.Add("ID_GUID", typeof(Guid));
                Columns.Add("EmployeedSince", typeof(DateTime));
                Columns.Add("UserDOB", typeof(DateTime));
                Constraints.Add(new UniqueConstraint("SYS_users_Key", new DataColumn[] { columnusername }, true));
                columnusername.AllowDBNull = false;
                columnusername.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SYS_usersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SYS_usersRow);
            }
        }

        /// <summary>A row of the "SYS_users" table.</summary>
        public partial class SYS_usersRow : DataRow
        {
            private readonly SYS_usersDataTable tableSYS_users;

            internal SYS_usersRow(DataRowBuilder builder)
                : base(builder)
            {
                tableSYS_users = (SYS_usersDataTable)Table;
            }

            public string username
            {
                get
                {
                    try
                    {
                        return (string)this[tableSYS_users.usernameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'username' in table 'SYS_users' is DBNull.", e);
                    }
                }
                set { this[tableSYS_users.usernameColumn] = value; }
            }

            public string FirstName
            {
                get
                {
                    try
                    {
                        return (string)this[tableSYS_users.FirstNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FirstName' in table 'SYS_users' is DBNull.", e);
                    }
                }
                set { this[tableSYS_users.FirstNameColumn] = value; }
            }

            public string LastName
            {
                get
                {
                    try
                    {
                        return (string)this[tableSYS_users.LastNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LastName' in table 'SYS_users' is DBNull.", e);
                    }
                }
                set { this[tableSYS_users.LastNameColumn] = value; }
            }

            public bool IsFirstNameNull()
            {
                return IsNull(tableSYS_users.FirstNameColumn);
            }

            public bool IsLastNameNull()
            {
                return IsNull(tableSYS_users.LastNameColumn);
            }
        }
    }
}
