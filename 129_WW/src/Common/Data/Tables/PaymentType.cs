using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "PaymentType" table.</summary>
        public partial class PaymentTypeDataTable : TypedTableBase<PaymentTypeRow>
        {
            private DataColumn columnPaymentTypeID;
            private DataColumn columnDescription;
            private DataColumn columnIsEditable;
            private DataColumn columnPaymentMedia;

            public PaymentTypeDataTable()
            {
                TableName = "PaymentType";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn PaymentTypeIDColumn
            {
                get { return columnPaymentTypeID; }
            }

            public DataColumn DescriptionColumn
            {
                get { return columnDescription; }
            }

            public DataColumn IsEditableColumn
            {
                get { return columnIsEditable; }
            }

            public DataColumn PaymentMediaColumn
            {
                get { return columnPaymentMedia; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PaymentTypeRow this[int index]
            {
                get { return (PaymentTypeRow)Rows[index]; }
            }

            public PaymentTypeRow NewPaymentTypeRow()
            {
                return (PaymentTypeRow)NewRow();
            }

            public void AddPaymentTypeRow(PaymentTypeRow row)
            {
                Rows.Add(row);
            }

            public PaymentTypeRow FindByPaymentTypeID(int PaymentTypeID)
            {
                return (PaymentTypeRow)Rows.Find(new object[] { PaymentTypeID });
            }

            public override DataTable Clone()
            {
                PaymentTypeDataTable clone = (PaymentTypeDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PaymentTypeDataTable();
            }

            internal void InitVars()
            {
                columnPaymentTypeID = Columns["PaymentTypeID"];
                columnDescription = Columns["Description"];
                columnIsEditable = Columns["IsEditable"];
                columnPaymentMedia = Columns["PaymentMedia"];
            }

            private void InitClass()
            {
                columnPaymentTypeID = new DataColumn("PaymentTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnPaymentTypeID);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnIsEditable = new DataColumn("IsEditable", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsEditable);
                columnPaymentMedia = new DataColumn("PaymentMedia", typeof(string), null, MappingType.Element);
                Columns.Add(columnPaymentMedia);
                Constraints.Add(new UniqueConstraint("PaymentType_Key", new DataColumn[] { columnPaymentTypeID }, true));
                columnPaymentTypeID.AllowDBNull = false;
                columnPaymentTypeID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentTypeRow);
            }
        }

        /// <summary>A row of the "PaymentType" table.</summary>
        public partial class PaymentTypeRow : DataRow
        {
            private readonly PaymentTypeDataTable tablePaymentType;

            internal PaymentTypeRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePaymentType = (PaymentTypeDataTable)Table;
            }

            public int PaymentTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePaymentType.PaymentTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentTypeID' in table 'PaymentType' is DBNull.", e);
                    }
                }
                set { this[tablePaymentType.PaymentTypeIDColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[tablePaymentType.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'PaymentType' is DBNull.", e);
                    }
                }
                set { this[tablePaymentType.DescriptionColumn] = value; }
            }

            public bool IsEditable
            {
                get
                {
                    try
                    {
                        return (bool)this[tablePaymentType.IsEditableColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsEditable' in table 'PaymentType' is DBNull.", e);
                    }
                }
                set { this[tablePaymentType.IsEditableColumn] = value; }
            }

            public string PaymentMedia
            {
                get
                {
                    try
                    {
                        return (string)this[tablePaymentType.PaymentMediaColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentMedia' in table 'PaymentType' is DBNull.", e);
                    }
                }
                set { this[tablePaymentType.PaymentMediaColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull(tablePaymentType.DescriptionColumn);
            }
        }
    }
}
