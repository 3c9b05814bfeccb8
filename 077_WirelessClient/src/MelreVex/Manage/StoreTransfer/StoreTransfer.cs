/*
 * Shows and edits a transfer of stock from one store to another, with separate grids for outgoing
 * and incoming lines. There are two constructors. The one for a new transfer sets today's date,
 * calls InitNew and then ApplyPermission. The one for an existing transfer calls ApplyPermission
 * first, then InitExisting, then may pick the receiving tab and drop empty incoming lines. Both
 * constructors then create shared cell editors and attach them to grid columns. The static checks
 * treat a signature as granted only when ItemPermission returns Editable for it.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using WirelessClient.CommonLibrary;
using Infragistics.Win.UltraWinGrid;
using WirelessClient.CommonLibrary.Permissions;
using static WirelessClient.Manage.Inventory.SerialInventoryScanner;

namespace MelreVex.Manage.StoreTransfer
{
    public partial class StoreTransfer : WirelessClient.WirelessBaseForm
    {

    #region Fields, Delegates, Properties, Events, and signature variables declaration
       
    #region Private member variables and properties declarations

        private bool _isNewST;

        private System.Windows.Forms.TextBox textBox_TransferTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_Tab;
        private System.Windows.Forms.TabControl tabControl_Grid;
        private System.Windows.Forms.TabPage tabPage_TransferOut;
        private System.Windows.Forms.TabPage tabPage_TransferIn;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Panel panel_trabsferOutTotals;
        private System.Windows.Forms.Panel panel_TrabsferOutGrid;
        private System.Windows.Forms.Panel panel_TransferInGrid;
        private System.Windows.Forms.Panel panel_TransferInTotals;

        public UltraGrid ultraGrid_TransferOut;
        public UltraGrid ultraGrid_TransferIn;

        private System.Windows.Forms.Label label29;
        private WW.Controls.CurrencyBox textBox_ReceivingSubtotalNew;
        private System.Windows.Forms.Label label6;
        private WW.Controls.CurrencyBox currencyBox2;
        private System.Windows.Forms.CheckBox checkBox_IsNeedConfirmation;
        private System.Windows.Forms.TextBox textBox_Status;
        
        private StoreTransferHeader_DataSource storeTransferHeader;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTime_DateIn;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTime_DateOut;
        private System.Windows.Forms.Label label2;

    #endregion

    #region Fields

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Business object for the transfer being edited. The existing-transfer constructor reads
        /// its StoreInDetails after InitExisting returns, and still guards against it being null at
        /// that point.
        /// </summary>
        private MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader _StoreTransferHeader;
        private System.Windows.Forms.Button button_receiveAll;
        private System.Windows.Forms.TextBox textBox_STNumber;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private WW.Controls.CurrencyBox textBox_ShippingCost;
        private System.Windows.Forms.ComboBox cmbStoreOut;
        private System.Windows.Forms.ComboBox cmbStoreIn;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button button_SaveClose;
        private System.Windows.Forms.Button button_Save;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label28;
        private Button button_DeleteOutRow;
        private Button button_DeleteInRow;
        /// <summary>
        /// Created in the constructors after permissions and initialisation. One instance serves as
        /// the editor for the Cost column of the outgoing grid, and its ValueChanged event goes to
        /// numericEditor_ValueChanged.
        /// </summary>
        private Infragistics.Win.EditorWithMask numericEditor;
        /// <summary>
        /// A single instance is the editor for both the LookUp and Quantity columns. For an
        /// existing transfer it is also shared by both grids.
        /// </summary>
        private MelreVex.Wireless.Client.Sales.UGTextEditor gluckEditor;
        private System.Windows.Forms.Label label7;
        private WW.Controls.CurrencyBox textBox_ReceivingTotalNew;
        private System.Windows.Forms.Label label8;
        private WW.Controls.CurrencyBox currencyBox1;
        private StoreTransfer.SaveParam savedOption;
        /// <summary>
        /// Replaced with a new instance on every ApplyPermission call, so items registered by an
        /// earlier call are not kept in the current one.
        /// </summary>
        private WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

    #endregion

    #region Delegates, Static Properties and Events

        public event StoreTransferUpdateDelegate StoreTransferUpdate;

    #endregion

    #region Signature variables

        // Const strings of signatures that corresponding to the role operation (in database)

        // M013A001 - Storetransfer in Main Menu in Manager Module

        // M013A001S001 - the zone to create, view, modify and delete the Store Transfering
        public const string signature_ViewTransfering = "M013A001";

        // M013A001S001F001 - the functions to create new transfering
        public const string signature_CreateTransfering = "M013A001S001F001";
        // M013A001S001F002 - the functions to modify transfering
        public const string signature_ModifyTransfering = "M013A001S001F002";
        // M013A001S001F003 - the functions to delete transfering
        public const string signature_DeleteTransfering = "M013A001S001F003";
        // M013A001S002F001 - modify data on "transfer out" tabpage
        public const string signature_ModifyDataOut = "M013A001S002F001";
        // M013A001S003F001 - modify data on "transfer in" tabpage
        public const string signature_ModifyDataIn = "M013A001S003F001";
        //M013A001S001F004 – checkbox for setup “pending” mode
        public const string signature_ChangeConfirmationRequired = "M013A001S001F004";
        // M013A001S002 - tab "transfer out", the restriction defined in here works on 
        //    on particular store which stored by the definition "TransferOut" with "Edit"
        //    permission
        public const string signature_ShowTransferOutTab = "M013A001S002";
        // M013A001S003 - tab "transfer in", the restriction defined in here works on 
        //    on particular store which stored by the definition "TransferIn" with "Edit"
        //    permission
        public const string signature_ShowTransferInTab = "M013A001S003";
        //M013A001S001F005 -- “modify transfered quantity directly” —- button “Receive All”
        public const string signature_ReceiveAll = "M013A001S001F005";

        // M026A002 - Restriction of the using general function throughtout the module
        public const string signature_ShowCost = "M026A002S001F001";

        #region Functions permission

        /// <summary>
        /// Returns true only when the permission for this signature is exactly Editable; any other
        /// Accessible value gives false. Each Can... check below follows the same pattern with its
        /// own signature and no store argument.
        /// </summary>
        public static bool CanVeiw()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ViewTransfering) == wscommon.Accessible.Editable;
        }

        public static bool CanCreate()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_CreateTransfering) == wscommon.Accessible.Editable;
        }

        public static bool CanModify()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ModifyTransfering) == wscommon.Accessible.Editable;
        }

        public static bool CanDelete()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_DeleteTransfering) == wscommon.Accessible.Editable;
        }

        public static bool CanModifyOut()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ModifyDataOut) == wscommon.Accessible.Editable;
        }

        public static bool CanModifyIn()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ModifyDataIn) == wscommon.Accessible.Editable;
        }

        public static bool CanChangeConfirmationRequired()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ChangeConfirmationRequired) == wscommon.Accessible.Editable;
        }

        /// <summary>
        /// Passes the store ID, so the answer can differ per store rather than being a single
        /// global result. ShowTransferInTab does the same for the receiving store.
        /// </summary>
        public static bool ShowTransferOutTab(int storeID)
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ShowTransferOutTab, storeID) == wscommon.Accessible.Editable;
        }

        public static bool ShowTransferInTab(int storeID)
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ShowTransferInTab, storeID) == wscommon.Accessible.Editable;
        }

        public static bool CanReceiveAll()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ReceiveAll) == wscommon.Accessible.Editable;
        }

        /// <summary>
        /// Uses the general-function signature from the M026 module rather than one of the M013A001
        /// store transfer signatures.
        /// </summary>
        public static bool CanViewCost()
        {
            return WirelessClient.ApplicationClient.ItemPermission(StoreTransfer.signature_ShowCost) == wscommon.Accessible.Editable;
        }

        #endregion

        #region Codes of function with UIP Manager
        /// <summary>
        /// Handles two kinds of control differently. The confirmation checkbox and the Receive All
        /// button are registered with a screen permission manager and checked in one pass. The
        /// grids and delete buttons are switched off directly from the CanModifyOut and CanModifyIn
        /// checks.
        /// </summary>
        private void ApplyPermission()
        {
            // Wraps the client's own permission manager. Items are then checked against the
            // default store rather than against either store chosen on the form.
            sfpManager = new WirelessClient.CommonLibrary.Permissions.ScreenFunctionPermissionManager(this.applicationClient.MyPermissionManager);

            // set current store to global store

            sfpManager.SetCurrentStoreID(this.applicationClient.MyPermissionManager.DEFAULT_STORE);

            // disabled checkbox relating isconfirmed
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_ChangeConfirmationRequired), this.checkBox_IsNeedConfirmation, true, true);

            // disable button relating receive all
            sfpManager.Add(new wscommon.UserAccessControl.ItemSignature(signature_ReceiveAll), this.button_receiveAll, true, true);

            // Must come after every Add call; an item registered after this line would not be
            // checked here.
            sfpManager.CheckManagedItemsPermissions();

            if (!CanModifyOut())
            {
                LockGrid(this.ultraGrid_TransferOut);
                button_DeleteOutRow.Enabled = false;
            }
            if (!CanModifyIn())
            {
                LockGrid(this.ultraGrid_TransferIn);
                // This assignment runs after CheckManagedItemsPermissions, so lacking in-data
                // rights turns Receive All off even when its own signature would allow it.
                button_DeleteInRow.Enabled = button_receiveAll.Enabled = false;
            }
        }

        /// <summary>
        /// Checks each store selection on its own. A combo with no selection leaves its tab in
        /// place. A tab whose store lacks Editable rights is removed, and nothing in this method
        /// ever adds a page back.
        /// </summary>
        private void ApplyPermissionOnTab()
        {
            if (cmbStoreOut.SelectedItem != null)
            {
                // The cast assumes every item in the combo is a Stores_infoItem; any other item
                // type would throw an InvalidCastException here.
                if (!ShowTransferOutTab(((MelreVex.Wireless.Business.Stores_infoItem)cmbStoreOut.SelectedItem).ID))
                {
                    this.tabControl_Grid.TabPages.Remove(this.tabPage_TransferOut);
                }
            }

            if (cmbStoreIn.SelectedItem != null)
            {
                if (!ShowTransferInTab(((MelreVex.Wireless.Business.Stores_infoItem)cmbStoreIn.SelectedItem).ID))
                {
                    this.tabControl_Grid.TabPages.Remove(this.tabPage_TransferIn);
                }
            }
        }
        #endregion

    #endregion

    #endregion

        /// <summary>
        /// The receiving and sending store lists are kept as two separate collections, both typed
        /// for Stores_infoItem.
        /// </summary>
        private BusinessBase.FLCollection _storesIn = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Stores_infoItem));
        private BusinessBase.FLCollection _storesOut = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Stores_infoItem));
        private string m_OriginalNumber = string.Empty;
        private string _cellValue = string.Empty;

        /// <summary>
        /// Constructor for a new transfer. InitNew runs before ApplyPermission, so any control
        /// state InitNew sets can still be overridden by the permission step.
        /// </summary>
        public StoreTransfer(WirelessClient.ApplicationClient appClient)
        {
            // Set the MDI parent form of this child window
            this.MdiParent = appClient;
            this.applicationClient = appClient;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Set after InitializeComponent, because the date editor does not exist before that
            // call.
            dateTime_DateOut.DateTime = DateTime.Today;

            // init new StoreTransfer
            InitNew();

            ApplyPermission();
            // In this constructor the editors are attached only to the outgoing grid; the incoming
            // grid keeps its designer editors.
            this.numericEditor = new Infragistics.Win.EditorWithMask();
            this.gluckEditor = new MelreVex.Wireless.Client.Sales.UGTextEditor();

            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["LookUp"].Editor = gluckEditor;
            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["Quantity"].Editor = gluckEditor;
            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["Cost"].Editor = this.numericEditor;
            // Subscribed once, after the Cost column has been given the editor.
            this.numericEditor.ValueChanged += new EventHandler(this.numericEditor_ValueChanged);
        }

        /// <summary>
        /// Constructor for an existing transfer. Here ApplyPermission runs before InitExisting, the
        /// reverse of the new-transfer order. The mode argument is only used to choose the tab that
        /// opens first.
        /// </summary>
        public StoreTransfer(WirelessClient.ApplicationClient appClient, MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader item, MelreVex.Wireless.Business.StoreTransfer.ModeTransfering mode)
        {
            this.MdiParent = appClient;
            this.applicationClient = appClient;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.ApplyPermission();

            // init existing StoreTransfer
            this.InitExisting(item);

            this.numericEditor = new Infragistics.Win.EditorWithMask();
            this.gluckEditor = new MelreVex.Wireless.Client.Sales.UGTextEditor();

            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["LookUp"].Editor = this.gluckEditor;
            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["Quantity"].Editor = this.gluckEditor;

            this.ultraGrid_TransferIn.DisplayLayout.Bands[0].Columns["LookUp"].Editor = this.gluckEditor;
            this.ultraGrid_TransferIn.DisplayLayout.Bands[0].Columns["Quantity"].Editor = this.gluckEditor;

            this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["Cost"].Editor = this.numericEditor;
            this.numericEditor.ValueChanged += new EventHandler(this.numericEditor_ValueChanged);

            // Both conditions are needed: receive mode alone does not switch tabs. The Contains
            // check stops SelectedTab from being set to a page that is no longer in the control.
            if (mode == MelreVex.Wireless.Business.StoreTransfer.ModeTransfering.ReceiveMode &&
                item.IsNeedConfirmation)
            {
                if (this.tabControl_Grid.TabPages.Contains(this.tabPage_TransferIn))
                    this.tabControl_Grid.SelectedTab = this.tabPage_TransferIn;
            }

            // Removes incoming lines that have a product but zero quantity. Lines with a null
            // product are kept whatever their quantity. For example, lines with (product, 3),
            // (product, 0) and (no product, 0) leave only the first and third.
            if (this._StoreTransferHeader != null && this._StoreTransferHeader.StoreInDetails != null)
            {
                // Matching lines are collected first and removed in a second loop. Removing them
                // inside the first foreach would change the collection while it is being
                // enumerated.
                ArrayList items = new ArrayList();
                foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails stid in this._StoreTransferHeader.StoreInDetails)
                {
                    if (stid.Product != null && stid.Quantity == 0)
                        items.Add(stid);
                }
                foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails stid in items)
                {
                    this._StoreTransferHeader.StoreInDetails.RemoveItem(stid);
                }
                // Called only after all removals have been made.
                this._StoreTransferHeader.StoreInDetails.AcceptChanges();
            }
        }

        #region SerialScanner

        private bool IsShowingPM = false;
        private bool m_IsShowingSerialScanner = false;
        private MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails m_OutDetForSerialScanner;
        private MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails m_InDetForSerialScanner;
        private SCREEN_MODE _lastSerialScanner;

        #region Overide Base Form

        /// <summary>
        /// Disposes the designer components only on an explicit dispose (disposing true). The base
        /// class is called in both cases.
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
        #endregion

        #endregion    

        private bool nowDeletingRow = false;
        private bool nowDeleteLinkedProduct = false;
        private bool _afterRegexCorrection = false;
    }
}
