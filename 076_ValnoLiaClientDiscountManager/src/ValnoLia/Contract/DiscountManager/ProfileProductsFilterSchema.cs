using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The product search of the profile editor: one ProfileProductsFilter row.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProfileProductsFilterSchema")]
    public partial class ProfileProductsFilterSchema : DataSet
    {
        private ProfileProductsFilterDataTable tableProfileProductsFilter;

        public ProfileProductsFilterSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProfileProductsFilterSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProfileProductsFilter"] != null)
                {
                    base.Tables.Add(new ProfileProductsFilterDataTable(ds.Tables["ProfileProductsFilter"]));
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
        public ProfileProductsFilterDataTable ProfileProductsFilter
        {
            get { return this.tableProfileProductsFilter; }
        }

        public override DataSet Clone()
        {
            ProfileProductsFilterSchema cln = (ProfileProductsFilterSchema)base.Clone();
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
            this.tableProfileProductsFilter = (ProfileProductsFilterDataTable)base.Tables["ProfileProductsFilter"];
            if (initTable && this.tableProfileProductsFilter != null)
            {
                this.tableProfileProductsFilter.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProfileProductsFilterSchema";
            this.Namespace = "http://tempuri.org/ProfileProductsFilterSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProfileProductsFilter = new ProfileProductsFilterDataTable();
            base.Tables.Add(this.tableProfileProductsFilter);
        }

        /// <summary>The ProfileProductsFilter table.</summary>
        [Serializable]
        public partial class ProfileProductsFilterDataTable : TypedTableBase<ProfileProductsFilterRow>
        {
            private DataColumn columnId;
            private DataColumn columnCategoryCode;
            private DataColumn columnInventoryType;
            private DataColumn columnLocationId;
            private DataColumn columnSystemCategory;
            private DataColumn columnShowZero;
            private DataColumn columnCurrentStoreId;

            public ProfileProductsFilterDataTable()
            {
                this.TableName = "ProfileProductsFilter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProfileProductsFilterDataTable(DataTable table)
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

            protected ProfileProductsFilterDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn CategoryCodeColumn
            {
                get { return this.columnCategoryCode; }
            }

            public DataColumn InventoryTypeColumn
            {
                get { return this.columnInventoryType; }
            }

            public DataColumn LocationIdColumn
            {
                get { return this.columnLocationId; }
            }

            public DataColumn SystemCategoryColumn
            {
                get { return this.columnSystemCategory; }
            }

            public DataColumn ShowZeroColumn
            {
                get { return this.columnShowZero; }
            }

            public DataColumn CurrentStoreIdColumn
            {
                get { return this.columnCurrentStoreId; }
            }

            public ProfileProductsFilterRow this[int index]
            {
                get { return (ProfileProductsFilterRow)this.Rows[index]; }
            }

            public void AddProfileProductsFilterRow(ProfileProductsFilterRow row)
            {
                this.Rows.Add(row);
            }

            public ProfileProductsFilterRow AddProfileProductsFilterRow(int Id, int CategoryCode, int InventoryType, int LocationId, int SystemCategory, bool ShowZero, int CurrentStoreId)
            {
                ProfileProductsFilterRow row = (ProfileProductsFilterRow)this.NewRow();
                row.ItemArray = new object[] { Id, CategoryCode, InventoryType, LocationId, SystemCategory, ShowZero, CurrentStoreId };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveProfileProductsFilterRow(ProfileProductsFilterRow row)
            {
                this.Rows.Remove(row);
            }

            public ProfileProductsFilterRow NewProfileProductsFilterRow()
            {
                return (ProfileProductsFilterRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ProfileProductsFilterDataTable cln = (ProfileProductsFilterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProfileProductsFilterDataTable();
            }

            internal void InitVars()
            {
                this.columnId = base.Columns["Id"];
                this.columnCategoryCode = base.Columns["CategoryCode"];
                this.columnInventoryType = base.Columns["InventoryType"];
                this.columnLocationId = base.Columns["LocationId"];
                this.columnSystemCategory = base.Columns["SystemCategory"];
                this.columnShowZero = base.Columns["ShowZero"];
                this.columnCurrentStoreId = base.Columns["CurrentStoreId"];
            }

            private void InitClass()
            {
                this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnCategoryCode = new DataColumn("CategoryCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCategoryCode);
                this.columnInventoryType = new DataColumn("InventoryType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryType);
                this.columnLocationId = new DataColumn("LocationId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnSystemCategory = new DataColumn("SystemCategory", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategory);
                this.columnShowZero = new DataColumn("ShowZero", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnShowZero);
                this.columnCurrentStoreId = new DataColumn("CurrentStoreId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCurrentStoreId);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProfileProductsFilterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProfileProductsFilterRow);
            }
        }

        /// <summary>A row of the ProfileProductsFilter table.</summary>
        public partial class ProfileProductsFilterRow : DataRow
        {
            private readonly ProfileProductsFilterDataTable tableProfileProductsFilter;

            internal ProfileProductsFilterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProfileProductsFilter = (ProfileProductsFilterDataTable)this.Table;
            }

            public int Id
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.IdColumn))
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.IdColumn];
                }
                set { this[this.tableProfileProductsFilter.IdColumn] = value; }
            }

            public int CategoryCode
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.CategoryCodeColumn))
                    {
                        throw new StrongTypingException("The value for column 'CategoryCode' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.CategoryCodeColumn];
                }
                set { this[this.tableProfileProductsFilter.CategoryCodeColumn] = value; }
            }

            public int InventoryType
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.InventoryTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'InventoryType' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.InventoryTypeColumn];
                }
                set { this[this.tableProfileProductsFilter.InventoryTypeColumn] = value; }
            }

            public int LocationId
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.LocationIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'LocationId' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.LocationIdColumn];
                }
                set { this[this.tableProfileProductsFilter.LocationIdColumn] = value; }
            }

            public int SystemCategory
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.SystemCategoryColumn))
                    {
                        throw new StrongTypingException("The value for column 'SystemCategory' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.SystemCategoryColumn];
                }
                set { this[this.tableProfileProductsFilter.SystemCategoryColumn] = value; }
            }

            public bool ShowZero
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.ShowZeroColumn))
                    {
                        throw new StrongTypingException("The value for column 'ShowZero' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (bool)this[this.tableProfileProductsFilter.ShowZeroColumn];
                }
                set { this[this.tableProfileProductsFilter.ShowZeroColumn] = value; }
            }

            public int CurrentStoreId
            {
                get
                {
                    if (this.IsNull(this.tableProfileProductsFilter.CurrentStoreIdColumn))
                    {
                        throw new StrongTypingException("The value for column 'CurrentStoreId' in table 'ProfileProductsFilter' is DBNull.", null);
                    }
                    return (int)this[this.tableProfileProductsFilter.CurrentStoreIdColumn];
                }
                set { this[this.tableProfileProductsFilter.CurrentStoreIdColumn] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.IdColumn);
            }

            public void SetIdNull()
            {
                this[this.tableProfileProductsFilter.IdColumn] = Convert.DBNull;
            }

            public bool IsCategoryCodeNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.CategoryCodeColumn);
            }

            public void SetCategoryCodeNull()
            {
                this[this.tableProfileProductsFilter.CategoryCodeColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.InventoryTypeColumn);
            }

            public void SetInventoryTypeNull()
            {
                this[this.tableProfileProductsFilter.InventoryTypeColumn] = Convert.DBNull;
            }

            public bool IsLocationIdNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.LocationIdColumn);
            }

            public void SetLocationIdNull()
            {
                this[this.tableProfileProductsFilter.LocationIdColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.SystemCategoryColumn);
            }

            public void SetSystemCategoryNull()
            {
                this[this.tableProfileProductsFilter.SystemCategoryColumn] = Convert.DBNull;
            }

            public bool IsShowZeroNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.ShowZeroColumn);
            }

            public void SetShowZeroNull()
            {
                this[this.tableProfileProductsFilter.ShowZeroColumn] = Convert.DBNull;
            }

            public bool IsCurrentStoreIdNull()
            {
                return this.IsNull(this.tableProfileProductsFilter.CurrentStoreIdColumn);
            }

            public void SetCurrentStoreIdNull()
            {
                this[this.tableProfileProductsFilter.CurrentStoreIdColumn] = Convert.DBNull;
            }
        }
    }
}
