using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "sl_ExternalServiceResponces" table.</summary>
        public partial class sl_ExternalServiceResponcesDataTable : TypedTableBase<sl_ExternalServiceResponcesRow>
        {
            private DataColumn columnPropertyValue;
            private DataColumn columnPropertyName;
            private DataColumn columnServiceIcon;

            public sl_ExternalServiceResponcesDataTable()
            {
                TableName = "sl_ExternalServiceResponces";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn PropertyValueColumn
            {
                get { return columnPropertyValue; }
            }

            public DataColumn PropertyNameColumn
            {
                get { return columnPropertyName; }
            }

            public DataColumn ServiceIconColumn
            {
                get { return columnServiceIcon; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public sl_ExternalServiceResponcesRow this[int index]
            {
                get { return (sl_ExternalServiceResponcesRow)Rows[index]; }
            }

            public sl_ExternalServiceResponcesRow Newsl_ExternalServiceResponcesRow()
            {
                return (sl_ExternalServiceResponcesRow)NewRow();
            }

            public void Addsl_ExternalServiceResponcesRow(sl_ExternalServiceResponcesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                sl_ExternalServiceResponcesDataTable clone = (sl_ExternalServiceResponcesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new sl_ExternalServiceResponcesDataTable();
            }

            internal void InitVars()
            {
                columnPropertyValue = Columns["PropertyValue"];
                columnPropertyName = Columns["PropertyName"];
                columnServiceIcon = Columns["ServiceIcon"];
            }

            private void InitClass()
            {
                columnPropertyValue = new DataColumn("PropertyValue", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyValue);
                columnPropertyName = new DataColumn("PropertyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyName);
                columnServiceIcon = new DataColumn("ServiceIcon", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnServiceIcon);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new sl_ExternalServiceResponcesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(sl_ExternalServiceResponcesRow);
            }
        }

        /// <summary>A row of the "sl_ExternalServiceResponces" table.</summary>
        public partial class sl_ExternalServiceResponcesRow : DataRow
        {
            private readonly sl_ExternalServiceResponcesDataTable tablesl_ExternalServiceResponces;

            internal sl_ExternalServiceResponcesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablesl_ExternalServiceResponces = (sl_ExternalServiceResponcesDataTable)Table;
            }

            public string PropertyValue
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_ExternalServiceResponces.PropertyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyValue' in table 'sl_ExternalServiceResponces' is DBNull.", e);
                    }
                }
                set { this[tablesl_ExternalServiceResponces.PropertyValueColumn] = value; }
            }

            public string PropertyName
            {
                get
                {
                    try
                    {
                        return (string)this[tablesl_ExternalServiceResponces.PropertyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyName' in table 'sl_ExternalServiceResponces' is DBNull.", e);
                    }
                }
                set { this[tablesl_ExternalServiceResponces.PropertyNameColumn] = value; }
            }

            public byte[] ServiceIcon
            {
                get
                {
                    try
                    {
                        return (byte[])this[tablesl_ExternalServiceResponces.ServiceIconColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceIcon' in table 'sl_ExternalServiceResponces' is DBNull.", e);
                    }
                }
                set { this[tablesl_ExternalServiceResponces.ServiceIconColumn] = value; }
            }

            public bool IsServiceIconNull()
            {
                return IsNull(tablesl_ExternalServiceResponces.ServiceIconColumn);
            }
        }
    }
}
