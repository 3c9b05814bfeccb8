using System;
using System.Windows.Forms;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.DocChooser;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    /// <summary>
    /// Viewer of an inventory reconciliation: the document toolbar over the document's details, shown in
    /// InvReconGrid (bound to the document's Details). The work center's container opens it for
    /// InvReconciliation documents.
    /// </summary>
    public class InvReconViewer : WirelessDocumentViewerBase
    {
        private System.ComponentModel.IContainer components = null;
        private MainToolbarControl mainToolbarControl;
        private DetailsGridControl detailsGridControl;

        public InvReconViewer()
        {
            InitializeComponent();
        }

        /// <summary>The document being shown, or null when it is of another kind.</summary>
        public new InvReconciliation Document
        {
            get
            {
                if (DesignMode) return null;
                return base.Document as InvReconciliation;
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
                throw new DocumentsUIException("There is no valid document passed to InvReconViewer viewer class");
            }

            base.OnInitViewer();
            ((WirelessDocumentContainer)ContainerControl).SetTitleParentalForm(string.Format(GetLocalizedString("DocumentWords"), DictionarySource.LookupName("DocumentTypes", Document.DocumentTypeID)));
        }

        /// <summary>
        /// A new reconciliation reconciles a count: the store's counts are offered in the document
        /// chooser, and the chosen count's store, reconciliation type and lines (their system and
        /// counted quantities) are the reconciliation's.
        /// </summary>
        public override void OnShownForm()
        {
            if (DesignMode || Document == null || !Document.IsNew)
                return;
            int store = WorkspaceCore.GetCurrentLoginedStoreID();
            DocChooserForm chooser = new DocChooserForm(store, Document.DocumentTypeID, DocumentType.Parent.ID, false, false, false, store);
            if (chooser.DoSemiModal(Form as FormBase) != DialogResult.OK)
                return;
            InvCount count = DocumentFactory.OpenDocument(chooser.GetSelectedDocumentIDs()[0]) as InvCount;
            Document.ParentID = count.ID;
            Document.SenderID = count.SenderID;
            Document.SenderCode = count.SenderCode;
            Document.ReceiverID = count.ReceiverID;
            Document.ReceiverCode = count.ReceiverCode;
            Document.ReconciliationType = count.ReconciliationType;
            foreach (InvAdjustmentDetail line in count.Details)
            {
                InvAdjustmentDetail detail = ValnoLia.Documents.DocumentFactory.NewInventoryAdjustmentDetail(Document);
                // In the document's lines first: a line's setters find their document through them.
                Document.Details.Add(detail);
                detail.LastVersionID = line.LastVersionID;
                detail.ProductID = line.ProductID;
                detail.UPC = line.UPC;
                detail.ShortDescription = line.ShortDescription;
                detail.FullDescription = line.FullDescription;
                detail.InventoryType = line.InventoryType;
                detail.SystemCategory = line.SystemCategory;
                detail.Quantity = line.Quantity;
                detail.BackQuantity = line.BackQuantity;
            }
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
            this.SuspendLayout();
            // 
            // detailsGridControl
            // 
            this.detailsGridControl.BindingMember = "Details";
            this.detailsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsGridControl.GridClassName = "ValnoLia.Documents.UI.Components.Document.Control.Grid.InvReconGrid";
            this.detailsGridControl.Location = new System.Drawing.Point(0, 30);
            this.detailsGridControl.Name = "detailsGridControl";
            this.detailsGridControl.Size = new System.Drawing.Size(950, 510);
            this.detailsGridControl.TabIndex = 1;
            this.detailsGridControl.Value = null;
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
            // InvReconViewer
            // 
            this.Controls.Add(this.detailsGridControl);
            this.Controls.Add(this.mainToolbarControl);
            this.Name = "InvReconViewer";
            this.Size = new System.Drawing.Size(950, 540);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
