using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DiscountManager
{
    /// <summary>
    /// The manager type a profile request is for: one ManagerType row, with whether only active profiles are wanted.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ManagerTypeSchema")]
    public partial class ManagerTypeSchema : DataSet
    {
        private ManagerTypeDataTable tableManagerType;

        public ManagerTypeSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ManagerTypeSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ManagerType"] != null)
                {
                    base.Tables.Add(new ManagerTypeDataTable(ds.Tables["ManagerType"]));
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
        public ManagerTypeDataTable ManagerType
        {
            get { return this.tableManagerType; }
        }

        public override DataSet Clone()
        {
            ManagerTypeSchema cln = (ManagerTypeSchema)base.Clone();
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
            this.tableManagerType = (ManagerTypeDataTable)base.Tables["ManagerType"];
            if (initTable && this.tableManagerType != null)
            {
                this.tableManagerType.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ManagerTypeSchema";
            this.Namespace = "http://tempuri.org/ManagerTypeSchema.xsd";
            this.EnforceConstraints = true;
            this.tableManagerType = new ManagerTypeDataTable();
            base.Tables.Add(this.tableManagerType);
        }

        /// <summary>The ManagerType table.</summary>
        [Serializable]
        public partial class ManagerTypeDataTable : TypedTableBase<ManagerTypeRow>
        {
            private DataColumn columnManagerType;
            private DataColumn columnOnlyActive;

            public ManagerTypeDataTable()
            {
                this.TableName = "ManagerType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ManagerTypeDataTable(DataTable table)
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

            protected ManagerTypeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DataColumn ManagerTypeColumn
            {
                get { return this.columnManagerType; }
            }

            public DataColumn OnlyActiveColumn
            {
                get { return this.columnOnlyActive; }
            }

            public ManagerTypeRow this[int index]
            {
                get { return (ManagerTypeRow)this.Rows[index]; }
            }

            public void AddManagerTypeRow(ManagerTypeRow row)
            {
                this.Rows.Add(row);
            }

            public ManagerTypeRow AddManagerTypeRow(int ManagerType, bool OnlyActive)
            {
                ManagerTypeRow row = (ManagerTypeRow)this.NewRow();
                row.ItemArray = new object[] { ManagerType, OnlyActive };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveManagerTypeRow(ManagerTypeRow row)
            {
                this.Rows.Remove(row);
            }

            public ManagerTypeRow NewManagerTypeRow()
            {
                return (ManagerTypeRow)this.NewRow();
            }

            public override DataTable Clone()
            {
                ManagerTypeDataTable cln = (ManagerTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ManagerTypeDataTable();
            }

            internal void InitVars()
            {
                this.columnManagerType = base.Columns["ManagerType"];
                this.columnOnlyActive = base.Columns["OnlyActive"];
            }

            private void InitClass()
            {
                this.columnManagerType = new DataColumn("ManagerType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnManagerType);
                this.columnOnlyActive = new DataColumn("OnlyActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOnlyActive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ManagerTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ManagerTypeRow);
            }
        }

        /// <summary>A row of the ManagerType table.</summary>
        public partial class ManagerTypeRow : DataRow
        {
            private readonly ManagerTypeDataTable tableManagerType;

            internal ManagerTypeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableManagerType = (ManagerTypeDataTable)this.Table;
            }

            public int ManagerType
            {
                get
                {
                    if (this.IsNull(this.tableManagerType.ManagerTypeColumn))
                    {
                        throw new StrongTypingException("The value for column 'ManagerType' in table 'ManagerType' is DBNull.", null);
                    }
                    return (int)this[this.tableManagerType.ManagerTypeColumn];
                }
                set { this[this.tableManagerType.ManagerTypeColumn] = value; }
            }

            public bool OnlyActive
            {
                get
                {
                    if (this.IsNull(this.tableManagerType.OnlyActiveColumn))
                    {
                        throw new StrongTypingException("The value for column 'OnlyActive' in table 'ManagerType' is DBNull.", null);
                    }
                    return (bool)this[this.tableManagerType.OnlyActiveColumn];
                }
                set { this[this.tableManagerType.OnlyActiveColumn] = value; }
            }

            public bool IsManagerTypeNull()
            {
                return this.IsNull(this.tableManagerType.ManagerTypeColumn);
            }

            public void SetManagerTypeNull()
            {
                this[this.tableManagerType.ManagerTypeColumn] = Convert.DBNull;
            }

            public bool IsOnlyActiveNull()
            {
                return this.IsNull(this.tableManagerType.OnlyActiveColumn);
            }

            public void SetOnlyActiveNull()
            {
                this[this.tableManagerType.OnlyActiveColumn] = Convert.DBNull;
            }
        }
    }
}
