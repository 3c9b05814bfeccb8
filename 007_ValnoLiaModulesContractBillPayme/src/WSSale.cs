using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.BillPayment
{
    /// <summary>
    /// The sold lines of a receipt as the external services see them: SalesReceiptsItems holds
    /// each line's service code, SKU and flags (the answer of GetExternalServiceInfos), and
    /// ReturnedProducts the lines chosen for a return with their external service info.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class WSSale : DataSet
    {
        private SalesReceiptsItemsDataTable tableSalesReceiptsItems;
        private ReturnedProductsDataTable tableReturnedProducts;

        public WSSale()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected WSSale(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public SalesReceiptsItemsDataTable SalesReceiptsItems
        {
            get { return tableSalesReceiptsItems; }
        }

        public ReturnedProductsDataTable ReturnedProducts
        {
            get { return tableReturnedProducts; }
        }

        public override DataSet Clone()
        {
            WSSale clone = (WSSale)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tableSalesReceiptsItems = (SalesReceiptsItemsDataTable)Tables["SalesReceiptsItems"];
            if (tableSalesReceiptsItems != null)
            {
                tableSalesReceiptsItems.InitVars();
            }
            tableReturnedProducts = (ReturnedProductsDataTable)Tables["ReturnedProducts"];
            if (tableReturnedProducts != null)
            {
                tableReturnedProducts.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "WSSale";
            EnforceConstraints = false;
            tableSalesReceiptsItems = new SalesReceiptsItemsDataTable();
            Tables.Add(tableSalesReceiptsItems);
            tableReturnedProducts = new ReturnedProductsDataTable();
            Tables.Add(tableReturnedProducts);
        }

        /// <summary>The "SalesReceiptsItems" table.</summary>
        [Serializable]
        public partial class SalesReceiptsItemsDataTable : TypedTableBase<SalesReceiptsItemsRow>
        {
            private DataColumn columnBundleID;
            private DataColumn columnServiceCode;
            private DataColumn columnSKU;
            private DataColumn columnFlags;

            public SalesReceiptsItemsDataTable()
            {
                TableName = "SalesReceiptsItems";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected SalesReceiptsItemsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn BundleIDColumn
            {
                get { return columnBundleID; }
            }

            public DataColumn ServiceCodeColumn
            {
                get { return columnServiceCode; }
            }

            public DataColumn SKUColumn
            {
                get { return columnSKU; }
            }

            public DataColumn FlagsColumn
            {
                get { return columnFlags; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public SalesReceiptsItemsRow this[int index]
            {
                get { return (SalesReceiptsItemsRow)Rows[index]; }
            }

            public SalesReceiptsItemsRow NewSalesReceiptsItemsRow()
            {
                return (SalesReceiptsItemsRow)NewRow();
            }

            public void AddSalesReceiptsItemsRow(SalesReceiptsItemsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                SalesReceiptsItemsDataTable clone = (SalesReceiptsItemsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new SalesReceiptsItemsDataTable();
            }

            internal void InitVars()
            {
                columnBundleID = Columns["BundleID"];
                columnServiceCode = Columns["ServiceCode"];
                columnSKU = Columns["SKU"];
                columnFlags = Columns["Flags"];
            }

            private void InitClass()
            {
                columnBundleID = new DataColumn("BundleID", typeof(int), null, MappingType.Element);
                Columns.Add(columnBundleID);
                columnServiceCode = new DataColumn("ServiceCode", typeof(string), null, MappingType.Element);
                Columns.Add(columnServiceCode);
                columnSKU = new DataColumn("SKU", typeof(string), null, MappingType.Element);
                Columns.Add(columnSKU);
                columnFlags = new DataColumn("Flags", typeof(string), null, MappingType.Element);
                Columns.Add(columnFlags);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SalesReceiptsItemsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SalesReceiptsItemsRow);
            }
        }

        /// <summary>A row of the "SalesReceiptsItems" table.</summary>
        public partial class SalesReceiptsItemsRow : DataRow
        {
            private readonly SalesReceiptsItemsDataTable tableSalesReceiptsItems;

            internal SalesReceiptsItemsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableSalesReceiptsItems = (SalesReceiptsItemsDataTable)Table;
            }

            public int BundleID
            {
                get
                {
                    try
                    {
                        return (int)this[tableSalesReceiptsItems.BundleIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleID' in table 'SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tableSalesReceiptsItems.BundleIDColumn] = value; }
            }

            public bool IsBundleIDNull()
            {
                return IsNull(tableSalesReceiptsItems.BundleIDColumn);
            }

            public void SetBundleIDNull()
            {
                this[tableSalesReceiptsItems.BundleIDColumn] = Convert.DBNull;
            }

            public string ServiceCode
            {
                get
                {
                    try
                    {
                        return (string)this[tableSalesReceiptsItems.ServiceCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceCode' in table 'SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tableSalesReceiptsItems.ServiceCodeColumn] = value; }
            }

            public bool IsServiceCodeNull()
            {
                return IsNull(tableSalesReceiptsItems.ServiceCodeColumn);
            }

            public void SetServiceCodeNull()
            {
                this[tableSalesReceiptsItems.ServiceCodeColumn] = Convert.DBNull;
            }

            public string SKU
            {
                get
                {
                    try
                    {
                        return (string)this[tableSalesReceiptsItems.SKUColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SKU' in table 'SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tableSalesReceiptsItems.SKUColumn] = value; }
            }

            public bool IsSKUNull()
            {
                return IsNull(tableSalesReceiptsItems.SKUColumn);
            }

            public void SetSKUNull()
            {
                this[tableSalesReceiptsItems.SKUColumn] = Convert.DBNull;
            }

            public string Flags
            {
                get
                {
                    try
                    {
                        return (string)this[tableSalesReceiptsItems.FlagsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Flags' in table 'SalesReceiptsItems' is DBNull.", e);
                    }
                }
                set { this[tableSalesReceiptsItems.FlagsColumn] = value; }
            }

            public bool IsFlagsNull()
            {
                return IsNull(tableSalesReceiptsItems.FlagsColumn);
            }

            public void SetFlagsNull()
            {
                this[tableSalesReceiptsItems.FlagsColumn] = Convert.DBNull;
            }
        }

        /// <summary>The "ReturnedProducts" table.</summary>
        [Serializable]
        public partial class ReturnedProductsDataTable : TypedTableBase<ReturnedProductsRow>
        {
            private DataColumn columnID;
            private DataColumn columnBundleID;
            private DataColumn columnExternalServiceInfo;

            public ReturnedProductsDataTable()
            {
                TableName = "ReturnedProducts";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected ReturnedProductsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn BundleIDColumn
            {
                get { return columnBundleID; }
            }

            public DataColumn ExternalServiceInfoColumn
            {
                get { return columnExternalServiceInfo; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ReturnedProductsRow this[int index]
            {
                get { return (ReturnedProductsRow)Rows[index]; }
            }

            public ReturnedProductsRow NewReturnedProductsRow()
            {
                return (ReturnedProductsRow)NewRow();
            }

            public void AddReturnedProductsRow(ReturnedProductsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ReturnedProductsDataTable clone = (ReturnedProductsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnedProductsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnBundleID = Columns["BundleID"];
                columnExternalServiceInfo = Columns["ExternalServiceInfo"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnBundleID = new DataColumn("BundleID", typeof(int), null, MappingType.Element);
                Columns.Add(columnBundleID);
                columnExternalServiceInfo = new DataColumn("ExternalServiceInfo", typeof(string), null, MappingType.Element);
                Columns.Add(columnExternalServiceInfo);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnedProductsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnedProductsRow);
            }
        }

        /// <summary>A row of the "ReturnedProducts" table.</summary>
        public partial class ReturnedProductsRow : DataRow
        {
            private readonly ReturnedProductsDataTable tableReturnedProducts;

            internal ReturnedProductsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableReturnedProducts = (ReturnedProductsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableReturnedProducts.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ReturnedProducts' is DBNull.", e);
                    }
                }
                set { this[tableReturnedProducts.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableReturnedProducts.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableReturnedProducts.IDColumn] = Convert.DBNull;
            }

            public int BundleID
            {
                get
                {
                    try
                    {
                        return (int)this[tableReturnedProducts.BundleIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BundleID' in table 'ReturnedProducts' is DBNull.", e);
                    }
                }
                set { this[tableReturnedProducts.BundleIDColumn] = value; }
            }

            public bool IsBundleIDNull()
            {
                return IsNull(tableReturnedProducts.BundleIDColumn);
            }

            public void SetBundleIDNull()
            {
                this[tableReturnedProducts.BundleIDColumn] = Convert.DBNull;
            }

            public string ExternalServiceInfo
            {
                get
                {
                    try
                    {
                        return (string)this[tableReturnedProducts.ExternalServiceInfoColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExternalServiceInfo' in table 'ReturnedProducts' is DBNull.", e);
                    }
                }
                set { this[tableReturnedProducts.ExternalServiceInfoColumn] = value; }
            }

            public bool IsExternalServiceInfoNull()
            {
                return IsNull(tableReturnedProducts.ExternalServiceInfoColumn);
            }

            public void SetExternalServiceInfoNull()
            {
                this[tableReturnedProducts.ExternalServiceInfoColumn] = Convert.DBNull;
            }
        }
    }
}
