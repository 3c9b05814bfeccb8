using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.SerialInventoryScanner.Contract
{
    /// <summary>
    /// Typed answer of ISerialScannerService.GetScannerOptionsData: the quantity of the product on hand
    /// (OptionsDataResponse) and the definitions of its serial-number fields (Products_SerialInfo).
    /// The scanner drivers merge the service's plain DataSet into it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("OptionsDataSchema")]
    public partial class OptionsDataSchema : DataSet
    {
        private OptionsDataResponseDataTable tableOptionsDataResponse;
        private Products_SerialInfoDataTable tableProducts_SerialInfo;

        public OptionsDataSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected OptionsDataSchema(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["OptionsDataResponse"] != null)
                {
                    base.Tables.Add(new OptionsDataResponseDataTable(ds.Tables["OptionsDataResponse"]));
                }
                if (ds.Tables["Products_SerialInfo"] != null)
                {
                    base.Tables.Add(new Products_SerialInfoDataTable(ds.Tables["Products_SerialInfo"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OptionsDataResponseDataTable OptionsDataResponse
        {
            get { return this.tableOptionsDataResponse; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Products_SerialInfoDataTable Products_SerialInfo
        {
            get { return this.tableProducts_SerialInfo; }
        }

        public override DataSet Clone()
        {
            OptionsDataSchema cln = (OptionsDataSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            this.ReadXml(reader);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableOptionsDataResponse = (OptionsDataResponseDataTable)base.Tables["OptionsDataResponse"];
            if (initTable && this.tableOptionsDataResponse != null)
            {
                this.tableOptionsDataResponse.InitVars();
            }
            this.tableProducts_SerialInfo = (Products_SerialInfoDataTable)base.Tables["Products_SerialInfo"];
            if (initTable && this.tableProducts_SerialInfo != null)
            {
                this.tableProducts_SerialInfo.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "OptionsDataSchema";
            this.Namespace = "http://tempuri.org/OptionsDataSchema.xsd";
            this.EnforceConstraints = true;
            this.tableOptionsDataResponse = new OptionsDataResponseDataTable();
            base.Tables.Add(this.tableOptionsDataResponse);
            this.tableProducts_SerialInfo = new Products_SerialInfoDataTable();
            base.Tables.Add(this.tableProducts_SerialInfo);
        }

        public delegate void OptionsDataResponseRowChangeEventHandler(object sender, OptionsDataResponseRowChangeEvent e);

        public delegate void Products_SerialInfoRowChangeEventHandler(object sender, Products_SerialInfoRowChangeEvent e);

        /// <summary>The OptionsDataResponse table.</summary>
        [Serializable]
        public partial class OptionsDataResponseDataTable : TypedTableBase<OptionsDataResponseRow>
        {
            private DataColumn columnProductQuantity;

            public OptionsDataResponseDataTable()
            {
                this.TableName = "OptionsDataResponse";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OptionsDataResponseDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected OptionsDataResponseDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductQuantityColumn
            {
                get { return this.columnProductQuantity; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OptionsDataResponseRow this[int index]
            {
                get { return (OptionsDataResponseRow)this.Rows[index]; }
            }

            public event OptionsDataResponseRowChangeEventHandler OptionsDataResponseRowChanged;

            public void AddOptionsDataResponseRow(OptionsDataResponseRow row)
            {
                this.Rows.Add(row);
            }

            public OptionsDataResponseRow AddOptionsDataResponseRow(int ProductQuantity)
            {
                OptionsDataResponseRow rowOptionsDataResponseRow = (OptionsDataResponseRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductQuantity };
                rowOptionsDataResponseRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOptionsDataResponseRow);
                return rowOptionsDataResponseRow;
            }

            public override DataTable Clone()
            {
                OptionsDataResponseDataTable cln = (OptionsDataResponseDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OptionsDataResponseDataTable();
            }

            internal void InitVars()
            {
                this.columnProductQuantity = base.Columns["ProductQuantity"];
            }

            private void InitClass()
            {
                this.columnProductQuantity = new DataColumn("ProductQuantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductQuantity);
            }

            public OptionsDataResponseRow NewOptionsDataResponseRow()
            {
                return (OptionsDataResponseRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OptionsDataResponseRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OptionsDataResponseRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OptionsDataResponseRowChanged != null)
                {
                    this.OptionsDataResponseRowChanged(this, new OptionsDataResponseRowChangeEvent((OptionsDataResponseRow)e.Row, e.Action));
                }
            }

            public void RemoveOptionsDataResponseRow(OptionsDataResponseRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Products_SerialInfo table.</summary>
        [Serializable]
        public partial class Products_SerialInfoDataTable : TypedTableBase<Products_SerialInfoRow>
        {
            private DataColumn columnID;
            private DataColumn columnMinLength;
            private DataColumn columnMaxLength;
            private DataColumn columnType;
            private DataColumn columnIsUnique;
            private DataColumn columnIsRequired;
            private DataColumn columnLabel;
            private DataColumn columnIsPrimary;
            private DataColumn columnActive;
            private DataColumn columnDescription;
            private DataColumn columnNumber;
            private DataColumn columnProductID;
            private DataColumn columnSerialID;

            public Products_SerialInfoDataTable()
            {
                this.TableName = "Products_SerialInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal Products_SerialInfoDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected Products_SerialInfoDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn MinLengthColumn
            {
                get { return this.columnMinLength; }
            }

            public DataColumn MaxLengthColumn
            {
                get { return this.columnMaxLength; }
            }

            public DataColumn TypeColumn
            {
                get { return this.columnType; }
            }

            public DataColumn IsUniqueColumn
            {
                get { return this.columnIsUnique; }
            }

            public DataColumn IsRequiredColumn
            {
                get { return this.columnIsRequired; }
            }

            public DataColumn LabelColumn
            {
                get { return this.columnLabel; }
            }

            public DataColumn IsPrimaryColumn
            {
                get { return this.columnIsPrimary; }
            }

            public DataColumn ActiveColumn
            {
                get { return this.columnActive; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn NumberColumn
            {
                get { return this.columnNumber; }
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            public DataColumn SerialIDColumn
            {
                get { return this.columnSerialID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public Products_SerialInfoRow this[int index]
            {
                get { return (Products_SerialInfoRow)this.Rows[index]; }
            }

            public event Products_SerialInfoRowChangeEventHandler Products_SerialInfoRowChanged;

            public void AddProducts_SerialInfoRow(Products_SerialInfoRow row)
            {
                this.Rows.Add(row);
            }

            public Products_SerialInfoRow AddProducts_SerialInfoRow(int ID, int MinLength, int MaxLength, int Type, bool IsUnique, bool IsRequired, string Label, bool IsPrimary, bool Active, string Description, int Number, int ProductID, global::System.Guid SerialID)
            {
                Products_SerialInfoRow rowProducts_SerialInfoRow = (Products_SerialInfoRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, MinLength, MaxLength, Type, IsUnique, IsRequired, Label, IsPrimary, Active, Description, Number, ProductID, SerialID };
                rowProducts_SerialInfoRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProducts_SerialInfoRow);
                return rowProducts_SerialInfoRow;
            }

            public override DataTable Clone()
            {
                Products_SerialInfoDataTable cln = (Products_SerialInfoDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new Products_SerialInfoDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnMinLength = base.Columns["MinLength"];
                this.columnMaxLength = base.Columns["MaxLength"];
                this.columnType = base.Columns["Type"];
                this.columnIsUnique = base.Columns["IsUnique"];
                this.columnIsRequired = base.Columns["IsRequired"];
                this.columnLabel = base.Columns["Label"];
                this.columnIsPrimary = base.Columns["IsPrimary"];
                this.columnActive = base.Columns["Active"];
                this.columnDescription = base.Columns["Description"];
                this.columnNumber = base.Columns["Number"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnSerialID = base.Columns["SerialID"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnMinLength = new DataColumn("MinLength", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMinLength);
                this.columnMaxLength = new DataColumn("MaxLength", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMaxLength);
                this.columnType = new DataColumn("Type", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnIsUnique = new DataColumn("IsUnique", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsUnique);
                this.columnIsRequired = new DataColumn("IsRequired", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsRequired);
                this.columnLabel = new DataColumn("Label", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnIsPrimary = new DataColumn("IsPrimary", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsPrimary);
                this.columnActive = new DataColumn("Active", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnNumber = new DataColumn("Number", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnNumber);
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnSerialID = new DataColumn("SerialID", typeof(global::System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnSerialID);
            }

            public Products_SerialInfoRow NewProducts_SerialInfoRow()
            {
                return (Products_SerialInfoRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Products_SerialInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Products_SerialInfoRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.Products_SerialInfoRowChanged != null)
                {
                    this.Products_SerialInfoRowChanged(this, new Products_SerialInfoRowChangeEvent((Products_SerialInfoRow)e.Row, e.Action));
                }
            }

            public void RemoveProducts_SerialInfoRow(Products_SerialInfoRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the OptionsDataResponse table.</summary>
        public partial class OptionsDataResponseRow : DataRow
        {
            private OptionsDataResponseDataTable tableOptionsDataResponse;

            internal OptionsDataResponseRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOptionsDataResponse = (OptionsDataResponseDataTable)this.Table;
            }

            public int ProductQuantity
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOptionsDataResponse.ProductQuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductQuantity' in table 'OptionsDataResponse' is DBNull.", e);
                    }
                }
                set { this[this.tableOptionsDataResponse.ProductQuantityColumn] = value; }
            }

            public bool IsProductQuantityNull()
            {
                return this.IsNull(this.tableOptionsDataResponse.ProductQuantityColumn);
            }

            public void SetProductQuantityNull()
            {
                this[this.tableOptionsDataResponse.ProductQuantityColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Products_SerialInfo table.</summary>
        public partial class Products_SerialInfoRow : DataRow
        {
            private Products_SerialInfoDataTable tableProducts_SerialInfo;

            internal Products_SerialInfoRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProducts_SerialInfo = (Products_SerialInfoDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.IDColumn] = value; }
            }

            public int MinLength
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.MinLengthColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinLength' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.MinLengthColumn] = value; }
            }

            public int MaxLength
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.MaxLengthColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MaxLength' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.MaxLengthColumn] = value; }
            }

            public int Type
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.TypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Type' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.TypeColumn] = value; }
            }

            public bool IsUnique
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts_SerialInfo.IsUniqueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsUnique' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.IsUniqueColumn] = value; }
            }

            public bool IsRequired
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts_SerialInfo.IsRequiredColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsRequired' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.IsRequiredColumn] = value; }
            }

            public string Label
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts_SerialInfo.LabelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Label' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.LabelColumn] = value; }
            }

            public bool IsPrimary
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts_SerialInfo.IsPrimaryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsPrimary' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.IsPrimaryColumn] = value; }
            }

            public bool Active
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableProducts_SerialInfo.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.ActiveColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProducts_SerialInfo.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.DescriptionColumn] = value; }
            }

            public int Number
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.NumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Number' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.NumberColumn] = value; }
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProducts_SerialInfo.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.ProductIDColumn] = value; }
            }

            public global::System.Guid SerialID
            {
                get
                {
                    try
                    {
                        return (global::System.Guid)this[this.tableProducts_SerialInfo.SerialIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SerialID' in table 'Products_SerialInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableProducts_SerialInfo.SerialIDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProducts_SerialInfo.IDColumn] = Convert.DBNull;
            }

            public bool IsMinLengthNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.MinLengthColumn);
            }

            public void SetMinLengthNull()
            {
                this[this.tableProducts_SerialInfo.MinLengthColumn] = Convert.DBNull;
            }

            public bool IsMaxLengthNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.MaxLengthColumn);
            }

            public void SetMaxLengthNull()
            {
                this[this.tableProducts_SerialInfo.MaxLengthColumn] = Convert.DBNull;
            }

            public bool IsTypeNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.TypeColumn);
            }

            public void SetTypeNull()
            {
                this[this.tableProducts_SerialInfo.TypeColumn] = Convert.DBNull;
            }

            public bool IsIsUniqueNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.IsUniqueColumn);
            }

            public void SetIsUniqueNull()
            {
                this[this.tableProducts_SerialInfo.IsUniqueColumn] = Convert.DBNull;
            }

            public bool IsIsRequiredNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.IsRequiredColumn);
            }

            public void SetIsRequiredNull()
            {
                this[this.tableProducts_SerialInfo.IsRequiredColumn] = Convert.DBNull;
            }

            public bool IsLabelNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.LabelColumn);
            }

            public void SetLabelNull()
            {
                this[this.tableProducts_SerialInfo.LabelColumn] = Convert.DBNull;
            }

            public bool IsIsPrimaryNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.IsPrimaryColumn);
            }

            public void SetIsPrimaryNull()
            {
                this[this.tableProducts_SerialInfo.IsPrimaryColumn] = Convert.DBNull;
            }

            public bool IsActiveNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.ActiveColumn);
            }

            public void SetActiveNull()
            {
                this[this.tableProducts_SerialInfo.ActiveColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableProducts_SerialInfo.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsNumberNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.NumberColumn);
            }

            public void SetNumberNull()
            {
                this[this.tableProducts_SerialInfo.NumberColumn] = Convert.DBNull;
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProducts_SerialInfo.ProductIDColumn] = Convert.DBNull;
            }

            public bool IsSerialIDNull()
            {
                return this.IsNull(this.tableProducts_SerialInfo.SerialIDColumn);
            }

            public void SetSerialIDNull()
            {
                this[this.tableProducts_SerialInfo.SerialIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a OptionsDataResponseRow.</summary>
        public class OptionsDataResponseRowChangeEvent : EventArgs
        {
            private OptionsDataResponseRow eventRow;
            private DataRowAction eventAction;

            public OptionsDataResponseRowChangeEvent(OptionsDataResponseRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OptionsDataResponseRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a Products_SerialInfoRow.</summary>
        public class Products_SerialInfoRowChangeEvent : EventArgs
        {
            private Products_SerialInfoRow eventRow;
            private DataRowAction eventAction;

            public Products_SerialInfoRowChangeEvent(Products_SerialInfoRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public Products_SerialInfoRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
