using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Documents.Contract
{
    /// <summary>
    /// Typed answer of the work-center service: the work centers with their process groups, processes,
    /// document types, operations, reports and help links (joined by the *2* link tables), and the
    /// dictionaries the documents share (reason codes and bins per document type, payment and return
    /// methods, reconciliation types, adjustment, grade and return-reason codes).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("WorkCenterServiceSchema")]
    public partial class WorkCenterServiceSchema : DataSet
    {
        private WorkCenterDataTable tableWorkCenter;
        private ProcessGroupDataTable tableProcessGroup;
        private ProcessGroup2WorkCenterDataTable tableProcessGroup2WorkCenter;
        private ProcessDataTable tableProcess;
        private Process2ProcessGroupDataTable tableProcess2ProcessGroup;
        private DocumentTypeDataTable tableDocumentType;
        private ReasonCodes2DocumentTypesDataTable tableReasonCodes2DocumentTypes;
        private HelpLinkDataTable tableHelpLink;
        private HelpLink2ProcessDataTable tableHelpLink2Process;
        private OperationDataTable tableOperation;
        private Operation2ProcessDataTable tableOperation2Process;
        private ReportDataTable tableReport;
        private Report2ProcessDataTable tableReport2Process;
        private PaymentMethodDataTable tablePaymentMethod;
        private ReturnMethodDataTable tableReturnMethod;
        private InvReconciliationTypeDataTable tableInvReconciliationType;
        private AdjustmentCodeDataTable tableAdjustmentCode;
        private GradeCodeDataTable tableGradeCode;
        private ReturnReasonDataTable tableReturnReason;

        public WorkCenterServiceSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected WorkCenterServiceSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["WorkCenter"] != null)
                {
                    base.Tables.Add(new WorkCenterDataTable(ds.Tables["WorkCenter"]));
                }
                if (ds.Tables["ProcessGroup"] != null)
                {
                    base.Tables.Add(new ProcessGroupDataTable(ds.Tables["ProcessGroup"]));
                }
                if (ds.Tables["ProcessGroup2WorkCenter"] != null)
                {
                    base.Tables.Add(new ProcessGroup2WorkCenterDataTable(ds.Tables["ProcessGroup2WorkCenter"]));
                }
                if (ds.Tables["Process"] != null)
                {
                    base.Tables.Add(new ProcessDataTable(ds.Tables["Process"]));
                }
                if (ds.Tables["Process2ProcessGroup"] != null)
                {
                    base.Tables.Add(new Process2ProcessGroupDataTable(ds.Tables["Process2ProcessGroup"]));
                }
                if (ds.Tables["DocumentType"] != null)
                {
                    base.Tables.Add(new DocumentTypeDataTable(ds.Tables["DocumentType"]));
                }
                if (ds.Tables["ReasonCodes2DocumentTypes"] != null)
                {
                    base.Tables.Add(new ReasonCodes2DocumentTypesDataTable(ds.Tables["ReasonCodes2DocumentTypes"]));
                }
                if (ds.Tables["HelpLink"] != null)
                {
                    base.Tables.Add(new HelpLinkDataTable(ds.Tables["HelpLink"]));
                }
                if (ds.Tables["HelpLink2Process"] != null)
                {
                    base.Tables.Add(new HelpLink2ProcessDataTable(ds.Tables["HelpLink2Process"]));
                }
                if (ds.Tables["Operation"] != null)
                {
                    base.Tables.Add(new OperationDataTable(ds.Tables["Operation"]));
                }
                if (ds.Tables["Operation2Process"] != null)
                {
                    base.Tables.Add(new Operation2ProcessDataTable(ds.Tables["Operation2Process"]));
                }
                if (ds.Tables["Report"] != null)
                {
                    base.Tables.Add(new ReportDataTable(ds.Tables["Report"]));
                }
                if (ds.Tables["Report2Process"] != null)
                {
                    base.Tables.Add(new Report2ProcessDataTable(ds.Tables["Report2Process"]));
                }
                if (ds.Tables["PaymentMethod"] != null)
                {
                    base.Tables.Add(new PaymentMethodDataTable(ds.Tables["PaymentMethod"]));
                }
                if (ds.Tables["ReturnMethod"] != null)
                {
                    base.Tables.Add(new ReturnMethodDataTable(ds.Tables["ReturnMethod"]));
                }
                if (ds.Tables["InvReconciliationType"] != null)
                {
                    base.Tables.Add(new InvReconciliationTypeDataTable(ds.Tables["InvReconciliationType"]));
                }
                if (ds.Tables["AdjustmentCode"] != null)
                {
                    base.Tables.Add(new AdjustmentCodeDataTable(ds.Tables["AdjustmentCode"]));
                }
                if (ds.Tables["GradeCode"] != null)
                {
                    base.Tables.Add(new GradeCodeDataTable(ds.Tables["GradeCode"]));
                }
                if (ds.Tables["ReturnReason"] != null)
                {
                    base.Tables.Add(new ReturnReasonDataTable(ds.Tables["ReturnReason"]));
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
        public WorkCenterDataTable WorkCenter
        {
            get { return this.tableWorkCenter; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessGroupDataTable ProcessGroup
        {
            get { return this.tableProcessGroup; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessGroup2WorkCenterDataTable ProcessGroup2WorkCenter
        {
            get { return this.tableProcessGroup2WorkCenter; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProcessDataTable Process
        {
            get { return this.tableProcess; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Process2ProcessGroupDataTable Process2ProcessGroup
        {
            get { return this.tableProcess2ProcessGroup; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public DocumentTypeDataTable DocumentType
        {
            get { return this.tableDocumentType; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReasonCodes2DocumentTypesDataTable ReasonCodes2DocumentTypes
        {
            get { return this.tableReasonCodes2DocumentTypes; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HelpLinkDataTable HelpLink
        {
            get { return this.tableHelpLink; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HelpLink2ProcessDataTable HelpLink2Process
        {
            get { return this.tableHelpLink2Process; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OperationDataTable Operation
        {
            get { return this.tableOperation; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Operation2ProcessDataTable Operation2Process
        {
            get { return this.tableOperation2Process; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReportDataTable Report
        {
            get { return this.tableReport; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public Report2ProcessDataTable Report2Process
        {
            get { return this.tableReport2Process; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PaymentMethodDataTable PaymentMethod
        {
            get { return this.tablePaymentMethod; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReturnMethodDataTable ReturnMethod
        {
            get { return this.tableReturnMethod; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public InvReconciliationTypeDataTable InvReconciliationType
        {
            get { return this.tableInvReconciliationType; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public AdjustmentCodeDataTable AdjustmentCode
        {
            get { return this.tableAdjustmentCode; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GradeCodeDataTable GradeCode
        {
            get { return this.tableGradeCode; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ReturnReasonDataTable ReturnReason
        {
            get { return this.tableReturnReason; }
        }

        public override DataSet Clone()
        {
            WorkCenterServiceSchema cln = (WorkCenterServiceSchema)base.Clone();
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
            this.tableWorkCenter = (WorkCenterDataTable)base.Tables["WorkCenter"];
            if (initTable && this.tableWorkCenter != null)
            {
                this.tableWorkCenter.InitVars();
            }
            this.tableProcessGroup = (ProcessGroupDataTable)base.Tables["ProcessGroup"];
            if (initTable && this.tableProcessGroup != null)
            {
                this.tableProcessGroup.InitVars();
            }
            this.tableProcessGroup2WorkCenter = (ProcessGroup2WorkCenterDataTable)base.Tables["ProcessGroup2WorkCenter"];
            if (initTable && this.tableProcessGroup2WorkCenter != null)
            {
                this.tableProcessGroup2WorkCenter.InitVars();
            }
            this.tableProcess = (ProcessDataTable)base.Tables["Process"];
            if (initTable && this.tableProcess != null)
            {
                this.tableProcess.InitVars();
            }
            this.tableProcess2ProcessGroup = (Process2ProcessGroupDataTable)base.Tables["Process2ProcessGroup"];
            if (initTable && this.tableProcess2ProcessGroup != null)
            {
                this.tableProcess2ProcessGroup.InitVars();
            }
            this.tableDocumentType = (DocumentTypeDataTable)base.Tables["DocumentType"];
            if (initTable && this.tableDocumentType != null)
            {
                this.tableDocumentType.InitVars();
            }
            this.tableReasonCodes2DocumentTypes = (ReasonCodes2DocumentTypesDataTable)base.Tables["ReasonCodes2DocumentTypes"];
            if (initTable && this.tableReasonCodes2DocumentTypes != null)
            {
                this.tableReasonCodes2DocumentTypes.InitVars();
            }
            this.tableHelpLink = (HelpLinkDataTable)base.Tables["HelpLink"];
            if (initTable && this.tableHelpLink != null)
            {
                this.tableHelpLink.InitVars();
            }
            this.tableHelpLink2Process = (HelpLink2ProcessDataTable)base.Tables["HelpLink2Process"];
            if (initTable && this.tableHelpLink2Process != null)
            {
                this.tableHelpLink2Process.InitVars();
            }
            this.tableOperation = (OperationDataTable)base.Tables["Operation"];
            if (initTable && this.tableOperation != null)
            {
                this.tableOperation.InitVars();
            }
            this.tableOperation2Process = (Operation2ProcessDataTable)base.Tables["Operation2Process"];
            if (initTable && this.tableOperation2Process != null)
            {
                this.tableOperation2Process.InitVars();
            }
            this.tableReport = (ReportDataTable)base.Tables["Report"];
            if (initTable && this.tableReport != null)
            {
                this.tableReport.InitVars();
            }
            this.tableReport2Process = (Report2ProcessDataTable)base.Tables["Report2Process"];
            if (initTable && this.tableReport2Process != null)
            {
                this.tableReport2Process.InitVars();
            }
            this.tablePaymentMethod = (PaymentMethodDataTable)base.Tables["PaymentMethod"];
            if (initTable && this.tablePaymentMethod != null)
            {
                this.tablePaymentMethod.InitVars();
            }
            this.tableReturnMethod = (ReturnMethodDataTable)base.Tables["ReturnMethod"];
            if (initTable && this.tableReturnMethod != null)
            {
                this.tableReturnMethod.InitVars();
            }
            this.tableInvReconciliationType = (InvReconciliationTypeDataTable)base.Tables["InvReconciliationType"];
            if (initTable && this.tableInvReconciliationType != null)
            {
                this.tableInvReconciliationType.InitVars();
            }
            this.tableAdjustmentCode = (AdjustmentCodeDataTable)base.Tables["AdjustmentCode"];
            if (initTable && this.tableAdjustmentCode != null)
            {
                this.tableAdjustmentCode.InitVars();
            }
            this.tableGradeCode = (GradeCodeDataTable)base.Tables["GradeCode"];
            if (initTable && this.tableGradeCode != null)
            {
                this.tableGradeCode.InitVars();
            }
            this.tableReturnReason = (ReturnReasonDataTable)base.Tables["ReturnReason"];
            if (initTable && this.tableReturnReason != null)
            {
                this.tableReturnReason.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "WorkCenterServiceSchema";
            this.Namespace = "http://tempuri.org/WorkCenterServiceSchema.xsd";
            this.EnforceConstraints = true;
            this.tableWorkCenter = new WorkCenterDataTable();
            base.Tables.Add(this.tableWorkCenter);
            this.tableProcessGroup = new ProcessGroupDataTable();
            base.Tables.Add(this.tableProcessGroup);
            this.tableProcessGroup2WorkCenter = new ProcessGroup2WorkCenterDataTable();
            base.Tables.Add(this.tableProcessGroup2WorkCenter);
            this.tableProcess = new ProcessDataTable();
            base.Tables.Add(this.tableProcess);
            this.tableProcess2ProcessGroup = new Process2ProcessGroupDataTable();
            base.Tables.Add(this.tableProcess2ProcessGroup);
            this.tableDocumentType = new DocumentTypeDataTable();
            base.Tables.Add(this.tableDocumentType);
            this.tableReasonCodes2DocumentTypes = new ReasonCodes2DocumentTypesDataTable();
            base.Tables.Add(this.tableReasonCodes2DocumentTypes);
            this.tableHelpLink = new HelpLinkDataTable();
            base.Tables.Add(this.tableHelpLink);
            this.tableHelpLink2Process = new HelpLink2ProcessDataTable();
            base.Tables.Add(this.tableHelpLink2Process);
            this.tableOperation = new OperationDataTable();
            base.Tables.Add(this.tableOperation);
            this.tableOperation2Process = new Operation2ProcessDataTable();
            base.Tables.Add(this.tableOperation2Process);
            this.tableReport = new ReportDataTable();
            base.Tables.Add(this.tableReport);
            this.tableReport2Process = new Report2ProcessDataTable();
            base.Tables.Add(this.tableReport2Process);
            this.tablePaymentMethod = new PaymentMethodDataTable();
            base.Tables.Add(this.tablePaymentMethod);
            this.tableReturnMethod = new ReturnMethodDataTable();
            base.Tables.Add(this.tableReturnMethod);
            this.tableInvReconciliationType = new InvReconciliationTypeDataTable();
            base.Tables.Add(this.tableInvReconciliationType);
            this.tableAdjustmentCode = new AdjustmentCodeDataTable();
            base.Tables.Add(this.tableAdjustmentCode);
            this.tableGradeCode = new GradeCodeDataTable();
            base.Tables.Add(this.tableGradeCode);
            this.tableReturnReason = new ReturnReasonDataTable();
            base.Tables.Add(this.tableReturnReason);
        }

        public delegate void WorkCenterRowChangeEventHandler(object sender, WorkCenterRowChangeEvent e);

        public delegate void ProcessGroupRowChangeEventHandler(object sender, ProcessGroupRowChangeEvent e);

        public delegate void ProcessGroup2WorkCenterRowChangeEventHandler(object sender, ProcessGroup2WorkCenterRowChangeEvent e);

        public delegate void ProcessRowChangeEventHandler(object sender, ProcessRowChangeEvent e);

        public delegate void Process2ProcessGroupRowChangeEventHandler(object sender, Process2ProcessGroupRowChangeEvent e);

        public delegate void DocumentTypeRowChangeEventHandler(object sender, DocumentTypeRowChangeEvent e);

        public delegate void ReasonCodes2DocumentTypesRowChangeEventHandler(object sender, ReasonCodes2DocumentTypesRowChangeEvent e);

        public delegate void HelpLinkRowChangeEventHandler(object sender, HelpLinkRowChangeEvent e);

        public delegate void HelpLink2ProcessRowChangeEventHandler(object sender, HelpLink2ProcessRowChangeEvent e);

        public delegate void OperationRowChangeEventHandler(object sender, OperationRowChangeEvent e);

        public delegate void Operation2ProcessRowChangeEventHandler(object sender, Operation2ProcessRowChangeEvent e);

        public delegate void ReportRowChangeEventHandler(object sender, ReportRowChangeEvent e);

        public delegate void Report2ProcessRowChangeEventHandler(object sender, Report2ProcessRowChangeEvent e);

        public delegate void PaymentMethodRowChangeEventHandler(object sender, PaymentMethodRowChangeEvent e);

        public delegate void ReturnMethodRowChangeEventHandler(object sender, ReturnMethodRowChangeEvent e);

        public delegate void InvReconciliationTypeRowChangeEventHandler(object sender, InvReconciliationTypeRowChangeEvent e);

        public delegate void AdjustmentCodeRowChangeEventHandler(object sender, AdjustmentCodeRowChangeEvent e);

        public delegate void GradeCodeRowChangeEventHandler(object sender, GradeCodeRowChangeEvent e);

        public delegate void ReturnReasonRowChangeEventHandler(object sender, ReturnReasonRowChangeEvent e);

        /// <summary>The WorkCenter table.</summary>
        [Serializable]
        public partial class WorkCenterDataTable : TypedTableBase<WorkCenterRow>
        {
            private DataColumn columnID;
            private DataColumn columnTitle;

            public WorkCenterDataTable()
            {
                this.TableName = "WorkCenter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal WorkCenterDataTable(DataTable table)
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

            protected WorkCenterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public WorkCenterRow this[int index]
            {
                get { return (WorkCenterRow)this.Rows[index]; }
            }

            public event WorkCenterRowChangeEventHandler WorkCenterRowChanged;

            public void AddWorkCenterRow(WorkCenterRow row)
            {
                this.Rows.Add(row);
            }

            public WorkCenterRow AddWorkCenterRow(int ID, string Title)
            {
                WorkCenterRow rowWorkCenterRow = (WorkCenterRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Title };
                rowWorkCenterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowWorkCenterRow);
                return rowWorkCenterRow;
            }

            public override DataTable Clone()
            {
                WorkCenterDataTable cln = (WorkCenterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new WorkCenterDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnTitle = base.Columns["Title"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
            }

            public WorkCenterRow NewWorkCenterRow()
            {
                return (WorkCenterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new WorkCenterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(WorkCenterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.WorkCenterRowChanged != null)
                {
                    this.WorkCenterRowChanged(this, new WorkCenterRowChangeEvent((WorkCenterRow)e.Row, e.Action));
                }
            }

            public void RemoveWorkCenterRow(WorkCenterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ProcessGroup table.</summary>
        [Serializable]
        public partial class ProcessGroupDataTable : TypedTableBase<ProcessGroupRow>
        {
            private DataColumn columnID;
            private DataColumn columnTitle;

            public ProcessGroupDataTable()
            {
                this.TableName = "ProcessGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProcessGroupDataTable(DataTable table)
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

            protected ProcessGroupDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProcessGroupRow this[int index]
            {
                get { return (ProcessGroupRow)this.Rows[index]; }
            }

            public event ProcessGroupRowChangeEventHandler ProcessGroupRowChanged;

            public void AddProcessGroupRow(ProcessGroupRow row)
            {
                this.Rows.Add(row);
            }

            public ProcessGroupRow AddProcessGroupRow(int ID, string Title)
            {
                ProcessGroupRow rowProcessGroupRow = (ProcessGroupRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Title };
                rowProcessGroupRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcessGroupRow);
                return rowProcessGroupRow;
            }

            public override DataTable Clone()
            {
                ProcessGroupDataTable cln = (ProcessGroupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProcessGroupDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnTitle = base.Columns["Title"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
            }

            public ProcessGroupRow NewProcessGroupRow()
            {
                return (ProcessGroupRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProcessGroupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProcessGroupRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProcessGroupRowChanged != null)
                {
                    this.ProcessGroupRowChanged(this, new ProcessGroupRowChangeEvent((ProcessGroupRow)e.Row, e.Action));
                }
            }

            public void RemoveProcessGroupRow(ProcessGroupRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ProcessGroup2WorkCenter table.</summary>
        [Serializable]
        public partial class ProcessGroup2WorkCenterDataTable : TypedTableBase<ProcessGroup2WorkCenterRow>
        {
            private DataColumn columnWorkCenterID;
            private DataColumn columnProcessGroupID;
            private DataColumn columnSortOrder;

            public ProcessGroup2WorkCenterDataTable()
            {
                this.TableName = "ProcessGroup2WorkCenter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProcessGroup2WorkCenterDataTable(DataTable table)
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

            protected ProcessGroup2WorkCenterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn WorkCenterIDColumn
            {
                get { return this.columnWorkCenterID; }
            }

            public DataColumn ProcessGroupIDColumn
            {
                get { return this.columnProcessGroupID; }
            }

            public DataColumn SortOrderColumn
            {
                get { return this.columnSortOrder; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProcessGroup2WorkCenterRow this[int index]
            {
                get { return (ProcessGroup2WorkCenterRow)this.Rows[index]; }
            }

            public event ProcessGroup2WorkCenterRowChangeEventHandler ProcessGroup2WorkCenterRowChanged;

            public void AddProcessGroup2WorkCenterRow(ProcessGroup2WorkCenterRow row)
            {
                this.Rows.Add(row);
            }

            public ProcessGroup2WorkCenterRow AddProcessGroup2WorkCenterRow(int WorkCenterID, int ProcessGroupID, int SortOrder)
            {
                ProcessGroup2WorkCenterRow rowProcessGroup2WorkCenterRow = (ProcessGroup2WorkCenterRow)this.NewRow();
                object[] columnValuesArray = new object[] { WorkCenterID, ProcessGroupID, SortOrder };
                rowProcessGroup2WorkCenterRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcessGroup2WorkCenterRow);
                return rowProcessGroup2WorkCenterRow;
            }

            public override DataTable Clone()
            {
                ProcessGroup2WorkCenterDataTable cln = (ProcessGroup2WorkCenterDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProcessGroup2WorkCenterDataTable();
            }

            internal void InitVars()
            {
                this.columnWorkCenterID = base.Columns["WorkCenterID"];
                this.columnProcessGroupID = base.Columns["ProcessGroupID"];
                this.columnSortOrder = base.Columns["SortOrder"];
            }

            private void InitClass()
            {
                this.columnWorkCenterID = new DataColumn("WorkCenterID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWorkCenterID);
                this.columnProcessGroupID = new DataColumn("ProcessGroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessGroupID);
                this.columnSortOrder = new DataColumn("SortOrder", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortOrder);
            }

            public ProcessGroup2WorkCenterRow NewProcessGroup2WorkCenterRow()
            {
                return (ProcessGroup2WorkCenterRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProcessGroup2WorkCenterRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProcessGroup2WorkCenterRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProcessGroup2WorkCenterRowChanged != null)
                {
                    this.ProcessGroup2WorkCenterRowChanged(this, new ProcessGroup2WorkCenterRowChangeEvent((ProcessGroup2WorkCenterRow)e.Row, e.Action));
                }
            }

            public void RemoveProcessGroup2WorkCenterRow(ProcessGroup2WorkCenterRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Process table.</summary>
        [Serializable]
        public partial class ProcessDataTable : TypedTableBase<ProcessRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnDescription;

            public ProcessDataTable()
            {
                this.TableName = "Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ProcessDataTable(DataTable table)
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

            protected ProcessDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ProcessRow this[int index]
            {
                get { return (ProcessRow)this.Rows[index]; }
            }

            public event ProcessRowChangeEventHandler ProcessRowChanged;

            public void AddProcessRow(ProcessRow row)
            {
                this.Rows.Add(row);
            }

            public ProcessRow AddProcessRow(int ID, string Name, string Description)
            {
                ProcessRow rowProcessRow = (ProcessRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Name, Description };
                rowProcessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcessRow);
                return rowProcessRow;
            }

            public override DataTable Clone()
            {
                ProcessDataTable cln = (ProcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ProcessDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
            }

            public ProcessRow NewProcessRow()
            {
                return (ProcessRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProcessRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProcessRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ProcessRowChanged != null)
                {
                    this.ProcessRowChanged(this, new ProcessRowChangeEvent((ProcessRow)e.Row, e.Action));
                }
            }

            public void RemoveProcessRow(ProcessRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Process2ProcessGroup table.</summary>
        [Serializable]
        public partial class Process2ProcessGroupDataTable : TypedTableBase<Process2ProcessGroupRow>
        {
            private DataColumn columnProcessGroupID;
            private DataColumn columnProcessID;

            public Process2ProcessGroupDataTable()
            {
                this.TableName = "Process2ProcessGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal Process2ProcessGroupDataTable(DataTable table)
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

            protected Process2ProcessGroupDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProcessGroupIDColumn
            {
                get { return this.columnProcessGroupID; }
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public Process2ProcessGroupRow this[int index]
            {
                get { return (Process2ProcessGroupRow)this.Rows[index]; }
            }

            public event Process2ProcessGroupRowChangeEventHandler Process2ProcessGroupRowChanged;

            public void AddProcess2ProcessGroupRow(Process2ProcessGroupRow row)
            {
                this.Rows.Add(row);
            }

            public Process2ProcessGroupRow AddProcess2ProcessGroupRow(int ProcessGroupID, int ProcessID)
            {
                Process2ProcessGroupRow rowProcess2ProcessGroupRow = (Process2ProcessGroupRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProcessGroupID, ProcessID };
                rowProcess2ProcessGroupRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowProcess2ProcessGroupRow);
                return rowProcess2ProcessGroupRow;
            }

            public override DataTable Clone()
            {
                Process2ProcessGroupDataTable cln = (Process2ProcessGroupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new Process2ProcessGroupDataTable();
            }

            internal void InitVars()
            {
                this.columnProcessGroupID = base.Columns["ProcessGroupID"];
                this.columnProcessID = base.Columns["ProcessID"];
            }

            private void InitClass()
            {
                this.columnProcessGroupID = new DataColumn("ProcessGroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessGroupID);
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
            }

            public Process2ProcessGroupRow NewProcess2ProcessGroupRow()
            {
                return (Process2ProcessGroupRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Process2ProcessGroupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Process2ProcessGroupRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.Process2ProcessGroupRowChanged != null)
                {
                    this.Process2ProcessGroupRowChanged(this, new Process2ProcessGroupRowChangeEvent((Process2ProcessGroupRow)e.Row, e.Action));
                }
            }

            public void RemoveProcess2ProcessGroupRow(Process2ProcessGroupRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The DocumentType table.</summary>
        [Serializable]
        public partial class DocumentTypeDataTable : TypedTableBase<DocumentTypeRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnFullName;
            private DataColumn columnSingleName;
            private DataColumn columnPluralName;
            private DataColumn columnVerbName;
            private DataColumn columnNumberTitle;
            private DataColumn columnDescription;
            private DataColumn columnIsUsed;
            private DataColumn columnIsParentMultiSelect;
            private DataColumn columnIsExpress;
            private DataColumn columnIsCombine;
            private DataColumn columnWorkCounter;
            private DataColumn columnProcessID;
            private DataColumn columnIsStockApplicable;
            private DataColumn columnIsSystem;
            private DataColumn columnUseDocTypeOnProcess;
            private DataColumn columnActionName;
            private DataColumn columnParentDocumentTypeId;
            private DataColumn columnVendorIsSender;
            private DataColumn columnUrl;
            private DataColumn columnIsInternalBrowser;

            public DocumentTypeDataTable()
            {
                this.TableName = "DocumentType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal DocumentTypeDataTable(DataTable table)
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

            protected DocumentTypeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn FullNameColumn
            {
                get { return this.columnFullName; }
            }

            public DataColumn SingleNameColumn
            {
                get { return this.columnSingleName; }
            }

            public DataColumn PluralNameColumn
            {
                get { return this.columnPluralName; }
            }

            public DataColumn VerbNameColumn
            {
                get { return this.columnVerbName; }
            }

            public DataColumn NumberTitleColumn
            {
                get { return this.columnNumberTitle; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn IsUsedColumn
            {
                get { return this.columnIsUsed; }
            }

            public DataColumn IsParentMultiSelectColumn
            {
                get { return this.columnIsParentMultiSelect; }
            }

            public DataColumn IsExpressColumn
            {
                get { return this.columnIsExpress; }
            }

            public DataColumn IsCombineColumn
            {
                get { return this.columnIsCombine; }
            }

            public DataColumn WorkCounterColumn
            {
                get { return this.columnWorkCounter; }
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            public DataColumn IsStockApplicableColumn
            {
                get { return this.columnIsStockApplicable; }
            }

            public DataColumn IsSystemColumn
            {
                get { return this.columnIsSystem; }
            }

            public DataColumn UseDocTypeOnProcessColumn
            {
                get { return this.columnUseDocTypeOnProcess; }
            }

            public DataColumn ActionNameColumn
            {
                get { return this.columnActionName; }
            }

            public DataColumn ParentDocumentTypeIdColumn
            {
                get { return this.columnParentDocumentTypeId; }
            }

            public DataColumn VendorIsSenderColumn
            {
                get { return this.columnVendorIsSender; }
            }

            public DataColumn UrlColumn
            {
                get { return this.columnUrl; }
            }

            public DataColumn IsInternalBrowserColumn
            {
                get { return this.columnIsInternalBrowser; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DocumentTypeRow this[int index]
            {
                get { return (DocumentTypeRow)this.Rows[index]; }
            }

            public event DocumentTypeRowChangeEventHandler DocumentTypeRowChanged;

            public void AddDocumentTypeRow(DocumentTypeRow row)
            {
                this.Rows.Add(row);
            }

            public DocumentTypeRow AddDocumentTypeRow(int ID, string Name, string FullName, string SingleName, string PluralName, string VerbName, string NumberTitle, string Description, bool IsUsed, bool IsParentMultiSelect, bool IsExpress, bool IsCombine, int WorkCounter, int ProcessID, bool IsStockApplicable, bool IsSystem, bool UseDocTypeOnProcess, string ActionName, int ParentDocumentTypeId, int VendorIsSender, string Url, int IsInternalBrowser)
            {
                DocumentTypeRow rowDocumentTypeRow = (DocumentTypeRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Name, FullName, SingleName, PluralName, VerbName, NumberTitle, Description, IsUsed, IsParentMultiSelect, IsExpress, IsCombine, WorkCounter, ProcessID, IsStockApplicable, IsSystem, UseDocTypeOnProcess, ActionName, ParentDocumentTypeId, VendorIsSender, Url, IsInternalBrowser };
                rowDocumentTypeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowDocumentTypeRow);
                return rowDocumentTypeRow;
            }

            public override DataTable Clone()
            {
                DocumentTypeDataTable cln = (DocumentTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DocumentTypeDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnFullName = base.Columns["FullName"];
                this.columnSingleName = base.Columns["SingleName"];
                this.columnPluralName = base.Columns["PluralName"];
                this.columnVerbName = base.Columns["VerbName"];
                this.columnNumberTitle = base.Columns["NumberTitle"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsUsed = base.Columns["IsUsed"];
                this.columnIsParentMultiSelect = base.Columns["IsParentMultiSelect"];
                this.columnIsExpress = base.Columns["IsExpress"];
                this.columnIsCombine = base.Columns["IsCombine"];
                this.columnWorkCounter = base.Columns["WorkCounter"];
                this.columnProcessID = base.Columns["ProcessID"];
                this.columnIsStockApplicable = base.Columns["IsStockApplicable"];
                this.columnIsSystem = base.Columns["IsSystem"];
                this.columnUseDocTypeOnProcess = base.Columns["UseDocTypeOnProcess"];
                this.columnActionName = base.Columns["ActionName"];
                this.columnParentDocumentTypeId = base.Columns["ParentDocumentTypeId"];
                this.columnVendorIsSender = base.Columns["VendorIsSender"];
                this.columnUrl = base.Columns["Url"];
                this.columnIsInternalBrowser = base.Columns["IsInternalBrowser"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFullName);
                this.columnSingleName = new DataColumn("SingleName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSingleName);
                this.columnPluralName = new DataColumn("PluralName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPluralName);
                this.columnVerbName = new DataColumn("VerbName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnVerbName);
                this.columnNumberTitle = new DataColumn("NumberTitle", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNumberTitle);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsUsed = new DataColumn("IsUsed", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsUsed);
                this.columnIsParentMultiSelect = new DataColumn("IsParentMultiSelect", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsParentMultiSelect);
                this.columnIsExpress = new DataColumn("IsExpress", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsExpress);
                this.columnIsCombine = new DataColumn("IsCombine", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCombine);
                this.columnWorkCounter = new DataColumn("WorkCounter", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnWorkCounter);
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
                this.columnIsStockApplicable = new DataColumn("IsStockApplicable", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsStockApplicable);
                this.columnIsSystem = new DataColumn("IsSystem", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsSystem);
                this.columnUseDocTypeOnProcess = new DataColumn("UseDocTypeOnProcess", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnUseDocTypeOnProcess);
                this.columnActionName = new DataColumn("ActionName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActionName);
                this.columnParentDocumentTypeId = new DataColumn("ParentDocumentTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentDocumentTypeId);
                this.columnVendorIsSender = new DataColumn("VendorIsSender", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVendorIsSender);
                this.columnUrl = new DataColumn("Url", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUrl);
                this.columnIsInternalBrowser = new DataColumn("IsInternalBrowser", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnIsInternalBrowser);
            }

            public DocumentTypeRow NewDocumentTypeRow()
            {
                return (DocumentTypeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DocumentTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentTypeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.DocumentTypeRowChanged != null)
                {
                    this.DocumentTypeRowChanged(this, new DocumentTypeRowChangeEvent((DocumentTypeRow)e.Row, e.Action));
                }
            }

            public void RemoveDocumentTypeRow(DocumentTypeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ReasonCodes2DocumentTypes table.</summary>
        [Serializable]
        public partial class ReasonCodes2DocumentTypesDataTable : TypedTableBase<ReasonCodes2DocumentTypesRow>
        {
            private DataColumn columnManagerId;
            private DataColumn columnName;
            private DataColumn columnIsActive;
            private DataColumn columnGradeCodeId;
            private DataColumn columnDocumentTypeId;
            private DataColumn columnBinId;
            private DataColumn columnBinName;
            private DataColumn columnLocationClassId;
            private DataColumn columnRightPermissions;

            public ReasonCodes2DocumentTypesDataTable()
            {
                this.TableName = "ReasonCodes2DocumentTypes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReasonCodes2DocumentTypesDataTable(DataTable table)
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

            protected ReasonCodes2DocumentTypesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ManagerIdColumn
            {
                get { return this.columnManagerId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public DataColumn GradeCodeIdColumn
            {
                get { return this.columnGradeCodeId; }
            }

            public DataColumn DocumentTypeIdColumn
            {
                get { return this.columnDocumentTypeId; }
            }

            public DataColumn BinIdColumn
            {
                get { return this.columnBinId; }
            }

            public DataColumn BinNameColumn
            {
                get { return this.columnBinName; }
            }

            public DataColumn LocationClassIdColumn
            {
                get { return this.columnLocationClassId; }
            }

            public DataColumn RightPermissionsColumn
            {
                get { return this.columnRightPermissions; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReasonCodes2DocumentTypesRow this[int index]
            {
                get { return (ReasonCodes2DocumentTypesRow)this.Rows[index]; }
            }

            public event ReasonCodes2DocumentTypesRowChangeEventHandler ReasonCodes2DocumentTypesRowChanged;

            public void AddReasonCodes2DocumentTypesRow(ReasonCodes2DocumentTypesRow row)
            {
                this.Rows.Add(row);
            }

            public ReasonCodes2DocumentTypesRow AddReasonCodes2DocumentTypesRow(global::System.Guid ManagerId, string Name, bool IsActive, int GradeCodeId, int DocumentTypeId, int BinId, string BinName, int LocationClassId, int RightPermissions)
            {
                ReasonCodes2DocumentTypesRow rowReasonCodes2DocumentTypesRow = (ReasonCodes2DocumentTypesRow)this.NewRow();
                object[] columnValuesArray = new object[] { ManagerId, Name, IsActive, GradeCodeId, DocumentTypeId, BinId, BinName, LocationClassId, RightPermissions };
                rowReasonCodes2DocumentTypesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowReasonCodes2DocumentTypesRow);
                return rowReasonCodes2DocumentTypesRow;
            }

            public override DataTable Clone()
            {
                ReasonCodes2DocumentTypesDataTable cln = (ReasonCodes2DocumentTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReasonCodes2DocumentTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnManagerId = base.Columns["ManagerId"];
                this.columnName = base.Columns["Name"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnGradeCodeId = base.Columns["GradeCodeId"];
                this.columnDocumentTypeId = base.Columns["DocumentTypeId"];
                this.columnBinId = base.Columns["BinId"];
                this.columnBinName = base.Columns["BinName"];
                this.columnLocationClassId = base.Columns["LocationClassId"];
                this.columnRightPermissions = base.Columns["RightPermissions"];
            }

            private void InitClass()
            {
                this.columnManagerId = new DataColumn("ManagerId", typeof(global::System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnManagerId);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnGradeCodeId = new DataColumn("GradeCodeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGradeCodeId);
                this.columnDocumentTypeId = new DataColumn("DocumentTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeId);
                this.columnBinId = new DataColumn("BinId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBinId);
                this.columnBinName = new DataColumn("BinName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnBinName);
                this.columnLocationClassId = new DataColumn("LocationClassId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnLocationClassId);
                this.columnRightPermissions = new DataColumn("RightPermissions", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnRightPermissions);
            }

            public ReasonCodes2DocumentTypesRow NewReasonCodes2DocumentTypesRow()
            {
                return (ReasonCodes2DocumentTypesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReasonCodes2DocumentTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReasonCodes2DocumentTypesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReasonCodes2DocumentTypesRowChanged != null)
                {
                    this.ReasonCodes2DocumentTypesRowChanged(this, new ReasonCodes2DocumentTypesRowChangeEvent((ReasonCodes2DocumentTypesRow)e.Row, e.Action));
                }
            }

            public void RemoveReasonCodes2DocumentTypesRow(ReasonCodes2DocumentTypesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The HelpLink table.</summary>
        [Serializable]
        public partial class HelpLinkDataTable : TypedTableBase<HelpLinkRow>
        {
            private DataColumn columnID;
            private DataColumn columnTitle;
            private DataColumn columnUrl;

            public HelpLinkDataTable()
            {
                this.TableName = "HelpLink";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal HelpLinkDataTable(DataTable table)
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

            protected HelpLinkDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            public DataColumn UrlColumn
            {
                get { return this.columnUrl; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public HelpLinkRow this[int index]
            {
                get { return (HelpLinkRow)this.Rows[index]; }
            }

            public event HelpLinkRowChangeEventHandler HelpLinkRowChanged;

            public void AddHelpLinkRow(HelpLinkRow row)
            {
                this.Rows.Add(row);
            }

            public HelpLinkRow AddHelpLinkRow(int ID, string Title, string Url)
            {
                HelpLinkRow rowHelpLinkRow = (HelpLinkRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Title, Url };
                rowHelpLinkRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHelpLinkRow);
                return rowHelpLinkRow;
            }

            public override DataTable Clone()
            {
                HelpLinkDataTable cln = (HelpLinkDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new HelpLinkDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnTitle = base.Columns["Title"];
                this.columnUrl = base.Columns["Url"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnUrl = new DataColumn("Url", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUrl);
            }

            public HelpLinkRow NewHelpLinkRow()
            {
                return (HelpLinkRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HelpLinkRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HelpLinkRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.HelpLinkRowChanged != null)
                {
                    this.HelpLinkRowChanged(this, new HelpLinkRowChangeEvent((HelpLinkRow)e.Row, e.Action));
                }
            }

            public void RemoveHelpLinkRow(HelpLinkRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The HelpLink2Process table.</summary>
        [Serializable]
        public partial class HelpLink2ProcessDataTable : TypedTableBase<HelpLink2ProcessRow>
        {
            private DataColumn columnProcessID;
            private DataColumn columnHelpLinkID;

            public HelpLink2ProcessDataTable()
            {
                this.TableName = "HelpLink2Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal HelpLink2ProcessDataTable(DataTable table)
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

            protected HelpLink2ProcessDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            public DataColumn HelpLinkIDColumn
            {
                get { return this.columnHelpLinkID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public HelpLink2ProcessRow this[int index]
            {
                get { return (HelpLink2ProcessRow)this.Rows[index]; }
            }

            public event HelpLink2ProcessRowChangeEventHandler HelpLink2ProcessRowChanged;

            public void AddHelpLink2ProcessRow(HelpLink2ProcessRow row)
            {
                this.Rows.Add(row);
            }

            public HelpLink2ProcessRow AddHelpLink2ProcessRow(int ProcessID, int HelpLinkID)
            {
                HelpLink2ProcessRow rowHelpLink2ProcessRow = (HelpLink2ProcessRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProcessID, HelpLinkID };
                rowHelpLink2ProcessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHelpLink2ProcessRow);
                return rowHelpLink2ProcessRow;
            }

            public override DataTable Clone()
            {
                HelpLink2ProcessDataTable cln = (HelpLink2ProcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new HelpLink2ProcessDataTable();
            }

            internal void InitVars()
            {
                this.columnProcessID = base.Columns["ProcessID"];
                this.columnHelpLinkID = base.Columns["HelpLinkID"];
            }

            private void InitClass()
            {
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
                this.columnHelpLinkID = new DataColumn("HelpLinkID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnHelpLinkID);
            }

            public HelpLink2ProcessRow NewHelpLink2ProcessRow()
            {
                return (HelpLink2ProcessRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new HelpLink2ProcessRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(HelpLink2ProcessRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.HelpLink2ProcessRowChanged != null)
                {
                    this.HelpLink2ProcessRowChanged(this, new HelpLink2ProcessRowChangeEvent((HelpLink2ProcessRow)e.Row, e.Action));
                }
            }

            public void RemoveHelpLink2ProcessRow(HelpLink2ProcessRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Operation table.</summary>
        [Serializable]
        public partial class OperationDataTable : TypedTableBase<OperationRow>
        {
            private DataColumn columnID;
            private DataColumn columnTitle;
            private DataColumn columnUserActionID;
            private DataColumn columnURL;
            private DataColumn columnHoverImg;
            private DataColumn columnNormalImg;
            private DataColumn columnPressedImg;

            public OperationDataTable()
            {
                this.TableName = "Operation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal OperationDataTable(DataTable table)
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

            protected OperationDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            public DataColumn UserActionIDColumn
            {
                get { return this.columnUserActionID; }
            }

            public DataColumn URLColumn
            {
                get { return this.columnURL; }
            }

            public DataColumn HoverImgColumn
            {
                get { return this.columnHoverImg; }
            }

            public DataColumn NormalImgColumn
            {
                get { return this.columnNormalImg; }
            }

            public DataColumn PressedImgColumn
            {
                get { return this.columnPressedImg; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public OperationRow this[int index]
            {
                get { return (OperationRow)this.Rows[index]; }
            }

            public event OperationRowChangeEventHandler OperationRowChanged;

            public void AddOperationRow(OperationRow row)
            {
                this.Rows.Add(row);
            }

            public OperationRow AddOperationRow(int ID, string Title, string UserActionID, string URL, string HoverImg, string NormalImg, string PressedImg)
            {
                OperationRow rowOperationRow = (OperationRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Title, UserActionID, URL, HoverImg, NormalImg, PressedImg };
                rowOperationRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOperationRow);
                return rowOperationRow;
            }

            public override DataTable Clone()
            {
                OperationDataTable cln = (OperationDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new OperationDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnTitle = base.Columns["Title"];
                this.columnUserActionID = base.Columns["UserActionID"];
                this.columnURL = base.Columns["URL"];
                this.columnHoverImg = base.Columns["HoverImg"];
                this.columnNormalImg = base.Columns["NormalImg"];
                this.columnPressedImg = base.Columns["PressedImg"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnUserActionID = new DataColumn("UserActionID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserActionID);
                this.columnURL = new DataColumn("URL", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnURL);
                this.columnHoverImg = new DataColumn("HoverImg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnHoverImg);
                this.columnNormalImg = new DataColumn("NormalImg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNormalImg);
                this.columnPressedImg = new DataColumn("PressedImg", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPressedImg);
            }

            public OperationRow NewOperationRow()
            {
                return (OperationRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OperationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OperationRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.OperationRowChanged != null)
                {
                    this.OperationRowChanged(this, new OperationRowChangeEvent((OperationRow)e.Row, e.Action));
                }
            }

            public void RemoveOperationRow(OperationRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Operation2Process table.</summary>
        [Serializable]
        public partial class Operation2ProcessDataTable : TypedTableBase<Operation2ProcessRow>
        {
            private DataColumn columnProcessID;
            private DataColumn columnOperationID;

            public Operation2ProcessDataTable()
            {
                this.TableName = "Operation2Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal Operation2ProcessDataTable(DataTable table)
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

            protected Operation2ProcessDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            public DataColumn OperationIDColumn
            {
                get { return this.columnOperationID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public Operation2ProcessRow this[int index]
            {
                get { return (Operation2ProcessRow)this.Rows[index]; }
            }

            public event Operation2ProcessRowChangeEventHandler Operation2ProcessRowChanged;

            public void AddOperation2ProcessRow(Operation2ProcessRow row)
            {
                this.Rows.Add(row);
            }

            public Operation2ProcessRow AddOperation2ProcessRow(int ProcessID, int OperationID)
            {
                Operation2ProcessRow rowOperation2ProcessRow = (Operation2ProcessRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProcessID, OperationID };
                rowOperation2ProcessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOperation2ProcessRow);
                return rowOperation2ProcessRow;
            }

            public override DataTable Clone()
            {
                Operation2ProcessDataTable cln = (Operation2ProcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new Operation2ProcessDataTable();
            }

            internal void InitVars()
            {
                this.columnProcessID = base.Columns["ProcessID"];
                this.columnOperationID = base.Columns["OperationID"];
            }

            private void InitClass()
            {
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
                this.columnOperationID = new DataColumn("OperationID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnOperationID);
            }

            public Operation2ProcessRow NewOperation2ProcessRow()
            {
                return (Operation2ProcessRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Operation2ProcessRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Operation2ProcessRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.Operation2ProcessRowChanged != null)
                {
                    this.Operation2ProcessRowChanged(this, new Operation2ProcessRowChangeEvent((Operation2ProcessRow)e.Row, e.Action));
                }
            }

            public void RemoveOperation2ProcessRow(Operation2ProcessRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Report table.</summary>
        [Serializable]
        public partial class ReportDataTable : TypedTableBase<ReportRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnAction;
            private DataColumn columnReportType;
            private DataColumn columnSignature;

            public ReportDataTable()
            {
                this.TableName = "Report";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReportDataTable(DataTable table)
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

            protected ReportDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IDColumn
            {
                get { return this.columnID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn ActionColumn
            {
                get { return this.columnAction; }
            }

            public DataColumn ReportTypeColumn
            {
                get { return this.columnReportType; }
            }

            public DataColumn SignatureColumn
            {
                get { return this.columnSignature; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReportRow this[int index]
            {
                get { return (ReportRow)this.Rows[index]; }
            }

            public event ReportRowChangeEventHandler ReportRowChanged;

            public void AddReportRow(ReportRow row)
            {
                this.Rows.Add(row);
            }

            public ReportRow AddReportRow(int ID, string Name, string Action, int ReportType, string Signature)
            {
                ReportRow rowReportRow = (ReportRow)this.NewRow();
                object[] columnValuesArray = new object[] { ID, Name, Action, ReportType, Signature };
                rowReportRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowReportRow);
                return rowReportRow;
            }

            public override DataTable Clone()
            {
                ReportDataTable cln = (ReportDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReportDataTable();
            }

            internal void InitVars()
            {
                this.columnID = base.Columns["ID"];
                this.columnName = base.Columns["Name"];
                this.columnAction = base.Columns["Action"];
                this.columnReportType = base.Columns["ReportType"];
                this.columnSignature = base.Columns["Signature"];
            }

            private void InitClass()
            {
                this.columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnAction = new DataColumn("Action", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnReportType = new DataColumn("ReportType", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReportType);
                this.columnSignature = new DataColumn("Signature", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSignature);
            }

            public ReportRow NewReportRow()
            {
                return (ReportRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReportRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReportRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReportRowChanged != null)
                {
                    this.ReportRowChanged(this, new ReportRowChangeEvent((ReportRow)e.Row, e.Action));
                }
            }

            public void RemoveReportRow(ReportRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The Report2Process table.</summary>
        [Serializable]
        public partial class Report2ProcessDataTable : TypedTableBase<Report2ProcessRow>
        {
            private DataColumn columnProcessID;
            private DataColumn columnReportLinkID;

            public Report2ProcessDataTable()
            {
                this.TableName = "Report2Process";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal Report2ProcessDataTable(DataTable table)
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

            protected Report2ProcessDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProcessIDColumn
            {
                get { return this.columnProcessID; }
            }

            public DataColumn ReportLinkIDColumn
            {
                get { return this.columnReportLinkID; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public Report2ProcessRow this[int index]
            {
                get { return (Report2ProcessRow)this.Rows[index]; }
            }

            public event Report2ProcessRowChangeEventHandler Report2ProcessRowChanged;

            public void AddReport2ProcessRow(Report2ProcessRow row)
            {
                this.Rows.Add(row);
            }

            public Report2ProcessRow AddReport2ProcessRow(int ProcessID, int ReportLinkID)
            {
                Report2ProcessRow rowReport2ProcessRow = (Report2ProcessRow)this.NewRow();
                object[] columnValuesArray = new object[] { ProcessID, ReportLinkID };
                rowReport2ProcessRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowReport2ProcessRow);
                return rowReport2ProcessRow;
            }

            public override DataTable Clone()
            {
                Report2ProcessDataTable cln = (Report2ProcessDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new Report2ProcessDataTable();
            }

            internal void InitVars()
            {
                this.columnProcessID = base.Columns["ProcessID"];
                this.columnReportLinkID = base.Columns["ReportLinkID"];
            }

            private void InitClass()
            {
                this.columnProcessID = new DataColumn("ProcessID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProcessID);
                this.columnReportLinkID = new DataColumn("ReportLinkID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReportLinkID);
            }

            public Report2ProcessRow NewReport2ProcessRow()
            {
                return (Report2ProcessRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new Report2ProcessRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(Report2ProcessRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.Report2ProcessRowChanged != null)
                {
                    this.Report2ProcessRowChanged(this, new Report2ProcessRowChangeEvent((Report2ProcessRow)e.Row, e.Action));
                }
            }

            public void RemoveReport2ProcessRow(Report2ProcessRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The PaymentMethod table.</summary>
        [Serializable]
        public partial class PaymentMethodDataTable : TypedTableBase<PaymentMethodRow>
        {
            private DataColumn columnPaymentMethodID;
            private DataColumn columnName;
            private DataColumn columnDescription;

            public PaymentMethodDataTable()
            {
                this.TableName = "PaymentMethod";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PaymentMethodDataTable(DataTable table)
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

            protected PaymentMethodDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn PaymentMethodIDColumn
            {
                get { return this.columnPaymentMethodID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public PaymentMethodRow this[int index]
            {
                get { return (PaymentMethodRow)this.Rows[index]; }
            }

            public event PaymentMethodRowChangeEventHandler PaymentMethodRowChanged;

            public void AddPaymentMethodRow(PaymentMethodRow row)
            {
                this.Rows.Add(row);
            }

            public PaymentMethodRow AddPaymentMethodRow(int PaymentMethodID, string Name, string Description)
            {
                PaymentMethodRow rowPaymentMethodRow = (PaymentMethodRow)this.NewRow();
                object[] columnValuesArray = new object[] { PaymentMethodID, Name, Description };
                rowPaymentMethodRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowPaymentMethodRow);
                return rowPaymentMethodRow;
            }

            public override DataTable Clone()
            {
                PaymentMethodDataTable cln = (PaymentMethodDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new PaymentMethodDataTable();
            }

            internal void InitVars()
            {
                this.columnPaymentMethodID = base.Columns["PaymentMethodID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass()
            {
                this.columnPaymentMethodID = new DataColumn("PaymentMethodID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnPaymentMethodID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
            }

            public PaymentMethodRow NewPaymentMethodRow()
            {
                return (PaymentMethodRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PaymentMethodRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PaymentMethodRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.PaymentMethodRowChanged != null)
                {
                    this.PaymentMethodRowChanged(this, new PaymentMethodRowChangeEvent((PaymentMethodRow)e.Row, e.Action));
                }
            }

            public void RemovePaymentMethodRow(PaymentMethodRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ReturnMethod table.</summary>
        [Serializable]
        public partial class ReturnMethodDataTable : TypedTableBase<ReturnMethodRow>
        {
            private DataColumn columnReturnMethodID;
            private DataColumn columnName;
            private DataColumn columnDescription;

            public ReturnMethodDataTable()
            {
                this.TableName = "ReturnMethod";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReturnMethodDataTable(DataTable table)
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

            protected ReturnMethodDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ReturnMethodIDColumn
            {
                get { return this.columnReturnMethodID; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReturnMethodRow this[int index]
            {
                get { return (ReturnMethodRow)this.Rows[index]; }
            }

            public event ReturnMethodRowChangeEventHandler ReturnMethodRowChanged;

            public void AddReturnMethodRow(ReturnMethodRow row)
            {
                this.Rows.Add(row);
            }

            public ReturnMethodRow AddReturnMethodRow(int ReturnMethodID, string Name, string Description)
            {
                ReturnMethodRow rowReturnMethodRow = (ReturnMethodRow)this.NewRow();
                object[] columnValuesArray = new object[] { ReturnMethodID, Name, Description };
                rowReturnMethodRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowReturnMethodRow);
                return rowReturnMethodRow;
            }

            public override DataTable Clone()
            {
                ReturnMethodDataTable cln = (ReturnMethodDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnMethodDataTable();
            }

            internal void InitVars()
            {
                this.columnReturnMethodID = base.Columns["ReturnMethodID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass()
            {
                this.columnReturnMethodID = new DataColumn("ReturnMethodID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReturnMethodID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
            }

            public ReturnMethodRow NewReturnMethodRow()
            {
                return (ReturnMethodRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnMethodRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnMethodRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReturnMethodRowChanged != null)
                {
                    this.ReturnMethodRowChanged(this, new ReturnMethodRowChangeEvent((ReturnMethodRow)e.Row, e.Action));
                }
            }

            public void RemoveReturnMethodRow(ReturnMethodRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The InvReconciliationType table.</summary>
        [Serializable]
        public partial class InvReconciliationTypeDataTable : TypedTableBase<InvReconciliationTypeRow>
        {
            private DataColumn columnReconciliationTypeId;
            private DataColumn columnName;
            private DataColumn columnInventoryTypeId;
            private DataColumn columnSystemCategoryId;

            public InvReconciliationTypeDataTable()
            {
                this.TableName = "InvReconciliationType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal InvReconciliationTypeDataTable(DataTable table)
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

            protected InvReconciliationTypeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ReconciliationTypeIdColumn
            {
                get { return this.columnReconciliationTypeId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn InventoryTypeIdColumn
            {
                get { return this.columnInventoryTypeId; }
            }

            public DataColumn SystemCategoryIdColumn
            {
                get { return this.columnSystemCategoryId; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public InvReconciliationTypeRow this[int index]
            {
                get { return (InvReconciliationTypeRow)this.Rows[index]; }
            }

            public event InvReconciliationTypeRowChangeEventHandler InvReconciliationTypeRowChanged;

            public void AddInvReconciliationTypeRow(InvReconciliationTypeRow row)
            {
                this.Rows.Add(row);
            }

            public InvReconciliationTypeRow AddInvReconciliationTypeRow(int ReconciliationTypeId, string Name, int InventoryTypeId, int SystemCategoryId)
            {
                InvReconciliationTypeRow rowInvReconciliationTypeRow = (InvReconciliationTypeRow)this.NewRow();
                object[] columnValuesArray = new object[] { ReconciliationTypeId, Name, InventoryTypeId, SystemCategoryId };
                rowInvReconciliationTypeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInvReconciliationTypeRow);
                return rowInvReconciliationTypeRow;
            }

            public override DataTable Clone()
            {
                InvReconciliationTypeDataTable cln = (InvReconciliationTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new InvReconciliationTypeDataTable();
            }

            internal void InitVars()
            {
                this.columnReconciliationTypeId = base.Columns["ReconciliationTypeId"];
                this.columnName = base.Columns["Name"];
                this.columnInventoryTypeId = base.Columns["InventoryTypeId"];
                this.columnSystemCategoryId = base.Columns["SystemCategoryId"];
            }

            private void InitClass()
            {
                this.columnReconciliationTypeId = new DataColumn("ReconciliationTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnReconciliationTypeId);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnInventoryTypeId = new DataColumn("InventoryTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnInventoryTypeId);
                this.columnSystemCategoryId = new DataColumn("SystemCategoryId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSystemCategoryId);
            }

            public InvReconciliationTypeRow NewInvReconciliationTypeRow()
            {
                return (InvReconciliationTypeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new InvReconciliationTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(InvReconciliationTypeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.InvReconciliationTypeRowChanged != null)
                {
                    this.InvReconciliationTypeRowChanged(this, new InvReconciliationTypeRowChangeEvent((InvReconciliationTypeRow)e.Row, e.Action));
                }
            }

            public void RemoveInvReconciliationTypeRow(InvReconciliationTypeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The AdjustmentCode table.</summary>
        [Serializable]
        public partial class AdjustmentCodeDataTable : TypedTableBase<AdjustmentCodeRow>
        {
            private DataColumn columnAdjustmentCodeId;
            private DataColumn columnName;
            private DataColumn columnDocumentTypeId;

            public AdjustmentCodeDataTable()
            {
                this.TableName = "AdjustmentCode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal AdjustmentCodeDataTable(DataTable table)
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

            protected AdjustmentCodeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn AdjustmentCodeIdColumn
            {
                get { return this.columnAdjustmentCodeId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DocumentTypeIdColumn
            {
                get { return this.columnDocumentTypeId; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AdjustmentCodeRow this[int index]
            {
                get { return (AdjustmentCodeRow)this.Rows[index]; }
            }

            public event AdjustmentCodeRowChangeEventHandler AdjustmentCodeRowChanged;

            public void AddAdjustmentCodeRow(AdjustmentCodeRow row)
            {
                this.Rows.Add(row);
            }

            public AdjustmentCodeRow AddAdjustmentCodeRow(global::System.Guid AdjustmentCodeId, string Name, int DocumentTypeId)
            {
                AdjustmentCodeRow rowAdjustmentCodeRow = (AdjustmentCodeRow)this.NewRow();
                object[] columnValuesArray = new object[] { AdjustmentCodeId, Name, DocumentTypeId };
                rowAdjustmentCodeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAdjustmentCodeRow);
                return rowAdjustmentCodeRow;
            }

            public override DataTable Clone()
            {
                AdjustmentCodeDataTable cln = (AdjustmentCodeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AdjustmentCodeDataTable();
            }

            internal void InitVars()
            {
                this.columnAdjustmentCodeId = base.Columns["AdjustmentCodeId"];
                this.columnName = base.Columns["Name"];
                this.columnDocumentTypeId = base.Columns["DocumentTypeId"];
            }

            private void InitClass()
            {
                this.columnAdjustmentCodeId = new DataColumn("AdjustmentCodeId", typeof(global::System.Guid), null, MappingType.Element);
                base.Columns.Add(this.columnAdjustmentCodeId);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDocumentTypeId = new DataColumn("DocumentTypeId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeId);
            }

            public AdjustmentCodeRow NewAdjustmentCodeRow()
            {
                return (AdjustmentCodeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AdjustmentCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AdjustmentCodeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.AdjustmentCodeRowChanged != null)
                {
                    this.AdjustmentCodeRowChanged(this, new AdjustmentCodeRowChangeEvent((AdjustmentCodeRow)e.Row, e.Action));
                }
            }

            public void RemoveAdjustmentCodeRow(AdjustmentCodeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The GradeCode table.</summary>
        [Serializable]
        public partial class GradeCodeDataTable : TypedTableBase<GradeCodeRow>
        {
            private DataColumn columnId;
            private DataColumn columnName;
            private DataColumn columnDescription;
            private DataColumn columnIsActive;
            private DataColumn columnDiscountPercentage;

            public GradeCodeDataTable()
            {
                this.TableName = "GradeCode";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal GradeCodeDataTable(DataTable table)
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

            protected GradeCodeDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IdColumn
            {
                get { return this.columnId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public DataColumn DiscountPercentageColumn
            {
                get { return this.columnDiscountPercentage; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public GradeCodeRow this[int index]
            {
                get { return (GradeCodeRow)this.Rows[index]; }
            }

            public event GradeCodeRowChangeEventHandler GradeCodeRowChanged;

            public void AddGradeCodeRow(GradeCodeRow row)
            {
                this.Rows.Add(row);
            }

            public GradeCodeRow AddGradeCodeRow(int Id, string Name, string Description, bool IsActive, decimal DiscountPercentage)
            {
                GradeCodeRow rowGradeCodeRow = (GradeCodeRow)this.NewRow();
                object[] columnValuesArray = new object[] { Id, Name, Description, IsActive, DiscountPercentage };
                rowGradeCodeRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowGradeCodeRow);
                return rowGradeCodeRow;
            }

            public override DataTable Clone()
            {
                GradeCodeDataTable cln = (GradeCodeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new GradeCodeDataTable();
            }

            internal void InitVars()
            {
                this.columnId = base.Columns["Id"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnIsActive = base.Columns["IsActive"];
                this.columnDiscountPercentage = base.Columns["DiscountPercentage"];
            }

            private void InitClass()
            {
                this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                this.columnDiscountPercentage = new DataColumn("DiscountPercentage", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDiscountPercentage);
            }

            public GradeCodeRow NewGradeCodeRow()
            {
                return (GradeCodeRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new GradeCodeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(GradeCodeRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.GradeCodeRowChanged != null)
                {
                    this.GradeCodeRowChanged(this, new GradeCodeRowChangeEvent((GradeCodeRow)e.Row, e.Action));
                }
            }

            public void RemoveGradeCodeRow(GradeCodeRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The ReturnReason table.</summary>
        [Serializable]
        public partial class ReturnReasonDataTable : TypedTableBase<ReturnReasonRow>
        {
            private DataColumn columnId;
            private DataColumn columnName;
            private DataColumn columnDescription;

            public ReturnReasonDataTable()
            {
                this.TableName = "ReturnReason";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal ReturnReasonDataTable(DataTable table)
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

            protected ReturnReasonDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn IdColumn
            {
                get { return this.columnId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ReturnReasonRow this[int index]
            {
                get { return (ReturnReasonRow)this.Rows[index]; }
            }

            public event ReturnReasonRowChangeEventHandler ReturnReasonRowChanged;

            public void AddReturnReasonRow(ReturnReasonRow row)
            {
                this.Rows.Add(row);
            }

            public ReturnReasonRow AddReturnReasonRow(int Id, string Name, string Description)
            {
                ReturnReasonRow rowReturnReasonRow = (ReturnReasonRow)this.NewRow();
                object[] columnValuesArray = new object[] { Id, Name, Description };
                rowReturnReasonRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowReturnReasonRow);
                return rowReturnReasonRow;
            }

            public override DataTable Clone()
            {
                ReturnReasonDataTable cln = (ReturnReasonDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ReturnReasonDataTable();
            }

            internal void InitVars()
            {
                this.columnId = base.Columns["Id"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass()
            {
                this.columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
            }

            public ReturnReasonRow NewReturnReasonRow()
            {
                return (ReturnReasonRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ReturnReasonRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ReturnReasonRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.ReturnReasonRowChanged != null)
                {
                    this.ReturnReasonRowChanged(this, new ReturnReasonRowChangeEvent((ReturnReasonRow)e.Row, e.Action));
                }
            }

            public void RemoveReturnReasonRow(ReturnReasonRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the WorkCenter table.</summary>
        public partial class WorkCenterRow : DataRow
        {
            private WorkCenterDataTable tableWorkCenter;

            internal WorkCenterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableWorkCenter = (WorkCenterDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableWorkCenter.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'WorkCenter' is DBNull.", e);
                    }
                }
                set { this[this.tableWorkCenter.IDColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableWorkCenter.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'WorkCenter' is DBNull.", e);
                    }
                }
                set { this[this.tableWorkCenter.TitleColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableWorkCenter.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableWorkCenter.IDColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableWorkCenter.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableWorkCenter.TitleColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ProcessGroup table.</summary>
        public partial class ProcessGroupRow : DataRow
        {
            private ProcessGroupDataTable tableProcessGroup;

            internal ProcessGroupRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProcessGroup = (ProcessGroupDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcessGroup.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ProcessGroup' is DBNull.", e);
                    }
                }
                set { this[this.tableProcessGroup.IDColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProcessGroup.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'ProcessGroup' is DBNull.", e);
                    }
                }
                set { this[this.tableProcessGroup.TitleColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProcessGroup.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProcessGroup.IDColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableProcessGroup.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableProcessGroup.TitleColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ProcessGroup2WorkCenter table.</summary>
        public partial class ProcessGroup2WorkCenterRow : DataRow
        {
            private ProcessGroup2WorkCenterDataTable tableProcessGroup2WorkCenter;

            internal ProcessGroup2WorkCenterRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProcessGroup2WorkCenter = (ProcessGroup2WorkCenterDataTable)this.Table;
            }

            public int WorkCenterID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcessGroup2WorkCenter.WorkCenterIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WorkCenterID' in table 'ProcessGroup2WorkCenter' is DBNull.", e);
                    }
                }
                set { this[this.tableProcessGroup2WorkCenter.WorkCenterIDColumn] = value; }
            }

            public int ProcessGroupID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcessGroup2WorkCenter.ProcessGroupIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessGroupID' in table 'ProcessGroup2WorkCenter' is DBNull.", e);
                    }
                }
                set { this[this.tableProcessGroup2WorkCenter.ProcessGroupIDColumn] = value; }
            }

            public int SortOrder
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcessGroup2WorkCenter.SortOrderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SortOrder' in table 'ProcessGroup2WorkCenter' is DBNull.", e);
                    }
                }
                set { this[this.tableProcessGroup2WorkCenter.SortOrderColumn] = value; }
            }

            public bool IsWorkCenterIDNull()
            {
                return this.IsNull(this.tableProcessGroup2WorkCenter.WorkCenterIDColumn);
            }

            public void SetWorkCenterIDNull()
            {
                this[this.tableProcessGroup2WorkCenter.WorkCenterIDColumn] = Convert.DBNull;
            }

            public bool IsProcessGroupIDNull()
            {
                return this.IsNull(this.tableProcessGroup2WorkCenter.ProcessGroupIDColumn);
            }

            public void SetProcessGroupIDNull()
            {
                this[this.tableProcessGroup2WorkCenter.ProcessGroupIDColumn] = Convert.DBNull;
            }

            public bool IsSortOrderNull()
            {
                return this.IsNull(this.tableProcessGroup2WorkCenter.SortOrderColumn);
            }

            public void SetSortOrderNull()
            {
                this[this.tableProcessGroup2WorkCenter.SortOrderColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Process table.</summary>
        public partial class ProcessRow : DataRow
        {
            private ProcessDataTable tableProcess;

            internal ProcessRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProcess = (ProcessDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.IDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProcess.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.NameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableProcess.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'Process' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess.DescriptionColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableProcess.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableProcess.IDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableProcess.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableProcess.NameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableProcess.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableProcess.DescriptionColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Process2ProcessGroup table.</summary>
        public partial class Process2ProcessGroupRow : DataRow
        {
            private Process2ProcessGroupDataTable tableProcess2ProcessGroup;

            internal Process2ProcessGroupRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableProcess2ProcessGroup = (Process2ProcessGroupDataTable)this.Table;
            }

            public int ProcessGroupID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess2ProcessGroup.ProcessGroupIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessGroupID' in table 'Process2ProcessGroup' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess2ProcessGroup.ProcessGroupIDColumn] = value; }
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableProcess2ProcessGroup.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'Process2ProcessGroup' is DBNull.", e);
                    }
                }
                set { this[this.tableProcess2ProcessGroup.ProcessIDColumn] = value; }
            }

            public bool IsProcessGroupIDNull()
            {
                return this.IsNull(this.tableProcess2ProcessGroup.ProcessGroupIDColumn);
            }

            public void SetProcessGroupIDNull()
            {
                this[this.tableProcess2ProcessGroup.ProcessGroupIDColumn] = Convert.DBNull;
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableProcess2ProcessGroup.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableProcess2ProcessGroup.ProcessIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the DocumentType table.</summary>
        public partial class DocumentTypeRow : DataRow
        {
            private DocumentTypeDataTable tableDocumentType;

            internal DocumentTypeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableDocumentType = (DocumentTypeDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.NameColumn] = value; }
            }

            public string FullName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.FullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullName' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.FullNameColumn] = value; }
            }

            public string SingleName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.SingleNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SingleName' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.SingleNameColumn] = value; }
            }

            public string PluralName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.PluralNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PluralName' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.PluralNameColumn] = value; }
            }

            public string VerbName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.VerbNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VerbName' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.VerbNameColumn] = value; }
            }

            public string NumberTitle
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.NumberTitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'NumberTitle' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.NumberTitleColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.DescriptionColumn] = value; }
            }

            public bool IsUsed
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsUsedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsUsed' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsUsedColumn] = value; }
            }

            public bool IsParentMultiSelect
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsParentMultiSelectColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsParentMultiSelect' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsParentMultiSelectColumn] = value; }
            }

            public bool IsExpress
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsExpressColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsExpress' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsExpressColumn] = value; }
            }

            public bool IsCombine
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsCombineColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsCombine' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsCombineColumn] = value; }
            }

            public int WorkCounter
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.WorkCounterColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'WorkCounter' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.WorkCounterColumn] = value; }
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.ProcessIDColumn] = value; }
            }

            public bool IsStockApplicable
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsStockApplicableColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsStockApplicable' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsStockApplicableColumn] = value; }
            }

            public bool IsSystem
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.IsSystemColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsSystem' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsSystemColumn] = value; }
            }

            public bool UseDocTypeOnProcess
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDocumentType.UseDocTypeOnProcessColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UseDocTypeOnProcess' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.UseDocTypeOnProcessColumn] = value; }
            }

            public string ActionName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.ActionNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActionName' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.ActionNameColumn] = value; }
            }

            public int ParentDocumentTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.ParentDocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ParentDocumentTypeId' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.ParentDocumentTypeIdColumn] = value; }
            }

            public int VendorIsSender
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.VendorIsSenderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'VendorIsSender' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.VendorIsSenderColumn] = value; }
            }

            public string Url
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentType.UrlColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Url' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.UrlColumn] = value; }
            }

            public int IsInternalBrowser
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentType.IsInternalBrowserColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsInternalBrowser' in table 'DocumentType' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentType.IsInternalBrowserColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableDocumentType.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableDocumentType.IDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableDocumentType.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableDocumentType.NameColumn] = Convert.DBNull;
            }

            public bool IsFullNameNull()
            {
                return this.IsNull(this.tableDocumentType.FullNameColumn);
            }

            public void SetFullNameNull()
            {
                this[this.tableDocumentType.FullNameColumn] = Convert.DBNull;
            }

            public bool IsSingleNameNull()
            {
                return this.IsNull(this.tableDocumentType.SingleNameColumn);
            }

            public void SetSingleNameNull()
            {
                this[this.tableDocumentType.SingleNameColumn] = Convert.DBNull;
            }

            public bool IsPluralNameNull()
            {
                return this.IsNull(this.tableDocumentType.PluralNameColumn);
            }

            public void SetPluralNameNull()
            {
                this[this.tableDocumentType.PluralNameColumn] = Convert.DBNull;
            }

            public bool IsVerbNameNull()
            {
                return this.IsNull(this.tableDocumentType.VerbNameColumn);
            }

            public void SetVerbNameNull()
            {
                this[this.tableDocumentType.VerbNameColumn] = Convert.DBNull;
            }

            public bool IsNumberTitleNull()
            {
                return this.IsNull(this.tableDocumentType.NumberTitleColumn);
            }

            public void SetNumberTitleNull()
            {
                this[this.tableDocumentType.NumberTitleColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableDocumentType.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableDocumentType.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsIsUsedNull()
            {
                return this.IsNull(this.tableDocumentType.IsUsedColumn);
            }

            public void SetIsUsedNull()
            {
                this[this.tableDocumentType.IsUsedColumn] = Convert.DBNull;
            }

            public bool IsIsParentMultiSelectNull()
            {
                return this.IsNull(this.tableDocumentType.IsParentMultiSelectColumn);
            }

            public void SetIsParentMultiSelectNull()
            {
                this[this.tableDocumentType.IsParentMultiSelectColumn] = Convert.DBNull;
            }

            public bool IsIsExpressNull()
            {
                return this.IsNull(this.tableDocumentType.IsExpressColumn);
            }

            public void SetIsExpressNull()
            {
                this[this.tableDocumentType.IsExpressColumn] = Convert.DBNull;
            }

            public bool IsIsCombineNull()
            {
                return this.IsNull(this.tableDocumentType.IsCombineColumn);
            }

            public void SetIsCombineNull()
            {
                this[this.tableDocumentType.IsCombineColumn] = Convert.DBNull;
            }

            public bool IsWorkCounterNull()
            {
                return this.IsNull(this.tableDocumentType.WorkCounterColumn);
            }

            public void SetWorkCounterNull()
            {
                this[this.tableDocumentType.WorkCounterColumn] = Convert.DBNull;
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableDocumentType.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableDocumentType.ProcessIDColumn] = Convert.DBNull;
            }

            public bool IsIsStockApplicableNull()
            {
                return this.IsNull(this.tableDocumentType.IsStockApplicableColumn);
            }

            public void SetIsStockApplicableNull()
            {
                this[this.tableDocumentType.IsStockApplicableColumn] = Convert.DBNull;
            }

            public bool IsIsSystemNull()
            {
                return this.IsNull(this.tableDocumentType.IsSystemColumn);
            }

            public void SetIsSystemNull()
            {
                this[this.tableDocumentType.IsSystemColumn] = Convert.DBNull;
            }

            public bool IsUseDocTypeOnProcessNull()
            {
                return this.IsNull(this.tableDocumentType.UseDocTypeOnProcessColumn);
            }

            public void SetUseDocTypeOnProcessNull()
            {
                this[this.tableDocumentType.UseDocTypeOnProcessColumn] = Convert.DBNull;
            }

            public bool IsActionNameNull()
            {
                return this.IsNull(this.tableDocumentType.ActionNameColumn);
            }

            public void SetActionNameNull()
            {
                this[this.tableDocumentType.ActionNameColumn] = Convert.DBNull;
            }

            public bool IsParentDocumentTypeIdNull()
            {
                return this.IsNull(this.tableDocumentType.ParentDocumentTypeIdColumn);
            }

            public void SetParentDocumentTypeIdNull()
            {
                this[this.tableDocumentType.ParentDocumentTypeIdColumn] = Convert.DBNull;
            }

            public bool IsVendorIsSenderNull()
            {
                return this.IsNull(this.tableDocumentType.VendorIsSenderColumn);
            }

            public void SetVendorIsSenderNull()
            {
                this[this.tableDocumentType.VendorIsSenderColumn] = Convert.DBNull;
            }

            public bool IsUrlNull()
            {
                return this.IsNull(this.tableDocumentType.UrlColumn);
            }

            public void SetUrlNull()
            {
                this[this.tableDocumentType.UrlColumn] = Convert.DBNull;
            }

            public bool IsIsInternalBrowserNull()
            {
                return this.IsNull(this.tableDocumentType.IsInternalBrowserColumn);
            }

            public void SetIsInternalBrowserNull()
            {
                this[this.tableDocumentType.IsInternalBrowserColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ReasonCodes2DocumentTypes table.</summary>
        public partial class ReasonCodes2DocumentTypesRow : DataRow
        {
            private ReasonCodes2DocumentTypesDataTable tableReasonCodes2DocumentTypes;

            internal ReasonCodes2DocumentTypesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReasonCodes2DocumentTypes = (ReasonCodes2DocumentTypesDataTable)this.Table;
            }

            public global::System.Guid ManagerId
            {
                get
                {
                    try
                    {
                        return (global::System.Guid)this[this.tableReasonCodes2DocumentTypes.ManagerIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ManagerId' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.ManagerIdColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReasonCodes2DocumentTypes.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.NameColumn] = value; }
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableReasonCodes2DocumentTypes.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.IsActiveColumn] = value; }
            }

            public int GradeCodeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReasonCodes2DocumentTypes.GradeCodeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GradeCodeId' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.GradeCodeIdColumn] = value; }
            }

            public int DocumentTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReasonCodes2DocumentTypes.DocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeId' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.DocumentTypeIdColumn] = value; }
            }

            public int BinId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReasonCodes2DocumentTypes.BinIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BinId' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.BinIdColumn] = value; }
            }

            public string BinName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReasonCodes2DocumentTypes.BinNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'BinName' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.BinNameColumn] = value; }
            }

            public int LocationClassId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReasonCodes2DocumentTypes.LocationClassIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'LocationClassId' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.LocationClassIdColumn] = value; }
            }

            public int RightPermissions
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReasonCodes2DocumentTypes.RightPermissionsColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'RightPermissions' in table 'ReasonCodes2DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableReasonCodes2DocumentTypes.RightPermissionsColumn] = value; }
            }

            public bool IsManagerIdNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.ManagerIdColumn);
            }

            public void SetManagerIdNull()
            {
                this[this.tableReasonCodes2DocumentTypes.ManagerIdColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableReasonCodes2DocumentTypes.NameColumn] = Convert.DBNull;
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableReasonCodes2DocumentTypes.IsActiveColumn] = Convert.DBNull;
            }

            public bool IsGradeCodeIdNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.GradeCodeIdColumn);
            }

            public void SetGradeCodeIdNull()
            {
                this[this.tableReasonCodes2DocumentTypes.GradeCodeIdColumn] = Convert.DBNull;
            }

            public bool IsDocumentTypeIdNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.DocumentTypeIdColumn);
            }

            public void SetDocumentTypeIdNull()
            {
                this[this.tableReasonCodes2DocumentTypes.DocumentTypeIdColumn] = Convert.DBNull;
            }

            public bool IsBinIdNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.BinIdColumn);
            }

            public void SetBinIdNull()
            {
                this[this.tableReasonCodes2DocumentTypes.BinIdColumn] = Convert.DBNull;
            }

            public bool IsBinNameNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.BinNameColumn);
            }

            public void SetBinNameNull()
            {
                this[this.tableReasonCodes2DocumentTypes.BinNameColumn] = Convert.DBNull;
            }

            public bool IsLocationClassIdNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.LocationClassIdColumn);
            }

            public void SetLocationClassIdNull()
            {
                this[this.tableReasonCodes2DocumentTypes.LocationClassIdColumn] = Convert.DBNull;
            }

            public bool IsRightPermissionsNull()
            {
                return this.IsNull(this.tableReasonCodes2DocumentTypes.RightPermissionsColumn);
            }

            public void SetRightPermissionsNull()
            {
                this[this.tableReasonCodes2DocumentTypes.RightPermissionsColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the HelpLink table.</summary>
        public partial class HelpLinkRow : DataRow
        {
            private HelpLinkDataTable tableHelpLink;

            internal HelpLinkRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableHelpLink = (HelpLinkDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableHelpLink.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'HelpLink' is DBNull.", e);
                    }
                }
                set { this[this.tableHelpLink.IDColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableHelpLink.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'HelpLink' is DBNull.", e);
                    }
                }
                set { this[this.tableHelpLink.TitleColumn] = value; }
            }

            public string Url
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableHelpLink.UrlColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Url' in table 'HelpLink' is DBNull.", e);
                    }
                }
                set { this[this.tableHelpLink.UrlColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableHelpLink.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableHelpLink.IDColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableHelpLink.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableHelpLink.TitleColumn] = Convert.DBNull;
            }

            public bool IsUrlNull()
            {
                return this.IsNull(this.tableHelpLink.UrlColumn);
            }

            public void SetUrlNull()
            {
                this[this.tableHelpLink.UrlColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the HelpLink2Process table.</summary>
        public partial class HelpLink2ProcessRow : DataRow
        {
            private HelpLink2ProcessDataTable tableHelpLink2Process;

            internal HelpLink2ProcessRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableHelpLink2Process = (HelpLink2ProcessDataTable)this.Table;
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableHelpLink2Process.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'HelpLink2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableHelpLink2Process.ProcessIDColumn] = value; }
            }

            public int HelpLinkID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableHelpLink2Process.HelpLinkIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'HelpLinkID' in table 'HelpLink2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableHelpLink2Process.HelpLinkIDColumn] = value; }
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableHelpLink2Process.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableHelpLink2Process.ProcessIDColumn] = Convert.DBNull;
            }

            public bool IsHelpLinkIDNull()
            {
                return this.IsNull(this.tableHelpLink2Process.HelpLinkIDColumn);
            }

            public void SetHelpLinkIDNull()
            {
                this[this.tableHelpLink2Process.HelpLinkIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Operation table.</summary>
        public partial class OperationRow : DataRow
        {
            private OperationDataTable tableOperation;

            internal OperationRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOperation = (OperationDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOperation.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.IDColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.TitleColumn] = value; }
            }

            public string UserActionID
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.UserActionIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserActionID' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.UserActionIDColumn] = value; }
            }

            public string URL
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.URLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'URL' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.URLColumn] = value; }
            }

            public string HoverImg
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.HoverImgColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'HoverImg' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.HoverImgColumn] = value; }
            }

            public string NormalImg
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.NormalImgColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'NormalImg' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.NormalImgColumn] = value; }
            }

            public string PressedImg
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableOperation.PressedImgColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PressedImg' in table 'Operation' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation.PressedImgColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableOperation.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableOperation.IDColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableOperation.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableOperation.TitleColumn] = Convert.DBNull;
            }

            public bool IsUserActionIDNull()
            {
                return this.IsNull(this.tableOperation.UserActionIDColumn);
            }

            public void SetUserActionIDNull()
            {
                this[this.tableOperation.UserActionIDColumn] = Convert.DBNull;
            }

            public bool IsURLNull()
            {
                return this.IsNull(this.tableOperation.URLColumn);
            }

            public void SetURLNull()
            {
                this[this.tableOperation.URLColumn] = Convert.DBNull;
            }

            public bool IsHoverImgNull()
            {
                return this.IsNull(this.tableOperation.HoverImgColumn);
            }

            public void SetHoverImgNull()
            {
                this[this.tableOperation.HoverImgColumn] = Convert.DBNull;
            }

            public bool IsNormalImgNull()
            {
                return this.IsNull(this.tableOperation.NormalImgColumn);
            }

            public void SetNormalImgNull()
            {
                this[this.tableOperation.NormalImgColumn] = Convert.DBNull;
            }

            public bool IsPressedImgNull()
            {
                return this.IsNull(this.tableOperation.PressedImgColumn);
            }

            public void SetPressedImgNull()
            {
                this[this.tableOperation.PressedImgColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Operation2Process table.</summary>
        public partial class Operation2ProcessRow : DataRow
        {
            private Operation2ProcessDataTable tableOperation2Process;

            internal Operation2ProcessRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableOperation2Process = (Operation2ProcessDataTable)this.Table;
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOperation2Process.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'Operation2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation2Process.ProcessIDColumn] = value; }
            }

            public int OperationID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableOperation2Process.OperationIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OperationID' in table 'Operation2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableOperation2Process.OperationIDColumn] = value; }
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableOperation2Process.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableOperation2Process.ProcessIDColumn] = Convert.DBNull;
            }

            public bool IsOperationIDNull()
            {
                return this.IsNull(this.tableOperation2Process.OperationIDColumn);
            }

            public void SetOperationIDNull()
            {
                this[this.tableOperation2Process.OperationIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Report table.</summary>
        public partial class ReportRow : DataRow
        {
            private ReportDataTable tableReport;

            internal ReportRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReport = (ReportDataTable)this.Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReport.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'Report' is DBNull.", e);
                    }
                }
                set { this[this.tableReport.IDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReport.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Report' is DBNull.", e);
                    }
                }
                set { this[this.tableReport.NameColumn] = value; }
            }

            public string Action
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReport.ActionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Action' in table 'Report' is DBNull.", e);
                    }
                }
                set { this[this.tableReport.ActionColumn] = value; }
            }

            public int ReportType
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReport.ReportTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReportType' in table 'Report' is DBNull.", e);
                    }
                }
                set { this[this.tableReport.ReportTypeColumn] = value; }
            }

            public string Signature
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReport.SignatureColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Signature' in table 'Report' is DBNull.", e);
                    }
                }
                set { this[this.tableReport.SignatureColumn] = value; }
            }

            public bool IsIDNull()
            {
                return this.IsNull(this.tableReport.IDColumn);
            }

            public void SetIDNull()
            {
                this[this.tableReport.IDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableReport.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableReport.NameColumn] = Convert.DBNull;
            }

            public bool IsActionNull()
            {
                return this.IsNull(this.tableReport.ActionColumn);
            }

            public void SetActionNull()
            {
                this[this.tableReport.ActionColumn] = Convert.DBNull;
            }

            public bool IsReportTypeNull()
            {
                return this.IsNull(this.tableReport.ReportTypeColumn);
            }

            public void SetReportTypeNull()
            {
                this[this.tableReport.ReportTypeColumn] = Convert.DBNull;
            }

            public bool IsSignatureNull()
            {
                return this.IsNull(this.tableReport.SignatureColumn);
            }

            public void SetSignatureNull()
            {
                this[this.tableReport.SignatureColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the Report2Process table.</summary>
        public partial class Report2ProcessRow : DataRow
        {
            private Report2ProcessDataTable tableReport2Process;

            internal Report2ProcessRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReport2Process = (Report2ProcessDataTable)this.Table;
            }

            public int ProcessID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReport2Process.ProcessIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ProcessID' in table 'Report2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableReport2Process.ProcessIDColumn] = value; }
            }

            public int ReportLinkID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReport2Process.ReportLinkIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReportLinkID' in table 'Report2Process' is DBNull.", e);
                    }
                }
                set { this[this.tableReport2Process.ReportLinkIDColumn] = value; }
            }

            public bool IsProcessIDNull()
            {
                return this.IsNull(this.tableReport2Process.ProcessIDColumn);
            }

            public void SetProcessIDNull()
            {
                this[this.tableReport2Process.ProcessIDColumn] = Convert.DBNull;
            }

            public bool IsReportLinkIDNull()
            {
                return this.IsNull(this.tableReport2Process.ReportLinkIDColumn);
            }

            public void SetReportLinkIDNull()
            {
                this[this.tableReport2Process.ReportLinkIDColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the PaymentMethod table.</summary>
        public partial class PaymentMethodRow : DataRow
        {
            private PaymentMethodDataTable tablePaymentMethod;

            internal PaymentMethodRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePaymentMethod = (PaymentMethodDataTable)this.Table;
            }

            public int PaymentMethodID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tablePaymentMethod.PaymentMethodIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PaymentMethodID' in table 'PaymentMethod' is DBNull.", e);
                    }
                }
                set { this[this.tablePaymentMethod.PaymentMethodIDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePaymentMethod.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'PaymentMethod' is DBNull.", e);
                    }
                }
                set { this[this.tablePaymentMethod.NameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePaymentMethod.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'PaymentMethod' is DBNull.", e);
                    }
                }
                set { this[this.tablePaymentMethod.DescriptionColumn] = value; }
            }

            public bool IsPaymentMethodIDNull()
            {
                return this.IsNull(this.tablePaymentMethod.PaymentMethodIDColumn);
            }

            public void SetPaymentMethodIDNull()
            {
                this[this.tablePaymentMethod.PaymentMethodIDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tablePaymentMethod.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tablePaymentMethod.NameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tablePaymentMethod.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tablePaymentMethod.DescriptionColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ReturnMethod table.</summary>
        public partial class ReturnMethodRow : DataRow
        {
            private ReturnMethodDataTable tableReturnMethod;

            internal ReturnMethodRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReturnMethod = (ReturnMethodDataTable)this.Table;
            }

            public int ReturnMethodID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReturnMethod.ReturnMethodIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReturnMethodID' in table 'ReturnMethod' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnMethod.ReturnMethodIDColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReturnMethod.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ReturnMethod' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnMethod.NameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReturnMethod.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'ReturnMethod' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnMethod.DescriptionColumn] = value; }
            }

            public bool IsReturnMethodIDNull()
            {
                return this.IsNull(this.tableReturnMethod.ReturnMethodIDColumn);
            }

            public void SetReturnMethodIDNull()
            {
                this[this.tableReturnMethod.ReturnMethodIDColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableReturnMethod.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableReturnMethod.NameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableReturnMethod.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableReturnMethod.DescriptionColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the InvReconciliationType table.</summary>
        public partial class InvReconciliationTypeRow : DataRow
        {
            private InvReconciliationTypeDataTable tableInvReconciliationType;

            internal InvReconciliationTypeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableInvReconciliationType = (InvReconciliationTypeDataTable)this.Table;
            }

            public int ReconciliationTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvReconciliationType.ReconciliationTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReconciliationTypeId' in table 'InvReconciliationType' is DBNull.", e);
                    }
                }
                set { this[this.tableInvReconciliationType.ReconciliationTypeIdColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableInvReconciliationType.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'InvReconciliationType' is DBNull.", e);
                    }
                }
                set { this[this.tableInvReconciliationType.NameColumn] = value; }
            }

            public int InventoryTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvReconciliationType.InventoryTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'InventoryTypeId' in table 'InvReconciliationType' is DBNull.", e);
                    }
                }
                set { this[this.tableInvReconciliationType.InventoryTypeIdColumn] = value; }
            }

            public int SystemCategoryId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableInvReconciliationType.SystemCategoryIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SystemCategoryId' in table 'InvReconciliationType' is DBNull.", e);
                    }
                }
                set { this[this.tableInvReconciliationType.SystemCategoryIdColumn] = value; }
            }

            public bool IsReconciliationTypeIdNull()
            {
                return this.IsNull(this.tableInvReconciliationType.ReconciliationTypeIdColumn);
            }

            public void SetReconciliationTypeIdNull()
            {
                this[this.tableInvReconciliationType.ReconciliationTypeIdColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableInvReconciliationType.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableInvReconciliationType.NameColumn] = Convert.DBNull;
            }

            public bool IsInventoryTypeIdNull()
            {
                return this.IsNull(this.tableInvReconciliationType.InventoryTypeIdColumn);
            }

            public void SetInventoryTypeIdNull()
            {
                this[this.tableInvReconciliationType.InventoryTypeIdColumn] = Convert.DBNull;
            }

            public bool IsSystemCategoryIdNull()
            {
                return this.IsNull(this.tableInvReconciliationType.SystemCategoryIdColumn);
            }

            public void SetSystemCategoryIdNull()
            {
                this[this.tableInvReconciliationType.SystemCategoryIdColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the AdjustmentCode table.</summary>
        public partial class AdjustmentCodeRow : DataRow
        {
            private AdjustmentCodeDataTable tableAdjustmentCode;

            internal AdjustmentCodeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableAdjustmentCode = (AdjustmentCodeDataTable)this.Table;
            }

            public global::System.Guid AdjustmentCodeId
            {
                get
                {
                    try
                    {
                        return (global::System.Guid)this[this.tableAdjustmentCode.AdjustmentCodeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'AdjustmentCodeId' in table 'AdjustmentCode' is DBNull.", e);
                    }
                }
                set { this[this.tableAdjustmentCode.AdjustmentCodeIdColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableAdjustmentCode.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'AdjustmentCode' is DBNull.", e);
                    }
                }
                set { this[this.tableAdjustmentCode.NameColumn] = value; }
            }

            public int DocumentTypeId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableAdjustmentCode.DocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeId' in table 'AdjustmentCode' is DBNull.", e);
                    }
                }
                set { this[this.tableAdjustmentCode.DocumentTypeIdColumn] = value; }
            }

            public bool IsAdjustmentCodeIdNull()
            {
                return this.IsNull(this.tableAdjustmentCode.AdjustmentCodeIdColumn);
            }

            public void SetAdjustmentCodeIdNull()
            {
                this[this.tableAdjustmentCode.AdjustmentCodeIdColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableAdjustmentCode.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableAdjustmentCode.NameColumn] = Convert.DBNull;
            }

            public bool IsDocumentTypeIdNull()
            {
                return this.IsNull(this.tableAdjustmentCode.DocumentTypeIdColumn);
            }

            public void SetDocumentTypeIdNull()
            {
                this[this.tableAdjustmentCode.DocumentTypeIdColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the GradeCode table.</summary>
        public partial class GradeCodeRow : DataRow
        {
            private GradeCodeDataTable tableGradeCode;

            internal GradeCodeRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableGradeCode = (GradeCodeDataTable)this.Table;
            }

            public int Id
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableGradeCode.IdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'GradeCode' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCode.IdColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableGradeCode.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'GradeCode' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCode.NameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableGradeCode.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'GradeCode' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCode.DescriptionColumn] = value; }
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableGradeCode.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'GradeCode' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCode.IsActiveColumn] = value; }
            }

            public decimal DiscountPercentage
            {
                get
                {
                    try
                    {
                        return (decimal)this[this.tableGradeCode.DiscountPercentageColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DiscountPercentage' in table 'GradeCode' is DBNull.", e);
                    }
                }
                set { this[this.tableGradeCode.DiscountPercentageColumn] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull(this.tableGradeCode.IdColumn);
            }

            public void SetIdNull()
            {
                this[this.tableGradeCode.IdColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableGradeCode.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableGradeCode.NameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableGradeCode.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableGradeCode.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableGradeCode.IsActiveColumn);
            }

            public void SetIsActiveNull()
            {
                this[this.tableGradeCode.IsActiveColumn] = Convert.DBNull;
            }

            public bool IsDiscountPercentageNull()
            {
                return this.IsNull(this.tableGradeCode.DiscountPercentageColumn);
            }

            public void SetDiscountPercentageNull()
            {
                this[this.tableGradeCode.DiscountPercentageColumn] = Convert.DBNull;
            }
        }

        /// <summary>One row of the ReturnReason table.</summary>
        public partial class ReturnReasonRow : DataRow
        {
            private ReturnReasonDataTable tableReturnReason;

            internal ReturnReasonRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableReturnReason = (ReturnReasonDataTable)this.Table;
            }

            public int Id
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableReturnReason.IdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Id' in table 'ReturnReason' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnReason.IdColumn] = value; }
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReturnReason.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'ReturnReason' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnReason.NameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableReturnReason.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'ReturnReason' is DBNull.", e);
                    }
                }
                set { this[this.tableReturnReason.DescriptionColumn] = value; }
            }

            public bool IsIdNull()
            {
                return this.IsNull(this.tableReturnReason.IdColumn);
            }

            public void SetIdNull()
            {
                this[this.tableReturnReason.IdColumn] = Convert.DBNull;
            }

            public bool IsNameNull()
            {
                return this.IsNull(this.tableReturnReason.NameColumn);
            }

            public void SetNameNull()
            {
                this[this.tableReturnReason.NameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableReturnReason.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableReturnReason.DescriptionColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a WorkCenterRow.</summary>
        public class WorkCenterRowChangeEvent : EventArgs
        {
            private WorkCenterRow eventRow;
            private DataRowAction eventAction;

            public WorkCenterRowChangeEvent(WorkCenterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public WorkCenterRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ProcessGroupRow.</summary>
        public class ProcessGroupRowChangeEvent : EventArgs
        {
            private ProcessGroupRow eventRow;
            private DataRowAction eventAction;

            public ProcessGroupRowChangeEvent(ProcessGroupRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProcessGroupRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ProcessGroup2WorkCenterRow.</summary>
        public class ProcessGroup2WorkCenterRowChangeEvent : EventArgs
        {
            private ProcessGroup2WorkCenterRow eventRow;
            private DataRowAction eventAction;

            public ProcessGroup2WorkCenterRowChangeEvent(ProcessGroup2WorkCenterRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProcessGroup2WorkCenterRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ProcessRow.</summary>
        public class ProcessRowChangeEvent : EventArgs
        {
            private ProcessRow eventRow;
            private DataRowAction eventAction;

            public ProcessRowChangeEvent(ProcessRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ProcessRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a Process2ProcessGroupRow.</summary>
        public class Process2ProcessGroupRowChangeEvent : EventArgs
        {
            private Process2ProcessGroupRow eventRow;
            private DataRowAction eventAction;

            public Process2ProcessGroupRowChangeEvent(Process2ProcessGroupRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public Process2ProcessGroupRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a DocumentTypeRow.</summary>
        public class DocumentTypeRowChangeEvent : EventArgs
        {
            private DocumentTypeRow eventRow;
            private DataRowAction eventAction;

            public DocumentTypeRowChangeEvent(DocumentTypeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DocumentTypeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ReasonCodes2DocumentTypesRow.</summary>
        public class ReasonCodes2DocumentTypesRowChangeEvent : EventArgs
        {
            private ReasonCodes2DocumentTypesRow eventRow;
            private DataRowAction eventAction;

            public ReasonCodes2DocumentTypesRowChangeEvent(ReasonCodes2DocumentTypesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReasonCodes2DocumentTypesRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a HelpLinkRow.</summary>
        public class HelpLinkRowChangeEvent : EventArgs
        {
            private HelpLinkRow eventRow;
            private DataRowAction eventAction;

            public HelpLinkRowChangeEvent(HelpLinkRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HelpLinkRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a HelpLink2ProcessRow.</summary>
        public class HelpLink2ProcessRowChangeEvent : EventArgs
        {
            private HelpLink2ProcessRow eventRow;
            private DataRowAction eventAction;

            public HelpLink2ProcessRowChangeEvent(HelpLink2ProcessRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public HelpLink2ProcessRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a OperationRow.</summary>
        public class OperationRowChangeEvent : EventArgs
        {
            private OperationRow eventRow;
            private DataRowAction eventAction;

            public OperationRowChangeEvent(OperationRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public OperationRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a Operation2ProcessRow.</summary>
        public class Operation2ProcessRowChangeEvent : EventArgs
        {
            private Operation2ProcessRow eventRow;
            private DataRowAction eventAction;

            public Operation2ProcessRowChangeEvent(Operation2ProcessRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public Operation2ProcessRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ReportRow.</summary>
        public class ReportRowChangeEvent : EventArgs
        {
            private ReportRow eventRow;
            private DataRowAction eventAction;

            public ReportRowChangeEvent(ReportRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReportRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a Report2ProcessRow.</summary>
        public class Report2ProcessRowChangeEvent : EventArgs
        {
            private Report2ProcessRow eventRow;
            private DataRowAction eventAction;

            public Report2ProcessRowChangeEvent(Report2ProcessRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public Report2ProcessRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a PaymentMethodRow.</summary>
        public class PaymentMethodRowChangeEvent : EventArgs
        {
            private PaymentMethodRow eventRow;
            private DataRowAction eventAction;

            public PaymentMethodRowChangeEvent(PaymentMethodRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PaymentMethodRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ReturnMethodRow.</summary>
        public class ReturnMethodRowChangeEvent : EventArgs
        {
            private ReturnMethodRow eventRow;
            private DataRowAction eventAction;

            public ReturnMethodRowChangeEvent(ReturnMethodRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReturnMethodRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a InvReconciliationTypeRow.</summary>
        public class InvReconciliationTypeRowChangeEvent : EventArgs
        {
            private InvReconciliationTypeRow eventRow;
            private DataRowAction eventAction;

            public InvReconciliationTypeRowChangeEvent(InvReconciliationTypeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InvReconciliationTypeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a AdjustmentCodeRow.</summary>
        public class AdjustmentCodeRowChangeEvent : EventArgs
        {
            private AdjustmentCodeRow eventRow;
            private DataRowAction eventAction;

            public AdjustmentCodeRowChangeEvent(AdjustmentCodeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AdjustmentCodeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a GradeCodeRow.</summary>
        public class GradeCodeRowChangeEvent : EventArgs
        {
            private GradeCodeRow eventRow;
            private DataRowAction eventAction;

            public GradeCodeRowChangeEvent(GradeCodeRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public GradeCodeRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a ReturnReasonRow.</summary>
        public class ReturnReasonRowChangeEvent : EventArgs
        {
            private ReturnReasonRow eventRow;
            private DataRowAction eventAction;

            public ReturnReasonRowChangeEvent(ReturnReasonRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public ReturnReasonRow Row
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
