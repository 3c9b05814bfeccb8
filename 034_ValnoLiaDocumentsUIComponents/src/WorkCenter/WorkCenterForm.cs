/*
 * Builds a navigation pane of process groups from the workspace's work-center definitions, and
 * each time a process item becomes active it fills the header, process diagram, toolbar, report
 * list and help panel for that process. Draft counts per document type are fetched on thread-pool
 * threads and cached in a nested dictionary keyed by process ID and then document type ID, which
 * the diagram builder reads when it creates its actions. Open forms add themselves to a static
 * list on Load and leave it on FormClosed, so a dictionary-update event can queue a counter reload
 * for every open form. Clicks on diagram buttons and draft links send a document type to a
 * dedicated screen, an external service, the PO app or the document editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using ValnoLia.Documents.Client.Common.Management;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI.Components.WorkCenter.Controls;
using Infragistics.Win.UltraWinExplorerBar;
using DocumentType = ValnoLia.Documents.Client.Management.DocumentType;

namespace ValnoLia.Documents.UI.Components.WorkCenter
{
    public partial class WorkCenterForm : FormBase
    {
        /// <summary>
        /// Shared by all instances. Load adds to it, FormClosed removes from it, and
        /// ReloadDraftCounters iterates it.
        /// </summary>
        static List<WorkCenterForm> Workcenters = new List<WorkCenterForm>();

        /// <summary>
        /// Stays -1 only until the constructor stores the requested process. SelectProcess(Process)
        /// keeps it current, and ReloadDraftCounters and the toolbar click handler read it.
        /// </summary>
        private int selectedProcessID = -1;
        
        /// <summary>
        /// Outer key is a process ID, inner key a document type ID, value a draft count.
        /// LoadDraftCounters writes it from pool threads and ProceedDiagram reads it, both under
        /// lock(counters).
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> counters = new Dictionary<int, Dictionary<int, int>>();
        /// <summary>
        /// Held for the whole of LoadDraftCounters, so this form's counter fetches run one at a
        /// time even when several are queued.
        /// </summary>
        private object lockDrafts = new object();

        public WorkCenterForm()
        {
            InitializeComponent();

            // The parameterless constructor exists only so the designer can build the form. At run
            // time it throws after building the controls.
            if (!DesignMode)
            {
                throw new Exception("Don't use default ctor, see WorkCenterForm(string, guid)");
            }
        }

        /// <summary>
        /// WorkCenterID must be a key of Workspace.WorkCenters. The process is not selected here;
        /// Load selects it, and falls back to the first item if no item has this ID.
        /// </summary>
        public WorkCenterForm(int WorkCenterID, int ProcessID)
        {
            InitializeComponent();
            InitWorkCenter(WorkCenterID);
            selectedProcessID = ProcessID;
            Width = 1150;
        }

        /// <summary>
        /// Adds one explorer group per ProcessGroup and one item per Process. The item key is the
        /// process ID as a string, which SelectProcess(int) parses back, and the Tag is the Process
        /// that ActiveItemChanged passes on. On an exception the pane stays as far as it was built.
        /// </summary>
        private void InitWorkCenter(int WorkCenterID)
        {
            try
            {
                Text = ValnoLia.Documents.UI.Workspace.WorkCenters[WorkCenterID].Title;
                foreach (ProcessGroup pgr in ValnoLia.Documents.UI.Workspace.WorkCenters[WorkCenterID].Groups)
                {
                    UltraExplorerBarGroup grp = explorerBar.Groups.Add(pgr.Title, pgr.Title);
                    foreach (Process pr in pgr.Processes)
                    {
                        UltraExplorerBarItem itm = grp.Items.Add(pr.ID.ToString(), pr.Name);
                        itm.Tag = pr;
                        itm.Key = pr.ID.ToString();

                        // Pictograms are looked up by process name with spaces removed, so a
                        // process named "Store Transfer" is looked up as "StoreTransfer". With no
                        // pictogram the item keeps the bar-wide appearance.
                        object pattern = Config.Pictograms.GetPictogram(pr.Name.Replace(" ",""));
                        if (pattern != null)
                        {
                            itm.Settings.AppearancesLarge.Appearance.Image = pattern;
                            itm.Settings.AppearancesSmall.Appearance.Image = pattern;
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        protected override void RelocateForm()
        {
            base.RelocateForm();
        }

        /// <summary>
        /// Gives the diagram focus, then selects the control before the explorer bar in tab order,
        /// without wrapping. The bar itself has TabStop off.
        /// </summary>
        private void SetWorkingFocus()
        {
            processDiagramControl.Focus();
            SelectNextControl(explorerBar, false, false, false, false);
        }

        /// <summary>
        /// Queues one pool work item per open form. Each one reloads that form's counters for the
        /// process the form has selected at the moment of queuing.
        /// </summary>
        public static void ReloadDraftCounters()
        {
            foreach (WorkCenterForm wcForm in Workcenters)
            {
                System.Threading.ThreadPool.QueueUserWorkItem(wcForm.LoadDraftCounters, wcForm.selectedProcessID);
            }
        }

        /// <summary>
        /// Searches every item linearly. A key that fails to parse is reported and the search goes
        /// on. Activating the match is what loads the process, through
        /// explorerBar_ActiveItemChanged. When nothing matches, the DocumentsUIException tells Load
        /// to fall back to the first item.
        /// </summary>
        private void SelectProcess(int ProcessID)
        {
            foreach (UltraExplorerBarGroup grp in explorerBar.Groups)
            {
                foreach (UltraExplorerBarItem it in grp.Items)
                {
                    try
                    {
                        if (int.Parse(it.Key) == ProcessID)
                        {
                            it.Checked = true;
                            it.Active = true;
                            return;
                        }
                    }
                    catch (Exception exc)
                    {
                        WorkspaceCore.HandleException(exc);
                    }

                }
            }

            throw new DocumentsUIException("Process with passed ID has not been found");
        }

        /// <summary>
        /// selectedProcessID is set first so counter reloads and toolbar handling target the new
        /// process. If one step throws, the steps after it are skipped and the error is reported,
        /// but layout still resumes. A null process, from an item whose Tag is not a Process, fails
        /// at the first line.
        /// </summary>
        private void SelectProcess(Process SelectedProcess)
        {
            SuspendLayout();
            try
            {
                selectedProcessID = SelectedProcess.ID;
                largeHeaderControl.Caption = SelectedProcess.Name;
                ProceedDiagram(SelectedProcess);
                ProceedToolbar(SelectedProcess);
                ProceedReports(SelectedProcess);
                ProceedHelp(SelectedProcess);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Rebuilds the toolbar from scratch with one button per operation, keyed by its ActionID.
        /// A failure while adding one operation skips only that operation.
        /// </summary>
        private void ProceedToolbar(Process SelectedProcess)
        {
            ToolbarsManager.BeginUpdate();
            ToolbarsManager.Tools.Clear();

            foreach (Operation op in SelectedProcess.Operations)
            {
                try
                {
                    string ActionID = op.ActionInfo.ActionID;

                    // This action is shown only while the QPAYINVENTORY external service is
                    // installed and activated.
                    if (ActionID == "ShowIncommInventory" && !WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("QPAYINVENTORY"))
                    {
                        continue;
                    }
                    // Add a Button tool
                    Infragistics.Win.UltraWinToolbars.ButtonTool newTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(ActionID);
                    newTool.SharedProps.Caption = op.Title;

                    // Image priority is a pictogram named after the ActionID, then a built-in
                    // 32-pixel image when NormalImg is empty, then NormalImg decoded from base64.
                    // Each pictogram resizes the manager-wide image sizes, so the last pictogram
                    // found sets the size used for all tools.
                    object pattern = Config.Pictograms.GetPictogram(ActionID);
                    if (pattern != null)
                    {
                        Bitmap bmp = (Bitmap)pattern;
                        ToolbarsManager.ImageSizeLarge = new Size(bmp.Width, bmp.Height);
                        ToolbarsManager.ImageSizeSmall = new Size(bmp.Width, bmp.Height);
                        newTool.SharedProps.AppearancesLarge.Appearance.Image = bmp;
                    }
                    else if (String.IsNullOrEmpty(op.NormalImg))
                    {
                        newTool.SharedProps.AppearancesLarge.Appearance.Image = ImageHelper.GetImage32(ActionID).ToBitmap();
                    }
                    else
                    {
                        using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(op.NormalImg)))
                        {
                            using (Image img = Image.FromStream(ms))
                            {
                                // Image.FromStream needs its stream for as long as the image
                                // lives, so a Bitmap copy is kept and the stream and source image
                                // are disposed.
                                newTool.SharedProps.AppearancesLarge.Appearance.Image = new Bitmap(img);
                            }
                        }
                    }

                    ToolbarsManager.Tools.Add(newTool);

                    // The URL in the Tag is what ToolbarsManager_ToolClick opens for keys starting
                    // with "ShowVendorURL".
                    ToolbarsManager.Toolbars["MainBar"].Tools.AddTool(ActionID).Tag = op.URL;
                }
                catch { }
            }
            ToolbarsManager.EndUpdate();
        }

        private void ProceedReports(Process SelectedProcess)
        {
            reportListControl.LoadReports(SelectedProcess.Reports);
        }

        private void ProceedHelp(Process SelectedProcess)
        {
            try
            {
                // On failure the panel is reset so help for the previously shown process does not
                // remain.
                helpPanelControl1.LoadHelp(SelectedProcess);
            }
            catch (Exception exc)
            {
                helpPanelControl1.Reset();
                WorkspaceCore.HandleException(exc);
            }
        }

        private void ProceedDiagram(Process SelectedProcess)
        {
            // Serializes diagram builds on this form. The draft counts come from the cache, and a
            // refresh is queued at the end.
            lock (this)
            {
                List<ClientAction> lActions = new List<ClientAction>();
                string LastDocType = string.Empty;

                foreach (KeyValuePair<int, DocumentType> kvp in SelectedProcess.SortedDocumentType)
                {
                    try
                    {
                        // For process 11, document type IDs 0 and 2 become 34 and 35. The
                        // DocumentType objects themselves are changed, so the action lookup, the
                        // cached counts and later click handling all see the new ID.
                        if (SelectedProcess.ID == 11 && kvp.Value.ID == 0)
                        {
                            kvp.Value.ID = 34;
                        }
                        if (SelectedProcess.ID == 11 && kvp.Value.ID == 2)
                        {
                            kvp.Value.ID = 35;
                        }

                        // A document type with no action attribute for this process gets no node
                        // and leaves the parent chain unchanged.
                        WorkCenterDictionary.DocumentTypeAttribute Action = ValnoLia.Documents.UI.Workspace.WorkCenters.GetActionAttribute(SelectedProcess.ID, kvp.Value.ID);

                        if (Action == null)
                        {
                            continue;
                        }

                        if (kvp.Value.IsUsed && kvp.Value.UseDocType)
                        {
                            Documents.Client.Management.DocumentType DocType = kvp.Value;
                            string ActionName = kvp.Value.ID.ToString();
                            string Image = Action.Image;
                            String ParentActionID;
                            // Parent chaining works like this. A used type takes its own Position
                            // as parent until some earlier type has set LastDocType. For example,
                            // unused A at position "a", then used B at "b", then used C at "c",
                            // gives B the parent "a" and C the parent "b".
                            if (LastDocType == String.Empty)
                            {
                                ParentActionID = Action.Position;
                            }
                            else
                            {
                                ParentActionID = LastDocType;
                                LastDocType = Action.Position;
                            }

                            int width = Action.Width;
                            int height = Action.Height;

                            string tooltip = (Action.Tooltip.Length > 0) ? Action.Tooltip : String.Empty;
                            string hasArrow = Action.HasArrow.ToString();
                            ClientAction CA = new ClientAction(ActionName, Image, ParentActionID, tooltip, hasArrow, DocType, Action.PrevDocID, width, height);

                            // The count stays 0 until LoadDraftCounters has cached counts for this
                            // process.
                            int draftCount = 0;
                            lock (counters)
                            {
                                if (counters.ContainsKey(SelectedProcess.ID))
                                {
                                    Dictionary<int, int> dicSelectedProcessID = counters[SelectedProcess.ID];
                                    if (dicSelectedProcessID.ContainsKey(kvp.Value.ID))
                                    {
                                        draftCount = dicSelectedProcessID[kvp.Value.ID];
                                    }
                                }
                            }
                            CA.DraftsCount = draftCount;
                            lActions.Add(CA);

                        }
                        else if (kvp.Key != 21)
                        {
                            LastDocType = Action.Position;
                        }

                    }
                    catch (Exception exc)
                    {
                        // A failing entry clears the diagram and is reported, and the loop goes on
                        // with the next entry.
                        processDiagramControl.Reset();
                        WorkspaceCore.HandleException(exc);
                    }

                }


                WorkCenterDictionary.ProcessAttribute Process = ValnoLia.Documents.UI.Workspace.WorkCenters.GetAttributeForProcessID(SelectedProcess.ID);
                // A custom diagram page is used only when the process has an attribute with a
                // non-empty CustomDiagramPage. Otherwise the default layout is used.
                if (Process == null || Process.CustomDiagramPage.Length == 0)
                {

                    processDiagramControl.LoadDiagram(SelectedProcess.ID, lActions);
                }
                else if (Process != null || Process.CustomDiagramPage.Length > 0)
                {
                    processDiagramControl.LoadDiagram(SelectedProcess.ID, lActions, Process.CustomDiagramPage);
                }


                int selectedProcess = SelectedProcess.ID;

                // Fetches fresh counts in the background. The diagram shown now carries the cached
                // or zero counts until that fetch calls Refresh.
                System.Threading.ThreadPool.QueueUserWorkItem(LoadDraftCounters, selectedProcess);
            }
        }

        /// <summary>
        /// StateInfo must be a boxed int process ID. The fetch uses the current user and store,
        /// replaces or adds the cache entry for the process, and then passes the counts to the
        /// diagram. It runs on a pool thread.
        /// </summary>
        private void LoadDraftCounters(object StateInfo)
        {
            lock (lockDrafts)
            {
                try
                {
                    int process = (int)StateInfo;
                    int userID = WorkspaceCore.GetCurrentLoginedUserID();
                    
                    int storeID = WorkspaceCore.GetCurrentLoginedStoreID();
                    Dictionary<int, int> dic = DraftCounterManager.GetDraftCount(process, storeID, userID);
                    lock (counters)
                    {
                        if (counters.ContainsKey(process))
                        {
                            counters[process] = dic;
                        }
                        else
                        {
                            counters.Add(process, dic);
                        }
                    }
                    processDiagramControl.Refresh(dic);
                }
                catch (Exception exc)
                {
                    WorkspaceCore.HandleException(exc);
                }
            }
        }

        private void WorkCenterForm_Load(object sender, EventArgs e)
        {
            if (DesignMode) 
                return;

            // The updater event is static, so it holds a reference to this form until FormClosed
            // removes the handler.
            ValnoLia.Documents.UI.Dictionaries.DictionariesUpdater.UpdateWorkCenterEvent += DictionariesUpdater_UpdateWorkCenterEvent;
            WorkCenterForm.Workcenters.Add(this);
            try
            {
                // Selects the process given to the constructor. If no item has that ID, the first
                // item of the first group is activated, when one exists. Focus is set in either
                // case.
                SelectProcess(selectedProcessID);
            }
            catch (DocumentsUIException)
            {
                if (explorerBar.Groups.Count > 0 && explorerBar.Groups[0].Items.Count > 0)
                {
                    explorerBar.Groups[0].Items[0].Active = true;
                    explorerBar.Groups[0].Items[0].Checked = true;
                }
            }
            finally
            {
                SetWorkingFocus();
            }
        }

        private void DictionariesUpdater_UpdateWorkCenterEvent(object sender, EventArgs e)
        {
            ReloadDraftCounters();
        }

        private void WorkCenterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Undoes both registrations made in Load, so later dictionary updates no longer
                // reload this form's counters.
                ValnoLia.Documents.UI.Dictionaries.DictionariesUpdater.UpdateWorkCenterEvent -= DictionariesUpdater_UpdateWorkCenterEvent;
                WorkCenterForm.Workcenters.Remove(this);
            }
            catch { }
        }

        private void explorerBar_ActiveItemChanged(object sender, ItemEventArgs e)
        {
            // The item's Tag is the Process set in InitWorkCenter.
            SelectProcess(e.Item.Tag as Process);
            SetWorkingFocus();
        }

        private void explorerBar_ItemCheckStateChanged(object sender, ItemEventArgs e)
        {
        }

        /// <summary>
        /// Every non-empty key is first fired as a workspace action. Two keys get extra handling
        /// after that.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            if (0 < key.Length)
            {
                ValnoLia.Documents.UI.Workspace.FireWirelessAction(key);
            }

            if (key == "ShowDocumentFinder")
            {
                // Processes pending messages before the MDI children are scanned. If several
                // DocFinderForms are open, the last one found gets the active process.
                Application.DoEvents();
                Components.DocFinder.DocFinderForm finder = null;
                foreach (Form frm in WirelessClient.ApplicationClient._MainForm.MdiChildren)
                {
                    if (frm is Components.DocFinder.DocFinderForm)
                        finder = frm as Components.DocFinder.DocFinderForm;
                }

                int ActiveProcessID = selectedProcessID;
                // The finder is given process 1 when process 11 is selected.
                if (selectedProcessID == 11)
                    ActiveProcessID = 1;

                if (finder != null)
                    finder.ActiveProcess = ActiveProcessID;
            }
            else if (key.StartsWith("ShowVendorURL"))
            {
                // The Tag set in ProceedToolbar holds the URL to start.
                System.Diagnostics.Process.Start((string)e.Tool.Tag);
            }
        }

        /// <summary>
        /// The sender is the ClientAction for the clicked node. Its "Idoo Place Order" type is
        /// forced to ID 34 before the permission check. Types with their own screens or with
        /// external services return early. The rest pass the PO check and then open a new document
        /// in the editor.
        /// </summary>
        private void processDiagramControl_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                Documents.Client.Management.DocumentType DocType = (sender as ClientAction).SystemDocumentType;

                if (DocType.ActionName == "Idoo Place Order" && DocType.ID != 34)
                    DocType.ID = 34;

                if (!Components.Document.DocumentFactory.CheckPermission(DocType.ID))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }
                else
                    if (DocType.ID == (int)EnumDocuments.ReturnToVendorX)
                {
                    TaskManager.Instance.CreateForm(typeof(Document.ReturnToVendor.RMAReconciliationScreen));
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.ComissionsPortal)
                {
                    string commissionsPortalURL = (string)Config.GetConfigurationParameter(DocumentsConfigParams.CommissionPortalUrl);
                    if (!String.IsNullOrEmpty(commissionsPortalURL))
                    {
                        System.Diagnostics.Process.Start(commissionsPortalURL);

                    }
                    else
                    {
                        MessageBox.Show("'CommissionPortal.URL' parameter is empty.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.ComissionsTemplate)
                {
                    ValnoLia.Client.CommissionReconciliationManager.ReconciliationManagerComponent.OpenTemplateEditor();
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.MerchantCompensation)
                {
                    new ValnoLia.Client.ComissionReconciliation.ComissionReconciliationComponent().ShowCommissionPaymentManager();
                    return;
                }

                // The five document types below open the same external service with this action
                // name and "chromium". None of them reaches the document editor.
                string action = "Order magic";

                if (DocType.ID == (int)EnumDocuments.Idoo_ReceivingPurchaseOrder)
                {
                    OpenExternal.OpenExternalService(action, DocType.ID, "chromium");
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.Inventory_ImportFile)
                    {
                        OpenExternal.OpenExternalService(action, DocType.ID, "chromium");
                        return;
                    }
                else if (DocType.ID == (int)EnumDocuments.Inventory_Update_Prices)
                {
                    OpenExternal.OpenExternalService(action, DocType.ID, "chromium");
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.Inventory_Update_SalesBy)
                {
                    OpenExternal.OpenExternalService(action, DocType.ID, "chromium");
                    return;
                }
                else if (DocType.ID == (int)EnumDocuments.Inventory_Update_Activation_Status)
                {
                    OpenExternal.OpenExternalService(action, DocType.ID, "chromium");
                    return;
                }

                if (SkipPO(DocType)) return;

                string Cap;

                // The document is created for the type as clicked. The poXpress remap below only
                // changes what the editor receives.
                WirelessDocument NewDoc = Components.Document.DocumentFactory.NewWirelessDocument(DocType, out Cap);

                if (DocType.ID == (int)Documents.Contract.DocumentType.V3.EnumDocTypeID.poXpress)
                {
                    // Must set the id and parent type of process to make sure to create the correct popup for the document type
                    DocType.ID = (int)Documents.Contract.DocumentType.V3.EnumDocTypeID.ReceivingPurchaseOrder;
                    DocType.IsExpress = true;
                    DocType.Parent.ID = 0;
                }
                // A "Receive Items" type always reaches the editor with parent ID 0.
                if (DocType.Name == "Receive Items" && DocType.Parent.ID != 0)
                    DocType.Parent.ID = 0;
                Components.Document.DocumentFactory.OpenDocumentEditor(NewDoc, DocType, Cap);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// The PO check runs before the permission check here. The chooser is told whether the type
        /// is 2, and OK opens the chosen draft in the editor.
        /// </summary>
        private void processDiagramControl_DraftsClick(object sender, EventArgs e)
        {
            try
            {
                int id = (sender as ClientAction).SystemDocumentType.ID;

                if (SkipPO((sender as ClientAction).SystemDocumentType)) return;

                if (!Components.Document.DocumentFactory.CheckPermission(id))
                {
                    MessageBoxEx.ShowAccessDeniedException();
                    return;
                }

                Components.DraftChooser.DraftChooserForm dcf = new Components.DraftChooser.DraftChooserForm(id, 2 == id);
                if (dcf.ShowDialog() == DialogResult.OK)
                {
                    Components.Document.DocumentFactory.OpenDocumentEditor(Components.Document.DocumentFactory.OpenDocument(dcf.SelectedDocumentID));
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Returns true, after firing "ShowPOApp", only for document type 0 or 2 while
        /// WEB_BACKOFFICE is installed and activated and its WEB_PO property parses as true. A
        /// missing or unparseable value gives false.
        /// </summary>
        static bool SkipPO(Documents.Client.Management.DocumentType docType)
        {
            bool poFlow;
            if ((docType.ID == 0 || 2 == docType.ID) && WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEB_BACKOFFICE") && bool.TryParse(WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("WEB_BACKOFFICE", "WEB_PO"), out poFlow) && poFlow)
            {
                ActionManager.Instance.FireAction("ShowPOApp");
                return true;
            }

            return false;
        }
    }
}
