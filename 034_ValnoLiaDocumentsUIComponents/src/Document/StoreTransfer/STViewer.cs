using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.Processes;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.UI.Components.DocChooser;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.Document.StoreTransfer.Forms;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using Infragistics.Win.Misc;
using wscommon;
using BinManager = ValnoLia.Documents.Client.Management.BinManager;

namespace ValnoLia.Documents.UI.Components.Document.StoreTransfer
{
    /// <summary>
    /// Viewer of a store transfer: the document toolbar, the header (number, date, from and to
    /// stores, title, note) over the document's details, shown in STGrid (bound to the
    /// document's Details). The work center's container opens it for the transfer's request,
    /// approval, shipping and receiving. A new request is the logged-on store's (its sender) to the
    /// store chosen in StoreChooserForm; a later step takes its stores and lines from the parent
    /// documents chosen in DocChooserForm.
    /// </summary>
    public class STViewer : WirelessDocumentViewerBase
    {
        private System.ComponentModel.IContainer components = null;
        private MainToolbarControl mainToolbarControl;
        private SectionLabelControl sectionLabelControl;
        private DetailsGridControl detailsGridControl;
        private Panel panelHeader;
        private UltraLabel labelNumber;
        private DocNumberEditor editorControlDocNum;
        private UltraLabel labelDate;
        private DateTimeControl dateTimeControlDocDate;
        private UltraLabel labelSender;
        private DictionaryComboControlEx dictionaryComboControlSender;
        private UltraLabel labelReceiver;
        private DictionaryComboControlEx dictionaryComboControlReceiver;
        private UltraLabel labelTitle;
        private EditorControl editorControlTitle;
        private UltraLabel labelNote;
        private EditorControl editorControlNote;
        private List<string> toolbarKeys = new List<string>();

        public STViewer()
        {
            InitializeComponent();
        }

        /// <summary>The document being shown, or null when it is of another kind.</summary>
        public new STDocument Document
        {
            get
            {
                if (DesignMode) return null;
                return base.Document as STDocument;
            }
        }

        protected override void OnInitViewer()
        {
            if (DesignMode)
            {
                return;
            }

            if (Document == null)
            {
                throw new DocumentsUIException("There is no valid document passed to STViewer viewer class");
            }

            // A new document is the logged-on store's: the receiver of a receiving, else the sender (its
            // parents' stores replace them), as the viewer's read-only check reads them.
            if (Document.IsNew)
            {
                LocationItem store = DictionarySource.LookupDictionaryObject("Locations", WorkspaceCore.GetCurrentLoginedStoreID(), false) as LocationItem;
                if (DocumentType.VendorIsSender)
                    Document.ReceiverID = store.LastVersionID;
                else
                    Document.SenderID = store.LastVersionID;
                // A receiving's stock goes to the default bin of its type, as an order's receiving's (POViewer).
                var binsType = BinManager.DocumentTypeID;
                BinManager.DocumentTypeID = Document.DocumentTypeID;
                if (Document is STReceiving && BinManager.DefaultBin != null)
                    ((STReceiving)Document).BinId = BinManager.DefaultBin.BinID;
                BinManager.DocumentTypeID = binsType;
            }

            toolbarKeys.Add(PostKey);
            toolbarKeys.Add(SaveKey);
            toolbarKeys.Add(VoidKey);
            toolbarKeys.Add(PrintKey);
            toolbarKeys.Add(LinkedDocument);
            if (Document.DocumentTypeID == (int)DocumentTypes.STShipping)
                toolbarKeys.Add(ShipAll);

            // The stores are the logged-on one and the one chosen for the request; the later steps take their parents'.
            editorControlDocNum.Enabled = Document.IsNew;
            dictionaryComboControlSender.Enabled = dictionaryComboControlReceiver.Enabled = false;

            RefreshDocumentTitle();
            base.OnInitViewer();
            DocumentStatusID = DocumentStatusID;
        }

