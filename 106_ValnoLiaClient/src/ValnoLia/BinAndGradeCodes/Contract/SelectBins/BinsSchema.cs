using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.BinAndGradeCodes.Contract.SelectBins
{
    /// <summary>
    /// The bin dictionary of IBinsService; the BinDictionary table as the bin and grade code editor, the bin transfer tool and the bin rule manager read and write it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("BinsSchema")]
    public partial class BinsSchema : DataSet
    {
        private BinDictionaryDataTable tableBinDictionary;

        public BinsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected BinsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["BinDictionary"] != null)
                {
                    base.Tables.Add(new BinDictionaryDataTable(ds.Tables["BinDictionary"]));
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
        public BinDictionaryDataTable BinDictionary
        {
            get { return this.tableBinDictionary; }
        }

        public override DataSet Clone()
        {
            BinsSchema cln = (BinsSchema)base.Clone();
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
            this.tableBinDictionary = (BinDictionaryDataTable)base.Tables["BinDictionary"];
            if (initTable && this.tableBinDictionary != null)
            {
                this.tableBinDictionary.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "BinsSchema";
            this.Namespace = "http://tempuri.org/BinsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableBinDictionary = new BinDictionaryDataTable();
            base.Tables.Add(this.tableBinDictionary);
        }

        public delegate void BinDictionaryRowChangeEventHandler(object sender, BinDictionaryRowChangeEvent e);

        /// <summary>The BinDictionary table.</summary>
        [Serializable]
        public partial class BinDictionaryDataTable : TypedTableBase<BinDictionaryRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnIsActive;
            private DataColumn columnDescription;

            public BinDictionaryDataTable()
            {
                this.TableName = "BinDictionary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BinDictionaryDataTable(DataTable table)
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

            protected BinDictionaryDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public BinDictionaryRow this[int index]
            {
                get { return (BinDictionaryRow)this.Rows[index]; }
            }

            public event BinDictionaryRowChangeEventHandler BinDictionaryRowChanged;

            public void AddBinDictionaryRow(BinDictionaryRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                BinDictionaryDataTable cln = (BinDictionaryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new BinDictionaryDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
            }

            public BinDictionaryRow NewBinDictionaryRow()
            {
                return (BinDictionaryRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BinDictionaryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BinDictionaryRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.BinDictionaryRowChanged != null)
                {
                    this.BinDictionaryRowChanged(this, new BinDictionaryRowChangeEvent((BinDictionaryRow)e.Row, e.Action));
                }
            }

            public void RemoveBinDictionaryRow(BinDictionaryRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the BinDictionary table.</summary>
        public partial class BinDictionaryRow : DataRow
        {
            private BinDictionaryDataTable tableBinDictionary;

            internal BinDictionaryRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableBinDictionary = (BinDictionaryDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableBinDictionary.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'BinDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableBinDictionary.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableBinDictionary.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableBinDictionary.IDColumn] = Convert.DBNull;
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBinDictionary.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'BinDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableBinDictionary.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableBinDictionary.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableBinDictionary.NameColumn] = Convert.DBNull;
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableBinDictionary.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'BinDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableBinDictionary.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableBinDictionary.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableBinDictionary.IsActiveColumn] = Convert.DBNull;
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableBinDictionary.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'BinDictionary' is DBNull.", e);
                    }
                }
                set { this[this.tableBinDictionary.DescriptionColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableBinDictionary.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableBinDictionary.DescriptionColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a BinDictionaryRow.</summary>
        public class BinDictionaryRowChangeEvent : EventArgs
        {
            private BinDictionaryRow eventRow;
            private DataRowAction eventAction;

            public BinDictionaryRowChangeEvent(BinDictionaryRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BinDictionaryRow Row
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
