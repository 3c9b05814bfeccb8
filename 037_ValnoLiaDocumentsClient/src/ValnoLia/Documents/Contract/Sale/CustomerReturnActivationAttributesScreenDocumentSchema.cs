using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract.Sale
{
    /// <summary>
    /// The returned activations of a customer return (Activations: plan, cancel date, cancellation reason)
    /// with the device fields of each (ActivationAttributes), linked by ItemID (the sale item) through the
    /// Activations_ActivationAttributes relation.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CustomerReturnActivationAttributesScreenDocumentSchema")]
    public partial class CustomerReturnActivationAttributesScreenDocumentSchema : DataSet
    {
        private ActivationsDataTable tableActivations;
        private ActivationAttributesDataTable tableActivationAttributes;

        public CustomerReturnActivationAttributesScreenDocumentSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CustomerReturnActivationAttributesScreenDocumentSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["Activations"] != null)
                {
                    base.Tables.Add(new ActivationsDataTable(ds.Tables["Activations"]));
                }
                if (ds.Tables["ActivationAttributes"] != null)
                {
                    base.Tables.Add(new ActivationAttributesDataTable(ds.Tables["ActivationAttributes"]));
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
        public ActivationsDataTable Activations
        {
            get { return this.tableActivations; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ActivationAttributesDataTable ActivationAttributes
        {
            get { return this.tableActivationAttributes; }
        }

        public override DataSet Clone()
        {
            CustomerReturnActivationAttributesScreenDocumentSchema cln = (CustomerReturnActivationAttributesScreenDocumentSchema)base.Clone();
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
            this.tableActivations = (ActivationsDataTable)base.Tables["Activations"];
            if (initTable && this.tableActivations != null)
            {
                this.tableActivations.InitVars();
            }
            this.tableActivationAttributes = (ActivationAttributesDataTable)base.Tables["ActivationAttributes"];
            if (initTable && this.tableActivationAttributes != null)
            {
                this.tableActivationAttributes.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CustomerReturnActivationAttributesScreenDocumentSchema";
            this.Namespace = "http://tempuri.org/CustomerReturnActivationAttributesScreenDocumentSchema.xsd";
            this.EnforceConstraints = true;
            this.tableActivations = new ActivationsDataTable();
            base.Tables.Add(this.tableActivations);
            this.tableActivationAttributes = new ActivationAttributesDataTable();
            base.Tables.Add(this.tableActivationAttributes);
            this.Relations.Add(new DataRelation("Activations_ActivationAttributes", this.tableActivations.ItemIDColumn, this.tableActivationAttributes.ItemIDColumn, false));
        }

        public delegate void ActivationsRowChangeEventHandler(object sender, ActivationsRowChangeEvent e);

        public delegate void ActivationAttributesRowChangeEventHandler(object sender, ActivationAttributesRowChangeEvent e);

        /// <summary>The Activations table.</summary>
        [Serializable]
        public partial class ActivationsDataTable : TypedTableBase<ActivationsRow>
        {
            private DataColumn columnItemID;
            private DataColumn columnCarrierName;
            private DataColumn columnPlanName;
            private DataColumn columnType;
            private DataColumn columnTerm;
            private DataColumn columnCancelDate;
            private DataColumn columnPhoneModel;
            private DataColumn columnCellPhoneNumber;
            private DataColumn columnESN;
            private DataColumn columnSIM;
            private DataColumn columnReasonCancellationCode;
            private DataColumn columnReason;

            public ActivationsDataTable()
            {
                this.TableName = "Activations";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ActivationsDataTable(DataTable table)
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

            protected ActivationsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ItemIDColumn
            {
                get { return this.columnItemID; }
            }

            public DataColumn CarrierNameColumn
            {
                get { return this.columnCarrierName; }
            }

            public DataColumn PlanNameColumn
            {
                get { return this.columnPlanName; }
            }

            public DataColumn TypeColumn
            {
                get { return this.columnType; }
            }

            public DataColumn TermColumn
            {
                get { return this.columnTerm; }
            }

            public DataColumn CancelDateColumn
            {
                get { return this.columnCancelDate; }
            }

            public DataColumn PhoneModelColumn
            {
                get { return this.columnPhoneModel; }
            }

            public DataColumn CellPhoneNumberColumn
            {
                get { return this.columnCellPhoneNumber; }
            }

            public DataColumn ESNColumn
            {
                get { return this.columnESN; }
            }

            public DataColumn SIMColumn
            {
                get { return this.columnSIM; }
            }

            public DataColumn ReasonCancellationCodeColumn
            {
                get { return this.columnReasonCancellationCode; }
            }

            public DataColumn ReasonColumn
            {
                get { return this.columnReason; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ActivationsRow this[int index]
            {
                get { return (ActivationsRow)this.Rows[index]; }
            }

            public event ActivationsRowChangeEventHandler ActivationsRowChanged;

            public void AddActivationsRow(ActivationsRow row)
            {
                this.Rows.Add(row);
            }

            public ActivationsRow AddActivationsRow(int ItemID, string CarrierName, string PlanName, string Type, string Term, global::System.DateTime CancelDate, string PhoneModel, string CellPhoneNumber, string ESN, string SIM, int ReasonCancellationCode, string Reason)
            {
                ActivationsRow rowActivationsRow = (ActivationsRow)this.NewRow();
                object[] columnValuesArray = new object[] { ItemID, CarrierName, PlanName, Type, Term, CancelDate, PhoneModel, CellPhoneNumber, ESN, SIM, ReasonCancellationCode, Reason };
                rowActivationsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowActivationsRow);
                return rowActivationsRow;
            }

            public override DataTable Clone()
            {
                ActivationsDataTable cln = (ActivationsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ActivationsDataTable();
            }

            internal void InitVars()
            {
                this.columnItemID = base.Columns["ItemID"];
                this.columnCarrierName = base.Columns["CarrierName"];
                this.columnPlanName = base.Columns["PlanName"];
                this.columnType = base.Columns["Type"];
                this.columnTerm = base.Columns["Term"];
                this.columnCancelDate = base.Columns["CancelDate"];
                this.columnPhoneModel = base.Columns["PhoneModel"];
                this.columnCellPhoneNumber = base.Columns["CellPhoneNumber"];
                this.columnESN = base.Columns["ESN"];
                this.columnSIM = base.Columns["SIM"];
                this.columnReasonCancellationCode = base.Columns["ReasonCancellationCode"];
                this.columnReason = base.Columns["Reason"];
            }

            private void InitClass()
            {
                this.columnItemID = new DataColumn("ItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnCarrierName = new DataColumn("CarrierName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCarrierName);
                this.columnPlanName = new DataColumn("PlanName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPlanName);
                this.columnType = new DataColumn("Type", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnTerm = new DataColumn("Term", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTerm);
                this.columnCancelDate = new DataColumn("CancelDate", typeof(global::System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCancelDate);
                this.columnPhoneModel = new DataColumn("PhoneModel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhoneModel);
                this.columnCellPhoneNumber = new DataColumn("CellPhoneNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCellPhoneNumber);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSIM);
                this.columnReasonCancellationCode = new DataColumn("ReasonCancellationCode", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReasonCancellationCode);
                this.columnReason = new DataColumn("Reason", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnReason);
            }

            public ActivationsRow NewActivationsRow()
            {
                return (ActivationsRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActivationsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ActivationsRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ActivationsRowChanged != null)
                {
                    this.ActivationsRowChanged(this, new ActivationsRowChangeEvent((ActivationsRow)e.Row, e.Action));
                }
            }

            public void RemoveActivationsRow(ActivationsRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ActivationAttributes table.</summary>
        [Serializable]
        public partial class ActivationAttributesDataTable : TypedTableBase<ActivationAttributesRow>
        {
            private DataColumn columnItemID;
            private DataColumn columnPhoneModel;
            private DataColumn columnCellPhoneNumber;
            private DataColumn columnESN;
            private DataColumn columnSIM;

            public ActivationAttributesDataTable()
            {
                this.TableName = "ActivationAttributes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ActivationAttributesDataTable(DataTable table)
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

            protected ActivationAttributesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ItemIDColumn
            {
                get { return this.columnItemID; }
            }

            public DataColumn PhoneModelColumn
            {
                get { return this.columnPhoneModel; }
            }

            public DataColumn CellPhoneNumberColumn
            {
                get { return this.columnCellPhoneNumber; }
            }

            public DataColumn ESNColumn
            {
                get { return this.columnESN; }
            }

            public DataColumn SIMColumn
            {
                get { return this.columnSIM; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ActivationAttributesRow this[int index]
            {
                get { return (ActivationAttributesRow)this.Rows[index]; }
            }

            public event ActivationAttributesRowChangeEventHandler ActivationAttributesRowChanged;

            public void AddActivationAttributesRow(ActivationAttributesRow row)
            {
                this.Rows.Add(row);
            }

            public ActivationAttributesRow AddActivationAttributesRow(int ItemID, string PhoneModel, string CellPhoneNumber, string ESN, string SIM)
            {
                ActivationAttributesRow rowActivationAttributesRow = (ActivationAttributesRow)this.NewRow();
                object[] columnValuesArray = new object[] { ItemID, PhoneModel, CellPhoneNumber, ESN, SIM };
                rowActivationAttributesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowActivationAttributesRow);
                return rowActivationAttributesRow;
            }

            public override DataTable Clone()
            {
                ActivationAttributesDataTable cln = (ActivationAttributesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ActivationAttributesDataTable();
            }

            internal void InitVars()
            {
                this.columnItemID = base.Columns["ItemID"];
                this.columnPhoneModel = base.Columns["PhoneModel"];
                this.columnCellPhoneNumber = base.Columns["CellPhoneNumber"];
                this.columnESN = base.Columns["ESN"];
                this.columnSIM = base.Columns["SIM"];
            }

            private void InitClass()
            {
                this.columnItemID = new DataColumn("ItemID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnItemID);
                this.columnPhoneModel = new DataColumn("PhoneModel", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhoneModel);
                this.columnCellPhoneNumber = new DataColumn("CellPhoneNumber", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCellPhoneNumber);
                this.columnESN = new DataColumn("ESN", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnESN);
                this.columnSIM = new DataColumn("SIM", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSIM);
            }

            public ActivationAttributesRow NewActivationAttributesRow()
            {
                return (ActivationAttributesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ActivationAttributesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ActivationAttributesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ActivationAttributesRowChanged != null)
                {
                    this.ActivationAttributesRowChanged(this, new ActivationAttributesRowChangeEvent((ActivationAttributesRow)e.Row, e.Action));
                }
            }

            public void RemoveActivationAttributesRow(ActivationAttributesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Activations table.</summary>
        public partial class ActivationsRow : DataRow
        {
            private ActivationsDataTable tableActivations;

            internal ActivationsRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableActivations = (ActivationsDataTable)this.Table;
            }

            public int ItemID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableActivations.ItemIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ItemID' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.ItemIDColumn] = value; }
            }

            public string CarrierName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.CarrierNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CarrierName' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.CarrierNameColumn] = value; }
            }

            public string PlanName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.PlanNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PlanName' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.PlanNameColumn] = value; }
            }

            public string Type
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.TypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Type' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.TypeColumn] = value; }
            }

            public string Term
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.TermColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Term' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.TermColumn] = value; }
            }

            public global::System.DateTime CancelDate
            {
                get
                {
                    try
                    {
                        return (global::System.DateTime)this[this.tableActivations.CancelDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CancelDate' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.CancelDateColumn] = value; }
            }

            public string PhoneModel
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.PhoneModelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PhoneModel' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.PhoneModelColumn] = value; }
            }

            public string CellPhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.CellPhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CellPhoneNumber' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.CellPhoneNumberColumn] = value; }
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.ESNColumn] = value; }
            }

            public string SIM
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.SIMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SIM' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.SIMColumn] = value; }
            }

            public int ReasonCancellationCode
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableActivations.ReasonCancellationCodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReasonCancellationCode' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.ReasonCancellationCodeColumn] = value; }
            }

            public string Reason
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivations.ReasonColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Reason' in table 'Activations' is DBNull.", e);
                    }
                }
                set { this[this.tableActivations.ReasonColumn] = value; }
            }

            public bool IsItemIDNull()
            {
                return this.IsNull(this.tableActivations.ItemIDColumn);
            }

            public void SetItemIDNull()
            {
                this[this.tableActivations.ItemIDColumn] = Convert.DBNull;
            }

            public bool IsCarrierNameNull()
            {
                return this.IsNull(this.tableActivations.CarrierNameColumn);
            }

            public void SetCarrierNameNull()
            {
                this[this.tableActivations.CarrierNameColumn] = Convert.DBNull;
            }

            public bool IsPlanNameNull()
            {
                return this.IsNull(this.tableActivations.PlanNameColumn);
            }

            public void SetPlanNameNull()
            {
                this[this.tableActivations.PlanNameColumn] = Convert.DBNull;
            }

            public bool IsTypeNull()
            {
                return this.IsNull(this.tableActivations.TypeColumn);
            }

            public void SetTypeNull()
            {
                this[this.tableActivations.TypeColumn] = Convert.DBNull;
            }

            public bool IsTermNull()
            {
                return this.IsNull(this.tableActivations.TermColumn);
            }

            public void SetTermNull()
            {
                this[this.tableActivations.TermColumn] = Convert.DBNull;
            }

            public bool IsCancelDateNull()
            {
                return this.IsNull(this.tableActivations.CancelDateColumn);
            }

            public void SetCancelDateNull()
            {
                this[this.tableActivations.CancelDateColumn] = Convert.DBNull;
            }

            public bool IsPhoneModelNull()
            {
                return this.IsNull(this.tableActivations.PhoneModelColumn);
            }

            public void SetPhoneModelNull()
            {
                this[this.tableActivations.PhoneModelColumn] = Convert.DBNull;
            }

            public bool IsCellPhoneNumberNull()
            {
                return this.IsNull(this.tableActivations.CellPhoneNumberColumn);
            }

            public void SetCellPhoneNumberNull()
            {
                this[this.tableActivations.CellPhoneNumberColumn] = Convert.DBNull;
            }

            public bool IsESNNull()
            {
                return this.IsNull(this.tableActivations.ESNColumn);
            }

            public void SetESNNull()
            {
                this[this.tableActivations.ESNColumn] = Convert.DBNull;
            }

            public bool IsSIMNull()
            {
                return this.IsNull(this.tableActivations.SIMColumn);
            }

            public void SetSIMNull()
            {
                this[this.tableActivations.SIMColumn] = Convert.DBNull;
            }

            public bool IsReasonCancellationCodeNull()
            {
                return this.IsNull(this.tableActivations.ReasonCancellationCodeColumn);
            }

            public void SetReasonCancellationCodeNull()
            {
                this[this.tableActivations.ReasonCancellationCodeColumn] = Convert.DBNull;
            }

            public bool IsReasonNull()
            {
                return this.IsNull(this.tableActivations.ReasonColumn);
            }

            public void SetReasonNull()
            {
                this[this.tableActivations.ReasonColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ActivationAttributes table.</summary>
        public partial class ActivationAttributesRow : DataRow
        {
            private ActivationAttributesDataTable tableActivationAttributes;

            internal ActivationAttributesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableActivationAttributes = (ActivationAttributesDataTable)this.Table;
            }

            public int ItemID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableActivationAttributes.ItemIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ItemID' in table 'ActivationAttributes' is DBNull.", e);
                    }
                }
                set { this[this.tableActivationAttributes.ItemIDColumn] = value; }
            }

            public string PhoneModel
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivationAttributes.PhoneModelColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PhoneModel' in table 'ActivationAttributes' is DBNull.", e);
                    }
                }
                set { this[this.tableActivationAttributes.PhoneModelColumn] = value; }
            }

            public string CellPhoneNumber
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivationAttributes.CellPhoneNumberColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CellPhoneNumber' in table 'ActivationAttributes' is DBNull.", e);
                    }
                }
                set { this[this.tableActivationAttributes.CellPhoneNumberColumn] = value; }
            }

            public string ESN
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivationAttributes.ESNColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ESN' in table 'ActivationAttributes' is DBNull.", e);
                    }
                }
                set { this[this.tableActivationAttributes.ESNColumn] = value; }
            }

            public string SIM
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableActivationAttributes.SIMColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SIM' in table 'ActivationAttributes' is DBNull.", e);
                    }
                }
                set { this[this.tableActivationAttributes.SIMColumn] = value; }
            }

            public bool IsItemIDNull()
            {
                return this.IsNull(this.tableActivationAttributes.ItemIDColumn);
            }

            public void SetItemIDNull()
            {
                this[this.tableActivationAttributes.ItemIDColumn] = Convert.DBNull;
            }

            public bool IsPhoneModelNull()
            {
                return this.IsNull(this.tableActivationAttributes.PhoneModelColumn);
            }

            public void SetPhoneModelNull()
            {
                this[this.tableActivationAttributes.PhoneModelColumn] = Convert.DBNull;
            }

            public bool IsCellPhoneNumberNull()
            {
                return this.IsNull(this.tableActivationAttributes.CellPhoneNumberColumn);
            }

            public void SetCellPhoneNumberNull()
            {
                this[this.tableActivationAttributes.CellPhoneNumberColumn] = Convert.DBNull;
            }

            public bool IsESNNull()
            {
                return this.IsNull(this.tableActivationAttributes.ESNColumn);
            }

            public void SetESNNull()
            {
                this[this.tableActivationAttributes.ESNColumn] = Convert.DBNull;
            }

            public bool IsSIMNull()
            {
                return this.IsNull(this.tableActivationAttributes.SIMColumn);
            }

            public void SetSIMNull()
            {
                this[this.tableActivationAttributes.SIMColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a ActivationsRow.</summary>
        public class ActivationsRowChangeEvent : EventArgs
        {
            private ActivationsRow eventRow;
            private DataRowAction eventAction;

            public ActivationsRowChangeEvent(ActivationsRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ActivationsRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ActivationAttributesRow.</summary>
        public class ActivationAttributesRowChangeEvent : EventArgs
        {
            private ActivationAttributesRow eventRow;
            private DataRowAction eventAction;

            public ActivationAttributesRowChangeEvent(ActivationAttributesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ActivationAttributesRow Row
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
