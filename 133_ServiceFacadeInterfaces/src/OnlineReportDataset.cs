using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Service.Facade.Interfaces
{
    /// <summary>
    /// The online reports the reporting service lists for the session (IOnlineReporting.GetReports): one row a report, with its address and its place in the report tree.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("OnlineReportDataset")]
    public partial class OnlineReportDataset : DataSet
    {
        private OnlineReportDataTable tableOnlineReport;

        public OnlineReportDataset()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected OnlineReportDataset(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["OnlineReport"] != null)
                {
                    base.Tables.Add(new OnlineReportDataTable(ds.Tables["OnlineReport"]));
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
        public OnlineReportDataTable OnlineReport
        {
            get { return this.tableOnlineReport; }
        }

        public override DataSet Clone()
        {
            OnlineReportDataset cln = (OnlineReportDataset)base.Clone();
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
            this.tableOnlineReport = (OnlineReportDataTable)base.Tables["OnlineReport"];
            if (initTable && this.tableOnlineReport != null)
            {
                this.tableOnlineReport.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "OnlineReportDataset";
            this.Namespace = "http://tempuri.org/OnlineReportDataset.xsd";
            this.EnforceConstraints = true;
            this.tableOnlineReport = new OnlineReportDataTable();
            base.Tables.Add(this.tableOnlineReport);
        }

        public delegate void OnlineReportRowChangeEventHandler(object sender, OnlineReportRowChangeEvent e);

        /// <summary>The OnlineReport table.</summary>
        [Serializable]
        public partial class OnlineReportDataTable : TypedTableBase<OnlineReportRow>
        {
            private DataColumn columnReportID;
            private DataColumn columnName;
            private DataColumn columnFullName;
            private DataColumn columnURL;
            private DataColumn columnReportType;
            private DataColumn columnParentID;
            private DataColumn columnGroupID;
            private DataColumn columnIsFolder;
            private DataColumn columnParentName;
            private DataColumn columnSortOrder;
            private DataColumn columnCode;

            public OnlineReportDataTable()
            {
                this.TableName = "OnlineReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OnlineReportDataTable(DataTable table)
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

            protected OnlineReportDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ReportIDColumn
            {
                get { return this.columnReportID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn FullNameColumn
            {
                get { return this.columnFullName; }
            }

            public DataColumn URLColumn
            {
                get { return this.columnURL; }
            }

            public DataColumn ReportTypeColumn
            {
                get { return this.columnReportType; }
            }

            public DataColumn ParentIDColumn
            {
                get { return this.columnParentID; }
            }

            public DataColumn GroupIDColumn
            {
                get { return this.columnGroupID; }
            }

            public DataColumn IsFolderColumn
            {
                get { return this.columnIsFolder; }
            }

            public DataColumn ParentNameColumn
            {
                get { return this.columnParentName; }
            }

            public DataColumn SortOrderColumn
            {
                get { return this.columnSortOrder; }
            }

            public DataColumn CodeColumn
            {
                get { return this.columnCode; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OnlineReportRow this[int index]
            {
                get { return (OnlineReportRow)this.Rows[index]; }
            }

            public event OnlineReportRowChangeEventHandler OnlineReportRowChanged;

            public void AddOnlineReportRow(OnlineReportRow row)
            {
                this.Rows.Add(row);
            }

            public OnlineReportRow AddOnlineReportRow(Guid ReportID, string Name, string FullName, string URL, int ReportType, Guid ParentID, Guid GroupID, bool IsFolder, string ParentName, int SortOrder, string Code)
            {
                OnlineReportRow rowOnlineReportRow = (OnlineReportRow)this.NewRow();
                object[] columnValuesArray = new object[] { ReportID, Name, FullName, URL, ReportType, ParentID, GroupID, IsFolder, ParentName, SortOrder, Code };
                rowOnlineReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOnlineReportRow);
                return rowOnlineReportRow;
            }

            public override DataTable Clone()
            {
                OnlineReportDataTable cln = (OnlineReportDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OnlineReportDataTable();
            }

            internal void InitVars()
            {
                this.columnReportID = base.Columns["ReportID"];
                this.columnName = base.Columns["Name"];
                this.columnFullName = base.Columns["FullName"];
                this.columnURL = base.Columns["URL"];
                this.columnReportType = base.Columns["ReportType"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnGroupID = base.Columns["GroupID"];
                this.columnIsFolder = base.Columns["IsFolder"];
                this.columnParentName = base.Columns["ParentName"];
                this.columnSortOrder = base.Columns["SortOrder"];
                this.columnCode = base.Columns["Code"];
            }

            private void InitClass()
            {
                this.columnReportID = new DataColumn("ReportID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnReportID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnURL = new DataColumn("URL", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnURL);
                this.columnReportType = new DataColumn("ReportType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReportType);
                this.columnParentID = new DataColumn("ParentID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnGroupID = new DataColumn("GroupID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnIsFolder = new DataColumn("IsFolder", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsFolder);
                this.columnParentName = new DataColumn("ParentName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnParentName);
                this.columnSortOrder = new DataColumn("SortOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortOrder);
                this.columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCode);
            }

            public OnlineReportRow NewOnlineReportRow()
            {
                return (OnlineReportRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OnlineReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OnlineReportRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OnlineReportRowChanged != null)
                {
                    this.OnlineReportRowChanged(this, new OnlineReportRowChangeEvent((OnlineReportRow)e.Row, e.Action));
                }
            }

            public void RemoveOnlineReportRow(OnlineReportRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the OnlineReport table.</summary>
        public partial class OnlineReportRow : DataRow
        {
            private OnlineReportDataTable tableOnlineReport;

            internal OnlineReportRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOnlineReport = (OnlineReportDataTable)this.Table;
            }

            public Guid ReportID
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableOnlineReport.ReportIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReportID' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.ReportIDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOnlineReport.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.NameColumn] = value; }
            }

            public string FullName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOnlineReport.FullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullName' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.FullNameColumn] = value; }
            }

            public string URL
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOnlineReport.URLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'URL' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.URLColumn] = value; }
            }

            public int ReportType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOnlineReport.ReportTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReportType' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.ReportTypeColumn] = value; }
            }

            public Guid ParentID
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableOnlineReport.ParentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentID' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.ParentIDColumn] = value; }
            }

            public Guid GroupID
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableOnlineReport.GroupIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GroupID' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.GroupIDColumn] = value; }
            }

            public bool IsFolder
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableOnlineReport.IsFolderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsFolder' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.IsFolderColumn] = value; }
            }

            public string ParentName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOnlineReport.ParentNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentName' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.ParentNameColumn] = value; }
            }

            public int SortOrder
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOnlineReport.SortOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SortOrder' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.SortOrderColumn] = value; }
            }

            public string Code
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOnlineReport.CodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'OnlineReport' is DBNull.", e);
                    }
                }
                set { this[this.tableOnlineReport.CodeColumn] = value; }
            }

            public bool IsReportIDNull()
            {
                return this.IsNull(this.tableOnlineReport.ReportIDColumn);
            }

            public void SetReportIDNull()
            {
                this[this.tableOnlineReport.ReportIDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableOnlineReport.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableOnlineReport.NameColumn] = Convert.DBNull;
            }

            public bool IsFullNameNull()
            {
                return this.IsNull(this.tableOnlineReport.FullNameColumn);
            }

            public void SetFullNameNull()
            {
                this[this.tableOnlineReport.FullNameColumn] = Convert.DBNull;
            }

            public bool IsURLNull()
            {
                return this.IsNull(this.tableOnlineReport.URLColumn);
            }

            public void SetURLNull()
            {
                this[this.tableOnlineReport.URLColumn] = Convert.DBNull;
            }

            public bool IsReportTypeNull()
            {
                return this.IsNull(this.tableOnlineReport.ReportTypeColumn);
            }

            public void SetReportTypeNull()
            {
                this[this.tableOnlineReport.ReportTypeColumn] = Convert.DBNull;
            }

            public bool IsParentIDNull()
            {
                return this.IsNull(this.tableOnlineReport.ParentIDColumn);
            }

            public void SetParentIDNull()
            {
                this[this.tableOnlineReport.ParentIDColumn] = Convert.DBNull;
            }

            public bool IsGroupIDNull()
            {
                return this.IsNull(this.tableOnlineReport.GroupIDColumn);
            }

            public void SetGroupIDNull()
            {
                this[this.tableOnlineReport.GroupIDColumn] = Convert.DBNull;
            }

            public bool IsIsFolderNull()
            {
                return this.IsNull(this.tableOnlineReport.IsFolderColumn);
            }

            public void SetIsFolderNull()
            {
                this[this.tableOnlineReport.IsFolderColumn] = Convert.DBNull;
            }

            public bool IsParentNameNull()
            {
                return this.IsNull(this.tableOnlineReport.ParentNameColumn);
            }

            public void SetParentNameNull()
            {
                this[this.tableOnlineReport.ParentNameColumn] = Convert.DBNull;
            }

            public bool IsSortOrderNull()
            {
                return this.IsNull(this.tableOnlineReport.SortOrderColumn);
            }

            public void SetSortOrderNull()
            {
                this[this.tableOnlineReport.SortOrderColumn] = Convert.DBNull;
            }

            public bool IsCodeNull()
            {
                return this.IsNull(this.tableOnlineReport.CodeColumn);
            }

            public void SetCodeNull()
            {
                this[this.tableOnlineReport.CodeColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a OnlineReportRow.</summary>
        public class OnlineReportRowChangeEvent : EventArgs
        {
            private OnlineReportRow eventRow;
            private DataRowAction eventAction;

            public OnlineReportRowChangeEvent(OnlineReportRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OnlineReportRow Row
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
