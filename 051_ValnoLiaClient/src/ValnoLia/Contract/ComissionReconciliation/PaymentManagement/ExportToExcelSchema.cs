using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// The export to Excel templates: each template with its mode (0 single, 1 multiple) and the
    /// columns it exports, in order and with their headers. A TemplateID of -1 marks a new template.
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class ExportToExcelSchema : DataSet
    {
        private TemplatesDataTable tableTemplates;
        private TemplateSettingsDataTable tableTemplateSettings;

        public ExportToExcelSchema()
        {
            BeginInit();
            InitClass();
            EndInit();
        }

        protected ExportToExcelSchema(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitVars();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TemplatesDataTable Templates
        {
            get { return tableTemplates; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TemplateSettingsDataTable TemplateSettings
        {
            get { return tableTemplateSettings; }
        }

        public override DataSet Clone()
        {
            ExportToExcelSchema cln = (ExportToExcelSchema)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table fields to the tables of the set (after a clone or a deserialization).
        /// </summary>
        internal void InitVars()
        {
            tableTemplates = (TemplatesDataTable)Tables["Templates"];
            if (tableTemplates != null)
                tableTemplates.InitVars();
            tableTemplateSettings = (TemplateSettingsDataTable)Tables["TemplateSettings"];
            if (tableTemplateSettings != null)
                tableTemplateSettings.InitVars();
        }

        private void InitClass()
        {
            DataSetName = "ExportToExcelSchema";
            Locale = System.Globalization.CultureInfo.InvariantCulture;
            tableTemplates = new TemplatesDataTable();
            Tables.Add(tableTemplates);
            tableTemplateSettings = new TemplateSettingsDataTable();
            Tables.Add(tableTemplateSettings);
        }

        /// <summary>
        /// The Templates table.
        /// </summary>
        [Serializable]
        public partial class TemplatesDataTable : TypedTableBase<TemplatesRow>
        {
            private DataColumn columnTemplateID;
            private DataColumn columnTemplateName;
            private DataColumn columnMode;
            private DataColumn columnCreatedTS;
            private DataColumn columnCreatedUser;

            public TemplatesDataTable()
            {
                TableName = "Templates";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TemplatesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn TemplateIDColumn
            {
                get { return columnTemplateID; }
            }

            public DataColumn TemplateNameColumn
            {
                get { return columnTemplateName; }
            }

            public DataColumn ModeColumn
            {
                get { return columnMode; }
            }

            public DataColumn CreatedTSColumn
            {
                get { return columnCreatedTS; }
            }

            public DataColumn CreatedUserColumn
            {
                get { return columnCreatedUser; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public TemplatesRow this[int index]
            {
                get { return (TemplatesRow)Rows[index]; }
            }

            public void AddTemplatesRow(TemplatesRow row)
            {
                Rows.Add(row);
            }

            public TemplatesRow NewTemplatesRow()
            {
                return (TemplatesRow)NewRow();
            }

            public override DataTable Clone()
            {
                TemplatesDataTable cln = (TemplatesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TemplatesDataTable();
            }

            internal void InitVars()
            {
                columnTemplateID = Columns["TemplateID"];
                columnTemplateName = Columns["TemplateName"];
                columnMode = Columns["Mode"];
                columnCreatedTS = Columns["CreatedTS"];
                columnCreatedUser = Columns["CreatedUser"];
            }

            private void InitClass()
            {
                columnTemplateID = new DataColumn("TemplateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTemplateID);
                columnTemplateName = new DataColumn("TemplateName", typeof(string), null, MappingType.Element);
                Columns.Add(columnTemplateName);
                columnMode = new DataColumn("Mode", typeof(int), null, MappingType.Element);
                Columns.Add(columnMode);
                columnCreatedTS = new DataColumn("CreatedTS", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedTS);
                columnCreatedUser = new DataColumn("CreatedUser", typeof(string), null, MappingType.Element);
                Columns.Add(columnCreatedUser);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TemplatesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TemplatesRow);
            }
        }

        /// <summary>
        /// A row of the Templates table; reading a column that holds no value throws.
        /// </summary>
        public partial class TemplatesRow : DataRow
        {
            private readonly TemplatesDataTable tableTemplates;

            internal TemplatesRow(DataRowBuilder rb)
                : base(rb)
            {
                tableTemplates = (TemplatesDataTable)Table;
            }

            public int TemplateID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.TemplateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateID' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.TemplateIDColumn] = value; }
            }

            public bool IsTemplateIDNull()
            {
                return IsNull(tableTemplates.TemplateIDColumn);
            }

            public void SetTemplateIDNull()
            {
                this[tableTemplates.TemplateIDColumn] = Convert.DBNull;
            }

            public string TemplateName
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.TemplateNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateName' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.TemplateNameColumn] = value; }
            }

            public bool IsTemplateNameNull()
            {
                return IsNull(tableTemplates.TemplateNameColumn);
            }

            public void SetTemplateNameNull()
            {
                this[tableTemplates.TemplateNameColumn] = Convert.DBNull;
            }

            public int Mode
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.ModeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Mode' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.ModeColumn] = value; }
            }

            public bool IsModeNull()
            {
                return IsNull(tableTemplates.ModeColumn);
            }

            public void SetModeNull()
            {
                this[tableTemplates.ModeColumn] = Convert.DBNull;
            }

            public string CreatedTS
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.CreatedTSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedTS' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.CreatedTSColumn] = value; }
            }

            public bool IsCreatedTSNull()
            {
                return IsNull(tableTemplates.CreatedTSColumn);
            }

            public void SetCreatedTSNull()
            {
                this[tableTemplates.CreatedTSColumn] = Convert.DBNull;
            }

            public string CreatedUser
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.CreatedUserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedUser' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.CreatedUserColumn] = value; }
            }

            public bool IsCreatedUserNull()
            {
                return IsNull(tableTemplates.CreatedUserColumn);
            }

            public void SetCreatedUserNull()
            {
                this[tableTemplates.CreatedUserColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// The TemplateSettings table.
        /// </summary>
        [Serializable]
        public partial class TemplateSettingsDataTable : TypedTableBase<TemplateSettingsRow>
        {
            private DataColumn columnID;
            private DataColumn columnTemplateID;
            private DataColumn columnCommType;
            private DataColumn columnIsExpected;
            private DataColumn columnIsCommBalance;
            private DataColumn columnIncludeColumn;
            private DataColumn columnIncludeColumnCaption;
            private DataColumn columnColumnOrder;
            private DataColumn columnHeader;

            public TemplateSettingsDataTable()
            {
                TableName = "TemplateSettings";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected TemplateSettingsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn TemplateIDColumn
            {
                get { return columnTemplateID; }
            }

            public DataColumn CommTypeColumn
            {
                get { return columnCommType; }
            }

            public DataColumn IsExpectedColumn
            {
                get { return columnIsExpected; }
            }

            public DataColumn IsCommBalanceColumn
            {
                get { return columnIsCommBalance; }
            }

            public DataColumn IncludeColumnColumn
            {
                get { return columnIncludeColumn; }
            }

            public DataColumn IncludeColumnCaptionColumn
            {
                get { return columnIncludeColumnCaption; }
            }

            public DataColumn ColumnOrderColumn
            {
                get { return columnColumnOrder; }
            }

            public DataColumn HeaderColumn
            {
                get { return columnHeader; }
            }

            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            public TemplateSettingsRow this[int index]
            {
                get { return (TemplateSettingsRow)Rows[index]; }
            }

            public void AddTemplateSettingsRow(TemplateSettingsRow row)
            {
                Rows.Add(row);
            }

            public TemplateSettingsRow NewTemplateSettingsRow()
            {
                return (TemplateSettingsRow)NewRow();
            }

            public override DataTable Clone()
            {
                TemplateSettingsDataTable cln = (TemplateSettingsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TemplateSettingsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnTemplateID = Columns["TemplateID"];
                columnCommType = Columns["CommType"];
                columnIsExpected = Columns["IsExpected"];
                columnIsCommBalance = Columns["IsCommBalance"];
                columnIncludeColumn = Columns["IncludeColumn"];
                columnIncludeColumnCaption = Columns["IncludeColumnCaption"];
                columnColumnOrder = Columns["ColumnOrder"];
                columnHeader = Columns["Header"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnTemplateID = new DataColumn("TemplateID", typeof(int), null, MappingType.Element);
                Columns.Add(columnTemplateID);
                columnCommType = new DataColumn("CommType", typeof(int), null, MappingType.Element);
                Columns.Add(columnCommType);
                columnIsExpected = new DataColumn("IsExpected", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsExpected);
                columnIsCommBalance = new DataColumn("IsCommBalance", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsCommBalance);
                columnIncludeColumn = new DataColumn("IncludeColumn", typeof(string), null, MappingType.Element);
                Columns.Add(columnIncludeColumn);
                columnIncludeColumnCaption = new DataColumn("IncludeColumnCaption", typeof(string), null, MappingType.Element);
                Columns.Add(columnIncludeColumnCaption);
                columnColumnOrder = new DataColumn("ColumnOrder", typeof(int), null, MappingType.Element);
                Columns.Add(columnColumnOrder);
                columnHeader = new DataColumn("Header", typeof(string), null, MappingType.Element);
                Columns.Add(columnHeader);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TemplateSettingsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TemplateSettingsRow);
            }
        }

        /// <summary>
        /// A row of the TemplateSettings table; reading a column that holds no value throws.
        /// </summary>
        public partial class TemplateSettingsRow : DataRow
        {
            private readonly TemplateSettingsDataTable tableTemplateSettings;

            internal TemplateSettingsRow(DataRowBuilder rb)
                : base(rb)
            {
                tableTemplateSettings = (TemplateSettingsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplateSettings.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tableTemplateSettings.IDColumn);
            }

            public void SetIDNull()
            {
                this[tableTemplateSettings.IDColumn] = Convert.DBNull;
            }

            public int TemplateID
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplateSettings.TemplateIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateID' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.TemplateIDColumn] = value; }
            }

            public bool IsTemplateIDNull()
            {
                return IsNull(tableTemplateSettings.TemplateIDColumn);
            }

            public void SetTemplateIDNull()
            {
                this[tableTemplateSettings.TemplateIDColumn] = Convert.DBNull;
            }

            public int CommType
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplateSettings.CommTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CommType' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.CommTypeColumn] = value; }
            }

            public bool IsCommTypeNull()
            {
                return IsNull(tableTemplateSettings.CommTypeColumn);
            }

            public void SetCommTypeNull()
            {
                this[tableTemplateSettings.CommTypeColumn] = Convert.DBNull;
            }

            public bool IsExpected
            {
                get
                {
                    try
                    {
                        return (bool)this[tableTemplateSettings.IsExpectedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsExpected' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.IsExpectedColumn] = value; }
            }

            public bool IsIsExpectedNull()
            {
                return IsNull(tableTemplateSettings.IsExpectedColumn);
            }

            public void SetIsExpectedNull()
            {
                this[tableTemplateSettings.IsExpectedColumn] = Convert.DBNull;
            }

            public bool IsCommBalance
            {
                get
                {
                    try
                    {
                        return (bool)this[tableTemplateSettings.IsCommBalanceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCommBalance' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.IsCommBalanceColumn] = value; }
            }

            public bool IsIsCommBalanceNull()
            {
                return IsNull(tableTemplateSettings.IsCommBalanceColumn);
            }

            public void SetIsCommBalanceNull()
            {
                this[tableTemplateSettings.IsCommBalanceColumn] = Convert.DBNull;
            }

            public string IncludeColumn
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplateSettings.IncludeColumnColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IncludeColumn' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.IncludeColumnColumn] = value; }
            }

            public bool IsIncludeColumnNull()
            {
                return IsNull(tableTemplateSettings.IncludeColumnColumn);
            }

            public void SetIncludeColumnNull()
            {
                this[tableTemplateSettings.IncludeColumnColumn] = Convert.DBNull;
            }

            public string IncludeColumnCaption
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplateSettings.IncludeColumnCaptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IncludeColumnCaption' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.IncludeColumnCaptionColumn] = value; }
            }

            public bool IsIncludeColumnCaptionNull()
            {
                return IsNull(tableTemplateSettings.IncludeColumnCaptionColumn);
            }

            public void SetIncludeColumnCaptionNull()
            {
                this[tableTemplateSettings.IncludeColumnCaptionColumn] = Convert.DBNull;
            }

            public int ColumnOrder
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplateSettings.ColumnOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ColumnOrder' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.ColumnOrderColumn] = value; }
            }

            public bool IsColumnOrderNull()
            {
                return IsNull(tableTemplateSettings.ColumnOrderColumn);
            }

            public void SetColumnOrderNull()
            {
                this[tableTemplateSettings.ColumnOrderColumn] = Convert.DBNull;
            }

            public string Header
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplateSettings.HeaderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Header' in table 'TemplateSettings' is DBNull.", e);
                    }
                }
                set { this[tableTemplateSettings.HeaderColumn] = value; }
            }

            public bool IsHeaderNull()
            {
                return IsNull(tableTemplateSettings.HeaderColumn);
            }

            public void SetHeaderNull()
            {
                this[tableTemplateSettings.HeaderColumn] = Convert.DBNull;
            }
        }
    }
}
