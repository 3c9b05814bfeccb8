using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.Widgets
{
    /// <summary>
    /// A command of the widgets service (its DataSetName names the command) with its arguments: a widget, a commission period, a KPI or the user's settings.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("RequestSchema")]
    public partial class RequestSchema : DataSet
    {
        private RequestDataTable tableRequest;
        private RequestCommissionDataTable tableRequestCommission;
        private RequestKPIDataTable tableRequestKPI;
        private UserSettingsDataTable tableUserSettings;

        public RequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected RequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Request"] != null)
                {
                    base.Tables.Add(new RequestDataTable(ds.Tables["Request"]));
                }
                if (ds.Tables["RequestCommission"] != null)
                {
                    base.Tables.Add(new RequestCommissionDataTable(ds.Tables["RequestCommission"]));
                }
                if (ds.Tables["RequestKPI"] != null)
                {
                    base.Tables.Add(new RequestKPIDataTable(ds.Tables["RequestKPI"]));
                }
                if (ds.Tables["UserSettings"] != null)
                {
                    base.Tables.Add(new UserSettingsDataTable(ds.Tables["UserSettings"]));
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
        public RequestDataTable Request
        {
            get { return this.tableRequest; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RequestCommissionDataTable RequestCommission
        {
            get { return this.tableRequestCommission; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public RequestKPIDataTable RequestKPI
        {
            get { return this.tableRequestKPI; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public UserSettingsDataTable UserSettings
        {
            get { return this.tableUserSettings; }
        }

        public override DataSet Clone()
        {
            RequestSchema cln = (RequestSchema)base.Clone();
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
            this.tableRequest = (RequestDataTable)base.Tables["Request"];
            if (initTable && this.tableRequest != null)
            {
                this.tableRequest.InitVars();
            }
            this.tableRequestCommission = (RequestCommissionDataTable)base.Tables["RequestCommission"];
            if (initTable && this.tableRequestCommission != null)
            {
                this.tableRequestCommission.InitVars();
            }
            this.tableRequestKPI = (RequestKPIDataTable)base.Tables["RequestKPI"];
            if (initTable && this.tableRequestKPI != null)
            {
                this.tableRequestKPI.InitVars();
            }
            this.tableUserSettings = (UserSettingsDataTable)base.Tables["UserSettings"];
            if (initTable && this.tableUserSettings != null)
            {
                this.tableUserSettings.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "RequestSchema";
            this.Namespace = "http://tempuri.org/RequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableRequest = new RequestDataTable();
            base.Tables.Add(this.tableRequest);
            this.tableRequestCommission = new RequestCommissionDataTable();
            base.Tables.Add(this.tableRequestCommission);
            this.tableRequestKPI = new RequestKPIDataTable();
            base.Tables.Add(this.tableRequestKPI);
            this.tableUserSettings = new UserSettingsDataTable();
            base.Tables.Add(this.tableUserSettings);
        }

        public delegate void RequestRowChangeEventHandler(object sender, RequestRowChangeEvent e);

        public delegate void RequestCommissionRowChangeEventHandler(object sender, RequestCommissionRowChangeEvent e);

        public delegate void RequestKPIRowChangeEventHandler(object sender, RequestKPIRowChangeEvent e);

        public delegate void UserSettingsRowChangeEventHandler(object sender, UserSettingsRowChangeEvent e);

        /// <summary>The Request table.</summary>
        [Serializable]
        public partial class RequestDataTable : TypedTableBase<RequestRow>
        {
            private DataColumn columnUserID;
            private DataColumn columnCaption;
            private DataColumn columnWidgetTypeID;
            private DataColumn columnData;
            private DataColumn columnIsActive;
            private DataColumn columnIsPublished;
            private DataColumn columnParentID;
            private DataColumn columnSortOrder;
            private DataColumn columnWidgetID;

            public RequestDataTable()
            {
                this.TableName = "Request";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RequestDataTable(DataTable table)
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

            protected RequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            public DataColumn CaptionColumn
            {
                get { return this.columnCaption; }
            }

            public DataColumn WidgetTypeIDColumn
            {
                get { return this.columnWidgetTypeID; }
            }

            public DataColumn DataColumn
            {
                get { return this.columnData; }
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

            public DataColumn WidgetIDColumn
            {
                get { return this.columnWidgetID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RequestRow this[int index]
            {
                get { return (RequestRow)this.Rows[index]; }
            }

            public event RequestRowChangeEventHandler RequestRowChanged;

            public void AddRequestRow(RequestRow row)
            {
                this.Rows.Add(row);
            }

            public RequestRow AddRequestRow(int UserID, string Caption, int WidgetTypeID, string Data, bool IsActive, bool IsPublished, int ParentID, int SortOrder, int WidgetID)
            {
                RequestRow rowRequestRow = (RequestRow)this.NewRow();
                object[] columnValuesArray = new object[] { UserID, Caption, WidgetTypeID, Data, IsActive, IsPublished, ParentID, SortOrder, WidgetID };
                rowRequestRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRequestRow);
                return rowRequestRow;
            }

            public override DataTable Clone()
            {
                RequestDataTable cln = (RequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RequestDataTable();
            }

            internal void InitVars()
            {
                this.columnUserID = base.Columns["UserID"];
                this.columnCaption = base.Columns["Caption"];
                this.columnWidgetTypeID = base.Columns["WidgetTypeID"];
                this.columnData = base.Columns["Data"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnIsPublished = base.Columns["IsPublished"];
                this.columnParentID = base.Columns["ParentID"];
                this.columnSortOrder = base.Columns["SortOrder"];
                this.columnWidgetID = base.Columns["WidgetID"];
            }

            private void InitClass()
            {
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnCaption = new DataColumn("Caption", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCaption);
                this.columnWidgetTypeID = new DataColumn("WidgetTypeID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWidgetTypeID);
                this.columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnData);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnIsPublished = new DataColumn("IsPublished", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsPublished);
                this.columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnSortOrder = new DataColumn("SortOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortOrder);
                this.columnWidgetID = new DataColumn("WidgetID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWidgetID);
            }

            public RequestRow NewRequestRow()
            {
                return (RequestRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RequestRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RequestRowChanged != null)
                {
                    this.RequestRowChanged(this, new RequestRowChangeEvent((RequestRow)e.Row, e.Action));
                }
            }

            public void RemoveRequestRow(RequestRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The RequestCommission table.</summary>
        [Serializable]
        public partial class RequestCommissionDataTable : TypedTableBase<RequestCommissionRow>
        {
            private DataColumn columnDateFrom;
            private DataColumn columnDateTo;
            private DataColumn columnUserID;
            private DataColumn columnTZDiff;
            private DataColumn columnDaylightChanges;
            private DataColumn columnGetFromWR;

            public RequestCommissionDataTable()
            {
                this.TableName = "RequestCommission";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RequestCommissionDataTable(DataTable table)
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

            protected RequestCommissionDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn DateFromColumn
            {
                get { return this.columnDateFrom; }
            }

            public DataColumn DateToColumn
            {
                get { return this.columnDateTo; }
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            public DataColumn TZDiffColumn
            {
                get { return this.columnTZDiff; }
            }

            public DataColumn DaylightChangesColumn
            {
                get { return this.columnDaylightChanges; }
            }

            public DataColumn GetFromWRColumn
            {
                get { return this.columnGetFromWR; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RequestCommissionRow this[int index]
            {
                get { return (RequestCommissionRow)this.Rows[index]; }
            }

            public event RequestCommissionRowChangeEventHandler RequestCommissionRowChanged;

            public void AddRequestCommissionRow(RequestCommissionRow row)
            {
                this.Rows.Add(row);
            }

            public RequestCommissionRow AddRequestCommissionRow(DateTime DateFrom, DateTime DateTo, int UserID, int TZDiff, bool DaylightChanges, bool GetFromWR)
            {
                RequestCommissionRow rowRequestCommissionRow = (RequestCommissionRow)this.NewRow();
                object[] columnValuesArray = new object[] { DateFrom, DateTo, UserID, TZDiff, DaylightChanges, GetFromWR };
                rowRequestCommissionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRequestCommissionRow);
                return rowRequestCommissionRow;
            }

            public override DataTable Clone()
            {
                RequestCommissionDataTable cln = (RequestCommissionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RequestCommissionDataTable();
            }

            internal void InitVars()
            {
                this.columnDateFrom = base.Columns["DateFrom"];
                this.columnDateTo = base.Columns["DateTo"];
                this.columnUserID = base.Columns["UserID"];
                this.columnTZDiff = base.Columns["TZDiff"];
                this.columnDaylightChanges = base.Columns["DaylightChanges"];
                this.columnGetFromWR = base.Columns["GetFromWR"];
            }

            private void InitClass()
            {
                this.columnDateFrom = new DataColumn("DateFrom", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateFrom);
                this.columnDateTo = new DataColumn("DateTo", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateTo);
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnTZDiff = new DataColumn("TZDiff", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTZDiff);
                this.columnDaylightChanges = new DataColumn("DaylightChanges", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnDaylightChanges);
                this.columnGetFromWR = new DataColumn("GetFromWR", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnGetFromWR);
            }

            public RequestCommissionRow NewRequestCommissionRow()
            {
                return (RequestCommissionRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RequestCommissionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RequestCommissionRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RequestCommissionRowChanged != null)
                {
                    this.RequestCommissionRowChanged(this, new RequestCommissionRowChangeEvent((RequestCommissionRow)e.Row, e.Action));
                }
            }

            public void RemoveRequestCommissionRow(RequestCommissionRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The RequestKPI table.</summary>
        [Serializable]
        public partial class RequestKPIDataTable : TypedTableBase<RequestKPIRow>
        {
            private DataColumn columnKpiID;
            private DataColumn columnStoreID;
            private DataColumn columnUserID;

            public RequestKPIDataTable()
            {
                this.TableName = "RequestKPI";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal RequestKPIDataTable(DataTable table)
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

            protected RequestKPIDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn KpiIDColumn
            {
                get { return this.columnKpiID; }
            }

            public DataColumn StoreIDColumn
            {
                get { return this.columnStoreID; }
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public RequestKPIRow this[int index]
            {
                get { return (RequestKPIRow)this.Rows[index]; }
            }

            public event RequestKPIRowChangeEventHandler RequestKPIRowChanged;

            public void AddRequestKPIRow(RequestKPIRow row)
            {
                this.Rows.Add(row);
            }

            public RequestKPIRow AddRequestKPIRow(int KpiID, int StoreID, int UserID)
            {
                RequestKPIRow rowRequestKPIRow = (RequestKPIRow)this.NewRow();
                object[] columnValuesArray = new object[] { KpiID, StoreID, UserID };
                rowRequestKPIRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRequestKPIRow);
                return rowRequestKPIRow;
            }

            public override DataTable Clone()
            {
                RequestKPIDataTable cln = (RequestKPIDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new RequestKPIDataTable();
            }

            internal void InitVars()
            {
                this.columnKpiID = base.Columns["KpiID"];
                this.columnStoreID = base.Columns["StoreID"];
                this.columnUserID = base.Columns["UserID"];
            }

            private void InitClass()
            {
                this.columnKpiID = new DataColumn("KpiID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnKpiID);
                this.columnStoreID = new DataColumn("StoreID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnStoreID);
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
            }

            public RequestKPIRow NewRequestKPIRow()
            {
                return (RequestKPIRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RequestKPIRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RequestKPIRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.RequestKPIRowChanged != null)
                {
                    this.RequestKPIRowChanged(this, new RequestKPIRowChangeEvent((RequestKPIRow)e.Row, e.Action));
                }
            }

            public void RemoveRequestKPIRow(RequestKPIRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The UserSettings table.</summary>
        [Serializable]
        public partial class UserSettingsDataTable : TypedTableBase<UserSettingsRow>
        {
            private DataColumn columnUserID;
            private DataColumn columnSetType;
            private DataColumn columnUserSettings;

            public UserSettingsDataTable()
            {
                this.TableName = "UserSettings";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal UserSettingsDataTable(DataTable table)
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

            protected UserSettingsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            public DataColumn SetTypeColumn
            {
                get { return this.columnSetType; }
            }

            public DataColumn UserSettingsColumn
            {
                get { return this.columnUserSettings; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public UserSettingsRow this[int index]
            {
                get { return (UserSettingsRow)this.Rows[index]; }
            }

            public event UserSettingsRowChangeEventHandler UserSettingsRowChanged;

            public void AddUserSettingsRow(UserSettingsRow row)
            {
                this.Rows.Add(row);
            }

            public UserSettingsRow AddUserSettingsRow(int UserID, int SetType, string UserSettings)
            {
                UserSettingsRow rowUserSettingsRow = (UserSettingsRow)this.NewRow();
                object[] columnValuesArray = new object[] { UserID, SetType, UserSettings };
                rowUserSettingsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowUserSettingsRow);
                return rowUserSettingsRow;
            }

            public override DataTable Clone()
            {
                UserSettingsDataTable cln = (UserSettingsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new UserSettingsDataTable();
            }

            internal void InitVars()
            {
                this.columnUserID = base.Columns["UserID"];
                this.columnSetType = base.Columns["SetType"];
                this.columnUserSettings = base.Columns["UserSettings"];
            }

            private void InitClass()
            {
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnSetType = new DataColumn("SetType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSetType);
                this.columnUserSettings = new DataColumn("UserSettings", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserSettings);
            }

            public UserSettingsRow NewUserSettingsRow()
            {
                return (UserSettingsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new UserSettingsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(UserSettingsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.UserSettingsRowChanged != null)
                {
                    this.UserSettingsRowChanged(this, new UserSettingsRowChangeEvent((UserSettingsRow)e.Row, e.Action));
                }
            }

            public void RemoveUserSettingsRow(UserSettingsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Request table.</summary>
        public partial class RequestRow : DataRow
        {
            private RequestDataTable tableRequest;

            internal RequestRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRequest = (RequestDataTable)this.Table;
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequest.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.UserIDColumn] = value; }
            }

            public string Caption
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRequest.CaptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Caption' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.CaptionColumn] = value; }
            }

            public int WidgetTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequest.WidgetTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WidgetTypeID' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.WidgetTypeIDColumn] = value; }
            }

            public string Data
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableRequest.DataColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Data' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.DataColumn] = value; }
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRequest.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.IsActiveColumn] = value; }
            }

            public bool IsPublished
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRequest.IsPublishedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPublished' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.IsPublishedColumn] = value; }
            }

            public int ParentID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequest.ParentIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentID' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.ParentIDColumn] = value; }
            }

            public int SortOrder
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequest.SortOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SortOrder' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.SortOrderColumn] = value; }
            }

            public int WidgetID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequest.WidgetIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WidgetID' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[this.tableRequest.WidgetIDColumn] = value; }
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableRequest.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableRequest.UserIDColumn] = Convert.DBNull;
            }

            public bool IsCaptionNull()
            {
                return this.IsNull(this.tableRequest.CaptionColumn);
            }

            public void SetCaptionNull()
            {
                this[this.tableRequest.CaptionColumn] = Convert.DBNull;
            }

            public bool IsWidgetTypeIDNull()
            {
                return this.IsNull(this.tableRequest.WidgetTypeIDColumn);
            }

            public void SetWidgetTypeIDNull()
            {
                this[this.tableRequest.WidgetTypeIDColumn] = Convert.DBNull;
            }

            public bool IsDataNull()
            {
                return this.IsNull(this.tableRequest.DataColumn);
            }

            public void SetDataNull()
            {
                this[this.tableRequest.DataColumn] = Convert.DBNull;
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableRequest.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableRequest.IsActiveColumn] = Convert.DBNull;
            }

            public bool IsIsPublishedNull()
            {
                return this.IsNull(this.tableRequest.IsPublishedColumn);
            }

            public void SetIsPublishedNull()
            {
                this[this.tableRequest.IsPublishedColumn] = Convert.DBNull;
            }

            public bool IsParentIDNull()
            {
                return this.IsNull(this.tableRequest.ParentIDColumn);
            }

            public void SetParentIDNull()
            {
                this[this.tableRequest.ParentIDColumn] = Convert.DBNull;
            }

            public bool IsSortOrderNull()
            {
                return this.IsNull(this.tableRequest.SortOrderColumn);
            }

            public void SetSortOrderNull()
            {
                this[this.tableRequest.SortOrderColumn] = Convert.DBNull;
            }

            public bool IsWidgetIDNull()
            {
                return this.IsNull(this.tableRequest.WidgetIDColumn);
            }

            public void SetWidgetIDNull()
            {
                this[this.tableRequest.WidgetIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the RequestCommission table.</summary>
        public partial class RequestCommissionRow : DataRow
        {
            private RequestCommissionDataTable tableRequestCommission;

            internal RequestCommissionRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRequestCommission = (RequestCommissionDataTable)this.Table;
            }

            public DateTime DateFrom
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableRequestCommission.DateFromColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateFrom' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.DateFromColumn] = value; }
            }

            public DateTime DateTo
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableRequestCommission.DateToColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateTo' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.DateToColumn] = value; }
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequestCommission.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.UserIDColumn] = value; }
            }

            public int TZDiff
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequestCommission.TZDiffColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TZDiff' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.TZDiffColumn] = value; }
            }

            public bool DaylightChanges
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRequestCommission.DaylightChangesColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DaylightChanges' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.DaylightChangesColumn] = value; }
            }

            public bool GetFromWR
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableRequestCommission.GetFromWRColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GetFromWR' in table 'RequestCommission' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestCommission.GetFromWRColumn] = value; }
            }

            public bool IsDateFromNull()
            {
                return this.IsNull(this.tableRequestCommission.DateFromColumn);
            }

            public void SetDateFromNull()
            {
                this[this.tableRequestCommission.DateFromColumn] = Convert.DBNull;
            }

            public bool IsDateToNull()
            {
                return this.IsNull(this.tableRequestCommission.DateToColumn);
            }

            public void SetDateToNull()
            {
                this[this.tableRequestCommission.DateToColumn] = Convert.DBNull;
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableRequestCommission.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableRequestCommission.UserIDColumn] = Convert.DBNull;
            }

            public bool IsTZDiffNull()
            {
                return this.IsNull(this.tableRequestCommission.TZDiffColumn);
            }

            public void SetTZDiffNull()
            {
                this[this.tableRequestCommission.TZDiffColumn] = Convert.DBNull;
            }

            public bool IsDaylightChangesNull()
            {
                return this.IsNull(this.tableRequestCommission.DaylightChangesColumn);
            }

            public void SetDaylightChangesNull()
            {
                this[this.tableRequestCommission.DaylightChangesColumn] = Convert.DBNull;
            }

            public bool IsGetFromWRNull()
            {
                return this.IsNull(this.tableRequestCommission.GetFromWRColumn);
            }

            public void SetGetFromWRNull()
            {
                this[this.tableRequestCommission.GetFromWRColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the RequestKPI table.</summary>
        public partial class RequestKPIRow : DataRow
        {
            private RequestKPIDataTable tableRequestKPI;

            internal RequestKPIRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableRequestKPI = (RequestKPIDataTable)this.Table;
            }

            public int KpiID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequestKPI.KpiIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KpiID' in table 'RequestKPI' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestKPI.KpiIDColumn] = value; }
            }

            public int StoreID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequestKPI.StoreIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StoreID' in table 'RequestKPI' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestKPI.StoreIDColumn] = value; }
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableRequestKPI.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'RequestKPI' is DBNull.", e);
                    }
                }
                set { this[this.tableRequestKPI.UserIDColumn] = value; }
            }

            public bool IsKpiIDNull()
            {
                return this.IsNull(this.tableRequestKPI.KpiIDColumn);
            }

            public void SetKpiIDNull()
            {
                this[this.tableRequestKPI.KpiIDColumn] = Convert.DBNull;
            }

            public bool IsStoreIDNull()
            {
                return this.IsNull(this.tableRequestKPI.StoreIDColumn);
            }

            public void SetStoreIDNull()
            {
                this[this.tableRequestKPI.StoreIDColumn] = Convert.DBNull;
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableRequestKPI.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableRequestKPI.UserIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the UserSettings table.</summary>
        public partial class UserSettingsRow : DataRow
        {
            private UserSettingsDataTable tableUserSettings;

            internal UserSettingsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableUserSettings = (UserSettingsDataTable)this.Table;
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableUserSettings.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'UserSettings' is DBNull.", e);
                    }
                }
                set { this[this.tableUserSettings.UserIDColumn] = value; }
            }

            public int SetType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableUserSettings.SetTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SetType' in table 'UserSettings' is DBNull.", e);
                    }
                }
                set { this[this.tableUserSettings.SetTypeColumn] = value; }
            }

            public string UserSettings
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableUserSettings.UserSettingsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserSettings' in table 'UserSettings' is DBNull.", e);
                    }
                }
                set { this[this.tableUserSettings.UserSettingsColumn] = value; }
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableUserSettings.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableUserSettings.UserIDColumn] = Convert.DBNull;
            }

            public bool IsSetTypeNull()
            {
                return this.IsNull(this.tableUserSettings.SetTypeColumn);
            }

            public void SetSetTypeNull()
            {
                this[this.tableUserSettings.SetTypeColumn] = Convert.DBNull;
            }

            public bool IsUserSettingsNull()
            {
                return this.IsNull(this.tableUserSettings.UserSettingsColumn);
            }

            public void SetUserSettingsNull()
            {
                this[this.tableUserSettings.UserSettingsColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a RequestRow.</summary>
        public class RequestRowChangeEvent : EventArgs
        {
            private RequestRow eventRow;
            private DataRowAction eventAction;

            public RequestRowChangeEvent(RequestRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RequestRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a RequestCommissionRow.</summary>
        public class RequestCommissionRowChangeEvent : EventArgs
        {
            private RequestCommissionRow eventRow;
            private DataRowAction eventAction;

            public RequestCommissionRowChangeEvent(RequestCommissionRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RequestCommissionRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a RequestKPIRow.</summary>
        public class RequestKPIRowChangeEvent : EventArgs
        {
            private RequestKPIRow eventRow;
            private DataRowAction eventAction;

            public RequestKPIRowChangeEvent(RequestKPIRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public RequestKPIRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a UserSettingsRow.</summary>
        public class UserSettingsRowChangeEvent : EventArgs
        {
            private UserSettingsRow eventRow;
            private DataRowAction eventAction;

            public UserSettingsRowChangeEvent(UserSettingsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public UserSettingsRow Row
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
