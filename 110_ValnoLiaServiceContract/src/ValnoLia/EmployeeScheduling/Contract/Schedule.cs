using System;
using System.Data;

namespace ValnoLia.EmployeeScheduling.Contract
{
    /// <summary>
    /// The scheduling dictionaries as the client builds them: employees (Sys_users), stores and the conflicts found for one event.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class Schedule : DataSet
    {
        private Sys_usersDataTable tableSys_users;
        private StoreDataTable tableStore;
        private ConflictDataTable tableConflict;

        public Schedule()
        {
            this.DataSetName = "Schedule";
            this.tableSys_users = new Sys_usersDataTable();
            base.Tables.Add(this.tableSys_users);
            this.tableStore = new StoreDataTable();
            base.Tables.Add(this.tableStore);
            this.tableConflict = new ConflictDataTable();
            base.Tables.Add(this.tableConflict);
        }

        protected Schedule(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.tableSys_users = base.Tables["Sys_users"] as Sys_usersDataTable;
            this.tableStore = base.Tables["Store"] as StoreDataTable;
            this.tableConflict = base.Tables["Conflict"] as ConflictDataTable;
        }

        public Sys_usersDataTable Sys_users
        {
            get { return this.tableSys_users; }
        }

        public StoreDataTable Store
        {
            get { return this.tableStore; }
        }

        public ConflictDataTable Conflict
        {
            get { return this.tableConflict; }
        }

        /// <summary>The Sys_users table.</summary>
        [Serializable]
        public partial class Sys_usersDataTable : TypedTableBase<Sys_usersRow>
        {
            public Sys_usersDataTable()
            {
                this.TableName = "Sys_users";
                this.Columns.Add(new DataColumn("username", typeof(string)));
                this.Columns.Add(new DataColumn("fullname", typeof(string)));
                this.Columns.Add(new DataColumn("Id", typeof(int)));
                this.Columns.Add(new DataColumn("Guid", typeof(string)));
                this.Columns.Add(new DataColumn("Role", typeof(string)));
                this.Columns.Add(new DataColumn("EmploymentStatus", typeof(int)));
                this.Columns.Add(new DataColumn("NormalHours", typeof(int)));
                this.Columns.Add(new DataColumn("OvertimeHours", typeof(int)));
                this.Columns.Add(new DataColumn("AdditionalHours", typeof(int)));
                this.Columns.Add(new DataColumn("VocationDays", typeof(int)));
                this.Columns.Add(new DataColumn("VocationDaysPaid", typeof(int)));
                this.Columns.Add(new DataColumn("SickDays", typeof(int)));
                this.Columns.Add(new DataColumn("SickDaysPaid", typeof(int)));
                this.Columns.Add(new DataColumn("PersonalDays", typeof(int)));
                this.Columns.Add(new DataColumn("PersonalDaysPaid", typeof(int)));
                this.Columns.Add(new DataColumn("ScheduledHours", typeof(int)));
                this.Columns.Add(new DataColumn("RegularRate", typeof(decimal)));
                this.Columns.Add(new DataColumn("OvertimeRate", typeof(decimal)));
                this.Columns.Add(new DataColumn("default_store_id", typeof(int)));
                this.Columns.Add(new DataColumn("AvailableStores", typeof(string)));
                this.Columns.Add(new DataColumn("home_Store_ID", typeof(int)));
                this.Columns.Add(new DataColumn("Active", typeof(bool)));
            }

            protected Sys_usersDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn usernameColumn
            {
                get { return this.Columns["username"]; }
            }

            public DataColumn fullnameColumn
            {
                get { return this.Columns["fullname"]; }
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public DataColumn GuidColumn
            {
                get { return this.Columns["Guid"]; }
            }

            public DataColumn RoleColumn
            {
                get { return this.Columns["Role"]; }
            }

            public DataColumn EmploymentStatusColumn
            {
                get { return this.Columns["EmploymentStatus"]; }
            }

            public DataColumn NormalHoursColumn
            {
                get { return this.Columns["NormalHours"]; }
            }

            public DataColumn OvertimeHoursColumn
            {
                get { return this.Columns["OvertimeHours"]; }
            }

            public DataColumn AdditionalHoursColumn
            {
                get { return this.Columns["AdditionalHours"]; }
            }

            public DataColumn VocationDaysColumn
            {
                get { return this.Columns["VocationDays"]; }
            }

            public DataColumn VocationDaysPaidColumn
            {
                get { return this.Columns["VocationDaysPaid"]; }
            }

            public DataColumn SickDaysColumn
            {
                get { return this.Columns["SickDays"]; }
            }

            public DataColumn SickDaysPaidColumn
            {
                get { return this.Columns["SickDaysPaid"]; }
            }

            public DataColumn PersonalDaysColumn
            {
                get { return this.Columns["PersonalDays"]; }
            }

            public DataColumn PersonalDaysPaidColumn
            {
                get { return this.Columns["PersonalDaysPaid"]; }
            }

            public DataColumn ScheduledHoursColumn
            {
                get { return this.Columns["ScheduledHours"]; }
            }

            public DataColumn RegularRateColumn
            {
                get { return this.Columns["RegularRate"]; }
            }

            public DataColumn OvertimeRateColumn
            {
                get { return this.Columns["OvertimeRate"]; }
            }

            public DataColumn default_store_idColumn
            {
                get { return this.Columns["default_store_id"]; }
            }

            public DataColumn AvailableStoresColumn
            {
                get { return this.Columns["AvailableStores"]; }
            }

            public DataColumn home_Store_IDColumn
            {
                get { return this.Columns["home_Store_ID"]; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.Columns["Active"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public Sys_usersRow this[int index]
            {
                get { return (Sys_usersRow)this.Rows[index]; }
            }

            public void AddSys_usersRow(Sys_usersRow row)
            {
                this.Rows.Add(row);
            }

            public Sys_usersRow AddSys_usersRow(string username, string fullname, int Id, string Guid, string Role, int EmploymentStatus, int NormalHours, int OvertimeHours, int AdditionalHours, int VocationDays, int VocationDaysPaid, int SickDays, int SickDaysPaid, int PersonalDays, int PersonalDaysPaid, int ScheduledHours, decimal RegularRate, decimal OvertimeRate, int default_store_id, string AvailableStores, int home_Store_ID, bool Active)
            {
                Sys_usersRow row = this.NewSys_usersRow();
                row.ItemArray = new object[] { username, fullname, Id, Guid, Role, EmploymentStatus, NormalHours, OvertimeHours, AdditionalHours, VocationDays, VocationDaysPaid, SickDays, SickDaysPaid, PersonalDays, PersonalDaysPaid, ScheduledHours, RegularRate, OvertimeRate, default_store_id, AvailableStores, home_Store_ID, Active };
                this.Rows.Add(row);
                return row;
            }

            public Sys_usersRow NewSys_usersRow()
            {
                return (Sys_usersRow)this.NewRow();
            }

            public void RemoveSys_usersRow(Sys_usersRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new Sys_usersDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Sys_usersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Sys_usersRow);
            }
        }

        /// <summary>One row of the Sys_users table.</summary>
        public partial class Sys_usersRow : DataRow
        {
            internal Sys_usersRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string username
            {
                get
                {
                    object value = this["username"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'username' in table 'Sys_users' is DBNull.", null);
                    return (string)value;
                }
                set { this["username"] = value; }
            }

            public bool IsusernameNull()
            {
                return this.IsNull("username");
            }

            public void SetusernameNull()
            {
                this["username"] = DBNull.Value;
            }

            public string fullname
            {
                get
                {
                    object value = this["fullname"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'fullname' in table 'Sys_users' is DBNull.", null);
                    return (string)value;
                }
                set { this["fullname"] = value; }
            }

            public bool IsfullnameNull()
            {
                return this.IsNull("fullname");
            }

            public void SetfullnameNull()
            {
                this["fullname"] = DBNull.Value;
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["Id"] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull("Id");
            }

            public void SetIdNull()
            {
                this["Id"] = DBNull.Value;
            }

            public string Guid
            {
                get
                {
                    object value = this["Guid"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Guid' in table 'Sys_users' is DBNull.", null);
                    return (string)value;
                }
                set { this["Guid"] = value; }
            }

            public bool IsGuidNull()
            {
                return this.IsNull("Guid");
            }

            public void SetGuidNull()
            {
                this["Guid"] = DBNull.Value;
            }

            public string Role
            {
                get
                {
                    object value = this["Role"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Role' in table 'Sys_users' is DBNull.", null);
                    return (string)value;
                }
                set { this["Role"] = value; }
            }

            public bool IsRoleNull()
            {
                return this.IsNull("Role");
            }

            public void SetRoleNull()
            {
                this["Role"] = DBNull.Value;
            }

            public int EmploymentStatus
            {
                get
                {
                    object value = this["EmploymentStatus"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EmploymentStatus' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["EmploymentStatus"] = value; }
            }

            public bool IsEmploymentStatusNull()
            {
                return this.IsNull("EmploymentStatus");
            }

            public void SetEmploymentStatusNull()
            {
                this["EmploymentStatus"] = DBNull.Value;
            }

            public int NormalHours
            {
                get
                {
                    object value = this["NormalHours"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'NormalHours' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["NormalHours"] = value; }
            }

            public bool IsNormalHoursNull()
            {
                return this.IsNull("NormalHours");
            }

            public void SetNormalHoursNull()
            {
                this["NormalHours"] = DBNull.Value;
            }

            public int OvertimeHours
            {
                get
                {
                    object value = this["OvertimeHours"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'OvertimeHours' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["OvertimeHours"] = value; }
            }

            public bool IsOvertimeHoursNull()
            {
                return this.IsNull("OvertimeHours");
            }

            public void SetOvertimeHoursNull()
            {
                this["OvertimeHours"] = DBNull.Value;
            }

            public int AdditionalHours
            {
                get
                {
                    object value = this["AdditionalHours"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'AdditionalHours' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["AdditionalHours"] = value; }
            }

            public bool IsAdditionalHoursNull()
            {
                return this.IsNull("AdditionalHours");
            }

            public void SetAdditionalHoursNull()
            {
                this["AdditionalHours"] = DBNull.Value;
            }

            public int VocationDays
            {
                get
                {
                    object value = this["VocationDays"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'VocationDays' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["VocationDays"] = value; }
            }

            public bool IsVocationDaysNull()
            {
                return this.IsNull("VocationDays");
            }

            public void SetVocationDaysNull()
            {
                this["VocationDays"] = DBNull.Value;
            }

            public int VocationDaysPaid
            {
                get
                {
                    object value = this["VocationDaysPaid"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'VocationDaysPaid' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["VocationDaysPaid"] = value; }
            }

            public bool IsVocationDaysPaidNull()
            {
                return this.IsNull("VocationDaysPaid");
            }

            public void SetVocationDaysPaidNull()
            {
                this["VocationDaysPaid"] = DBNull.Value;
            }

            public int SickDays
            {
                get
                {
                    object value = this["SickDays"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'SickDays' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["SickDays"] = value; }
            }

            public bool IsSickDaysNull()
            {
                return this.IsNull("SickDays");
            }

            public void SetSickDaysNull()
            {
                this["SickDays"] = DBNull.Value;
            }

            public int SickDaysPaid
            {
                get
                {
                    object value = this["SickDaysPaid"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'SickDaysPaid' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["SickDaysPaid"] = value; }
            }

            public bool IsSickDaysPaidNull()
            {
                return this.IsNull("SickDaysPaid");
            }

            public void SetSickDaysPaidNull()
            {
                this["SickDaysPaid"] = DBNull.Value;
            }

            public int PersonalDays
            {
                get
                {
                    object value = this["PersonalDays"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'PersonalDays' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["PersonalDays"] = value; }
            }

            public bool IsPersonalDaysNull()
            {
                return this.IsNull("PersonalDays");
            }

            public void SetPersonalDaysNull()
            {
                this["PersonalDays"] = DBNull.Value;
            }

            public int PersonalDaysPaid
            {
                get
                {
                    object value = this["PersonalDaysPaid"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'PersonalDaysPaid' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["PersonalDaysPaid"] = value; }
            }

            public bool IsPersonalDaysPaidNull()
            {
                return this.IsNull("PersonalDaysPaid");
            }

            public void SetPersonalDaysPaidNull()
            {
                this["PersonalDaysPaid"] = DBNull.Value;
            }

            public int ScheduledHours
            {
                get
                {
                    object value = this["ScheduledHours"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ScheduledHours' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["ScheduledHours"] = value; }
            }

            public bool IsScheduledHoursNull()
            {
                return this.IsNull("ScheduledHours");
            }

            public void SetScheduledHoursNull()
            {
                this["ScheduledHours"] = DBNull.Value;
            }

            public decimal RegularRate
            {
                get
                {
                    object value = this["RegularRate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'RegularRate' in table 'Sys_users' is DBNull.", null);
                    return (decimal)value;
                }
                set { this["RegularRate"] = value; }
            }

            public bool IsRegularRateNull()
            {
                return this.IsNull("RegularRate");
            }

            public void SetRegularRateNull()
            {
                this["RegularRate"] = DBNull.Value;
            }

            public decimal OvertimeRate
            {
                get
                {
                    object value = this["OvertimeRate"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'OvertimeRate' in table 'Sys_users' is DBNull.", null);
                    return (decimal)value;
                }
                set { this["OvertimeRate"] = value; }
            }

            public bool IsOvertimeRateNull()
            {
                return this.IsNull("OvertimeRate");
            }

            public void SetOvertimeRateNull()
            {
                this["OvertimeRate"] = DBNull.Value;
            }

            public int default_store_id
            {
                get
                {
                    object value = this["default_store_id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'default_store_id' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["default_store_id"] = value; }
            }

            public bool Isdefault_store_idNull()
            {
                return this.IsNull("default_store_id");
            }

            public void Setdefault_store_idNull()
            {
                this["default_store_id"] = DBNull.Value;
            }

            public string AvailableStores
            {
                get
                {
                    object value = this["AvailableStores"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'AvailableStores' in table 'Sys_users' is DBNull.", null);
                    return (string)value;
                }
                set { this["AvailableStores"] = value; }
            }

            public bool IsAvailableStoresNull()
            {
                return this.IsNull("AvailableStores");
            }

            public void SetAvailableStoresNull()
            {
                this["AvailableStores"] = DBNull.Value;
            }

            public int home_Store_ID
            {
                get
                {
                    object value = this["home_Store_ID"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'home_Store_ID' in table 'Sys_users' is DBNull.", null);
                    return (int)value;
                }
                set { this["home_Store_ID"] = value; }
            }

            public bool Ishome_Store_IDNull()
            {
                return this.IsNull("home_Store_ID");
            }

            public void Sethome_Store_IDNull()
            {
                this["home_Store_ID"] = DBNull.Value;
            }

            public bool Active
            {
                get
                {
                    object value = this["Active"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Active' in table 'Sys_users' is DBNull.", null);
                    return (bool)value;
                }
                set { this["Active"] = value; }
            }

            public bool IsActiveNull()
            {
                return this.IsNull("Active");
            }

            public void SetActiveNull()
            {
                this["Active"] = DBNull.Value;
            }
        }

        /// <summary>The Store table.</summary>
        [Serializable]
        public partial class StoreDataTable : TypedTableBase<StoreRow>
        {
            public StoreDataTable()
            {
                this.TableName = "Store";
                this.Columns.Add(new DataColumn("Id", typeof(int)));
                this.Columns.Add(new DataColumn("Guid", typeof(string)));
                this.Columns.Add(new DataColumn("LocationTypeId", typeof(int)));
                this.Columns.Add(new DataColumn("DisplayName", typeof(string)));
                this.Columns.Add(new DataColumn("LocationName", typeof(string)));
                this.Columns.Add(new DataColumn("Active", typeof(bool)));
                this.Columns.Add(new DataColumn("ParentId", typeof(int)));
            }

            protected StoreDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public DataColumn GuidColumn
            {
                get { return this.Columns["Guid"]; }
            }

            public DataColumn LocationTypeIdColumn
            {
                get { return this.Columns["LocationTypeId"]; }
            }

            public DataColumn DisplayNameColumn
            {
                get { return this.Columns["DisplayName"]; }
            }

            public DataColumn LocationNameColumn
            {
                get { return this.Columns["LocationName"]; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.Columns["Active"]; }
            }

            public DataColumn ParentIdColumn
            {
                get { return this.Columns["ParentId"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StoreRow this[int index]
            {
                get { return (StoreRow)this.Rows[index]; }
            }

            public void AddStoreRow(StoreRow row)
            {
                this.Rows.Add(row);
            }

            public StoreRow AddStoreRow(int Id, string Guid, int LocationTypeId, string DisplayName, string LocationName, bool Active, int ParentId)
            {
                StoreRow row = this.NewStoreRow();
                row.ItemArray = new object[] { Id, Guid, LocationTypeId, DisplayName, LocationName, Active, ParentId };
                this.Rows.Add(row);
                return row;
            }

            public StoreRow NewStoreRow()
            {
                return (StoreRow)this.NewRow();
            }

            public void RemoveStoreRow(StoreRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new StoreDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StoreRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StoreRow);
            }
        }

        /// <summary>One row of the Store table.</summary>
        public partial class StoreRow : DataRow
        {
            internal StoreRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'Store' is DBNull.", null);
                    return (int)value;
                }
                set { this["Id"] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull("Id");
            }

            public void SetIdNull()
            {
                this["Id"] = DBNull.Value;
            }

            public string Guid
            {
                get
                {
                    object value = this["Guid"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Guid' in table 'Store' is DBNull.", null);
                    return (string)value;
                }
                set { this["Guid"] = value; }
            }

            public bool IsGuidNull()
            {
                return this.IsNull("Guid");
            }

            public void SetGuidNull()
            {
                this["Guid"] = DBNull.Value;
            }

            public int LocationTypeId
            {
                get
                {
                    object value = this["LocationTypeId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'LocationTypeId' in table 'Store' is DBNull.", null);
                    return (int)value;
                }
                set { this["LocationTypeId"] = value; }
            }

            public bool IsLocationTypeIdNull()
            {
                return this.IsNull("LocationTypeId");
            }

            public void SetLocationTypeIdNull()
            {
                this["LocationTypeId"] = DBNull.Value;
            }

            public string DisplayName
            {
                get
                {
                    object value = this["DisplayName"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'DisplayName' in table 'Store' is DBNull.", null);
                    return (string)value;
                }
                set { this["DisplayName"] = value; }
            }

            public bool IsDisplayNameNull()
            {
                return this.IsNull("DisplayName");
            }

            public void SetDisplayNameNull()
            {
                this["DisplayName"] = DBNull.Value;
            }

            public string LocationName
            {
                get
                {
                    object value = this["LocationName"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'LocationName' in table 'Store' is DBNull.", null);
                    return (string)value;
                }
                set { this["LocationName"] = value; }
            }

            public bool IsLocationNameNull()
            {
                return this.IsNull("LocationName");
            }

            public void SetLocationNameNull()
            {
                this["LocationName"] = DBNull.Value;
            }

            public bool Active
            {
                get
                {
                    object value = this["Active"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Active' in table 'Store' is DBNull.", null);
                    return (bool)value;
                }
                set { this["Active"] = value; }
            }

            public bool IsActiveNull()
            {
                return this.IsNull("Active");
            }

            public void SetActiveNull()
            {
                this["Active"] = DBNull.Value;
            }

            public int ParentId
            {
                get
                {
                    object value = this["ParentId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ParentId' in table 'Store' is DBNull.", null);
                    return (int)value;
                }
                set { this["ParentId"] = value; }
            }

            public bool IsParentIdNull()
            {
                return this.IsNull("ParentId");
            }

            public void SetParentIdNull()
            {
                this["ParentId"] = DBNull.Value;
            }
        }

        /// <summary>The Conflict table.</summary>
        [Serializable]
        public partial class ConflictDataTable : TypedTableBase<ConflictRow>
        {
            public ConflictDataTable()
            {
                this.TableName = "Conflict";
                this.Columns.Add(new DataColumn("Id", typeof(int)));
                this.Columns.Add(new DataColumn("ConflictType", typeof(int)));
                this.Columns.Add(new DataColumn("ConflictSubType", typeof(int)));
                this.Columns.Add(new DataColumn("ConflictEventType", typeof(int)));
                this.Columns.Add(new DataColumn("EventStoreId", typeof(int)));
            }

            protected ConflictDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DataColumn IdColumn
            {
                get { return this.Columns["Id"]; }
            }

            public DataColumn ConflictTypeColumn
            {
                get { return this.Columns["ConflictType"]; }
            }

            public DataColumn ConflictSubTypeColumn
            {
                get { return this.Columns["ConflictSubType"]; }
            }

            public DataColumn ConflictEventTypeColumn
            {
                get { return this.Columns["ConflictEventType"]; }
            }

            public DataColumn EventStoreIdColumn
            {
                get { return this.Columns["EventStoreId"]; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ConflictRow this[int index]
            {
                get { return (ConflictRow)this.Rows[index]; }
            }

            public void AddConflictRow(ConflictRow row)
            {
                this.Rows.Add(row);
            }

            public ConflictRow AddConflictRow(int Id, int ConflictType, int ConflictSubType, int ConflictEventType, int EventStoreId)
            {
                ConflictRow row = this.NewConflictRow();
                row.ItemArray = new object[] { Id, ConflictType, ConflictSubType, ConflictEventType, EventStoreId };
                this.Rows.Add(row);
                return row;
            }

            public ConflictRow NewConflictRow()
            {
                return (ConflictRow)this.NewRow();
            }

            public void RemoveConflictRow(ConflictRow row)
            {
                this.Rows.Remove(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ConflictDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConflictRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ConflictRow);
            }
        }

        /// <summary>One row of the Conflict table.</summary>
        public partial class ConflictRow : DataRow
        {
            internal ConflictRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int Id
            {
                get
                {
                    object value = this["Id"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'Id' in table 'Conflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["Id"] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull("Id");
            }

            public void SetIdNull()
            {
                this["Id"] = DBNull.Value;
            }

            public int ConflictType
            {
                get
                {
                    object value = this["ConflictType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ConflictType' in table 'Conflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["ConflictType"] = value; }
            }

            public bool IsConflictTypeNull()
            {
                return this.IsNull("ConflictType");
            }

            public void SetConflictTypeNull()
            {
                this["ConflictType"] = DBNull.Value;
            }

            public int ConflictSubType
            {
                get
                {
                    object value = this["ConflictSubType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ConflictSubType' in table 'Conflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["ConflictSubType"] = value; }
            }

            public bool IsConflictSubTypeNull()
            {
                return this.IsNull("ConflictSubType");
            }

            public void SetConflictSubTypeNull()
            {
                this["ConflictSubType"] = DBNull.Value;
            }

            public int ConflictEventType
            {
                get
                {
                    object value = this["ConflictEventType"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'ConflictEventType' in table 'Conflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["ConflictEventType"] = value; }
            }

            public bool IsConflictEventTypeNull()
            {
                return this.IsNull("ConflictEventType");
            }

            public void SetConflictEventTypeNull()
            {
                this["ConflictEventType"] = DBNull.Value;
            }

            public int EventStoreId
            {
                get
                {
                    object value = this["EventStoreId"];
                    if (value == DBNull.Value)
                        throw new StrongTypingException("The value for column 'EventStoreId' in table 'Conflict' is DBNull.", null);
                    return (int)value;
                }
                set { this["EventStoreId"] = value; }
            }

            public bool IsEventStoreIdNull()
            {
                return this.IsNull("EventStoreId");
            }

            public void SetEventStoreIdNull()
            {
                this["EventStoreId"] = DBNull.Value;
            }
        }
    }
}
