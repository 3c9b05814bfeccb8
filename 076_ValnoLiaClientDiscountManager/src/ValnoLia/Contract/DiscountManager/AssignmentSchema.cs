using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The discount profile assignments of employees in stores, with the total count of matches the server found.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("AssignmentSchema")]
    public partial class AssignmentSchema : DataSet
    {
        private AssignmentDataTable tableAssignment;
        private AssignmentCountDataTable tableAssignmentCount;

        public AssignmentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected AssignmentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Assignment"] != null)
                {
                    base.Tables.Add(new AssignmentDataTable(ds.Tables["Assignment"]));
                }
                if (ds.Tables["AssignmentCount"] != null)
                {
                    base.Tables.Add(new AssignmentCountDataTable(ds.Tables["AssignmentCount"]));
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
        public AssignmentDataTable Assignment
        {
            get { return this.tableAssignment; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AssignmentCountDataTable AssignmentCount
        {
            get { return this.tableAssignmentCount; }
        }

        public override DataSet Clone()
        {
            AssignmentSchema cln = (AssignmentSchema)base.Clone();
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
            this.tableAssignment = (AssignmentDataTable)base.Tables["Assignment"];
            if (initTable && this.tableAssignment != null)
            {
                this.tableAssignment.InitVars();
            }
            this.tableAssignmentCount = (AssignmentCountDataTable)base.Tables["AssignmentCount"];
            if (initTable && this.tableAssignmentCount != null)
            {
                this.tableAssignmentCount.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "AssignmentSchema";
            this.Namespace = "http://tempuri.org/AssignmentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableAssignment = new AssignmentDataTable();
            base.Tables.Add(this.tableAssignment);
            this.tableAssignmentCount = new AssignmentCountDataTable();
            base.Tables.Add(this.tableAssignmentCount);
        }

        /// <summary>The Assignment table.</summary>
        [Serializable]
        public partial class AssignmentDataTable : TypedTableBase<AssignmentRow>
        {
            private DataColumn columnDistrictID;
            private DataColumn columnDistrict;
            private DataColumn columnStoreID;
            private DataColumn columnStore;
            private DataColumn columnEmployeeID;
            private DataColumn columnEmployee;
            private DataColumn columnIsHomeStore;
            private DataColumn columnProfileID;
            private DataColumn columnProfileCode;
            private DataColumn columnProfileName;
            private DataColumn columnRestored;
            private DataColumn columnSelect;

            public AssignmentDataTable()
            {
                this.TableName = "Assignment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AssignmentDataTable(DataTable table)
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

            protected AssignmentDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn DistrictIDColumn
            {
                get { return this.columnDistrictID; }
            }

            public DataColumn DistrictColumn
            {
                get { return this.columnDistrict; }
            }

            public DataColumn StoreIDColumn
            {
                get { return this.columnStoreID; }
            }

            public DataColumn StoreColumn
            {
                get { return this.columnStore; }
            }

            public DataColumn EmployeeIDColumn
            {
                get { return this.columnEmployeeID; }
            }

            public DataColumn EmployeeColumn
            {
                get { return this.columnEmployee; }
            }

            public DataColumn IsHomeStoreColumn
            {
                get { return this.columnIsHomeStore; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn ProfileCodeColumn
            {
                get { return this.columnProfileCode; }
            }

            public DataColumn ProfileNameColumn
            {
                get { return this.columnProfileName; }
            }

            public DataColumn RestoredColumn
            {
                get { return this.columnRestored; }
            }

            public DataColumn SelectColumn
            {
                get { return this.columnSelect; }
            }

            public AssignmentRow this[int index]
            {
                get { return (AssignmentRow)this.Rows[index]; }
            }

            public void AddAssignmentRow(AssignmentRow row)
            {
                this.Rows.Add(row);
            }

            public AssignmentRow AddAssignmentRow(int DistrictID, string District, int StoreID, string Store, int EmployeeID, string Employee, bool IsHomeStore, int ProfileID, string ProfileCode, string ProfileName, int Restored, bool Select)
            {
                AssignmentRow row = (AssignmentRow)this.NewRow();
                row.ItemArray = new object[] { DistrictID, District, StoreID, Store, EmployeeID, Employee, IsHomeStore, ProfileID, ProfileCode, ProfileName, Restored, Select };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveAssignmentRow(AssignmentRow row)
            {
                this.Rows.Remove(row);
            }

            public AssignmentRow NewAssignmentRow()
            {
                return (AssignmentRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                AssignmentDataTable cln = (AssignmentDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AssignmentDataTable();
            }

            internal void InitVars()
            {
                this.columnDistrictID = base.Columns["DistrictID"];
                this.columnDistrict = base.Columns["District"];
                this.columnStoreID = base.Columns["StoreID"];
                this.columnStore = base.Columns["Store"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnEmployee = base.Columns["Employee"];
                this.columnIsHomeStore = base.Columns["IsHomeStore"];
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnProfileCode = base.Columns["ProfileCode"];
                this.columnProfileName = base.Columns["ProfileName"];
                this.columnRestored = base.Columns["Restored"];
                this.columnSelect = base.Columns["Select"];
            }

            private void InitClass()
            {
                this.columnDistrictID = new DataColumn("DistrictID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDistrictID);
                this.columnDistrict = new DataColumn("District", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDistrict);
                this.columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreID);
                this.columnStore = new DataColumn("Store", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStore);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnEmployee = new DataColumn("Employee", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmployee);
                this.columnIsHomeStore = new DataColumn("IsHomeStore", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsHomeStore);
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnProfileCode = new DataColumn("ProfileCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProfileCode);
                this.columnProfileName = new DataColumn("ProfileName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProfileName);
                this.columnRestored = new DataColumn("Restored", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRestored);
                this.columnSelect = new DataColumn("Select", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSelect);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssignmentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssignmentRow);
            }
        }

        /// <summary>A row of the Assignment table.</summary>
        public partial class AssignmentRow : DataRow
        {
            private readonly AssignmentDataTable tableAssignment;

            internal AssignmentRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAssignment = (AssignmentDataTable)this.Table;
            }

            public int DistrictID
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.DistrictIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'DistrictID' in table 'Assignment' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignment.DistrictIDColumn];
                }
                set { this[this.tableAssignment.DistrictIDColumn] = value; }
            }

            public string District
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.DistrictColumn))
                    {
                        throw new StrongTypingException("The value for column 'District' in table 'Assignment' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignment.DistrictColumn];
                }
                set { this[this.tableAssignment.DistrictColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.StoreIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'Assignment' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignment.StoreIDColumn];
                }
                set { this[this.tableAssignment.StoreIDColumn] = value; }
            }

            public string Store
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.StoreColumn))
                    {
                        throw new StrongTypingException("The value for column 'Store' in table 'Assignment' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignment.StoreColumn];
                }
                set { this[this.tableAssignment.StoreColumn] = value; }
            }

            public int EmployeeID
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.EmployeeIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'EmployeeID' in table 'Assignment' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignment.EmployeeIDColumn];
                }
                set { this[this.tableAssignment.EmployeeIDColumn] = value; }
            }

            public string Employee
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.EmployeeColumn))
                    {
                        throw new StrongTypingException("The value for column 'Employee' in table 'Assignment' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignment.EmployeeColumn];
                }
                set { this[this.tableAssignment.EmployeeColumn] = value; }
            }

            public bool IsHomeStore
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.IsHomeStoreColumn))
                    {
                        throw new StrongTypingException("The value for column 'IsHomeStore' in table 'Assignment' is DBNull.", null);
                    }
                    return (bool)this[this.tableAssignment.IsHomeStoreColumn];
                }
                set { this[this.tableAssignment.IsHomeStoreColumn] = value; }
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'Assignment' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignment.ProfileIDColumn];
                }
                set { this[this.tableAssignment.ProfileIDColumn] = value; }
            }

            public string ProfileCode
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.ProfileCodeColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileCode' in table 'Assignment' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignment.ProfileCodeColumn];
                }
                set { this[this.tableAssignment.ProfileCodeColumn] = value; }
            }

            public string ProfileName
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.ProfileNameColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileName' in table 'Assignment' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignment.ProfileNameColumn];
                }
                set { this[this.tableAssignment.ProfileNameColumn] = value; }
            }

            public int Restored
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.RestoredColumn))
                    {
                        throw new StrongTypingException("The value for column 'Restored' in table 'Assignment' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignment.RestoredColumn];
                }
                set { this[this.tableAssignment.RestoredColumn] = value; }
            }

            public bool Select
            {
                get
                {
                    if (this.IsNull(this.tableAssignment.SelectColumn))
                    {
                        throw new StrongTypingException("The value for column 'Select' in table 'Assignment' is DBNull.", null);
                    }
                    return (bool)this[this.tableAssignment.SelectColumn];
                }
                set { this[this.tableAssignment.SelectColumn] = value; }
            }

            public bool IsDistrictIDNull()
            {
                return this.IsNull(this.tableAssignment.DistrictIDColumn);
            }

            public void SetDistrictIDNull()
            {
                this[this.tableAssignment.DistrictIDColumn] = Convert.DBNull;
            }

            public bool IsDistrictNull()
            {
                return this.IsNull(this.tableAssignment.DistrictColumn);
            }

            public void SetDistrictNull()
            {
                this[this.tableAssignment.DistrictColumn] = Convert.DBNull;
            }

            public bool IsStoreIDNull()
            {
                return this.IsNull(this.tableAssignment.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[this.tableAssignment.StoreIDColumn] = Convert.DBNull;
            }

            public bool IsStoreNull()
            {
                return this.IsNull(this.tableAssignment.StoreColumn);
            }

            public void SetStoreNull()
            {
                this[this.tableAssignment.StoreColumn] = Convert.DBNull;
            }

            public bool IsEmployeeIDNull()
            {
                return this.IsNull(this.tableAssignment.EmployeeIDColumn);
            }

            public void SetEmployeeIDNull()
            {
                this[this.tableAssignment.EmployeeIDColumn] = Convert.DBNull;
            }

            public bool IsEmployeeNull()
            {
                return this.IsNull(this.tableAssignment.EmployeeColumn);
            }

            public void SetEmployeeNull()
            {
                this[this.tableAssignment.EmployeeColumn] = Convert.DBNull;
            }

            public bool IsIsHomeStoreNull()
            {
                return this.IsNull(this.tableAssignment.IsHomeStoreColumn);
            }

            public void SetIsHomeStoreNull()
            {
                this[this.tableAssignment.IsHomeStoreColumn] = Convert.DBNull;
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableAssignment.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableAssignment.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsProfileCodeNull()
            {
                return this.IsNull(this.tableAssignment.ProfileCodeColumn);
            }

            public void SetProfileCodeNull()
            {
                this[this.tableAssignment.ProfileCodeColumn] = Convert.DBNull;
            }

            public bool IsProfileNameNull()
            {
                return this.IsNull(this.tableAssignment.ProfileNameColumn);
            }

            public void SetProfileNameNull()
            {
                this[this.tableAssignment.ProfileNameColumn] = Convert.DBNull;
            }

            public bool IsRestoredNull()
            {
                return this.IsNull(this.tableAssignment.RestoredColumn);
            }

            public void SetRestoredNull()
            {
                this[this.tableAssignment.RestoredColumn] = Convert.DBNull;
            }

            public bool IsSelectNull()
            {
                return this.IsNull(this.tableAssignment.SelectColumn);
            }

            public void SetSelectNull()
            {
                this[this.tableAssignment.SelectColumn] = Convert.DBNull;
            }
        }

        /// <summary>The AssignmentCount table.</summary>
        [Serializable]
        public partial class AssignmentCountDataTable : TypedTableBase<AssignmentCountRow>
        {
            private DataColumn columnCount;

            public AssignmentCountDataTable()
            {
                this.TableName = "AssignmentCount";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AssignmentCountDataTable(DataTable table)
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

            protected AssignmentCountDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn CountColumn
            {
                get { return this.columnCount; }
            }

            public AssignmentCountRow this[int index]
            {
                get { return (AssignmentCountRow)this.Rows[index]; }
            }

            public void AddAssignmentCountRow(AssignmentCountRow row)
            {
                this.Rows.Add(row);
            }

            public AssignmentCountRow AddAssignmentCountRow(int Count)
            {
                AssignmentCountRow row = (AssignmentCountRow)this.NewRow();
                row.ItemArray = new object[] { Count };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveAssignmentCountRow(AssignmentCountRow row)
            {
                this.Rows.Remove(row);
            }

            public AssignmentCountRow NewAssignmentCountRow()
            {
                return (AssignmentCountRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                AssignmentCountDataTable cln = (AssignmentCountDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AssignmentCountDataTable();
            }

            internal void InitVars()
            {
                this.columnCount = base.Columns["Count"];
            }

            private void InitClass()
            {
                this.columnCount = new DataColumn("Count", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCount);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssignmentCountRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssignmentCountRow);
            }
        }

        /// <summary>A row of the AssignmentCount table.</summary>
        public partial class AssignmentCountRow : DataRow
        {
            private readonly AssignmentCountDataTable tableAssignmentCount;

            internal AssignmentCountRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAssignmentCount = (AssignmentCountDataTable)this.Table;
            }

            public int Count
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentCount.CountColumn))
                    {
                        throw new StrongTypingException("The value for column 'Count' in table 'AssignmentCount' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentCount.CountColumn];
                }
                set { this[this.tableAssignmentCount.CountColumn] = value; }
            }

            public bool IsCountNull()
            {
                return this.IsNull(this.tableAssignmentCount.CountColumn);
            }

            public void SetCountNull()
            {
                this[this.tableAssignmentCount.CountColumn] = Convert.DBNull;
            }
        }
    }
}
