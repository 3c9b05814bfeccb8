using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The assignment search: one AssignmentFilter row with the chosen stores and employees (comma lists) and, optionally, a profile.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("AssignmentFilterSchema")]
    public partial class AssignmentFilterSchema : DataSet
    {
        private AssignmentFilterDataTable tableAssignmentFilter;

        public AssignmentFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected AssignmentFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["AssignmentFilter"] != null)
                {
                    base.Tables.Add(new AssignmentFilterDataTable(ds.Tables["AssignmentFilter"]));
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
        public AssignmentFilterDataTable AssignmentFilter
        {
            get { return this.tableAssignmentFilter; }
        }

        public override DataSet Clone()
        {
            AssignmentFilterSchema cln = (AssignmentFilterSchema)base.Clone();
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
            this.tableAssignmentFilter = (AssignmentFilterDataTable)base.Tables["AssignmentFilter"];
            if (initTable && this.tableAssignmentFilter != null)
            {
                this.tableAssignmentFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "AssignmentFilterSchema";
            this.Namespace = "http://tempuri.org/AssignmentFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableAssignmentFilter = new AssignmentFilterDataTable();
            base.Tables.Add(this.tableAssignmentFilter);
        }

        /// <summary>The AssignmentFilter table.</summary>
        [Serializable]
        public partial class AssignmentFilterDataTable : TypedTableBase<AssignmentFilterRow>
        {
            private DataColumn columnStores;
            private DataColumn columnEmployees;
            private DataColumn columnProfileID;

            public AssignmentFilterDataTable()
            {
                this.TableName = "AssignmentFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AssignmentFilterDataTable(DataTable table)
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

            protected AssignmentFilterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn StoresColumn
            {
                get { return this.columnStores; }
            }

            public DataColumn EmployeesColumn
            {
                get { return this.columnEmployees; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public AssignmentFilterRow this[int index]
            {
                get { return (AssignmentFilterRow)this.Rows[index]; }
            }

            public void AddAssignmentFilterRow(AssignmentFilterRow row)
            {
                this.Rows.Add(row);
            }

            public AssignmentFilterRow AddAssignmentFilterRow(string Stores, string Employees, int ProfileID)
            {
                AssignmentFilterRow row = (AssignmentFilterRow)this.NewRow();
                row.ItemArray = new object[] { Stores, Employees, ProfileID };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveAssignmentFilterRow(AssignmentFilterRow row)
            {
                this.Rows.Remove(row);
            }

            public AssignmentFilterRow NewAssignmentFilterRow()
            {
                return (AssignmentFilterRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                AssignmentFilterDataTable cln = (AssignmentFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AssignmentFilterDataTable();
            }

            internal void InitVars()
            {
                this.columnStores = base.Columns["Stores"];
                this.columnEmployees = base.Columns["Employees"];
                this.columnProfileID = base.Columns["ProfileID"];
            }

            private void InitClass()
            {
                this.columnStores = new DataColumn("Stores", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStores);
                this.columnEmployees = new DataColumn("Employees", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnEmployees);
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssignmentFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssignmentFilterRow);
            }
        }

        /// <summary>A row of the AssignmentFilter table.</summary>
        public partial class AssignmentFilterRow : DataRow
        {
            private readonly AssignmentFilterDataTable tableAssignmentFilter;

            internal AssignmentFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAssignmentFilter = (AssignmentFilterDataTable)this.Table;
            }

            public string Stores
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentFilter.StoresColumn))
                    {
                        throw new StrongTypingException("The value for column 'Stores' in table 'AssignmentFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignmentFilter.StoresColumn];
                }
                set { this[this.tableAssignmentFilter.StoresColumn] = value; }
            }

            public string Employees
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentFilter.EmployeesColumn))
                    {
                        throw new StrongTypingException("The value for column 'Employees' in table 'AssignmentFilter' is DBNull.", null);
                    }
                    return (string)this[this.tableAssignmentFilter.EmployeesColumn];
                }
                set { this[this.tableAssignmentFilter.EmployeesColumn] = value; }
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentFilter.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'AssignmentFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentFilter.ProfileIDColumn];
                }
                set { this[this.tableAssignmentFilter.ProfileIDColumn] = value; }
            }

            public bool IsStoresNull()
            {
                return this.IsNull(this.tableAssignmentFilter.StoresColumn);
            }

            public void SetStoresNull()
            {
                this[this.tableAssignmentFilter.StoresColumn] = Convert.DBNull;
            }

            public bool IsEmployeesNull()
            {
                return this.IsNull(this.tableAssignmentFilter.EmployeesColumn);
            }

            public void SetEmployeesNull()
            {
                this[this.tableAssignmentFilter.EmployeesColumn] = Convert.DBNull;
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableAssignmentFilter.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableAssignmentFilter.ProfileIDColumn] = Convert.DBNull;
            }
        }
    }
}
