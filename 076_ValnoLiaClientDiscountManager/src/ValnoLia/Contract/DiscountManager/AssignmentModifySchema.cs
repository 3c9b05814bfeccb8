using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The changed assignments sent to the server: one AssignmentModify row a store and employee.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("AssignmentModifySchema")]
    public partial class AssignmentModifySchema : DataSet
    {
        private AssignmentModifyDataTable tableAssignmentModify;

        public AssignmentModifySchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected AssignmentModifySchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["AssignmentModify"] != null)
                {
                    base.Tables.Add(new AssignmentModifyDataTable(ds.Tables["AssignmentModify"]));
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
        public AssignmentModifyDataTable AssignmentModify
        {
            get { return this.tableAssignmentModify; }
        }

        public override DataSet Clone()
        {
            AssignmentModifySchema cln = (AssignmentModifySchema)base.Clone();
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
            this.tableAssignmentModify = (AssignmentModifyDataTable)base.Tables["AssignmentModify"];
            if (initTable && this.tableAssignmentModify != null)
            {
                this.tableAssignmentModify.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "AssignmentModifySchema";
            this.Namespace = "http://tempuri.org/AssignmentModifySchema.xsd";
            this.EnforceConstraints = true;
            this.tableAssignmentModify = new AssignmentModifyDataTable();
            base.Tables.Add(this.tableAssignmentModify);
        }

        /// <summary>The AssignmentModify table.</summary>
        [Serializable]
        public partial class AssignmentModifyDataTable : TypedTableBase<AssignmentModifyRow>
        {
            private DataColumn columnStoreID;
            private DataColumn columnEmployeeID;
            private DataColumn columnProfileID;
            private DataColumn columnRestored;

            public AssignmentModifyDataTable()
            {
                this.TableName = "AssignmentModify";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AssignmentModifyDataTable(DataTable table)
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

            protected AssignmentModifyDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn StoreIDColumn
            {
                get { return this.columnStoreID; }
            }

            public DataColumn EmployeeIDColumn
            {
                get { return this.columnEmployeeID; }
            }

            public DataColumn ProfileIDColumn
            {
                get { return this.columnProfileID; }
            }

            public DataColumn RestoredColumn
            {
                get { return this.columnRestored; }
            }

            public AssignmentModifyRow this[int index]
            {
                get { return (AssignmentModifyRow)this.Rows[index]; }
            }

            public void AddAssignmentModifyRow(AssignmentModifyRow row)
            {
                this.Rows.Add(row);
            }

            public AssignmentModifyRow AddAssignmentModifyRow(int StoreID, int EmployeeID, int ProfileID, int Restored)
            {
                AssignmentModifyRow row = (AssignmentModifyRow)this.NewRow();
                row.ItemArray = new object[] { StoreID, EmployeeID, ProfileID, Restored };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveAssignmentModifyRow(AssignmentModifyRow row)
            {
                this.Rows.Remove(row);
            }

            public AssignmentModifyRow NewAssignmentModifyRow()
            {
                return (AssignmentModifyRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                AssignmentModifyDataTable cln = (AssignmentModifyDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AssignmentModifyDataTable();
            }

            internal void InitVars()
            {
                this.columnStoreID = base.Columns["StoreID"];
                this.columnEmployeeID = base.Columns["EmployeeID"];
                this.columnProfileID = base.Columns["ProfileID"];
                this.columnRestored = base.Columns["Restored"];
            }

            private void InitClass()
            {
                this.columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreID);
                this.columnEmployeeID = new DataColumn("EmployeeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeID);
                this.columnProfileID = new DataColumn("ProfileID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProfileID);
                this.columnRestored = new DataColumn("Restored", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRestored);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssignmentModifyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssignmentModifyRow);
            }
        }

        /// <summary>A row of the AssignmentModify table.</summary>
        public partial class AssignmentModifyRow : DataRow
        {
            private readonly AssignmentModifyDataTable tableAssignmentModify;

            internal AssignmentModifyRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAssignmentModify = (AssignmentModifyDataTable)this.Table;
            }

            public int StoreID
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentModify.StoreIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'AssignmentModify' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentModify.StoreIDColumn];
                }
                set { this[this.tableAssignmentModify.StoreIDColumn] = value; }
            }

            public int EmployeeID
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentModify.EmployeeIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'EmployeeID' in table 'AssignmentModify' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentModify.EmployeeIDColumn];
                }
                set { this[this.tableAssignmentModify.EmployeeIDColumn] = value; }
            }

            public int ProfileID
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentModify.ProfileIDColumn))
                    {
                        throw new StrongTypingException("The value for column 'ProfileID' in table 'AssignmentModify' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentModify.ProfileIDColumn];
                }
                set { this[this.tableAssignmentModify.ProfileIDColumn] = value; }
            }

            public int Restored
            {
                get
                {
                    if (this.IsNull(this.tableAssignmentModify.RestoredColumn))
                    {
                        throw new StrongTypingException("The value for column 'Restored' in table 'AssignmentModify' is DBNull.", null);
                    }
                    return (int)this[this.tableAssignmentModify.RestoredColumn];
                }
                set { this[this.tableAssignmentModify.RestoredColumn] = value; }
            }

            public bool IsStoreIDNull()
            {
                return this.IsNull(this.tableAssignmentModify.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[this.tableAssignmentModify.StoreIDColumn] = Convert.DBNull;
            }

            public bool IsEmployeeIDNull()
            {
                return this.IsNull(this.tableAssignmentModify.EmployeeIDColumn);
            }

            public void SetEmployeeIDNull()
            {
                this[this.tableAssignmentModify.EmployeeIDColumn] = Convert.DBNull;
            }

            public bool IsProfileIDNull()
            {
                return this.IsNull(this.tableAssignmentModify.ProfileIDColumn);
            }

            public void SetProfileIDNull()
            {
                this[this.tableAssignmentModify.ProfileIDColumn] = Convert.DBNull;
            }

            public bool IsRestoredNull()
            {
                return this.IsNull(this.tableAssignmentModify.RestoredColumn);
            }

            public void SetRestoredNull()
            {
                this[this.tableAssignmentModify.RestoredColumn] = Convert.DBNull;
            }
        }
    }
}