        public override void OnShownForm()
        {
            if (DesignMode || !Document.IsNew)
            {
                return;
            }

            bool chosen;
            if (DocumentType.IsFirstInProcess)
            {
                StoreChooserForm chooser = new StoreChooserForm();
                chosen = chooser.ShowDialog(this) == DialogResult.OK && chooser.SelectedLocation != null;
                if (chosen)
                    Document.ReceiverID = chooser.SelectedLocation.LastVersionID;
            }
            else
            {
                chosen = SelectParentDocuments();
            }

            if (!chosen)
            {
                ContainerControl.Visible = false;
                ContainerControl.CloseParentalForm(true);
                return;
            }
            detailsGridControl.GridControl.OnShownGrid();
        }

        /// <summary>
        /// The parents of an approval, shipping or receiving, chosen by their other store: the
        /// first one's header (its stores) is copied, each one's lines are added.
        /// </summary>
        private bool SelectParentDocuments()
        {
            DocChooserForm chooser = new DocChooserForm(-1, Document.DocumentTypeID, DocumentType.Parent.ID, true, false,
                DocumentType.IsParentMultiSelect.GetValueOrDefault(), -1);
            if (chooser.DoSemiModal(Form as FormBase) != DialogResult.OK)
                return false;

            STDocument doc = Document;
            bool first = true;
            Document.BeginBulkLoad();
            try
            {
                foreach (Guid id in chooser.GetSelectedDocumentIDs())
                {
                    STDocument parent = DocumentFactory.OpenDocument(id) as STDocument;
                    if (first)
                        DocumentFactory.CopyHeader(ref doc, parent);
                    first = false;
                    DocumentFactory.AddParentDocument(ref doc, parent);
                }
            }
            finally
            {
                Document.EndBulkLoad();
                detailsGridControl.UpdateData();
            }
            return !first;
        }

        private void RefreshDocumentTitle()
        {
            string title = Document.DocumentNumber.Length == 0
                ? String.Format(GetLocalizedString("DocumentWords"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID))
                : String.Format(GetLocalizedString("Document2Words"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID), Document.DocumentNumber);
            if (Document.IsNew)
                title = String.Concat(title, " ", GetLocalizedString("NewWord"));
            (ContainerControl as WirelessDocumentContainer).SetTitleParentalForm(title);
        }

        /// <summary>
        /// Grid data is flushed first so the base update sees the current detail values.
        /// </summary>
        protected override void UpdateViewerData()
        {
            detailsGridControl.UpdateData();
            base.UpdateViewerData();
        }

        public override List<string> GetToolbarButtons()
        {
            return toolbarKeys;
        }

        public override bool IsToolEnable(string Key)
        {
            switch (Key)
            {
                case PostKey:
                    return mainToolbarControl.Saveable;
                case SaveKey:
                    return mainToolbarControl.SaveableDraft;
                case VoidKey:
                    return mainToolbarControl.Voidable;
                case ShipAll:
                    return (detailsGridControl.GridControl as STGrid).IsAllowShipAll;
            }
            return (Key == PrintKey || Key == LinkedDocument) && IsAccessAllowed(Key) == Accessible.Enabled;
        }

