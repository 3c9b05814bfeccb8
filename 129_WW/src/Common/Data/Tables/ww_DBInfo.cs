using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_DBInfo" table.</summary>
        public partial class ww_DBInfoDataTable : TypedTableBase<ww_DBInfoRow>
        {
            private DataColumn columnClientIdentity;
            private DataColumn columnDBLanguage;
            private DataColumn columnIsGCICustomizationEnabled;
            private DataColumn columnIsVELTADEXCustomizationEnabled;
            private DataColumn columnIsUseSubDealerInvoice;
            private DataColumn columnIsUseStockDictionary;
            private DataColumn columnIsCashRegisterLogEnable;

            public ww_DBInfoDataTable()
            {
                TableName = "ww_DBInfo";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ClientIdentityColumn
            {
                get { return columnClientIdentity; }
            }

            public DataColumn DBLanguageColumn
            {
                get { return columnDBLanguage; }
            }

            public DataColumn IsGCICustomizationEnabledColumn
            {
                get { return columnIsGCICustomizationEnabled; }
            }

            public DataColumn IsVELTADEXCustomizationEnabledColumn
            {
                get { return columnIsVELTADEXCustomizationEnabled; }
            }

            public DataColumn IsUseSubDealerInvoiceColumn
            {
                get { return columnIsUseSubDealerInvoice; }
            }

            public DataColumn IsUseStockDictionaryColumn
            {
                get { return columnIsUseStockDictionary; }
            }

            public DataColumn IsCashRegisterLogEnableColumn
            {
                get { return columnIsCashRegisterLogEnable; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_DBInfoRow this[int index]
            {
                get { return (ww_DBInfoRow)Rows[index]; }
            }

            public ww_DBInfoRow Newww_DBInfoRow()
            {
                return (ww_DBInfoRow)NewRow();
            }

            public void Addww_DBInfoRow(ww_DBInfoRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_DBInfoDataTable clone = (ww_DBInfoDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_DBInfoDataTable();
            }

            internal void InitVars()
            {
                columnClientIdentity = Columns["ClientIdentity"];
                columnDBLanguage = Columns["DBLanguage"];
                columnIsGCICustomizationEnabled = Columns["IsGCICustomizationEnabled"];
                columnIsVELTADEXCustomizationEnabled = Columns["IsVELTADEXCustomizationEnabled"];
                columnIsUseSubDealerInvoice = Columns["IsUseSubDealerInvoice"];
                columnIsUseStockDictionary = Columns["IsUseStockDictionary"];
                columnIsCashRegisterLogEnable = Columns["IsCashRegisterLogEnable"];
            }

            private void InitClass()
            {
                columnClientIdentity = new DataColumn("ClientIdentity", typeof(string), null, MappingType.Element);
                Columns.Add(columnClientIdentity);
                columnDBLanguage = new DataColumn("DBLanguage", typeof(string), null, MappingType.Element);
                Columns.Add(columnDBLanguage);
                columnIsGCICustomizationEnabled = new DataColumn("IsGCICustomizationEnabled", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsGCICustomizationEnabled);
                columnIsVELTADEXCustomizationEnabled = new DataColumn("IsVELTADEXCustomizationEnabled", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsVELTADEXCustomizationEnabled);
                columnIsUseSubDealerInvoice = new DataColumn("IsUseSubDealerInvoice", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsUseSubDealerInvoice);
                columnIsUseStockDictionary = new DataColumn("IsUseStockDictionary", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsUseStockDictionary);
                columnIsCashRegisterLogEnable = new DataColumn("IsCashRegisterLogEnable", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsCashRegisterLogEnable);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_DBInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_DBInfoRow);
            }
        }

        /// <summary>A row of the "ww_DBInfo" table.</summary>
        public partial class ww_DBInfoRow : DataRow
        {
            private readonly ww_DBInfoDataTable tableww_DBInfo;

            internal ww_DBInfoRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_DBInfo = (ww_DBInfoDataTable)Table;
            }

            public string ClientIdentity
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_DBInfo.ClientIdentityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ClientIdentity' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.ClientIdentityColumn] = value; }
            }

            public string DBLanguage
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_DBInfo.DBLanguageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DBLanguage' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.DBLanguageColumn] = value; }
            }

            public bool IsGCICustomizationEnabled
            {
                get
                {
                    try
                    {
                        return (bool)this[tableww_DBInfo.IsGCICustomizationEnabledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsGCICustomizationEnabled' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.IsGCICustomizationEnabledColumn] = value; }
            }

            public bool IsVELTADEXCustomizationEnabled
            {
                get
                {
                    try
                    {
                        return (bool)this[tableww_DBInfo.IsVELTADEXCustomizationEnabledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsVELTADEXCustomizationEnabled' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.IsVELTADEXCustomizationEnabledColumn] = value; }
            }

            public bool IsUseSubDealerInvoice
            {
                get
                {
                    try
                    {
                        return (bool)this[tableww_DBInfo.IsUseSubDealerInvoiceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsUseSubDealerInvoice' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.IsUseSubDealerInvoiceColumn] = value; }
            }

            public bool IsUseStockDictionary
            {
                get
                {
                    try
                    {
                        return (bool)this[tableww_DBInfo.IsUseStockDictionaryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsUseStockDictionary' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.IsUseStockDictionaryColumn] = value; }
            }

            public bool IsCashRegisterLogEnable
            {
                get
                {
                    try
                    {
                        return (bool)this[tableww_DBInfo.IsCashRegisterLogEnableColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCashRegisterLogEnable' in table 'ww_DBInfo' is DBNull.", e);
                    }
                }
                set { this[tableww_DBInfo.IsCashRegisterLogEnableColumn] = value; }
            }
        }
    }
}
