using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_ExternalServiceProperties" table.</summary>
        public partial class ww_ExternalServicePropertiesDataTable : TypedTableBase<ww_ExternalServicePropertiesRow>
        {
            private DataColumn columnServiceCode;
            private DataColumn columnPropertyName;
            private DataColumn columnPropertyValue;

            public ww_ExternalServicePropertiesDataTable()
            {
                TableName = "ww_ExternalServiceProperties";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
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

            public ww_ExternalServicePropertiesRow this[int index]
            {
                get { return (ww_ExternalServicePropertiesRow)Rows[index]; }
            }

            public ww_ExternalServicePropertiesRow Newww_ExternalServicePropertiesRow()
            {
                return (ww_ExternalServicePropertiesRow)NewRow();
            }

            public void Addww_ExternalServicePropertiesRow(ww_ExternalServicePropertiesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_ExternalServicePropertiesDataTable clone = (ww_ExternalServicePropertiesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_ExternalServicePropertiesDataTable();
            }

            internal void InitVars()
            {
                columnServiceCode = Columns["ServiceCode"];
                columnPropertyName = Columns["PropertyName"];
                columnPropertyValue = Columns["PropertyValue"];
            }

            private void InitClass()
            {
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnPropertyName = new DataColumn("PropertyName", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyName);
                columnPropertyValue = new DataColumn("PropertyValue", typeof(string), null, MappingType.Element);
                Columns.Add(columnPropertyValue);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_ExternalServicePropertiesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_ExternalServicePropertiesRow);
            }
        }

        /// <summary>A row of the "ww_ExternalServiceProperties" table.</summary>
        public partial class ww_ExternalServicePropertiesRow : DataRow
        {
            private readonly ww_ExternalServicePropertiesDataTable tableww_ExternalServiceProperties;

            internal ww_ExternalServicePropertiesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_ExternalServiceProperties = (ww_ExternalServicePropertiesDataTable)Table;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServiceProperties.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'ww_ExternalServiceProperties' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServiceProperties.ServiceCodeColumn] = value; }
            }

            public string PropertyName
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServiceProperties.PropertyNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyName' in table 'ww_ExternalServiceProperties' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServiceProperties.PropertyNameColumn] = value; }
            }

            public string PropertyValue
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServiceProperties.PropertyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PropertyValue' in table 'ww_ExternalServiceProperties' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServiceProperties.PropertyValueColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableww_ExternalServiceProperties.ServiceCodeColumn);
            }
        }
    }
}