        public override void OnClickCustomTool(string Key)
        {
            if (Key == ShipAll)
                (detailsGridControl.GridControl as STGrid).ShipAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.detailsGridControl = new DetailsGridControl();
            this.mainToolbarControl = new MainToolbarControl();
            this.sectionLabelControl = new SectionLabelControl();
            this.panelHeader = new Panel();
            this.labelNumber = new UltraLabel();
            this.editorControlDocNum = new DocNumberEditor();
            this.labelDate = new UltraLabel();
            this.dateTimeControlDocDate = new DateTimeControl();
            this.labelSender = new UltraLabel();
            this.dictionaryComboControlSender = new DictionaryComboControlEx();
            this.labelReceiver = new UltraLabel();
            this.dictionaryComboControlReceiver = new DictionaryComboControlEx();
            this.labelTitle = new UltraLabel();
            this.editorControlTitle = new EditorControl();
            this.labelNote = new UltraLabel();
            this.editorControlNote = new EditorControl();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.STGrid";
            this.detailsGridControl.Location = new System.Drawing.Point(0, 135);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(950, 405);
            this.detailsGridControl.TabIndex = 3;
            this.detailsGridControl.Value = null;
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.labelNumber);
            this.panelHeader.Controls.Add(this.editorControlDocNum);
            this.panelHeader.Controls.Add(this.labelDate);
            this.panelHeader.Controls.Add(this.dateTimeControlDocDate);
            this.panelHeader.Controls.Add(this.labelSender);
            this.panelHeader.Controls.Add(this.dictionaryComboControlSender);
            this.panelHeader.Controls.Add(this.labelReceiver);
            this.panelHeader.Controls.Add(this.dictionaryComboControlReceiver);
            this.panelHeader.Controls.Add(this.labelTitle);
            this.panelHeader.Controls.Add(this.editorControlTitle);
            this.panelHeader.Controls.Add(this.labelNote);
            this.panelHeader.Controls.Add(this.editorControlNote);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 60);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(950, 75);
            this.panelHeader.TabIndex = 2;
            // 
            // labelNumber
            // 
            this.labelNumber.Location = new System.Drawing.Point(7, 12);
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Size = new System.Drawing.Size(88, 14);
            this.labelNumber.Text = "&Number";
            // 
            // editorControlDocNum
            // 
            this.editorControlDocNum.BindingMember = "DocumentNumber";
            this.editorControlDocNum.Location = new System.Drawing.Point(101, 9);
            this.editorControlDocNum.Name = "editorControlDocNum";
            this.editorControlDocNum.Size = new System.Drawing.Size(105, 21);
            this.editorControlDocNum.TabIndex = 1;
            this.editorControlDocNum.Value = null;
            // 
            // labelDate
            // 
            this.labelDate.Location = new System.Drawing.Point(7, 42);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(88, 14);
            this.labelDate.Text = "&Date";
            // 
            // dateTimeControlDocDate
            // 
            this.dateTimeControlDocDate.BindingMember = "CreatingDate";
            this.dateTimeControlDocDate.Location = new System.Drawing.Point(101, 39);
            this.dateTimeControlDocDate.Name = "dateTimeControlDocDate";
            this.dateTimeControlDocDate.Size = new System.Drawing.Size(105, 21);
            this.dateTimeControlDocDate.TabIndex = 2;
            this.dateTimeControlDocDate.Value = null;
            // 
            // labelSender
            // 
            this.labelSender.Location = new System.Drawing.Point(222, 12);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(80, 14);
            this.labelSender.Text = "&From Store";
            // 
            // dictionaryComboControlSender
            // 
            this.dictionaryComboControlSender.BindingMember = "SenderID";
            this.dictionaryComboControlSender.DictionaryName = "Stores";
            this.dictionaryComboControlSender.DisplayMember = "Name";
            this.dictionaryComboControlSender.DropDownListWidth = 300;
            this.dictionaryComboControlSender.Location = new System.Drawing.Point(308, 9);
            this.dictionaryComboControlSender.Name = "dictionaryComboControlSender";
            this.dictionaryComboControlSender.SelectedIndex = -1;
            this.dictionaryComboControlSender.Size = new System.Drawing.Size(203, 21);
            this.dictionaryComboControlSender.TabIndex = 3;
            this.dictionaryComboControlSender.Value = null;
            this.dictionaryComboControlSender.ValueCodePropertyName = "SenderCode";
            this.dictionaryComboControlSender.ValueMember = "LastVersionID";
            this.dictionaryComboControlSender.ValuePropertyMemberName = "SenderName";
            // 
            // labelReceiver
            // 
            this.labelReceiver.Location = new System.Drawing.Point(222, 42);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(80, 14);
            this.labelReceiver.Text = "&To Store";
            // 
            // dictionaryComboControlReceiver
            // 
            this.dictionaryComboControlReceiver.BindingMember = "ReceiverID";
            this.dictionaryComboControlReceiver.DictionaryName = "Stores";
            this.dictionaryComboControlReceiver.DisplayMember = "Name";
            this.dictionaryComboControlReceiver.DropDownListWidth = 300;
            this.dictionaryComboControlReceiver.Location = new System.Drawing.Point(308, 39);
            this.dictionaryComboControlReceiver.Name = "dictionaryComboControlReceiver";
            this.dictionaryComboControlReceiver.SelectedIndex = -1;
            this.dictionaryComboControlReceiver.Size = new System.Drawing.Size(203, 21);
            this.dictionaryComboControlReceiver.TabIndex = 4;
            this.dictionaryComboControlReceiver.Value = null;
            this.dictionaryComboControlReceiver.ValueCodePropertyName = "ReceiverCode";
            this.dictionaryComboControlReceiver.ValueMember = "LastVersionID";
            this.dictionaryComboControlReceiver.ValuePropertyMemberName = "ReceiverName";
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(527, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(50, 14);
            this.labelTitle.Text = "T&itle";
            // 
            // editorControlTitle
            // 
            this.editorControlTitle.BindingMember = "Title";
            this.editorControlTitle.Location = new System.Drawing.Point(583, 9);
            this.editorControlTitle.Name = "editorControlTitle";
            this.editorControlTitle.RightAligned = false;
            this.editorControlTitle.Size = new System.Drawing.Size(250, 21);
            this.editorControlTitle.TabIndex = 5;
            this.editorControlTitle.Value = null;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(527, 42);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(50, 14);
            this.labelNote.Text = "N&ote";
            // 
            // editorControlNote
            // 
            this.editorControlNote.BindingMember = "Note";
            this.editorControlNote.Location = new System.Drawing.Point(583, 39);
            this.editorControlNote.Name = "editorControlNote";
            this.editorControlNote.RightAligned = false;
            this.editorControlNote.Size = new System.Drawing.Size(250, 21);
            this.editorControlNote.TabIndex = 6;
            this.editorControlNote.Value = null;
            // 
            // sectionLabelControl
            // 
            this.sectionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.sectionLabelControl.Location = new System.Drawing.Point(0, 30);
            this.sectionLabelControl.Name = "sectionLabelControl";
            this.sectionLabelControl.ShowBottomBorder = false;
            this.sectionLabelControl.Size = new System.Drawing.Size(950, 30);
            this.sectionLabelControl.TabIndex = 1;
            this.sectionLabelControl.TabStop = false;
            this.sectionLabelControl.Value = null;
            // 
            // mainToolbarControl
            // 
            this.mainToolbarControl.AllowChangeStatus = true;
            this.mainToolbarControl.BackTotalQuantity = 0;
            this.mainToolbarControl.Dirty = true;
            this.mainToolbarControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainToolbarControl.DocumentStatusID = 0;
            this.mainToolbarControl.Location = new System.Drawing.Point(0, 0);
            this.mainToolbarControl.Name = "mainToolbarControl";
            this.mainToolbarControl.Saveable = true;
            this.mainToolbarControl.SaveableDraft = true;
            this.mainToolbarControl.Size = new System.Drawing.Size(950, 30);
            this.mainToolbarControl.TabIndex = 0;
            this.mainToolbarControl.TabStop = false;
            this.mainToolbarControl.Value = null;
            this.mainToolbarControl.Voidable = true;
            // 
            // STViewer
            // 
            this.Controls.Add(this.detailsGridControl);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.sectionLabelControl);
            this.Controls.Add(this.mainToolbarControl);
            this.Name = "STViewer";
            this.Size = new System.Drawing.Size(950, 540);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
