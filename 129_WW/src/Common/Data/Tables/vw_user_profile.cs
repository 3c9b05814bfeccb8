using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "vw_user_profile" table.</summary>
        public partial class vw_user_profileDataTable : TypedTableBase<vw_user_profileRow>
        {
            private DataColumn columnID;
            private DataColumn columnusername;
            private DataColumn columnfirstname;
            private DataColumn columnlastname;
            private DataColumn columnemail;
            private DataColumn columnDefault_Store_ID;
            private DataColumn columnAssignedUserID;

            public vw_user_profileDataTable()
            {
                TableName = "vw_user_profile";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn usernameColumn
            {
                get { return columnusername; }
            }

            public DataColumn firstnameColumn
            {
                get { return columnfirstname; }
            }

            public DataColumn lastnameColumn
            {
                get { return columnlastname; }
            }

            public DataColumn emailColumn
            {
                get { return columnemail; }
            }

            public DataColumn Default_Store_IDColumn
            {
                get { return columnDefault_Store_ID; }
            }

            public DataColumn AssignedUserIDColumn
            {
                get { return columnAssignedUserID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public vw_user_profileRow this[int index]
            {
                get { return (vw_user_profileRow)Rows[index]; }
            }

            public vw_user_profileRow Newvw_user_profileRow()
            {
                return (vw_user_profileRow)NewRow();
            }

            public void Addvw_user_profileRow(vw_user_profileRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                vw_user_profileDataTable clone = (vw_user_profileDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new vw_user_profileDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnusername = Columns["username"];
                columnfirstname = Columns["firstname"];
                columnlastname = Columns["lastname"];
                columnemail = Columns["email"];
                columnDefault_Store_ID = Columns["Default_Store_ID"];
                columnAssignedUserID = Columns["AssignedUserID"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnusername = new DataColumn("username", typeof(string), null, MappingType.Element);
                Columns.Add(columnusername);
                columnfirstname = new DataColumn("firstname", typeof(string), null, MappingType.Element);
                Columns.Add(columnfirstname);
                columnlastname = new DataColumn("lastname", typeof(string), null, MappingType.Element);
                Columns.Add(columnlastname);
                columnemail = new DataColumn("email", typeof(string), null, MappingType.Element);
                Columns.Add(columnemail);
                columnDefault_Store_ID = new DataColumn("Default_Store_ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnDefault_Store_ID);
                columnAssignedUserID = new DataColumn("AssignedUserID", typeof(int), null, MappingType.Element);
                Columns.Add(columnAssignedUserID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_user_profileRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(vw_user_profileRow);
            }
        }

        /// <summary>A row of the "vw_user_profile" table.</summary>
        public partial class vw_user_profileRow : DataRow
        {
            private readonly vw_user_profileDataTable tablevw_user_profile;

            internal vw_user_profileRow(DataRowBuilder builder)
                : base(builder)
            {
                tablevw_user_profile = (vw_user_profileDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_user_profile.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.IDColumn] = value; }
            }

            public string username
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_profile.usernameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'username' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.usernameColumn] = value; }
            }

            public string firstname
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_profile.firstnameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'firstname' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.firstnameColumn] = value; }
            }

            public string lastname
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_profile.lastnameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'lastname' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.lastnameColumn] = value; }
            }

            public string email
            {
                get
                {
                    try
                    {
                        return (string)this[tablevw_user_profile.emailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'email' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.emailColumn] = value; }
            }

            public int Default_Store_ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_user_profile.Default_Store_IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Default_Store_ID' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.Default_Store_IDColumn] = value; }
            }

            public int AssignedUserID
            {
                get
                {
                    try
                    {
                        return (int)this[tablevw_user_profile.AssignedUserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AssignedUserID' in table 'vw_user_profile' is DBNull.", e);
                    }
                }
                set { this[tablevw_user_profile.AssignedUserIDColumn] = value; }
            }
        }
    }
}
