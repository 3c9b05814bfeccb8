using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "crtPaymentStatesDictionary" table.</summary>
        public partial class crtPaymentStatesDictionaryDataTable : TypedTableBase<crtPaymentStatesDictionaryRow>
        {
            private DataColumn columnStateName;
            private DataColumn columnStateID;

            public crtPaymentStatesDictionaryDataTable()
            {
                TableName = "crtPaymentStatesDictionary";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn StateNameColumn
            {
                get { return columnStateName; }
            }

            public DataColumn StateIDColumn
            {
                get { return columnStateID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public crtPaymentStatesDictionaryRow this[int index]
            {
                get { return (crtPaymentStatesDictionaryRow)Rows[index]; }
            }

            public crtPaymentStatesDictionaryRow NewcrtPaymentStatesDictionaryRow()
            {
                return (crtPaymentStatesDictionaryRow)NewRow();
            }

            public void AddcrtPaymentStatesDictionaryRow(crtPaymentStatesDictionaryRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                crtPaymentStatesDictionaryDataTable clone = (crtPaymentStatesDictionaryDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new crtPaymentStatesDictionaryDataTable();
            }

            internal void InitVars()
            {
                columnStateName = Columns["StateName"];
                columnStateID = Columns["StateID"];
            }

            private void InitClass()
            {
                columnStateName = new DataColumn("StateName", typeof(string), null, MappingType.Element);
                Columns.Add(columnStateName);
                columnStateID = new DataColumn("StateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnStateID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new crtPaymentStatesDictionaryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(crtPaymentStatesDictionaryRow);
            }
        }

        /// <summary>A row of the "crtPaymentStatesDictionary" table.</summary>
        public partial class crtPaymentStatesDictionaryRow : DataRow
        {
            private readonly crtPaymentStatesDictionaryDataTable tablecrtPaymentStatesDictionary;

            internal crtPaymentStatesDictionaryRow(DataRowBuilder builder)
                : base(builder)
            {
                tablecrtPaymentStatesDictionary = (crtPaymentStatesDictionaryDataTable)Table;
            }

            public string StateName
            {
                get
                {
                    try
                    {
                        return (string)this[tablecrtPaymentStatesDictionary.StateNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StateName' in table 'crtPaymentStatesDictionary' is DBNull.", e);
                    }
                }
                set { this[tablecrtPaymentStatesDictionary.StateNameColumn] = value; }
            }

            public int StateID
            {
                get
                {
                    try
                    {
                        return (int)this[tablecrtPaymentStatesDictionary.StateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'StateID' in table 'crtPaymentStatesDictionary' is DBNull.", e);
                    }
                }
                set { this[tablecrtPaymentStatesDictionary.StateIDColumn] = value; }
            }
        }
    }
}
