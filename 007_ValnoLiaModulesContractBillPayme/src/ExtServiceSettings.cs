using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.BillPayment
{
    /// <summary>
    /// The settings of an external service provider: Request names the service, store and register
    /// asked for; ExtService and ExtServiceProperties hold the provider and its named properties.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ExtServiceSettings : DataSet
    {
        private RequestDataTable tableRequest;
        private ExtServiceDataTable tableExtService;
        private ExtServicePropertiesDataTable tableExtServiceProperties;
        private ExtServiceSessionsDataTable tableExtServiceSessions;

        public ExtServiceSettings()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ExtServiceSettings(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public RequestDataTable Request
        {
            get { return tableRequest; }
        }

        public ExtServiceDataTable ExtService
        {
            get { return tableExtService; }
        }

        public ExtServicePropertiesDataTable ExtServiceProperties
        {
            get { return tableExtServiceProperties; }
        }

        public ExtServiceSessionsDataTable ExtServiceSessions
        {
            get { return tableExtServiceSessions; }
        }

        public override DataSet Clone()
        {
            ExtServiceSettings clone = (ExtServiceSettings)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableRequest = (RequestDataTable)Tables["Request"];
            if (tableRequest != null)
            {
                tableRequest.InitVars();
            }
            tableExtService = (ExtServiceDataTable)Tables["ExtService"];
            if (tableExtService != null)
            {
                tableExtService.InitVars();
            }
            tableExtServiceProperties = (ExtServicePropertiesDataTable)Tables["ExtServiceProperties"];
            if (tableExtServiceProperties != null)
            {
                tableExtServiceProperties.InitVars();
            }
            tableExtServiceSessions = (ExtServiceSessionsDataTable)Tables["ExtServiceSessions"];
            if (tableExtServiceSessions != null)
            {
                tableExtServiceSessions.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "ExtServiceSettings";
            EnforceConstraints = false;
            tableRequest = new RequestDataTable();
            Tables.Add(tableRequest);
            tableExtService = new ExtServiceDataTable();
            Tables.Add(tableExtService);
            tableExtServiceProperties = new ExtServicePropertiesDataTable();
            Tables.Add(tableExtServiceProperties);
            tableExtServiceSessions = new ExtServiceSessionsDataTable();
            Tables.Add(tableExtServiceSessions);
        }

        /// <summary>The "Request" table.</summary>
        [Serializable]
        public partial class RequestDataTable : TypedTableBase<RequestRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnLocationID;
            private DataColumn columnCashRegisterName;
            private DataColumn columnUserName;

            public RequestDataTable()
            {
                TableName = "Request";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected RequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public DataColumn CashRegisterNameColumn
            {
                get { return columnCashRegisterName; }
            }

            public DataColumn UserNameColumn
            {
                get { return columnUserName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public RequestRow this[int index]
            {
                get { return (RequestRow)Rows[index]; }
            }

            public RequestRow NewRequestRow()
            {
                return (RequestRow)NewRow();
            }

            public void AddRequestRow(RequestRow row)
            {
                Rows.Add(row);
            }

            public RequestRow AddRequestRow(string serviceCode, int locationID, string cashRegisterName, string userName)
            {
                RequestRow row = (RequestRow)NewRow();
                row.ItemArray = new object[] { serviceCode, locationID, cashRegisterName, userName };
                Rows.Add(row);
                return row;
            }

            public void RemoveRequestRow(RequestRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                RequestDataTable clone = (RequestDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new RequestDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnLocationID = Columns["LocationID"];
                columnCashRegisterName = Columns["CashRegisterName"];
                columnUserName = Columns["UserName"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                columnCashRegisterName = new DataColumn("CashRegisterName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCashRegisterName);
                columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserName);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new RequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(RequestRow);
            }
        }

        /// <summary>A row of the "Request" table.</summary>
        public partial class RequestRow : DataRow
        {
            private readonly RequestDataTable tableRequest;

            internal RequestRow(DataRowBuilder builder)
                : base(builder)
            {
                tableRequest = (RequestDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableRequest.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[tableRequest.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableRequest.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableRequest.ServiceCodeColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableRequest.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[tableRequest.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return IsNull(tableRequest.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tableRequest.LocationIDColumn] = Convert.DBNull;
            }

            public string CashRegisterName
            {
                get
                {
                    try
                    {
                        return (string)this[tableRequest.CashRegisterNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CashRegisterName' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[tableRequest.CashRegisterNameColumn] = value; }
            }

            public bool IsCashRegisterNameNull()
            {
                return IsNull(tableRequest.CashRegisterNameColumn);
            }

            public void SetCashRegisterNameNull()
            {
                this[tableRequest.CashRegisterNameColumn] = Convert.DBNull;
            }

            public string UserName
            {
                get
                {
                    try
                    {
                        return (string)this[tableRequest.UserNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserName' in table 'Request' is DBNull.", e);
                    }
                }
                set { this[tableRequest.UserNameColumn] = value; }
            }

            public bool IsUserNameNull()
            {
                return IsNull(tableRequest.UserNameColumn);
            }

            public void SetUserNameNull()
            {
                this[tableRequest.UserNameColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ExtService" table.</summary>
        [Serializable]
        public partial class ExtServiceDataTable : TypedTableBase<ExtServiceRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnTitle;
            private DataColumn columnInstalled;
            private DataColumn columnActive;
            private DataColumn columnImage;

            public ExtServiceDataTable()
            {
                TableName = "ExtService";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ExtServiceDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn TitleColumn
            {
                get { return columnTitle; }
            }

            public DataColumn InstalledColumn
            {
                get { return columnInstalled; }
            }

            public DataColumn ActiveColumn
            {
                get { return columnActive; }
            }

            public DataColumn ImageColumn
            {
                get { return columnImage; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ExtServiceRow this[int index]
            {
                get { return (ExtServiceRow)Rows[index]; }
            }

            public ExtServiceRow NewExtServiceRow()
            {
                return (ExtServiceRow)NewRow();
            }

            public void AddExtServiceRow(ExtServiceRow row)
            {
                Rows.Add(row);
            }

            public ExtServiceRow AddExtServiceRow(string serviceCode, string title, string installed, string active, byte[] image)
            {
                ExtServiceRow row = (ExtServiceRow)NewRow();
                row.ItemArray = new object[] { serviceCode, title, installed, active, image };
                Rows.Add(row);
                return row;
            }

            public void RemoveExtServiceRow(ExtServiceRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ExtServiceDataTable clone = (ExtServiceDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtServiceDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnTitle = Columns["Title"];
                columnInstalled = Columns["Installed"];
                columnActive = Columns["Active"];
                columnImage = Columns["Image"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                Columns.Add(columnTitle);
                columnInstalled = new DataColumn("Installed", typeof(string), null, MappingType.Element);
                Columns.Add(columnInstalled);
                columnActive = new DataColumn("Active", typeof(string), null, MappingType.Element);
                Columns.Add(columnActive);
                columnImage = new DataColumn("Image", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnImage);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtServiceRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtServiceRow);
            }
        }

        /// <summary>A row of the "ExtService" table.</summary>
        public partial class ExtServiceRow : DataRow
        {
            private readonly ExtServiceDataTable tableExtService;

            internal ExtServiceRow(DataRowBuilder builder)
                : base(builder)
            {
                tableExtService = (ExtServiceDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtService.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'ExtService' is DBNull.", e);
                    }
                }
                set { this[tableExtService.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableExtService.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableExtService.ServiceCodeColumn] = Convert.DBNull;
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtService.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'ExtService' is DBNull.", e);
                    }
                }
                set { this[tableExtService.TitleColumn] = value; }
            }

            public bool IsTitleNull()
            {
                return IsNull(tableExtService.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[tableExtService.TitleColumn] = Convert.DBNull;
            }

            public string Installed
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtService.InstalledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Installed' in table 'ExtService' is DBNull.", e);
                    }
                }
                set { this[tableExtService.InstalledColumn] = value; }
            }

            public bool IsInstalledNull()
            {
                return IsNull(tableExtService.InstalledColumn);
            }

            public void SetInstalledNull()
            {
                this[tableExtService.InstalledColumn] = Convert.DBNull;
            }

            public string Active
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtService.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'ExtService' is DBNull.", e);
                    }
                }
                set { this[tableExtService.ActiveColumn] = value; }
            }

            public bool IsActiveNull()
            {
                return IsNull(tableExtService.ActiveColumn);
            }

            public void SetActiveNull()
            {
                this[tableExtService.ActiveColumn] = Convert.DBNull;
            }

            public byte[] Image
            {
                get
                {
                    try
                    {
                        return (byte[])this[tableExtService.ImageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Image' in table 'ExtService' is DBNull.", e);
                    }
                }
                set { this[tableExtService.ImageColumn] = value; }
            }

            public bool IsImageNull()
            {
                return IsNull(tableExtService.ImageColumn);
            }

            public void SetImageNull()
            {
                this[tableExtService.ImageColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ExtServiceProperties" table.</summary>
        [Serializable]
        public partial class ExtServicePropertiesDataTable : TypedTableBase<ExtServicePropertiesRow>
        {
            private DataColumn columnPropertyName;
            private DataColumn columnPropertyValue;

            public ExtServicePropertiesDataTable()
            {
                TableName = "ExtServiceProperties";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ExtServicePropertiesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn PropertyNameColumn
            {
                get { return columnPropertyName; }
            }

            public DataColumn PropertyValueColumn
            {
                get { return columnPropertyValue; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ExtServicePropertiesRow this[int index]
            {
                get { return (ExtServicePropertiesRow)Rows[index]; }
            }

            public ExtServicePropertiesRow NewExtServicePropertiesRow()
            {
                return (ExtServicePropertiesRow)NewRow();
            }

            public void AddExtServicePropertiesRow(ExtServicePropertiesRow row)
            {
                Rows.Add(row);
            }

            public ExtServicePropertiesRow AddExtServicePropertiesRow(string propertyName, string propertyValue)
            {
                ExtServicePropertiesRow row = (ExtServicePropertiesRow)NewRow();
                row.ItemArray = new object[] { propertyName, propertyValue };
                Rows.Add(row);
                return row;
            }

            public void RemoveExtServicePropertiesRow(ExtServicePropertiesRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ExtServicePropertiesDataTable clone = (ExtServicePropertiesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtServicePropertiesDataTable();
            }

            internal void InitVars()
            {
                columnPropertyName = Columns["PropertyName"];
                columnPropertyValue = Columns["PropertyValue"];
            }

            private void InitClass()
            {
                columnPropertyName = new DataColumn("PropertyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyName);
                columnPropertyValue = new DataColumn("PropertyValue", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtServicePropertiesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtServicePropertiesRow);
            }
        }

        /// <summary>A row of the "ExtServiceProperties" table.</summary>
        public partial class ExtServicePropertiesRow : DataRow
        {
            private readonly ExtServicePropertiesDataTable tableExtServiceProperties;

            internal ExtServicePropertiesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableExtServiceProperties = (ExtServicePropertiesDataTable)Table;
            }

            public string PropertyName
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtServiceProperties.PropertyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyName' in table 'ExtServiceProperties' is DBNull.", e);
                    }
                }
                set { this[tableExtServiceProperties.PropertyNameColumn] = value; }
            }

            public bool IsPropertyNameNull()
            {
                return IsNull(tableExtServiceProperties.PropertyNameColumn);
            }

            public void SetPropertyNameNull()
            {
                this[tableExtServiceProperties.PropertyNameColumn] = Convert.DBNull;
            }

            public string PropertyValue
            {
                get
                {
                    try
                    {
                        return (string)this[tableExtServiceProperties.PropertyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyValue' in table 'ExtServiceProperties' is DBNull.", e);
                    }
                }
                set { this[tableExtServiceProperties.PropertyValueColumn] = value; }
            }

            public bool IsPropertyValueNull()
            {
                return IsNull(tableExtServiceProperties.PropertyValueColumn);
            }

            public void SetPropertyValueNull()
            {
                this[tableExtServiceProperties.PropertyValueColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ExtServiceSessions" table.</summary>
        [Serializable]
        public partial class ExtServiceSessionsDataTable : TypedTableBase<ExtServiceSessionsRow>
        {

            public ExtServiceSessionsDataTable()
            {
                TableName = "ExtServiceSessions";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ExtServiceSessionsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ExtServiceSessionsRow this[int index]
            {
                get { return (ExtServiceSessionsRow)Rows[index]; }
            }

            public ExtServiceSessionsRow NewExtServiceSessionsRow()
            {
                return (ExtServiceSessionsRow)NewRow();
            }

            public void AddExtServiceSessionsRow(ExtServiceSessionsRow row)
            {
                Rows.Add(row);
            }

            public void RemoveExtServiceSessionsRow(ExtServiceSessionsRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ExtServiceSessionsDataTable clone = (ExtServiceSessionsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtServiceSessionsDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtServiceSessionsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtServiceSessionsRow);
            }
        }

        /// <summary>A row of the "ExtServiceSessions" table.</summary>
        public partial class ExtServiceSessionsRow : DataRow
        {
            private readonly ExtServiceSessionsDataTable tableExtServiceSessions;

            internal ExtServiceSessionsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableExtServiceSessions = (ExtServiceSessionsDataTable)Table;
            }
        }
    }
}
