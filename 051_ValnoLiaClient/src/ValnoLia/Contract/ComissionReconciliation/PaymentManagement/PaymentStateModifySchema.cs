using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// The payment status and state changes the payment manager saves: one row for each edited
    /// commission history entry.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class PaymentStateModifySchema : DataSet
    {
        private PaymentStateModifyDataTable tablePaymentStateModify;

        public PaymentStateModifySchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected PaymentStateModifySchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PaymentStateModifyDataTable PaymentStateModify
        {
            get { return tablePaymentStateModify; }
        }

        public override DataSet Clone()
        {
            PaymentStateModifySchema cln = (PaymentStateModifySchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tablePaymentStateModify = (PaymentStateModifyDataTable)Tables["PaymentStateModify"];
            if (tablePaymentStateModify != null)
                tablePaymentStateModify.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "PaymentStateModifySchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tablePaymentStateModify = new PaymentStateModifyDataTable();
            Tables.Add(tablePaymentStateModify);
        }

        /// <summary>
        /// The PaymentStateModify table.
        /// </summary>
        [Serializable]
        public partial class PaymentStateModifyDataTable : TypedTableBase<PaymentStateModifyRow>
        {
            private DataColumn columnActivationCommissionHistoryID;
            private DataColumn columnPaymentStatusID;
            private DataColumn columnPaymentStateID;
            private DataColumn columnNote;
            private DataColumn columnCreatedUser;

            public PaymentStateModifyDataTable()
            {
                TableName = "PaymentStateModify";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PaymentStateModifyDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ActivationCommissionHistoryIDColumn
            {
                get { return columnActivationCommissionHistoryID; }
            }

            public DataColumn PaymentStatusIDColumn
            {
                get { return columnPaymentStatusID; }
            }

            public DataColumn PaymentStateIDColumn
            {
                get { return columnPaymentStateID; }
            }

            public DataColumn NoteColumn
            {
                get { return columnNote; }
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

            public PaymentStateModifyRow this[int index]
            {
                get { return (PaymentStateModifyRow)Rows[index]; }
            }

            public void AddPaymentStateModifyRow(PaymentStateModifyRow row)
            {
                Rows.Add(row);
            }

            public PaymentStateModifyRow NewPaymentStateModifyRow()
            {
                return (PaymentStateModifyRow)NewRow();
            }

            public override DataTable Clone()
            {
                PaymentStateModifyDataTable cln = (PaymentStateModifyDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new PaymentStateModifyDataTable();
            }

            internal void InitVars()
            {
                columnActivationCommissionHistoryID = Columns["ActivationCommissionHistoryID"];
                columnPaymentStatusID = Columns["PaymentStatusID"];
                columnPaymentStateID = Columns["PaymentStateID"];
                columnNote = Columns["Note"];
                columnCreatedUser = Columns["CreatedUser"];
            }

            private void InitClass()
            {
                columnActivationCommissionHistoryID = new DataColumn("ActivationCommissionHistoryID", typeof(int), null, MappingType.Element);
                Columns.Add(columnActivationCommissionHistoryID);
                columnPaymentStatusID = new DataColumn("PaymentStatusID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentStatusID);
                columnPaymentStateID = new DataColumn("PaymentStateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentStateID);
                columnNote = new DataColumn("Note", typeof(string), null, MappingType.Element);
                Columns.Add(columnNote);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentStateModifyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentStateModifyRow);
            }
        }

        /// <summary>
        /// A row of the PaymentStateModify table; reading a column that holds no value throws.
        /// </summary>
        public partial class PaymentStateModifyRow : DataRow
        {
            private readonly PaymentStateModifyDataTable tablePaymentStateModify;

            internal PaymentStateModifyRow(DataRowBuilder rb)
                : base(rb)
            {
                tablePaymentStateModify = (PaymentStateModifyDataTable)Table;
            }

            public int ActivationCommissionHistoryID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePaymentStateModify.ActivationCommissionHistoryIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivationCommissionHistoryID' in table 'PaymentStateModify' is DBNull.", e);
                    }
                }
                set { this[tablePaymentStateModify.ActivationCommissionHistoryIDColumn] = value; }
            }

            public bool IsActivationCommissionHistoryIDNull()
            {
                return IsNull(tablePaymentStateModify.ActivationCommissionHistoryIDColumn);
            }

            public void SetActivationCommissionHistoryIDNull()
            {
                this[tablePaymentStateModify.ActivationCommissionHistoryIDColumn] = Convert.DBNull;
            }

            public int PaymentStatusID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePaymentStateModify.PaymentStatusIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStatusID' in table 'PaymentStateModify' is DBNull.", e);
                    }
                }
                set { this[tablePaymentStateModify.PaymentStatusIDColumn] = value; }
            }

            public bool IsPaymentStatusIDNull()
            {
                return IsNull(tablePaymentStateModify.PaymentStatusIDColumn);
            }

            public void SetPaymentStatusIDNull()
            {
                this[tablePaymentStateModify.PaymentStatusIDColumn] = Convert.DBNull;
            }

            public int PaymentStateID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePaymentStateModify.PaymentStateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentStateID' in table 'PaymentStateModify' is DBNull.", e);
                    }
                }
                set { this[tablePaymentStateModify.PaymentStateIDColumn] = value; }
            }

            public bool IsPaymentStateIDNull()
            {
                return IsNull(tablePaymentStateModify.PaymentStateIDColumn);
            }

            public void SetPaymentStateIDNull()
            {
                this[tablePaymentStateModify.PaymentStateIDColumn] = Convert.DBNull;
            }

            public string Note
            {
                get
                {
                    try
                    {
                        return (string)this[tablePaymentStateModify.NoteColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Note' in table 'PaymentStateModify' is DBNull.", e);
                    }
                }
                set { this[tablePaymentStateModify.NoteColumn] = value; }
            }

            public bool IsNoteNull()
            {
                return IsNull(tablePaymentStateModify.NoteColumn);
            }

            public void SetNoteNull()
            {
                this[tablePaymentStateModify.NoteColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tablePaymentStateModify.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'PaymentStateModify' is DBNull.", e);
                    }
                }
                set { this[tablePaymentStateModify.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return IsNull(tablePaymentStateModify.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[tablePaymentStateModify.CreatedUserColumn] = Convert.DBNull;
            }
        }
    }
}
