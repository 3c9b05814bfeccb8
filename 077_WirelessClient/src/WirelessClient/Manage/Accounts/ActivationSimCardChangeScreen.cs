/*
 * Shows the SIM card change history of one activation line in a grid and lets the user add a SIM
 * change, modify a history record or delete one. When a SIM number is entered, an inventory lookup
 * decides whether it is a stocked SIM or a customer-owned one and finds any phone linked to it.
 * Change then validates the input and asks about linked phones. If both old and new SIMs are
 * customer SIMs it records the change on the server directly; otherwise it looks up both SIMs in
 * inventory and fills a cash register document with return and activation lines. The flags
 * bOldSIMCustomer and bNewSIMCustomer, the cloned inventory records, _returnESN and
 * _newLinkedESNID carry state from the button handler through the asynchronous responses and
 * selector callbacks. Because the grid's view is sorted by descending ID, Rows[0] is always read
 * as the newest history record.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using cltcommon = WirelessClient.CommonLibrary ;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Sales;
using WirelessClient.CommonLibrary.Permissions;
using MelreVex.Wireless.Documents.Sales;
using NorneMex;
using Infragistics.Win.UltraWinGrid;
using Timeout = System.Threading.Timeout;
using ThreadState = System.Threading.ThreadState;
using WirelessClient.Properties;
using MelreVex.Manage.Product;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Service;

using MelreVex.DataValidation.Interfaces;
using Resources = WirelessClient.Properties.Resources;



namespace WirelessClient.Manage.Accounts
{
	public class ActivationSimCardChangeScreen : WirelessBaseForm
	{
		#region DataValidator
		/// <summary>
		/// Both validators come from the constructor and may stay null; every use checks for null
		/// before calling them.
		/// </summary>
		private IDataValidator esnValidator = null;
		private IDataValidator simValidator = null;
		#endregion
		
		#region Form designer variables
		/// <summary>
		/// Show validator error messages next to txtSIM and txtESN through an error provider, as
		/// set in InitializeComponent.
		/// </summary>
		private DataValidation.Controls.MaskValidatingControl simMaskValidating;
		private DataValidation.Controls.MaskValidatingControl esnMaskValidating;
		#endregion
		
		#region local variables
		/// <summary>
		/// Activation line whose history is shown; it is sent with every history query, change
		/// record and cash register line.
		/// </summary>
		private long lineNumber;
		/// <summary>
		/// Product ID of the SIM typed in txtSIM, set by the inventory check; 0 when the SIM was
		/// not found, and the Change handler treats 0 as "no product change".
		/// </summary>
		private int iNewSIMProductID;
		/// <summary>
		/// Owning screen; it supplies the line's current SIM text, SIMID and SIMSerial, its ESN
		/// state, the customer and the billing address.
		/// </summary>
		private ActivationScreen activationScreen;
		/// <summary>
		/// Holds the "DG" and "CBX" groups, whose store is switched to the selected row's store in
		/// setFields.
		/// </summary>
		private OnScreenFunctionPermissionManager osfpmManager;
		/// <summary>
		/// Sorted by descending ID and bound to the grid, so the newest history record is grid row
		/// 0.
		/// </summary>
		public DataView dv;

		/// <summary>
		/// Cloned inventory row of the SIM being replaced, chosen in the lookup response or through
		/// a selector, and used to build the refund line.
		/// </summary>
		private WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow oOldSIMProductRecord;
		/// <summary>
		/// Cloned inventory row of the incoming SIM; its product, price, tax and serial feed
		/// AddProductActivation.
		/// </summary>
		private WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow oNewSIMProductRecord;
		/// <summary>
		/// Copy of lblCustomerSIM.Visible taken when Change runs, so later callbacks see the value
		/// as it was at that moment.
		/// </summary>
		private bool bNewSIMCustomer=false;
		/// <summary>
		/// True when the history is empty or its newest row is marked as a customer SIM ("Y").
		/// </summary>
		private bool bOldSIMCustomer=false;
		/// <summary>
		/// Set by every text change of txtSIM and cleared when an inventory check starts, so Leave
		/// and Enter/Tab do not repeat a lookup for unchanged text.
		/// </summary>
		private bool bSIM_Edited=false;
		/// <summary>
		/// Register that receives the exchange lines; taken from ParentCashRegister, dropped when
		/// closed, and otherwise created on demand.
		/// </summary>
		private ICashRegister oCashRegister;
		#endregion local variables


		#region Form designer field variables
		private GroupBox gbxFields;
		private GroupBox gbxButtons;
		private Panel pblDataGrid;
		private Button btnChange;
		private Button btnDelete;
		private Button btnCancel;
		private NorneMex.MaskedTextBox txtNote;
		private Label label1;
		private Label lblNote;
		private Button btnClear;
		private Label lblSIM;
		private TextBox txtSIM;
		private StatusBar sbrSIM;
		private Button btnModify;
		public UltraGrid dgSIM;
		public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtDate;
		private ComboBox cbxUserStores;
		private Label label2;
		private Label lblInventoryStatusImage2;
		private Label lblInventoryStatusImage;
		private Label lblCustomerSIM;
        private Button btnSIMPicker;
        private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
		#endregion
		/// <summary>
		/// Read-only; shows the serial of the phone linked to the new SIM, and its text decides
		/// whether Change and Modify fetch a product description.
		/// </summary>
		private TextBox txtESN;
		/// <summary>
		/// Kept so its permission check can be rerun after a SIM is picked from several inventory
		/// matches.
		/// </summary>
		private ScreenFunctionPermissionManager _sfpManager;
		/// <summary>
		/// Whether the line's current phone is returned in the sale; set by the Change dialogs,
		/// read through IsReturnESN and cleared by ReturnOldESN.
		/// </summary>
		private bool _returnESN = false;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Label label3;
		/// <summary>
		/// Disabled copy of the Change button, shown in its place by CheckButtonStatus.
		/// </summary>
		private Button buttonFake;

		#region Constructors & Destructors

		/// <summary>
		/// Construction order matters: InitializeComponent must run before the permission managers
		/// bind controls, and osfpmManager must exist before resetFields, which moves the "CBX"
		/// group's store.
		/// </summary>
		public ActivationSimCardChangeScreen(
			ActivationScreen activationScreen,
			long lineNumber,
			IDataValidator esnVldt,
			IDataValidator simVldt
		)
			
		{
			// The form inherits the activation screen's client object and MDI parent.
			this.activationScreen = activationScreen;
			applicationClient = activationScreen.applicationClient;
			this.MdiParent = activationScreen.applicationClient;
		
			// Signature is the key isAccessAllowed checks for this screen.
			Signature = "M002A001S009" ;

			// Any result other than allowed ends construction here, before InitializeComponent runs.
			// The form then has no controls, and callers must not show it.
			if ( isAccessAllowed() != wscommon.Accessible.AllowSuccess )
				return ;

			InitializeComponent();

			// Registers Change, Modify and Delete under the default store and applies their
			// permissions at once.
			var spfe = new ScreenFunctionPermissionManager(ApplicationClient.Instance.MyPermissionManager);
			spfe.CurrentStoreID = ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE;
			spfe.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F001"), btnChange, true, true);
			spfe.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F002"), btnModify, true, true);
			spfe.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F003"), btnDelete, true, true);
			spfe.CheckManagedItemsPermissions();
			_sfpManager = spfe;

			// The combo is disabled in the designer, so it only displays the store; the "CBX"
			// group moves its value.
			cbxUserStores.DataSource = ApplicationClient.Instance.MyPermissionManager.AllUserAvailableStores();
			cbxUserStores.DisplayMember = "NickName" ;
			cbxUserStores.ValueMember = "ID" ;			
			
			// The "DG" group takes its location from the grid, so Modify and Delete follow the
			// store of the selected history row.
			var dm = new OnScreenFunctionPermissionManagedGroups(applicationClient.MyPermissionManager) {Name = "DG"};
			dm.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F002"), btnModify, true);
			dm.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F003"), btnDelete, true);
			dm.SetLocationInfoSource(dgSIM);
			
			// The "CBX" group ties Modify and Change to the store shown in the combo, checked
			// under the screen's own signature.
			var cm = new OnScreenFunctionPermissionManagedGroups(applicationClient.MyPermissionManager) {Name = "CBX"};
			cm.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F002"), btnModify, true);
			cm.Add(new wscommon.UserAccessControl.ItemSignature("M002A001S009F001"), btnChange, true);
			cm.SetLocationInfoSource(cbxUserStores, new wscommon.UserAccessControl.ItemSignature("M002A001S009"));

			osfpmManager = new OnScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
			osfpmManager.AddManagedGroup(dm);
			osfpmManager.AddManagedGroup(cm);
			osfpmManager.CheckManagedItemsPermissions();

			this.lineNumber = lineNumber;

			// A fresh dataset for this form; the history table and the inventory lookup table both
			// live in it.
			this.dataset = new WW.Common.Data.WirelessDataSet();

			dv = new DataView(this.dataset.simCardHistory);
			dv.Sort = "ID desc" ;
			// Binding the sorted view keeps grid row 0 as the record with the highest ID.
			this.dgSIM.DataSource = this.dv ;
			
			// Runs after osfpmManager is built because it sets the "CBX" group's store.
			this.resetFields();

			#region DataValidation Controls
			// Subscribing here makes validation results appear next to the text boxes.
			if(null != simVldt)
			{
				simValidator = simVldt;
				simValidator.OnAfterValidation += new AfterValidationEventHandler(sim_OnAfterValidation);
			}

			if(null != esnVldt)
			{
				esnValidator = esnVldt;
				esnValidator.OnAfterValidation += new AfterValidationEventHandler(esn_OnAfterValidation);
			}
			#endregion
		
			// Checked once here and again after every server response that re-enables btnChange.
			CheckButtonStatus();
		}


		/// <summary>
		/// Hides the Change button and shows the disabled copy when the activation has a cancel
		/// date and configuration forbids exchanges on cancelled activations. A cancel date of ""
		/// or "0" counts as not cancelled, so "0" leaves the button alone. The method never makes
		/// btnChange visible again.
		/// </summary>
		private void CheckButtonStatus()
		{
			if (activationScreen.selectedActivationRecord != null)
			{
                object oCancelDate = activationScreen.selectedActivationRecord["cancelDate"];
				if (!(oCancelDate.ToString().Equals("") || oCancelDate.ToString().Equals("0")))
				{
					if (!(bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Activation.AllowCancelledExchange"))
					{
						btnChange.Visible=false;
 						buttonFake.Visible=true;
					}
				}
			}
		}


		/// <summary>
		/// Raised after a change is recorded directly or after the cash register document is saved.
		/// </summary>
		public event OnSIMExchangeCompleletedDelegate OnSIMExchangeCompleletedEvent ;

		/// <summary>
		/// Forwards the change details to the subscribers; the ID is the new history record ID, or
		/// 0 when it is not known.
		/// </summary>
		public void RaiseOnSIMExchangeCompleletedEvent(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
		{
			// If there are no subscribers, don't fire the event
			if(null != OnSIMExchangeCompleletedEvent )
			{
				OnSIMExchangeCompleletedEvent(iLineNumber, ID, sSIM, dtChangeDate, sNotes, StoreID) ;
			}
		}

		/// <summary>
		/// Raised only when a modified record was the line's current SIM record before the edit.
		/// </summary>
		public event OnSIMHistocialRecordUpdatedDelegate OnSIMHistocialRecordUpdatedEvent ;

		public void RaiseOnSIMHistocialRecordUpdatedEvent(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID)
		{
			// If there are no subscribers, don't fire the event
			if(null != OnSIMHistocialRecordUpdatedEvent )
			{
				OnSIMHistocialRecordUpdatedEvent(iLineNumber, ID, sSIM, dtChangeDate, sNotes, StoreID) ;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();

                // Clearing happens only on explicit disposal, not in finalization.
                ApplicationClient.dataset.simCardHistory.Clear();
					
			}
			base.Dispose( disposing );
		}
		#endregion


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationSimCardChangeScreen));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(6056960);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.simMaskValidating = new DataValidation.Controls.MaskValidatingControl();
            this.esnMaskValidating = new DataValidation.Controls.MaskValidatingControl();
            this.gbxFields = new System.Windows.Forms.GroupBox();
            this.lblInventoryStatusImage = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnSIMPicker = new System.Windows.Forms.Button();
            this.lblCustomerSIM = new System.Windows.Forms.Label();
            this.lblInventoryStatusImage2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxUserStores = new System.Windows.Forms.ComboBox();
            this.txtDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblNote = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSIM = new System.Windows.Forms.Label();
            this.txtNote = new NorneMex.MaskedTextBox();
            this.txtSIM = new System.Windows.Forms.TextBox();
            this.txtESN = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.pblDataGrid = new System.Windows.Forms.Panel();
            this.dgSIM = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.sbrSIM = new System.Windows.Forms.StatusBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonFake = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).BeginInit();
            this.gbxFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.pblDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSIM)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(688, 216);
            // 
            // simMaskValidating
            // 
            this.simMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.TopLeft;
            this.simMaskValidating.ContainerControl = this;
            this.simMaskValidating.MessageLabel = null;
            this.simMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.ERROR_PROVIDER;
            // 
            // esnMaskValidating
            // 
            this.esnMaskValidating.AnchorQuadrant = DataValidation.Controls.BallonControl.AnchorQuadrant.TopRight;
            this.esnMaskValidating.ContainerControl = this;
            this.esnMaskValidating.MessageLabel = null;
            this.esnMaskValidating.MessageViewBy = DataValidation.Controls.MessageViewBy.ERROR_PROVIDER;
            // 
            // gbxFields
            // 
            this.gbxFields.Controls.Add(this.lblInventoryStatusImage);
            this.gbxFields.Controls.Add(this.btnSIMPicker);
            this.gbxFields.Controls.Add(this.lblCustomerSIM);
            this.gbxFields.Controls.Add(this.lblInventoryStatusImage2);
            this.gbxFields.Controls.Add(this.label2);
            this.gbxFields.Controls.Add(this.cbxUserStores);
            this.gbxFields.Controls.Add(this.txtDate);
            this.gbxFields.Controls.Add(this.lblNote);
            this.gbxFields.Controls.Add(this.label1);
            this.gbxFields.Controls.Add(this.lblSIM);
            this.gbxFields.Controls.Add(this.txtNote);
            this.gbxFields.Controls.Add(this.txtSIM);
            this.gbxFields.Controls.Add(this.txtESN);
            this.gbxFields.Controls.Add(this.label3);
            this.gbxFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxFields.Location = new System.Drawing.Point(0, 0);
            this.gbxFields.Name = "gbxFields";
            this.gbxFields.Size = new System.Drawing.Size(632, 152);
            this.gbxFields.TabIndex = 0;
            this.gbxFields.TabStop = false;
            // 
            // lblInventoryStatusImage
            // 
            this.lblInventoryStatusImage.ImageList = this.imageList1;
            this.lblInventoryStatusImage.Location = new System.Drawing.Point(16, 22);
            this.lblInventoryStatusImage.Name = "lblInventoryStatusImage";
            this.lblInventoryStatusImage.Size = new System.Drawing.Size(16, 16);
            this.lblInventoryStatusImage.TabIndex = 38;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            // 
            // btnSIMPicker
            // 
            this.btnSIMPicker.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSIMPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSIMPicker.Image = ((System.Drawing.Image)(resources.GetObject("btnSIMPicker.Image")));
            this.btnSIMPicker.Location = new System.Drawing.Point(266, 20);
            this.btnSIMPicker.Name = "btnSIMPicker";
            this.btnSIMPicker.Size = new System.Drawing.Size(28, 20);
            this.btnSIMPicker.TabIndex = 37;
            this.btnSIMPicker.UseVisualStyleBackColor = false;
            this.btnSIMPicker.Click += new System.EventHandler(this.btnSIMPicker_Click);
            // 
            // lblCustomerSIM
            // 
            this.lblCustomerSIM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomerSIM.ForeColor = System.Drawing.Color.DarkRed;
            this.lblCustomerSIM.Location = new System.Drawing.Point(112, 44);
            this.lblCustomerSIM.Name = "lblCustomerSIM";
            this.lblCustomerSIM.Size = new System.Drawing.Size(148, 8);
            this.lblCustomerSIM.TabIndex = 36;
            this.lblCustomerSIM.Text = "* Customer SIM Card";
            this.lblCustomerSIM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCustomerSIM.Visible = false;
            // 
            // lblInventoryStatusImage2
            // 
            this.lblInventoryStatusImage2.Location = new System.Drawing.Point(18, 20);
            this.lblInventoryStatusImage2.Name = "lblInventoryStatusImage2";
            this.lblInventoryStatusImage2.Size = new System.Drawing.Size(16, 16);
            this.lblInventoryStatusImage2.TabIndex = 31;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(376, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 7;
            this.label2.Text = "In Store";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Enabled = false;
            this.cbxUserStores.Location = new System.Drawing.Point(432, 88);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.Size = new System.Drawing.Size(190, 21);
            this.cbxUserStores.TabIndex = 2;
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(104, 88);
            this.txtDate.Name = "txtDate";
            this.txtDate.Nullable = false;
            this.txtDate.Size = new System.Drawing.Size(88, 21);
            this.txtDate.SupportThemes = false;
            this.txtDate.TabIndex = 1;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(64, 120);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(32, 16);
            this.lblNote.TabIndex = 5;
            this.lblNote.Text = "Note";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(40, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "As of Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblSIM
            // 
            this.lblSIM.Location = new System.Drawing.Point(48, 22);
            this.lblSIM.Name = "lblSIM";
            this.lblSIM.Size = new System.Drawing.Size(54, 16);
            this.lblSIM.TabIndex = 3;
            this.lblSIM.Text = "SIM Card";
            this.lblSIM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNote
            // 
            this.txtNote.Currency = null;
            this.txtNote.Location = new System.Drawing.Point(104, 120);
            this.txtNote.Masked = NorneMex.Mask.None;
            this.txtNote.MaxLength = 255;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(520, 20);
            this.txtNote.TabIndex = 3;
            // 
            // txtSIM
            // 
            this.txtSIM.Location = new System.Drawing.Point(104, 20);
            this.txtSIM.MaxLength = 50;
            this.txtSIM.Name = "txtSIM";
            this.txtSIM.Size = new System.Drawing.Size(154, 20);
            this.txtSIM.TabIndex = 0;
            this.txtSIM.TextChanged += new System.EventHandler(this.txtSIM_TextChanged);
            this.txtSIM.Leave += new System.EventHandler(this.txtSIM_Leave);
            this.txtSIM.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSIM_KeyUp);
            // 
            // txtESN
            // 
            this.txtESN.Location = new System.Drawing.Point(104, 56);
            this.txtESN.MaxLength = 50;
            this.txtESN.Name = "txtESN";
            this.txtESN.ReadOnly = true;
            this.txtESN.Size = new System.Drawing.Size(154, 20);
            this.txtESN.TabIndex = 0;
            this.txtESN.TextChanged += new System.EventHandler(this.txtESN_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Linked Serial #";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.buttonFake);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Controls.Add(this.btnModify);
            this.gbxButtons.Controls.Add(this.btnDelete);
            this.gbxButtons.Controls.Add(this.btnChange);
            this.gbxButtons.Controls.Add(this.btnClear);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxButtons.Location = new System.Drawing.Point(0, 0);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(632, 40);
            this.gbxButtons.TabIndex = 1;
            this.gbxButtons.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(520, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(104, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Close";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnModify.Image = ((System.Drawing.Image)(resources.GetObject("btnModify.Image")));
            this.btnModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnModify.Location = new System.Drawing.Point(136, 12);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(104, 23);
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "Modify Selected";
            this.btnModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(264, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 23);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnChange
            // 
            this.btnChange.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
            this.btnChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnChange.Location = new System.Drawing.Point(8, 12);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(104, 23);
            this.btnChange.TabIndex = 5;
            this.btnChange.Text = "Change SIM #";
            this.btnChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClear.Location = new System.Drawing.Point(392, 12);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(104, 23);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "Clear Fields";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pblDataGrid
            // 
            this.pblDataGrid.Controls.Add(this.dgSIM);
            this.pblDataGrid.Controls.Add(this.sbrSIM);
            this.pblDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pblDataGrid.Location = new System.Drawing.Point(0, 0);
            this.pblDataGrid.Name = "pblDataGrid";
            this.pblDataGrid.Size = new System.Drawing.Size(632, 133);
            this.pblDataGrid.TabIndex = 3;
            // 
            // dgSIM
            // 
            this.dgSIM.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.LightGray;
            appearance2.FontData.SizeInPoints = 8F;
            this.dgSIM.DisplayLayout.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.SlateGray;
            appearance3.BackColor2 = System.Drawing.Color.Silver;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.Color.SlateGray;
            appearance3.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.SizeInPoints = 9.25F;
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlign = Infragistics.Win.HAlign.Left;
            this.dgSIM.DisplayLayout.CaptionAppearance = appearance3;
            this.dgSIM.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.dgSIM.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgSIM.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
            this.dgSIM.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgSIM.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance4.BackColor = System.Drawing.Color.Gainsboro;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance4.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance4.ForeColor = System.Drawing.Color.Black;
            this.dgSIM.DisplayLayout.Override.HeaderAppearance = appearance4;
            this.dgSIM.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgSIM.DisplayLayout.Override.NullText = "";
            appearance5.BackColor = System.Drawing.Color.AliceBlue;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgSIM.DisplayLayout.Override.RowAlternateAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.Ivory;
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgSIM.DisplayLayout.Override.RowAppearance = appearance6;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.dgSIM.DisplayLayout.Override.RowSelectorAppearance = appearance7;
            this.dgSIM.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.dgSIM.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Sychronized;
            appearance8.BackColor = System.Drawing.Color.LightSlateGray;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgSIM.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.dgSIM.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgSIM.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgSIM.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance12.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance12;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance13;
            this.dgSIM.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.dgSIM.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            appearance14.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance14.ImageVAlign = Infragistics.Win.VAlign.Middle;
            valueList1.Appearance = appearance14;
            valueList1.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText;
            this.dgSIM.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList1});
            this.dgSIM.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgSIM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSIM.Location = new System.Drawing.Point(0, 0);
            this.dgSIM.Name = "dgSIM";
            this.dgSIM.Size = new System.Drawing.Size(632, 117);
            this.dgSIM.TabIndex = 5;
            this.dgSIM.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgSIM_InitializeLayout);
            this.dgSIM.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgSIM_AfterSelectChange);
            this.dgSIM.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgSIM_BeforeRowsDeleted);
            // 
            // sbrSIM
            // 
            this.sbrSIM.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbrSIM.Location = new System.Drawing.Point(0, 117);
            this.sbrSIM.Name = "sbrSIM";
            this.sbrSIM.Size = new System.Drawing.Size(632, 16);
            this.sbrSIM.SizingGrip = false;
            this.sbrSIM.TabIndex = 0;
            this.sbrSIM.Text = "Records:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbxButtons);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 285);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 40);
            this.panel1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbxFields);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(632, 152);
            this.panel2.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pblDataGrid);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(632, 133);
            this.panel3.TabIndex = 6;
            // 
            // buttonFake
            // 
            this.buttonFake.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonFake.Enabled = false;
            this.buttonFake.Image = ((System.Drawing.Image)(resources.GetObject("buttonFake.Image")));
            this.buttonFake.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonFake.Location = new System.Drawing.Point(19, 13);
            this.buttonFake.Name = "buttonFake";
            this.buttonFake.Size = new System.Drawing.Size(104, 23);
            this.buttonFake.TabIndex = 10;
            this.buttonFake.Text = "Change SIM #";
            this.buttonFake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonFake.Visible = false;
            // 
            // ActivationSimCardChangeScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(632, 325);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(640, 359);
            this.Name = "ActivationSimCardChangeScreen";
            this.Text = "Activation SIM Card Number History";
            this.Load += new System.EventHandler(this.ActivationCellPhoneChangeScreen_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simMaskValidating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esnMaskValidating)).EndInit();
            this.gbxFields.ResumeLayout(false);
            this.gbxFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.pblDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSIM)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Disposes the form directly, which also runs the history table clearing above.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Dispose(true);
		}

		/// <summary>
		/// Replaces the default custPhone and custSim words with localized ones; both are static,
		/// so the change applies to every instance.
		/// </summary>
		private void ActivationCellPhoneChangeScreen_Load(object sender, System.EventArgs e)
		{
			custPhone = Resources.CUSTOMERPHONEWords;
			custSim = Resources.CUSTOMERSIMWords;

			// History is loaded synchronously before the form is shown.
			LoadSIM_History();
			if (simValidator != null)
			{
				// Primes the SIM validator with the current text, which is empty after
				// resetFields.
				simValidator.Data = this.txtSIM.Text;
			}
		}

		/// <summary>
		/// Reads the stores the user may see for this screen as a comma-separated list, e.g. "3,7"
		/// becomes {3, 7}, and asks the server for the line's history in those stores. An empty
		/// list loads nothing and leaves the grid empty; a non-numeric entry makes int.Parse throw.
		/// </summary>
		private void LoadSIM_History()
		{
			string sStores = applicationClient.MyPermissionManager.GetAllowedStoresForItemCSV(
				new wscommon.UserAccessControl.ItemSignature("M002A001S009"
				), false);

			if(sStores.Length > 0)
			{
				string[] sStoreArr = sStores.Split(',');
				int[] iStoreArr = new int[sStoreArr.Length];
				for (int j = 0; j < sStoreArr.Length; j++)
				{
					iStoreArr[j] = int.Parse(sStoreArr[j]);
				}

				Hashtable ht = new Hashtable();
				// The line number is narrowed to int for this query.
				ht["LineNumber"] = (int)lineNumber;
				ht["Stores"] = iStoreArr;
				// The response dataset is merged and then disposed when the using block ends.
				using (System.Data.DataSet ds = (System.Data.DataSet)(MelreVex.Wireless.Service.Facade.Interfaces.DataSetResponse)TransportFacade.CallDac("Accounts.SIMHistory", ht))
					onLoadResponse(ds);
			}
		}

		/// <summary>
		/// Replaces the whole history table with the response, updates the record count and
		/// highlights the current SIM row. Merge errors are only logged, leaving whatever rows
		/// remain in the table.
		/// </summary>
		private void onLoadResponse(System.Data.DataSet responseDataSet)
		{
			// The first call works on the rows still present before the table is cleared.
			HighlightCurrentSimRecord();

			try
			{
                dataset.simCardHistory.Clear();
				// Merging into the typed dataset makes the rows appear in the grid through dv.
				WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, responseDataSet);
				sbrSIM.Text = GetLocalizedString("RecordsWord") + ": " + dv.Count.ToString();

				HighlightCurrentSimRecord();
			}
			catch(Exception ep)
			{
				ApplicationClient.WriteExceptionToLog(ep);
			}

		}

		/// <summary>
		/// Returns the highest ID among history rows whose SIM equals the activation screen's
		/// current SIM, or 0 when none matches. Example: rows ID 5 SIM A, ID 9 SIM B, ID 12 SIM A
		/// with current SIM A give 12.
		/// </summary>
		private long GetCurrentSimID()
		{
			long iID = 0;
			foreach(UltraGridRow rowHistory in this.dgSIM.Rows)
			{
				if(System.Convert.ToInt32(rowHistory.Cells["ID"].Value)  > iID)
				{
					if (rowHistory.Cells["sim"].Value.ToString() == activationScreen.txtSim.Text)
					{
						iID = System.Convert.ToInt32(rowHistory.Cells["ID"].Value);
					}
				}
			}

			return iID;
		}

		/// <summary>
		/// Uses the same rule as GetCurrentSimID to find the current row, removes bold from all
		/// rows and bolds, selects and activates that row. Selecting it fires AfterSelectChange,
		/// which copies the row into the editors through setFields.
		/// </summary>
		private void HighlightCurrentSimRecord()
		{
			UltraGridRow currentRow = null;

			long iID = 0;
			foreach(UltraGridRow rowHistory in this.dgSIM.Rows)
			{
				rowHistory.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;
				if(System.Convert.ToInt32(rowHistory.Cells["ID"].Value)  > iID)
				{
					if (rowHistory.Cells["sim"].Value.ToString() == activationScreen.txtSim.Text)
					{
						iID = System.Convert.ToInt32(rowHistory.Cells["ID"].Value);
						currentRow = rowHistory;
					}
				}
			}

			if(null != currentRow)
			{
				currentRow.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
				currentRow.Selected = true;
				currentRow.Activated = true;
			}
			
		}

		/// <summary>
		/// Copies the first selected row into the editors; does nothing when no row is selected.
		/// </summary>
		private void setFields()
		{
			if(0 == dgSIM.Selected.Rows.Count)
				return ;
			
			this.txtSIM.Text = System.Convert.ToString(this.dgSIM.Selected.Rows[0].Cells["SIM"].Value);

			// A history row without a change date shows today's date instead.
			if (this.dgSIM.Selected.Rows[0].Cells["ChangeDate"].Value == DBNull.Value)
				this.txtDate.Value = DateTime.Now;
			else
				this.txtDate.Value = this.dgSIM.Selected.Rows[0].Cells["ChangeDate"].Value;

			this.txtNote.Text = System.Convert.ToString(this.dgSIM.Selected.Rows[0].Cells["notes"].Value);
			
			// Both permission groups now use the selected row's store, so button availability
			// follows that row.
			osfpmManager.GetManagedGroup("DG").SetCurrentStoreID(this.dgSIM.Selected.Rows[0].Cells["storeID"].Value);
			osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(this.dgSIM.Selected.Rows[0].Cells["storeID"].Value);

			// The customer SIM label reflects the row, and Change and Modify read this label
			// later.
			lblCustomerSIM.Visible = (this.dgSIM.Selected.Rows[0].Cells["CustomerSim"].Value).ToString() == "Y";
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.resetFields();
		}

		/// <summary>
		/// Clears the editors, drops the grid selection and returns the "CBX" group to the default
		/// store.
		/// </summary>
		private void resetFields()
		{
			this.txtSIM.Text = "";
			this.txtDate.Value = DateTime.Now;
			this.txtNote.Text = "";

			if(0 < dgSIM.Selected.Rows.Count)
				this.dgSIM.Selected.Rows[0].Selected = false ;

			osfpmManager.GetManagedGroup("CBX").SetCurrentStoreID(applicationClient.MyPermissionManager.DEFAULT_STORE);

			this.txtESN.Text = string.Empty;

			// ImageIndex -1 removes the inventory status image; the lookup sets 0 or 1.
			this.lblInventoryStatusImage.ImageIndex = -1;
			this.lblInventoryStatusImage2.ImageIndex = -1;

		}

		/// <summary>
		/// Runs the change on SyncOperation with so_simchange, the event that an inventory check
		/// resets when sent and sets again in its response.
		/// </summary>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			SyncOperation.DoOperation(so_simchange, new System.Threading.ThreadStart(invoke_btnChangeClick));
		}

		/// <summary>
		/// Validates the input, settles how linked phones are handled, then either records a
		/// customer-to-customer change at once or sends an inventory query whose response continues
		/// the exchange.
		/// </summary>
		private void invoke_btnChangeClick()
		{
			// check if the value of sim number changed, if not, can not add the new record
			if(0 == this.txtSIM.Text.Length)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__ENTER_SIM_CARD_NUMBER),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);
				return ;
			}

			// Refuses when the newest record already has this SIM and either the product ID
			// matches or no product was found. Example: newest "8901" with product 42, typed
			// "8901" with product 0 or 42 is refused; with product 57 it continues.
			if(0 < this.dgSIM.Rows.Count && this.dgSIM.Rows[0].Cells["SIM"].Value.ToString() == this.txtSIM.Text )
			{
				if((!(this.dgSIM.Rows[0].Cells["ProductID"].Value is System.DBNull) && System.Convert.ToInt32(this.dgSIM.Rows[0].Cells["ProductID"].Value) == iNewSIMProductID) || iNewSIMProductID == 0)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__UNCHANGED_SIM_CARD_NUMBER),
						ResManager.DefaultMessageCaption,
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						);
					return ;
				}
			}

			// The newest history record must match the activation screen's SIM, otherwise the
			// exchange is refused.
			if(0 < this.dgSIM.Rows.Count && this.dgSIM.Rows[0].Cells["SIM"].Value.ToString() != activationScreen.txtSim.Text)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__SIM_CHANGE_MISMATCH),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);
				return ;
			}


			//新的簡卡號碼格式驗證
			ProductDescription desc = null;
			// This local desc is fetched only when the new SIM shows a linked phone and hides the
			// desc field that IsESNLinked caches.
			if (0 < txtESN.Text.Length)
			{
				desc = TransportFacade.GetProductDescriptionInStock(iNewSIMProductID, this.txtSIM.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			}

			bool validationErr = false;
			// The SIM validator is skipped when the text is the customer SIM word, compared in
			// upper case. Both validators run before returning, so both errors can show together.
			if (custSim != this.txtSIM.Text.ToUpper() && simValidator != null)
			{
				if (!simValidator.Validate())
				{
					validationErr = true;
				}
			}
			if (desc != null && desc.MasterProductID != null && custPhone != this.txtESN.Text.ToUpper() && esnValidator != null)
			{
				if (!esnValidator.Validate())
				{
					validationErr = true;
				}
			}
			if (validationErr)
			{
				return;
			}

			// Snapshots the customer flags that the asynchronous response and OnCompleteSIMChange
			// will read.
			bNewSIMCustomer = lblCustomerSIM.Visible;

			string sOldSIM="";
			// With no history the old SIM counts as a customer SIM and its serial stays empty.
			if (this.dgSIM.Rows.Count == 0)
			{
				bOldSIMCustomer = true;
			}
			else
			{
				bOldSIMCustomer = (!(this.dgSIM.Rows[0].Cells["CustomerSIM"].Value is System.DBNull)) && (this.dgSIM.Rows[0].Cells["CustomerSIM"].Value.ToString() == "Y");
				sOldSIM=this.dgSIM.Rows[0].Cells["SIM"].Value.ToString(); 
			}

			// Neither SIM comes from inventory, so no sale is needed and the change is recorded
			// directly.
			if(bOldSIMCustomer && bNewSIMCustomer )
			{
				RecordSimCardChange();
				return;
			}

			int iStoreID_New = 0;

			// The old SIM is looked up in the newest record's store, 0 when there is none; the new
			// SIM is always looked up in the default store.
			int iStoreID_Old;
			if (this.dgSIM.Rows.Count > 0)
			{
				iStoreID_Old = System.Convert.ToInt32(this.dgSIM.Rows[0].Cells["StoreID"].Value);
			}
            else
            {
                iStoreID_Old = 0;
            }
			iStoreID_New = ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE;

			// The old product filter is added only for a positive product ID, while the new one is
			// always added, e.g. " and ProductID=42", even when the ID is 0.
			string sOldFilter = "";
			if (this.dgSIM.Rows.Count > 0 && (!(this.dgSIM.Rows[0].Cells["ProductID"].Value is System.DBNull)) && System.Convert.ToInt32(this.dgSIM.Rows[0].Cells["ProductID"].Value) > 0)
			{
				sOldFilter = " and ProductID=" + System.Convert.ToInt32(this.dgSIM.Rows[0].Cells["ProductID"].Value).ToString();
			}

			string sNewFilter="";
			sNewFilter = " and ProductID=" + this.iNewSIMProductID.ToString();

			// check the dependencies
			_returnESN = false;

			// _newLinkedESNID -1 means the new SIM has no linked phone. If the current SIM has
			// one, Yes marks that phone for return, No unlinks it from the current SIM and drops
			// the cached desc so IsESNLinked asks again, Cancel aborts.
			if (_newLinkedESNID == -1)
			{
				//no new ESN was linked to simcard
				if (this.IsESNLinked)
				{
					switch (System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.REPLACECOMPLETESIMWITHLINKEDESN),
						ResManager.GetString(ResourceMessage.INFORMATION),
						MessageBoxButtons.YesNoCancel,
						MessageBoxIcon.Information))
					{
						case DialogResult.Yes:
							_returnESN =true;
							break;
						case DialogResult.No:
							// The unlink runs on the server at once, before the exchange is
							// confirmed.
							TransportFacade.GetProductManager().ServiceOperation(o => { o.UnlinkSIM2(activationScreen.SIMID, activationScreen.SIMSerial); });
							this.desc = null;
							break;
						case DialogResult.Cancel:
							return;

					}
				}
			}
			else   //linked ESN was generated by new simcard input
			{
				// Here the new SIM brings its own phone, and the question is asked before the
				// current SIM's link is checked.
				DialogResult linkedResult = System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.REPLACELINKEDESN),
					ResManager.GetString(ResourceMessage.INFORMATION),
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Information);
				// When the current SIM is linked too, No unlinks both SIMs and forgets the new
				// link, Yes leaves _returnESN false, and Cancel aborts.
				if (this.IsESNLinked)
				{
					switch (linkedResult)
					{
						case DialogResult.No:
							TransportFacade.GetProductManager().ServiceOperation(o => { o.UnlinkSIM2(activationScreen.SIMID, activationScreen.SIMSerial); });
							TransportFacade.GetProductManager().ServiceOperation(o => { o.UnlinkSIM2(iNewSIMProductID, txtSIM.Text); });
							this._newLinkedESNID = -1;
							this._newLinkedESNSerial = string.Empty;
							this.desc = null;
							break;
						case DialogResult.Cancel:
							return;
					}
				}
				else
				{
					// When only the new SIM is linked, Yes marks the current phone for return and
					// No unlinks the new SIM from its phone.
					switch (linkedResult)
					{
						case DialogResult.Yes:
							_returnESN = true;
							break;
						case DialogResult.No:
							TransportFacade.GetProductManager().ServiceOperation(o => { o.UnlinkSIM2(iNewSIMProductID, this.txtSIM.Text); });
							this._newLinkedESNID = -1;
							this._newLinkedESNSerial = string.Empty;
							break;
						case DialogResult.Cancel:
							return;
					}
				}
			}

			// The query matches the old SIM in its store with status 'O' and the new SIM in the
			// default store with status 'I', depending on which SIMs are stocked. The
			// both-customer case returned earlier, so exactly one of the three Where clauses
			// applies. Single quotes in serials are doubled.
			wscommon.SelectMessage messageIdentifyCustomerSim = new wscommon.SelectMessage("vw_SerialItemInventoryLookup");
			if (!bOldSIMCustomer && bNewSIMCustomer)
			{//旧的是非客户sim，新的是客户sim
				messageIdentifyCustomerSim.Where = "StoreID=" + iStoreID_Old.ToString() + " and Serial1 ='" + sOldSIM.Replace("'", "''") + "' and InventoryStatus='O' " + sOldFilter;
			}

			if (bOldSIMCustomer && !bNewSIMCustomer)
			{//旧的是客户sim，新的是非客户sim
				messageIdentifyCustomerSim.Where = "StoreID=" + iStoreID_New.ToString() + " and Serial1 ='" + this.txtSIM.Text.Replace("'", "''") + "' and InventoryStatus='I' " + sNewFilter;
			}

			if (!bOldSIMCustomer && !bNewSIMCustomer)
			{//新的、旧的都是非客户sim
				messageIdentifyCustomerSim.Where = "(StoreID=" + iStoreID_Old.ToString() + " and Serial1 ='" + sOldSIM.Replace("'", "''") + "' and InventoryStatus='O' " + sOldFilter + " ) or "
												 + "(StoreID=" + iStoreID_New.ToString() + " and Serial1 ='" + this.txtSIM.Text.Replace("'", "''") + "' and InventoryStatus='I' " + sNewFilter + " ) ";
			}

			// Change stays disabled until onSIMProductInfoLookupResponse re-enables it.
			if (SendRequest(new onResponseFunctionPointer(onSIMProductInfoLookupResponse), messageIdentifyCustomerSim.ToString()))
				  btnChange.Enabled = false;

		}


		/// <summary>
		/// Records a "Customer SIM" history entry for the given line with today's date at midnight,
		/// product 0, the default store and the current user. The callback is null, so no response
		/// is handled.
		/// </summary>
		public static void RecordSimCardChangeAsCustomer(long atvLineNumber)
		{
			DateTime chgDate = DateTime.Now;

			wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spSIMCardExchange");
			message.addParameter("linenumber", atvLineNumber);
			message.addParameter("SIM", "Customer SIM");
			message.addParameter("SIM_PROD_ID", 0);
			message.addParameter("IsCustomerSIM", "Y");
			message.addParameter("ChangeDate", chgDate.ToString("yyyy-MM-dd") + "T00:00:00");
			message.addParameter("Notes", string.Empty);
			message.addParameter("StoreID", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
			message.addParameter("User", ApplicationClient.Instance.cltCommunicationManager.UserName);
			message.addParameter("RETURN_VALUE", "NEXT_ID");

			TransportFacade.CallSendToServer(message.ToString(), null);
		}


		/// <summary>
		/// Sends the typed SIM, customer flag, date, note, default store and user to the SIM
		/// exchange procedure and asks for the new record ID back. onChangeSIMResponse adds the
		/// matching grid row.
		/// </summary>
		public void RecordSimCardChange()
		{
			wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spSIMCardExchange");
			message.addParameter("linenumber", lineNumber);
			message.addParameter("SIM", this.txtSIM.Text);
			message.addParameter("SIM_PROD_ID", 0);
			message.addParameter("IsCustomerSIM", this.lblCustomerSIM.Visible ? "Y" : "N");
			// Only the date part is kept, written as "yyyy-MM-dd" followed by "T00:00:00".
			message.addParameter("ChangeDate", this.txtDate.DateTime.ToString("yyyy-MM-dd") + "T00:00:00");
			message.addParameter("Notes", this.txtNote.Text);
			message.addParameter("StoreID", this.applicationClient.MyPermissionManager.DEFAULT_STORE);
			message.addParameter("User", this.applicationClient.cltCommunicationManager.UserName);

			message.addParameter("RETURN_VALUE", "NEXT_ID");
			if(SendRequest(new onResponseFunctionPointer(onChangeSIMResponse), message.ToString()) )
				btnChange.Enabled = false;
		}

		/// <summary>
		/// Builds a caret-separated string: a fixed tag, line, SIM, product ID, customer flag, date
		/// at midnight, note, default store and user. Example:
		/// "SIMCardExchange^1234^8901^42^N^&lt;date&gt;T00:00:00^note^3^user". It is attached to
		/// the SIM lines put on the cash register.
		/// </summary>
		public string GetSIMCardSpecialInstructionsString()
		{
			return "SIMCardExchange^" + lineNumber.ToString() + "^" + txtSIM.Text + "^" + iNewSIMProductID.ToString()
				+ "^" + (lblCustomerSIM.Visible ? "Y" : "N") + "^" + txtDate.DateTime.ToString("yyyy-MM-dd") + "T00:00:00"
				+ "^" + this.txtNote.Text + "^" + applicationClient.MyPermissionManager.DEFAULT_STORE + "^"
				+ this.applicationClient.cltCommunicationManager.UserName;
		}

		/// <summary>
		/// Re-enables Change, merges the inventory lookup and fixes the old and new SIM records.
		/// For each non-customer SIM, one match is cloned directly; several matches open a selector
		/// whose callback continues the chain, and this method returns. With no match the previous
		/// record is kept. Then OnCompleteSIMChange builds the sale.
		/// </summary>
		public void onSIMProductInfoLookupResponse(string response)
		{
			btnChange.Enabled = true;
			// Reapplies the cancelled-activation rule, which may hide the Change button just
			// enabled.
			CheckButtonStatus();

			if(TryResponse(response))
			{
				try
				{
					dataset.vw_SerialItemInventoryLookup.Clear();
					wscommon.ResponseMessage rm = wscommon.ResponseMessage.RestoreObject(response);
					using (System.Data.DataSet ds = new System.Data.DataSet())
					{
						ds.ReadXml(new System.IO.StringReader(rm.Data));
						WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
					}

					string oldSIM = "";
					if (this.dgSIM.Rows.Count > 0)
					{
						oldSIM = this.dgSIM.Rows[0].Cells["SIM"].Value.ToString();
					}
					// These views filter by serial only; OnCompleteSIMChange also requires the old
					// SIM to have status 'O'.
					DataView oldSimDV = new DataView(dataset.vw_SerialItemInventoryLookup);
					oldSimDV.RowFilter = "Serial1='" + oldSIM + "'";

					DataView newSimDV = new DataView(dataset.vw_SerialItemInventoryLookup);
					newSimDV.RowFilter = "Serial1='" + this.txtSIM.Text + "'";

					if (!bOldSIMCustomer)
					{
						if (1 == oldSimDV.Count)
						{
							oOldSIMProductRecord = cltcommon.HelperFunctions.CloneRow(oldSimDV[0].Row) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
						}
						else if (1 < oldSimDV.Count)
						{
							WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, oldSimDV) ;
							_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnOldSIMSelectProductResponse) ;
							_spSelector.Show();

							return;
						}
					}
					if(!bNewSIMCustomer)
					{
						if(1 == newSimDV.Count)
						{
							oNewSIMProductRecord = cltcommon.HelperFunctions.CloneRow(newSimDV[0].Row) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
						}
						else if(1 < newSimDV.Count)
						{
							// A record chosen earlier from several matches is reused when its
							// serial still equals the typed SIM, so the user is not asked twice.
							if (oNewSIMProductRecord == null)
							{
								WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, newSimDV) ;
								_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnNewSIMSelectProductResponse) ;
								_spSelector.Show();
								return;
							}
							else if (oNewSIMProductRecord["Serial1"].ToString() != this.txtSIM.Text)
							{
								WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, newSimDV) ;
								_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnNewSIMSelectProductResponse) ;
								_spSelector.Show();
								return;
							}
						}
					}
					OnCompleteSIMChange();
				}
				catch(Exception ep)
				{
					ApplicationClient.WriteExceptionToLog(ep);
				}
			}
		}

		/// <summary>
		/// Continuation after the user picks the old SIM; it repeats the new SIM step so the chain
		/// ends in OnCompleteSIMChange.
		/// </summary>
		private void OnOldSIMSelectProductResponse(System.Data.DataRow drSerialProduct)
		{
			try
			{
				oOldSIMProductRecord = cltcommon.HelperFunctions.CloneRow(drSerialProduct) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;

				DataView newSimDV = new DataView(dataset.vw_SerialItemInventoryLookup);
				newSimDV.RowFilter = "Serial1='" + this.txtSIM.Text + "'";
				if(!bNewSIMCustomer)
				{
					if(1 == newSimDV.Count)
					{
						oNewSIMProductRecord = cltcommon.HelperFunctions.CloneRow(newSimDV[0].Row) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
					}
					else if(1 < newSimDV.Count)
					{
						if (oNewSIMProductRecord == null)
						{
							WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, newSimDV) ;
							_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnNewSIMSelectProductResponse) ;
							_spSelector.Show();
							return;
						}
						else if (oNewSIMProductRecord["Serial1"].ToString() != this.txtSIM.Text)
						{
							WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient, newSimDV) ;
							_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnNewSIMSelectProductResponse) ;
							_spSelector.Show();
							return;
						}
					}
				}
				OnCompleteSIMChange();
			}
			catch(Exception exp)
			{
				ApplicationClient.WriteExceptionToLog(exp);
			}
		}

		/// <summary>
		/// Last continuation: stores the chosen new SIM and builds the sale.
		/// </summary>
		private void OnNewSIMSelectProductResponse(System.Data.DataRow drSerialProduct)
		{
			oNewSIMProductRecord = cltcommon.HelperFunctions.CloneRow(drSerialProduct) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
			OnCompleteSIMChange();
		}
		/// <summary>
		/// True only when a return was requested and the activation has a non-blank phone serial
		/// that is not a customer-owned phone.
		/// </summary>
		private bool IsReturnESN
		{
			get
			{
				return _returnESN &&
					activationScreen.ESNSerial != null &&
					activationScreen.ESNSerial.Trim().Length > 0 &&
					!activationScreen.IsESNCustomer;
			}
		}

		/// <summary>
		/// Adds a return line for the line's current phone. A phone linked to the current SIM is
		/// returned without asking; otherwise the user confirms. The return uses the prices of the
		/// last phone exchange on this line and the product as stocked in the default store.
		/// Callers pass oCashRegister, so both register references point to one object. _returnESN
		/// is always cleared at the end.
		/// </summary>
		private void ReturnOldESN(ICashRegister _documentCashRegister, CashRegisterModeType mode)
		{
			if (IsReturnESN)
			{
				var result = System.Windows.Forms.DialogResult.Yes;
				if (!IsESNLinked)
				{
					result = System.Windows.Forms.MessageBox.Show(this,
						ResManager.GetString(ResourceMessage.ACTIVATION__RETURN_OLD_ESN_TO_CUSTOMER, activationScreen.ESNSerial),
						ResManager.GetString(ResourceMessage.INFORMATION),
						System.Windows.Forms.MessageBoxButtons.YesNo,
						System.Windows.Forms.MessageBoxIcon.Question);
				}

				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					// The register mode is set only on Yes; on No nothing is opened here.
					_documentCashRegister.Mode = mode;
					_returnESN = false;

					var si = TransportFacade.GetProductManager().ServiceOperation<SoldProductInfo>(o => { return o.GetESNLastExchangeInfo((int)this.lineNumber); }, null);
					// Without valid exchange info no return line is added, though the mode was
					// already set.
					if (si.Valid)
					{
						var req = new MelreVex.Wireless.Service.ServiceMessage();
						req.AddQuery("ESN", new MelreVex.Business.Ps_ProductsItem(si.ProductID, applicationClient.MyPermissionManager.DEFAULT_STORE));

						BusinessBase.FLCollection productColl = TransportFacade.GetItems(req, null).GetValue("ESN") as BusinessBase.FLCollection;
						if (productColl != null && productColl.Count > 0)
						{
							MelreVex.Business.Ps_ProductsItem ps_Products = productColl[0] as MelreVex.Business.Ps_ProductsItem;

							var cashRegForm = _documentCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;

							try
							{
								// The flag is raised only around AddReturn and always lowered in
								// finally; exceptions from AddReturn are swallowed.
								cashRegForm.IsIgnoreLinkedInSetSaleItem = true;

								oCashRegister.AddReturn((int)this.lineNumber
												, ps_Products.ID
												, ps_Products.ShortDescription
												, activationScreen.ESNSerial
												, -1
												, si.UnitPrice
												, si.Discount
												, si.Tax
												, si.TaxValue
												, si.TaxMethod
												, si.ProductCost
												, si.IsSalesTaxOption
												, InventoryType.SingleSerialItem
												, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value
												, 0
												, string.Empty);
							}
							catch { }
							finally
							{
								cashRegForm.IsIgnoreLinkedInSetSaleItem = false;
							}
						}
					}
				}
			}

			_returnESN = false;
		}

		/// <summary>
		/// Attaches to or creates a cash register and fills it according to which SIMs are
		/// customer-owned, then sets the customer and addresses and shows the document. Early
		/// returns inside try still reach finally, so every BeginUpdate is paired with EndUpdate.
		/// </summary>
		private void OnCompleteSIMChange()
		{
			try
			{
				// ParentCashRegister is adopted only when no register is held yet.
				if (oCashRegister == null && ParentCashRegister != null)
				{
					oCashRegister = ParentCashRegister;
				}
				string oldSIM = "";
				if (this.dgSIM.Rows.Count > 0)
				{
					oldSIM = this.dgSIM.Rows[0].Cells["SIM"].Value.ToString();
				}

				DataView oldSimDV = new DataView(dataset.vw_SerialItemInventoryLookup);
				// The old SIM counts only with status 'O', so a refund is offered only for a SIM
				// the inventory shows with that status.
				oldSimDV.RowFilter = "Serial1='" + oldSIM + "' AND InventoryStatus = 'O'";

				DataView newSimDV = new DataView(dataset.vw_SerialItemInventoryLookup);
				newSimDV.RowFilter = "Serial1='" + this.txtSIM.Text + "'";

				if(null!=oCashRegister)
				{
                    var cashReg = oCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
                    // A register closed since the last exchange is dropped and replaced below.
                    if (cashReg.IsClosed)
					{
						oCashRegister = null;
					}
				}

				if(null == oCashRegister)
				{
					using (var crpc=new  CashRegisterProcessComponent())
					{
						// If no register can be obtained the exchange stops without a sale.
						oCashRegister = crpc.CallCashRegister(false);
						if (null == oCashRegister)
						{
							return;
						}
					}
				}

				// A register whose window was never created is set to its initial POS page and
				// shown first.
				if (!(oCashRegister as System.Windows.Forms.Form).IsHandleCreated)
				{
					var cashReg = oCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
					cashReg.MakePOSInitialPage();
					cashReg.Show();
				}

				oCashRegister.BeginUpdate();

				// Customer SIM to stocked SIM: the new SIM is sold and, if requested, the current
				// phone returned. Nothing is added when the new SIM is not in the lookup.
				if (bOldSIMCustomer && !bNewSIMCustomer)
				{
					if (newSimDV.Count > 0 )
					{	
						if(IsReturnESN)
						{
							ReturnOldESN(oCashRegister, CashRegisterModeType.SaleReturn);
						}
						else
					    {
						    oCashRegister.Open(CashRegisterModeType.SaleDocument);
						}
						oCashRegister.AddProductActivation(oNewSIMProductRecord["ProductID"], (int)lineNumber,
							oNewSIMProductRecord["ShortDescription"].ToString(), 1, oNewSIMProductRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SingleSerialItem,
							WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value, oNewSIMProductRecord["TaxCode"],
							oNewSIMProductRecord["Serial1"], GetSIMCardSpecialInstructionsString(), oNewSIMProductRecord["MinSalePrice"],
							oNewSIMProductRecord.ProductCost, this.activationScreen.GetActivationSpecialInstructionsString());
					}
				}

				// Stocked SIM to customer SIM: a refund of the old SIM is offered using the newest
				// history row's prices. Declining records the change directly and, when a phone
				// return was requested, records the phone as a customer phone.
				if (!bOldSIMCustomer && bNewSIMCustomer)
				{
					if (oldSimDV.Count > 0)
					{
						if (System.Windows.Forms.MessageBox.Show(this,
							ResManager.GetString(ResourceMessage.REFUNDCONFIRMATION,this.dgSIM.Rows[0].Cells["SIM"].Value.ToString()),
							ResManager.GetString(ResourceMessage.INFORMATION),
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
						{
							oCashRegister.Open(CashRegisterModeType.SaleReturnDocument);

							var sim = oOldSIMProductRecord ["Serial1"].ToString();
							var codeProductId = (int)oOldSIMProductRecord ["ProductID"];
							var description = oOldSIMProductRecord ["ShortDescription"].ToString();
								var retailPrice =(decimal) this.dgSIM.Rows[0].Cells["UnitPrice"].Value;
								var discount = (decimal)this.dgSIM.Rows[0].Cells["Discount"].Value;
								var tax = (decimal)this.dgSIM.Rows[0].Cells["Tax"].Value;
								var taxValue = (decimal)this.dgSIM.Rows[0].Cells["TaxValue"].Value;
								var taxMethod = (int)this.dgSIM.Rows[0].Cells["TaxMethod"].Value;
								var productCost = (decimal)this.dgSIM.Rows[0].Cells["ProductCost"].Value;
								var isTaxedExempted = (bool)this.dgSIM.Rows[0].Cells["IsSalesTaxOption"].Value;
								// A missing minimum sale price becomes -999999999.99 in the return
								// line.
								decimal minPrice = (oOldSIMProductRecord["MinSalePrice"] is DBNull) ? -999999999.99M : (decimal)oOldSIMProductRecord["MinSalePrice"];

								oCashRegister.AddReturn((int)lineNumber, codeProductId, description, sim, -1, retailPrice
								, discount, tax, taxValue, taxMethod, productCost, isTaxedExempted, InventoryType.SingleSerialItem, WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value, minPrice, GetSIMCardSpecialInstructionsString(), (int)lineNumber);
						}
						else
						{
							RecordSimCardChange();
							if (_returnESN)
							{
								ActivationESNChangeScreen.RecordPhoneChangeAsCustomer(lineNumber);
							}
							return;
						}
						
					}
					else
					{
						if (System.Windows.Forms.MessageBox.Show(this,
							ResManager.GetString(ResourceMessage.RETURN_ORIGINAL_SIM_CONFIRMATION,this.dgSIM.Rows[0].Cells["SIM"].Value.ToString()),
							ResManager.GetString(ResourceMessage.INFORMATION),
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}
						RecordSimCardChange();
						return;
					}
				}

				// Stocked SIM to stocked SIM: when both are in the lookup, the old SIM may be
				// refunded, and the new SIM is always sold.
				if (!bOldSIMCustomer && !bNewSIMCustomer)
				{
					if (oldSimDV.Count > 0 && newSimDV.Count > 0)
					{
						var newRowNew = cltcommon.HelperFunctions.CloneRow(oldSimDV[0].Row) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
						var newOldRow = cltcommon.HelperFunctions.CloneRow(newSimDV[0].Row) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;

						var rid = (int) this.lineNumber;
						if (System.Windows.Forms.MessageBox.Show(this,
							ResManager.GetString(ResourceMessage.REFUNDCONFIRMATION,this.dgSIM.Rows[0].Cells["SIM"].Value.ToString()),
							ResManager.GetString(ResourceMessage.INFORMATION),
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
						{
							// On a refund failure the error is logged and shown, and the exchange
							// stops before the new SIM is sold.
							oCashRegister.Open(CashRegisterModeType.SaleReturn);

							var oldSim = oOldSIMProductRecord ["Serial1"].ToString();
							var oldProdudctId = (int)oOldSIMProductRecord ["ProductID"];
							var sDescription = oOldSIMProductRecord ["ShortDescription"].ToString();
							var sUnitPrice = (decimal)this.dgSIM.Rows[0].Cells["UnitPrice"].Value;
							var sDiscount = (decimal)this.dgSIM.Rows[0].Cells["Discount"].Value;
							var sTax = (decimal)this.dgSIM.Rows[0].Cells["Tax"].Value;
							var sTaxValue = (decimal)this.dgSIM.Rows[0].Cells["TaxValue"].Value;
							var sTaxMethod = (int)this.dgSIM.Rows[0].Cells["TaxMethod"].Value;
							var sProductCost =(decimal) this.dgSIM.Rows[0].Cells["ProductCost"].Value;
							var sIsSalesTaxOption = (bool)this.dgSIM.Rows[0].Cells["IsSalesTaxOption"].Value;

							decimal minPrice = (oOldSIMProductRecord["MinSalePrice"] is DBNull) ? -999999999.99M : (decimal)oOldSIMProductRecord["MinSalePrice"];

							var oldCashReg = oCashRegister as MelreVex.Wireless.Client.Sales.CashRegisterForm;
							try
							{
								oldCashReg.IsIgnoreLinkedInSetSaleItem = true;

								oCashRegister.AddReturn(rid, oldProdudctId, sDescription, oldSim
															, -1, sUnitPrice, sDiscount, sTax, sTaxValue
															, sTaxMethod, sProductCost, sIsSalesTaxOption, InventoryType.SingleSerialItem
															, WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value
															, minPrice, string.Empty, (int)this.lineNumber);
							}
							catch (Exception exRefund)
							{
								ApplicationClient.WriteExceptionToLog(exRefund);
								System.Windows.Forms.MessageBox.Show(this, exRefund.Message,
									ResManager.GetString(ResourceMessage.INFORMATION),
									System.Windows.Forms.MessageBoxButtons.OK,
									System.Windows.Forms.MessageBoxIcon.Error);
								return;
							}
							finally
							{
								oldCashReg.IsIgnoreLinkedInSetSaleItem = false;
							}

							//return ESN means NEW ESN.
							_returnESN = (!this.IsESNLinked && _newLinkedESNID != -1);
							ReturnOldESN(oCashRegister, CashRegisterModeType.SaleReturn);
						}
						else
						{//proceed sale but do not return anything
							_returnESN = (_newLinkedESNID != -1 && !this.IsESNLinked);
							if(IsReturnESN)
							{
								ReturnOldESN(oCashRegister, CashRegisterModeType.SaleReturn);
							}
							else
							{
								oCashRegister.Open(CashRegisterModeType.SaleDocument);
							}
						}

						oCashRegister.AddProductActivation(oNewSIMProductRecord["ProductID"], rid
															, oNewSIMProductRecord["ShortDescription"].ToString(), 1
															, oNewSIMProductRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SingleSerialItem
															, WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value
															, oNewSIMProductRecord["TaxCode"], oNewSIMProductRecord["Serial1"]
															, GetSIMCardSpecialInstructionsString()
															, oNewSIMProductRecord["MinSalePrice"], oNewSIMProductRecord.ProductCost
															, activationScreen.GetActivationSpecialInstructionsString());
					}
					else
					{
						if (System.Windows.Forms.MessageBox.Show(this,
							ResManager.GetString(ResourceMessage.RETURN_ESN_IN_SIM_NOT_SELECTED, this.dgSIM.Rows[0].Cells["SIM"].Value.ToString()),
							ResManager.GetString(ResourceMessage.INFORMATION),
							System.Windows.Forms.MessageBoxButtons.YesNo,
							System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}

						if (IsReturnESN)
						{
							ReturnOldESN(oCashRegister, CashRegisterModeType.SaleReturn);
						}
						else
						{
							oCashRegister.Open(CashRegisterModeType.SaleDocument);
						}

						oCashRegister.AddProductActivation(oNewSIMProductRecord["ProductID"], (int)this.lineNumber
															, oNewSIMProductRecord["ShortDescription"].ToString(), 1
															, oNewSIMProductRecord["SalePrice"], WirelessClient.Manage.Inventory.INVENTORY_TYPE.SingleSerialItem
															, WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value
															, oNewSIMProductRecord["TaxCode"], oNewSIMProductRecord["Serial1"]
															, GetSIMCardSpecialInstructionsString()
															, oNewSIMProductRecord["MinSalePrice"], oNewSIMProductRecord.ProductCost
															, activationScreen.GetActivationSpecialInstructionsString());

						// The first row of the lookup table is sold as a phone line, unless it is the new SIM added above.
						var nr = (WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow)cltcommon.HelperFunctions.CloneRow(dataset.vw_SerialItemInventoryLookup.Rows [0]);
						if (nr.Serial1 != this.txtSIM.Text)
						oCashRegister.AddProduct(nr.ProductID
							, (int)lineNumber, nr["ShortDescription"].ToString()
							, 1, nr.SalePrice, WirelessClient.Manage.Inventory.INVENTORY_TYPE.SingleSerialItem
							, WirelessClient.Manage.Products.ProductSystemCategories.Cellphone_Value
							, nr.TaxCode, nr.Serial1
							, GetSIMCardSpecialInstructionsString()
							, nr["MinSalePrice"], nr.ProductCost);
					}
				}

				// Billing and shipping both use the activation's billing address.
				oCashRegister.SetCustomer(activationScreen.Customer, true);
				oCashRegister.BillTo.SetData(
					this.activationScreen.BillingAddressStreetOne,
					this.activationScreen.BillingAddressStreetTwo,
					this.activationScreen.BillingAddressCity,
					this.activationScreen.BillingAddressZip,
					this.activationScreen.BillingAddressState,
					string.Empty);
				oCashRegister.ShipTo.SetData(
					this.activationScreen.BillingAddressStreetOne,
					this.activationScreen.BillingAddressStreetTwo,
					this.activationScreen.BillingAddressCity,
					this.activationScreen.BillingAddressZip,
					this.activationScreen.BillingAddressState,
					string.Empty);

				// The register closes itself once saved; the saved handler then raises the
				// exchange event and closes this form.
				oCashRegister.AutoClosingAfterSaved = true;

				oCashRegister.DocumentSaved += new EventHandler(oCashRegister_DocumentSaved);
				oCashRegister.DocumentFinishWork += new EventHandler(oCashRegister_DocumentFinishWork);
				oCashRegister.ShowDocument();
			}
			catch(Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
			finally
			{
				if(oCashRegister != null)
					oCashRegister.EndUpdate();
			}
		}

		/// <summary>
		/// The new history record's ID is not known here, so 0 is passed.
		/// </summary>
		void oCashRegister_DocumentSaved(object sender, EventArgs e)
		{
			RaiseOnSIMExchangeCompleletedEvent(lineNumber, 0, this.txtSIM.Text, this.txtDate.Value, this.txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			this.Close();
		}

		/// <summary>
		/// Removes both handlers when the document finishes, so a later exchange on the same
		/// register doesn't raise them again.
		/// </summary>
		void oCashRegister_DocumentFinishWork(object sender, EventArgs e)
		{
			this.oCashRegister.DocumentSaved -= new EventHandler(oCashRegister_DocumentSaved);
			this.oCashRegister.DocumentFinishWork -= new EventHandler(oCashRegister_DocumentFinishWork);
		}

		private void OnCompleteSaleEventHandler(object sender, CompleteSaleEventArgs e)
		{
			if (e.Status == true)
			{

				LoadSIM_History();
				if (oCashRegister != null)
				{
					oCashRegister.CloseDocument();
				}
				ScrollUp();
				RaiseOnSIMExchangeCompleletedEvent(lineNumber, 0, this.txtSIM.Text, this.txtDate.Value, this.txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			}
		}

		/// <summary>
		/// Activates the first cell of the first row; exceptions, such as an empty grid, are
		/// ignored.
		/// </summary>
		public void ScrollUp()
		{
			try
			{
				this.dgSIM.Rows[0].Cells[0].Activate();
			}
			catch
			{}
		}


		/// <summary>
		/// Builds a sale receipt row from an inventory row without adding it to its table; a
		/// missing product ID becomes 0.
		/// </summary>
		public DataRow ConvertRecordFromSerialToSales(DataRow oSerialItemRecord)
		{
			DataRow newRow = this.dataset.sl_SaleReceiptItems.NewRow();
			newRow["ProductType"] = "PRD";

			if (oSerialItemRecord["ProductID"].GetType() != typeof(DBNull))
			{
				newRow["ProductID"] = oSerialItemRecord["ProductID"];
			}
			else
			{
				newRow["ProductID"] = 0;
			}

			newRow["Description"] = oSerialItemRecord["ShortDescription"];
			newRow["Serial"] = oSerialItemRecord["Serial1"];
			newRow["UnitPrice"] = oSerialItemRecord["SalePrice"];

			return newRow;
		}

		/// <summary>
		/// The server returns the new record ID as data. The row is added locally rather than
		/// reloading, the current SIM is highlighted, subscribers are told and the form closes.
		/// </summary>
		public  void onChangeSIMResponse(string response)
		{
			btnChange.Enabled = true;
			CheckButtonStatus();

			if(TryResponse(response))
			{
				int iRecID;

				try
				{
					wscommon.ResponseMessage rm = wscommon.ResponseMessage.RestoreObject(response);
					iRecID = System.Convert.ToInt32(rm.Data);

					DataRow dr = this.dataset.simCardHistory.NewRow();
					dr["ID"] = iRecID;
					dr["lineNumber"] = lineNumber;
					dr["sim"] = this.txtSIM.Text;
					dr["ProductID"] = this.iNewSIMProductID;
					// Stored as a short date string, while the server received the date at
					// midnight.
					dr["ChangeDate"] = this.txtDate.DateTime.ToShortDateString();
					dr["Notes"] = this.txtNote.Text;
					dr["StoreID"] = applicationClient.MyPermissionManager.DEFAULT_STORE;
					dr["CreatedUser"] = this.applicationClient.cltCommunicationManager.UserName;
					dr["CustomerSim"] = lblCustomerSIM.Visible ? "Y" : "N";
					this.dataset.simCardHistory.Rows.Add(dr);

					this.sbrSIM.Text = GetLocalizedString("RecordsWord") + ": " + dv.Count.ToString();
					HighlightCurrentSimRecord();

					RaiseOnSIMExchangeCompleletedEvent(lineNumber, iRecID, this.txtSIM.Text, this.txtDate.Value, this.txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);

					MessageBox.Show(
						ResManager.GetString(ResourceMessage.HISTORY_CHANGE_RECORD_ADDED),
						ResManager.GetString(ResourceMessage.INFORMATION),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						);
					this.Close();
				}
				catch(Exception ep)
				{
					ApplicationClient.WriteExceptionToLog(ep);
				}
			}
		}


		/// <summary>
		/// Needs a selected row and a confirmation, and refuses to delete the current SIM record,
		/// the one GetCurrentSimID returns. The record ID is sent as the key with case "SIM".
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// ensure some records are selected
			if(0 == this.dgSIM.Selected.Rows.Count)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__SELECT_SIM_CARD_HISTORY),
					ResManager.GetString(ResourceMessage.INFORMATION),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);
				return ;
			}

			// confirmation for the deletion
			if(DialogResult.No == MessageBox.Show(this,
				ResManager.GetString(ResourceMessage.CONFIRM_DELETE_QUESTION) ,
				ResManager.GetString(ResourceMessage.INFORMATION),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question))
				return ;

			if(System.Convert.ToInt32(this.dgSIM.Selected.Rows[0].Cells["ID"].Value) == GetCurrentSimID())
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.CURRENT_SIM_CAN_NOT_DELETE),
					ResManager.GetString(ResourceMessage.INFORMATION) );

				return ;
			}

			// message structure
			wscommon.RequestMessage message = new wscommon.RequestMessage("sp_execute", "spActivationAdditionalInfoDelete");
			message.addParameter("vCase", "SIM");
			message.addParameter("vKey", System.Convert.ToString(this.dgSIM.Selected.Rows[0].Cells["ID"].Value));
			if(SendRequest(new onResponseFunctionPointer(onDeleteResponse), message.ToString()) )
				btnDelete.Enabled = false;
		}


		/// <summary>
		/// Before deleting, selects a neighbour: the row above, or row 1 when the deleted row is
		/// row 0. Example: deleting index 2 of 3 selects index 1; deleting index 0 selects index 1.
		/// Selection fires setFields for the neighbour.
		/// </summary>
		public void onDeleteResponse(string response)
		{
			btnDelete.Enabled = true;
			if(TryResponse(response))
			{
				UltraGridRow theRow = dgSIM.Selected.Rows[0] ;
				UltraGridRow rowSelection = null ;
				if(this.dgSIM.Rows.Count > 1)
				{
					if((theRow.Index - 1) < 0)
						rowSelection = dgSIM.Rows[1] ;
					else
						rowSelection = dgSIM.Rows[theRow.Index - 1] ;
					rowSelection.Selected = true ;
					rowSelection.Activate();
				}
				// Deletes without a grid prompt because BeforeRowsDeleted turns it off.
				theRow.Delete() ;

				HighlightCurrentSimRecord();
			}
		}

		/// <summary>
		/// Updates the selected history record. Unless the label and the row both mark a customer
		/// SIM, the SIM number must stay the same. Validation follows the Change path.
		/// </summary>
		private void invoke_btnModify_Click() 
		{
			if(0 == this.dgSIM.Selected.Rows.Count)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__SELECT_SIM_CARD_HISTORY) ,
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);   
				return ;
			}

			if(0 == this.txtSIM.Text.Length)
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__ENTER_SIM_CARD_NUMBER),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk
					);				
				return ;
			}
			if (!this.lblCustomerSIM.Visible || this.dgSIM.Selected.Rows[0].Cells["CustomerSim"].Value.ToString() == "N")
			{
				if(this.dgSIM.Selected.Rows[0].Cells["sim"].Value.ToString() != this.txtSIM.Text)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.ACTIVATION__SIM_CARD_NUMBER_CANNOT_BE_MODIFIED), 
						ResManager.DefaultMessageCaption,
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						);					
					return ;
				}
			}


			//新的簡卡號碼格式驗證
			ProductDescription desc = null;
			if (0 < txtESN.Text.Length)
			{
				desc = TransportFacade.GetProductDescriptionInStock(this.iNewSIMProductID, this.txtSIM.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			}

			bool validationErr = false ;
			if (custSim != this.txtSIM.Text.ToUpper() && simValidator != null)
			{
				if (!simValidator.Validate())
				{
					validationErr = true ;
				}
			}
			if (desc != null && desc.MasterProductID != null && custPhone != this.txtESN.Text.ToUpper() && esnValidator != null)
			{
				if (!esnValidator.Validate())
				{
					validationErr = true ;
				}
			}
			if (validationErr)
			{
				return ;
			}

			// message structure
			wscommon.UpdateMessage message = new wscommon.UpdateMessage("simcardHistory");
			// The SIM number is sent only for records not marked "N", matching the rule above.
			if (this.dgSIM.Selected.Rows[0].Cells["CustomerSim"].Value.ToString() != "N")
				message.setParameter("sim", this.txtSIM.Text);
			message.setParameter("changeDate",this.txtDate.DateTime.ToString("yyyy-MM-dd") + "T00:00:00");
			message.setParameter("notes",this.txtNote.Text);
			message.setParameter("ModifiedUser",this.applicationClient.cltCommunicationManager.UserName);
			message.setParameter("ModifiedTS",System.DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
			// The record is addressed by its ID.
			message.Where = "ID = " + System.Convert.ToString(this.dgSIM.Selected.Rows[0].Cells["ID"].Value);

			if(SendRequest(new onResponseFunctionPointer(onEditResponse), message.ToString()))
			{
				btnModify.Enabled = false;

				// The current record ID is captured before the update, so the response can tell
				// whether the edited row was the current SIM.
				prevCurrectSIMID = GetCurrentSimID();
			}


		}

		/// <summary>
		/// Uses the same gate as Change, so it also waits on a pending inventory check.
		/// </summary>
		private void btnModify_Click(object sender, System.EventArgs e)
		{
			System.Threading.ThreadStart theThreadStart = new System.Threading.ThreadStart(invoke_btnModify_Click);
			SyncOperation.DoOperation(so_simchange, theThreadStart);

		}
		/// <summary>
		/// Copies the edited values into the selected grid row instead of reloading. The store
		/// comes from the "CBX" group, which setFields set from this row.
		/// </summary>
		public  void onEditResponse(string response)
		{
			btnModify.Enabled = true;
			if(TryResponse(response))
			{
				dgSIM.Selected.Rows[0].Cells["sim"].Value = txtSIM.Text;
				dgSIM.Selected.Rows[0].Cells["changeDate"].Value = this.txtDate.DateTime.ToShortDateString();
				dgSIM.Selected.Rows[0].Cells["Notes"].Value = this.txtNote.Text;
				dgSIM.Selected.Rows[0].Cells["StoreID"].Value = osfpmManager.GetManagedGroup("CBX").CurrentStoreID;

				// Subscribers hear about the edit only when it touched the record that was current
				// before the edit.
				if(prevCurrectSIMID == System.Convert.ToInt64(dgSIM.Selected.Rows[0].Cells["ID"].Value))
                {
					int recID = System.Convert.ToInt32(dgSIM.Selected.Rows[0].Cells["ID"].Value);

					RaiseOnSIMHistocialRecordUpdatedEvent(lineNumber, recID, this.txtSIM.Text, this.txtDate.Value, this.txtNote.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
				}

				this.sbrSIM.Text = GetLocalizedString("RecordsWord") + ": " + dv.Count.ToString();
				HighlightCurrentSimRecord();
				MessageBox.Show(ResManager.GetString(ResourceMessage.HISTORY_CHANGE_RECORD_UPDATED),
					ResManager.GetString(ResourceMessage.INFORMATION)
					);
			}
		}


		/// <summary>
		/// Hides key, audit and price columns, sets captions and widths and maps store IDs to store
		/// nick names.
		/// </summary>
		private void dgSIM_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Override the Header Captions
			e.Layout.Bands[0].Columns["ID"].Hidden = true;
			e.Layout.Bands[0].Columns["lineNumber"].Hidden = true;
			e.Layout.Bands[0].Columns["ProductID"].Hidden = true;
			e.Layout.Bands[0].Columns["ModifiedUser"].Hidden = true;
			e.Layout.Bands[0].Columns["ModifiedTS"].Hidden = true;
			e.Layout.Bands[0].Columns["CreatedTS"].Hidden = true;

			e.Layout.Bands[0].Columns["CreatedUser"].Header.Caption = "Created By User";
			e.Layout.Bands[0].Columns["sim"].Header.Caption = "SIM";
			e.Layout.Bands[0].Columns["changeDate"].Header.Caption = "Change Date";
			e.Layout.Bands[0].Columns["changeDate"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;

			e.Layout.Bands[0].Columns["storeID"].Header.Caption = "Store";
			e.Layout.Bands[0].Columns["storeID"].Width = 120;
			e.Layout.Bands[0].Columns["notes"].Width = 200;

			e.Layout.Bands[0].Columns["UnitPrice"].Hidden = true;
			e.Layout.Bands[0].Columns["Discount"].Hidden = true;
			e.Layout.Bands[0].Columns["Tax"].Hidden = true;
			e.Layout.Bands[0].Columns["TaxValue"].Hidden = true;
			e.Layout.Bands[0].Columns["TaxMethod"].Hidden = true;
			e.Layout.Bands[0].Columns["ProductCost"].Hidden = true;
			e.Layout.Bands[0].Columns["IsSalesTaxOption"].Hidden = true;
			e.Layout.Bands[0].Columns["CustomerSIM"].Header.Caption = "Customer SIM";

			e.Layout.Bands[0].Columns["ExtendedPrice"].Header.Caption = "Extended Price";
			e.Layout.Bands[0].Columns["ExtendedPrice"].Format = "$######0.00";


			// Build Value List for Stores
			Infragistics.Win.ValueList userNames = dgSIM.DisplayLayout.ValueLists[0];
			foreach(DataRow userRow in ApplicationClient.dataset.stores.Rows)
			{
				Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
				item.DataValue = System.Convert.ToInt32(userRow["ID"]);
				item.DisplayText = System.Convert.ToString(userRow["Nick"]);
				userNames.ValueListItems.Add(item);
			}
			dgSIM.DisplayLayout.ValueLists.Add(userNames);

			e.Layout.Bands[0].Columns["storeID"].ValueList = dgSIM.DisplayLayout.ValueLists[0];
			// This band-level setting takes precedence over the layout's SortSingle, so header
			// clicks do not re-sort rows and row 0 stays the newest record.
			e.Layout.Bands[0].Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
		}

		/// <summary>
		/// Every selection change refills the editors from the selected row.
		/// </summary>
		private void dgSIM_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
		{
			this.setFields();
		}

		private void dgSIM_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			// The confirmation was already asked in btnDelete_Click.
			e.DisplayPromptMsg = false ;
		}

		/// <summary>
		/// Deferred with BeginInvoke so the check runs after the focus change finishes.
		/// </summary>
		private void txtSIM_Leave(object sender, System.EventArgs e)
		{
			this.BeginInvoke(new System.Threading.ThreadStart(invoke_txtSIM_Leave));
		}

		/// <summary>
		/// An edited non-empty SIM starts an inventory check. An edited empty SIM clears the
		/// customer label, shows image 0 and forgets any linked phone. bSIM_Edited stays set in the
		/// empty case.
		/// </summary>
		private void invoke_txtSIM_Leave()
		{
			if (txtSIM.Text.Length > 0 && bSIM_Edited)
			{
				checkSIMIneventoryStatus();
			}
			if (txtSIM.Text.Length == 0 && bSIM_Edited)
			{
				this.lblCustomerSIM.Visible = false;
				this.lblInventoryStatusImage.ImageIndex = 0;
				this._newLinkedESNID = -1;
                this._newLinkedESNSerial = string.Empty;
                this.txtESN.Text = string.Empty;
			}
		}

		/// <summary>
		/// Enter and Tab run the same check; the empty branch here does not clear the linked phone.
		/// </summary>
		private void txtSIM_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Enter) || e.KeyCode.Equals(Keys.Tab))
			{
				if (txtSIM.Text.Length > 0 && bSIM_Edited)
				{
					checkSIMIneventoryStatus();
				}
				if (txtSIM.Text.Length == 0 && bSIM_Edited)
				{
					this.lblCustomerSIM.Visible = false;
					this.lblInventoryStatusImage.ImageIndex = 0;
				}
			}
		}

		/// <summary>
		/// Runs for programmatic changes too, such as setFields and resetFields, so those also mark
		/// the SIM as edited.
		/// </summary>
		private void txtSIM_TextChanged(object sender, System.EventArgs e)
		{
			bSIM_Edited = true;
			if (simValidator != null)
			{
				simValidator.Data = this.txtSIM.Text;
			}
		}

		/// <summary>
		/// Looks up the typed SIM in the user's default store among SIM-category items with status
		/// 'I'. The flag is cleared first so Leave after Enter does not send a second query.
		/// </summary>
		private void checkSIMIneventoryStatus()
		{
			bSIM_Edited = false;

			wscommon.SelectMessage message = new wscommon.SelectMessage("vw_SerialItemInventoryLookup");
			message.Where = " StoreID=" + ApplicationClient.Instance.UserDefaultStore.ToString() + " AND Serial1='" + this.txtSIM.Text.Replace("'", "''") + "' AND InventoryStatus='I' AND SystemCategory=" + WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value.ToString();

			if (SendRequest(new onResponseFunctionPointer(onCheckSIMIneventoryStatus), message.ToString()))
            {
				// While the lookup is pending the gate is unsignaled; the response sets it again.
				so_simchange.Reset();
            }
		}

		/// <summary>
		/// Zero matches ask whether this is a customer SIM; Yes marks it so and No clears the
		/// field. One match takes the product and fetches any linked phone; several open a
		/// selector. The gate is set in finally even when the selector is still open.
		/// </summary>
		private void onCheckSIMIneventoryStatus(string response)
		{
			try
			{
				so_simchange.Reset();

				if (TryResponse(response))
				{
					try
					{
						wscommon.ResponseMessage rm = wscommon.ResponseMessage.RestoreObject(response);
						dataset.vw_SerialItemInventoryLookup.Clear();
						lblCustomerSIM.Visible = false;

						using (System.Data.DataSet ds = new System.Data.DataSet())
						{
							ds.ReadXml(new System.IO.StringReader(rm.Data));
							WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware(dataset, ds);
						}

						if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 0)
						{
							lblInventoryStatusImage.ImageIndex = 0;
							// Product 0 tells the Change handler that no inventory product was
							// found.
							iNewSIMProductID = 0;
							if (System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SIM_NOT_FOUND_IN_INVENTORY_UNREGISTERED),
								ResManager.GetString(ResourceMessage.INFORMATION),
								System.Windows.Forms.MessageBoxButtons.YesNo,
								System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.Yes)
							{
								lblCustomerSIM.Visible = true;
								txtESN.Text = "";
								txtDate.Focus();
							}
							else
							{
								// Clearing the text marks the SIM as edited again.
								this.txtSIM.Text = "";
								this.txtESN.Text = "";
								lblInventoryStatusImage.ImageIndex = -1;
							}
						}
						else if (dataset.vw_SerialItemInventoryLookup.Rows.Count == 1)
						{
							iNewSIMProductID = System.Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]);
							lblInventoryStatusImage.ImageIndex = 1;
							txtDate.Focus();

							ProductDescription desc = TransportFacade.GetProductDescriptionInStock(iNewSIMProductID, this.txtSIM.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
							// A master product in the description means the SIM has a linked
							// phone, shown in txtESN and remembered for the Change dialogs.
							if (desc != null && desc.MasterProductID != null)
							{
								this._newLinkedESNID = (int)desc.MasterProductID;
								this._newLinkedESNSerial = desc.MasterProductSerial;
								this.txtESN.Text = desc.MasterProductSerial;
								MessageBox.Show(ResManager.GetString(ResourceMessage.THIS_SIM_HAS_LINKED_PHONE),
									ResManager.GetString(ResourceMessage.INFORMATION),
									MessageBoxButtons.OK,
									MessageBoxIcon.Asterisk);
							}
							else
							{
								this._newLinkedESNID = -1;
								this._newLinkedESNSerial = string.Empty ;
								this.txtESN.Text = string.Empty;
							}
						}
						else
						{
							WirelessClient.Manage.Products.SerialProductSelector _spSelector = new WirelessClient.Manage.Products.SerialProductSelector(applicationClient,
								new DataView(dataset.vw_SerialItemInventoryLookup));
							_spSelector.OnSelectSerialProductEvent += new MelreVex.Business.OnSelectSerialProductDelegate(OnNewMultipleSIMSelectWhileCheckingInventoryResponse);
							_spSelector.Show();
						}
					}
					catch (Exception ep)
					{
						ApplicationClient.WriteExceptionToLog(ep);
					}
				}
			}
			finally
			{
				so_simchange.Set();
			}
		}

		/// <summary>
		/// Continuation for several inventory matches. The chosen row becomes oNewSIMProductRecord,
		/// which the lookup response reuses while its serial equals the typed SIM.
		/// </summary>
		private void OnNewMultipleSIMSelectWhileCheckingInventoryResponse(System.Data.DataRow drSerialProduct)
		{
			oNewSIMProductRecord = cltcommon.HelperFunctions.CloneRow(drSerialProduct) as WW.Common.Data.WirelessDataSet.vw_SerialItemInventoryLookupRow;
			this.iNewSIMProductID = System.Convert.ToInt32(drSerialProduct["ProductID"]);
			this.lblInventoryStatusImage.ImageIndex = 1;
			txtDate.Focus();

			ProductDescription desc = TransportFacade.GetProductDescriptionInStock(iNewSIMProductID, this.txtSIM.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			if (desc != null && desc.MasterProductID != null)
			{
				this._newLinkedESNID = (int)desc.MasterProductID;
				this._newLinkedESNSerial = desc.MasterProductSerial;
				this.txtESN.Text = desc.MasterProductSerial;
				MessageBox.Show(ResManager.GetString(ResourceMessage.THIS_SIM_HAS_LINKED_PHONE),
					ResManager.GetString(ResourceMessage.INFORMATION));
			}
			else
			{
				this._newLinkedESNID = -1;
				this._newLinkedESNSerial = string.Empty;
				this.txtESN.Text = string.Empty;
			}

			_sfpManager.CheckManagedItemsPermissions();
		}

		/// <summary>
		/// Opens the product manager in select mode limited to the SIM category; the picked product
		/// goes to OnGetSelectedProduct.
		/// </summary>
		private void btnSIMPicker_Click(object sender, EventArgs e)
		{
			try
			{
				MelreVex.Manage.Product.ProductManager productManager;

				productManager = new MelreVex.Manage.Product.ProductManager(applicationClient);
				if(productManager.isAccessAllowed() == wscommon.Accessible.AllowSuccess) 
				{
					productManager.EnableSelect();
					productManager.SetSelectMode();

					productManager.SetSystemCategory(WirelessClient.Manage.Products.ProductSystemCategories.SimCard_Value, false);
					productManager.OnSelectProductEventOld += new WirelessClient.Manage.Products.OnSelectProductRowDelegate(OnGetSelectedProduct) ;
					productManager.Show();
				}
			}
			catch(Exception exp)
			{
				ApplicationClient.WriteExceptionToLog(exp);
			}
		}

		/// <summary>
		/// Only single-serial products open an inventory viewer for that product in the default
		/// store, where one serial can be picked; other types show an invalid type message.
		/// </summary>
		private void OnGetSelectedProduct(System.Data.DataRow p_DataRow)
		{
			try
			{
				if ((int)p_DataRow["InventoryType"] == (int)InventoryType.SingleSerialItem)
				{
					WirelessClient.Manage.Inventory.ProductInventoryViewer productInventoryViewer;
					productInventoryViewer = new WirelessClient.Manage.Inventory.ProductInventoryViewer(applicationClient, (int)InventoryType.SingleSerialItem, applicationClient.MyPermissionManager.DEFAULT_STORE, (int)p_DataRow["ID"], (string)p_DataRow["ShortDescription"],-10);
					if(productInventoryViewer.isAccessAllowed() == wscommon.Accessible.AllowSuccess) 
					{
						productInventoryViewer.SetSelectMode(WirelessClient.Manage.Inventory.SelectModeState.NORMAL);	// Show select button with a check box amd hide the regular toolbar buttons
						productInventoryViewer.GridSelectType = Infragistics.Win.UltraWinGrid.SelectType.Single;
						productInventoryViewer.OnSelectSerialItemEvent += new MelreVex.Business.OnSelectSerialItemDelegate(OnSelectSerialItem) ;
						productInventoryViewer.Show();
					}
				}
				else
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.INVALID_TYPE),
						ResManager.GetString(ResourceMessage.INFORMATION),
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk
						); 
				}
			}
			catch(Exception exp)
			{
				ApplicationClient.WriteExceptionToLog(exp);
			}
		}

		/// <summary>
		/// Each selected serial is placed in txtSIM and checked; with several rows each sends a
		/// lookup and the last one stays in the field.
		/// </summary>
		private void OnSelectSerialItem(System.Data.DataRow[] v_DataRow)
		{
			foreach(System.Data.DataRow R in v_DataRow)
			{
				txtSIM.Text = R["Serial"].ToString();
				checkSIMIneventoryStatus() ;
			}

		}

		#region DataValidator
		/// <summary>
		/// Shows the validator's message next to txtSIM.
		/// </summary>
		public void sim_OnAfterValidation(IDataValidator validator)
		{
			simMaskValidating.SetError(txtSIM, validator.ErrorMessage);
		}

		/// <summary>
		/// ESN errors are cleared when the new SIM has no product description or no linked phone,
		/// or when txtESN is empty; only a SIM with a linked phone shows the validator's message.
		/// </summary>
		public void esn_OnAfterValidation(IDataValidator validator)
		{
			ProductDescription desc = TransportFacade.GetProductDescriptionInStock(iNewSIMProductID, this.txtSIM.Text, applicationClient.MyPermissionManager.DEFAULT_STORE);
			if (desc == null || string.Empty == txtESN.Text)
			{
				this.esnMaskValidating.SetError(txtESN, string.Empty);
				return;
			}

			if (desc != null && desc.MasterProductID == null)
			{
				this.esnMaskValidating.SetError(txtESN, string.Empty);
				return;
			}

			esnMaskValidating.SetError(txtESN, validator.ErrorMessage);
		}

		/// <summary>
		/// Keeps the ESN validator's data in step with the linked phone serial.
		/// </summary>
		public void txtESN_TextChanged(object sender, System.EventArgs e)
		{
			if (null != esnValidator)
			{
				esnValidator.Data = txtESN.Text;
			}
		}
		#endregion
		
		
		/// <summary>
		/// Default words for customer-owned phones and SIMs, replaced with resource text in the
		/// Load handler; compared against upper-cased input to skip validation.
		/// </summary>
		private static string custPhone = "CUSTOMER PHONE";
		private static string custSim = "CUSTOMER SIM";

		/// <summary>
		/// Cached description of the line's current SIM; setting it to null makes IsESNLinked fetch
		/// it again.
		/// </summary>
		private ProductDescription desc;

		/// <summary>
		/// True when the line's current SIM has a linked phone. SIMID -1 means no current SIM,
		/// giving false. A missing description is replaced by an empty one so the lookup is not
		/// repeated.
		/// </summary>
		private bool IsESNLinked
		{
			get
			{
				if (-1 == activationScreen.SIMID)
				{
					return false;
				}
				if (null == desc)
				{
					desc = TransportFacade.GetProductDescriptionInStock(activationScreen.SIMID, activationScreen.SIMSerial, applicationClient.MyPermissionManager.DEFAULT_STORE);
					if (null == desc)
					{
						desc = new ProductDescription();
					}
				}
				return (desc.MasterProductID != null);
			}
		}

		/// <summary>
		/// Product ID and serial of the phone linked to the new SIM; -1 and empty mean none.
		/// </summary>
		private int _newLinkedESNID = -1;
		private string _newLinkedESNSerial = string.Empty;

		/// <summary>
		/// Optional register supplied by the owner; adopted the first time a sale is built.
		/// </summary>
		public ICashRegister ParentCashRegister = null;

		/// <summary>
		/// Starts signaled; cleared while an inventory check is pending and set again by its
		/// response.
		/// </summary>
		private System.Threading.AutoResetEvent so_simchange = new System.Threading.AutoResetEvent(true);
		/// <summary>
		/// ID of the current SIM record captured just before a modify request.
		/// </summary>
		private long prevCurrectSIMID = 0;

	}

	/// <summary>
	/// Signature of the exchange-completed event; the ID is the new history record ID or 0.
	/// </summary>
	public delegate void OnSIMExchangeCompleletedDelegate(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID);

	/// <summary>
	/// Signature of the record-updated event, which carries the edited record's ID.
	/// </summary>
	public delegate void OnSIMHistocialRecordUpdatedDelegate(long iLineNumber, int ID, string sSIM, object dtChangeDate, string sNotes, int StoreID);

}
