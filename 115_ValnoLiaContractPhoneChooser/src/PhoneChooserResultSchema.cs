using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.PhoneChooser
{
    /// <summary>
    /// What the phone chooser service returns: the phones a search found (PhoneChooserResult) and
    /// the pictures and long descriptions of phones (PhoneImages), which LoadPhoneImages sends
    /// for the phones a page shows; IsLoaded marks a phone whose picture was already asked for.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class PhoneChooserResultSchema : DataSet
    {
        private PhoneChooserResultDataTable tablePhoneChooserResult;
        private PhoneImagesDataTable tablePhoneImages;

        public PhoneChooserResultSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected PhoneChooserResultSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            InitClass();
            GetSerializationData(info, context);
        }

        public PhoneChooserResultDataTable PhoneChooserResult
        {
            get { return tablePhoneChooserResult; }
        }

        public PhoneImagesDataTable PhoneImages
        {
            get { return tablePhoneImages; }
        }

        public override DataSet Clone()
        {
            PhoneChooserResultSchema clone = (PhoneChooserResultSchema)base.Clone();
            clone.InitVars();
            return clone;
        }

        internal void InitVars()
        {
            tablePhoneChooserResult = (PhoneChooserResultDataTable)Tables["PhoneChooserResult"];
            if (tablePhoneChooserResult != null)
            {
                tablePhoneChooserResult.InitVars();
            }
            tablePhoneImages = (PhoneImagesDataTable)Tables["PhoneImages"];
            if (tablePhoneImages != null)
            {
                tablePhoneImages.InitVars();
            }
        }

        private void InitClass()
        {
            DataSetName = "PhoneChooserResultSchema";
            EnforceConstraints = false;
            tablePhoneChooserResult = new PhoneChooserResultDataTable();
            Tables.Add(tablePhoneChooserResult);
            tablePhoneImages = new PhoneImagesDataTable();
            Tables.Add(tablePhoneImages);
        }

        /// <summary>The "PhoneChooserResult" table: one phone a search found, with its price under the searched plan.</summary>
        [Serializable]
        public partial class PhoneChooserResultDataTable : TypedTableBase<PhoneChooserResultRow>
        {
            private DataColumn columnProductID;
            private DataColumn columnShortDescription;
            private DataColumn columnManufacturerName;
            private DataColumn columnSalePrice;
            private DataColumn columnProductEditorRetailPrice;
            private DataColumn columnServicePlanID;
            private DataColumn columnTermID;
            private DataColumn columnContractTypeID;

            public PhoneChooserResultDataTable()
            {
                TableName = "PhoneChooserResult";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PhoneChooserResultDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return columnProductID; }
            }

            public DataColumn ShortDescriptionColumn
            {
                get { return columnShortDescription; }
            }

            public DataColumn ManufacturerNameColumn
            {
                get { return columnManufacturerName; }
            }

            public DataColumn SalePriceColumn
            {
                get { return columnSalePrice; }
            }

            public DataColumn ProductEditorRetailPriceColumn
            {
                get { return columnProductEditorRetailPrice; }
            }

            public DataColumn ServicePlanIDColumn
            {
                get { return columnServicePlanID; }
            }

            public DataColumn TermIDColumn
            {
                get { return columnTermID; }
            }

            public DataColumn ContractTypeIDColumn
            {
                get { return columnContractTypeID; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PhoneChooserResultRow this[int index]
            {
                get { return (PhoneChooserResultRow)Rows[index]; }
            }

            public PhoneChooserResultRow NewPhoneChooserResultRow()
            {
                return (PhoneChooserResultRow)NewRow();
            }

            public void AddPhoneChooserResultRow(PhoneChooserResultRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PhoneChooserResultDataTable clone = (PhoneChooserResultDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PhoneChooserResultDataTable();
            }

            internal void InitVars()
            {
                columnProductID = Columns["ProductID"];
                columnShortDescription = Columns["ShortDescription"];
                columnManufacturerName = Columns["ManufacturerName"];
                columnSalePrice = Columns["SalePrice"];
                columnProductEditorRetailPrice = Columns["ProductEditorRetailPrice"];
                columnServicePlanID = Columns["ServicePlanID"];
                columnTermID = Columns["TermID"];
                columnContractTypeID = Columns["ContractTypeID"];
            }

            private void InitClass()
            {
                columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                Columns.Add(columnProductID);
                columnShortDescription = new DataColumn("ShortDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnShortDescription);
                columnManufacturerName = new DataColumn("ManufacturerName", typeof(string), null, MappingType.Element);
                Columns.Add(columnManufacturerName);
                columnSalePrice = new DataColumn("SalePrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnSalePrice);
                columnProductEditorRetailPrice = new DataColumn("ProductEditorRetailPrice", typeof(decimal), null, MappingType.Element);
                Columns.Add(columnProductEditorRetailPrice);
                columnServicePlanID = new DataColumn("ServicePlanID", typeof(int), null, MappingType.Element);
                Columns.Add(columnServicePlanID);
                columnTermID = new DataColumn("TermID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTermID);
                columnContractTypeID = new DataColumn("ContractTypeID", typeof(int), null, MappingType.Element);
                Columns.Add(columnContractTypeID);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PhoneChooserResultRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PhoneChooserResultRow);
            }
        }

        /// <summary>A row of the "PhoneChooserResult" table.</summary>
        public partial class PhoneChooserResultRow : DataRow
        {
            private readonly PhoneChooserResultDataTable tablePhoneChooserResult;

            internal PhoneChooserResultRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePhoneChooserResult = (PhoneChooserResultDataTable)Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhoneChooserResult.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return IsNull(tablePhoneChooserResult.ProductIDColumn);
            }

            public string ShortDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhoneChooserResult.ShortDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShortDescription' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ShortDescriptionColumn] = value; }
            }

            public bool IsShortDescriptionNull()
            {
                return IsNull(tablePhoneChooserResult.ShortDescriptionColumn);
            }

            public string ManufacturerName
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhoneChooserResult.ManufacturerNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManufacturerName' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ManufacturerNameColumn] = value; }
            }

            public bool IsManufacturerNameNull()
            {
                return IsNull(tablePhoneChooserResult.ManufacturerNameColumn);
            }

            public decimal SalePrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhoneChooserResult.SalePriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalePrice' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.SalePriceColumn] = value; }
            }

            public bool IsSalePriceNull()
            {
                return IsNull(tablePhoneChooserResult.SalePriceColumn);
            }

            public decimal ProductEditorRetailPrice
            {
                get
                {
                    try
                    {
                        return (decimal)this[tablePhoneChooserResult.ProductEditorRetailPriceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductEditorRetailPrice' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ProductEditorRetailPriceColumn] = value; }
            }

            public bool IsProductEditorRetailPriceNull()
            {
                return IsNull(tablePhoneChooserResult.ProductEditorRetailPriceColumn);
            }

            public int ServicePlanID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhoneChooserResult.ServicePlanIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServicePlanID' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ServicePlanIDColumn] = value; }
            }

            public bool IsServicePlanIDNull()
            {
                return IsNull(tablePhoneChooserResult.ServicePlanIDColumn);
            }

            public int TermID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhoneChooserResult.TermIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TermID' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.TermIDColumn] = value; }
            }

            public bool IsTermIDNull()
            {
                return IsNull(tablePhoneChooserResult.TermIDColumn);
            }

            public int ContractTypeID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhoneChooserResult.ContractTypeIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ContractTypeID' in table 'PhoneChooserResult' is DBNull.", e);
                    }
                }
                set { this[tablePhoneChooserResult.ContractTypeIDColumn] = value; }
            }

            public bool IsContractTypeIDNull()
            {
                return IsNull(tablePhoneChooserResult.ContractTypeIDColumn);
            }
        }

        /// <summary>The "PhoneImages" table: the picture and long description of a phone.</summary>
        [Serializable]
        public partial class PhoneImagesDataTable : TypedTableBase<PhoneImagesRow>
        {
            private DataColumn columnProductID;
            private DataColumn columnProductImage;
            private DataColumn columnFullDescription;
            private DataColumn columnIsLoaded;

            public PhoneImagesDataTable()
            {
                TableName = "PhoneImages";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PhoneImagesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return columnProductID; }
            }

            public DataColumn ProductImageColumn
            {
                get { return columnProductImage; }
            }

            public DataColumn FullDescriptionColumn
            {
                get { return columnFullDescription; }
            }

            public DataColumn IsLoadedColumn
            {
                get { return columnIsLoaded; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PhoneImagesRow this[int index]
            {
                get { return (PhoneImagesRow)Rows[index]; }
            }

            public PhoneImagesRow NewPhoneImagesRow()
            {
                return (PhoneImagesRow)NewRow();
            }

            public void AddPhoneImagesRow(PhoneImagesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PhoneImagesDataTable clone = (PhoneImagesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PhoneImagesDataTable();
            }

            internal void InitVars()
            {
                columnProductID = Columns["ProductID"];
                columnProductImage = Columns["ProductImage"];
                columnFullDescription = Columns["FullDescription"];
                columnIsLoaded = Columns["IsLoaded"];
            }

            private void InitClass()
            {
                columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                Columns.Add(columnProductID);
                columnProductImage = new DataColumn("ProductImage", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnProductImage);
                columnFullDescription = new DataColumn("FullDescription", typeof(string), null, MappingType.Element);
                Columns.Add(columnFullDescription);
                columnIsLoaded = new DataColumn("IsLoaded", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsLoaded);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PhoneImagesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PhoneImagesRow);
            }
        }

        /// <summary>A row of the "PhoneImages" table.</summary>
        public partial class PhoneImagesRow : DataRow
        {
            private readonly PhoneImagesDataTable tablePhoneImages;

            internal PhoneImagesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePhoneImages = (PhoneImagesDataTable)Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePhoneImages.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'PhoneImages' is DBNull.", e);
                    }
                }
                set { this[tablePhoneImages.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return IsNull(tablePhoneImages.ProductIDColumn);
            }

            public byte[] ProductImage
            {
                get
                {
                    try
                    {
                        return (byte[])this[tablePhoneImages.ProductImageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductImage' in table 'PhoneImages' is DBNull.", e);
                    }
                }
                set { this[tablePhoneImages.ProductImageColumn] = value; }
            }

            public bool IsProductImageNull()
            {
                return IsNull(tablePhoneImages.ProductImageColumn);
            }

            public string FullDescription
            {
                get
                {
                    try
                    {
                        return (string)this[tablePhoneImages.FullDescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullDescription' in table 'PhoneImages' is DBNull.", e);
                    }
                }
                set { this[tablePhoneImages.FullDescriptionColumn] = value; }
            }

            public bool IsFullDescriptionNull()
            {
                return IsNull(tablePhoneImages.FullDescriptionColumn);
            }

            public bool IsLoaded
            {
                get
                {
                    try
                    {
                        return (bool)this[tablePhoneImages.IsLoadedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsLoaded' in table 'PhoneImages' is DBNull.", e);
                    }
                }
                set { this[tablePhoneImages.IsLoadedColumn] = value; }
            }

            public bool IsIsLoadedNull()
            {
                return IsNull(tablePhoneImages.IsLoadedColumn);
            }
        }
    }
}
