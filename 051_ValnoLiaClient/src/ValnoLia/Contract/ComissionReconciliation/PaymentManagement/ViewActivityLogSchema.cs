using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// The activity log of one commission: the history of its payment states and of its payments.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class ViewActivityLogSchema : DataSet
    {
        private ActivationPaymentStatesHistoryDataTable tableActivationPaymentStatesHistory;
        private ActivationPaymentHistoryDataTable tableActivationPaymentHistory;

        public ViewActivityLogSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ViewActivityLogSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActivationPaymentStatesHistoryDataTable ActivationPaymentStatesHistory
        {
            get { return tableActivationPaymentStatesHistory; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActivationPaymentHistoryDataTable ActivationPaymentHistory
        {
            get { return tableActivationPaymentHistory; }
        }

        public override DataSet Clone()
        {
            ViewActivityLogSchema cln = (ViewActivityLogSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tableActivationPaymentStatesHistory = (ActivationPaymentStatesHistoryDataTable)Tables["ActivationPaymentStatesHistory"];
            if (tableActivationPaymentStatesHistory != null)
                tableActivationPaymentStatesHistory.InitVars();
            tableActivationPaymentHistory = (ActivationPaymentHistoryDataTable)Tables["ActivationPaymentHistory"];
            if (tableActivationPaymentHistory != null)
                tableActivationPaymentHistory.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "ViewActivityLogSchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tableActivationPaymentStatesHistory = new ActivationPaymentStatesHistoryDataTable();
            Tables.Add(tableActivationPaymentStatesHistory);
            tableActivationPaymentHistory = new ActivationPaymentHistoryDataTable();
            Tables.Add(tableActivationPaymentHistory);
        }

        /// <summary>
        /// The ActivationPaymentStatesHistory table.
        /// </summary>
        [Serializable]
        public partial class ActivationPaymentStatesHistoryDataTable : TypedTableBase<ActivationPaymentStatesHistoryRow>
        {
            private DataColumn columnPaymentStateName;
            private DataColumn columnPaymentStatus;
            private DataColumn columnNote;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedUser;

            public ActivationPaymentStatesHistoryDataTable()
            {
                TableName = "ActivationPaymentStatesHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ActivationPaymentStatesHistoryDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn PaymentStateNameColumn
            {
                get { return columnPaymentStateName; }
            }

            public DataColumn PaymentStatusColumn
            {
                get { return columnPaymentStatus; }
            }

            public DataColumn NoteColumn
            {
                get { return columnNote; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public ActivationPaymentStatesHistoryRow this[int index]
            {
                get { return (ActivationPaymentStatesHistoryRow)Rows[index]; }
            }

            public void AddActivationPaymentStatesHistoryRow(ActivationPaymentStatesHistoryRow row)
            {
                Rows.Add(row);
            }

            public ActivationPaymentStatesHistoryRow NewActivationPaymentStatesHistoryRow()
            {
                return (ActivationPaymentStatesHistoryRow)NewRow();
            }

            public override DataTable Clone()
            {
                ActivationPaymentStatesHistoryDataTable cln = (ActivationPaymentStatesHistoryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ActivationPaymentStatesHistoryDataTable();
            }

            internal void InitVars()
            {
                columnPaymentStateName = Columns["PaymentStateName"];
                columnPaymentStatus = Columns["PaymentStatus"];
                columnNote = Columns["Note"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedUser = Columns["CreatedUser"];
            }

            private void InitClass()
            {
                columnPaymentStateName = new DataColumn("PaymentStateName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStateName);
                columnPaymentStatus = new DataColumn("PaymentStatus", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentStatus);
                columnNote = new DataColumn("Note", typeof(string), null, MappingType.Element);
                Columns.Add(columnNote);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActivationPaymentStatesHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ActivationPaymentStatesHistoryRow);
            }
        }

        /// <summary>
        /// A row of the ActivationPaymentStatesHistory table; reading a column that holds no value throws.
        /// </summary>
        public partial class ActivationPaymentStatesHistoryRow : DataRow
        {
            private readonly ActivationPaymentStatesHistoryDataTable tableActivationPaymentStatesHistory;

            internal ActivationPaymentStatesHistoryRow(DataRowBuilder rb)
                : base(rb)
            {
                tableActivationPaymentStatesHistory = (ActivationPaymentStatesHistoryDataTable)Table;
            }

            public string PaymentStateName
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentStatesHistory.PaymentStateNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateName' in table 'ActivationPaymentStatesHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentStatesHistory.PaymentStateNameColumn] = value; }
            }

            public bool IsPaymentStateNameNull()
            {
                return IsNull(tableActivationPaymentStatesHistory.PaymentStateNameColumn);
            }

            public void SetPaymentStateNameNull()
            {
                this[tableActivationPaymentStatesHistory.PaymentStateNameColumn] = Convert.DBNull;
            }

            public string PaymentStatus
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentStatesHistory.PaymentStatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatus' in table 'ActivationPaymentStatesHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentStatesHistory.PaymentStatusColumn] = value; }
            }

            public bool IsPaymentStatusNull()
            {
                return IsNull(tableActivationPaymentStatesHistory.PaymentStatusColumn);
            }

            public void SetPaymentStatusNull()
            {
                this[tableActivationPaymentStatesHistory.PaymentStatusColumn] = Convert.DBNull;
            }

            public string Note
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentStatesHistory.NoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Note' in table 'ActivationPaymentStatesHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentStatesHistory.NoteColumn] = value; }
            }

            public bool IsNoteNull()
            {
                return IsNull(tableActivationPaymentStatesHistory.NoteColumn);
            }

            public void SetNoteNull()
            {
                this[tableActivationPaymentStatesHistory.NoteColumn] = Convert.DBNull;
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentStatesHistory.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'ActivationPaymentStatesHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentStatesHistory.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return IsNull(tableActivationPaymentStatesHistory.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[tableActivationPaymentStatesHistory.CreatedTSColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentStatesHistory.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'ActivationPaymentStatesHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentStatesHistory.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return IsNull(tableActivationPaymentStatesHistory.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[tableActivationPaymentStatesHistory.CreatedUserColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// The ActivationPaymentHistory table.
        /// </summary>
        [Serializable]
        public partial class ActivationPaymentHistoryDataTable : TypedTableBase<ActivationPaymentHistoryRow>
        {
            private DataColumn columnPaymentAmount;
            private DataColumn columnPaymentDate;
            private DataColumn columnDisput;
            private DataColumn columnNote;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedUser;

            public ActivationPaymentHistoryDataTable()
            {
                TableName = "ActivationPaymentHistory";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ActivationPaymentHistoryDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn PaymentAmountColumn
            {
                get { return columnPaymentAmount; }
            }

            public DataColumn PaymentDateColumn
            {
                get { return columnPaymentDate; }
            }

            public DataColumn DisputColumn
            {
                get { return columnDisput; }
            }

            public DataColumn NoteColumn
            {
                get { return columnNote; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public ActivationPaymentHistoryRow this[int index]
            {
                get { return (ActivationPaymentHistoryRow)Rows[index]; }
            }

            public void AddActivationPaymentHistoryRow(ActivationPaymentHistoryRow row)
            {
                Rows.Add(row);
            }

            public ActivationPaymentHistoryRow NewActivationPaymentHistoryRow()
            {
                return (ActivationPaymentHistoryRow)NewRow();
            }

            public override DataTable Clone()
            {
                ActivationPaymentHistoryDataTable cln = (ActivationPaymentHistoryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ActivationPaymentHistoryDataTable();
            }

            internal void InitVars()
            {
                columnPaymentAmount = Columns["PaymentAmount"];
                columnPaymentDate = Columns["PaymentDate"];
                columnDisput = Columns["Disput"];
                columnNote = Columns["Note"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedUser = Columns["CreatedUser"];
            }

            private void InitClass()
            {
                columnPaymentAmount = new DataColumn("PaymentAmount", typeof(double), null, MappingType.Element);
                Columns.Add(columnPaymentAmount);
                columnPaymentDate = new DataColumn("PaymentDate", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentDate);
                columnDisput = new DataColumn("Disput", typeof(string), null, MappingType.Element);
                Columns.Add(columnDisput);
                columnNote = new DataColumn("Note", typeof(string), null, MappingType.Element);
                Columns.Add(columnNote);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActivationPaymentHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ActivationPaymentHistoryRow);
            }
        }

        /// <summary>
        /// A row of the ActivationPaymentHistory table; reading a column that holds no value throws.
        /// </summary>
        public partial class ActivationPaymentHistoryRow : DataRow
        {
            private readonly ActivationPaymentHistoryDataTable tableActivationPaymentHistory;

            internal ActivationPaymentHistoryRow(DataRowBuilder rb)
                : base(rb)
            {
                tableActivationPaymentHistory = (ActivationPaymentHistoryDataTable)Table;
            }

            public double PaymentAmount
            {
                get
                {
                    try
                    {
                        return (double)this[tableActivationPaymentHistory.PaymentAmountColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentAmount' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.PaymentAmountColumn] = value; }
            }

            public bool IsPaymentAmountNull()
            {
                return IsNull(tableActivationPaymentHistory.PaymentAmountColumn);
            }

            public void SetPaymentAmountNull()
            {
                this[tableActivationPaymentHistory.PaymentAmountColumn] = Convert.DBNull;
            }

            public string PaymentDate
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentHistory.PaymentDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentDate' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.PaymentDateColumn] = value; }
            }

            public bool IsPaymentDateNull()
            {
                return IsNull(tableActivationPaymentHistory.PaymentDateColumn);
            }

            public void SetPaymentDateNull()
            {
                this[tableActivationPaymentHistory.PaymentDateColumn] = Convert.DBNull;
            }

            public string Disput
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentHistory.DisputColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Disput' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.DisputColumn] = value; }
            }

            public bool IsDisputNull()
            {
                return IsNull(tableActivationPaymentHistory.DisputColumn);
            }

            public void SetDisputNull()
            {
                this[tableActivationPaymentHistory.DisputColumn] = Convert.DBNull;
            }

            public string Note
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentHistory.NoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Note' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.NoteColumn] = value; }
            }

            public bool IsNoteNull()
            {
                return IsNull(tableActivationPaymentHistory.NoteColumn);
            }

            public void SetNoteNull()
            {
                this[tableActivationPaymentHistory.NoteColumn] = Convert.DBNull;
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentHistory.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return IsNull(tableActivationPaymentHistory.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[tableActivationPaymentHistory.CreatedTSColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableActivationPaymentHistory.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'ActivationPaymentHistory' is DBNull.", e);
                    }
                }
                set { this[tableActivationPaymentHistory.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return IsNull(tableActivationPaymentHistory.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[tableActivationPaymentHistory.CreatedUserColumn] = Convert.DBNull;
            }
        }
    }
}
