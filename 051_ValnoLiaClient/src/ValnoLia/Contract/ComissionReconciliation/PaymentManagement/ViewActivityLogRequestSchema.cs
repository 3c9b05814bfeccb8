using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// Names the commission whose activity log is asked for: one row.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class ViewActivityLogRequestSchema : DataSet
    {
        private ViewActivityLogRequestDataTable tableViewActivityLogRequest;

        public ViewActivityLogRequestSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ViewActivityLogRequestSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ViewActivityLogRequestDataTable ViewActivityLogRequest
        {
            get { return tableViewActivityLogRequest; }
        }

        public override DataSet Clone()
        {
            ViewActivityLogRequestSchema cln = (ViewActivityLogRequestSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tableViewActivityLogRequest = (ViewActivityLogRequestDataTable)Tables["ViewActivityLogRequest"];
            if (tableViewActivityLogRequest != null)
                tableViewActivityLogRequest.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "ViewActivityLogRequestSchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tableViewActivityLogRequest = new ViewActivityLogRequestDataTable();
            Tables.Add(tableViewActivityLogRequest);
        }

        /// <summary>
        /// The ViewActivityLogRequest table.
        /// </summary>
        [Serializable]
        public partial class ViewActivityLogRequestDataTable : TypedTableBase<ViewActivityLogRequestRow>
        {
            private DataColumn columnActivationCommissionHistoryID;
            private DataColumn columnCommissionTypeID;
            private DataColumn columnActivationDetailsID;
            private DataColumn columnPlanOptionID;

            public ViewActivityLogRequestDataTable()
            {
                TableName = "ViewActivityLogRequest";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ViewActivityLogRequestDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ActivationCommissionHistoryIDColumn
            {
                get { return columnActivationCommissionHistoryID; }
            }

            public DataColumn CommissionTypeIDColumn
            {
                get { return columnCommissionTypeID; }
            }

            public DataColumn ActivationDetailsIDColumn
            {
                get { return columnActivationDetailsID; }
            }

            public DataColumn PlanOptionIDColumn
            {
                get { return columnPlanOptionID; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public ViewActivityLogRequestRow this[int index]
            {
                get { return (ViewActivityLogRequestRow)Rows[index]; }
            }

            public void AddViewActivityLogRequestRow(ViewActivityLogRequestRow row)
            {
                Rows.Add(row);
            }

            public ViewActivityLogRequestRow NewViewActivityLogRequestRow()
            {
                return (ViewActivityLogRequestRow)NewRow();
            }

            public override DataTable Clone()
            {
                ViewActivityLogRequestDataTable cln = (ViewActivityLogRequestDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ViewActivityLogRequestDataTable();
            }

            internal void InitVars()
            {
                columnActivationCommissionHistoryID = Columns["ActivationCommissionHistoryID"];
                columnCommissionTypeID = Columns["CommissionTypeID"];
                columnActivationDetailsID = Columns["ActivationDetailsID"];
                columnPlanOptionID = Columns["PlanOptionID"];
            }

            private void InitClass()
            {
                columnActivationCommissionHistoryID = new DataColumn("ActivationCommissionHistoryID", typeof(int), null, MappingType.Element);
                Columns.Add(columnActivationCommissionHistoryID);
                columnCommissionTypeID = new DataColumn("CommissionTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnCommissionTypeID);
                columnActivationDetailsID = new DataColumn("ActivationDetailsID", typeof(int), null, MappingType.Element);
                Columns.Add(columnActivationDetailsID);
                columnPlanOptionID = new DataColumn("PlanOptionID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPlanOptionID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ViewActivityLogRequestRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ViewActivityLogRequestRow);
            }
        }

        /// <summary>
        /// A row of the ViewActivityLogRequest table; reading a column that holds no value throws.
        /// </summary>
        public partial class ViewActivityLogRequestRow : DataRow
        {
            private readonly ViewActivityLogRequestDataTable tableViewActivityLogRequest;

            internal ViewActivityLogRequestRow(DataRowBuilder rb)
                : base(rb)
            {
                tableViewActivityLogRequest = (ViewActivityLogRequestDataTable)Table;
            }

            public int ActivationCommissionHistoryID
            {
                get
                {
                    try
                    {
                        return (int)this[tableViewActivityLogRequest.ActivationCommissionHistoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationCommissionHistoryID' in table 'ViewActivityLogRequest' is DBNull.", e);
                    }
                }
                set { this[tableViewActivityLogRequest.ActivationCommissionHistoryIDColumn] = value; }
            }

            public bool IsActivationCommissionHistoryIDNull()
            {
                return IsNull(tableViewActivityLogRequest.ActivationCommissionHistoryIDColumn);
            }

            public void SetActivationCommissionHistoryIDNull()
            {
                this[tableViewActivityLogRequest.ActivationCommissionHistoryIDColumn] = Convert.DBNull;
            }

            public int CommissionTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tableViewActivityLogRequest.CommissionTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommissionTypeID' in table 'ViewActivityLogRequest' is DBNull.", e);
                    }
                }
                set { this[tableViewActivityLogRequest.CommissionTypeIDColumn] = value; }
            }

            public bool IsCommissionTypeIDNull()
            {
                return IsNull(tableViewActivityLogRequest.CommissionTypeIDColumn);
            }

            public void SetCommissionTypeIDNull()
            {
                this[tableViewActivityLogRequest.CommissionTypeIDColumn] = Convert.DBNull;
            }

            public int ActivationDetailsID
            {
                get
                {
                    try
                    {
                        return (int)this[tableViewActivityLogRequest.ActivationDetailsIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationDetailsID' in table 'ViewActivityLogRequest' is DBNull.", e);
                    }
                }
                set { this[tableViewActivityLogRequest.ActivationDetailsIDColumn] = value; }
            }

            public bool IsActivationDetailsIDNull()
            {
                return IsNull(tableViewActivityLogRequest.ActivationDetailsIDColumn);
            }

            public void SetActivationDetailsIDNull()
            {
                this[tableViewActivityLogRequest.ActivationDetailsIDColumn] = Convert.DBNull;
            }

            public int PlanOptionID
            {
                get
                {
                    try
                    {
                        return (int)this[tableViewActivityLogRequest.PlanOptionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanOptionID' in table 'ViewActivityLogRequest' is DBNull.", e);
                    }
                }
                set { this[tableViewActivityLogRequest.PlanOptionIDColumn] = value; }
            }

            public bool IsPlanOptionIDNull()
            {
                return IsNull(tableViewActivityLogRequest.PlanOptionIDColumn);
            }

            public void SetPlanOptionIDNull()
            {
                this[tableViewActivityLogRequest.PlanOptionIDColumn] = Convert.DBNull;
            }
        }
    }
}
