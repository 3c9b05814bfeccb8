/*
 * Shows one customer's address book in a grid, with an edit panel below it and a toolbar whose
 * New, Edit, Delete and Clear keys drive every change. SetData takes the caller's customer row and
 * checks view permission, then fills the state list and asks the server for the addresses; the
 * reply becomes the grid's data table. Selecting a grid row copies it into the editors. Toolbar
 * actions send stored-procedure requests, and their replies patch the local table instead of
 * reloading it. The row with Id -1 acts as the primary address: it cannot be deleted, it takes the
 * default billing and shipping flags whenever no other row holds them, and editing it raises
 * OnPrimaryAddressChanged. A ten-digit phone can be looked up in WhitePages to prefill street,
 * city, state and zip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using NorneMex;
using System.Text;
using wscommon;
using WirelessClient.UIProcess;
using System.IO;
using Infragistics.Win.UltraWinToolbars;
using WW.Common.Data;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinMaskedEdit;

namespace WirelessClient.Manage.Accounts
{
    #region PrimaryAddressChanged delegate
    /// <summary>
    /// PrimaryAddressChanged delegate for customer primary address changed event handling
    /// </summary>
    /// <param name="sAddressPhones"></param>
    internal delegate void PrimaryAddressChanged(string[] sAddressPhones);
    #endregion

    /// <summary>
    /// Address book editor for the customer whose grid row is handed in. The address calls use the
    /// base form's SendRequest/TryResponse pair. Access is gated through the base form's Signature
    /// and isAccessAllowed members, using the signature constants below.
    /// </summary>
    [ManagedForm]
	public class AddressBookManager : WirelessBaseForm
	{
        /// <summary>
        /// Signature used for Address Book view permission
        /// </summary>
        public const string signatureView = "M002A001S003";

        /// <summary>
        /// Signature used for Address Book creation permission
        /// </summary>
        public const string signatureAddAddress = "M002A001S003F001";

        /// <summary>
        /// Signature used for Address Book modification permission
        /// </summary>
        public const string signatureModifyAddress = "M002A001S003F002";


        /// <summary>
        /// Signature used for Address Book deleting permission
        /// </summary>
        public const string signatureDeleteAddress = "M002A001S003F003";

        /// <summary>
        /// Signature used for e-mail editing permission
        /// </summary>
        public const string signature_EditEmail = "M002A001S001F007";

		#region Private fields
        /// <summary>
        /// The caller's customer row. SetData reads its customerId, AccountType and name cells, and
        /// the WhitePages lookup reads AccountType from it again later.
        /// </summary>
        private UltraGridRow _selectedCustomerRecord;
		/// <summary>
		/// Created in SetData only after view access proves Unlimited, so it stays null when
		/// SetData returns early.
		/// </summary>
		private CommonLibrary.Permissions.ScreenFunctionPermissionManager sfpManager;

		private System.Windows.Forms.GroupBox gbxCustomer;

		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Label label1;
		private WirelessClient.Manage.Accounts.AddressBookManagerDataSet addressBookManagerDataSet1;
        private Panel panel1;
        private GroupBox gbxAddresses;
        private TextBox teEmail;
        private CheckBox cbIsForShipping;
        private CheckBox cbIsForBilling;
        private NorneMex.MaskedTextBox teNotes;
        private Label label6;
        private Label label5;
        private System.Windows.Forms.MaskedTextBox teFax;
        private Label label4;
        private System.Windows.Forms.MaskedTextBox teWorkPhone;
        private Label label3;
        private System.Windows.Forms.MaskedTextBox tePhone;
        private Label label2;
        /// <summary>
        /// Editable title box with four preset titles from the designer. Its text is trimmed before
        /// New and Edit, and both refuse an empty title.
        /// </summary>
        private ComboBox cbxAddressDescription;
        private Label lblAddressDescription;
        private Label lblCity;
        private NorneMex.MaskedTextBox txtAddressStreet2;
        /// <summary>
        /// Drop-down list whose first entry is a blank state. Both its display and value member are
        /// the state Code.
        /// </summary>
        private ComboBox cbxAddressState;
        /// <summary>
        /// Zip editor. Its input mask is set in the constructors from localization, and its text is
        /// trimmed wherever it is saved.
        /// </summary>
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtAddressZip;
        private NorneMex.MaskedTextBox txtAddressCity;
        private Label lblPrimaryAddress;
        private NorneMex.MaskedTextBox txtAddressStreet;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel1_Toolbars_Dock_Area_Bottom;
        private Panel panel2;
        /// <summary>
        /// Bound to the first table of the server's reply. The row with Id -1 is the primary
        /// address, and each loop over Rows skips the filter row.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgAddresses;
        private Label lblStartPhoneSearch;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private CheckBox cbIsDefaultShippingTo;
        private CheckBox cbIsDefaultBillingTo;
        /// <summary>
        /// Backing field for SelectedCustomerID. Its value is sent as the customer id with the
        /// load, add and edit requests.
        /// </summary>
        private int _selectedCustomerID;
		#endregion

        #region Public methods
        /// <summary>
        /// Raised only from onUpdateAddressResponse, after a successful edit of the Id -1 row. It
        /// passes ten strings in this order: street, street 2, city, state, zip, phone, work phone,
        /// fax, e-mail, notes. Subscribers are dropped in FormClosing.
        /// </summary>
        internal event PrimaryAddressChanged OnPrimaryAddressChanged;
        /// <summary>
        /// Designer constructor: no customer is loaded, so the grid stays unbound until SetData is
        /// called.
        /// </summary>
        public AddressBookManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // The zip mask comes from localization and is applied after InitializeComponent, so it
            // replaces any mask the designer set.
            txtAddressZip.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;
		}

        /// <summary>
        /// Loads the given customer at once. SetData gets the client in slot 1 and the row in slot
        /// 2, with slot 0 left null.
        /// </summary>
        public AddressBookManager(ApplicationClient applicationClient, Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            InitializeComponent();
            txtAddressZip.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;
            SetData(new object[] { null, applicationClient, row });
            this.Signature = signatureView;
            this.isAccessAllowed();
        }

        /// <summary>
        /// Runs the same steps as the two-argument constructor.
        /// </summary>
        public AddressBookManager(ApplicationClient applicationClient, Infragistics.Win.UltraWinGrid.UltraGridRow row, bool isIndependent)
        {
            InitializeComponent();
            txtAddressZip.InputMask = ValnoLia.Localization.LocalizationUtil.ZipCodeMask;
            SetData(new object[] { null, applicationClient, row });
            this.Signature = signatureView;
            this.isAccessAllowed();
        }

        /// <summary>
        /// Loads a customer into the form. Slot 1 becomes both the client and the MDI parent, and
        /// slot 2 must be the customer UltraGridRow, since a cast to any other type throws. If view
        /// access is anything but Unlimited, it returns before fetching anything, leaving the name
        /// label, state list and grid empty. Otherwise it shows the name, fills the states,
        /// relabels the city caption and requests the addresses; the grid is filled only when
        /// onLoadAddressesResponse runs.
        /// </summary>
        public override void SetData(object[] objs)
        {
            // The as-casts give null when slot 1 holds some other type.
            this.applicationClient = objs[1] as ApplicationClient;
            this.MdiParent = objs[1] as ApplicationClient;

            _selectedCustomerRecord = (UltraGridRow)objs[2];
            this.Signature = signatureView;

            if (this.isAccessAllowed() != Accessible.Unlimited)
                return;

            sfpManager = new CommonLibrary.Permissions.ScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
            sfpManager.CheckManagedItemsPermissions();
            // Convert.ToInt32 throws if the cell is not numeric. The stored id is what
            // LoadCustomerAddressBook sends.
            SelectedCustomerID = Convert.ToInt32(_selectedCustomerRecord.Cells["customerId"].Value);
            // Account type B shows the company name. Any other value shows the first name, a
            // space, and the last name.
            if (Convert.ToString(_selectedCustomerRecord.Cells["AccountType"].Value).Equals(@"B"))
                lblCustomerName.Text = Convert.ToString(_selectedCustomerRecord.Cells["CompanyName"].Value);
            else
                lblCustomerName.Text = Convert.ToString(_selectedCustomerRecord.Cells["FirstName"].Value) + " " + Convert.ToString(_selectedCustomerRecord.Cells["LastName"].Value);
            // The list starts with a blank entry whose Code is one space, so index 0 means no
            // state chosen. The server's states are merged in after it.
            BusinessBase.FLCollection col = new BusinessBase.FLCollection(typeof (MelreVex.Wireless.Business.Dictionaries.State));
            MelreVex.Wireless.Business.Dictionaries.State stateBlank = new MelreVex.Wireless.Business.Dictionaries.State();
            stateBlank.Code = " ";
            col.Add(stateBlank);
            MelreVex.Wireless.Service.ServiceMessage sm = new MelreVex.Wireless.Service.ServiceMessage();
            sm.AddQuery(@"States", new MelreVex.Wireless.Business.Dictionaries.State());
            // Fetches the States dictionary through TransportFacade and uses the returned message
            // directly, unlike the address calls, which reply through a callback.
            sm = MelreVex.Wireless.Client.TransportFacade.GetItems(sm, null);
            col.Merge((BusinessBase.FLCollection)sm.GetValue(@"States"));

            // Code is both shown and stored, so cbxAddressState.Text is the code sent to the
            // server and written into the grid.
            cbxAddressState.DataSource = col;
            cbxAddressState.DisplayMember = @"Code";
            cbxAddressState.ValueMember = @"Code";
            // Index 0 is the blank entry added above.
            cbxAddressState.SelectedIndex = 0;


            // Both captions come from the localization table. rows[0] and zipRows[0] need at least
            // one matching label each; otherwise indexing throws.
            WirelessDataSet.LocalizationLabelsRow[] rows = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select(@"[ReferenceCaption] = 'State'");
            WirelessDataSet.LocalizationLabelsRow[] zipRows = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select(@"[ReferenceCaption] = 'Zip'");
            
            // The leading & makes the first character an access key. With captions State and Zip,
            // for example, the label reads City/State/Zip.
            lblCity.Text = string.Format("&{0}/{1}/{2}", GetLocalizedString("City"), rows[0].Caption, zipRows[0].Caption);

            // This must run last, because it needs SelectedCustomerID set above. Its reply binds
            // the grid, which raises dgAddresses_InitializeLayout.
            LoadCustomerAddressBook();
        }
        #endregion

        /// <summary>
        /// The setter stores the id and then calls OnSelectedCustomerIDChanged, whose body is
        /// empty, so assigning the property only stores the value.
        /// </summary>
        private int SelectedCustomerID
        {
            get { return _selectedCustomerID; }
            set
            {
                _selectedCustomerID = value;
                OnSelectedCustomerIDChanged();
            }
        }

        #region OnSelectedCustomerIDChanged method
        private void OnSelectedCustomerIDChanged()
        {
        }
        #endregion

		/// <summary>
		/// Releases the designer's component container, which owns the toolbar and tooltip
		/// managers, before the base form's own cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        
        private System.ComponentModel.IContainer components;
        
		/// <summary>
		/// Designer layout. The customer name box docks at the top, and panel1 fills the rest: the
		/// toolbar on top, the grid in the middle and the edit group box docked at the bottom. It
		/// also wires the grid, checkbox, phone box, toolbar and form events used below. The tool
		/// keys New, Edit, Delete and Clear are the strings ToolbarsManager_ToolClick switches on,
		/// so renaming a key here breaks that handler. Adding, updating and deleting are turned off
		/// in the grid, so its rows change only through the code's own table edits.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookManager));
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Press enter to lookup address information  in WhitePages", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("New");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Clear");
            this.gbxCustomer = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.addressBookManagerDataSet1 = new WirelessClient.Manage.Accounts.AddressBookManagerDataSet();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgAddresses = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbxAddresses = new System.Windows.Forms.GroupBox();
            this.cbIsDefaultShippingTo = new System.Windows.Forms.CheckBox();
            this.cbIsDefaultBillingTo = new System.Windows.Forms.CheckBox();
            this.lblStartPhoneSearch = new System.Windows.Forms.Label();
            this.teEmail = new System.Windows.Forms.TextBox();
            this.cbIsForShipping = new System.Windows.Forms.CheckBox();
            this.cbIsForBilling = new System.Windows.Forms.CheckBox();
            this.teNotes = new NorneMex.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.teFax = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.teWorkPhone = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tePhone = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxAddressDescription = new System.Windows.Forms.ComboBox();
            this.lblAddressDescription = new System.Windows.Forms.Label();
            this.lblCity = new System.Windows.Forms.Label();
            this.txtAddressStreet2 = new NorneMex.MaskedTextBox();
            this.cbxAddressState = new System.Windows.Forms.ComboBox();
            this.txtAddressZip = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtAddressCity = new NorneMex.MaskedTextBox();
            this.lblPrimaryAddress = new System.Windows.Forms.Label();
            this.txtAddressStreet = new NorneMex.MaskedTextBox();
            this._panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.gbxCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addressBookManagerDataSet1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAddresses)).BeginInit();
            this.gbxAddresses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxCustomer
            // 
            this.gbxCustomer.BackColor = System.Drawing.SystemColors.Control;
            this.gbxCustomer.Controls.Add(this.label1);
            this.gbxCustomer.Controls.Add(this.lblCustomerName);
            this.gbxCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxCustomer.Location = new System.Drawing.Point(0, 0);
            this.gbxCustomer.Name = "gbxCustomer";
            this.gbxCustomer.Size = new System.Drawing.Size(1009, 64);
            this.gbxCustomer.TabIndex = 1;
            this.gbxCustomer.TabStop = false;
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(16, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 23);
            this.label1.TabIndex = 1;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.BackColor = System.Drawing.Color.Ivory;
            this.lblCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCustomerName.Location = new System.Drawing.Point(56, 24);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(696, 20);
            this.lblCustomerName.TabIndex = 0;
            this.lblCustomerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // addressBookManagerDataSet1
            // 
            this.addressBookManagerDataSet1.DataSetName = "AddressBookManagerDataSet";
            this.addressBookManagerDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.gbxAddresses);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Left);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Right);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Top);
            this.panel1.Controls.Add(this._panel1_Toolbars_Dock_Area_Bottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1009, 474);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgAddresses);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 24);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1009, 329);
            this.panel2.TabIndex = 8;
            // 
            // dgAddresses
            // 
            this.dgAddresses.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.dgAddresses.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.dgAddresses.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgAddresses.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.dgAddresses.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.dgAddresses.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgAddresses.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgAddresses.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.dgAddresses.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance5.BackColor = System.Drawing.Color.Gainsboro;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance5.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.dgAddresses.DisplayLayout.Override.HeaderAppearance = appearance5;
            this.dgAddresses.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgAddresses.DisplayLayout.Override.NullText = "";
            appearance6.BackColor = System.Drawing.Color.AliceBlue;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgAddresses.DisplayLayout.Override.RowAlternateAppearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.Ivory;
            appearance7.FontData.SizeInPoints = 8F;
            appearance7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(9)))), ((int)(((byte)(40)))), ((int)(((byte)(102)))));
            this.dgAddresses.DisplayLayout.Override.RowAppearance = appearance7;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.dgAddresses.DisplayLayout.Override.RowSelectorAppearance = appearance8;
            this.dgAddresses.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.dgAddresses.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.dgAddresses.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            appearance9.BackColor = System.Drawing.Color.LightSlateGray;
            appearance9.ForeColor = System.Drawing.Color.White;
            this.dgAddresses.DisplayLayout.Override.SelectedRowAppearance = appearance9;
            this.dgAddresses.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgAddresses.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.dgAddresses.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
            this.dgAddresses.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.dgAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAddresses.Location = new System.Drawing.Point(0, 0);
            this.dgAddresses.Name = "dgAddresses";
            this.dgAddresses.Size = new System.Drawing.Size(1009, 329);
            this.dgAddresses.TabIndex = 3;
            this.dgAddresses.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgAddresses_InitializeLayout);
            this.dgAddresses.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgAddresses_AfterSelectChange);
            this.dgAddresses.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.dgAddresses_BeforeColumnChooserDisplayed);
            // 
            // gbxAddresses
            // 
            this.gbxAddresses.Controls.Add(this.cbIsDefaultShippingTo);
            this.gbxAddresses.Controls.Add(this.cbIsDefaultBillingTo);
            this.gbxAddresses.Controls.Add(this.lblStartPhoneSearch);
            this.gbxAddresses.Controls.Add(this.teEmail);
            this.gbxAddresses.Controls.Add(this.cbIsForShipping);
            this.gbxAddresses.Controls.Add(this.cbIsForBilling);
            this.gbxAddresses.Controls.Add(this.teNotes);
            this.gbxAddresses.Controls.Add(this.label6);
            this.gbxAddresses.Controls.Add(this.label5);
            this.gbxAddresses.Controls.Add(this.teFax);
            this.gbxAddresses.Controls.Add(this.label4);
            this.gbxAddresses.Controls.Add(this.teWorkPhone);
            this.gbxAddresses.Controls.Add(this.label3);
            this.gbxAddresses.Controls.Add(this.tePhone);
            this.gbxAddresses.Controls.Add(this.label2);
            this.gbxAddresses.Controls.Add(this.cbxAddressDescription);
            this.gbxAddresses.Controls.Add(this.lblAddressDescription);
            this.gbxAddresses.Controls.Add(this.lblCity);
            this.gbxAddresses.Controls.Add(this.txtAddressStreet2);
            this.gbxAddresses.Controls.Add(this.cbxAddressState);
            this.gbxAddresses.Controls.Add(this.txtAddressZip);
            this.gbxAddresses.Controls.Add(this.txtAddressCity);
            this.gbxAddresses.Controls.Add(this.lblPrimaryAddress);
            this.gbxAddresses.Controls.Add(this.txtAddressStreet);
            this.gbxAddresses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxAddresses.Location = new System.Drawing.Point(0, 353);
            this.gbxAddresses.Name = "gbxAddresses";
            this.gbxAddresses.Size = new System.Drawing.Size(1009, 121);
            this.gbxAddresses.TabIndex = 3;
            this.gbxAddresses.TabStop = false;
            // 
            // cbIsDefaultShippingTo
            // 
            this.cbIsDefaultShippingTo.Location = new System.Drawing.Point(864, 43);
            this.cbIsDefaultShippingTo.Name = "cbIsDefaultShippingTo";
            this.cbIsDefaultShippingTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsDefaultShippingTo.Size = new System.Drawing.Size(139, 17);
            this.cbIsDefaultShippingTo.TabIndex = 51;
            this.cbIsDefaultShippingTo.Text = "Default Shipping To";
            this.cbIsDefaultShippingTo.UseVisualStyleBackColor = true;
            this.cbIsDefaultShippingTo.CheckedChanged += new System.EventHandler(this.CheckEditor_CheckedChanged);
            // 
            // cbIsDefaultBillingTo
            // 
            this.cbIsDefaultBillingTo.Location = new System.Drawing.Point(864, 20);
            this.cbIsDefaultBillingTo.Name = "cbIsDefaultBillingTo";
            this.cbIsDefaultBillingTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cbIsDefaultBillingTo.Size = new System.Drawing.Size(139, 17);
            this.cbIsDefaultBillingTo.TabIndex = 50;
            this.cbIsDefaultBillingTo.Text = "Default Billing To";
            this.cbIsDefaultBillingTo.UseVisualStyleBackColor = true;
            this.cbIsDefaultBillingTo.CheckedChanged += new System.EventHandler(this.CheckEditor_CheckedChanged);
            // 
            // lblStartPhoneSearch
            // 
            this.lblStartPhoneSearch.BackColor = System.Drawing.Color.LemonChiffon;
            this.lblStartPhoneSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStartPhoneSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStartPhoneSearch.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.lblStartPhoneSearch.Image = ((System.Drawing.Image)(resources.GetObject("lblStartPhoneSearch.Image")));
            this.lblStartPhoneSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStartPhoneSearch.Location = new System.Drawing.Point(236, 85);
            this.lblStartPhoneSearch.Name = "lblStartPhoneSearch";
            this.lblStartPhoneSearch.Size = new System.Drawing.Size(31, 22);
            this.lblStartPhoneSearch.TabIndex = 49;
            this.lblStartPhoneSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            ultraToolTipInfo3.ToolTipText = "Press enter to lookup address information  in WhitePages";
            this.ToolTipManager.SetUltraToolTip(this.lblStartPhoneSearch, ultraToolTipInfo3);
            this.lblStartPhoneSearch.Visible = false;
            this.lblStartPhoneSearch.Click += new System.EventHandler(this.lblStartPhoneSearch_Click);
            // 
            // teEmail
            // 
            this.teEmail.Location = new System.Drawing.Point(551, 36);
            this.teEmail.Name = "teEmail";
            this.teEmail.Size = new System.Drawing.Size(197, 20);
            this.teEmail.TabIndex = 48;
            // 
            // cbIsForShipping
            // 
            this.cbIsForShipping.Location = new System.Drawing.Point(752, 42);
            this.cbIsForShipping.Name = "cbIsForShipping";
            this.cbIsForShipping.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbIsForShipping.Size = new System.Drawing.Size(107, 17);
            this.cbIsForShipping.TabIndex = 47;
            this.cbIsForShipping.Text = "For Shipping";
            this.cbIsForShipping.UseVisualStyleBackColor = true;
            this.cbIsForShipping.CheckedChanged += new System.EventHandler(this.CheckEditor_CheckedChanged);
            // 
            // cbIsForBilling
            // 
            this.cbIsForBilling.Location = new System.Drawing.Point(752, 20);
            this.cbIsForBilling.Name = "cbIsForBilling";
            this.cbIsForBilling.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbIsForBilling.Size = new System.Drawing.Size(107, 17);
            this.cbIsForBilling.TabIndex = 46;
            this.cbIsForBilling.Text = "For Billing";
            this.cbIsForBilling.UseVisualStyleBackColor = true;
            this.cbIsForBilling.CheckedChanged += new System.EventHandler(this.CheckEditor_CheckedChanged);
            // 
            // teNotes
            // 
            this.teNotes.Currency = null;
            this.teNotes.Location = new System.Drawing.Point(551, 66);
            this.teNotes.Masked = NorneMex.Mask.None;
            this.teNotes.MaxLength = 50;
            this.teNotes.Multiline = true;
            this.teNotes.Name = "teNotes";
            this.teNotes.Size = new System.Drawing.Size(197, 44);
            this.teNotes.TabIndex = 45;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(492, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 23);
            this.label6.TabIndex = 44;
            this.label6.Text = "Notes";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(492, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 23);
            this.label5.TabIndex = 43;
            this.label5.Text = "E-mail";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // teFax
            // 
            this.teFax.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.teFax.Location = new System.Drawing.Point(551, 13);
            this.teFax.Mask = "(000) 000-0000";
            this.teFax.Name = "teFax";
            this.teFax.Size = new System.Drawing.Size(85, 20);
            this.teFax.TabIndex = 41;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(492, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 23);
            this.label4.TabIndex = 40;
            this.label4.Text = "Fax";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // teWorkPhone
            // 
            this.teWorkPhone.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.teWorkPhone.Location = new System.Drawing.Point(408, 86);
            this.teWorkPhone.Mask = "(000) 000-0000";
            this.teWorkPhone.Name = "teWorkPhone";
            this.teWorkPhone.Size = new System.Drawing.Size(81, 20);
            this.teWorkPhone.TabIndex = 39;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(299, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 23);
            this.label3.TabIndex = 38;
            this.label3.Text = "Work phone";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tePhone
            // 
            this.tePhone.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.tePhone.Location = new System.Drawing.Point(149, 86);
            this.tePhone.Mask = "(000) 000-0000";
            this.tePhone.Name = "tePhone";
            this.tePhone.Size = new System.Drawing.Size(85, 20);
            this.tePhone.TabIndex = 37;
            this.tePhone.Leave += new System.EventHandler(this.tePhone_Leave);
            this.tePhone.Enter += new System.EventHandler(this.tePhone_Enter);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(2, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(144, 23);
            this.label2.TabIndex = 36;
            this.label2.Text = "Phone";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxAddressDescription
            // 
            this.cbxAddressDescription.Items.AddRange(new object[] {
            "Shipping",
            "Billing",
            "Home",
            "Work"});
            this.cbxAddressDescription.Location = new System.Drawing.Point(149, 12);
            this.cbxAddressDescription.Name = "cbxAddressDescription";
            this.cbxAddressDescription.Size = new System.Drawing.Size(340, 21);
            this.cbxAddressDescription.TabIndex = 0;
            // 
            // lblAddressDescription
            // 
            this.lblAddressDescription.Location = new System.Drawing.Point(2, 12);
            this.lblAddressDescription.Name = "lblAddressDescription";
            this.lblAddressDescription.Size = new System.Drawing.Size(144, 23);
            this.lblAddressDescription.TabIndex = 35;
            this.lblAddressDescription.Text = "Address Title";
            this.lblAddressDescription.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(2, 60);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(144, 23);
            this.lblCity.TabIndex = 33;
            this.lblCity.Text = "City/State/Zip";
            this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddressStreet2
            // 
            this.txtAddressStreet2.Currency = null;
            this.txtAddressStreet2.Location = new System.Drawing.Point(317, 36);
            this.txtAddressStreet2.Masked = NorneMex.Mask.None;
            this.txtAddressStreet2.MaxLength = 50;
            this.txtAddressStreet2.Name = "txtAddressStreet2";
            this.txtAddressStreet2.Size = new System.Drawing.Size(172, 20);
            this.txtAddressStreet2.TabIndex = 2;
            // 
            // cbxAddressState
            // 
            this.cbxAddressState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAddressState.Location = new System.Drawing.Point(317, 60);
            this.cbxAddressState.Name = "cbxAddressState";
            this.cbxAddressState.Size = new System.Drawing.Size(66, 21);
            this.cbxAddressState.TabIndex = 4;
            // 
            // txtAddressZip
            // 
            this.txtAddressZip.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.txtAddressZip.Location = new System.Drawing.Point(389, 60);
            this.txtAddressZip.Name = "txtAddressZip";
            this.txtAddressZip.Size = new System.Drawing.Size(100, 20);
            this.txtAddressZip.TabIndex = 5;
            // 
            // txtAddressCity
            // 
            this.txtAddressCity.Currency = null;
            this.txtAddressCity.Location = new System.Drawing.Point(149, 60);
            this.txtAddressCity.Masked = NorneMex.Mask.None;
            this.txtAddressCity.MaxLength = 50;
            this.txtAddressCity.Name = "txtAddressCity";
            this.txtAddressCity.Size = new System.Drawing.Size(160, 20);
            this.txtAddressCity.TabIndex = 3;
            // 
            // lblPrimaryAddress
            // 
            this.lblPrimaryAddress.Location = new System.Drawing.Point(2, 36);
            this.lblPrimaryAddress.Name = "lblPrimaryAddress";
            this.lblPrimaryAddress.Size = new System.Drawing.Size(144, 23);
            this.lblPrimaryAddress.TabIndex = 27;
            this.lblPrimaryAddress.Text = "Address";
            this.lblPrimaryAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAddressStreet
            // 
            this.txtAddressStreet.Currency = null;
            this.txtAddressStreet.Location = new System.Drawing.Point(149, 36);
            this.txtAddressStreet.Masked = NorneMex.Mask.None;
            this.txtAddressStreet.MaxLength = 50;
            this.txtAddressStreet.Name = "txtAddressStreet";
            this.txtAddressStreet.Size = new System.Drawing.Size(160, 20);
            this.txtAddressStreet.TabIndex = 1;
            // 
            // _panel1_Toolbars_Dock_Area_Left
            // 
            this._panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._panel1_Toolbars_Dock_Area_Left.Name = "_panel1_Toolbars_Dock_Area_Left";
            this._panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 450);
            this._panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // ToolbarsManager
            // 
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this.panel1;
            ultraToolbar3.DockedColumn = 0;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.Text = "MainToolbar";
            ultraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
            buttonTool5.SharedProps.Caption = "Add New Address";
            buttonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool6.SharedProps.Caption = "Modify Selected Address";
            buttonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool7.SharedProps.Caption = "Delete Selected Address";
            buttonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool8.SharedProps.Caption = "Clear Fields";
            buttonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8});
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            // 
            // _panel1_Toolbars_Dock_Area_Right
            // 
            this._panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1009, 24);
            this._panel1_Toolbars_Dock_Area_Right.Name = "_panel1_Toolbars_Dock_Area_Right";
            this._panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 450);
            this._panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            // 
            // _panel1_Toolbars_Dock_Area_Top
            // 
            this._panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel1_Toolbars_Dock_Area_Top.Name = "_panel1_Toolbars_Dock_Area_Top";
            this._panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1009, 24);
            this._panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // _panel1_Toolbars_Dock_Area_Bottom
            // 
            this._panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 474);
            this._panel1_Toolbars_Dock_Area_Bottom.Name = "_panel1_Toolbars_Dock_Area_Bottom";
            this._panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1009, 0);
            this._panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // ToolTipManager
            // 
            this.ToolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // AddressBookManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1009, 538);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbxCustomer);
            this.MinimumSize = new System.Drawing.Size(776, 448);
            this.Name = "AddressBookManager";
            this.Text = "Address Book Editor";
            this.Closed += new System.EventHandler(this.OnClosed);
            this.Load += new System.EventHandler(this.AddressBookManager_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressBookManager_FormClosing);
            this.Controls.SetChildIndex(this.gbxCustomer, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxCustomer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addressBookManagerDataSet1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAddresses)).EndInit();
            this.gbxAddresses.ResumeLayout(false);
            this.gbxAddresses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

        #region Responses
        /// <summary>
        /// Reply to New. On success the server returns the new Id, and the method builds a matching
        /// row in the grid's DataTable from the editor values instead of reloading. First, one pass
        /// over the existing rows records whether any of them already held a default flag. The same
        /// pass clears that flag on every other row when the new address is marked default billing
        /// or shipping, so one default remains per kind. If the new address is not a default of a
        /// kind and no row was before, the primary row takes that default and its matching 'for'
        /// flag.
        /// </summary>
        private void onAddAddressResponse(string response)
        {
            if (!TryResponse(response))
                return;
            
            try
            {
                // Data holds the Id that ToolClick asked for through addReturnValue.
                int newAddressId = Convert.ToInt32(ResponseMessage.RestoreObject(response).Data);
                DataTable dt = (DataTable)dgAddresses.DataSource;

                DataRow row = dt.NewRow();
                row["Id"] = newAddressId;
                row["Title"] = cbxAddressDescription.Text;

                // Set only when a row with Id -1 exists. The default fallbacks below write through
                // it.
                UltraGridRow defaultAddressRow = null;
                bool defBillAdr = false;
                bool defShippingAdr = false;

                // проверка на один из адресов по умолчанию
                foreach (UltraGridRow adrRow in dgAddresses.Rows)
                {
                    if (adrRow.IsFilterRow)
                        continue;

                    // Equals(-1) on a boxed value matches only when the cell holds an Int32 equal
                    // to -1.
                    if (adrRow.Cells["Id"].Value.Equals(-1))
                        defaultAddressRow = adrRow;

                    // The flags are read before they are cleared below, so these two record the
                    // state as it was before this add.
                    defBillAdr |= adrRow.Cells["IsDefaultBillingAddress"].Value.Equals(true);
                    defShippingAdr |= adrRow.Cells["IsDefaultShippingAddress"].Value.Equals(true);
                    // Example: row A was default billing and the new address has Default Billing
                    // checked. A is cleared here, and the new row becomes the only default billing
                    // address.
                    if (cbIsDefaultBillingTo.Checked)
                        adrRow.Cells["IsDefaultBillingAddress"].Value = false;
                    if (cbIsDefaultShippingTo.Checked)
                        adrRow.Cells["IsDefaultShippingAddress"].Value = false;
                    adrRow.Update();
                }

                // Reached when the new address is not default billing and no existing row was. The
                // primary row takes the role, so a default billing address still exists.
                if (!cbIsDefaultBillingTo.Checked && !defBillAdr)
                {
                    // установка адреса по умолчанию для выставления счета только для редактируемого адреса
                    defaultAddressRow.Cells["IsDefaultBillingAddress"].Value = true;
                    defaultAddressRow.Cells["IsBillingAddress"].Value = true;
                    defaultAddressRow.Update();
                }
                if (!cbIsDefaultShippingTo.Checked && !defShippingAdr)
                {
                    // установка адреса по умолчанию для отгрузки товара только для редактируемого адреса
                    defaultAddressRow.Cells["IsDefaultShippingAddress"].Value = true;
                    defaultAddressRow.Cells["IsShippingAddress"].Value = true;
                    defaultAddressRow.Update();
                }

                // Values are copied as shown. The phone fields keep the mask's formatting in the
                // grid, while the request sent digits only.
                row["IsShippingAddress"] = cbIsForShipping.Checked;
                row["IsBillingAddress"] = cbIsForBilling.Checked;
                row["IsDefaultShippingAddress"] = cbIsDefaultShippingTo.Checked;
                row["IsDefaultBillingAddress"] = cbIsDefaultBillingTo.Checked;
                row["Address1"] = txtAddressStreet.Text;
                row["Address2"] = txtAddressStreet2.Text;
                row["City"] = txtAddressCity.Text;
                // The zip is trimmed here as in the request, so the grid and the server hold the
                // same value.
                row["Zip"] = txtAddressZip.Text.Trim();
                row["State"] = cbxAddressState.Text;
                row["Phone"] = tePhone.Text;
                row["WorkPhone"] = teWorkPhone.Text;
                row["Fax"] = teFax.Text;
                row["Email"] = teEmail.Text;
                row["Notes"] = teNotes.Text;
                
                // Adding to the bound DataTable makes the grid show the row without a reload.
                dt.Rows.Add(row);

                // Finds the new grid row by Id and makes it the selected and active row, so a
                // following Edit or Delete targets it. The (int) cast needs the Id cell to hold an
                // Int32.
                foreach (UltraGridRow grow in dgAddresses.Rows)
                {
                    if (!grow.IsFilterRow && (int) grow.Cells["Id"].Value == newAddressId)
                    {
                        dgAddresses.Selected.Rows.Clear();
                        dgAddresses.Selected.Rows.Add(grow);
                        dgAddresses.ActiveRow = grow;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures after a successful reply are written to the log and not shown to the
                // user.
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Reply to Edit. It patches whichever grid row is selected when the reply arrives. The
        /// first pass works as in the add case, but the edited row is left out of the check for
        /// another default, since its own flags are about to be replaced. After the editor values
        /// are written, a second pass rechecks the whole table. If a kind of default is missing,
        /// the primary row takes it; when the primary row is the one being edited, the checkboxes
        /// are updated to match.
        /// </summary>
        private void onUpdateAddressResponse(string response)
        {
            if (!TryResponse(response))
                return;

            try
            {
                UltraGridRow row = dgAddresses.Selected.Rows[0];


                UltraGridRow defaultAddressRow = null;
                bool defBillAdr = false;
                bool defShippingAdr = false;

                // проверка на один из адресов по умолчанию
                foreach (UltraGridRow adrRow in dgAddresses.Rows)
                {
                    if (adrRow.IsFilterRow)
                        continue;

                    if (adrRow.Cells["Id"].Value.Equals(-1))
                        defaultAddressRow = adrRow;

                    // The edited row is skipped, so its old default flag does not count. Example:
                    // if only the edited row was default billing and the box is now unchecked,
                    // defBillAdr stays false and the primary row takes the flag below.
                    if (!row.Cells["Id"].Value.Equals(adrRow.Cells["Id"].Value))
                    {
                        defBillAdr |= adrRow.Cells["IsDefaultBillingAddress"].Value.Equals(true);
                        defShippingAdr |= adrRow.Cells["IsDefaultShippingAddress"].Value.Equals(true);
                    }
                    if (cbIsDefaultBillingTo.Checked)
                        adrRow.Cells["IsDefaultBillingAddress"].Value = false;
                    if (cbIsDefaultShippingTo.Checked)
                        adrRow.Cells["IsDefaultShippingAddress"].Value = false;
                    adrRow.Update();
                }

                if (!cbIsDefaultBillingTo.Checked && !defBillAdr)
                {
                    // установка адреса по умолчанию для выставления счета если этот адрес не адрес для выставления счетов по умолчанию
                    defaultAddressRow.Cells["IsDefaultBillingAddress"].Value = true;
                    defaultAddressRow.Cells["IsBillingAddress"].Value = true;
                    defaultAddressRow.Update();
                }
                if (!cbIsDefaultShippingTo.Checked && !defShippingAdr)
                {
                    // установка адреса по умолчанию для отгрузки товара если этот адрес не адрес доставки по умолчанию
                    defaultAddressRow.Cells["IsDefaultShippingAddress"].Value = true;
                    defaultAddressRow.Cells["IsShippingAddress"].Value = true;
                    defaultAddressRow.Update();
                }

                // The primary row keeps its local title. Only other rows take the new title text.
                if ((int)row.Cells["Id"].Value != -1)
                    row.Cells["Title"].Value = cbxAddressDescription.Text;

                row.Cells["IsShippingAddress"].Value = cbIsForShipping.Checked;
                row.Cells["IsBillingAddress"].Value = cbIsForBilling.Checked;
                row.Cells["IsDefaultShippingAddress"].Value = cbIsDefaultShippingTo.Checked;
                row.Cells["IsDefaultBillingAddress"].Value = cbIsDefaultBillingTo.Checked;
                row.Cells["Address1"].Value = txtAddressStreet.Text;
                row.Cells["Address2"].Value = txtAddressStreet2.Text;
                row.Cells["City"].Value = txtAddressCity.Text;
                row.Cells["Zip"].Value = txtAddressZip.Text.Trim();
                row.Cells["State"].Value = cbxAddressState.Text;
                row.Cells["Phone"].Value = tePhone.Text;
                row.Cells["WorkPhone"].Value = teWorkPhone.Text;
                row.Cells["Fax"].Value = teFax.Text;
                row.Cells["Email"].Value = teEmail.Text;
                row.Cells["Notes"].Value = teNotes.Text;
                row.Update();

                // проверка и установка адреса по умолчанию 
                defBillAdr = false;
                defShippingAdr = false;
                foreach (UltraGridRow adrRow in dgAddresses.Rows)
                {
                    if (adrRow.IsFilterRow)
                        continue;

                    defBillAdr |= adrRow.Cells["IsDefaultBillingAddress"].Value.Equals(true);
                    defShippingAdr |= adrRow.Cells["IsDefaultShippingAddress"].Value.Equals(true);
                }

                if (!defBillAdr) // если не установлен ни один адрес для выставления счета по умолчанию
                {
                    // установка редактируемого адреса по умолчанию для выставления счета
                    defaultAddressRow.Cells["IsDefaultBillingAddress"].Value = true;
                    defaultAddressRow.Cells["IsBillingAddress"].Value = true;
                    defaultAddressRow.Update();
                    if ((int) row.Cells["Id"].Value == -1)
                    {
                        // Keeps the editors in line with the primary row's restored flags.
                        cbIsDefaultBillingTo.Checked = true;
                        cbIsForBilling.Checked = true;
                    }
                }
                if (!defShippingAdr) // если не установлен ни один адрес для отгрузки по умолчанию
                {
                    // установка редактируемого адреса по умолчанию для отгрузки
                    defaultAddressRow.Cells["IsDefaultShippingAddress"].Value = true;
                    defaultAddressRow.Cells["IsShippingAddress"].Value = true;
                    defaultAddressRow.Update();
                    if ((int) row.Cells["Id"].Value == -1)
                    {
                        cbIsDefaultShippingTo.Checked = true;
                        cbIsForShipping.Checked = true;
                    }
                }

                // Only edits of the primary row notify subscribers. A null event means nobody is
                // listening, and nothing is sent.
                if ((int)row.Cells["Id"].Value == -1 && OnPrimaryAddressChanged != null)
                {
                    List<string> lAddressPhones = new List<string>();
                    lAddressPhones.Add(txtAddressStreet.Text);
                    lAddressPhones.Add(txtAddressStreet2.Text);
                    lAddressPhones.Add(txtAddressCity.Text);
                    lAddressPhones.Add(cbxAddressState.Text);
                    lAddressPhones.Add(txtAddressZip.Text.Trim());
                    // Removes parentheses, spaces, underscores and hyphens. For example, '(123)
                    // 456-7890' becomes '1234567890', and an untouched mask '(___) ___-____'
                    // becomes an empty string.
                    lAddressPhones.Add(tePhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    lAddressPhones.Add(teWorkPhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    lAddressPhones.Add(teFax.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    lAddressPhones.Add(teEmail.Text);
                    lAddressPhones.Add(teNotes.Text);
                    OnPrimaryAddressChanged(lAddressPhones.ToArray());
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Reply to Delete. The editors are cleared before the reply is checked, so they end up
        /// empty even when the server refuses. On success, the selected row is removed without the
        /// grid's own prompt. Any default kind left without a row then goes to the primary row, as
        /// the confirmation text in ToolClick tells the user.
        /// </summary>
        private void onDeleteAddressResponse(string response)
        {
            clearAddressFields();
            if (!TryResponse(response))
                return;
            
            try
            {
                // Removes the row from the grid and so from the bound table. The row must still be
                // the selected one.
                dgAddresses.Selected.Rows[0].Delete(false);
                UltraGridRow defaultAddressRow = null;
                bool defBillAdr = false;
                bool defShippingAdr = false;

                // проверка на один из адресов по умолчанию
                foreach (UltraGridRow adrRow in dgAddresses.Rows)
                {
                    if (adrRow.IsFilterRow)
                        continue;

                    if (adrRow.Cells["Id"].Value.Equals(-1))
                        defaultAddressRow = adrRow;

                    defBillAdr |= adrRow.Cells["IsDefaultBillingAddress"].Value.Equals(true);
                    defShippingAdr |= adrRow.Cells["IsDefaultShippingAddress"].Value.Equals(true);
                }
                
                // Example: deleting the only default billing row leaves none, so the primary row
                // becomes both billing and default billing.
                if (!defBillAdr)
                {
                    // установка адреса по умолчанию для выставления счета
                    defaultAddressRow.Cells["IsDefaultBillingAddress"].Value = true;
                    defaultAddressRow.Cells["IsBillingAddress"].Value = true;
                    defaultAddressRow.Update();
                }
                if (!defShippingAdr)
                {
                    // установка адреса по умолчанию для отгрузки товара
                    defaultAddressRow.Cells["IsDefaultShippingAddress"].Value = true;
                    defaultAddressRow.Cells["IsShippingAddress"].Value = true;
                    defaultAddressRow.Update();
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion
        #region ClearFields
        private void btnClearAddressFields_Click(object sender, System.EventArgs e)
        {
            clearAddressFields();
        }

        /// <summary>
        /// Resets the editors for a new entry. The title gets the localized Home text, the state
        /// goes to the blank entry at index 0, the phones, e-mail and notes are emptied, all four
        /// checkboxes go off, and focus moves to the title box.
        /// </summary>
        private void clearAddressFields()
        {
            cbxAddressDescription.Text = GetLocalizedString(@"cbxAddressDescription/:(key=Home,)");
            txtAddressStreet.Text = "";
            txtAddressStreet2.Text = "";
            txtAddressCity.Text = "";
            cbxAddressState.Text = "";
            txtAddressZip.Text = "";
            // Clearing Text alone does not pick an item in a drop-down list, so index 0 selects
            // the blank entry explicitly.
            cbxAddressState.SelectedIndex = 0;
            teEmail.Text = teFax.Text = teNotes.Text = tePhone.Text = teWorkPhone.Text = string.Empty;
            // Each uncheck runs CheckEditor_CheckedChanged, which only ever clears further boxes,
            // so all four end unchecked.
            cbIsForBilling.Checked = cbIsForShipping.Checked = cbIsDefaultBillingTo.Checked = cbIsDefaultShippingTo.Checked = false;
            cbxAddressDescription.Focus();
        }
        #endregion
        /// <summary>
        /// Applies the shared grid and toolbar styling, then enables tools by permission. Clear is
        /// not gated here.
        /// </summary>
        private void AddressBookManager_Load(object sender, System.EventArgs e)
        {
            ValnoLia.Documents.UI.Core.FormBase.SetGridStyle(dgAddresses);
            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(this.ToolbarsManager);
            ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(this.ToolbarsManager);

            // New, Edit and Delete each need Unlimited access on their own signature.
            this.ToolbarsManager.Tools[@"New"].SharedProps.Enabled = ApplicationClient.ItemPermission(signatureAddAddress) == Accessible.Unlimited;
            this.ToolbarsManager.Tools[@"Edit"].SharedProps.Enabled = ApplicationClient.ItemPermission(signatureModifyAddress) == Accessible.Unlimited;
            this.ToolbarsManager.Tools[@"Delete"].SharedProps.Enabled = ApplicationClient.ItemPermission(signatureDeleteAddress) == Accessible.Unlimited;

            // E-mail has its own signature, so a user allowed to edit addresses can still find the
            // e-mail box disabled.
            teEmail.Enabled = ApplicationClient.ItemPermission(signature_EditEmail) == Accessible.Unlimited;
        }

        /// <summary>
        /// Asks the server to run the address-book procedure for the current customer and return
        /// its rows as the table CustomerAddresses. The reply is handled in
        /// onLoadAddressesResponse.
        /// </summary>
        private void LoadCustomerAddressBook()
        {
            RequestMessage msgAddresses = new RequestMessage(@"sp_execute", @"spCustomerAddressBook_GetInfo");
            msgAddresses.addParameter("CustomerID", (long)SelectedCustomerID);
            msgAddresses.addReturnTable("CustomerAddresses");
            SendRequest(new onResponseFunctionPointer(onLoadAddressesResponse), msgAddresses.ToString());

        }

        /// <summary>
        /// The reply's Data is XML. It is read into a new DataSet, and its first table becomes the
        /// grid source, replacing any earlier table. Binding raises dgAddresses_InitializeLayout,
        /// which looks up columns by name, so the table must contain each column that handler
        /// names.
        /// </summary>
        private void onLoadAddressesResponse(string response)
        {
            if (!TryResponse(response))
                return;
            
            try
            {
                ResponseMessage msg = ResponseMessage.RestoreObject(response);
                DataSet ds = new DataSet();
                ds.ReadXml(new System.IO.StringReader(msg.Data));
                dgAddresses.DataSource = ds.Tables[0];
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void btnCloseScreenFromPhones_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCloseFromAddress_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the first selected grid row into the editors. With nothing selected, it shows a
        /// 'select a row' message instead. Convert.ToString turns a null cell into an empty string.
        /// The cells read with Value.ToString() must not hold null.
        /// </summary>
        private void setAddressFields()
        {
            if (dgAddresses.Selected.Rows.Count == 0)
            {
                MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SelectRowFirst),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            cbxAddressDescription.Text = dgAddresses.Selected.Rows[0].Cells["Title"].Value.ToString();
            txtAddressStreet.Text = Convert.ToString(dgAddresses.Selected.Rows[0].Cells["address1"].Value);
            txtAddressStreet2.Text = Convert.ToString(dgAddresses.Selected.Rows[0].Cells["address2"].Value);
            txtAddressCity.Text = Convert.ToString(dgAddresses.Selected.Rows[0].Cells["city"].Value);
            // FindStringExact returns -1 when the row's state is not in the list, and that index
            // leaves the state box with no selection.
            cbxAddressState.SelectedIndex = cbxAddressState.FindStringExact(Convert.ToString(dgAddresses.Selected.Rows[0].Cells["state"].Value));
            txtAddressZip.Text = Convert.ToString(dgAddresses.Selected.Rows[0].Cells["zip"].Value);
            tePhone.Text = dgAddresses.Selected.Rows[0].Cells["Phone"].Value.ToString();
            teWorkPhone.Text = dgAddresses.Selected.Rows[0].Cells["WorkPhone"].Value.ToString();
            teFax.Text = dgAddresses.Selected.Rows[0].Cells["Fax"].Value.ToString();
            teEmail.Text = dgAddresses.Selected.Rows[0].Cells["EMail"].Value.ToString();
            teNotes.Text = dgAddresses.Selected.Rows[0].Cells["Notes"].Value.ToString();
            // A direct (bool) cast throws InvalidCastException on DBNull, so all four flag columns
            // must hold booleans.
            cbIsForBilling.Checked = (bool)dgAddresses.Selected.Rows[0].Cells["IsBillingAddress"].Value;
            cbIsForShipping.Checked = (bool)dgAddresses.Selected.Rows[0].Cells["IsShippingAddress"].Value;
            cbIsDefaultBillingTo.Checked = (bool)dgAddresses.Selected.Rows[0].Cells["IsDefaultBillingAddress"].Value;
            cbIsDefaultShippingTo.Checked = (bool)dgAddresses.Selected.Rows[0].Cells["IsDefaultShippingAddress"].Value;

        }

        /// <summary>
        /// Runs when a table is bound. It hides the id, customer id, zip, state, fax, e-mail and
        /// notes columns. It also removes the two id columns from the column chooser, so only the
        /// other hidden columns can be shown again. Phone, work phone and fax get the (###)
        /// ###-#### mask, with literals kept in stored values.
        /// </summary>
        private void dgAddresses_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["id"].Hidden = e.Layout.Bands[0].Columns[@"CustomerId"].Hidden = e.Layout.Bands[0].Columns[@"Zip"].Hidden =
                e.Layout.Bands[0].Columns[@"State"].Hidden = e.Layout.Bands[0].Columns[@"Fax"].Hidden = e.Layout.Bands[0].Columns[@"Email"].Hidden = e.Layout.Bands[0].Columns[@"Notes"].Hidden = true;
            
            e.Layout.Bands[0].Columns["id"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            e.Layout.Bands[0].Columns[@"CustomerId"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            e.Layout.Bands[0].Columns[@"Phone"].MaskInput = e.Layout.Bands[0].Columns[@"WorkPhone"].MaskInput = e.Layout.Bands[0].Columns[@"Fax"].MaskInput = "(###) ###-####";
            e.Layout.Bands[0].Columns[@"Phone"].MaskDisplayMode = e.Layout.Bands[0].Columns[@"WorkPhone"].MaskDisplayMode = e.Layout.Bands[0].Columns[@"Fax"].MaskDisplayMode = MaskMode.IncludeBoth;
            e.Layout.Bands[0].Columns[@"Phone"].MaskDataMode = e.Layout.Bands[0].Columns[@"WorkPhone"].MaskDataMode = e.Layout.Bands[0].Columns[@"Fax"].MaskDataMode = MaskMode.IncludeLiterals;

            e.Layout.Bands[0].Columns[@"IsShippingAddress"].CellDisplayStyle = e.Layout.Bands[0].Columns[@"IsBillingAddress"].CellDisplayStyle =
            e.Layout.Bands[0].Columns[@"IsDefaultShippingAddress"].CellDisplayStyle = e.Layout.Bands[0].Columns[@"IsDefaultBillingAddress"].CellDisplayStyle =
            e.Layout.Bands[0].Columns[@"Fax"].CellDisplayStyle = e.Layout.Bands[0].Columns[@"Phone"].CellDisplayStyle = e.Layout.Bands[0].Columns[@"WorkPhone"].CellDisplayStyle =
            Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            //Captions
            e.Layout.Bands[0].Columns[@"Title"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Title,)");
            e.Layout.Bands[0].Columns["Address1"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Address1,)");
            e.Layout.Bands[0].Columns["Address2"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Address2,)");

            e.Layout.Bands[0].Columns[@"WorkPhone"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=WorkPhone,)");
            e.Layout.Bands[0].Columns[@"Email"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Email,)");
            e.Layout.Bands[0].Columns[@"City"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=City,)");
            e.Layout.Bands[0].Columns[@"Phone"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Phone,)");
            e.Layout.Bands[0].Columns[@"IsBillingAddress"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=IsBillingAddress,)");
            e.Layout.Bands[0].Columns[@"IsShippingAddress"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=IsShippingAddress,)");
            e.Layout.Bands[0].Columns[@"IsDefaultBillingAddress"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=IsDefaultBillingAddress,)");
            e.Layout.Bands[0].Columns[@"IsDefaultShippingAddress"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=IsDefaultShippingAddress,)");
            e.Layout.Bands[0].Columns[@"Fax"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Fax,)");
            e.Layout.Bands[0].Columns[@"Notes"].Header.Caption = GetLocalizedString(@"dgAddresses/:(column=Notes,)");

            // As in SetData, at least one State label and one Zip label must exist, or indexing
            // [0] throws.
            WirelessDataSet.LocalizationLabelsRow[] rows = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select(@"[ReferenceCaption] = 'State'");
            WirelessDataSet.LocalizationLabelsRow[] zipRows = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select(@"[ReferenceCaption] = 'Zip'");

            e.Layout.Bands[0].Columns[@"Zip"].Header.Caption = zipRows[0].Caption;
            e.Layout.Bands[0].Columns[@"State"].Header.Caption = rows[0].Caption;
		}

        /// <summary>
        /// Keeps the editors in step with the grid: a selection fills them, and an empty selection
        /// resets them.
        /// </summary>
        private void dgAddresses_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
			if( this.dgAddresses.Selected.Rows.Count != 0 )
				setAddressFields();
            else
            {
                clearAddressFields();
            }
        }


        private void OnClosed(object sender, System.EventArgs e)
        {
            dgAddresses.Selected.Rows.Clear();

        }

        /// <summary>
        /// Lists every column with checkboxes, hidden ones included, so hidden columns other than
        /// the two excluded ids can be switched back on.
        /// </summary>
        private void dgAddresses_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.ColumnChooserControl.Style = ColumnChooserStyle.AllColumnsAndChildBandsWithCheckBoxes;
        }
        #region Is Email
        public static bool IsEmail(string Email)
        {
            Regex reEmail = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" +
            @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))" +
            @"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
            if (reEmail.IsMatch(Email)) 
                return true;
            else 
                return false;
        }

        /// <summary>
        /// Checks the postal code box against the database language; a wrong one is named in a
        /// message and gets the focus.
        /// </summary>
        private bool ZipIsCompatible()
        {
            // An empty or blank zip passes without the language check. Only a non-blank value that
            // the database language rejects stops the save.
            if (!string.IsNullOrEmpty(txtAddressZip.Text.Trim())
                && !MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(txtAddressZip.Text))
            {
                // The localized Zip caption fills the message, so it uses the local word for
                // postal code.
                WirelessDataSet.LocalizationLabelsRow[] rows = (WirelessDataSet.LocalizationLabelsRow[])ApplicationClient.dataset.LocalizationLabels.Select(@"[ReferenceCaption] = 'Zip'");
                System.Windows.Forms.MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.WrongZipWord, new object[] { rows[0].Caption }),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtAddressZip.Focus();
                return false;
            }
            return true;
        }
        #endregion
        #region Edit phone refactored
        /// <summary>
        /// Dispatches on the tool key set in InitializeComponent. The title is trimmed first for
        /// every key, so a title of spaces counts as empty. New and Edit run the same checks in the
        /// same order: a selected row for Edit, a non-empty title, a compatible zip, and a
        /// well-formed e-mail if one is given. Any failed check returns before a request is sent.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            RequestMessage msg = null;
            cbxAddressDescription.Text = cbxAddressDescription.Text.Trim();
            switch (e.Tool.Key)
            {
                case "New":
                    if (cbxAddressDescription.Text == string.Empty)
                    {
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.EmptyDescription),
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //Zip
                    if (!ZipIsCompatible())
                        return;

                    //Проверка на корректность e-mail
                    if (!string.IsNullOrEmpty(teEmail.Text) && !IsEmail(teEmail.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, GetLocalizedString(@"WrongEmailWord"),
                      MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.teEmail.Focus();
                        return;
                    }
                    // New and Edit call the same procedure. Edit passes the selected row's Id,
                    // while New asks for an Id back.
                    msg = new RequestMessage(@"sp_execute", @"spCustomerAddressBook_Modify");
                    msg.addParameter("CustomerId", (long)SelectedCustomerID);
                    msg.addParameter("Title", cbxAddressDescription.Text);
                    msg.addParameter("Address1", txtAddressStreet.Text);
                    msg.addParameter("Address2", txtAddressStreet2.Text);
                    msg.addParameter("City", txtAddressCity.Text);
                    msg.addParameter("Zip", txtAddressZip.Text.Trim());
                    msg.addParameter("State", cbxAddressState.Text);
                    // Phones go to the server as digits only, and an untouched mask sends an empty
                    // string.
                    msg.addParameter("Phone", tePhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("WorkPhone", teWorkPhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("Fax", teFax.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("EMail", teEmail.Text);
                    msg.addParameter("IsShippingAddress", cbIsForShipping.Checked); 
                    msg.addParameter("IsBillingAddress", cbIsForBilling.Checked);
                    msg.addParameter("IsDefaultBillingAddress", cbIsDefaultBillingTo.Checked);
                    msg.addParameter("IsDefaultShippingAddress", cbIsDefaultShippingTo.Checked);
                    msg.addParameter("Notes", teNotes.Text);
                    // onAddAddressResponse reads this returned Id from the reply's Data.
                    msg.addReturnValue("Id");
                    SendRequest(new onResponseFunctionPointer(onAddAddressResponse), msg.ToString());
                    break;
                case "Edit":
                    if (dgAddresses.Selected.Rows.Count == 0)
                    {
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SelectRowFirst),
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (cbxAddressDescription.Text == string.Empty)
                    {
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.EmptyDescription),
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //Zip
                    if (!ZipIsCompatible())
                        return;
                    //Проверка на корректность e-mail
                    if (!string.IsNullOrEmpty(teEmail.Text) && !IsEmail(teEmail.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(this, GetLocalizedString(@"WrongEmailWord"),
                      MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.teEmail.Focus();
                        return; 
                    }
                    msg = new RequestMessage(@"sp_execute", @"spCustomerAddressBook_Modify");
                    // The Id is taken from the selection now, but onUpdateAddressResponse patches
                    // whatever row is selected when the reply comes back.
                    msg.addParameter("Id", dgAddresses.Selected.Rows[0].Cells["id"].Value);
                    msg.addParameter("CustomerId", (long)SelectedCustomerID);
                    msg.addParameter("Title", cbxAddressDescription.Text);
                    msg.addParameter("Address1", txtAddressStreet.Text);
                    msg.addParameter("Address2", txtAddressStreet2.Text);
                    msg.addParameter("City", txtAddressCity.Text);
                    msg.addParameter("Zip", txtAddressZip.Text.Trim());
                    msg.addParameter("State", cbxAddressState.Text);
                    msg.addParameter("Phone", tePhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("WorkPhone", teWorkPhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("Fax", teFax.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @""));
                    msg.addParameter("EMail", teEmail.Text);
                    msg.addParameter("IsShippingAddress", cbIsForShipping.Checked);
                    msg.addParameter("IsBillingAddress", cbIsForBilling.Checked);
                    msg.addParameter("IsDefaultBillingAddress", cbIsDefaultBillingTo.Checked);
                    msg.addParameter("IsDefaultShippingAddress", cbIsDefaultShippingTo.Checked);
                    msg.addParameter("Notes", teNotes.Text);
                    SendRequest(new onResponseFunctionPointer(onUpdateAddressResponse), msg.ToString());

                    break;
                case "Delete":
                    if (dgAddresses.Selected.Rows.Count == 0)
                    {
                        MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SelectRowFirst),
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Id -1 marks the primary address, which is refused here before any request is
                    // sent. The (int) cast needs an Int32 cell.
                    if ((int)dgAddresses.Selected.Rows[0].Cells["id"].Value == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.PrimaryDeletion),
                        MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    string sWarning = "This Address is Default Billing Address or Default Shipping Address.\n\r" +
                        "Customer default Address Became Default Shipping Address or Default Billing Address.\n\r" +
                        "Do you want proceed?";
                    // Only rows holding a default flag ask for confirmation; other rows are
                    // deleted without asking.
                    if (dgAddresses.Selected.Rows[0].Cells["IsDefaultBillingAddress"].Value.Equals(true) ||
                   dgAddresses.Selected.Rows[0].Cells["IsDefaultShippingAddress"].Value.Equals(true))
                    {
                        if (DialogResult.Yes != MessageBox.Show(sWarning,
                                                                     MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo))
                            return;
                    }

                    msg = new RequestMessage(@"sp_execute", @"spCustomerAddressBook_Delete");
                    msg.addParameter("Id", dgAddresses.Selected.Rows[0].Cells["id"].Value);
                    SendRequest(new onResponseFunctionPointer(onDeleteAddressResponse), msg.ToString());
                    break;
                case "Clear":
                    clearAddressFields();
                    // After clearing, an active primary row gets the localized Primary title
                    // instead of Home.
                    if (dgAddresses.ActiveRow != null && (int)dgAddresses.ActiveRow.Cells["Id"].Value == -1)
                        cbxAddressDescription.Text = GetLocalizedString(@"cbxAddressDescription/:(key=Primary,)");
                    break;
            }
        }

        /// <summary>
        /// Looks up a phone in WhitePages and offers to prefill street, city, state and zip.
        /// Non-digits are dropped, and only an exact ten-digit result is searched; any other length
        /// returns without a message. The incomplete-phone and failed-connection statuses show a
        /// message. On success, the user confirms the found details before the editors are
        /// overwritten. Street 2, the phones and the title are never touched.
        /// </summary>
        private void OnStartAddressSearch(string sPhone)
        {
            try
            {
                // The finally block below resets the cursor even when the lookup throws.
                Cursor.Current = Cursors.WaitCursor;
                string sNewPhone = sPhone;
                sPhone = string.Empty;
                // Example: '(123) 456-7890' keeps only its digits and becomes '1234567890'.
                foreach (char ch in sNewPhone)
                {
                    if (char.IsDigit(ch))
                    {
                        sPhone += ch.ToString();
                    }
                }
                if (sPhone.Length == 10)
                {
                    try
                    {
                        string sBusinessName = "";
                        string sFirstName = "";
                        string sMiddleName = "";
                        string sLastName = "";
                        string sAddress = "";
                        string sCity = "";
                        string sStateProvince = "";
                        string sPostalCode = "";

                        QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus i;

                        // Only 'P', in any case, counts as an individual; every other account type
                        // uses the business lookup.
                        bool IsIndividual = _selectedCustomerRecord.Cells["AccountType"].Value.ToString().ToUpper() == "P"; 
                        
                        if (IsIndividual)
                            i = QUAVIRA.WhitePages.WhitePages.FindPersonalPhone(sPhone, ref sFirstName, ref sMiddleName, ref sLastName, ref sAddress, ref sCity, ref sStateProvince,
                                ref sPostalCode);
                        else
                            i = QUAVIRA.WhitePages.WhitePages.FindBusinessPhone(sPhone, ref sBusinessName, ref sAddress, ref sCity, ref sStateProvince,
                                ref sPostalCode);   

                        // Both failure messages and both answers to the confirmation put focus
                        // back on the title box.
                        if (i == QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.PhoneToSearchIsIncomplete)
                        {
                            MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.ErrorAddressLookUp),
                            MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            cbxAddressDescription.Focus();
                        }
                        else if (i == QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.FailedConnection)
                        {
                            MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Get411FailedConnection),
                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            cbxAddressDescription.Focus();
                        }
                        else if (i == QUAVIRA.WhitePages.WhitePages.WhitePagesServerStatus.Successful)
                        {
                            if (IsIndividual)
                            {
                                if (MessageBox.Show(
                                                MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.HistoricalInformation_Personal, new object[] { sFirstName, "", sLastName, sAddress, sCity, sStateProvince, sPostalCode }),
                                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    txtAddressStreet.Text = sAddress;
                                    txtAddressCity.Text = sCity;
                                    cbxAddressState.Text = sStateProvince;
                                    txtAddressZip.Text = sPostalCode;
                                    cbxAddressDescription.Focus();
                                }
                                else
                                    cbxAddressDescription.Focus();
                            }
                            else
                            {
                                if (MessageBox.Show(
                                                MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.HistoricalInformation_Business, 
                                                new object[] { sBusinessName, sAddress, sCity, sStateProvince, sPostalCode }),
                                                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    txtAddressStreet.Text = sAddress;
                                    txtAddressCity.Text = sCity;
                                    cbxAddressState.Text = sStateProvince;
                                    txtAddressZip.Text = sPostalCode;
                                    cbxAddressDescription.Focus();
                                }
                                else
                                    cbxAddressDescription.Focus();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Lookup exceptions are written to the log and not shown; the cursor is
                        // still reset by the finally block.
                        ApplicationClient.WriteExceptionToLog(ex);
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The search hint label is visible only while the phone box has focus.
        /// </summary>
        private void tePhone_Enter(object sender, EventArgs e)
        {
            this.lblStartPhoneSearch.Visible = true;              
        }

        private void tePhone_Leave(object sender, EventArgs e)
        {
           this.lblStartPhoneSearch.Visible = false;    
        }

        /// <summary>
        /// Click path for the lookup. Fewer than ten digits after stripping shows a format message;
        /// otherwise the digits go to OnStartAddressSearch.
        /// </summary>
        private void lblStartPhoneSearch_Click(object sender, EventArgs e)
        {
            string phoneDigits =this.tePhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @"");
            if (phoneDigits.Length < 10)
            {
               MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.IncorrectPhoneNumberFormat), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Information));
                return;
            }
            OnStartAddressSearch(phoneDigits);
        }

        /// <summary>
        /// Catches Enter while the phone box has focus and starts the lookup, as the hint's tooltip
        /// says. With ten or more digits, the key is consumed by returning true. With fewer, the
        /// format message is shown and the key goes on to the base handling. Every other key goes
        /// straight to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string phoneDigits = this.tePhone.Text.Replace(@"(", @"").Replace(@")", @"").Replace(@" ", @"").Replace("_", @"").Replace(@"-", @"");
            if (this.tePhone.Focused && keyData == Keys.Return)
            {
                if (phoneDigits.Length < 10)
                {
                    MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.IncorrectPhoneNumberFormat), MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.Information));
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                OnStartAddressSearch(phoneDigits);
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shared handler for the four flag boxes, told apart by control name. It keeps the rule
        /// that a default needs its kind: checking a Default box checks the matching For box, and
        /// unchecking a For box unchecks the matching Default. The nested change re-enters this
        /// handler but stops there, since the second box's condition is then not met. Exceptions
        /// are swallowed.
        /// </summary>
        private void CheckEditor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                switch ((sender as CheckBox).Name)
                {
                    case "cbIsDefaultBillingTo":
                        if (cbIsDefaultBillingTo.Checked)
                        {
                            cbIsForBilling.Checked = true;
                        }
                        break;
                    case "cbIsDefaultShippingTo":
                        if (cbIsDefaultShippingTo.Checked)
                        {
                            cbIsForShipping.Checked = true;
                        }
                        break;
                    case "cbIsForBilling":
                        if (!cbIsForBilling.Checked)
                        {
                            cbIsDefaultBillingTo.Checked = false;
                        }
                        break;
                    case "cbIsForShipping":
                        if (!cbIsForShipping.Checked)
                        {
                            cbIsDefaultShippingTo.Checked = false;
                        }
                        break;
                }
            }
            catch{}
        
        }

        /// <summary>
        /// Resets the editors and drops all subscribers of OnPrimaryAddressChanged, so the caller
        /// gets no more notifications from this form.
        /// </summary>
        private void AddressBookManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            clearAddressFields();
            this.OnPrimaryAddressChanged = null;
        }
        #endregion

    }
}
