using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.Widgets
{
    /// <summary>
    /// The widget types and the user's widgets the widgets service returns (WSDataProvider, SqlDataProvider).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("WidgetsSchema")]
    public partial class WidgetsSchema : DataSet
    {
        private WidgetTypeDataTable tableWidgetType;
        private WidgetDataTable tableWidget;

        public WidgetsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected WidgetsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["WidgetType"] != null)
                {
                    base.Tables.Add(new WidgetTypeDataTable(ds.Tables["WidgetType"]));
                }
                if (ds.Tables["Widget"] != null)
                {
                    base.Tables.Add(new WidgetDataTable(ds.Tables["Widget"]));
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
        public WidgetTypeDataTable WidgetType
        {
            get { return this.tableWidgetType; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public WidgetDataTable Widget
        {
            get { return this.tableWidget; }
        }

        public override DataSet Clone()
        {
            WidgetsSchema cln = (WidgetsSchema)base.Clone();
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
            this.tableWidgetType = (WidgetTypeDataTable)base.Tables["WidgetType"];
            if (initTable && this.tableWidgetType != null)
            {
                this.tableWidgetType.InitVars();
            }
            this.tableWidget = (WidgetDataTable)base.Tables["Widget"];
            if (initTable && this.tableWidget != null)
            {
                this.tableWidget.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "WidgetsSchema";
            this.Namespace = "http://tempuri.org/WidgetsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableWidgetType = new WidgetTypeDataTable();
            base.Tables.Add(this.tableWidgetType);
            this.tableWidget = new WidgetDataTable();
            base.Tables.Add(this.tableWidget);
        }

        public delegate void WidgetTypeRowChangeEventHandler(object sender, WidgetTypeRowChangeEvent e);

        public delegate void WidgetRowChangeEventHandler(object sender, WidgetRowChangeEvent e);

        /// <summary>The WidgetType table.</summary>
        [Serializable]
        public partial class WidgetTypeDataTable : TypedTableBase<WidgetTypeRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnClassName;
            private DataColumn columnAssemblyName;
            private DataColumn columnIsSystem;
            private DataColumn columnSignature;
            private DataColumn columnSortOrder;

            public WidgetTypeDataTable()
            {
                this.TableName = "WidgetType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal WidgetTypeDataTable(DataTable table)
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

            protected WidgetTypeDataTable(SerializationInfo info, StreamingContext context)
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

            public DataColumn ClassNameColumn
            {
                get { return this.columnClassName; }
            }

            public DataColumn AssemblyNameColumn
            {
                get { return this.columnAssemblyName; }
            }

            public DataColumn IsSystemColumn
            {
                get { return this.columnIsSystem; }
            }

            public DataColumn SignatureColumn
            {
                get { return this.columnSignature; }
            }

            public DataColumn SortOrderColumn
            {
                get { return this.columnSortOrder; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WidgetTypeRow this[int index]
            {
                get { return (WidgetTypeRow)this.Rows[index]; }
            }

            public event WidgetTypeRowChangeEventHandler WidgetTypeRowChanged;

            public void AddWidgetTypeRow(WidgetTypeRow row)
            {
                this.Rows.Add(row);
            }

            public WidgetTypeRow AddWidgetTypeRow(int ID, string Name, string ClassName, string AssemblyName, bool IsSystem, string Signature, int SortOrder)
            {
                WidgetTypeRow rowWidgetTypeRow = (WidgetTypeRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Name, ClassName, AssemblyName, IsSystem, Signature, SortOrder };
                rowWidgetTypeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowWidgetTypeRow);
                return rowWidgetTypeRow;
            }

            public override DataTable Clone()
            {
                WidgetTypeDataTable cln = (WidgetTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WidgetTypeDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnClassName = base.Columns["ClassName"];
                this.columnAssemblyName = base.Columns["AssemblyName"];
                this.columnIsSystem = base.Columns["IsSystem"];
                this.columnSignature = base.Columns["Signature"];
                this.columnSortOrder = base.Columns["SortOrder"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnClassName = new DataColumn("ClassName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnClassName);
                this.columnAssemblyName = new DataColumn("AssemblyName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssemblyName);
                this.columnIsSystem = new DataColumn("IsSystem", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsSystem);
                this.columnSignature = new DataColumn("Signature", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignature);
                this.columnSortOrder = new DataColumn("SortOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortOrder);
            }

            public WidgetTypeRow NewWidgetTypeRow()
            {
                return (WidgetTypeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WidgetTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WidgetTypeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.WidgetTypeRowChanged != null)
                {
                    this.WidgetTypeRowChanged(this, new WidgetTypeRowChangeEvent((WidgetTypeRow)e.Row, e.Action));
                }
            }

            public void RemoveWidgetTypeRow(WidgetTypeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Widget table.</summary>
        [Serializable]
        public partial class WidgetDataTable : TypedTableBase<WidgetRow>
        {
            private DataColumn columnID;
            private DataColumn columnWidgetCaption;
            private DataColumn columnWidgetTypeID;
            private DataColumn columnWidgetData;
            private DataColumn columnUserID;
            private DataColumn columnIsActive;
            private DataColumn columnIsPublished;
            private DataColumn columnParentID;
            private DataColumn columnSortOrder;

            public WidgetDataTable()
            {
                this.TableName = "Widget";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal WidgetDataTable(DataTable table)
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

            protected WidgetDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn WidgetCaptionColumn
            {
                get { return this.columnWidgetCaption; }
            }

            public DataColumn WidgetTypeIDColumn
            {
                get { return this.columnWidgetTypeID; }
            }

            public DataColumn WidgetDataColumn
            {
                get { return this.columnWidgetData; }
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public DataColumn IsPublishedColumn
            {
                get { return this.columnIsPublished; }
            }

            public DataColumn ParentIDColumn
            {
                get { return this.columnParentID; }
            }

            public DataColumn SortOrderColumn
            {
                get { return this.columnSortOrder; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WidgetRow this[int index]
            {
                get { return (WidgetRow)this.Rows[index]; }
            }

            public event WidgetRowChangeEventHandler WidgetRowChanged;

            public void AddWidgetRow(WidgetRow row)
            {
                this.Rows.Add(row);
            }

            public WidgetRow AddWidgetRow(int ID, string WidgetCaption, int WidgetTypeID, string WidgetData, int UserID, bool IsActive, bool IsPublished, int ParentID, int SortOrder)
            {
                WidgetRow rowWidgetRow = (WidgetRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, WidgetCaption, WidgetTypeID, WidgetData, UserID, IsActive, IsPublished, ParentID, SortOrder };
                rowWidgetRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowWidgetRow);
                return rowWidgetRow;
            }

            public override DataTable Clone()
            {
                WidgetDataTable cln = (WidgetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WidgetDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnWidgetCaption = base.Columns["WidgetCaption"];
                this.columnWidgetTypeID = base.Columns["WidgetTypeID"];
                this.columnWidgetData = base.Columns["WidgetData"];
                this.columnUserID = base.Columns["UserID"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnIsPublished = base.Columns["IsPublished"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnSortOrder = base.Columns["SortOrder"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnWidgetCaption = new DataColumn("WidgetCaption", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWidgetCaption);
                this.columnWidgetTypeID = new DataColumn("WidgetTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWidgetTypeID);
                this.columnWidgetData = new DataColumn("WidgetData", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWidgetData);
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnIsPublished = new DataColumn("IsPublished", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsPublished);
                this.columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnSortOrder = new DataColumn("SortOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortOrder);
            }

            public WidgetRow NewWidgetRow()
            {
                return (WidgetRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WidgetRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WidgetRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.WidgetRowChanged != null)
                {
                    this.WidgetRowChanged(this, new WidgetRowChangeEvent((WidgetRow)e.Row, e.Action));
                }
            }

            public void RemoveWidgetRow(WidgetRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the WidgetType table.</summary>
        public partial class WidgetTypeRow : DataRow
        {
            private WidgetTypeDataTable tableWidgetType;

            internal WidgetTypeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWidgetType = (WidgetTypeDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidgetType.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.IDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidgetType.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.NameColumn] = value; }
            }

            public string ClassName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidgetType.ClassNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClassName' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.ClassNameColumn] = value; }
            }

            public string AssemblyName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidgetType.AssemblyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AssemblyName' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.AssemblyNameColumn] = value; }
            }

            public bool IsSystem
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableWidgetType.IsSystemColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsSystem' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.IsSystemColumn] = value; }
            }

            public string Signature
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidgetType.SignatureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Signature' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.SignatureColumn] = value; }
            }

            public int SortOrder
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidgetType.SortOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SortOrder' in table 'WidgetType' is DBNull.", e);
                    }
                }
                set { this[this.tableWidgetType.SortOrderColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableWidgetType.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableWidgetType.IDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableWidgetType.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableWidgetType.NameColumn] = Convert.DBNull;
            }

            public bool IsClassNameNull()
            {
                return this.IsNull(this.tableWidgetType.ClassNameColumn);
            }

            public void SetClassNameNull()
            {
                this[this.tableWidgetType.ClassNameColumn] = Convert.DBNull;
            }

            public bool IsAssemblyNameNull()
            {
                return this.IsNull(this.tableWidgetType.AssemblyNameColumn);
            }

            public void SetAssemblyNameNull()
            {
                this[this.tableWidgetType.AssemblyNameColumn] = Convert.DBNull;
            }

            public bool IsIsSystemNull()
            {
                return this.IsNull(this.tableWidgetType.IsSystemColumn);
            }

            public void SetIsSystemNull()
            {
                this[this.tableWidgetType.IsSystemColumn] = Convert.DBNull;
            }

            public bool IsSignatureNull()
            {
                return this.IsNull(this.tableWidgetType.SignatureColumn);
            }

            public void SetSignatureNull()
            {
                this[this.tableWidgetType.SignatureColumn] = Convert.DBNull;
            }

            public bool IsSortOrderNull()
            {
                return this.IsNull(this.tableWidgetType.SortOrderColumn);
            }

            public void SetSortOrderNull()
            {
                this[this.tableWidgetType.SortOrderColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Widget table.</summary>
        public partial class WidgetRow : DataRow
        {
            private WidgetDataTable tableWidget;

            internal WidgetRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWidget = (WidgetDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidget.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.IDColumn] = value; }
            }

            public string WidgetCaption
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidget.WidgetCaptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WidgetCaption' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.WidgetCaptionColumn] = value; }
            }

            public int WidgetTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidget.WidgetTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WidgetTypeID' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.WidgetTypeIDColumn] = value; }
            }

            public string WidgetData
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWidget.WidgetDataColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WidgetData' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.WidgetDataColumn] = value; }
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidget.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.UserIDColumn] = value; }
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableWidget.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.IsActiveColumn] = value; }
            }

            public bool IsPublished
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableWidget.IsPublishedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPublished' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.IsPublishedColumn] = value; }
            }

            public int ParentID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidget.ParentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentID' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.ParentIDColumn] = value; }
            }

            public int SortOrder
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWidget.SortOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SortOrder' in table 'Widget' is DBNull.", e);
                    }
                }
                set { this[this.tableWidget.SortOrderColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableWidget.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableWidget.IDColumn] = Convert.DBNull;
            }

            public bool IsWidgetCaptionNull()
            {
                return this.IsNull(this.tableWidget.WidgetCaptionColumn);
            }

            public void SetWidgetCaptionNull()
            {
                this[this.tableWidget.WidgetCaptionColumn] = Convert.DBNull;
            }

            public bool IsWidgetTypeIDNull()
            {
                return this.IsNull(this.tableWidget.WidgetTypeIDColumn);
            }

            public void SetWidgetTypeIDNull()
            {
                this[this.tableWidget.WidgetTypeIDColumn] = Convert.DBNull;
            }

            public bool IsWidgetDataNull()
            {
                return this.IsNull(this.tableWidget.WidgetDataColumn);
            }

            public void SetWidgetDataNull()
            {
                this[this.tableWidget.WidgetDataColumn] = Convert.DBNull;
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableWidget.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableWidget.UserIDColumn] = Convert.DBNull;
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableWidget.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableWidget.IsActiveColumn] = Convert.DBNull;
            }

            public bool IsIsPublishedNull()
            {
                return this.IsNull(this.tableWidget.IsPublishedColumn);
            }

            public void SetIsPublishedNull()
            {
                this[this.tableWidget.IsPublishedColumn] = Convert.DBNull;
            }

            public bool IsParentIDNull()
            {
                return this.IsNull(this.tableWidget.ParentIDColumn);
            }

            public void SetParentIDNull()
            {
                this[this.tableWidget.ParentIDColumn] = Convert.DBNull;
            }

            public bool IsSortOrderNull()
            {
                return this.IsNull(this.tableWidget.SortOrderColumn);
            }

            public void SetSortOrderNull()
            {
                this[this.tableWidget.SortOrderColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a WidgetTypeRow.</summary>
        public class WidgetTypeRowChangeEvent : EventArgs
        {
            private WidgetTypeRow eventRow;
            private DataRowAction eventAction;

            public WidgetTypeRowChangeEvent(WidgetTypeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public WidgetTypeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a WidgetRow.</summary>
        public class WidgetRowChangeEvent : EventArgs
        {
            private WidgetRow eventRow;
            private DataRowAction eventAction;

            public WidgetRowChangeEvent(WidgetRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public WidgetRow Row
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
