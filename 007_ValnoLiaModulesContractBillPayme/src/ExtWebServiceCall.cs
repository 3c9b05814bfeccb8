using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.BillPayment
{
    /// <summary>
    /// A call to an external bill-payment web service, run through the document facade under
    /// FrmWizard.ServiceID_BillPayment: CallParams carries the command, CallResponse the server's answer.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class ExtWebServiceCall : DataSet
    {
        private CallParamsDataTable tableCallParams;
        private CallResponseDataTable tableCallResponse;

        public ExtWebServiceCall()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ExtWebServiceCall(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public CallParamsDataTable CallParams
        {
            get { return tableCallParams; }
        }

        public CallResponseDataTable CallResponse
        {
            get { return tableCallResponse; }
        }

        public override DataSet Clone()
        {
            ExtWebServiceCall clone = (ExtWebServiceCall)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableCallParams = (CallParamsDataTable)Tables["CallParams"];
            if (tableCallParams != null)
            {
                tableCallParams.InitVars();
            }
            tableCallResponse = (CallResponseDataTable)Tables["CallResponse"];
            if (tableCallResponse != null)
            {
                tableCallResponse.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "ExtWebServiceCall";
            EnforceConstraints = false;
            tableCallParams = new CallParamsDataTable();
            Tables.Add(tableCallParams);
            tableCallResponse = new CallResponseDataTable();
            Tables.Add(tableCallResponse);
        }

        /// <summary>The "CallParams" table.</summary>
        [Serializable]
        public partial class CallParamsDataTable : TypedTableBase<CallParamsRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnCommandName;
            private DataColumn columnLocationID;
            private DataColumn columnCRRN;
            private DataColumn columnUserName;
            private DataColumn columnParams;
            private DataColumn columnTimeStamp;
            private DataColumn columnGMT;

            public CallParamsDataTable()
            {
                TableName = "CallParams";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CallParamsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn CommandNameColumn
            {
                get { return columnCommandName; }
            }

            public DataColumn LocationIDColumn
            {
                get { return columnLocationID; }
            }

            public DataColumn CRRNColumn
            {
                get { return columnCRRN; }
            }

            public DataColumn UserNameColumn
            {
                get { return columnUserName; }
            }

            public DataColumn ParamsColumn
            {
                get { return columnParams; }
            }

            public DataColumn TimeStampColumn
            {
                get { return columnTimeStamp; }
            }

            public DataColumn GMTColumn
            {
                get { return columnGMT; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CallParamsRow this[int index]
            {
                get { return (CallParamsRow)Rows[index]; }
            }

            public CallParamsRow NewCallParamsRow()
            {
                return (CallParamsRow)NewRow();
            }

            public void AddCallParamsRow(CallParamsRow row)
            {
                Rows.Add(row);
            }

            public CallParamsRow AddCallParamsRow(string serviceCode, string commandName, int locationID, string cRRN, string userName, string @params, string timeStamp, decimal gMT)
            {
                CallParamsRow row = (CallParamsRow)NewRow();
                row.ItemArray = new object[] { serviceCode, commandName, locationID, cRRN, userName, @params, timeStamp, gMT };
                Rows.Add(row);
                return row;
            }

            public void RemoveCallParamsRow(CallParamsRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CallParamsDataTable clone = (CallParamsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CallParamsDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnCommandName = Columns["CommandName"];
                columnLocationID = Columns["LocationID"];
                columnCRRN = Columns["CRRN"];
                columnUserName = Columns["UserName"];
                columnParams = Columns["Params"];
                columnTimeStamp = Columns["TimeStamp"];
                columnGMT = Columns["GMT"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnCommandName = new DataColumn("CommandName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCommandName);
                columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                Columns.Add(columnLocationID);
                columnCRRN = new DataColumn("CRRN", typeof(string), null, MappingType.Element);
                Columns.Add(columnCRRN);
                columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
                Columns.Add(columnUserName);
                columnParams = new DataColumn("Params", typeof(string), null, MappingType.Element);
                Columns.Add(columnParams);
                columnTimeStamp = new DataColumn("TimeStamp", typeof(string), null, MappingType.Element);
                Columns.Add(columnTimeStamp);
                columnGMT = new DataColumn("GMT", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnGMT);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CallParamsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CallParamsRow);
            }
        }

        /// <summary>A row of the "CallParams" table.</summary>
        public partial class CallParamsRow : DataRow
        {
            private readonly CallParamsDataTable tableCallParams;

            internal CallParamsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCallParams = (CallParamsDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableCallParams.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableCallParams.ServiceCodeColumn] = Convert.DBNull;
            }

            public string CommandName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.CommandNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommandName' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.CommandNameColumn] = value; }
            }

            public bool IsCommandNameNull()
            {
                return IsNull(tableCallParams.CommandNameColumn);
            }

            public void SetCommandNameNull()
            {
                this[tableCallParams.CommandNameColumn] = Convert.DBNull;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[tableCallParams.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.LocationIDColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return IsNull(tableCallParams.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[tableCallParams.LocationIDColumn] = Convert.DBNull;
            }

            public string CRRN
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.CRRNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CRRN' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.CRRNColumn] = value; }
            }

            public bool IsCRRNNull()
            {
                return IsNull(tableCallParams.CRRNColumn);
            }

            public void SetCRRNNull()
            {
                this[tableCallParams.CRRNColumn] = Convert.DBNull;
            }

            public string UserName
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.UserNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserName' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.UserNameColumn] = value; }
            }

            public bool IsUserNameNull()
            {
                return IsNull(tableCallParams.UserNameColumn);
            }

            public void SetUserNameNull()
            {
                this[tableCallParams.UserNameColumn] = Convert.DBNull;
            }

            public string Params
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.ParamsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Params' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.ParamsColumn] = value; }
            }

            public bool IsParamsNull()
            {
                return IsNull(tableCallParams.ParamsColumn);
            }

            public void SetParamsNull()
            {
                this[tableCallParams.ParamsColumn] = Convert.DBNull;
            }

            public string TimeStamp
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallParams.TimeStampColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TimeStamp' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.TimeStampColumn] = value; }
            }

            public bool IsTimeStampNull()
            {
                return IsNull(tableCallParams.TimeStampColumn);
            }

            public void SetTimeStampNull()
            {
                this[tableCallParams.TimeStampColumn] = Convert.DBNull;
            }

            public decimal GMT
            {
                get
                {
                    try
                    {
                        return (decimal)this[tableCallParams.GMTColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GMT' in table 'CallParams' is DBNull.", e);
                    }
                }
                set { this[tableCallParams.GMTColumn] = value; }
            }

            public bool IsGMTNull()
            {
                return IsNull(tableCallParams.GMTColumn);
            }

            public void SetGMTNull()
            {
                this[tableCallParams.GMTColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "CallResponse" table.</summary>
        [Serializable]
        public partial class CallResponseDataTable : TypedTableBase<CallResponseRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnErrorCode;
            private DataColumn columnErrorDescription;
            private DataColumn columnIsExternalError;
            private DataColumn columnResult;

            public CallResponseDataTable()
            {
                TableName = "CallResponse";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected CallResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn ErrorCodeColumn
            {
                get { return columnErrorCode; }
            }

            public DataColumn ErrorDescriptionColumn
            {
                get { return columnErrorDescription; }
            }

            public DataColumn IsExternalErrorColumn
            {
                get { return columnIsExternalError; }
            }

            public DataColumn ResultColumn
            {
                get { return columnResult; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CallResponseRow this[int index]
            {
                get { return (CallResponseRow)Rows[index]; }
            }

            public CallResponseRow NewCallResponseRow()
            {
                return (CallResponseRow)NewRow();
            }

            public void AddCallResponseRow(CallResponseRow row)
            {
                Rows.Add(row);
            }

            public CallResponseRow AddCallResponseRow(string serviceCode, string errorCode, string errorDescription, bool isExternalError, string result)
            {
                CallResponseRow row = (CallResponseRow)NewRow();
                row.ItemArray = new object[] { serviceCode, errorCode, errorDescription, isExternalError, result };
                Rows.Add(row);
                return row;
            }

            public void RemoveCallResponseRow(CallResponseRow row)
            {
                Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                CallResponseDataTable clone = (CallResponseDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new CallResponseDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnErrorCode = Columns["ErrorCode"];
                columnErrorDescription = Columns["ErrorDescription"];
                columnIsExternalError = Columns["IsExternalError"];
                columnResult = Columns["Result"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnErrorCode = new DataColumn("ErrorCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnErrorCode);
                columnErrorDescription = new DataColumn("ErrorDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnErrorDescription);
                columnIsExternalError = new DataColumn("IsExternalError", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsExternalError);
                columnResult = new DataColumn("Result", typeof(string), null, MappingType.Element);
                Columns.Add(columnResult);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CallResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CallResponseRow);
            }
        }

        /// <summary>A row of the "CallResponse" table.</summary>
        public partial class CallResponseRow : DataRow
        {
            private readonly CallResponseDataTable tableCallResponse;

            internal CallResponseRow(DataRowBuilder builder)
                : base(builder)
            {
                tableCallResponse = (CallResponseDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallResponse.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'CallResponse' is DBNull.", e);
                    }
                }
                set { this[tableCallResponse.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableCallResponse.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableCallResponse.ServiceCodeColumn] = Convert.DBNull;
            }

            public string ErrorCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallResponse.ErrorCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ErrorCode' in table 'CallResponse' is DBNull.", e);
                    }
                }
                set { this[tableCallResponse.ErrorCodeColumn] = value; }
            }

            public bool IsErrorCodeNull()
            {
                return IsNull(tableCallResponse.ErrorCodeColumn);
            }

            public void SetErrorCodeNull()
            {
                this[tableCallResponse.ErrorCodeColumn] = Convert.DBNull;
            }

            public string ErrorDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallResponse.ErrorDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ErrorDescription' in table 'CallResponse' is DBNull.", e);
                    }
                }
                set { this[tableCallResponse.ErrorDescriptionColumn] = value; }
            }

            public bool IsErrorDescriptionNull()
            {
                return IsNull(tableCallResponse.ErrorDescriptionColumn);
            }

            public void SetErrorDescriptionNull()
            {
                this[tableCallResponse.ErrorDescriptionColumn] = Convert.DBNull;
            }

            public bool IsExternalError
            {
                get
                {
                    try
                    {
                        return (bool)this[tableCallResponse.IsExternalErrorColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsExternalError' in table 'CallResponse' is DBNull.", e);
                    }
                }
                set { this[tableCallResponse.IsExternalErrorColumn] = value; }
            }

            public bool IsIsExternalErrorNull()
            {
                return IsNull(tableCallResponse.IsExternalErrorColumn);
            }

            public void SetIsExternalErrorNull()
            {
                this[tableCallResponse.IsExternalErrorColumn] = Convert.DBNull;
            }

            public string Result
            {
                get
                {
                    try
                    {
                        return (string)this[tableCallResponse.ResultColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Result' in table 'CallResponse' is DBNull.", e);
                    }
                }
                set { this[tableCallResponse.ResultColumn] = value; }
            }

            public bool IsResultNull()
            {
                return IsNull(tableCallResponse.ResultColumn);
            }

            public void SetResultNull()
            {
                this[tableCallResponse.ResultColumn] = Convert.DBNull;
            }
        }
    }
}
