using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The price and discount profiles as the profile managers list them (the commission profile manager reads the same list): one ProfileList row a profile.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileListSchema")]
    public partial class ProfileListSchema : DataSet
    {
        private ProfileListDataTable tableProfileList;

        public ProfileListSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileListSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["ProfileList"] != null)
                {
                    base.Tables.Add(new ProfileListDataTable(ds.Tables["ProfileList"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProfileListDataTable ProfileList
        {
            get { return this.tableProfileList; }
        }

        public override DataSet Clone()
        {
            ProfileListSchema cln = (ProfileListSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            this.ReadXml(reader);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableProfileList = (ProfileListDataTable)base.Tables["ProfileList"];
            if (initTable && this.tableProfileList != null)
            {
                this.tableProfileList.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileListSchema";
            this.Namespace = "http://tempuri.org/ProfileListSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProfileList = new ProfileListDataTable();
            base.Tables.Add(this.tableProfileList);
        }

        /// <summary>The ProfileList table.</summary>
        [Serializable]
        public partial class ProfileListDataTable : TypedTableBase<ProfileListRow>
        {
            private DataColumn columnId;
            private DataColumn columnManagerType;
            private DataColumn columnCode;
            private DataColumn columnProfileName;
            private DataColumn columnProfileType;
            private DataColumn columnPlanDiscountType;
            private DataColumn columnPriceListType;
            private DataColumn columnActive;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedByID;
            private DataColumn columnCreatedByName;
            private DataColumn columnCreatedUser;
            private DataColumn columnParentProfileID;

            public ProfileListDataTable()
            {
                this.TableName = "ProfileList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProfileListDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected ProfileListDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn IdColumn
            {
                get { return this.columnId; }
            }

            public DataColumn ManagerTypeColumn
            {
                get { return this.columnManagerType; }
            }

            public DataColumn CodeColumn
            {
                get { return this.columnCode; }
            }

            public DataColumn ProfileNameColumn
            {
                get { return this.columnProfileName; }
            }

            public DataColumn ProfileTypeColumn
            {
                get { return this.columnProfileType; }
            }

            public DataColumn PlanDiscountTypeColumn
            {
                get { return this.columnPlanDiscountType; }
            }

            public DataColumn PriceListTypeColumn
            {
                get { return this.columnPriceListType; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.columnActive; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return this.columnCreatedTS; }
            }

            public DataColumn CreatedByIDColumn
            {
                get { return this.columnCreatedByID; }
            }

            public DataColumn CreatedByNameColumn
            {
                get { return this.columnCreatedByName; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return this.columnCreatedUser; }
            }

            public DataColumn ParentProfileIDColumn
            {
                get { return this.columnParentProfileID; }
            }

            public ProfileListRow this[int index]
            {
                get { return (ProfileListRow)this.Rows[index]; }
            }

            public void AddProfileListRow(ProfileListRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileListRow AddProfileListRow(int Id, int ManagerType, string Code, string ProfileName, int ProfileType, int PlanDiscountType, int PriceListType, int Active, string CreatedTS, int CreatedByID, string CreatedByName, string CreatedUser, int ParentProfileID)
            {
                ProfileListRow row = (ProfileListRow)this.NewRow();
                row.ItemArray = new object[] { Id, ManagerType, Code, ProfileName, ProfileType, PlanDiscountType, PriceListType, Active, CreatedTS, CreatedByID, CreatedByName, CreatedUser, ParentProfileID };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProfileListRow(ProfileListRow row)
            {
                this.Rows.Remove(row);
            }

            public ProfileListRow NewProfileListRow()
            {
                return (ProfileListRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProfileListDataTable cln = (ProfileListDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileListDataTable();
            }

            internal void InitVars()
            {
                this.columnId = base.Columns["Id"];
                this.columnManagerType = base.Columns["ManagerType"];
                this.columnCode = base.Columns["Code"];
                this.columnProfileName = base.Columns["ProfileName"];
                this.columnProfileType = base.Columns["ProfileType"];
                this.columnPlanDiscountType = base.Columns["PlanDiscountType"];
                this.columnPriceListType = base.Columns["PriceListType"];
                this.columnActive = base.Columns["Active"];
                this.columnCreatedTS = base.Columns["CreatedTS"];
                this.columnCreatedByID = base.Columns["CreatedByID"];
                this.columnCreatedByName = base.Columns["CreatedByName"];
                this.columnCreatedUser = base.Columns["CreatedUser"];
                this.columnParentProfileID = base.Columns["ParentProfileID"];
            }

            private void InitClass()
            {
                this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnManagerType = new DataColumn("ManagerType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnManagerType);
                this.columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCode);
                this.columnProfileName = new DataColumn("ProfileName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProfileName);
                this.columnProfileType = new DataColumn("ProfileType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileType);
                this.columnPlanDiscountType = new DataColumn("PlanDiscountType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPlanDiscountType);
                this.columnPriceListType = new DataColumn("PriceListType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPriceListType);
                this.columnActive = new DataColumn("Active", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedTS);
                this.columnCreatedByID = new DataColumn("CreatedByID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByID);
                this.columnCreatedByName = new DataColumn("CreatedByName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedUser);
                this.columnParentProfileID = new DataColumn("ParentProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentProfileID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileListRow);
            }
        }

        /// <summary>A row of the ProfileList table.</summary>
        public partial class ProfileListRow : DataRow
        {
            private readonly ProfileListDataTable tableProfileList;

            internal ProfileListRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileList = (ProfileListDataTable)this.Table;
            }

            public int Id
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.IdColumn))
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.IdColumn];
                }
                set { this[this.tableProfileList.IdColumn] = value; }
            }

            public int ManagerType
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.ManagerTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'ManagerType' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.ManagerTypeColumn];
                }
                set { this[this.tableProfileList.ManagerTypeColumn] = value; }
            }

            public string Code
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.CodeColumn))
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'ProfileList' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileList.CodeColumn];
                }
                set { this[this.tableProfileList.CodeColumn] = value; }
            }

            public string ProfileName
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.ProfileNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileName' in table 'ProfileList' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileList.ProfileNameColumn];
                }
                set { this[this.tableProfileList.ProfileNameColumn] = value; }
            }

            public int ProfileType
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.ProfileTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileType' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.ProfileTypeColumn];
                }
                set { this[this.tableProfileList.ProfileTypeColumn] = value; }
            }

            public int PlanDiscountType
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.PlanDiscountTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'PlanDiscountType' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.PlanDiscountTypeColumn];
                }
                set { this[this.tableProfileList.PlanDiscountTypeColumn] = value; }
            }

            public int PriceListType
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.PriceListTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'PriceListType' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.PriceListTypeColumn];
                }
                set { this[this.tableProfileList.PriceListTypeColumn] = value; }
            }

            public int Active
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.ActiveColumn))
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.ActiveColumn];
                }
                set { this[this.tableProfileList.ActiveColumn] = value; }
            }

            public string CreatedTS
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.CreatedTSColumn))
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'ProfileList' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileList.CreatedTSColumn];
                }
                set { this[this.tableProfileList.CreatedTSColumn] = value; }
            }

            public int CreatedByID
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.CreatedByIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'CreatedByID' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.CreatedByIDColumn];
                }
                set { this[this.tableProfileList.CreatedByIDColumn] = value; }
            }

            public string CreatedByName
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.CreatedByNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'CreatedByName' in table 'ProfileList' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileList.CreatedByNameColumn];
                }
                set { this[this.tableProfileList.CreatedByNameColumn] = value; }
            }

            public string CreatedUser
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.CreatedUserColumn))
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'ProfileList' is DBNull.", null);
                    }
                    return (string)this[this.tableProfileList.CreatedUserColumn];
                }
                set { this[this.tableProfileList.CreatedUserColumn] = value; }
            }

            public int ParentProfileID
            {
                get
                {
                    if (this.IsNull(this.tableProfileList.ParentProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ParentProfileID' in table 'ProfileList' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileList.ParentProfileIDColumn];
                }
                set { this[this.tableProfileList.ParentProfileIDColumn] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull(this.tableProfileList.IdColumn);
            }

            public void SetIdNull()
            {
                this[this.tableProfileList.IdColumn] = Convert.DBNull;
            }

            public bool IsManagerTypeNull()
            {
                return this.IsNull(this.tableProfileList.ManagerTypeColumn);
            }

            public void SetManagerTypeNull()
            {
                this[this.tableProfileList.ManagerTypeColumn] = Convert.DBNull;
            }

            public bool IsCodeNull()
            {
                return this.IsNull(this.tableProfileList.CodeColumn);
            }

            public void SetCodeNull()
            {
                this[this.tableProfileList.CodeColumn] = Convert.DBNull;
            }

            public bool IsProfileNameNull()
            {
                return this.IsNull(this.tableProfileList.ProfileNameColumn);
            }

            public void SetProfileNameNull()
            {
                this[this.tableProfileList.ProfileNameColumn] = Convert.DBNull;
            }

            public bool IsProfileTypeNull()
            {
                return this.IsNull(this.tableProfileList.ProfileTypeColumn);
            }

            public void SetProfileTypeNull()
            {
                this[this.tableProfileList.ProfileTypeColumn] = Convert.DBNull;
            }

            public bool IsPlanDiscountTypeNull()
            {
                return this.IsNull(this.tableProfileList.PlanDiscountTypeColumn);
            }

            public void SetPlanDiscountTypeNull()
            {
                this[this.tableProfileList.PlanDiscountTypeColumn] = Convert.DBNull;
            }

            public bool IsPriceListTypeNull()
            {
                return this.IsNull(this.tableProfileList.PriceListTypeColumn);
            }

            public void SetPriceListTypeNull()
            {
                this[this.tableProfileList.PriceListTypeColumn] = Convert.DBNull;
            }

            public bool IsActiveNull()
            {
                return this.IsNull(this.tableProfileList.ActiveColumn);
            }

            public void SetActiveNull()
            {
                this[this.tableProfileList.ActiveColumn] = Convert.DBNull;
            }

            public bool IsCreatedTSNull()
            {
                return this.IsNull(this.tableProfileList.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[this.tableProfileList.CreatedTSColumn] = Convert.DBNull;
            }

            public bool IsCreatedByIDNull()
            {
                return this.IsNull(this.tableProfileList.CreatedByIDColumn);
            }

            public void SetCreatedByIDNull()
            {
                this[this.tableProfileList.CreatedByIDColumn] = Convert.DBNull;
            }

            public bool IsCreatedByNameNull()
            {
                return this.IsNull(this.tableProfileList.CreatedByNameColumn);
            }

            public void SetCreatedByNameNull()
            {
                this[this.tableProfileList.CreatedByNameColumn] = Convert.DBNull;
            }

            public bool IsCreatedUserNull()
            {
                return this.IsNull(this.tableProfileList.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[this.tableProfileList.CreatedUserColumn] = Convert.DBNull;
            }

            public bool IsParentProfileIDNull()
            {
                return this.IsNull(this.tableProfileList.ParentProfileIDColumn);
            }

            public void SetParentProfileIDNull()
            {
                this[this.tableProfileList.ParentProfileIDColumn] = Convert.DBNull;
            }
        }
    }
}
