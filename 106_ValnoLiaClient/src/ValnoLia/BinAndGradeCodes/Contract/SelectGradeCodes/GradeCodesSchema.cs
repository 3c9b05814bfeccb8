using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes
{
    /// <summary>
    /// The grade code dictionary of IGradeCodesService; the GradeCodeDictionary table as the bin and grade code editor, the bin transfer tool and the bin rule manager read and write it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("GradeCodesSchema")]
    public partial class GradeCodesSchema : DataSet
    {
        private GradeCodeDictionaryDataTable tableGradeCodeDictionary;

        public GradeCodesSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected GradeCodesSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["GradeCodeDictionary"] != null)
                {
                    base.Tables.Add(new GradeCodeDictionaryDataTable(ds.Tables["GradeCodeDictionary"]));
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
        public GradeCodeDictionaryDataTable GradeCodeDictionary
        {
            get { return this.tableGradeCodeDictionary; }
        }

        public override DataSet Clone()
        {
            GradeCodesSchema cln = (GradeCodesSchema)base.Clone();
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
            this.tableGradeCodeDictionary = (GradeCodeDictionaryDataTable)base.Tables["GradeCodeDictionary"];
            if (initTable && this.tableGradeCodeDictionary != null)
            {
                this.tableGradeCodeDictionary.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "GradeCodesSchema";
            this.Namespace = "http://tempuri.org/GradeCodesSchema.xsd";
            this.EnforceConstraints = true;
            this.tableGradeCodeDictionary = new GradeCodeDictionaryDataTable();
            base.Tables.Add(this.tableGradeCodeDictionary);
        }

        public delegate void GradeCodeDictionaryRowChangeEventHandler(object sender, GradeCodeDictionaryRowChangeEvent e);

        /// <summary>The GradeCodeDictionary table.</summary>
        [Serializable]
        public partial class GradeCodeDictionaryDataTable : TypedTableBase<GradeCodeDictionaryRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnDescription;
            private DataColumn columnIsActive;
            private DataColumn columnDiscountPercentage;
            private DataColumn columnIsSystem;

            public GradeCodeDictionaryDataTable()
            {
                this.TableName = "GradeCodeDictionary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GradeCodeDictionaryDataTable(DataTable table)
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

            protected GradeCodeDictionaryDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public DataColumn DiscountPercentageColumn
            {
                get { return this.columnDiscountPercentage; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public GradeCodeDictionaryRow this[int index]
            {
                get { return (GradeCodeDictionaryRow)this.Rows[index]; }
            }

            public event GradeCodeDictionaryRowChangeEventHandler GradeCodeDictionaryRowChanged;

            public void AddGradeCodeDictionaryRow(GradeCodeDictionaryRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                GradeCodeDictionaryDataTable cln = (GradeCodeDictionaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new GradeCodeDictionaryDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnDiscountPercentage = base.Columns["DiscountPercentage"];
                this.columnIsSystem = base.Columns["IsSystem"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnDiscountPercentage = new DataColumn("DiscountPercentage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercentage);
                this.columnIsSystem = new DataColumn("IsSystem", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsSystem);
            }

            public GradeCodeDictionaryRow NewGradeCodeDictionaryRow()
            {
                return (GradeCodeDictionaryRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GradeCodeDictionaryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(GradeCodeDictionaryRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.GradeCodeDictionaryRowChanged != null)
                {
                    this.GradeCodeDictionaryRowChanged(this, new GradeCodeDictionaryRowChangeEvent((GradeCodeDictionaryRow)e.Row, e.Action));
                }
            }

            public void RemoveGradeCodeDictionaryRow(GradeCodeDictionaryRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the GradeCodeDictionary table.</summary>
        public partial class GradeCodeDictionaryRow : DataRow
        {
            private GradeCodeDictionaryDataTable tableGradeCodeDictionary;

            internal GradeCodeDictionaryRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableGradeCodeDictionary = (GradeCodeDictionaryDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableGradeCodeDictionary.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'GradeCodeDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCodeDictionary.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableGradeCodeDictionary.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableGradeCodeDictionary.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableGradeCodeDictionary.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'GradeCodeDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCodeDictionary.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableGradeCodeDictionary.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableGradeCodeDictionary.NameColumn] = Convert.DBNull;
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableGradeCodeDictionary.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'GradeCodeDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCodeDictionary.DescriptionColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableGradeCodeDictionary.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableGradeCodeDictionary.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableGradeCodeDictionary.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'GradeCodeDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCodeDictionary.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableGradeCodeDictionary.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableGradeCodeDictionary.IsActiveColumn] = Convert.DBNull;
            }

            public decimal DiscountPercentage
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableGradeCodeDictionary.DiscountPercentageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountPercentage' in table 'GradeCodeDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCodeDictionary.DiscountPercentageColumn] = value; }
            }

            public bool IsDiscountPercentageNull()
            {
                return this.IsNull(this.tableGradeCodeDictionary.DiscountPercentageColumn);
            }

            public void SetDiscountPercentageNull()
            {
                this[this.tableGradeCodeDictionary.DiscountPercentageColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a GradeCodeDictionaryRow.</summary>
        public class GradeCodeDictionaryRowChangeEvent : EventArgs
        {
            private GradeCodeDictionaryRow eventRow;
            private DataRowAction eventAction;

            public GradeCodeDictionaryRowChangeEvent(GradeCodeDictionaryRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GradeCodeDictionaryRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
