/*
 * Provides a base WinForms viewer for wireless inventory documents: it exposes the base document
 * as a WirelessDocument, derives read-only state from status, permissions and store ownership, and
 * runs the Post, Save, Void, linked-document and print actions. On Load it calls OnInitViewer,
 * which collects DetailsGridControl children, shows the toolbar buttons subclasses list, and
 * starts a thread-pool loop that marshals OnIdle onto the captured SynchronizationContext every
 * 100 ms to refresh button states. Subclasses supply button keys, IsToolEnable, OnClickCustomTool
 * and OnCheckControl, whose base versions return empty lists, a fixed string or throw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using wsclient = ValnoLia.Documents.Client;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using ValnoLia.Documents.UI.Components.LinkedDocuments;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Documents;
using ValnoLia.Documents.UI.Components.WorkCenter;
using System.IO;
using MelreVex.Wireless.Client;
using static WW.Common.Data.WirelessDataSet;
using ValnoLia.Documents.Client.Common.CreateDocument;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Client.Management;
using WirelessClient;
using ValnoLia.Documents.Processes;
using ValnoLia.Contract.RabbitMQ;
using DaldeNo.Api;
using ValnoLia.Documents.Processes.PurchaseOrder;
using MelreVex.Wireless.Exceptions;
using ValnoLia.Documents.Processes.InvAdjustment;
using ValnoLia.Documents.Processes.ReturnToVendor;
using ValnoLia.Documents.Processes.StoreTransfer;
using ValnoLia.Documents.UI.Components.Document.Forms;
using ValnoLia.Documents.Processes.Invoicing;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.Document
{
    /// <summary>
    /// This is a base implementation of <c>ViewerBase</c>
    /// </summary>
    public class WirelessDocumentViewerBase : ViewerBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Tool keys shared with subclasses; LinkedDocument, ModifyDocumentKey and ModifyDraftKey
        /// are also looked up in signatureKeys by IsAccessAllowed, so their text must match the
        /// keys subclasses put there.
        /// </summary>
        protected const string PrintBarcodes = "PrintBarcodes";
        protected const string LinkedDocument = "Linked Documents";
        protected const string ReceiveAll = "ReceiveAll";
        protected const string ShipAll = "ShipAll";
        /// <summary>
        /// Import and ImportShipment hold the same string, so both constants name the same tool.
        /// </summary>
        protected const string Import = "ImportShipment";
        protected const string PostKey = "Post";
        protected const string SaveKey = "Save";
        protected const string ModifyDocumentKey = "Modify Document";
        protected const string ModifyDraftKey = "Modify Draft";
        protected const string VoidKey = "Void";
        protected const string PrintKey = "Print";
        protected const string SelectParents = "SelectParentDocs";
        protected const string ImportShipment = "ImportShipment";
        protected const string RmaLabel = "PrintRMAShippLabel";
        protected delegate void SimplyEvent();
        /// <summary>
        /// Set by InitViewer; the DocumentType property fills it lazily for existing documents when
        /// it is still null.
        /// </summary>
        private DocumentType passedType;
        private bool isReadOnly = false;
        private bool isDraft = false;
        /// <summary>
        /// Holds edsIncomplete only until OnInitViewer copies the document's own status through the
        /// DocumentStatusID property.
        /// </summary>
        private int documentStatusID = (int)WirelessDocumentStatuses.edsIncomplete;
        /// <summary>
        /// Maps a tool key to the permission item name passed to ItemPermission; the base never
        /// adds entries, so IsAccessAllowed returns the enum default unless a subclass fills it.
        /// </summary>
        protected Dictionary<string, string> signatureKeys = new Dictionary<string, string>();
        /// <summary>
        /// Filled by MakeGridControlList, which only appends; OnIdle, the visibility helpers and
        /// the ReadOnly setter iterate it.
        /// </summary>
        private List<DetailsGridControl> grids = new List<DetailsGridControl>();
        /// <summary>
        /// Cache for the ToolbarControl getter; stays null until the first lookup finds a
        /// MainToolbarControl.
        /// </summary>
        private MainToolbarControl mainToolbarControl;
        /// <summary>
        /// One shared list returned by both default GetToolbarButtons overloads, so anything added
        /// to it by a caller shows up in every later call on this instance.
        /// </summary>
        private List<string> emptyList = new List<string>();
        /// <summary>
        /// Defaults to true; Post, and Save only when interactive, close the parent form while it
        /// is set.
        /// </summary>
        private bool closeFormOnPost = true;
        /// <summary>
        /// Captured at construction so the background idle loop can run OnIdle synchronously on the
        /// thread that built the control.
        /// </summary>
        System.Threading.SynchronizationContext uiContext;
        private System.ComponentModel.IContainer components;

        #region --- Constructor ---

        public WirelessDocumentViewerBase()
        {
            // Read before InitializeComponent so the context belongs to the constructing thread,
            // which IdleProcessorProc later Sends back to.
            uiContext = System.Threading.SynchronizationContext.Current;
            InitializeComponent();

            if (DesignMode)
                return;
        }

        #endregion --- Constructor ---

        /// <summary>
        /// Only stores the type; for a new document the DocumentType property returns this value
        /// without any lookup, so it stays null there unless this is called.
        /// </summary>
        public void InitViewer(DocumentType docType)
        {
            if (DesignMode)
                return;

            passedType = docType;
        }

        /// <summary>
        /// Narrows the base document to WirelessDocument; the getter returns null in design mode or
        /// when the base document is of another type, and most members below dereference it without
        /// a check.
        /// </summary>
        [Browsable(false)]
        public WirelessDocument Document
        {
            set
            {
                if (DesignMode)
                    return;
                
                base.Document = value;
            }
            get
            {
                if (DesignMode)
                    return null;
                
                return base.Document as WirelessDocument;
            }
        }
        #region --- Event Handler ---
        /// <summary>
        /// Runs once per Load, before the form events are hooked; it needs Document already
        /// assigned, because every step below reads it.
        /// </summary>
        protected virtual void OnInitViewer()
        {
            if (DesignMode)
                return;

            // isDraft is only ever set here, from the document's status at load time, and is never
            // cleared afterwards.
            if (1 == Document.DocumentStatusID)
                isDraft = true;

            // Going through the property rather than the field also recomputes ReadOnly, writes
            // the status back into the document and raises PropertyChanged.
            DocumentStatusID = Document.DocumentStatusID;
            // For status 5 no grids are collected and no buttons are made visible, so OnIdle and
            // the ReadOnly grid loop find an empty grid list.
            if (DocumentStatusID != 5)
            {
                MakeGridControlList(this);
                MakeToolsOnMainToolbarVisible();
                MakeToolsOnGridsVisible();
            }

            // Applied again after the grid list exists, because the ReadOnly call made by the
            // DocumentStatusID setter above ran while grids was still empty and so could not mark
            // them.
            ReadOnly = (WirelessDocumentStatuses.edsVoid == (WirelessDocumentStatuses)this.documentStatusID || WirelessDocumentStatuses.edsComplete == (WirelessDocumentStatuses)this.documentStatusID);
            // Save keeps a draft (a new one or one reopened), as the close question offers it.
            ToolbarControl.Saveable = !ReadOnly;
            // The draft save is offered only for editable documents that either loaded as status 1
            // or are new; other editable documents get only the regular Save.
            ToolbarControl.SaveableDraft = !ReadOnly && (isDraft || Document.IsNew);
            this.SetAlreRenInventoryAvailability(Document);
            // The idle loop starts last so the toolbar and grid list are ready before the first
            // OnIdle tick; it ends by itself once the control's handle is gone.
            ThreadPool.QueueUserWorkItem(IdleProcessorProc, null);
        }

        /// <summary>
        /// Visibility needs only an active service and a qualifying type, while Enabled also
        /// requires the current store to own the document, so the tool can appear but be greyed
        /// out.
        /// </summary>
        protected void SetAlreRenInventoryAvailability(WirelessDocument document)
        {
            this.ToolbarControl.ToolbarsManager.Tools["AlreRenInventory"].SharedProps.Visible = AlreRenInventoryBrowser.IsServiceActive() && IsAlreRenInventoryDocumentAllowed(document);
            this.ToolbarControl.ToolbarsManager.Tools["AlreRenInventory"].SharedProps.Enabled = this.IsAlreRenInventoryAllowed(document);
        }

        /// <summary>
        /// Exactly six document types qualify; any other type keeps the tool hidden and disabled.
        /// </summary>
        private static bool IsAlreRenInventoryDocumentAllowed(WirelessDocument document)
        {
            return document.DocumentTypeID == (int)Processes.DocumentTypes.dtPurchaseOrder ||
                   document.DocumentTypeID == (int)Processes.DocumentTypes.dtVendorRefund ||
                   document.DocumentTypeID == (int)Processes.DocumentTypes.dtTransferIn ||
                   document.DocumentTypeID == (int)Processes.DocumentTypes.dtTransferOut ||
                   document.DocumentTypeID == (int)Processes.DocumentTypes.dtRtvRma ||
                   document.DocumentTypeID == (int)Processes.DocumentTypes.dtVendorReplace;
        }

        /// <summary>
        /// Receiver-side types (purchase order, transfer in, vendor refund) must have ReceiverCode
        /// equal to the current store identity; sender-side types (transfer out, RTV RMA, vendor
        /// replace) must have SenderCode equal to it. Example: a transfer out whose SenderCode
        /// differs from the current store returns false.
        /// </summary>
        private bool IsAlreRenInventoryAllowed(WirelessDocument document)
        {
            if (!AlreRenInventoryBrowser.IsServiceActive())
            {
                return false;
            }

            if (!IsAlreRenInventoryDocumentAllowed(document))
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtPurchaseOrder &&
                document.ReceiverCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtTransferIn &&
                document.ReceiverCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtTransferOut &&
                document.SenderCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtRtvRma &&
                document.SenderCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtVendorRefund &&
                document.ReceiverCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            if (document.DocumentTypeID == (int)Processes.DocumentTypes.dtVendorReplace &&
                document.SenderCode != WirelessClient.ApplicationClient.GetCurrentStoreIdentity())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only to tell the caller to stop its own process. When the tool is not
        /// allowed it returns true at once, so callers carry on as if nothing were needed.
        /// </summary>
        protected bool ProcessAlreRenInventory(Processes.DocumentTypes documentType, List<string> serials, string message = null, int? storeId = null)
        {
            if (!this.IsAlreRenInventoryAllowed(Document))
            {
                return true;
            }

            // Without a prompt message the browser is mandatory: no serials stops the caller with
            // an error, otherwise the browser opens and the result is always true.
            if (message == null)
            {
                if (!serials.Any())
                {
                    MessageBox.Show("You cannot continue the process in the Incomm Inventory Management System, there are no device serial numbers in the current document.", WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // The paste branch-id field is shown only for transfer-out documents.
                var browser = new AlreRenInventoryBrowser
                {
                    Serials = serials,
                    StoreId = storeId,
                    IsPasteBrancheIdVisible = documentType == Processes.DocumentTypes.dtTransferOut
                };

                browser.ShowDialog();

                return true;
            }

            // With a message and no serials nothing is asked and the caller continues; with
            // serials, Cancel stops the caller, Yes opens the browser and No continues without it.
            if (serials.Any())
            {
                var dialogResult = MessageBox.Show(message, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Cancel)
                {
                    return false;
                }
                if (dialogResult == DialogResult.Yes)
                {
                    var browser = new AlreRenInventoryBrowser
                    {
                        Serials = serials,
                        StoreId = storeId,
                        IsPasteBrancheIdVisible = documentType == Processes.DocumentTypes.dtTransferOut
                    };

                    browser.ShowDialog();
                }
            }
            return true;
        }

        /// <summary>
        /// Keys missing from signatureKeys yield default(Accessible); the ReadOnly setter compares
        /// against that default, so an unmapped key never triggers its permission branch.
        /// </summary>
        internal wscommon.Accessible IsAccessAllowed(string Key)
        {
            if (signatureKeys.ContainsKey(Key))
                return WirelessClient.ApplicationClient.ItemPermission(signatureKeys[Key]);
            return default(wscommon.Accessible);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.SuspendLayout();
            // 
            // WirelessDocumentViewerBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "WirelessDocumentViewerBase";
            this.Load += new EventHandler(WirelessDocumentViewerBaseControl_Load);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        /// <summary>
        /// Walks every descendant depth-first, setting ReadOnly on each DocumentControlBase and
        /// still descending into its children, so nested document controls also receive the flag.
        /// </summary>
        protected virtual void RecursivelySetReadOnly(System.Windows.Forms.Control control, bool readOnly)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i] is DocumentControlBase)
                {
                    (control.Controls[i] as DocumentControlBase).ReadOnly = readOnly;
                }

                if (control.Controls[i].Controls.Count > 0)
                {
                    RecursivelySetReadOnly(control.Controls[i], readOnly);
                }
            }
        }

        /// <summary>
        /// Hook run by OnBeforeExit before Post and Save validate and save, so overrides can copy
        /// on-screen values into Document first.
        /// </summary>
        protected virtual void UpdateViewerData()
        {
        }

        /// <summary>
        /// The lock covers the search and the cache assignment; when no MainToolbarControl exists
        /// the field stays null and the tree is searched again on every access.
        /// </summary>
        protected virtual MainToolbarControl ToolbarControl
        {
            get
            {
                lock (this)
                {
                    if (mainToolbarControl == null)
                        mainToolbarControl = GetMainToolbarControls(this);

                    return mainToolbarControl;
                }
            }
        }

        /// <summary>
        /// Depth-first pre-order search returning the first MainToolbarControl found; the count
        /// test reads the parent's count, which is nonzero inside the loop, so every child is
        /// searched.
        /// </summary>
        internal MainToolbarControl GetMainToolbarControls(System.Windows.Forms.Control parent)
        {
            for (int i = 0; i < parent.Controls.Count; i++)
            {
                if (parent.Controls[i] is MainToolbarControl)
                    return parent.Controls[i] as MainToolbarControl;
                if (0 < parent.Controls.Count)
                {
                    MainToolbarControl _control = GetMainToolbarControls(parent.Controls[i]);
                    if (_control != null)
                        return _control;
                }
            }
            return null;
        }

        #region Toolbar maintenance
        /// <summary>
        /// Runs on the UI thread every 100 ms. Three passes set Enabled and Checked: global keys on
        /// every grid that has them and on the main toolbar, per-grid keys from
        /// GetToolbarButtons(grid.Name), and main-toolbar keys from
        /// GetToolbarButtons(ToolbarControl.Name). Each key sits in its own empty catch, so a
        /// missing tool or the base IsToolEnable throwing leaves that tool unchanged.
        /// </summary>
        protected virtual void OnIdle()
        {
            try
            {
                foreach (string buttonKey in GetToolbarButtons())
                {
                    try
                    {
                        foreach (DetailsGridControl detailsGridControl in this.grids)
                        {
                            if (detailsGridControl.ToolbarsManager.Tools.Contains(buttonKey))
                            {
                                detailsGridControl.ToolbarsManager.Tools[buttonKey].SharedProps.Enabled = IsToolEnable(buttonKey);
                                if (detailsGridControl.ToolbarsManager.Tools[buttonKey] is StateButtonTool)
                                    (detailsGridControl.ToolbarsManager.Tools[buttonKey] as StateButtonTool).Checked = IsToolChecked(buttonKey);
                            }
                        }
                    }
                    catch { }

                    try
                    {
                        // With no main toolbar this throws a NullReferenceException that the empty
                        // catch absorbs for each key.
                        ToolbarControl.ToolbarsManager.Tools[buttonKey].SharedProps.Enabled = IsToolEnable(buttonKey);
                        if (ToolbarControl.ToolbarsManager.Tools[buttonKey] is StateButtonTool)
                            (ToolbarControl.ToolbarsManager.Tools[buttonKey] as StateButtonTool).Checked = IsToolChecked(buttonKey);
                    }
                    catch { }
                }

                foreach (DetailsGridControl grid in grids)
                {
                    foreach (string buttonKey in GetToolbarButtons(grid.Name))
                    {
                        try
                        {
                            grid.ToolbarsManager.Tools[buttonKey].SharedProps.Enabled = IsToolEnable(buttonKey);
                            if (grid.ToolbarsManager.Tools[buttonKey] is StateButtonTool)
                                (grid.ToolbarsManager.Tools[buttonKey] as StateButtonTool).Checked = IsToolChecked(buttonKey);
                        }
                        catch { }
                    }
                }

                if (ToolbarControl != null)
                {
                    foreach (string buttonKey in GetToolbarButtons(ToolbarControl.Name))
                    {
                        try
                        {
                            ToolbarControl.ToolbarsManager.Tools[buttonKey].SharedProps.Enabled = IsToolEnable(buttonKey);
                            if (ToolbarControl.ToolbarsManager.Tools[buttonKey] is StateButtonTool)
                                (ToolbarControl.ToolbarsManager.Tools[buttonKey] as StateButtonTool).Checked = IsToolChecked(buttonKey);
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Send blocks until OnIdle completes on the UI thread, then
        /// the thread sleeps 100 ms; as a do-while, one tick always runs, and the loop stops once
        /// IsHandleCreated reads false.
        /// </summary>
        private void IdleProcessorProc(object StateInfo)
        {
            try
            {
                // Priority and background flags are best effort; a failure to set them is ignored
                // and the loop still runs.
                Thread.CurrentThread.Priority = ThreadPriority.Lowest;
                Thread.CurrentThread.IsBackground = true;
            }
            catch { }

            do
            {
                try
                {
                    // An exception from Send or OnIdle is swallowed so a single failing tick does
                    // not end the loop.
                    uiContext.Send(delegate (object state)
                    {
                        OnIdle();
                    }, null);
                }
                catch { }
                Thread.Sleep(100);
            }
            while (IsHandleCreated);
        }

        /// <summary>
        /// FindForm returns null while the control is not on a form, and the as-casts then skip the
        /// subscriptions; only FormBase hosts get the child and close handlers.
        /// </summary>
        private void WirelessDocumentViewerBaseControl_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            OnInitViewer();
            try
            {
                if (FindForm() as FormBase != null)
                {
                    (FindForm() as FormBase).OnChildShown += new EventHandler(Form_OnChildShown);
                    (FindForm() as FormBase).OnChildClosed += new EventHandler(Form_OnChildClosed);
                    (FindForm() as FormBase).FormClosed += new FormClosedEventHandler(FormClosed);
                }
            }
            catch { }
        }

        /// <summary>
        /// Disables the whole main toolbar while the host form shows a child form; OnChildClosed
        /// enables it again.
        /// </summary>
        void Form_OnChildShown(object sender, EventArgs e)
        {
            this.ToolbarControl.Enabled = false;
        }

        void Form_OnChildClosed(object sender, EventArgs e)
        {
            this.ToolbarControl.Enabled = true;
        }

        /// <summary>
        /// Unsubscribing with fresh delegate instances works because delegate equality compares
        /// target and method; the handlers are removed so the closed form no longer references this
        /// control.
        /// </summary>
        void FormClosed(object sender, EventArgs e)
        {
            try
            {
                if (FindForm() as FormBase != null)
                {
                    (FindForm() as FormBase).OnChildShown -= new EventHandler(Form_OnChildShown);
                    (FindForm() as FormBase).OnChildClosed -= new EventHandler(Form_OnChildClosed);
                    (FindForm() as FormBase).FormClosed -= new FormClosedEventHandler(FormClosed);
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the screen name from Document.ToString() cut at the first '/', e.g. "Transfer/12"
        /// gives "Transfer", and selects required rows for it. Only the first required row whose
        /// control is found is checked: an empty OnCheckControl result focuses that control and
        /// returns the row's Description, any other result returns empty without checking later
        /// rows.
        /// </summary>
        public virtual string CheckRequirements()
        {
            ControlRequirementsDataTable requirements = WirelessClient.ApplicationClient.dataset.ControlRequirements;
            string docTitle = this.Document.ToString();
            int part = docTitle.IndexOf("/");
            if (part > 0)
                docTitle = docTitle.Substring(0, part);

            foreach (ControlRequirementsRow req in requirements.Select(string.Format("ScreenName='{0}' AND IsRequired='true'", docTitle)) as ControlRequirementsRow[])
            {
                System.Windows.Forms.Control c = FindByName(req.ControlName, this.Controls);
                if (c != null)
                {
                    string str = OnCheckControl(c);
                    if (string.Empty == str)
                    {
                        c.Focus();
                        return req.Description;
                    }
                    else
                        return string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Depth-first search by Name that returns the first match; an empty collection returns
        /// null at once.
        /// </summary>
        private System.Windows.Forms.Control FindByName(string controlName, System.Windows.Forms.Control.ControlCollection controls)
        {
            if (controls.Count == 0)
                return null;

            foreach (System.Windows.Forms.Control c in controls)
            {
                if (controlName == c.Name)
                    return c;
                if (0 < c.Controls.Count)
                {
                    System.Windows.Forms.Control foundControl = FindByName(controlName, c.Controls);
                    if (foundControl != null)
                        return foundControl;
                }
            }
            return null;
        }

        /// <summary>
        /// Shows the requirements message first when CheckRequirements reports one, then reads a
        /// public or non-public instance property by reflection and returns its text trimmed. It
        /// returns empty when the property name is empty, the control is null or no such property
        /// exists.
        /// </summary>
        private string GetPropertyValue(string property, System.Windows.Forms.Control control)
        {
            string message = CheckRequirements();
            if (string.Empty != message)
                MessageBox.Show(string.Format(GetLocalizedString("IsRequiredWords"), message), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            
            if (string.Empty == property || control == null)
                return string.Empty;

            PropertyInfo pi = control.GetType().GetProperty(property,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

            if (pi != null)
                return pi.GetValue(control, null).ToString().Trim();
            return string.Empty;
        }

        /// <summary>
        /// The base returns a non-empty string, which CheckRequirements treats as filled, so no
        /// control is reported missing unless a subclass overrides this.
        /// </summary>
        protected virtual string OnCheckControl(System.Windows.Forms.Control control)
        {
            return "Must be overriding in child class!";
        }
        /// <summary>
        /// Matches the exact type only, so classes derived from DetailsGridControl are not
        /// collected; since entries are only appended, a second call adds each grid again.
        /// </summary>
        protected void MakeGridControlList(System.Windows.Forms.Control control)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i].GetType() == typeof(DetailsGridControl))
                    grids.Add((DetailsGridControl)control.Controls[i]);

                if (control.Controls.Count > 0)
                {
                    MakeGridControlList(control.Controls[i]);
                }
            }
        }

        /// <summary>
        /// For global keys one try wraps the loop over all grids, so the first grid lacking a key
        /// stops that key for the grids after it; per-grid keys are tried one at a time.
        /// </summary>
        protected void MakeToolsOnGridsVisible()
        {
            foreach (string buttonKey in GetToolbarButtons())
            {
                try
                {
                    foreach (DetailsGridControl detailsGridControl in this.grids)
                    {
                        detailsGridControl.ToolbarsManager.Tools[buttonKey].SharedProps.Visible = true;
                    }
                }
                catch { }
            }

            foreach (DetailsGridControl grid in grids)
            {
                foreach (string buttonKey in GetToolbarButtons(grid.Name))
                {
                    try
                    {
                        grid.ToolbarsManager.Tools[buttonKey].SharedProps.Visible = true;
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Tools.Exists guards each key; the second pass reads mainToolbarControl directly, which
        /// the ToolbarControl check just before it has filled.
        /// </summary>
        protected void MakeToolsOnMainToolbarVisible()
        {
            try
            {
                foreach (string buttonKey in GetToolbarButtons())
                {
                    try
                    {
                        if (ToolbarControl.ToolbarsManager.Tools.Exists(buttonKey))
                            ToolbarControl.ToolbarsManager.Tools[buttonKey].SharedProps.Visible = true;
                    }
                    catch { }
                }

                if (ToolbarControl != null)
                {
                    foreach (string buttonKey in GetToolbarButtons(this.mainToolbarControl.Name))
                    {
                        try
                        {
                            if (ToolbarControl.ToolbarsManager.Tools.Exists(buttonKey))
                                ToolbarControl.ToolbarsManager.Tools[buttonKey].SharedProps.Visible = true;
                        }
                        catch { }
                    }

                }
            }
            catch { }
        }
        #endregion

        #region ToolControl Related
        /// <summary>
        /// Returns the keys for the control with the given Name; OnIdle and the visibility helpers
        /// pass grid names and the main toolbar's name.
        /// </summary>
        public virtual List<string> GetToolbarButtons(string Sender)
        {
            return emptyList;
        }

        public virtual List<string> GetToolbarButtons()
        {
            return emptyList;
        }

        /// <summary>
        /// The base throws; inside OnIdle the exception is caught per key, so tools keep their
        /// current state until a subclass overrides this.
        /// </summary>
        public virtual bool IsToolEnable(string Key)
        {
            throw new DocumentsUIException("You need to override WirelessDocumentViewerBase.IsToolEnable()");
        }

        /// <summary>
        /// With the default false every StateButtonTool is unchecked on each idle tick.
        /// </summary>
        public virtual bool IsToolChecked(string Key)
        {
            return false;
        }

        public override void OnClickCustomTool(string Key)
        {
            throw new DocumentsUIException("You need to override WirelessDocumentViewerBase.OnToolClick()");
        }
        #endregion

        #region --- public methods ---

        /// <summary>
        /// The setter stores the status, recomputes ReadOnly (true for void or complete), copies
        /// the status into Document and raises PropertyChanged, in that order.
        /// </summary>
        public int DocumentStatusID
        {
            set
            {
                if (DesignMode)
                    return;

                this.documentStatusID = value;
                this.ReadOnly = (WirelessDocumentStatuses.edsVoid == (WirelessDocumentStatuses)this.documentStatusID || WirelessDocumentStatuses.edsComplete == (WirelessDocumentStatuses)this.documentStatusID);
                this.Document.DocumentStatusID = value;
                OnPropertyChanged("DocumentStatusID");
            }
            get
            {
                // A draft (1, edsIncomplete) stays a draft until Post makes it edsPosted.
                return this.documentStatusID;
            }
        }

        /// <summary>
        /// Reflects only the status seen by OnInitViewer at load; later status changes do not
        /// update it.
        /// </summary>
        public bool IsDraft { get { return isDraft; } }

        /// <summary>
        /// The value is honoured only when the two modify permissions are not both non-default.
        /// Otherwise an existing document is forced read-only, with its grids, whatever value was
        /// passed, and a new document keeps its previous flag. The store checks below can only add
        /// read-only, never clear it.
        /// </summary>
        public virtual bool ReadOnly
        {
            set
            {
                if (DesignMode)
                    return;

                //Modify permission, modify preferences & Modify boxes
                if (IsAccessAllowed(ModifyDocumentKey) != default(wscommon.Accessible) && IsAccessAllowed(ModifyDraftKey) != default(wscommon.Accessible))
                {
                    // User without modify permission
                    if (!this.Document.IsNew)
                    {
                        // Editing and existing document
                        this.isReadOnly = true;

                        // Setting details grid as read only
                        foreach (DetailsGridControl grid in grids)
                        {
                            grid.ReadOnly = true;
                        }
                    }
                }
                else
                    // Setting form as read only knowing that a new document is always allowed.
                    this.isReadOnly = value;

                // A type missing from the DocumentTypes dictionary or not stock-applicable skips
                // the ownership checks.
                DocumentType type = DictionarySource.LookupDictionaryObject("DocumentTypes", this.Document.DocumentTypeID, false) as DocumentType;

                if (type != null && type.IsStockApplicable)
                {
                    // RTV RMA needs the current logged-in store as sender; vendor replace needs it
                    // as receiver.
                    if ((int)wscommon.InvDocType.RTVRMA == type.ID)
                    {
                        this.isReadOnly |= !(this.Document.SenderCode == WorkspaceCore.GetCurrentLoginedStoreID());
                    }
                    else if ((int)wscommon.InvDocType.VendorReplace == type.ID)
                    {
                        this.isReadOnly |= !(this.Document.ReceiverCode == WorkspaceCore.GetCurrentLoginedStoreID());
                    }
                    else if ((int)wscommon.InvDocType.InventoryIn == type.ID || (int)wscommon.InvDocType.InventoryOut == type.ID)
                    {
                        // Inventory in and out are restricted only when the adjustment has no
                        // parent document; the cast assumes these type IDs always come with an
                        // InvAdjustmentDocument.
                        if ((this.Document as InvAdjustmentDocument).ParentID == Guid.Empty)
                        {
                            int id = type.VendorIsSender ? this.Document.ReceiverCode : this.Document.SenderCode;
                            this.isReadOnly |= !(id == WorkspaceCore.GetCurrentLoginedStoreID());
                        }
                    }
                    else
                    {
                        // Example: with VendorIsSender true the receiver code is compared, so a
                        // document received by store 4 becomes read-only in any other logged-in
                        // store.
                        int id = type.VendorIsSender ? this.Document.ReceiverCode : this.Document.SenderCode;
                        this.isReadOnly |= !(id == WorkspaceCore.GetCurrentLoginedStoreID());
                    }
                }

                // Pushes the final flag to every nested DocumentControlBase.
                RecursivelySetReadOnly(this, isReadOnly);
            }

            get
            {
                return isReadOnly;
            }
        }

        /// <summary>
        /// OnBeforeExit runs before validation; a failed ValidateChildren returns without a
        /// message, but the finally block still calls OnExit(true).
        /// </summary>
        public virtual void Post(bool IsInteractive, bool showOnlyAlrerenInventoryBrowser = false, bool isShipAndReceive = false)
        {
            try
            {
                OnBeforeExit();

                if (!this.ValidateChildren())
                    return;

                bool allowToPost = false;

                // Only these document types get requirement and quantity checks; every other type
                // goes straight to saving.
                if (this.Document is CommodityWirelessDocument || this.Document is ReturnDocument || this.Document is InvAdjustmentAdd || this.Document is InvAdjustmentSub || this.Document is STDocument)
                {
                    // Any non-empty requirement description is reported as a missing tracking
                    // number, whichever control was actually empty.
                    string tracking = CheckRequirements();

                    if (string.Empty != tracking)
                    {
                        string docTitle = this.Document.ToString();
                        int part = docTitle.IndexOf("/");
                        if (part > 0)
                            docTitle = docTitle.Substring(0, part);

                        MessageBox.Show(string.Format("'Tracking #' is required in {0}", docTitle), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // The DocumentNotValidException is caught further down and rethrown only
                        // for interactive posts.
                        throw new DocumentNotValidException();
                    }

                    if (this.Document is CommodityWirelessDocument)
                    {
                        foreach (CommodityWirelessDetail commodityWirelessDetail in (this.Document as CommodityWirelessDocument).Details)
                        {
                            if (commodityWirelessDetail.Quantity > 0)
                            {
                                allowToPost = true;
                                break;
                            }
                        }
                    }
                    else if (this.Document is ReturnDocument)
                    {
                        foreach (ReturnWirelessDetail ReturnWirelessDetail in (this.Document as ReturnDocument).Details)
                        {
                            if (ReturnWirelessDetail.Quantity > 0)
                            {
                                allowToPost = true;
                                break;
                            }
                        }
                    }
                    else if (this.Document is InvAdjustmentAdd || this.Document is InvAdjustmentSub)
                    {
                        foreach (InvAdjustmentDetail InvAdjustmentDetail in (this.Document as InvAdjustmentDocument).Details)
                        {
                            if (InvAdjustmentDetail.Quantity > 0)
                            {
                                allowToPost = true;
                                break;
                            }
                        }
                    }
                    else if (this.Document is STDocument)
                    {
                        foreach (STDetail STDetail in (this.Document as STDocument).Details)
                        {
                            if (STDetail.Quantity > 0)
                            {
                                allowToPost = true;
                                break;
                            }
                        }
                    }
                    else if (this.Document is InvoicingDocument)
                    {
                        foreach (InvoicingDetail InvoicingDetail in (this.Document as InvoicingDocument).Details)
                        {
                            if (InvoicingDetail.Quantity > 0)
                            {
                                allowToPost = true;
                                break;
                            }
                        }
                    }

                    // Posting needs at least one detail line with a positive quantity.
                    if (!allowToPost)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.m839_AtLeMustBeOneItemInTheIve), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        throw new DocumentNotValidException();
                    }
                }
                else
                    allowToPost = true;



                if (allowToPost)
                {
                    // Only an incomplete document moves to posted; documents in other statuses are
                    // saved with their status unchanged.
                    if (this.Document.DocumentStatusID == (int)WirelessDocumentStatuses.edsIncomplete)
                        this.Document.DocumentStatusID = (int)WirelessDocumentStatuses.edsPosted;

                    DocumentFactory.SaveWirelessDocument(this.Document);

                    if (IsInteractive)
                        MessageBox.Show(ResManager.GetString(ResourceMessage.m759_TheDocumentHasBeenPosted), WorkspaceCore.MessageBoxCaption);

                    // The dialog result is set before the notification and the close, so the
                    // caller sees OK even if publishing fails.
                    FindForm().DialogResult = DialogResult.OK;

                    WirelessClient.ApplicationClient myWirelessApplication = WirelessClient.ApplicationClient.Instance;
                    // A notification failure does not fail the post: a line with the document and
                    // session context goes to the event log, and the exception itself is not
                    // recorded.
                    try
                    {
                        if (myWirelessApplication.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE"))
                        {
                            this.SendNotificationRebitMQbyDocTypeID(myWirelessApplication);
                        }
                    }
                    catch
                    {
                        string message = (string.Format("DocunentType = {0}, StoreId = {1}, StoreName = {2}, Register = {3}, User = {4}, ",
                                        this.Document.DocumentTypeID, myWirelessApplication.MyPermissionManager.DEFAULT_STORE,
                                        myWirelessApplication.MyPermissionManager.DefaultStoreName, MelreVex.Wireless.Client.Config.CRRN, myWirelessApplication.UserName) +
                                        string.Format("DateTime = {0}, DocumentId = {1}, DocumentNumber = {2}",
                                        DateTime.Now, this.Document.ID, this.Document.DocumentNumber));

                        WirelessClient.ApplicationClient.WriteToEventLog(message);
                    }

                    if (this.CloseFormOnPost)
                    {
                        this.ContainerControl.CloseParentalForm(true);
                    }
                }
            }
            catch (SQLWirelessException DocNumEx)
            {
                // A message containing "-3001" is handled as a duplicate document number: on Yes a
                // new number is fetched into the document but not saved, so the user has to post
                // again; a non-interactive post ends silently.
                if (DocNumEx.Message.Contains("-3001"))
                {
                    DialogResult dr = MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.m761_DuplicateNumberDocumentMessage), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    int docNumber;
                    string lockedStores;
                    if (DialogResult.Yes == dr && GetDocumentNumberManager.GetNumber(this.Document.DocumentTypeID, out docNumber, out lockedStores))
                        this.Document.DocumentNumber = docNumber.ToString();

                    if (IsInteractive)
                        throw;
                }
                else
                {
                    // Other SQL errors are reported, then turned into a DocumentNotValidException
                    // thrown from this catch block, which the sibling catches do not handle, so it
                    // reaches the caller even when not interactive.
                    WorkspaceCore.HandleException(DocNumEx);
                    throw new DocumentNotValidException();
                }
            }
            catch (DocumentNotValidException ex)
            {
                if (IsInteractive)
                    throw;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                if (IsInteractive)
                    throw;
            }
            finally
            {
                // Runs on every exit path, including validation failures and exceptions, always
                // passing true.
                OnExit(true);
            }
        }

        /// <summary>
        /// Publishes a notification only for transfer-out documents; for any other type it just
        /// creates the client and the configuration and returns.
        /// </summary>
        private void SendNotificationRebitMQbyDocTypeID(ApplicationClient applicationClient)
        {
            int storeReceiverId;
            string storeReceiverName;

            var wirelessSvcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IRabbitMqService>();
            var rebbitMqConnectConfiguration = this.GetRebbitMqConnectConfiguration();

            if (this.Document.DocumentTypeID == (int)DocumentTypes.dtTransferOut)
            {
                storeReceiverId = 0;
                storeReceiverName = string.Empty;

                // The receiver is looked up in the location info by LastVersionId equal to the
                // document's ReceiverID: a match supplies the ID and display name, no match falls
                // back to the document's receiver fields, and no tables or an error leave 0 and an
                // empty name.
                var request = new wscommon.RequestMessage("sp_execute", "spLocation_GetInfo");
                request.addReturnTable("LocationInfo");

                try
                {
                    var response =
                        wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString(), null));

                    var resultsDataSet = new DataSet();
                    resultsDataSet.ReadXml(new StringReader(response.Data));
                    if (resultsDataSet.Tables.Count != 0)
                    {
                        var searchStoreInfoRowResult =
                            resultsDataSet.Tables[0].Select(string.Format("LastVersionId = {0}",
                                this.Document.ReceiverID));
                        if (searchStoreInfoRowResult != null && searchStoreInfoRowResult.Length > 0)
                        {
                            storeReceiverId = Convert.ToInt32(searchStoreInfoRowResult[0]["ID"]);
                            storeReceiverName = Convert.ToString(searchStoreInfoRowResult[0]["DisplayName"]);
                        }
                        else
                        {
                            storeReceiverId = this.Document.ReceiverID;
                            storeReceiverName = this.Document.ReceiverName;
                        }
                    }
                }
                catch (Exception e)
                {
                    ApplicationClient.WriteExceptionToLog(e);
                }

                wirelessSvcClient.ServiceOperation(o =>
                {
                    o.SendNotification(rebbitMqConnectConfiguration, new RabbitMqNotification
                    {
                        ExchangeSettingKey = "RabbitWirelessInventoryExchangeName",
                        RoutingKey = "STORETRANSFEROUTPOST." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                        MessageBody = new InventoryStoreTransferOutNotification
                        {
                            StoreSenderId = applicationClient.MyPermissionManager.DEFAULT_STORE,
                            StoreSenderName = applicationClient.MyPermissionManager.DefaultStoreName,
                            StoreReceiverId = storeReceiverId,
                            StoreReceiverName = storeReceiverName,
                            User = applicationClient.UserName,
                            Date = DateTimeOffset.Now,
                            DocumentId = this.Document.ID,
                            DocumentNumber = this.Document.DocumentNumber,
                            DocumentAmount = this.Document.TotalAmount,
                            TotalQuantity = this.Document.TotalQuantity
                        }
                    });
                });
            }
        }

        /// <summary>
        /// Holds the names of settings that supply host, user, password and virtual host, not the
        /// values themselves.
        /// </summary>
        private RebbitMqConnectConfiguration GetRebbitMqConnectConfiguration()
        {
            return new RebbitMqConnectConfiguration
            {
                HostSettingKey = "RabbitHost",
                UserSettingKey = "RabbitWirelessUser",
                PasswordSettingKey = "RabbitWirelessPassword",
                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
            };
        }
		
        /// <summary>
        /// Always stores the document as incomplete, even one that was posted, and closes the form
        /// only for interactive saves.
        /// </summary>
        public virtual void Save(bool IsInteractive)
        {
            try
            {
                OnBeforeExit();

                if (!this.ValidateChildren())
                    return;

                this.Document.DocumentStatusID = (int)WirelessDocumentStatuses.edsIncomplete;

                DocumentFactory.SaveWirelessDocument(this.Document);

                if (IsInteractive)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.m765_TheDocumentHasBeenSaved), WorkspaceCore.MessageBoxCaption);
                    if (this.CloseFormOnPost)
                    {
                        this.ContainerControl.CloseParentalForm(true);
                    }
                }

            }
            catch (SQLWirelessException DocNumEx)
            {
                // Same duplicate-number handling as Post, except the SQL exception is never
                // rethrown here; other SQL errors surface as a DocumentNotValidException to the
                // caller.
                if (DocNumEx.Message.Contains("-3001"))
                {
                    DialogResult dr = MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, ResManager.GetString(ResourceMessage.m761_DuplicateNumberDocumentMessage), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    int docNumber;
                    string lockedStores;
                    if (DialogResult.Yes == dr && GetDocumentNumberManager.GetNumber(this.Document.DocumentTypeID, out docNumber, out lockedStores))
                        this.Document.DocumentNumber = docNumber.ToString();
                }
                else
                {
                    WorkspaceCore.HandleException(DocNumEx);
                    throw new DocumentNotValidException();
                }
            }
            catch (DocumentNotValidException ex)
            {
                if (IsInteractive)
                    throw;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                if (IsInteractive)
                    throw;
            }
            finally
            {
                OnExit(true);
            }
        }

        /// <summary>
        /// Posted documents pass their own status to the confirmation form, all others pass
        /// incomplete; an InvCount also passes its LockID, every other document 0. Errors are
        /// reported and not rethrown.
        /// </summary>
        public virtual void Void()
        {
            try
            {
                int status = this.Document.IsPosted ? this.Document.DocumentStatusID : (int)WirelessDocumentStatuses.edsIncomplete;
                VoidConfirmationForm myform = new VoidConfirmationForm(status, null);

                if (DialogResult.OK == myform.ShowDialog())
                {
                    int LockID = 0;
                    InvCount invCount = this.Document as InvCount;
                    if (invCount != null)
                        LockID = invCount.LockID;
                    DocumentFactory.VoidDocument(this.Document.ID, LockID);
                    // The wording reads the document's status after VoidDocument: incomplete
                    // prints "deleted", any other status prints "voided".
                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.m792_TheDocumentHasBeen0), (WirelessDocumentStatuses.edsIncomplete == (WirelessDocumentStatuses)this.Document.DocumentStatusID) ? "deleted" : "voided"), WorkspaceCore.MessageBoxCaption);
                    this.ContainerControl.CloseParentalForm(true);
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                OnExit(true);
            }
        }

        /// <summary>
        /// Access No shows a rights message and View shows a view-mode message; any other value,
        /// including the default for an unmapped key, opens the linked documents.
        /// </summary>
        public virtual void ShowLinkedDocuments()
        {
            try
            {
                wscommon.Accessible AccessKey = IsAccessAllowed(LinkedDocument);
                if (wscommon.Accessible.No == AccessKey)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.m280_YouDoNotHaveRights), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (wscommon.Accessible.View == AccessKey)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.m779_ViewMode), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                LinkedDocumentsComponent.ShowLinkedDocuments(this.Document);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        public virtual void Print()
        {
            // Shows the report for the document's ID; a new document that was never saved is
            // passed as is.
            PO.DocumentReport.ShowReport(this.Document.ID);
        }

        public virtual void ExportToExcel()
        {
        }

        public virtual void OnExit(bool DocumentSaved)
        {
        }

        public virtual void OnBeforeExit()
        {
            UpdateViewerData();
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler to a local first so an unsubscribe between the null check and the
        /// call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public bool CloseFormOnPost
        {
            get { return this.closeFormOnPost; }
            set { this.closeFormOnPost = value; }
        }

        #endregion

        #endregion

        #region --- protected methods ---

        /// <summary>
        /// For an existing document with no type passed in, looks the type up once by
        /// DocumentTypeID and caches it; for a new document it returns whatever InitViewer stored,
        /// possibly null.
        /// </summary>
        protected DocumentType DocumentType
        {
            get
            {
                if (!IsNewDocument && passedType == null)
                    passedType = WorkCenterDictionary.GetDocumentTypeForDocTypeID(this.Document.DocumentTypeID);
                
                return passedType;
            }
        }

        protected bool IsNewDocument
        {
            get
            {
                return this.Document.IsNew;
            }
        }

        #endregion
    }
}
