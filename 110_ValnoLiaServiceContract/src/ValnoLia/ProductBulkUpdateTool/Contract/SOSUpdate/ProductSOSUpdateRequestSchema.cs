using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.ProductBulkUpdateTool.Contract.SOSUpdate
{
    /// <summary>
    /// Payload of the product bulk update service (ProductBulkUpdateManager), a known type of ValnoLia.Service.Contract.IServiceFacade.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("ProductSOSUpdateRequestSchema")]
    public partial class ProductSOSUpdateRequestSchema : DataSet
    {
        private ProductTableDataTable tableProductTable;
        private InventoryLevelTableDataTable tableInventoryLevelTable;

        public ProductSOSUpdateRequestSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected ProductSOSUpdateRequestSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["ProductTable"] != null)
                {
                    base.Tables.Add(new ProductTableDataTable(ds.Tables["ProductTable"]));
                }
                if (ds.Tables["InventoryLevelTable"] != null)
                {
                    base.Tables.Add(new InventoryLevelTableDataTable(ds.Tables["InventoryLevelTable"]));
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
        public ProductTableDataTable ProductTable
        {
            get { return this.tableProductTable; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InventoryLevelTableDataTable InventoryLevelTable
        {
            get { return this.tableInventoryLevelTable; }
        }

        public override DataSet Clone()
        {
            ProductSOSUpdateRequestSchema cln = (ProductSOSUpdateRequestSchema)base.Clone();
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
            this.tableProductTable = (ProductTableDataTable)base.Tables["ProductTable"];
            if (initTable && this.tableProductTable != null)
            {
                this.tableProductTable.InitVars();
            }
            this.tableInventoryLevelTable = (InventoryLevelTableDataTable)base.Tables["InventoryLevelTable"];
            if (initTable && this.tableInventoryLevelTable != null)
            {
                this.tableInventoryLevelTable.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ProductSOSUpdateRequestSchema";
            this.Namespace = "http://tempuri.org/ProductSOSUpdateRequestSchema.xsd";
            this.EnforceConstraints = true;
            this.tableProductTable = new ProductTableDataTable();
            base.Tables.Add(this.tableProductTable);
            this.tableInventoryLevelTable = new InventoryLevelTableDataTable();
            base.Tables.Add(this.tableInventoryLevelTable);
        }

        public delegate void ProductTableRowChangeEventHandler(object sender, ProductTableRowChangeEvent e);

        public delegate void InventoryLevelTableRowChangeEventHandler(object sender, InventoryLevelTableRowChangeEvent e);

        /// <summary>The ProductTable table.</summary>
        [Serializable]
        public partial class ProductTableDataTable : TypedTableBase<ProductTableRow>
        {
            private DataColumn columnProductID;

            public ProductTableDataTable()
            {
                this.TableName = "ProductTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProductTableDataTable(DataTable table)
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

            protected ProductTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductIDColumn
            {
                get { return this.columnProductID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProductTableRow this[int index]
            {
                get { return (ProductTableRow)this.Rows[index]; }
            }

            public event ProductTableRowChangeEventHandler ProductTableRowChanged;

            public void AddProductTableRow(ProductTableRow row)
            {
                this.Rows.Add(row);
            }

            public ProductTableRow AddProductTableRow(int ProductID)
            {
                ProductTableRow rowProductTableRow = (ProductTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProductID };
                rowProductTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProductTableRow);
                return rowProductTableRow;
            }

            public override DataTable Clone()
            {
                ProductTableDataTable cln = (ProductTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProductTableDataTable();
            }

            internal void InitVars()
            {
                this.columnProductID = base.Columns["ProductID"];
            }

            private void InitClass()
            {
                this.columnProductID = new DataColumn("ProductID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProductID);
            }

            public ProductTableRow NewProductTableRow()
            {
                return (ProductTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProductTableRowChanged != null)
                {
                    this.ProductTableRowChanged(this, new ProductTableRowChangeEvent((ProductTableRow)e.Row, e.Action));
                }
            }

            public void RemoveProductTableRow(ProductTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The InventoryLevelTable table.</summary>
        [Serializable]
        public partial class InventoryLevelTableDataTable : TypedTableBase<InventoryLevelTableRow>
        {
            private DataColumn columnLocationID;
            private DataColumn columnReorderPoint;
            private DataColumn columnRestockLevel;
            private DataColumn columnMinQuantity;
            private DataColumn columnSupplier;
            private DataColumn columnSOSCalcType;
            private DataColumn columnSalesTrendPeriod;
            private DataColumn columnReorderPointPeriod;
            private DataColumn columnRestockLevelPeriod;
            private DataColumn columnScheduleOrderingType;
            private DataColumn columnWeeklySchedule;
            private DataColumn columnMontlySchedule;

            public InventoryLevelTableDataTable()
            {
                this.TableName = "InventoryLevelTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InventoryLevelTableDataTable(DataTable table)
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

            protected InventoryLevelTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn LocationIDColumn
            {
                get { return this.columnLocationID; }
            }

            public DataColumn ReorderPointColumn
            {
                get { return this.columnReorderPoint; }
            }

            public DataColumn RestockLevelColumn
            {
                get { return this.columnRestockLevel; }
            }

            public DataColumn MinQuantityColumn
            {
                get { return this.columnMinQuantity; }
            }

            public DataColumn SupplierColumn
            {
                get { return this.columnSupplier; }
            }

            public DataColumn SOSCalcTypeColumn
            {
                get { return this.columnSOSCalcType; }
            }

            public DataColumn SalesTrendPeriodColumn
            {
                get { return this.columnSalesTrendPeriod; }
            }

            public DataColumn ReorderPointPeriodColumn
            {
                get { return this.columnReorderPointPeriod; }
            }

            public DataColumn RestockLevelPeriodColumn
            {
                get { return this.columnRestockLevelPeriod; }
            }

            public DataColumn ScheduleOrderingTypeColumn
            {
                get { return this.columnScheduleOrderingType; }
            }

            public DataColumn WeeklyScheduleColumn
            {
                get { return this.columnWeeklySchedule; }
            }

            public DataColumn MontlyScheduleColumn
            {
                get { return this.columnMontlySchedule; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InventoryLevelTableRow this[int index]
            {
                get { return (InventoryLevelTableRow)this.Rows[index]; }
            }

            public event InventoryLevelTableRowChangeEventHandler InventoryLevelTableRowChanged;

            public void AddInventoryLevelTableRow(InventoryLevelTableRow row)
            {
                this.Rows.Add(row);
            }

            public InventoryLevelTableRow AddInventoryLevelTableRow(int LocationID, int ReorderPoint, int RestockLevel, int MinQuantity, int Supplier, int SOSCalcType, int SalesTrendPeriod, int ReorderPointPeriod, int RestockLevelPeriod, int ScheduleOrderingType, int WeeklySchedule, int MontlySchedule)
            {
                InventoryLevelTableRow rowInventoryLevelTableRow = (InventoryLevelTableRow)this.NewRow();
                object[] columnValuesArray = new object[] { LocationID, ReorderPoint, RestockLevel, MinQuantity, Supplier, SOSCalcType, SalesTrendPeriod, ReorderPointPeriod, RestockLevelPeriod, ScheduleOrderingType, WeeklySchedule, MontlySchedule };
                rowInventoryLevelTableRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInventoryLevelTableRow);
                return rowInventoryLevelTableRow;
            }

            public override DataTable Clone()
            {
                InventoryLevelTableDataTable cln = (InventoryLevelTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InventoryLevelTableDataTable();
            }

            internal void InitVars()
            {
                this.columnLocationID = base.Columns["LocationID"];
                this.columnReorderPoint = base.Columns["ReorderPoint"];
                this.columnRestockLevel = base.Columns["RestockLevel"];
                this.columnMinQuantity = base.Columns["MinQuantity"];
                this.columnSupplier = base.Columns["Supplier"];
                this.columnSOSCalcType = base.Columns["SOSCalcType"];
                this.columnSalesTrendPeriod = base.Columns["SalesTrendPeriod"];
                this.columnReorderPointPeriod = base.Columns["ReorderPointPeriod"];
                this.columnRestockLevelPeriod = base.Columns["RestockLevelPeriod"];
                this.columnScheduleOrderingType = base.Columns["ScheduleOrderingType"];
                this.columnWeeklySchedule = base.Columns["WeeklySchedule"];
                this.columnMontlySchedule = base.Columns["MontlySchedule"];
            }

            private void InitClass()
            {
                this.columnLocationID = new DataColumn("LocationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationID);
                this.columnReorderPoint = new DataColumn("ReorderPoint", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReorderPoint);
                this.columnRestockLevel = new DataColumn("RestockLevel", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRestockLevel);
                this.columnMinQuantity = new DataColumn("MinQuantity", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMinQuantity);
                this.columnSupplier = new DataColumn("Supplier", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSupplier);
                this.columnSOSCalcType = new DataColumn("SOSCalcType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSOSCalcType);
                this.columnSalesTrendPeriod = new DataColumn("SalesTrendPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSalesTrendPeriod);
                this.columnReorderPointPeriod = new DataColumn("ReorderPointPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReorderPointPeriod);
                this.columnRestockLevelPeriod = new DataColumn("RestockLevelPeriod", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRestockLevelPeriod);
                this.columnScheduleOrderingType = new DataColumn("ScheduleOrderingType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnScheduleOrderingType);
                this.columnWeeklySchedule = new DataColumn("WeeklySchedule", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWeeklySchedule);
                this.columnMontlySchedule = new DataColumn("MontlySchedule", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMontlySchedule);
            }

            public InventoryLevelTableRow NewInventoryLevelTableRow()
            {
                return (InventoryLevelTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InventoryLevelTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InventoryLevelTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InventoryLevelTableRowChanged != null)
                {
                    this.InventoryLevelTableRowChanged(this, new InventoryLevelTableRowChangeEvent((InventoryLevelTableRow)e.Row, e.Action));
                }
            }

            public void RemoveInventoryLevelTableRow(InventoryLevelTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the ProductTable table.</summary>
        public partial class ProductTableRow : DataRow
        {
            private ProductTableDataTable tableProductTable;

            internal ProductTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProductTable = (ProductTableDataTable)this.Table;
            }

            public int ProductID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProductTable.ProductIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProductID' in table 'ProductTable' is DBNull.", e);
                    }
                }
                set { this[this.tableProductTable.ProductIDColumn] = value; }
            }

            public bool IsProductIDNull()
            {
                return this.IsNull(this.tableProductTable.ProductIDColumn);
            }

            public void SetProductIDNull()
            {
                this[this.tableProductTable.ProductIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the InventoryLevelTable table.</summary>
        public partial class InventoryLevelTableRow : DataRow
        {
            private InventoryLevelTableDataTable tableInventoryLevelTable;

            internal InventoryLevelTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInventoryLevelTable = (InventoryLevelTableDataTable)this.Table;
            }

            public int LocationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.LocationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationID' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.LocationIDColumn] = value; }
            }

            public int ReorderPoint
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.ReorderPointColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReorderPoint' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.ReorderPointColumn] = value; }
            }

            public int RestockLevel
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.RestockLevelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RestockLevel' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.RestockLevelColumn] = value; }
            }

            public int MinQuantity
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.MinQuantityColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MinQuantity' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.MinQuantityColumn] = value; }
            }

            public int Supplier
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.SupplierColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Supplier' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.SupplierColumn] = value; }
            }

            public int SOSCalcType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.SOSCalcTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SOSCalcType' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.SOSCalcTypeColumn] = value; }
            }

            public int SalesTrendPeriod
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.SalesTrendPeriodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SalesTrendPeriod' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.SalesTrendPeriodColumn] = value; }
            }

            public int ReorderPointPeriod
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.ReorderPointPeriodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReorderPointPeriod' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.ReorderPointPeriodColumn] = value; }
            }

            public int RestockLevelPeriod
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.RestockLevelPeriodColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RestockLevelPeriod' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.RestockLevelPeriodColumn] = value; }
            }

            public int ScheduleOrderingType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.ScheduleOrderingTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ScheduleOrderingType' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.ScheduleOrderingTypeColumn] = value; }
            }

            public int WeeklySchedule
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.WeeklyScheduleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WeeklySchedule' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.WeeklyScheduleColumn] = value; }
            }

            public int MontlySchedule
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInventoryLevelTable.MontlyScheduleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'MontlySchedule' in table 'InventoryLevelTable' is DBNull.", e);
                    }
                }
                set { this[this.tableInventoryLevelTable.MontlyScheduleColumn] = value; }
            }

            public bool IsLocationIDNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.LocationIDColumn);
            }

            public void SetLocationIDNull()
            {
                this[this.tableInventoryLevelTable.LocationIDColumn] = Convert.DBNull;
            }

            public bool IsReorderPointNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.ReorderPointColumn);
            }

            public void SetReorderPointNull()
            {
                this[this.tableInventoryLevelTable.ReorderPointColumn] = Convert.DBNull;
            }

            public bool IsRestockLevelNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.RestockLevelColumn);
            }

            public void SetRestockLevelNull()
            {
                this[this.tableInventoryLevelTable.RestockLevelColumn] = Convert.DBNull;
            }

            public bool IsMinQuantityNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.MinQuantityColumn);
            }

            public void SetMinQuantityNull()
            {
                this[this.tableInventoryLevelTable.MinQuantityColumn] = Convert.DBNull;
            }

            public bool IsSupplierNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.SupplierColumn);
            }

            public void SetSupplierNull()
            {
                this[this.tableInventoryLevelTable.SupplierColumn] = Convert.DBNull;
            }

            public bool IsSOSCalcTypeNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.SOSCalcTypeColumn);
            }

            public void SetSOSCalcTypeNull()
            {
                this[this.tableInventoryLevelTable.SOSCalcTypeColumn] = Convert.DBNull;
            }

            public bool IsSalesTrendPeriodNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.SalesTrendPeriodColumn);
            }

            public void SetSalesTrendPeriodNull()
            {
                this[this.tableInventoryLevelTable.SalesTrendPeriodColumn] = Convert.DBNull;
            }

            public bool IsReorderPointPeriodNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.ReorderPointPeriodColumn);
            }

            public void SetReorderPointPeriodNull()
            {
                this[this.tableInventoryLevelTable.ReorderPointPeriodColumn] = Convert.DBNull;
            }

            public bool IsRestockLevelPeriodNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.RestockLevelPeriodColumn);
            }

            public void SetRestockLevelPeriodNull()
            {
                this[this.tableInventoryLevelTable.RestockLevelPeriodColumn] = Convert.DBNull;
            }

            public bool IsScheduleOrderingTypeNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.ScheduleOrderingTypeColumn);
            }

            public void SetScheduleOrderingTypeNull()
            {
                this[this.tableInventoryLevelTable.ScheduleOrderingTypeColumn] = Convert.DBNull;
            }

            public bool IsWeeklyScheduleNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.WeeklyScheduleColumn);
            }

            public void SetWeeklyScheduleNull()
            {
                this[this.tableInventoryLevelTable.WeeklyScheduleColumn] = Convert.DBNull;
            }

            public bool IsMontlyScheduleNull()
            {
                return this.IsNull(this.tableInventoryLevelTable.MontlyScheduleColumn);
            }

            public void SetMontlyScheduleNull()
            {
                this[this.tableInventoryLevelTable.MontlyScheduleColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ProductTableRow.</summary>
        public class ProductTableRowChangeEvent : EventArgs
        {
            private ProductTableRow eventRow;
            private DataRowAction eventAction;

            public ProductTableRowChangeEvent(ProductTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProductTableRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a InventoryLevelTableRow.</summary>
        public class InventoryLevelTableRowChangeEvent : EventArgs
        {
            private InventoryLevelTableRow eventRow;
            private DataRowAction eventAction;

            public InventoryLevelTableRowChangeEvent(InventoryLevelTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InventoryLevelTableRow Row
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
