/*
 * Builds a stock maintenance form that gathers stock lines for one store into a grid and posts
 * them as a single stock maintenance document, so the user can move lines to another bin, change
 * their grade or reason code, or lower their quantity. Rows get onto the grid in two ways: the
 * user types a product code, which the product lookup component resolves and then hands to the
 * serial scanner or to the inventory viewer opened by reflection, or the user runs a bulk lookup.
 * Each filled row keeps its StockMaintenanceDetail in its Tag. A linked product/SIM pair sits in
 * adjacent rows, with the second row's LinkedID holding the first row's ID. Deleting either side
 * runs through BeforeRowsDeleted, and the code detaches that handler around its own deletions so
 * the prompts are not repeated. Changing the store or the source bin can clear conflicting rows,
 * and Post rebuilds the details from the grid and creates the document, retrying with a fresh
 * number when the number is rejected.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.BinAndGradeCodes.Contract.SelectBins;
using ValnoLia.BinAndGradeCodes.Contract.SelectGradeCodes;
using ValnoLia.Client.Bins;
using ValnoLia.Client.GradeCodes;
using ValnoLia.Client.StockViewer;
using ValnoLia.Documents;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Client.Common.Stock;
using ValnoLia.Documents.Client.Common.CreateDocument;
using ValnoLia.Documents.Processes.StockMaintenance;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Client.ProductCatalog;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.ProductCatalogService.Contract;
using WirelessClient;
using ValnoLia.Client.BinRuleManager;
using WirelessClient.Manage.Inventory;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using OnGetSerialNumbersDelegate = ValnoLia.Documents.SerialInventoryScanner.OnGetSerialNumbersDelegate;
using ProductInventoryType = ValnoLia.Documents.UI.Dictionaries.DictionarySource.ProductInventoryType;

#endregion

namespace ValnoLia.Client.BinTransferTool
{
    /// <summary>
    /// Implements IWirelessForm so the host can close the form with or without the cancel prompt.
    /// It keeps one StockMaintenanceDocument for its whole lifetime and fills and posts that
    /// document.
    /// </summary>
    public class BinTransferToolForm : FormBase, IWirelessForm
    {
        /// <summary>
        /// Fixed GUID that stock rows may carry as a reason code. Wherever a row is filled, a
        /// reason equal to it is stored as Guid.Empty instead. Load also lists it as a None entry
        /// in the full reason-code list (value list 3).
        /// </summary>
        private Guid EmptyGuid = new Guid("{00000000-0000-0000-0000-000000000001}");
        /// <summary>
        /// Host client passed in by the public constructor; the constructor also makes it the
        /// form's MDI parent.
        /// </summary>
        private ApplicationClient applicationClient;
        /// <summary>
        /// Calls the unlink service when the user deletes one side of a linked pair but chooses to
        /// keep the other side.
        /// </summary>
        private StockUnlinkLotsManager stockUnlinkLotsManager;
        /// <summary>
        /// Product lookup component. BeforeCellDeactivate starts lookups on it, and it answers
        /// through LookupControl_OnProductSelected or plc_OnCloseProductManager.
        /// </summary>
        private ProductLookupComponent plc;
        /// <summary>
        /// The document being built. Details holds one StockMaintenanceDetail per filled grid row,
        /// and that same object is kept in the row's Tag.
        /// </summary>
        private StockMaintenanceDocument Document;
        /// <summary>
        /// Set by the BulkLookup tool so BulkLookup_OnStockViewerClosed knows there is no
        /// half-entered active row to delete; the callback clears it again.
        /// </summary>
        private bool BulkLookupMode;
        /// <summary>
        /// True from the moment a product lookup answers until AfterRowInsert resets it. While it
        /// is true, BeforeCellDeactivate neither blocks leaving the cell nor starts another lookup.
        /// </summary>
        private bool SerialInvoked;
        /// <summary>
        /// Mirrors the Transfer to bin check box; it is set in ceToBin_CheckedChanged.
        /// </summary>
        private bool BinChanged;
        /// <summary>
        /// Pipe-terminated list of every bin ID, built in Load. For example, bins 3, 7 and 9 give
        /// "3|7|9|". BinList sends it when the source bin is &lt;All&gt;.
        /// </summary>
        private string AllBins = "";
        private string _createdLabel;


        /// <summary>
        /// Bin filter in the pipe-terminated form the stock viewer query takes. It is every bin
        /// when the source bin is &lt;All&gt; (-1), otherwise the one bin; for example, BinID 4
        /// gives "4|".
        /// </summary>
        private string BinList
        {
            get
            {
                if (BinID == -1) // the selected bin is All
                    return AllBins;

                return BinID + "|";
            }
        }

        #region private components and variables

        private int _LocationID = -1;
        /// <summary>
        /// Last version ID of the selected store, or -1 until the first selection; the store
        /// combo's values are version IDs (see Load). GetStoreIDByVersionID turns it into a store
        /// ID for the stock queries.
        /// </summary>
        private int LocationID
        {
            get { return _LocationID; }
            set
            {
                // Moving away from an already chosen store while lines exist asks for
                // confirmation, since the grid lines belong to the old store. The first assignment
                // from -1, or selecting the same store again, skips the prompt.
                if (!_LocationID.Equals(-1) && !_LocationID.Equals(value)
                    && Document.Details.Count > 0)
                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.BalanceToolStoreInvalidChanged), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        // Cancelled: the combo is put back with its handler detached, because
                        // resetting Value would otherwise call this setter again.
                        uceStore.ValueChanged -= uceStore_ValueChanged;
                        uceStore.Value = _LocationID;
                        uceStore.ValueChanged += uceStore_ValueChanged;
                        return;
                    }
                    else
                    {
                        // Confirmed: the delete handlers are detached so clearing the rows raises
                        // no unlink prompts and does not touch Details row by row; Details is then
                        // cleared in one step.
                        dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                        {
                            _LocationID = value;
                            // Deleting row 0 over and over empties the grid, because each deletion
                            // shifts the remaining rows up.
                            while (dbgTransferGrid.Rows.Count > 0)
                                dbgTransferGrid.Rows[0].Delete(false);
                            Document.Details.Clear();

                        }
                        dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                    }
                else
                    _LocationID = value;
            }
        }

        private int _BinID = -1;
        /// <summary>
        /// Source bin chosen in the From bin combo, with -1 meaning &lt;All&gt;. When a specific
        /// new bin is chosen, rows already on the grid from other bins are removed after the user
        /// confirms.
        /// </summary>
        private int BinID
        {
            get { return _BinID; }
            set
            {
                // Switching to <All> (-1), or to the bin already selected, cannot conflict with
                // existing rows, so the value is taken without any check.
                if (!value.Equals(-1) && !_BinID.Equals(value))
                {
                    // Collects the indexes of rows from other bins as a comma-delimited string.
                    // For example, rows in bins 5, 7, 5 with new bin 7 give ",0,2,". The commas on
                    // both sides stop index 1 from matching inside ",11,".
                    string DeleteRows = ",";
                    foreach (UltraGridRow currRow in dbgTransferGrid.Rows)
                        if (!currRow.Cells["BinID"].Value.Equals(value)) // then this row needs to be deleted
                            DeleteRows = DeleteRows + currRow.Index + ",";

                    // Only the leading comma is present, so no row sits in another bin.
                    if (DeleteRows.Length.Equals(1)) // then no rows need to be deleted, there are no conflicting bins
                    {
                        _BinID = value;
                        return;
                    }

                    if (MessageBox.Show(ResManager.GetString(ResourceMessage.BalanceToolBinInvalidChanged), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OKCancel) != DialogResult.OK)
                    {
                        // Cancelled: the previous bin goes back into the combo without re-entering
                        // this setter through ValueChanged.
                        uceFromBin.ValueChanged -= uceFromBin_ValueChanged;
                        uceFromBin.Value = _BinID;
                        uceFromBin.ValueChanged += uceFromBin_ValueChanged;
                        return;
                    }
                    else
                    {
                        // Confirmed: the conflicting rows are removed with the delete handlers
                        // detached, and each row's detail is taken out of the document by hand.
                        dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                        {
                            _BinID = value;

                            // Walks backwards so that deleting row i does not shift the indexes
                            // still to be checked. With ",0,2," it removes row 2 first, then row
                            // 0.
                            for (int i = dbgTransferGrid.Rows.Count - 1; i > -1; i--)
                            {
                                if (DeleteRows.Contains("," + i.ToString() + ","))
                                {
                                    // A row's Tag is its detail, so the detail leaves the document
                                    // before the row is deleted.
                                    Document.Details.Remove((StockMaintenanceDetail)dbgTransferGrid.Rows[i].Tag);
                                    dbgTransferGrid.Rows[i].Delete(false);
                                }
                            }
                        }
                        dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                    }
                }
                else
                    _BinID = value;
            }
        }

        private UltraComboEditor uceStore;
        private UltraComboEditor uceFromBin;
        private UltraComboEditor uceToBin;
        private UltraLabel lblBin;
        private UltraLabel lblStore;
        private UltraLabel lblNotes;
        private UltraTextEditor uteNotes;
        /// <summary>
        /// Transfer to bin check box. When checked, every posted line moves to the bin selected in
        /// uceToBin. The constructor enables it only for users with full access to the permission
        /// item it checks.
        /// </summary>
        private UltraCheckEditor ceToBin;
        private UltraGrid dbgTransferGrid;
        /// <summary>
        /// Unbound data source behind the grid. Its columns, in order, are ProductID, UPC,
        /// Description, Qty, Serial, NewGC, NewRC, NewQty, BinID, GC, RC, ID, LinkedID, Filled,
        /// Serial2, Serial3, Serial4, ProductVersionID and SystemCategory. Every
        /// BinTransfer.Rows.Add array follows this order.
        /// </summary>
        private UltraDataSource BinTransfer;
        private UltraToolbarsManager ultraToolbarsManager1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel WirelessBaseForm_Fill_Panel;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _WirelessBaseForm_Toolbars_Dock_Area_Bottom;
        private Panel panel1;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager2;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
        private UltraGroupBox Header;
        private UltraLabel lblCreated;
        private UltraLabel lblHeader;
        private UltraLabel lblRecords;
        private UltraLabel lblDocNum;
        private UltraTextEditor uteDocNum;
        /// <summary>
        /// Retries putting the grid into edit mode on each tick until the grid accepts it; see
        /// FocusTimer_Tick.
        /// </summary>
        private Timer FocusTimer;
        private UltraTextEditor teTitle;
        private UltraLabel lblTitle;

        #endregion

        /// <summary>
        /// Parameterless constructor for the designer; it only builds the controls.
        /// </summary>
        private BinTransferToolForm()
        {
            this.InitializeComponent();

            if (this.DesignMode)
                return;
        }

        /// <summary>
        /// Builds the form for the host client. It creates a new stock maintenance document, asks
        /// for a document number, and wires the product lookup callbacks. The Load handler is
        /// attached here, so the combos and value lists are filled only when the form loads.
        /// </summary>
        public BinTransferToolForm(ApplicationClient applicationClient)
        {
            this.InitializeComponent();
            if (this.DesignMode)
                return;
            this.Load += new EventHandler(BinTransferTool_Load);

            this.applicationClient = applicationClient;
            // Check permissions for Bin and GradeChange
            ceToBin.Enabled = ApplicationClient.ItemPermission("M033A002S001F002") == wscommon.Accessible.FullAccess;

            // userLastVersionID stays -777 when the current user is not found in the SysUsers
            // dictionary. Any value that is not above zero makes the super user the document's
            // creator.
            SYS_usersItem user = null;
            int userLastVersionID = -777;
            user = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
            if (user != null)
                userLastVersionID = user.LastVersionID;

            this.Document = (StockMaintenanceDocument)DocumentFactory.NewStockMaintenance(userLastVersionID, DateTime.Now);
            int number = 0;
            string documentNumber = null;
            // If no number comes back, the document keeps whatever number the factory gave it.
            // Post can still ask for a new number if creation rejects this one.
            if (GetDocumentNumberManager.GetNumber(Document.DocumentTypeID, out number, out documentNumber))
                Document.DocumentNumber = number.ToString();

            if (userLastVersionID > 0)
                Document.CreatedUserName = user.username;
            else
                Document.CreatedUserName = wscommon.ApplicationConstants.SUPER_USER;

            // The document number is shown in the header's read-only field.
            this.uteDocNum.Text = Document.DocumentNumber;

            FormatForm();

            // The host client is also the MDI parent, and the lookup windows opened later are
            // given the same parent.
            this.MdiParent = (Form)applicationClient;

            // The lookup component is built around this form, and its two events drive the
            // row-filling path that starts in BeforeCellDeactivate.
            plc = new ProductLookupComponent(this);
            plc.OnProductSelected += new ProductLookupComponent.ProductSelected(LookupControl_OnProductSelected);
            plc.OnCloseProductManager += plc_OnCloseProductManager;

            stockUnlinkLotsManager = new StockUnlinkLotsManager();

            if (user != null)
            {
                // Header text: creation date and short time, then the localized "created by" text
                // and the creator's name.
                this.lblCreated.Text = Document.CreatedTS.ToString("d") + " " + Document.CreatedTS.ToString("t") +
                    this.GetLocalizedString("CreatedByString") + " " +
                     Document.CreatedUserName;
            }
            else
            {
                this.lblCreated.Text = Document.CreatedTS.ToString("d") + " " + Document.CreatedTS.ToString("t") +
                    this.GetLocalizedString("CreatedByString") + " " +
                     wscommon.ApplicationConstants.SUPER_USER;
            }
        }

        /// <summary>
        /// Applies styling the designer does not set: header label gradients, grid colours and
        /// borders, the draw filter for inventory-type icons, and the bulk lookup toolbar icon.
        /// </summary>
        private void FormatForm()
        {
            RecursivelyFormatForWinXP(this);

            Infragistics.Win.Appearance appearanceHeaderLabels = new Infragistics.Win.Appearance();
            appearanceHeaderLabels.BackColor = System.Drawing.SystemColors.Control;
            appearanceHeaderLabels.BackColor2 = Color.FromArgb(247, 246, 239);
            appearanceHeaderLabels.BackGradientStyle = GradientStyle.Vertical;
            appearanceHeaderLabels.TextHAlign = HAlign.Right;
            appearanceHeaderLabels.TextVAlign = VAlign.Middle;
            appearanceHeaderLabels.ForeColor = Color.FromArgb(65, 105, 225);
            this.lblCreated.Appearance = appearanceHeaderLabels;
            this.lblRecords.Appearance = appearanceHeaderLabels;

            Infragistics.Win.Appearance appearanceHeader = new Infragistics.Win.Appearance();
            appearanceHeader.BackColor = System.Drawing.SystemColors.Control;
            appearanceHeader.BackColor2 = Color.FromArgb(247, 246, 239);
            appearanceHeader.BackGradientStyle = GradientStyle.Vertical;
            appearanceHeader.TextHAlign = HAlign.Right;
            appearanceHeader.TextVAlign = VAlign.Middle;
            appearanceHeader.ForeColor = Color.Black;
            appearanceHeader.FontData.Bold = DefaultableBoolean.True;
            appearanceHeader.FontData.SizeInPoints = 12;
            this.lblHeader.Appearance = appearanceHeader;
            this.Header.Appearance = appearanceHeaderLabels;

            // Two pixels after each row keep unrelated rows apart. Linked pairs set the first
            // row's spacing to 0 so the two rows appear joined.
            this.dbgTransferGrid.DisplayLayout.Bands[0].Override.RowSpacingAfter = 2;

            dbgTransferGrid.DrawFilter = new ProductInventoryTypeIconDrawFilter();

            this.dbgTransferGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.SystemColors.Control;
            this.dbgTransferGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor =
                this.dbgTransferGrid.DisplayLayout.Override.RowAppearance.BackColor = FormBase.GridRowBackColor;

            this.dbgTransferGrid.DisplayLayout.Override.TemplateAddRowAppearance.BackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.dbgTransferGrid.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.FromArgb(128, 128, 128);
            this.dbgTransferGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.dbgTransferGrid.DisplayLayout.Appearance.BorderColor = System.Drawing.Color.FromArgb(96, 96, 96);

            dbgTransferGrid.DisplayLayout.Bands[0].Override.RowSelectorWidth = 30;

            ImageHelper.SetToolbarItemImage(ultraToolbarsManager2, "BulkLookup", "ShowProductInventoryViewer");
        }

        #region Update label displays

        /// <summary>
        /// Counts the rows that are not the add-row template and shows either the no-records text
        /// or the count followed by the localized records word, for example "3 " plus that word.
        /// </summary>
        private void UpdateProductsLabel()
        {
            int records = 0;
            foreach (UltraGridRow row in dbgTransferGrid.Rows)
                if (!row.IsTemplateAddRow && !row.IsUnmodifiedTemplateAddRow)
                    records++;

            //Update the label
            if (records == 0)
                lblRecords.Text = this.GetLocalizedString("NoRecordsString");

            else
                lblRecords.Text = records + " " + this.GetLocalizedString("MultipleRecordsString");
        }

        #endregion

        #region cleanup methods

        /// <summary>
        /// Removes at most one row whose Filled flag is not true (the first one found) and returns.
        /// It runs after rows are added, so a leftover half-entered row disappears. The delete
        /// handlers are detached so no prompt appears.
        /// </summary>
        private void ReFormatGrid()
        {
            foreach (UltraGridRow screenRow in dbgTransferGrid.Rows)
            {
                if (!screenRow.Cells["Filled"].Value.Equals(true)) //the row was not filled, delete it
                {
                    dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                    dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                    screenRow.Delete(false);
                    dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                    dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                    return;
                }
            }
        }

        #endregion

        #region helper methods

        /// <summary>
        /// Maps a store version ID (the value held by the store combo and LocationID) to the store
        /// ID that the stock queries and the scanner use. Returns -1 when no store in the store
        /// list has that version.
        /// </summary>
        private int GetStoreIDByVersionID(int VersionID)
        {
            foreach (LocationItem store in DictionarySource.GetStoreList())
                if (store.LastVersionID.Equals(VersionID))
                    return store.ID;

            return -1; //not found
        }

        #endregion

        #region Child event handlers

        /// <summary>
        /// Callback of the product lookup started in BeforeCellDeactivate. Depending on the
        /// product, it deletes the typed row, refuses an obsolete product, opens the inventory
        /// viewer for a lot product, opens the serial scanner when no serial was given, or fills
        /// the active row straight from stock when a serial was typed.
        /// </summary>
        private void LookupControl_OnProductSelected(ProductCatalogResponse.ProductRow Product, ProductCatalogResponse.ProductRow LinkedSIM)
        {
            // Marks the lookup as answered, so BeforeCellDeactivate lets the cell go instead of
            // starting another lookup.
            SerialInvoked = true;
            if (Product == null)
            {
                // Not found: the message quotes the typed code, then the row it was typed in is
                // dropped with the delete handlers detached.
                MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.TransferToolNotFoundProduct), dbgTransferGrid.ActiveRow.Cells["ProductID"].Value.ToString()), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);

                dbgTransferGrid.ActiveRow.Delete(false);
                dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                return;
            }
            else if (Product.InventoryTypeID == (int)ProductInventoryType.Obsolete)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.TransferToolObsoleteProduct), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (Product.InventoryTypeID == (int)ProductInventoryType.Lot) //Can have multiple records in Stock table
            {
                // The inventory viewer type is loaded by name from the ClientLibrary assembly, and
                // its events are hooked by reflection. The selected stock comes back through
                // BulkLookup_OnStockViewerClosed.
                Type magicType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");

                // An <All> source bin (-1) is passed to the viewer as -2.
                WirelessClient.WirelessBaseForm magicForm =
                    TaskManager.Instance.CreateForm(magicType,
                    new object[] { 11, this.GetStoreIDByVersionID((int)uceStore.SelectedItem.DataValue),
                            BinID == -1 ? -2 : BinID , Product, new List<WirelessClient.Manage.Inventory.SerialProduct>(),
                    WirelessClient.Manage.Inventory.SelectModeState.Bulk }) as WirelessClient.WirelessBaseForm;

                // Selections arrive in BulkLookup_OnStockViewerClosed; a cancel arrives in
                // ProductInventoryViewer_OnCancel, which removes the unfilled row.
                magicType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(magicForm, new OnSelectSerialItemDelegate(BulkLookup_OnStockViewerClosed));
                magicType.GetEvent("OnSelectSerialCancelEvent").AddEventHandler(magicForm, new OnSelectSerialCancelDelegate(ProductInventoryViewer_OnCancel));
                magicForm.MdiParent = this.MdiParent;

                // If the factory already made the form visible, it is hidden first, so Show below
                // always runs on a hidden form.
                if (magicForm.Visible)
                {
                    magicForm.Visible = false;
                }
                magicForm.Show();
            }
            else if (Product.Serial.Equals(System.DBNull.Value) || Product.Serial.Equals(string.Empty)) //then we need to select serial numbers from Serial Inventory Scanner
            {
                SerialScanner scanner = new SerialScanner();
                // No serial was typed, so the scanner is opened for this product. It receives the
                // store ID, the store version, the bin filter (with -1 as -2) and the serials of
                // this product already on the grid.
                scanner.OpenScanner(0, Product, GetStoreIDByVersionID(LocationID), LocationID, BinID == -1 ? -2 : BinID, this, CreateSerials(Convert.ToInt32(Product.Code)));
                scanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(Scanner_OnGetSerialNumbersEvent);
                scanner.OnCancelEvent += new OnCancelDelegate(Scanner_OnCancelEvent);
            }
            else //we need to get the bin of the lookedup serial number
            {
                // A specific serial was typed. The active row is the one the code was typed in,
                // and it is filled from the stock record.
                UltraGridRow tempRow = dbgTransferGrid.ActiveRow;
                // A serial that a document detail already holds is not added twice; the typed row
                // is dropped instead.
                if (SerialInDocument(Convert.ToInt32(Product.Code), Product.Serial))
                {
                    MessageBox.Show(this, string.Format(ResManager.GetString(ResourceMessage.TransferToolSerialAdded), Product.Code, Product.Serial), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                    dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);

                    tempRow.Delete(false);
                    dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                    dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                    UpdateProductsLabel();
                    return;
                }

                // Queries this product's stock for the store and bin filter, then takes the first
                // row whose Serial equals the typed one. Quotes are doubled because the value sits
                // inside a DataTable.Select filter; for example, AB'1 becomes 'AB''1'.
                DataRow data = StockViewerManager.StockViewerGetList(GetStoreIDByVersionID(LocationID) + "|", BinList, Convert.ToInt32(Product.Code), -1, -1, -1,
                                                                     Guid.Empty, -1, Product.InventoryTypeID, "ProductID,Serial,LinkedProduct_ID,LinkedSeria_l,BinID,GradeCodeID,ReasonCodeID," +
                                                                                         "UPC,Description,systemCategory,", true, false, true, true, 0, string.Empty, false).StockViewer.Select("Serial = '" +
                                                                                                                                                                                  Product.Serial.Replace("'", "''") + "'")[0];

                // New identity for the row; a linked partner row stores it in its LinkedID.
                Guid tempGuid = Guid.NewGuid();
                tempRow.Cells["ProductID"].Value = data["ProductID"].ToString();
                tempRow.Cells["ProductID"].Activation = Activation.NoEdit;
                tempRow.Cells["UPC"].Value = data["UPC"];
                tempRow.Cells["ID"].Value = tempGuid;
                tempRow.Cells["LinkedID"].Value = Guid.Empty;
                tempRow.Cells["Serial"].Value = data["Serial"];
                tempRow.Cells["Serial2"].Value = data["Serial2"];
                tempRow.Cells["Serial3"].Value = data["Serial3"];
                tempRow.Cells["Serial4"].Value = data["Serial4"];
                tempRow.Cells["BinID"].Value = (int)data["BinID"];
                tempRow.Cells["GC"].Value = (int)data["GradeCodeID"];
                tempRow.Cells["Qty"].Value = (int)data["Quantity"];
                tempRow.Cells["NewQty"].Value = (int)data["Quantity"];
                // A reason equal to EmptyGuid is stored as Guid.Empty.
                tempRow.Cells["RC"].Value = data["ReasonCodeID"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["ReasonCodeID"];
                tempRow.Cells["Description"].Value = data["Description"];
                // Filled = true marks the row as resolved. Deletion prompts, posting and detail
                // sync act only on filled rows.
                tempRow.Cells["Filled"].Value = true;
                tempRow.Cells["ProductVersionID"].Value = (int)data["ProductVersionID"];
                tempRow.Cells["SystemCategory"].Value = (int)data["SystemCategory"];

                // Once the row is filled, neither the product code nor the quantity can be edited,
                // so a serialized line always moves its whole quantity.
                tempRow.Cells["ProductID"].Style = ColumnStyle.Edit;
                tempRow.Cells["ProductID"].Activation = Activation.NoEdit;
                tempRow.Cells["NewQty"].Activation = Activation.NoEdit;
                tempRow.Update();
                // Moves to the row below, the add-row template. That row becomes the partner row
                // if the stock record has a linked product.
                dbgTransferGrid.PerformAction(UltraGridAction.BelowCell);

                // The stock record has a linked product, so the partner row right under the main
                // row is filled with quantity 1, and its LinkedID points at the main row's ID.
                if (!data["LinkedProduct_ID"].Equals(System.DBNull.Value) && !data["LinkedProduct_ID"].Equals(string.Empty))
                {
                    tempRow.RowSpacingAfter = 0;
                    UltraGridRow linkedTemp = dbgTransferGrid.ActiveRow;
                    linkedTemp.Cells["ProductID"].Value = data["LinkedProduct_ID"].ToString();
                    linkedTemp.Cells["ProductID"].Activation = Activation.NoEdit;
                    linkedTemp.Cells["UPC"].Value = data["LinkedUPC"];
                    linkedTemp.Cells["ID"].Value = Guid.NewGuid();
                    linkedTemp.Cells["LinkedID"].Value = tempGuid;
                    linkedTemp.Cells["Serial"].Value = data["LinkedSeria_l"];
                    linkedTemp.Cells["Serial2"].Value = string.Empty;
                    linkedTemp.Cells["Serial3"].Value = string.Empty;
                    linkedTemp.Cells["Serial4"].Value = string.Empty;
                    linkedTemp.Cells["BinID"].Value = (int)data["LinkedBinID"];
                    linkedTemp.Cells["GC"].Value = (int)data["LinkedGradeCodeID"];
                    linkedTemp.Cells["Qty"].Value = 1;
                    linkedTemp.Cells["NewQty"].Value = 1;
                    linkedTemp.Cells["RC"].Value = data["LinkedReasonCodeID"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["LinkedReasonCodeID"];
                    linkedTemp.Cells["Description"].Value = data["LinkedDescription"];
                    linkedTemp.Cells["Filled"].Value = true;
                    linkedTemp.Cells["ProductVersionID"].Value = (int)data["LinkedProductVersionID"];
                    linkedTemp.Cells["SystemCategory"].Value = (int)data["LinkedSystemCategory"];

                    linkedTemp.Cells["ProductID"].Style = ColumnStyle.Edit;
                    linkedTemp.Cells["ProductID"].Activation = Activation.NoEdit;
                    linkedTemp.Cells["NewQty"].Activation = Activation.NoEdit;
                    linkedTemp.Update();
                    MakeRowsLinked(tempRow, linkedTemp);
                }

                // Clears the first row that is still unfilled, if there is one.
                ReFormatGrid();
            }

            UpdateProductsLabel();
        }

        /// <summary>
        /// Called when the product manager window closes. It deletes the first row whose Filled
        /// flag is null or false, with the delete handlers detached.
        /// </summary>
        private void plc_OnCloseProductManager(object sender, EventArgs e)
        {
            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);

            foreach (UltraGridRow row in dbgTransferGrid.Rows)
            {
                if (row.Cells["Filled"].Value.Equals(System.DBNull.Value) || row.Cells["Filled"].Value.Equals(false))
                {
                    row.Delete(false);
                    break;
                }
            }

            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            UpdateProductsLabel();
        }

        /// <summary>
        /// Removes rows whose ProductID is null straight from the bound data source, using the grid
        /// row's index. The index moves on only when nothing was removed, since a removal shifts
        /// the next row into position i.
        /// </summary>
        private void RemoveTransferGridEmptyRows()
        {
            for (int i = 0; i < dbgTransferGrid.Rows.Count; )
            {
                if (Convert.IsDBNull(dbgTransferGrid.Rows[i].Cells["ProductID"].Value)) //then remove the padding row
                    BinTransfer.Rows.RemoveAt(i);
                else
                    i++;
            }
        }

        /// <summary>
        /// Receives the stock rows picked in the inventory viewer, whether it was opened by the
        /// BulkLookup tool or for a single lot product. It appends one grid row per pick, plus a
        /// partner row for each linked pick, and skips serials already on the grid; UpdateDetails
        /// then creates the details.
        /// </summary>
        private void BulkLookup_OnStockViewerClosed(DataRow[] dv)
        {
            // Brings this form back to the front after the viewer closes.
            this.Activate();

            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            // Bulk mode has no half-entered row. In single-product mode, the unfilled active row
            // that started the lookup is replaced by the picks.
            if (BulkLookupMode)
                BulkLookupMode = false;
            else
                if (dbgTransferGrid.ActiveRow != null && !dbgTransferGrid.ActiveRow.IsTemplateAddRow
                    && !dbgTransferGrid.ActiveRow.IsUnmodifiedTemplateAddRow && !dbgTransferGrid.ActiveRow.Cells["Filled"].Value.Equals(true))
                    dbgTransferGrid.ActiveRow.Delete(false);

            Guid tempID;
            // Index the first added row will get, used at the end to focus its quantity.
            int activeRow = dbgTransferGrid.Rows.Count;
            bool emptySerial = false;
            RemoveTransferGridEmptyRows();

            foreach (DataRow data in dv)
            {
                // Only the last pick's value survives the loop, and it decides whether the
                // quantity cell is focused at the end.
                emptySerial = data["Serial"].Equals(DBNull.Value) || data["Serial"].Equals(String.Empty);
                tempID = Guid.NewGuid();
                if (!emptySerial)
                {
                    string serial = (string)data["Serial"];
                    int productID = (int)data["ProductID"];
                    bool foundSerial = false;
                    // A serial already present for the same product is skipped, so repeated bulk
                    // lookups do not duplicate it.
                    foreach (UltraGridRow screenRow in dbgTransferGrid.Rows)
                    {
                        if (((string)screenRow.Cells["ProductID"].Value) == productID.ToString() && (string)screenRow.Cells["Serial"].Value == serial)
                        {
                            foundSerial = true;
                            break;
                        }
                    }
                    if (foundSerial)
                        continue;
                }


                // Values follow the data source's column order. NewGC and NewRC start null (no
                // change), NewQty starts at the full quantity, and LinkedID is Guid.Empty for a
                // main row.
                BinTransfer.Rows.Add(new object[]{data["ProductID"].ToString(), data["UPC"], data["Description"],   data["Quantity"],
                                                    data["Serial"], null, null, data["Quantity"], data["BinID"], data["GradeCodeID"], data["ReasonCodeID"].Equals(EmptyGuid) ?
                                                    Guid.Empty : (Guid)data["ReasonCodeID"], tempID, Guid.Empty, true, string.Empty, string.Empty, string.Empty,
                                                    data["ProductVersionID"], data["SystemCategory"]});

                dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;

                // Rows with a serial get a read-only quantity. Lot rows keep NewQty editable so
                // that only part of the quantity can be posted.
                if (!data["Serial"].Equals(DBNull.Value) && !data["Serial"].Equals(String.Empty))
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;

                // Partner row: appended straight after its main row, with quantity 1 and LinkedID
                // set to the main row's ID. BeforeRowsDeleted and UpdateDetails rely on this
                // adjacency when they look at Index - 1.
                if (!data["LinkedProduct_ID"].ToString().Equals(string.Empty) && !data["LinkedSeria_l"].ToString().Equals(string.Empty))
                {
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].RowSpacingAfter = 0;
                    BinTransfer.Rows.Add(new object[]{data["LinkedProduct_ID"], data["LinkedUPC"], data["LinkedDescription"],  1,  data["LinkedSeria_l"], null, null, 1, 
                                data["LinkedBinID"], data["LinkedGradeCodeID"], data["LinkedReasonCodeID"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["LinkedReasonCodeID"], Guid.NewGuid(), tempID, true,
                                string.Empty, string.Empty, string.Empty, data["LinkedProductVersionID"],
                                data["LinkedSystemCategory"]});

                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;
                    MakeRowsLinked(dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 2], dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1]);
                }
            }
            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);

            // Order matters: unfilled leftovers go first, then every row without a Tag gets its
            // detail, parents before partners.
            ReFormatGrid();
            UpdateDetails();
            if (emptySerial)
            {
                // Last pick was a lot, so its Change Qty cell is focused. For example, with 4 rows
                // before the call and 2 lot picks added, activeRow 4 is the first new row. If
                // picks were skipped and fewer rows exist, activeRow is clamped to the last row.
                if (activeRow >= dbgTransferGrid.Rows.Count)
                    activeRow = dbgTransferGrid.Rows.Count - 1;
                dbgTransferGrid.ActiveRow = dbgTransferGrid.Rows[activeRow];
                dbgTransferGrid.ActiveCell = dbgTransferGrid.ActiveRow.Cells["NewQty"];
                dbgTransferGrid.Focus();
                dbgTransferGrid.PerformAction(UltraGridAction.ExitEditMode);
                dbgTransferGrid.PerformAction(UltraGridAction.EnterEditMode);

                // Edit mode may not stick while focus is still settling after the viewer closes,
                // so the timer keeps retrying.
                FocusTimer.Enabled = true;
            }

            UpdateProductsLabel();
        }

        /// <summary>
        /// Handles a product chosen as a Ps_ProductsItem. It copies the item's ID, short
        /// description and inventory type into a product row, refuses obsolete products, sends lot
        /// products to the inventory viewer and sends every other type to the serial scanner.
        /// </summary>
        private void screen_OnSelectProductEvent(Ps_ProductsItem product)
        {
            ProductCatalogResponse.ProductRow newProduct = new ProductCatalogResponse().Product.NewProductRow();
            newProduct.Code = product.ID.ToString();
            newProduct.ShortName = product.ShortDescription;
            newProduct.InventoryTypeID = product.InventoryType;

            if (product.InventoryType == (int)ProductInventoryType.Obsolete)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.TransferToolObsoleteProduct), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                UpdateProductsLabel();
                return;
            }

            if (product.InventoryType == (int)ProductInventoryType.Lot)  //Can have multiple records in Stock table
            {
                // Same reflection path as in LookupControl_OnProductSelected. An <All> bin is
                // passed as -2, and the picks come back through BulkLookup_OnStockViewerClosed.
                Type magicType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");

                WirelessClient.WirelessBaseForm magicForm =
                    TaskManager.Instance.CreateForm(magicType,
                    new object[] { 11, GetStoreIDByVersionID((int)uceStore.SelectedItem.DataValue),
                            BinID == -1 ? -2 : BinID , newProduct, new List<WirelessClient.Manage.Inventory.SerialProduct>(),
                    WirelessClient.Manage.Inventory.SelectModeState.Bulk }) as WirelessClient.WirelessBaseForm;

                magicType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(magicForm, new OnSelectSerialItemDelegate(BulkLookup_OnStockViewerClosed));
                magicType.GetEvent("OnSelectSerialCancelEvent").AddEventHandler(magicForm, new OnSelectSerialCancelDelegate(ProductInventoryViewer_OnCancel));
                magicForm.MdiParent = this.MdiParent;
                magicForm.Show();
            }
            else
            {
                SerialScanner scanner = new SerialScanner();
                scanner.OpenScanner(0, newProduct, GetStoreIDByVersionID(LocationID), LocationID, BinID, this, CreateSerials(Convert.ToInt32(newProduct.Code)));
                scanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(Scanner_OnGetSerialNumbersEvent);
                scanner.OnCancelEvent += new OnCancelDelegate(Scanner_OnCancelEvent);
            }
        }

        /// <summary>
        /// Receives the serials chosen in the serial scanner and appends them as filled rows. When
        /// the category is 2 (the SIM case, per the comment below), the rows are read again from
        /// stock to get their linked products; otherwise they are built from the scanner table's
        /// own columns.
        /// </summary>
        private void Scanner_OnGetSerialNumbersEvent(WirelessDetail Detail, DataTable v_DataTable)
        {
            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            // Removes the unfilled row the code was typed in; the scanned rows take its place.
            if (dbgTransferGrid.ActiveRow != null && !dbgTransferGrid.ActiveRow.IsTemplateAddRow
                    && !dbgTransferGrid.ActiveRow.IsUnmodifiedTemplateAddRow && !dbgTransferGrid.ActiveRow.Cells["Filled"].Value.Equals(true))
                dbgTransferGrid.ActiveRow.Delete(false);

            // Only the first scanned row's category is checked, so the whole table is handled as
            // one category; the table needs at least one row.
            if (v_DataTable.Rows[0]["SystemCategory"].Equals(2)) // Then it is a SIM card inventory. Handle the process differently
            {
                // Builds one Select filter for all the serials. For example, serials A and B give
                // "Serial = 'A' OR Serial = 'B' OR ", and the Substring drops the trailing " OR ".
                string serialKey = "";
                foreach (DataRow data in v_DataTable.Rows)
                    serialKey = serialKey + "Serial = '" + data["Serial"].ToString().Replace("'", "''") + "' OR ";
                serialKey = serialKey.Substring(0, serialKey.Length - 4);
                // locationID holds the store ID only for the query; after that, the same variable
                // serves as the loop index.
                int locationID = GetStoreIDByVersionID(LocationID);
                Guid tempID;

                DataRow[] tempRow = StockViewerManager.StockViewerGetList(locationID + "|", BinList, (int)v_DataTable.Rows[0]["ProductID"], -1, -1, -1,
                                                                     Guid.Empty, -1, (int)ProductInventoryType.Serialized, "ProductID,Serial,LinkedProduct_ID,LinkedSeria_l,BinID,GradeCodeID,ReasonCodeID," +
                                                                                         "UPC,Description,systemCategory,", true, false, true, true, 0, string.Empty, false).StockViewer.Select(serialKey);

                for (locationID = 0; locationID < tempRow.Length; locationID++)
                {
                    DataRow data = tempRow[locationID];
                    tempID = Guid.NewGuid();

                    // Here the linked product goes in first and carries the new ID. The scanned
                    // row follows with that ID in LinkedID, so the row at Count - 2 is the partner
                    // of the row at Count - 1.
                    if (!data["LinkedProduct_ID"].ToString().Equals(string.Empty) && !data["LinkedSeria_l"].ToString().Equals(string.Empty))
                    {
                        BinTransfer.Rows.Add(new object[]{data["LinkedProduct_ID"], data["LinkedUPC"], data["LinkedDescription"],  1,  data["LinkedSeria_l"], null, null, 1, 
                                data["LinkedBinID"], data["LinkedGradeCodeID"], data["LinkedReasonCodeID"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["LinkedReasonCodeID"], tempID, Guid.Empty, true,
                                string.Empty, string.Empty, string.Empty, data["LinkedProductVersionID"],
                                data["LinkedSystemCategory"]});

                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;
                    }

                    // LinkedID points at the row added just above only when the stock row has a
                    // linked serial; otherwise it is Guid.Empty.
                    BinTransfer.Rows.Add(new object[]{data["ProductID"].ToString(), data["UPC"], data["Description"],   data["Quantity"],
                                                    data["Serial"], null, null, data["Quantity"], data["BinID"], data["GradeCodeID"], data["ReasonCodeID"].Equals(EmptyGuid) ?
                                                    Guid.Empty : (Guid)data["ReasonCodeID"], Guid.NewGuid(), data["LinkedSeria_l"].Equals(DBNull.Value) || data["LinkedSeria_l"].Equals(string.Empty) ? Guid.Empty : tempID, true, string.Empty, string.Empty, string.Empty,
                                                    data["ProductVersionID"], data["SystemCategory"]});

                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;

                    if (!data["Serial"].Equals(DBNull.Value) && !data["Serial"].Equals(String.Empty))
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;

                    if (!data["LinkedSeria_l"].Equals(DBNull.Value) && !data["LinkedSeria_l"].Equals(string.Empty))
                    {
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 2].RowSpacingAfter = 0;
                        MakeRowsLinked(dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 2], dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1]);
                    }
                }
            }
            else
            {     // This is Lot inventory. Handle it a little different
                // Other categories: the scanner table already carries bins, grades, reasons and
                // optional extra serial columns, so no stock query is made.
                Guid tempID;
                foreach (DataRow data in v_DataTable.Rows)
                {
                    tempID = Guid.NewGuid();
                    string Serial2 = string.Empty;
                    string Serial3 = string.Empty;
                    string Serial4 = string.Empty;
                    // Serial2 to Serial4 are copied only when the scanner table has those columns
                    // and the values are not null.
                    if (data.Table.Columns.Contains("Serial2") && !data["Serial2"].Equals(System.DBNull.Value))
                        Serial2 = (string)data["Serial2"];
                    if (data.Table.Columns.Contains("Serial3") && !data["Serial3"].Equals(System.DBNull.Value))
                        Serial3 = (string)data["Serial3"];
                    if (data.Table.Columns.Contains("Serial4") && !data["Serial4"].Equals(System.DBNull.Value))
                        Serial4 = (string)data["Serial4"];
                    // The description is the full or the short one, depending on the
                    // Documents.FullDescription configuration flag. Every row here has quantity 1.
                    BinTransfer.Rows.Add(new object[]{data["ProductID"].ToString(), data["UPC"], 
                                WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription") ? data["FullDescription"] : data["ShortDescription"],
                                1,  data["Serial"], null, null, 1, 
                                data["BinID"], data["GC"], data["RC"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["RC"], tempID, Guid.Empty, true,
                                Serial2, Serial3, Serial4, data["ProductVersionID"], data["SystemCategory"]});

                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;
                    dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;

                    // The row has a SIM, so a SIM row follows the main row with its LinkedID set
                    // to the main row's ID.
                    if (!data["SIMProductID"].Equals(System.DBNull.Value) && !data["SIMProductID"].Equals(string.Empty))
                    {
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].RowSpacingAfter = 0;
                        BinTransfer.Rows.Add(new object[]{data["SIMProductID"].ToString(), data["LinkedUPC"],
                                WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription") ? data["LinkedFullDescription"] : data["LinkedDescription"], 1,
                                data["SIM"], null, null, 1, 
                                data["LinkedBinID"], data["LinkedGC"], data["LinkedRC"].Equals(EmptyGuid) ? Guid.Empty : (Guid)data["LinkedRC"], Guid.NewGuid(), tempID, true, 
                                string.Empty, string.Empty, string.Empty, data["LinkedProductVersionID"], data["LinkedSystemCategory"]});

                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Style = ColumnStyle.Edit;
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["ProductID"].Activation = Activation.NoEdit;
                        dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1].Cells["NewQty"].Activation = Activation.NoEdit;

                        MakeRowsLinked(dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 2], dbgTransferGrid.Rows[dbgTransferGrid.Rows.Count - 1]);
                    }
                }
            }
            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);

            // Leftover unfilled rows are removed, details are created for the new rows, and then
            // the counter is refreshed.
            ReFormatGrid();
            UpdateDetails();
            UpdateProductsLabel();
        }

        /// <summary>
        /// Inventory viewer cancelled: the active row is dropped unless it is already filled, so a
        /// typed but unresolved code does not stay on the grid.
        /// </summary>
        private void ProductInventoryViewer_OnCancel()
        {
            if (dbgTransferGrid.ActiveRow == null || dbgTransferGrid.ActiveRow.Cells["Filled"].Value.Equals(true))
                return;

            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);

            dbgTransferGrid.ActiveRow.Delete(false);

            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);

            UpdateProductsLabel();
        }

        /// <summary>
        /// Puts the cursor back into the active row's product code cell.
        /// </summary>
        private void ProductInventory_OnCancel()
        {
            dbgTransferGrid.ActiveRow.Cells["ProductID"].Activate();
            UpdateProductsLabel();
        }

        /// <summary>
        /// Scanner cancelled: the active row is dropped if it is not filled, with the delete
        /// handlers detached.
        /// </summary>
        private void Scanner_OnCancelEvent(WirelessDetail Detail)
        {
            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
            if (dbgTransferGrid.ActiveRow != null && !dbgTransferGrid.ActiveRow.Cells["Filled"].Value.Equals(true))
                dbgTransferGrid.ActiveRow.Delete(false);

            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);

            UpdateProductsLabel();
        }

        #endregion

        #region Form event handlers

        /// <summary>
        /// Fills the header combos and the grid value lists from the cached dictionaries, and sets
        /// the document's sender and receiver to the current store. The store combo is keyed by
        /// store version IDs. Selecting the default store fires ValueChanged, which sets LocationID
        /// for the first time without a prompt.
        /// </summary>
        private void BinTransferTool_Load(object sender, EventArgs e)
        {
            if (this.DesignMode)
                return;

            //Fill the stores and bins drop-downs from cache
            uceStore.Items.Clear();

            // Only stores permitted for this module are listed, and the current store becomes the
            // default if it is among them.
            List<DictionaryItem> availableStores = DictionarySource.GetPermissionsStoresListSimple("M033A002");
            int currentStoreID = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();
            int defaultLastVersionID = -1;

            foreach (DictionaryItem store in availableStores)
            {
                uceStore.Items.Add(store.LastVersionID, store.Name);
                if ((int)store.ID == currentStoreID)
                    defaultLastVersionID = (int)store.LastVersionID;
            }

            // If the current store is not permitted, -1 is assigned and no item matches.
            uceStore.Value = defaultLastVersionID;
            uceToBin.Items.Clear();
            uceFromBin.Items.Clear();

            // Grid value lists by index: 0 bins, 1 active grades (New Grade), 2 selectable reasons
            // (New RC), 3 all reasons (RC), 4 all grades (Grade). InitializeComponent ties each
            // list to its column by giving both the same key.
            dbgTransferGrid.DisplayLayout.ValueLists[0].ValueListItems.Clear(); //clear the bins
            dbgTransferGrid.DisplayLayout.ValueLists[1].ValueListItems.Clear(); //clear grade
            dbgTransferGrid.DisplayLayout.ValueLists[2].ValueListItems.Clear(); //clear reason
            dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Clear(); //clear reason
            dbgTransferGrid.DisplayLayout.ValueLists[4].ValueListItems.Clear(); //clear grade

            // <All> is the first source-bin entry, with value -1. Selecting index 0 below
            // therefore sets BinID to -1 through ValueChanged.
            uceFromBin.Items.Add(-1, "<All>");
            AllBins = "";
            foreach (BinsSchema.BinDictionaryRow row in BinManager.BinsGetList(false, true).BinDictionary) //fill the bins for bin transfer
            {
                // Each bin adds its ID and a pipe to AllBins and also appears in both bin combos
                // and in the grid's bin list.
                AllBins += row.ID.ToString() + "|";
                uceFromBin.Items.Add(row.ID, row.Name);
                uceToBin.Items.Add(row.ID, row.Name);
                dbgTransferGrid.DisplayLayout.ValueLists[0].ValueListItems.Add(row.ID, row.Name);
            }

            uceFromBin.SelectedIndex = 0;
            uceToBin.SelectedIndex = 0;

            foreach (GradeCodesSchema.GradeCodeDictionaryRow row in GradeCodeManager.GradeCodesGetList(false).GradeCodeDictionary) //for grade changing - from grade
            {
                // An inactive grade can still be shown on existing stock (list 4) but cannot be
                // chosen as a new grade (list 1).
                if (row.IsActive)
                    dbgTransferGrid.DisplayLayout.ValueLists[1].ValueListItems.Add(row.ID, row.Name);
                dbgTransferGrid.DisplayLayout.ValueLists[4].ValueListItems.Add(row.ID, row.Name);

            }
            // Guid.Empty is shown as None in both reason lists, and EmptyGuid is also shown as
            // None in the full list.
            dbgTransferGrid.DisplayLayout.ValueLists[2].ValueListItems.Add(new Guid("00000000-0000-0000-0000-000000000000"), this.GetLocalizedString("NoneWord"));
            dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid("00000000-0000-0000-0000-000000000000"), this.GetLocalizedString("NoneWord"));
            dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid("00000000-0000-0000-0000-000000000001"), this.GetLocalizedString("NoneWord"));

            // Reason codes come from the bin rule manager's result set, tables 1, 3 and 4. Named
            // reasons from table 1 go into the selectable list only when they are active, while
            // named reasons from tables 3 and 4 go in regardless. Unnamed reasons appear as None
            // in the full list.
            DataSet dstResults = BinRuleManager.BinRuleManager.BinRuleManagerGetList(-1);
            foreach (DataRow row in dstResults.Tables[1].Rows)
            {
                if (!row["ReasonCodeName"].Equals(System.DBNull.Value) && !row["ReasonCodeName"].Equals(""))
                {
                    if (row["IsActive"].Equals(true))
                        dbgTransferGrid.DisplayLayout.ValueLists[2].ValueListItems.Add(new Guid(row["ID"].ToString()), row["ReasonCodeName"].ToString());
                    dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid(row["ID"].ToString()), row["ReasonCodeName"].ToString());
                }
                else
                    dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid(row["ID"].ToString()), this.GetLocalizedString("NoneWord"));
            }

            foreach (DataRow row in dstResults.Tables[3].Rows)
                if (!row["ReasonCodeName"].Equals(System.DBNull.Value) && !row["ReasonCodeName"].Equals(""))
                    dbgTransferGrid.DisplayLayout.ValueLists[2].ValueListItems.Add(new Guid(row["ID"].ToString()), row["ReasonCodeName"].ToString());
                else
                    dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid(row["ID"].ToString()), this.GetLocalizedString("NoneWord"));

            foreach (DataRow row in dstResults.Tables[4].Rows)
                if (!row["ReasonCodeName"].Equals(System.DBNull.Value) && !row["ReasonCodeName"].Equals(""))
                    dbgTransferGrid.DisplayLayout.ValueLists[2].ValueListItems.Add(new Guid(row["ID"].ToString()), row["ReasonCodeName"].ToString());
                else
                    dbgTransferGrid.DisplayLayout.ValueLists[3].ValueListItems.Add(new Guid(row["ID"].ToString()), this.GetLocalizedString("NoneWord"));

            // A bin transfer stays within one store, so sender and receiver are the same: the
            // codes get the store ID and the IDs get the version ID. uceStore_ValueChanged keeps
            // the IDs current after this.
            this.Document.SenderCode = currentStoreID;
            this.Document.ReceiverCode = currentStoreID;
            this.Document.SenderID = defaultLastVersionID;
            this.Document.ReceiverID = defaultLastVersionID;
        }

        /// <summary>
        /// Enables the target bin combo only while the box is checked. MakeDetailFromRow and
        /// RowHasChanges read the check box directly.
        /// </summary>
        private void ceToBin_CheckedChanged(object sender, EventArgs e)
        {
            uceToBin.Enabled = ((UltraCheckEditor)sender).Checked;
            BinChanged = ((UltraCheckEditor)sender).Checked;
        }

        /// <summary>
        /// The lookup button in the product cell opens the product manager with the typed text. A
        /// filled row cannot be looked up again.
        /// </summary>
        private void dbgTransferGrid_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Cells["Filled"].Value.Equals(true))
                return;

            plc.ShowProductManager(dbgTransferGrid.ActiveCell.Text, -1, -1);
        }

        /// <summary>
        /// A new row starts a new lookup cycle, so the lookup-answered flag is cleared.
        /// </summary>
        private void dbgTransferGrid_AfterRowInsert(object sender, RowEventArgs e)
        {
            SerialInvoked = false;
            UpdateProductsLabel();
        }

        /// <summary>
        /// Keeps the record counter in step after any deletion that goes through the grid's events.
        /// </summary>
        private void dbgTransferGrid_AfterRowsDeleted(object sender, EventArgs e)
        {
            UpdateProductsLabel();
        }

        /// <summary>
        /// Grid toolbar and context menu. Delete removes the active non-template row through the
        /// grid, so the linked-row prompts in BeforeRowsDeleted run. BulkLookup opens the inventory
        /// viewer for the whole store and the source bin.
        /// </summary>
        private void ultraToolbarsManager2_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Delete":
                    if (dbgTransferGrid.ActiveRow != null && !dbgTransferGrid.ActiveRow.IsTemplateAddRow && !dbgTransferGrid.ActiveRow.IsUnmodifiedTemplateAddRow)
                        dbgTransferGrid.ActiveRow.Delete();
                    break;

                case "BulkLookup":
                    // A leftover unfilled row is cleared first, and the flag tells the callback
                    // not to delete the active row.
                    ReFormatGrid();
                    BulkLookupMode = true;

                    Type magicType = Type.GetType("WirelessClient.Manage.Inventory.ProductInventoryViewer, ClientLibrary");

                    // <All> (-1) is passed as -2, and every serial already on the grid goes along
                    // in the argument list.
                    WirelessClient.WirelessBaseForm magicForm =
                        TaskManager.Instance.CreateForm(magicType,
                        new object[] { 11, GetStoreIDByVersionID((int)uceStore.SelectedItem.DataValue),
                            (int)uceFromBin.SelectedItem.DataValue == -1 ? -2 : (int)uceFromBin.SelectedItem.DataValue ,
                            CreateSerials(),
                            WirelessClient.Manage.Inventory.SelectModeState.Bulk }) as WirelessClient.WirelessBaseForm;

                    magicType.GetEvent("OnSelectSerialItemEvent").AddEventHandler(magicForm, new OnSelectSerialItemDelegate(BulkLookup_OnStockViewerClosed));
                    magicForm.MdiParent = this.MdiParent;
                    magicForm.Show();
                    // Leaves edit mode so a half-typed cell is not left open behind the viewer.
                    if (dbgTransferGrid.ActiveCell != null)
                        dbgTransferGrid.PerformAction(UltraGridAction.ExitEditMode);
                    break;
            }
        }

        /// <summary>
        /// Runs before every user deletion. Template rows cannot be deleted, unfilled rows simply
        /// go, and a plain filled row takes its detail out of the document. For a linked pair it
        /// asks Yes (delete both), No (unlink and delete only this row) or Cancel.
        /// </summary>
        private void dbgTransferGrid_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            // Only the first row is examined; the grid allows only single-row selection.
            UltraGridRow deletedRow = e.Rows[0];
            DialogResult result;

            if (deletedRow.IsTemplateAddRow || deletedRow.IsUnmodifiedTemplateAddRow)
            {
                e.Cancel = true;    // Cannot delete template add-row
                return;
            }

            if (!deletedRow.Cells["Filled"].Value.Equals(true)) //if the row hasn't recieved a serial number, it cannot have links so we don't need to warn the user
                return;

            // This row is the partner of the row directly above it, since partners are always
            // added straight after their main row.
            if (!deletedRow.Cells["LinkedID"].Value.Equals(Guid.Empty))
            {
                result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.BalanceToolUnlinkSerial), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                switch (result)
                {
                    case System.Windows.Forms.DialogResult.Cancel:
                        e.Cancel = true;    // Cancel row deletion
                        break;

                    case System.Windows.Forms.DialogResult.Yes:
                        // Yes: both details are removed, and the row above is deleted with the
                        // handlers detached so this handler is not re-entered; the grid then
                        // deletes this row.
                        dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                        // Do delete.
                        Document.Details.Remove((StockMaintenanceDetail)deletedRow.Tag);
                        Document.Details.Remove((StockMaintenanceDetail)dbgTransferGrid.Rows[deletedRow.Index - 1].Tag);
                        dbgTransferGrid.Rows[deletedRow.Index - 1].Delete(false);
                        dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                        dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                        e.Cancel = false;
                        break;

                    // No: the serial is unlinked through the service, and the row above, which
                    // stays, gets its spacing and icon back.
                    case DialogResult.No:
                        // Do not delete. Remove links to other rows, and delete
                        stockUnlinkLotsManager.StockUnlinkLots(new string[] { (string)deletedRow.Cells["Serial"].Value },
                                                Convert.ToInt32(deletedRow.Cells["ProductID"].Value));
                        Document.Details.Remove((StockMaintenanceDetail)deletedRow.Tag);
                        dbgTransferGrid.Rows[deletedRow.Index - 1].RowSpacingAfter = 2;
                        dbgTransferGrid.Rows[deletedRow.Index - 1].Cells["Description"].Appearance.Image = null;

                        // delete the row
                        e.Cancel = false;
                        break;
                }
                return;
            }

            // Otherwise, look for a partner row whose LinkedID points at this row's ID. If one is
            // found, the same question is asked from the main row's side.
            foreach (UltraGridRow row in dbgTransferGrid.Rows)
                if (!row.IsDeleted && row.Cells["LinkedID"].Value.Equals(deletedRow.Cells["ID"].Value))
                {
                    result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.BalanceToolUnlinkSerial), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                    switch (result)
                    {
                        case System.Windows.Forms.DialogResult.Cancel:
                            e.Cancel = true;    // Cancel row deletion
                            break;

                        case System.Windows.Forms.DialogResult.Yes:
                            dbgTransferGrid.BeforeRowsDeleted -= new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                            dbgTransferGrid.AfterRowsDeleted -= new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                            // Do delete both rows.
                            Document.Details.Remove((StockMaintenanceDetail)deletedRow.Tag);
                            Document.Details.Remove((StockMaintenanceDetail)row.Tag);

                            row.Delete(false);
                            dbgTransferGrid.BeforeRowsDeleted += new BeforeRowsDeletedEventHandler(dbgTransferGrid_BeforeRowsDeleted);
                            dbgTransferGrid.AfterRowsDeleted += new EventHandler(dbgTransferGrid_AfterRowsDeleted);
                            e.Cancel = false;
                            break;

                        case System.Windows.Forms.DialogResult.No:
                            // No: the partner's LinkedID is cleared so it becomes a plain row, the
                            // serial is unlinked, and only this row is deleted.
                            row.Cells["LinkedID"].Value = Guid.Empty;
                            row.Cells["Description"].Appearance.Image = null;
                            stockUnlinkLotsManager.StockUnlinkLots(new string[] { (string)deletedRow.Cells["Serial"].Value },
                                                        Convert.ToInt32(deletedRow.Cells["ProductID"].Value));
                            Document.Details.Remove((StockMaintenanceDetail)deletedRow.Tag);
                            e.Cancel = false;
                            break;
                    }
                    return;
                }

            // No link: only this row's detail is dropped.
            Document.Details.Remove((StockMaintenanceDetail)deletedRow.Tag);
        }

        private void dbgTransferGrid_CellChange(object sender, CellEventArgs e)
        {
            // Keeps Change Qty no higher than the stock quantity. The mask's "_" placeholders are
            // stripped before parsing; for example, Qty 5 with "8_____" parses to 8, which shows
            // the error and resets the cell to 5.
            if (e.Cell.Column.Key.Equals("NewQty") && !e.Cell.Text.Replace("_", "").Equals(string.Empty) && Convert.ToInt32(e.Cell.Text.Replace("_", "")) > (int)e.Cell.Row.Cells["Qty"].Value)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.TransferToolLessQtyError), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK);
                e.Cell.Value = e.Cell.Row.Cells["Qty"].Value;
            }
        }

        private void dbgTransferGrid_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            // On the add-row template only the product code can be edited. Other rows allow edit
            // mode on any cell, subject to each column's activation.
            e.Cancel = !((dbgTransferGrid.ActiveCell.Column.Key.Equals("ProductID")) || (!dbgTransferGrid.ActiveRow.IsTemplateAddRow && !dbgTransferGrid.ActiveRow.IsUnmodifiedTemplateAddRow));
        }

        private void uceStore_ValueChanged(object sender, EventArgs e)
        {
            // LocationID is set first because its setter may refuse the change and restore the
            // combo. The document IDs are read from the combo afterwards, so they get the store
            // that actually stayed selected.
            LocationID = (int)uceStore.Value;
            this.Document.SenderID = (int)uceStore.Value;
            this.Document.ReceiverID = (int)uceStore.Value;
        }

        private void uceFromBin_ValueChanged(object sender, EventArgs e)
        {
            // The BinID setter either confirms the change or reverts the combo.
            BinID = (int)uceFromBin.Value;
        }

        #endregion

        /// <summary>
        /// Post rebuilds the details from the grid rows and refuses to post unfilled rows or an
        /// empty document. It then creates the document, trying again with a new number for as long
        /// as the user accepts one.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "Post")
            {
                // If last row is template row, commit the row.
                dbgTransferGrid.PerformAction(UltraGridAction.CommitRow);

                Document.Note = uteNotes.Text;
                Document.Title = this.teTitle.Text;
                // Details are rebuilt from scratch, so only rows for which RowHasChanges is true
                // end up in the posted document.
                Document.Details.Clear();
                StockMaintenanceDetail tempDetail = null;
                foreach (UltraGridRow row in dbgTransferGrid.Rows)
                {
                    if (!row.IsUnmodifiedTemplateAddRow && !row.IsTemplateAddRow)
                    {
                        if (row.Cells["Filled"].Value.Equals(true))
                        {
                            // A main row (no LinkedID) becomes tempDetail, and a partner row,
                            // which always follows its main row, is linked to it. When the main
                            // row has no changes, tempDetail is null and a changed partner gets an
                            // unlinked detail.
                            if (RowHasChanges(row))
                            {
                                if (row.Cells["LinkedID"].Value.Equals(Guid.Empty))
                                    tempDetail = MakeDetailFromRow(row);
                                else
                                    MakeDetailFromRow(row, tempDetail);
                            }
                            else
                                tempDetail = null;
                        }
                        else
                        {
                            // A non-template row that never got a product stops the post.
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransferToolEmtpyRows), WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                    }
                }

                if (Document.Details.Count == 0)
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransferToolNoLines), WorkspaceCore.MessageBoxCaption);
                    return;
                }

                CreateDocumentManager screen = new CreateDocumentManager();
                bool isCreated = false;
                bool isGettedNewNumber = false; 
                // Loops until creation succeeds. Each rejected number asks the user, fetches a new
                // number and tries again; any other error, a refusal, or no free number ends the
                // post with the form still open.
                while (!isCreated)
                {
                    try
                    {
                        screen.CreateStockMaintenanceDocument(Document);
                        isCreated = true;
                    }
                    catch (Exception ex)
                    {

                        // The rejected number is recognised only by that code appearing in the
                        // exception text.
                        if (ex.Message.Contains("-3001")) // if document number is invalid
                        {                           

                            var dialogQuestion = MessageBox.Show(WorkspaceCore.MainForm, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.DocumentNumberMessedString), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DialogResult.Yes == dialogQuestion)
                            {

                                int newNumber = 0;
                                string documentNumberLetter = null;

                                if (GetDocumentNumberManager.GetNumber(Document.DocumentTypeID, out newNumber, out documentNumberLetter))
                                    Document.DocumentNumber = newNumber.ToString();
                                else
                                {
                                    MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NO_AVAILABLE_DOCNO_MSG), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                                // Records the number change so the final message can name the new
                                // number.
                                isGettedNewNumber = true;                                

                            }
                            else
                                return;

                        }
                        else
                        {
                            MessageBox.Show(this, ex.Message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                    }
                }

                // The success message names the new number when the original one was replaced.
                if (!isGettedNewNumber)
                    MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.DocumentCreationSuccessfull), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show(this, String.Format(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.StockDocumentSuccessfulCreatedWithNewNumber), Document.DocumentNumber), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Detaching the closing handler skips the cancel prompt for a document that has
                // been posted.
                this.FormClosing -= BinTransferToolForm_FormClosing;
                this.Close();
            }
        }

        private void dbgTransferGrid_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // The grid does not report a value the cell cannot hold. Instead, the row is handled
            // as though the user had left the cell, which may start a product lookup.
            e.RaiseErrorEvent = false;
            dbgTransferGrid_BeforeCellDeactivate(dbgTransferGrid, new CancelEventArgs());
        }

        /// <summary>
        /// Product code entry. Leaving a cell of an unfilled row starts a lookup with the typed
        /// code and keeps focus there until the lookup answers; with no code typed, the cell may be
        /// left. Leaving a cell of a filled row commits the row, which reaches UpdateDetail through
        /// AfterRowUpdate.
        /// </summary>
        private void dbgTransferGrid_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // A lookup has already answered for this row.
            if (SerialInvoked)
                return;

            UltraGridRow tempRow = dbgTransferGrid.ActiveRow;
            if (!(bool)tempRow.Cells["Filled"].Value)
            {
                e.Cancel = true;
                if (!tempRow.Cells["ProductID"].Text.Trim().Equals(string.Empty))
                {
                    // Passes the store combo's version ID and the current source-bin filter. The
                    // answer comes back in LookupControl_OnProductSelected or
                    // plc_OnCloseProductManager.
                    plc.LookupProductSerial(Document, tempRow.Cells["ProductID"].Text.Trim(), -1, (int)uceStore.SelectedItem.DataValue, BinID);
                }
                else
                    e.Cancel = false;
            }
            else
                tempRow.Update();
        }

        private void dbgTransferGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the product code moves to the next cell. That move goes through
            // BeforeCellDeactivate and so starts the lookup.
            if (e.KeyCode == Keys.Return && dbgTransferGrid.ActiveCell != null && dbgTransferGrid.ActiveCell.Column.Key.Equals("ProductID"))
                dbgTransferGrid.PerformAction(UltraGridAction.NextCell);
        }

        private void dbgTransferGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Only filled rows carry details.
            if (e.Row.Cells["Filled"].Value.Equals(DBNull.Value) || !e.Row.Cells["Filled"].Value.Equals(true))
                return;
            UpdateDetail(e.Row);
        }

        private void dbgTransferGrid_AfterCellListCloseUp(object sender, CellEventArgs e)
        {
            // Commits as soon as a drop-down closes, so a new grade or reason reaches the row's
            // detail at once.
            e.Cell.Row.Update();
        }

        private void BinTransferToolForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window asks for confirmation. Post, CloseForm and TryCloseForm detach
            // this handler first.
            e.Cancel = (MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransferToolCancelPrompt), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK);
        }

        private void dbgTransferGrid_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            // NextCell from Change Qty. On the template row, focus leaves for the store combo. On
            // other rows, the default move is cancelled and the cursor jumps to the first cell of
            // the next row, in edit mode.
            if (e.UltraGridAction == UltraGridAction.NextCell && dbgTransferGrid.ActiveCell.Column.Key.Equals("NewQty"))
            {
                if (dbgTransferGrid.ActiveRow.IsTemplateAddRow || dbgTransferGrid.ActiveRow.IsUnmodifiedTemplateAddRow)
                    uceStore.Focus();
                else
                {
                    e.Cancel = true;
                    dbgTransferGrid.PerformAction(UltraGridAction.NextRow);
                    dbgTransferGrid.PerformAction(UltraGridAction.FirstCellInRow);
                    dbgTransferGrid.PerformAction(UltraGridAction.ExitEditMode);
                    dbgTransferGrid.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        private void dbgTransferGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Warns when the new grade or reason equals the current one. errors is 1 for the same
            // reason and 2 for the same grade; a single call touches only one column, so the two
            // never add up. The update itself is not cancelled.
            int errors = 0;
            UltraGridRow tempRow = e.Cell.Row;
            if (e.Cell.Column.Key.Equals("NewRC") || e.Cell.Column.Key.Equals("NewGC"))
                if (e.NewValue != System.DBNull.Value)
                {
                    errors += e.Cell.Column.Key.Equals("NewRC") && e.NewValue.Equals(tempRow.Cells["RC"].Value) ? 1 : 0;
                    errors += e.Cell.Column.Key.Equals("NewGC") && e.NewValue.Equals(tempRow.Cells["GC"].Value) ? 2 : 0;
                }

            switch (errors)
            {
                case 1:
                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.TransferToolSameRCError), "Reason Code"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
                case 2:
                    MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.TransferToolSameRCError), "Grade Code"), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
        }

        private void uteNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // Tab from the notes box moves focus to the grid.
            if (e.KeyCode == Keys.Tab)
                dbgTransferGrid.Focus();
        }

        private void FocusTimer_Tick(object sender, EventArgs e)
        {
            // Keeps ticking until EnterEditMode reports success, then stops.
            FocusTimer.Enabled = !dbgTransferGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void dbgTransferGrid_Enter(object sender, EventArgs e)
        {
            // When focus enters the grid with no active cell, the first visible row's product cell
            // becomes active. Either way, the timer then puts the grid into edit mode.
            if (dbgTransferGrid.ActiveCell == null)
            {
                UltraGridRow firstRow = dbgTransferGrid.Rows.GetRowAtVisibleIndex(0);

                if (firstRow == null)
                    return;
                if (dbgTransferGrid.ActiveCell == null)
                {
                    firstRow.Activate();
                    dbgTransferGrid.ActiveCell = firstRow.Cells["ProductID"];
                }
                else
                    dbgTransferGrid.PerformAction(UltraGridAction.ExitEditMode);
            }
            FocusTimer.Enabled = true;
        }

        #region detail handling

        /// <summary>
        /// Appends a new detail to Document.Details for one filled row and returns it. Bin, grade
        /// and reason take the new value when one is set and the current value otherwise, and
        /// quantity is Change Qty. A row with a serial becomes a serialized detail with one serial
        /// entry that mirrors the same values. For example, a row in bin 3 with Transfer to bin set
        /// to bin 5 gives OldBinID 3 and BinID 5.
        /// </summary>
        private StockMaintenanceDetail MakeDetailFromRow(UltraGridRow dr)
        {
            if (dr == null)
                return null;

            StockMaintenanceDetail detail = Document.Details.AddNew();
            detail.OldBinID = (int)dr.Cells["BinID"].Value;

            if (!ceToBin.Checked)
                detail.BinID = (int)dr.Cells["BinID"].Value;
            else
                detail.BinID = (int)uceToBin.Value;

            if (dr.Cells["NewRC"].Value.Equals(System.DBNull.Value))
                detail.ReasonCodeID = (Guid)dr.Cells["RC"].Value;
            else if (!dr.Cells["NewRC"].Value.Equals(System.DBNull.Value))
                detail.ReasonCodeID = (Guid)dr.Cells["NewRC"].Value;

            if (dr.Cells["NewGC"].Value.Equals(System.DBNull.Value))
                detail.GradeCodeID = (int)dr.Cells["GC"].Value;
            else
                detail.GradeCodeID = (int)dr.Cells["NewGC"].Value;

            detail.Quantity = (int)dr.Cells["NewQty"].Value;
            detail.ProductID = Convert.ToInt32(dr.Cells["ProductID"].Value);
            detail.LastVersionID = (int)dr.Cells["ProductVersionID"].Value;

            // No serial means a lot line, which is described by its quantity alone.
            if (dr.Cells["Serial"].Value.Equals(System.DBNull.Value) || dr.Cells["Serial"].Value.Equals(string.Empty))
                detail.InventoryType = (int)ProductInventoryType.Lot;
            else
            {
                detail.InventoryType = (int)ProductInventoryType.Serialized;
                StockMaintenanceSerialProduct serialProduct = detail.SerialList.AddNew();
                serialProduct.Serial1 = (string)dr.Cells["Serial"].Value;
                if (!dr.Cells["Serial2"].Value.Equals(System.DBNull.Value))
                    serialProduct.Serial2 = (string)dr.Cells["Serial2"].Value;
                if (!dr.Cells["Serial3"].Value.Equals(System.DBNull.Value))
                    serialProduct.Serial3 = (string)dr.Cells["Serial3"].Value;
                if (!dr.Cells["Serial4"].Value.Equals(System.DBNull.Value))
                    serialProduct.Serial4 = (string)dr.Cells["Serial4"].Value;
                serialProduct.OldBinID = (int)dr.Cells["BinID"].Value;

                if (!ceToBin.Checked)
                    serialProduct.BinID = (int)dr.Cells["BinID"].Value;
                else
                    serialProduct.BinID = (int)uceToBin.Value;

                if (dr.Cells["NewRC"].Value.Equals(System.DBNull.Value))
                    serialProduct.ReasonCodeID = (Guid)dr.Cells["RC"].Value;
                else
                    serialProduct.ReasonCodeID = (Guid)dr.Cells["NewRC"].Value;

                if (dr.Cells["NewGC"].Value.Equals(System.DBNull.Value))
                    serialProduct.GradeCodeID = (int)dr.Cells["GC"].Value;
                else
                    serialProduct.GradeCodeID = (int)dr.Cells["NewGC"].Value;
                // The old values always come from the current cells, so the posted line records
                // both sides of each change.
                serialProduct.OldGradeCodeID = (int)dr.Cells["GC"].Value;
                serialProduct.OldReasonCodeID = (Guid)dr.Cells["RC"].Value;
            }

            detail.OldGradeCodeID = (int)dr.Cells["GC"].Value;
            detail.OldReasonCodeID = (Guid)dr.Cells["RC"].Value;
            detail.ItemStatusID = (int)DetailStatus.LocalChanged;
            return detail;
        }

        /// <summary>
        /// Creates the detail for a partner row and links it to the main row's detail, if there is
        /// one. For SystemCategory 2 the main detail points at this one; otherwise this detail
        /// points at the main one. Both directions also link the first serial entries, so both rows
        /// need a serial.
        /// </summary>
        private StockMaintenanceDetail MakeDetailFromRow(UltraGridRow dr, StockMaintenanceDetail ParentDetail)
        {
            if (dr == null)
                return null;
            StockMaintenanceDetail detail = MakeDetailFromRow(dr);
            if (ParentDetail != null)
            {
                if (dr.Cells["SystemCategory"].Value.Equals(2))
                {
                    ParentDetail.LinkRecord = detail.ID;
                    ParentDetail.SerialList[0].LinkSerial = detail.SerialList[0].ID;
                }
                else
                {
                    detail.LinkRecord = ParentDetail.ID;
                    detail.SerialList[0].LinkSerial = ParentDetail.SerialList[0].ID;
                }
            }
            return detail;
        }

        /// <summary>
        /// Serials already on the grid for one product, matched on the product code text; they are
        /// passed to the scanner and the viewer.
        /// </summary>
        private List<WirelessClient.Manage.Inventory.SerialProduct> CreateSerials(int _ProductID)
        {
            List<WirelessClient.Manage.Inventory.SerialProduct> temp = new List<WirelessClient.Manage.Inventory.SerialProduct>();
            foreach (UltraGridRow row in dbgTransferGrid.Rows)
                if (!row.Cells["Serial"].Value.Equals(System.DBNull.Value) && !row.Cells["Serial"].Value.Equals(string.Empty)
                    && row.Cells["ProductID"].Value.Equals(_ProductID.ToString()))
                    temp.Add(new WirelessClient.Manage.Inventory.SerialProduct(Convert.ToInt32(row.Cells["ProductID"].Value), (string)row.Cells["Serial"].Value));
            return temp;
        }

        /// <summary>
        /// Serials of every product already on the grid, for the bulk inventory viewer.
        /// </summary>
        private List<WirelessClient.Manage.Inventory.SerialProduct> CreateSerials()
        {
            List<WirelessClient.Manage.Inventory.SerialProduct> temp = new List<WirelessClient.Manage.Inventory.SerialProduct>();
            foreach (UltraGridRow row in dbgTransferGrid.Rows)
                if (!row.Cells["Serial"].Value.Equals(System.DBNull.Value) && !row.Cells["Serial"].Value.Equals(string.Empty))
                    temp.Add(new WirelessClient.Manage.Inventory.SerialProduct(Convert.ToInt32(row.Cells["ProductID"].Value), (string)row.Cells["Serial"].Value));
            return temp;
        }

        /// <summary>
        /// Syncs a committed row with its detail. A row without a Tag gets a new detail. Otherwise
        /// quantity, grade and reason are copied, and clearing New Grade or New RC puts the old
        /// value back on the detail and on its serials.
        /// </summary>
        private void UpdateDetail(UltraGridRow row)
        {
            if (row == null || row.Cells["Filled"].Equals(false))
                return;
            if (row.Tag == null) //new row was filled. We need to update it in the Details collection.
            {
                row.Tag = MakeDetailFromRow(row);
                return;
            }

            StockMaintenanceDetail detail = (StockMaintenanceDetail)row.Tag;

            // A null Change Qty leaves the earlier quantity in place.
            if (!row.Cells["NewQty"].Value.Equals(System.DBNull.Value))
                detail.Quantity = (int)row.Cells["NewQty"].Value;

            if (!row.Cells["NewGC"].Value.Equals(System.DBNull.Value))
                detail.GradeCodeID = (int)row.Cells["NewGC"].Value;
            else
                detail.GradeCodeID = detail.OldGradeCodeID;

            if (!row.Cells["NewRC"].Value.Equals(System.DBNull.Value))
                detail.ReasonCodeID = (Guid)row.Cells["NewRC"].Value;
            else
                detail.ReasonCodeID = detail.OldReasonCodeID;

            if (detail.SerialList.Count != 0)
                foreach (StockMaintenanceSerialProduct serialItem in detail.SerialList)
                {
                    if (!row.Cells["NewGC"].Value.Equals(System.DBNull.Value))
                        serialItem.GradeCodeID = (int)row.Cells["NewGC"].Value;
                    else
                        serialItem.GradeCodeID = serialItem.OldGradeCodeID;

                    if (!row.Cells["NewRC"].Value.Equals(System.DBNull.Value))
                        serialItem.ReasonCodeID = (Guid)row.Cells["NewRC"].Value;
                    else
                        serialItem.ReasonCodeID = serialItem.OldReasonCodeID;
                }
        }

        /// <summary>
        /// Creates details for every row that still has no Tag, in grid order. A partner row takes
        /// the row just above it as its main row, whose Tag has already been set earlier in the
        /// same loop.
        /// </summary>
        private void UpdateDetails()
        {
            foreach (UltraGridRow row in dbgTransferGrid.Rows)
            {
                if (row.Tag == null) //new row was filled. We need to update it in the Details collection.
                    if (row.Cells["LinkedID"].Value.Equals(Guid.Empty))
                        row.Tag = MakeDetailFromRow(row);
                    else
                        row.Tag = MakeDetailFromRow(row, (StockMaintenanceDetail)dbgTransferGrid.Rows[row.Index - 1].Tag);
            }
        }

        /// <summary>
        /// Decides whether Post includes a row. A different target bin always counts, even at
        /// quantity 0. Otherwise a Change Qty of 0 excludes the row, and the row counts only when
        /// New RC or New Grade is set and differs from the current value. For example, a row with
        /// no target bin, NewQty 2, NewGC equal to GC and no NewRC gives false.
        /// </summary>
        private bool RowHasChanges(UltraGridRow row)
        {
            if (ceToBin.Checked && !row.Cells["BinID"].Value.Equals((int)uceToBin.SelectedItem.DataValue))
                return true;
            if (row.Cells["NewQty"].Value.Equals(0)) //qty = 0. Don't bother with the changes
                return false;
            if (!row.Cells["NewRC"].Value.Equals(System.DBNull.Value) && !row.Cells["NewRC"].Value.Equals(row.Cells["RC"].Value) ||
                !row.Cells["NewGC"].Value.Equals(System.DBNull.Value) && !row.Cells["NewGC"].Value.Equals(row.Cells["GC"].Value))
                return true;
            return false;
        }

        /// <summary>
        /// Looks for the serial among the first serial of every detail of the same product in the
        /// document.
        /// </summary>
        private bool SerialInDocument(int ProductID, string Serial)
        {
            foreach (StockMaintenanceDetail detail in Document.Details)
                if (detail.ProductID == ProductID)
                    foreach (StockMaintenanceSerialProduct serialSplit in detail.SerialList)
                        if (serialSplit.Serial1 == Serial)
                            return true;

            return false;
        }

        /// <summary>
        /// Shows the link icon on both rows of a pair. Deletion with No clears the icon from the
        /// row that stays.
        /// </summary>
        private void MakeRowsLinked(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            ProductRow.Cells["Description"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
            SIMRow.Cells["Description"].Appearance.Image = ImageHelper.GetImage16("LinkProductSign").ToBitmap();
        }

        #endregion

        /// <summary>
        /// A right click selects the row under the pointer, so the context menu's Delete acts on
        /// that row.
        /// </summary>
        private void dbgTransferGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            UltraGrid activeGrid = dbgTransferGrid;

            if (activeGrid.Rows.Count == 0)
                return;

            Type module = null;
            UltraGridCell uGridCell = null;

            // The cell type is taken from an existing cell and used to ask the element under the
            // pointer for its cell. Headers and empty space give null.
            module = activeGrid.Rows[0].Cells[0].GetType();
            uGridCell = (UltraGridCell)activeGrid.DisplayLayout.UIElement.ElementFromPoint(e.Location).GetContext(module);

            //We need to make sure that cells other than gridcell do not trigger the context menu.
            if (uGridCell == null)
                return;

            //deselect all rows first
            if (activeGrid.Selected.Rows.Count > 0)
                activeGrid.Selected.Rows[0].Selected = false;

            // Makes the clicked row both active and selected.
            activeGrid.ActiveRow = uGridCell.Row;
            uGridCell.Row.Selected = true;
            uGridCell.Row.Activate();

            // Lets pending window messages run before the handler returns.
            Application.DoEvents();
        }


        #region IWirelessForm Members

        /// <summary>
        /// Host close request. A forced close skips the prompt; otherwise the user confirms.
        /// Returns whether the form closed.
        /// </summary>
        bool IWirelessForm.CloseForm(bool forceClose)
        {
            if (forceClose)
            {
                this.FormClosing -= BinTransferToolForm_FormClosing;
                this.Close();
                return true;
            }

            if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransferToolCancelPrompt), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.FormClosing -= BinTransferToolForm_FormClosing;
                this.Close();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Asks the user once and closes on OK; returns whether the form closed.
        /// </summary>
        bool IWirelessForm.TryCloseForm()
        {
            if (MessageBox.Show(this, ResManager.GetString(ResourceMessage.TransferToolCancelPrompt), ResManager.GetString(ResourceMessage.DefaultMessageCaption), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK)
            {
                this.FormClosing -= BinTransferToolForm_FormClosing;
                this.Close();
                return true;
            }

            return false;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer's component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout. It sets up the data source's 19 columns, with Filled defaulting
        /// to false and refusing null. It binds the grid to that source with a bottom add-row
        /// template and updates on every cell change, and keys the five value lists to their
        /// columns. It also creates the two toolbar managers and wires every event handler used
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("UPC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Qty");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Serial");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NewGC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NewRC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("NewQty");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BinID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("RC");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LinkedID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Filled");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Serial2");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Serial3");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Serial4");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ProductVersionID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SystemCategory");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolBarMain");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BinTransfer", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UPC");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Qty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NewGC", -1, ((object)(2415829)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NewRC", -1, ((object)(2416719)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NewQty");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BinID", -1, ((object)(2365672)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GC", -1, ((object)(17242342)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RC", -1, ((object)(17247922)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LinkedID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Filled");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Serial4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductVersionID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemCategory");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(2365672);
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(2415829);
            Infragistics.Win.ValueList valueList3 = new Infragistics.Win.ValueList(2416719);
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(17247922);
            Infragistics.Win.ValueList valueList5 = new Infragistics.Win.ValueList(17242342);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("GridWork");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BulkLookup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BulkLookup");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            this.uceStore = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceFromBin = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uceToBin = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBin = new Infragistics.Win.Misc.UltraLabel();
            this.lblStore = new Infragistics.Win.Misc.UltraLabel();
            this.lblNotes = new Infragistics.Win.Misc.UltraLabel();
            this.BinTransfer = new Infragistics.Win.UltraWinDataSource.UltraDataSource();
            this.uteNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ceToBin = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
            this.teTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
            this.lblDocNum = new Infragistics.Win.Misc.UltraLabel();
            this.uteDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Header = new Infragistics.Win.Misc.UltraGroupBox();
            this.lblHeader = new Infragistics.Win.Misc.UltraLabel();
            this.lblCreated = new Infragistics.Win.Misc.UltraLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRecords = new Infragistics.Win.Misc.UltraLabel();
            this.dbgTransferGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.FocusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uceStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFromBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceToBin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNotes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.WirelessBaseForm_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Header)).BeginInit();
            this.Header.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dbgTransferGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).BeginInit();
            this.SuspendLayout();
            // 
            // uceStore
            // 
            this.uceStore.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceStore.Location = new System.Drawing.Point(125, 58);
            this.uceStore.Name = "uceStore";
            this.uceStore.Size = new System.Drawing.Size(250, 21);
            this.uceStore.TabIndex = 1;
            this.uceStore.ValueChanged += new System.EventHandler(this.uceStore_ValueChanged);
            // 
            // uceFromBin
            // 
            this.uceFromBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceFromBin.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceFromBin.Location = new System.Drawing.Point(659, 31);
            this.uceFromBin.Name = "uceFromBin";
            this.uceFromBin.Size = new System.Drawing.Size(231, 21);
            this.uceFromBin.TabIndex = 3;
            this.uceFromBin.ValueChanged += new System.EventHandler(this.uceFromBin_ValueChanged);
            // 
            // uceToBin
            // 
            this.uceToBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uceToBin.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceToBin.Enabled = false;
            this.uceToBin.Location = new System.Drawing.Point(659, 58);
            this.uceToBin.Name = "uceToBin";
            this.uceToBin.Size = new System.Drawing.Size(231, 21);
            this.uceToBin.TabIndex = 5;
            // 
            // lblBin
            // 
            this.lblBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBin.Location = new System.Drawing.Point(556, 35);
            this.lblBin.Name = "lblBin";
            this.lblBin.Size = new System.Drawing.Size(84, 14);
            this.lblBin.TabIndex = 6;
            this.lblBin.Text = "From bin";
            // 
            // lblStore
            // 
            this.lblStore.Location = new System.Drawing.Point(6, 61);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(114, 22);
            this.lblStore.TabIndex = 7;
            this.lblStore.Text = "Store";
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(6, 115);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(114, 16);
            this.lblNotes.TabIndex = 9;
            this.lblNotes.Text = "Notes";
            // 
            // BinTransfer
            // 
            ultraDataColumn4.DataType = typeof(int);
            ultraDataColumn6.DataType = typeof(int);
            ultraDataColumn7.DataType = typeof(System.Guid);
            ultraDataColumn8.DataType = typeof(int);
            ultraDataColumn9.DataType = typeof(int);
            ultraDataColumn10.DataType = typeof(int);
            ultraDataColumn11.DataType = typeof(System.Guid);
            ultraDataColumn12.DataType = typeof(System.Guid);
            ultraDataColumn13.DataType = typeof(System.Guid);
            ultraDataColumn14.AllowDBNull = Infragistics.Win.DefaultableBoolean.False;
            ultraDataColumn14.DataType = typeof(bool);
            ultraDataColumn14.DefaultValue = false;
            ultraDataColumn18.DataType = typeof(int);
            ultraDataColumn19.DataType = typeof(int);
            this.BinTransfer.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19});
            this.BinTransfer.Band.Key = "BinTransfer";
            // 
            // uteNotes
            // 
            this.uteNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uteNotes.Location = new System.Drawing.Point(125, 112);
            this.uteNotes.MaxLength = 500;
            this.uteNotes.Name = "uteNotes";
            this.uteNotes.Size = new System.Drawing.Size(765, 21);
            this.uteNotes.TabIndex = 6;
            this.uteNotes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.uteNotes_KeyDown);
            // 
            // ceToBin
            // 
            this.ceToBin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ceToBin.Appearance = appearance6;
            this.ceToBin.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ceToBin.Location = new System.Drawing.Point(453, 58);
            this.ceToBin.Name = "ceToBin";
            this.ceToBin.Size = new System.Drawing.Size(196, 21);
            this.ceToBin.TabIndex = 4;
            this.ceToBin.Text = "Transfer to bin";
            this.ceToBin.CheckedChanged += new System.EventHandler(this.ceToBin_CheckedChanged);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Text = "ToolBarMain";
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            buttonTool4.SharedProps.Caption = "Post";
            buttonTool4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // WirelessBaseForm_Fill_Panel
            // 
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.teTitle);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblTitle);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.uceFromBin);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblDocNum);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.uteDocNum);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.Header);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.panel1);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.ceToBin);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.uteNotes);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblNotes);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblStore);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.lblBin);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.uceToBin);
            this.WirelessBaseForm_Fill_Panel.Controls.Add(this.uceStore);
            this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 24);
            this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
            this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(897, 420);
            this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
            // 
            // teTitle
            // 
            this.teTitle.Location = new System.Drawing.Point(125, 85);
            this.teTitle.MaxLength = 50;
            this.teTitle.Name = "teTitle";
            this.teTitle.Size = new System.Drawing.Size(250, 21);
            this.teTitle.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(6, 88);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(114, 16);
            this.lblTitle.TabIndex = 102;
            this.lblTitle.Text = "Title";
            // 
            // lblDocNum
            // 
            this.lblDocNum.Location = new System.Drawing.Point(6, 34);
            this.lblDocNum.Name = "lblDocNum";
            this.lblDocNum.Size = new System.Drawing.Size(114, 22);
            this.lblDocNum.TabIndex = 19;
            this.lblDocNum.Text = "Doc Number";
            // 
            // uteDocNum
            // 
            this.uteDocNum.Enabled = false;
            this.uteDocNum.Location = new System.Drawing.Point(125, 31);
            this.uteDocNum.Name = "uteDocNum";
            this.uteDocNum.Size = new System.Drawing.Size(250, 21);
            this.uteDocNum.TabIndex = 100;
            this.uteDocNum.TabStop = false;
            // 
            // Header
            // 
            this.Header.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedRaised;
            this.Header.Controls.Add(this.lblHeader);
            this.Header.Controls.Add(this.lblCreated);
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(897, 25);
            this.Header.SupportThemes = false;
            this.Header.TabIndex = 17;
            // 
            // lblHeader
            // 
            this.lblHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance7.TextHAlign = Infragistics.Win.HAlign.Center;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.lblHeader.Appearance = appearance7;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblHeader.Location = new System.Drawing.Point(351, -2);
            this.lblHeader.MinimumSize = new System.Drawing.Size(136, 23);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(157, 23);
            this.lblHeader.TabIndex = 7;
            this.lblHeader.Text = "Stock Maintenance ";
            // 
            // lblCreated
            // 
            this.lblCreated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblCreated.Appearance = appearance10;
            this.lblCreated.Location = new System.Drawing.Point(626, 2);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(264, 19);
            this.lblCreated.TabIndex = 6;
            this.lblCreated.Text = "1";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblRecords);
            this.panel1.Controls.Add(this.dbgTransferGrid);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Bottom);
            this.panel1.Location = new System.Drawing.Point(0, 139);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(897, 269);
            this.panel1.TabIndex = 16;
            // 
            // lblRecords
            // 
            this.lblRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.ForeColor = System.Drawing.Color.Blue;
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblRecords.Appearance = appearance11;
            this.lblRecords.Location = new System.Drawing.Point(630, 3);
            this.lblRecords.Name = "lblRecords";
            this.lblRecords.Size = new System.Drawing.Size(264, 20);
            this.lblRecords.TabIndex = 18;
            this.lblRecords.Text = "No products";
            // 
            // dbgTransferGrid
            // 
            this.ultraToolbarsManager2.SetContextMenuUltra(this.dbgTransferGrid, "Popup");
            this.dbgTransferGrid.DataSource = this.BinTransfer;
            appearance12.BackColor = System.Drawing.SystemColors.Control;
            appearance12.BorderColor = System.Drawing.Color.LightGray;
            appearance12.FontData.SizeInPoints = 8F;
            this.dbgTransferGrid.DisplayLayout.Appearance = appearance12;
            this.dbgTransferGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Lookup";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGridColumn1.TabIndex = 0;
            ultraGridColumn1.Width = 64;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.TabStop = false;
            ultraGridColumn2.Width = 53;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.TabStop = false;
            ultraGridColumn3.Width = 128;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.TabStop = false;
            ultraGridColumn4.Width = 51;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.TabStop = false;
            ultraGridColumn5.Width = 79;
            ultraGridColumn6.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn6.Header.Caption = "New Grade";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn6.TabIndex = 1;
            ultraGridColumn6.Width = 105;
            ultraGridColumn7.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn7.Header.Caption = "New RC";
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn7.TabIndex = 2;
            ultraGridColumn7.Width = 116;
            ultraGridColumn8.Format = "######";
            ultraGridColumn8.Header.Caption = "Change Qty";
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MaskInput = "nnnnnn";
            ultraGridColumn8.TabIndex = 3;
            ultraGridColumn8.Width = 52;
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn9.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn9.Header.Caption = "Bin";
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn9.TabStop = false;
            ultraGridColumn9.Width = 74;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn10.Header.Caption = "Grade";
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn10.TabStop = false;
            ultraGridColumn10.Width = 69;
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn11.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            ultraGridColumn11.TabStop = false;
            ultraGridColumn11.Width = 74;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.TabStop = false;
            ultraGridColumn12.Width = 81;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn13.TabStop = false;
            ultraGridColumn13.Width = 90;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn14.TabStop = false;
            ultraGridColumn14.Width = 90;
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.TabStop = false;
            ultraGridColumn15.Width = 73;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn16.TabStop = false;
            ultraGridColumn16.Width = 81;
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.TabStop = false;
            ultraGridColumn17.Width = 90;
            ultraGridColumn18.Header.VisiblePosition = 17;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn18.TabStop = false;
            ultraGridColumn18.Width = 90;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.TabStop = false;
            ultraGridColumn19.Width = 90;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19});
            ultraGridBand1.Override.RowSelectorWidth = 30;
            this.dbgTransferGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance18.BackColor = System.Drawing.Color.SlateGray;
            appearance18.BackColor2 = System.Drawing.Color.Silver;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.Color.SlateGray;
            appearance18.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance18.FontData.BoldAsString = "False";
            appearance18.FontData.SizeInPoints = 9.25F;
            appearance18.ForeColor = System.Drawing.Color.White;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dbgTransferGrid.DisplayLayout.CaptionAppearance = appearance18;
            this.dbgTransferGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.dbgTransferGrid.DisplayLayout.GroupByBox.Appearance = appearance19;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dbgTransferGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance20;
            this.dbgTransferGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance21.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance21.BackColor2 = System.Drawing.SystemColors.Control;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dbgTransferGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance21;
            this.dbgTransferGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.dbgTransferGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.dbgTransferGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.dbgTransferGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.dbgTransferGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            appearance22.BackColor = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance22.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance22.ForeColor = System.Drawing.Color.Black;
            this.dbgTransferGrid.DisplayLayout.Override.HeaderAppearance = appearance22;
            appearance23.BackColor = System.Drawing.Color.Ivory;
            appearance23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dbgTransferGrid.DisplayLayout.Override.RowAlternateAppearance = appearance23;
            appearance24.BackColor = System.Drawing.Color.Ivory;
            appearance24.FontData.SizeInPoints = 8F;
            appearance24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dbgTransferGrid.DisplayLayout.Override.RowAppearance = appearance24;
            appearance25.ForeColor = System.Drawing.Color.White;
            this.dbgTransferGrid.DisplayLayout.Override.RowSelectorAppearance = appearance25;
            this.dbgTransferGrid.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.dbgTransferGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            appearance26.BackColor = System.Drawing.Color.LightSlateGray;
            appearance26.ForeColor = System.Drawing.Color.White;
            this.dbgTransferGrid.DisplayLayout.Override.SelectedRowAppearance = appearance26;
            this.dbgTransferGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dbgTransferGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.False;
            this.dbgTransferGrid.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            this.dbgTransferGrid.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1,
            valueList2,
            valueList3,
            valueList4,
            valueList5});
            this.dbgTransferGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dbgTransferGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbgTransferGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.dbgTransferGrid.Location = new System.Drawing.Point(0, 24);
            this.dbgTransferGrid.Name = "dbgTransferGrid";
            this.dbgTransferGrid.Size = new System.Drawing.Size(897, 245);
            this.dbgTransferGrid.TabIndex = 0;
            this.dbgTransferGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.dbgTransferGrid.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dbgTransferGrid_ClickCellButton);
            this.dbgTransferGrid.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dbgTransferGrid_AfterCellListCloseUp);
            this.dbgTransferGrid.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dbgTransferGrid_AfterRowInsert);
            this.dbgTransferGrid.AfterRowsDeleted += new System.EventHandler(this.dbgTransferGrid_AfterRowsDeleted);
            this.dbgTransferGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dbgTransferGrid_AfterRowUpdate);
            this.dbgTransferGrid.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dbgTransferGrid_BeforeRowsDeleted);
            this.dbgTransferGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dbgTransferGrid_CellChange);
            this.dbgTransferGrid.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dbgTransferGrid_CellDataError);
            this.dbgTransferGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dbgTransferGrid_BeforeCellUpdate);
            this.dbgTransferGrid.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dbgTransferGrid_BeforeEnterEditMode);
            this.dbgTransferGrid.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.dbgTransferGrid_BeforeCellDeactivate);
            this.dbgTransferGrid.BeforePerformAction += new Infragistics.Win.UltraWinGrid.BeforeUltraGridPerformActionEventHandler(this.dbgTransferGrid_BeforePerformAction);
            this.dbgTransferGrid.Enter += new System.EventHandler(this.dbgTransferGrid_Enter);
            this.dbgTransferGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dbgTransferGrid_KeyDown);
            this.dbgTransferGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dbgTransferGrid_MouseDown);
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 245);
            this._panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // ultraToolbarsManager2
            // 
            this.ultraToolbarsManager2.DesignerFlags = 1;
            this.ultraToolbarsManager2.DockWithinContainer = this.panel1;
            this.ultraToolbarsManager2.ShowFullMenusDelay = 500;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.ultraToolbarsManager2.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            buttonTool5.SharedProps.Caption = "Delete";
            buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool6.SharedProps.Caption = "Bulk Lookup";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            popupMenuTool2.SharedProps.Caption = "Popup";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7});
            this.ultraToolbarsManager2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            popupMenuTool2});
            this.ultraToolbarsManager2.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager2_ToolClick);
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(897, 24);
            this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 245);
            this._panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(897, 24);
            this._panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 269);
            this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(897, 0);
            this._panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager2;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Left
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Left";
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 420);
            this._WirelessBaseForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Right
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(897, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Right";
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 420);
            this._WirelessBaseForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Top
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Top";
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(897, 24);
            this._WirelessBaseForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _WirelessBaseForm_Toolbars_Dock_Area_Bottom
            // 
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 444);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Name = "_WirelessBaseForm_Toolbars_Dock_Area_Bottom";
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(897, 0);
            this._WirelessBaseForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FocusTimer
            // 
            this.FocusTimer.Tick += new System.EventHandler(this.FocusTimer_Tick);
            // 
            // BinTransferToolForm
            // 
            this.ClientSize = new System.Drawing.Size(897, 444);
            this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._WirelessBaseForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(905, 435);
            this.Name = "BinTransferToolForm";
            this.Text = "Stock Maintenance";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinTransferToolForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uceStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFromBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceToBin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteNotes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
            this.WirelessBaseForm_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Header)).EndInit();
            this.Header.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dbgTransferGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
