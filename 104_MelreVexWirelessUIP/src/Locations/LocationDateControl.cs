/*
 * Edits one location in a WinForms user control: name and address fields, the active flag, class
 * checkboxes, location type, time zone, supplier warehouse, purchasing numbers, commission
 * profile, country and a grid of contact entries. The LocationData setter feeds
 * OnLocationItemChanged, which fills the controls; FixChanges copies them back before SaveData
 * sends the location and the changed contact rows to the server and patches the cached store row.
 * The grid keeps one trailing blank entry tracked in _emptyLineObject: CreateEmptyLine adds it,
 * DestroyEmptyLine strips blank rows before saving or change checks, and ValidateRowState allows
 * at most one PrimaryPhone entry and one type 6 entry and requires each entry to be complete.
 * Contact type is picked in an overlay combo placed over the cell in BeforeEnterEditMode, not in
 * the grid cell itself.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;
using Infragistics.Win.UltraWinTree;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Service;
using BusinessBase;
using MelreVex.Wireless.Client;
using ValnoLia.Localization;
using System.Text.RegularExpressions;
using BeforeExitEditModeEventArgs = Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs;
namespace MelreVex.Wireless.UIP.Locations {
    public partial class LocationDateControl : LocalizationUserControlBase {
        /// <summary>
        /// Creates the contact-type dictionary collection on first read; Load merges the server's
        /// list into it while its binding is suspended.
        /// </summary>
        private BusinessBase.FLCollection DictContactInformationType {
            get {
                if (this._dictContactInformationTypeItem == null) {
                    this._dictContactInformationTypeItem = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.DictContactInformationTypeItem));
                }
                return this._dictContactInformationTypeItem;
            }
        }

        /// <summary>
        /// Starts as an empty item, so at runtime LocationData has something to return before any
        /// location is assigned; the setter may replace it.
        /// </summary>
        private MelreVex.Wireless.Business.LocationItem _locationItem = new MelreVex.Wireless.Business.LocationItem();
        /// <summary>
        /// Holds the edit controls registered by name in the constructor; its HasChanged flag is
        /// also raised by the profile, time zone and daylight handlers and by server deletes of
        /// blank contact rows, and it is read by HasChanged.
        /// </summary>
        private PageControlChanged pageControl = new PageControlChanged();
        /// <summary>
        /// Set back to true after a successful validation, an exit from edit mode, a load and a
        /// save; the grid Error handler sets it to false while the user is kept in an invalid
        /// contact-information cell.
        /// </summary>
        public bool CanChangeNode = true;

        public LocationDateControl() {
            // Composition must run before the Extension property is read at the end of the
            // constructor; without the extension assembly Extension stays null and the profile row
            // keeps its designer visibility.
            this.Compose();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Each editable control is registered under its own name for change tracking; the
            // grid, time zone, daylight and profile editors are not registered here and instead
            // set HasChanged from their own handlers.
            pageControl["txbDisplayName"] = this.txbDisplayName;
            pageControl["txbFullName"] = this.txbFullName;

            pageControl["txbAddress1"] = this.txbAddress1;
            pageControl["txbAddress2"] = this.txbAddress2;
            pageControl["txbCity"] = this.txbCity;
            pageControl["cmbState"] = this.cmbState;
            pageControl["txtAddressZip"] = this.txtAddressZip;
            pageControl["chbActive"] = this.chbActive;
            pageControl["chbStore"] = this.chbStore;
            pageControl["chbCorporateOffice"] = this.chbCorporateOffice;
            pageControl["chbWarehouse"] = this.chbWarehouse;
            pageControl["uneTransitTime"] = this.uneTransitTime;
            pageControl["uneProcessingTime"] = this.uneProcessingTime;
            pageControl["uneDefectPercentage"] = this.uneDefectPercentage;
            pageControl["uceWarehouse"] = this.uceWarehouse;
            pageControl["cmbCountry"] = this.cmbCountry;
            // The zip mask is applied only at runtime, when no designer host service is found and
            // the license usage mode is not design time.
            if (this.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) == null && LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
                
                this.txtAddressZip.InputMask = LocalizationUtil.ZipCodeMask;
            }

            // The state list starts with a single-space code, so index 0 is a blank choice;
            // ClearFull and ClearLocation select index 0 to show it.
            BusinessBase.FLCollection states = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.Dictionaries.State));
            MelreVex.Wireless.Business.Dictionaries.State stateEmpty = new MelreVex.Wireless.Business.Dictionaries.State();
            stateEmpty.Code = " ";
            states.Add(stateEmpty);

            // Server calls and localized caption lookups are skipped when the host process name
            // equals the string checked here, so the control can open in a designer without a
            // server.
            if (System.Diagnostics.Process.GetCurrentProcess().ProcessName != "devenv") {
                MelreVex.Wireless.Service.ServiceMessage messageOut = new MelreVex.Wireless.Service.ServiceMessage();
                messageOut.AddQuery("States", new MelreVex.Wireless.Business.Dictionaries.State());
                messageOut = MelreVex.Wireless.Client.TransportFacade.GetItems(messageOut);
                // Server states are merged after the blank entry, which therefore stays first.
                states.Merge((BusinessBase.FLCollection)messageOut.GetValue("States"));
                
                this.cmbState.DataSource = states;
                this.cmbState.DisplayMember = "Code";
                this.cmbState.ValueMember = "Code";
                // Index 0 shows the blank state until a location is loaded.
                this.cmbState.SelectedIndex = 0;

                WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] drsState = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'State'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
                WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] drsZip = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];

                // Builds the label from the localized City string and the first State and Zip
                // captions found in the localization table, with an access-key marker in front.
                this.label2.Text = String.Format("&{0}/{1}/{2}", GetLocalizedString("City"), drsState[0].Caption, drsZip[0].Caption);
            }
                       
            // Create an UltraComboEditor that will be shown over the contact type cell
            // in the BeforeEnterEditMode event
            //
            this.editorContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            // The overlay combo lists contact types as a fixed drop-down; it is a child of the
            // grid, takes the cell bounds given in BeforeEnterEditMode, and stays hidden until a
            // contact-type cell is entered.
            this.editorContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.editorContractType.TabStop = false;
            this.ultraGrid_ContactInformation.Controls.Add(editorContractType);
            this.editorContractType.TabIndex = 2;
            this.editorContractType.Visible = false;

            // Leaving the overlay hides it and detaches its SelectionChanged handler through
            // HideEditControls.
            this.editorContractType.Leave += new EventHandler(editorContractType_Leave);


            this.CanChangeNode = true;

            if (this.Extension != null)
            {
                // The profile label and editor show only when the imported extension reports
                // activation enabled; Load may hide them again.
                label9.Visible = edProfile.Visible = this.Extension.IsActivationEnabled;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The logo window is a separate form, so it is closed here if still visible; disposing
            // components also covers the contact component created with that container.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
				if (this.LastLogoCompany != null && this.LastLogoCompany.Visible) {
					this.LastLogoCompany.Close();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem valueListItem79 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem80 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem81 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem82 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem83 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem84 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem85 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem86 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem87 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem88 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem89 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem90 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem91 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem92 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem93 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem94 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem95 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem96 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem97 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem98 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem99 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem100 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem101 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem102 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem103 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem104 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem105 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem106 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem107 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem108 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem109 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem110 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem111 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Edit");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Del");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID_GUID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LocationID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContactTypeID", -1, ((object)(19400617)));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContactDescription");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContactInformation");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(19400617);
            this.grbAddress = new System.Windows.Forms.GroupBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cmbCountry = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbTimeZone = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chDaylight = new System.Windows.Forms.CheckBox();
            this.edProfile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblLocationType = new System.Windows.Forms.Label();
            this.uceLocationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.chbWarehouse = new System.Windows.Forms.CheckBox();
            this.chbCorporateOffice = new System.Windows.Forms.CheckBox();
            this.lblClass = new System.Windows.Forms.Label();
            this.chbStore = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnCompanyLogo = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.chbActive = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txbDisplayName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txbAddress2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txbFullName = new System.Windows.Forms.TextBox();
            this.txtAddressZip = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.cmbState = new System.Windows.Forms.ComboBox();
            this.txbAddress1 = new System.Windows.Forms.TextBox();
            this.txbCity = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxContactInformation = new System.Windows.Forms.GroupBox();
            this.groupBoxPurchasing = new System.Windows.Forms.GroupBox();
            this.uneDefectPercentage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblDefectPercentage = new Infragistics.Win.Misc.UltraLabel();
            this.uneProcessingTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblProcessingTime = new Infragistics.Win.Misc.UltraLabel();
            this.uneTransitTime = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblTransitTime = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxSupplier = new System.Windows.Forms.GroupBox();
            this.lblWarehouse = new Infragistics.Win.Misc.UltraLabel();
            this.uceWarehouse = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraGrid_ContactInformation = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contactInformationComponent = new MelreVex.Wireless.UIP.Locations.LocationDateControlComponent(this.components);
            this.grbAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLocationType)).BeginInit();
            this.groupBoxContactInformation.SuspendLayout();
            this.groupBoxPurchasing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDefectPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcessingTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTransitTime)).BeginInit();
            this.groupBoxSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceWarehouse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ContactInformation)).BeginInit();
            this.SuspendLayout();
            // 
            // grbAddress
            // 
            this.grbAddress.Controls.Add(this.lblCountry);
            this.grbAddress.Controls.Add(this.cmbCountry);
            this.grbAddress.Controls.Add(this.cbTimeZone);
            this.grbAddress.Controls.Add(this.chDaylight);
            this.grbAddress.Controls.Add(this.edProfile);
            this.grbAddress.Controls.Add(this.label9);
            this.grbAddress.Controls.Add(this.label8);
            this.grbAddress.Controls.Add(this.lblLocationType);
            this.grbAddress.Controls.Add(this.uceLocationType);
            this.grbAddress.Controls.Add(this.chbWarehouse);
            this.grbAddress.Controls.Add(this.chbCorporateOffice);
            this.grbAddress.Controls.Add(this.lblClass);
            this.grbAddress.Controls.Add(this.chbStore);
            this.grbAddress.Controls.Add(this.label7);
            this.grbAddress.Controls.Add(this.btnCompanyLogo);
            this.grbAddress.Controls.Add(this.label6);
            this.grbAddress.Controls.Add(this.chbActive);
            this.grbAddress.Controls.Add(this.label5);
            this.grbAddress.Controls.Add(this.txbDisplayName);
            this.grbAddress.Controls.Add(this.label4);
            this.grbAddress.Controls.Add(this.txbAddress2);
            this.grbAddress.Controls.Add(this.label1);
            this.grbAddress.Controls.Add(this.txbFullName);
            this.grbAddress.Controls.Add(this.txtAddressZip);
            this.grbAddress.Controls.Add(this.cmbState);
            this.grbAddress.Controls.Add(this.txbAddress1);
            this.grbAddress.Controls.Add(this.txbCity);
            this.grbAddress.Controls.Add(this.label2);
            this.grbAddress.Controls.Add(this.label3);
            this.grbAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbAddress.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbAddress.Location = new System.Drawing.Point(0, 0);
            this.grbAddress.Name = "grbAddress";
            this.grbAddress.Size = new System.Drawing.Size(650, 226);
            this.grbAddress.TabIndex = 0;
            this.grbAddress.TabStop = false;
            this.grbAddress.Text = "Address";
            this.grbAddress.Enter += new System.EventHandler(this.grbAddress_Enter);
            // 
            // lblCountry
            // 
            this.lblCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(12, 198);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(46, 13);
            this.lblCountry.TabIndex = 76;
            this.lblCountry.Text = "Country:";
            // 
            // cmbCountry
            // 
            this.cmbCountry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCountry.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbCountry.Location = new System.Drawing.Point(149, 195);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.ReadOnly = true;
            this.cmbCountry.Size = new System.Drawing.Size(160, 21);
            this.cmbCountry.TabIndex = 75;

            // 
            // cbTimeZone
            // 
            this.cbTimeZone.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem79.DataValue = ((decimal)(-12));
            valueListItem79.DisplayText = "GMT -12:00";
            valueListItem80.DataValue = ((decimal)(-11));
            valueListItem80.DisplayText = "GMT -11:00";
            valueListItem81.DataValue = ((decimal)(-10));
            valueListItem81.DisplayText = "GMT -10:00";
            valueListItem82.DataValue = ((decimal)(-9));
            valueListItem82.DisplayText = "GMT -09:00";
            valueListItem83.DataValue = ((decimal)(-8));
            valueListItem83.DisplayText = "GMT -08:00";
            valueListItem84.DataValue = ((decimal)(-7));
            valueListItem84.DisplayText = "GMT -07:00";
            valueListItem85.DataValue = ((decimal)(-6));
            valueListItem85.DisplayText = "GMT -06:00";
            valueListItem86.DataValue = ((decimal)(-5));
            valueListItem86.DisplayText = "GMT -05:00";
            valueListItem87.DataValue = ((decimal)(-4));
            valueListItem87.DisplayText = "GMT -04:00";
            valueListItem88.DataValue = new decimal(new int[] {330, 0, 0, -2147352576});
            valueListItem88.DisplayText = "GMT -03:30";
            valueListItem89.DataValue = ((decimal)(-3));
            valueListItem89.DisplayText = "GMT -03:00";
            valueListItem90.DataValue = ((decimal)(-2));
            valueListItem90.DisplayText = "GMT -02:00";
            valueListItem91.DataValue = ((decimal)(-1));
            valueListItem91.DisplayText = "GMT -01:00";
            valueListItem92.DataValue = ((decimal)(0));
            valueListItem92.DisplayText = "GMT";
            valueListItem93.DataValue = ((decimal)(1));
            valueListItem93.DisplayText = "GMT +01:00";
            valueListItem94.DataValue = ((decimal)(2));
            valueListItem94.DisplayText = "GMT +02:00";
            valueListItem95.DataValue = ((decimal)(3));
            valueListItem95.DisplayText = "GMT +03:00";
            valueListItem96.DataValue = new decimal(new int[] {330, 0, 0, 131072});
            valueListItem96.DisplayText = "GMT +03:30";
            valueListItem97.DataValue = ((decimal)(4));
            valueListItem97.DisplayText = "GMT +04:00";
            valueListItem98.DataValue = new decimal(new int[] {430, 0, 0, 131072});
            valueListItem98.DisplayText = "GMT +04:30";
            valueListItem99.DataValue = ((decimal)(5));
            valueListItem99.DisplayText = "GMT +05:00";
            valueListItem100.DataValue = new decimal(new int[] {530, 0, 0, 131072});
            valueListItem100.DisplayText = "GMT +05:30";
            valueListItem101.DataValue = new decimal(new int[] {545, 0, 0, 131072});
            valueListItem101.DisplayText = "GMT +05:45";
            valueListItem102.DataValue = ((decimal)(6));
            valueListItem102.DisplayText = "GMT +06:00";
            valueListItem103.DataValue = new decimal(new int[] {630, 0, 0, 131072});
            valueListItem103.DisplayText = "GMT +06:30";
            valueListItem104.DataValue = ((decimal)(7));
            valueListItem104.DisplayText = "GMT +07:00";
            valueListItem105.DataValue = ((decimal)(8));
            valueListItem105.DisplayText = "GMT +08:00";
            valueListItem106.DataValue = ((decimal)(9));
            valueListItem106.DisplayText = "GMT +09:00";
            valueListItem107.DataValue = new decimal(new int[] {930, 0, 0, 131072});
            valueListItem107.DisplayText = "GMT +09:30";
            valueListItem108.DataValue = ((decimal)(10));
            valueListItem108.DisplayText = "GMT +10:00";
            valueListItem109.DataValue = ((decimal)(11));
            valueListItem109.DisplayText = "GMT +11:00";
            valueListItem110.DataValue = ((decimal)(12));
            valueListItem110.DisplayText = "GMT +12:00";
            valueListItem111.DataValue = ((decimal)(13));
            valueListItem111.DisplayText = "GMT +13:00";
            this.cbTimeZone.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem79,
            valueListItem80,
            valueListItem81,
            valueListItem82,
            valueListItem83,
            valueListItem84,
            valueListItem85,
            valueListItem86,
            valueListItem87,
            valueListItem88,
            valueListItem89,
            valueListItem90,
            valueListItem91,
            valueListItem92,
            valueListItem93,
            valueListItem94,
            valueListItem95,
            valueListItem96,
            valueListItem97,
            valueListItem98,
            valueListItem99,
            valueListItem100,
            valueListItem101,
            valueListItem102,
            valueListItem103,
            valueListItem104,
            valueListItem105,
            valueListItem106,
            valueListItem107,
            valueListItem108,
            valueListItem109,
            valueListItem110,
            valueListItem111});
            this.cbTimeZone.Location = new System.Drawing.Point(95, 200);
            this.cbTimeZone.Name = "cbTimeZone";
            this.cbTimeZone.Size = new System.Drawing.Size(106, 21);
            this.cbTimeZone.TabIndex = 74;
            this.cbTimeZone.ValueChanged += new System.EventHandler(this.cbTimeZone_ValueChanged);
            // 
            // chDaylight
            // 
            this.chDaylight.AutoSize = true;
            this.chDaylight.Location = new System.Drawing.Point(207, 202);
            this.chDaylight.Name = "chDaylight";
            this.chDaylight.Size = new System.Drawing.Size(100, 17);
            this.chDaylight.TabIndex = 66;
            this.chDaylight.Text = "Daylight Saving";
            this.chDaylight.UseVisualStyleBackColor = true;
            this.chDaylight.CheckedChanged += new System.EventHandler(this.chDaylight_CheckedChanged);
            // 
            // edProfile
            // 
            this.edProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            appearance18.TextVAlignAsString = "Middle";
            editorButton1.Key = "Edit";
            editorButton1.Text = "...";
            editorButton2.Appearance = appearance18;
            editorButton2.Key = "Del";
            editorButton2.Text = "x";
            this.edProfile.ButtonsRight.Add(editorButton1);
            this.edProfile.ButtonsRight.Add(editorButton2);
            this.edProfile.Location = new System.Drawing.Point(457, 202);
            this.edProfile.Name = "edProfile";
            this.edProfile.ReadOnly = true;
            this.edProfile.Size = new System.Drawing.Size(185, 21);
            this.edProfile.TabIndex = 65;
            this.edProfile.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.edProfile_EditorButtonClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(313, 205);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(138, 13);
            this.label9.TabIndex = 64;
            this.label9.Text = "Commission Pay-Out Profile:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 203);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 62;
            this.label8.Text = "Time Zone:";
            // 
            // lblLocationType
            // 
            this.lblLocationType.AutoSize = true;
            this.lblLocationType.Location = new System.Drawing.Point(12, 177);
            this.lblLocationType.Name = "lblLocationType";
            this.lblLocationType.Size = new System.Drawing.Size(78, 13);
            this.lblLocationType.TabIndex = 61;
            this.lblLocationType.Text = "Location Type:";
            // 
            // uceLocationType
            // 
            this.uceLocationType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceLocationType.Location = new System.Drawing.Point(149, 174);
            this.uceLocationType.Name = "uceLocationType";
            this.uceLocationType.Size = new System.Drawing.Size(160, 21);
            this.uceLocationType.TabIndex = 60;
            this.uceLocationType.ValueChanged += new System.EventHandler(this.uceLocationType_ValueChanged);
            // 
            // chbWarehouse
            // 
            this.chbWarehouse.AutoSize = true;
            this.chbWarehouse.Location = new System.Drawing.Point(258, 143);
            this.chbWarehouse.Name = "chbWarehouse";
            this.chbWarehouse.Size = new System.Drawing.Size(81, 17);
            this.chbWarehouse.TabIndex = 57;
            this.chbWarehouse.Tag = MelreVex.Wireless.Business.LocationClassType.Warehouse;
            this.chbWarehouse.Text = "Warehouse";
            this.chbWarehouse.UseVisualStyleBackColor = true;
            this.chbWarehouse.Visible = false;
            this.chbWarehouse.CheckedChanged += new System.EventHandler(this.chbStore_CheckedChanged);
            // 
            // chbCorporateOffice
            // 
            this.chbCorporateOffice.AutoSize = true;
            this.chbCorporateOffice.Location = new System.Drawing.Point(152, 143);
            this.chbCorporateOffice.Name = "chbCorporateOffice";
            this.chbCorporateOffice.Size = new System.Drawing.Size(103, 17);
            this.chbCorporateOffice.TabIndex = 56;
            this.chbCorporateOffice.Tag = MelreVex.Wireless.Business.LocationClassType.CorporateOffice;
            this.chbCorporateOffice.Text = "Corporate Office";
            this.chbCorporateOffice.UseVisualStyleBackColor = true;
            this.chbCorporateOffice.Visible = false;
            this.chbCorporateOffice.CheckedChanged += new System.EventHandler(this.chbStore_CheckedChanged);
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.Location = new System.Drawing.Point(12, 149);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(79, 13);
            this.lblClass.TabIndex = 59;
            this.lblClass.Text = "Location Class:";
            this.lblClass.Visible = false;
            // 
            // chbStore
            // 
            this.chbStore.AutoSize = true;
            this.chbStore.Location = new System.Drawing.Point(95, 143);
            this.chbStore.Name = "chbStore";
            this.chbStore.Size = new System.Drawing.Size(51, 17);
            this.chbStore.TabIndex = 55;
            this.chbStore.Tag = MelreVex.Wireless.Business.LocationClassType.Store;
            this.chbStore.Text = "Store";
            this.chbStore.UseVisualStyleBackColor = true;
            this.chbStore.Visible = false;
            this.chbStore.CheckedChanged += new System.EventHandler(this.chbStore_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 56;
            this.label7.Text = "Location ID:";
            // 
            // btnCompanyLogo
            // 
            this.btnCompanyLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCompanyLogo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCompanyLogo.Location = new System.Drawing.Point(536, 190);
            this.btnCompanyLogo.Name = "btnCompanyLogo";
            this.btnCompanyLogo.Size = new System.Drawing.Size(106, 28);
            this.btnCompanyLogo.TabIndex = 8;
            this.btnCompanyLogo.Text = "Company Logo ...";
            this.btnCompanyLogo.Click += new System.EventHandler(this.btnCompanyLogo_Click);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(170, 139);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(472, 32);
            this.label6.TabIndex = 53;
            this.label6.Text = "WARNING: Setting a store to inactive will make all information associated with th" +
                "at store unaccessable for as long as the store remains inactive.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chbActive
            // 
            this.chbActive.Checked = true;
            this.chbActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbActive.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chbActive.Location = new System.Drawing.Point(111, 142);
            this.chbActive.Name = "chbActive";
            this.chbActive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chbActive.Size = new System.Drawing.Size(53, 24);
            this.chbActive.TabIndex = 58;
            this.chbActive.Text = "Active";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Display Name:";
            // 
            // txbDisplayName
            // 
            this.txbDisplayName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txbDisplayName.Location = new System.Drawing.Point(149, 20);
            this.txbDisplayName.MaxLength = 50;
            this.txbDisplayName.Name = "txbDisplayName";
            this.txbDisplayName.Size = new System.Drawing.Size(493, 20);
            this.txbDisplayName.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Address 2:";
            // 
            // txbAddress2
            // 
            this.txbAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txbAddress2.Location = new System.Drawing.Point(149, 92);
            this.txbAddress2.MaxLength = 512;
            this.txbAddress2.Name = "txbAddress2";
            this.txbAddress2.Size = new System.Drawing.Size(493, 20);
            this.txbAddress2.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Full Name:";
            // 
            // txbFullName
            // 
            this.txbFullName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txbFullName.Location = new System.Drawing.Point(149, 44);
            this.txbFullName.MaxLength = 256;
            this.txbFullName.Name = "txbFullName";
            this.txbFullName.Size = new System.Drawing.Size(493, 20);
            this.txbFullName.TabIndex = 1;
            // 
            // txtAddressZip
            // 
            this.txtAddressZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddressZip.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Numeric;
            this.txtAddressZip.Location = new System.Drawing.Point(374, 116);
            this.txtAddressZip.Name = "txtAddressZip";
            this.txtAddressZip.Size = new System.Drawing.Size(268, 20);
            this.txtAddressZip.TabIndex = 6;
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbState.Location = new System.Drawing.Point(294, 116);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(76, 21);
            this.cmbState.TabIndex = 5;
            // 
            // txbAddress1
            // 
            this.txbAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txbAddress1.Location = new System.Drawing.Point(149, 68);
            this.txbAddress1.MaxLength = 512;
            this.txbAddress1.Name = "txbAddress1";
            this.txbAddress1.Size = new System.Drawing.Size(493, 20);
            this.txbAddress1.TabIndex = 2;
            // 
            // txbCity
            // 
            this.txbCity.Location = new System.Drawing.Point(149, 116);
            this.txbCity.MaxLength = 50;
            this.txbCity.Name = "txbCity";
            this.txbCity.Size = new System.Drawing.Size(139, 20);
            this.txbCity.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "City/State/Zip";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Address 1:";
            // 
            // groupBoxContactInformation
            // 
            this.groupBoxContactInformation.Controls.Add(this.ultraGrid_ContactInformation);
            this.groupBoxContactInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxContactInformation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxContactInformation.Location = new System.Drawing.Point(0, 330);
            this.groupBoxContactInformation.Name = "groupBoxContactInformation";
            this.groupBoxContactInformation.Size = new System.Drawing.Size(650, 192);
            this.groupBoxContactInformation.TabIndex = 4;
            this.groupBoxContactInformation.TabStop = false;
            this.groupBoxContactInformation.Text = "Contact Information";
            // 
            // groupBoxPurchasing
            // 
            this.groupBoxPurchasing.Controls.Add(this.uneDefectPercentage);
            this.groupBoxPurchasing.Controls.Add(this.lblDefectPercentage);
            this.groupBoxPurchasing.Controls.Add(this.uneProcessingTime);
            this.groupBoxPurchasing.Controls.Add(this.lblProcessingTime);
            this.groupBoxPurchasing.Controls.Add(this.uneTransitTime);
            this.groupBoxPurchasing.Controls.Add(this.lblTransitTime);
            this.groupBoxPurchasing.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPurchasing.Location = new System.Drawing.Point(0, 226);
            this.groupBoxPurchasing.Name = "groupBoxPurchasing";
            this.groupBoxPurchasing.Size = new System.Drawing.Size(650, 52);
            this.groupBoxPurchasing.TabIndex = 1;
            this.groupBoxPurchasing.TabStop = false;
            this.groupBoxPurchasing.Text = "Warehouse Ordering Parameters";
            this.groupBoxPurchasing.Visible = false;
            // 
            // uneDefectPercentage
            // 
            this.uneDefectPercentage.FormatString = "";
            this.uneDefectPercentage.Location = new System.Drawing.Point(369, 18);
            this.uneDefectPercentage.MaskInput = "nnn.nn%";
            this.uneDefectPercentage.MaxValue = 100;
            this.uneDefectPercentage.MinValue = 0;
            this.uneDefectPercentage.Name = "uneDefectPercentage";
            this.uneDefectPercentage.Nullable = true;
            this.uneDefectPercentage.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDefectPercentage.Size = new System.Drawing.Size(67, 21);
            this.uneDefectPercentage.TabIndex = 7;
            this.uneDefectPercentage.Visible = false;
            // 
            // lblDefectPercentage
            // 
            appearance19.TextHAlignAsString = "Right";
            this.lblDefectPercentage.Appearance = appearance19;
            this.lblDefectPercentage.Location = new System.Drawing.Point(317, 22);
            this.lblDefectPercentage.Name = "lblDefectPercentage";
            this.lblDefectPercentage.Size = new System.Drawing.Size(46, 13);
            this.lblDefectPercentage.TabIndex = 6;
            this.lblDefectPercentage.Text = "Defect:";
            this.lblDefectPercentage.Visible = false;
            // 
            // uneProcessingTime
            // 
            this.uneProcessingTime.Location = new System.Drawing.Point(245, 18);
            this.uneProcessingTime.MaskInput = "nn";
            this.uneProcessingTime.MaxValue = 99;
            this.uneProcessingTime.MinValue = 0;
            this.uneProcessingTime.Name = "uneProcessingTime";
            this.uneProcessingTime.Nullable = true;
            this.uneProcessingTime.Size = new System.Drawing.Size(44, 21);
            this.uneProcessingTime.TabIndex = 5;
            this.uneProcessingTime.Visible = false;
            // 
            // lblProcessingTime
            // 
            appearance20.TextHAlignAsString = "Right";
            this.lblProcessingTime.Appearance = appearance20;
            this.lblProcessingTime.Location = new System.Drawing.Point(147, 22);
            this.lblProcessingTime.Name = "lblProcessingTime";
            this.lblProcessingTime.Size = new System.Drawing.Size(92, 13);
            this.lblProcessingTime.TabIndex = 4;
            this.lblProcessingTime.Text = "Processing Time:";
            this.lblProcessingTime.Visible = false;
            // 
            // uneTransitTime
            // 
            this.uneTransitTime.Location = new System.Drawing.Point(95, 18);
            this.uneTransitTime.MaskInput = "nn";
            this.uneTransitTime.MaxValue = 99;
            this.uneTransitTime.MinValue = 0;
            this.uneTransitTime.Name = "uneTransitTime";
            this.uneTransitTime.Nullable = true;
            this.uneTransitTime.Size = new System.Drawing.Size(45, 21);
            this.uneTransitTime.TabIndex = 3;
            this.uneTransitTime.Visible = false;
            // 
            // lblTransitTime
            // 
            this.lblTransitTime.Location = new System.Drawing.Point(12, 22);
            this.lblTransitTime.Name = "lblTransitTime";
            this.lblTransitTime.Size = new System.Drawing.Size(75, 13);
            this.lblTransitTime.TabIndex = 2;
            this.lblTransitTime.Text = "Transit Time:";
            this.lblTransitTime.Visible = false;
            // 
            // groupBoxSupplier
            // 
            this.groupBoxSupplier.Controls.Add(this.lblWarehouse);
            this.groupBoxSupplier.Controls.Add(this.uceWarehouse);
            this.groupBoxSupplier.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSupplier.Location = new System.Drawing.Point(0, 278);
            this.groupBoxSupplier.Name = "groupBoxSupplier";
            this.groupBoxSupplier.Size = new System.Drawing.Size(650, 52);
            this.groupBoxSupplier.TabIndex = 2;
            this.groupBoxSupplier.TabStop = false;
            this.groupBoxSupplier.Text = "Supplier";
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Location = new System.Drawing.Point(12, 22);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(70, 18);
            this.lblWarehouse.TabIndex = 1;
            this.lblWarehouse.Text = "Warehouse:";
            // 
            // uceWarehouse
            // 
            this.uceWarehouse.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.uceWarehouse.Location = new System.Drawing.Point(95, 17);
            this.uceWarehouse.Name = "uceWarehouse";
            this.uceWarehouse.Size = new System.Drawing.Size(106, 21);
            this.uceWarehouse.TabIndex = 0;
            this.uceWarehouse.ValueChanged += new System.EventHandler(this.uceWarehouse_ValueChanged);
            // 
            // ultraGrid_ContactInformation
            // 
            this.ultraGrid_ContactInformation.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.ultraGrid_ContactInformation.DataSource = this.contactInformationComponent;
            this.ultraGrid_ContactInformation.DisplayLayout.AddNewBox.Prompt = "Add ...";
            appearance22.BackColor = System.Drawing.Color.White;
            appearance22.BorderColor = System.Drawing.Color.LightGray;
            appearance22.FontData.SizeInPoints = 8F;
            this.ultraGrid_ContactInformation.DisplayLayout.Appearance = appearance22;
            this.ultraGrid_ContactInformation.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 2;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 5;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.None;
            ultraGridColumn4.Header.Caption = "Contact Type";
            ultraGridColumn4.Header.VisiblePosition = 1;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            ultraGridColumn4.Width = 123;
            ultraGridColumn5.DefaultCellValue = "";
            ultraGridColumn5.Header.Caption = "Contact Description";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.MaxLength = 50;
            ultraGridColumn5.NullText = "";
            ultraGridColumn5.Width = 242;
            ultraGridColumn6.Header.Caption = "Contact Information";
            ultraGridColumn6.Header.VisiblePosition = 3;
            ultraGridColumn6.MaxLength = 50;
            ultraGridColumn6.Width = 219;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ultraGrid_ContactInformation.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            appearance23.BackColor = System.Drawing.Color.SlateGray;
            appearance23.BackColor2 = System.Drawing.Color.Silver;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.Color.SlateGray;
            appearance23.BorderColor3DBase = System.Drawing.Color.SlateGray;
            appearance23.FontData.BoldAsString = "False";
            appearance23.FontData.SizeInPoints = 9.25F;
            appearance23.ForeColor = System.Drawing.Color.White;
            appearance23.TextHAlignAsString = "Left";
            this.ultraGrid_ContactInformation.DisplayLayout.CaptionAppearance = appearance23;
            this.ultraGrid_ContactInformation.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            this.ultraGrid_ContactInformation.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            appearance24.BackColor = System.Drawing.Color.Gainsboro;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.Color.WhiteSmoke;
            appearance24.ForeColor = System.Drawing.Color.Black;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.HeaderAppearance = appearance24;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.NullText = "";
            appearance25.BackColor = System.Drawing.Color.AliceBlue;
            appearance25.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance25.TextVAlignAsString = "Middle";
            this.ultraGrid_ContactInformation.DisplayLayout.Override.RowAlternateAppearance = appearance25;
            appearance26.BackColor = System.Drawing.Color.Ivory;
            appearance26.FontData.SizeInPoints = 8F;
            appearance26.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance26.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance26.TextVAlignAsString = "Middle";
            this.ultraGrid_ContactInformation.DisplayLayout.Override.RowAppearance = appearance26;
            appearance27.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.RowSelectorAppearance = appearance27;
            appearance28.BackColor = System.Drawing.Color.LightSlateGray;
            appearance28.ForeColor = System.Drawing.Color.White;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.SelectedRowAppearance = appearance28;
            this.ultraGrid_ContactInformation.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ultraGrid_ContactInformation.DisplayLayout.RowConnectorColor = System.Drawing.SystemColors.ControlLight;
            appearance29.BackColor = System.Drawing.SystemColors.Control;
            scrollBarLook1.Appearance = appearance29;
            appearance30.BackColor = System.Drawing.SystemColors.Control;
            appearance30.ForeColor = System.Drawing.Color.Black;
            scrollBarLook1.ButtonAppearance = appearance30;
            appearance31.BackColor = System.Drawing.SystemColors.ControlLight;
            appearance31.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.ThumbAppearance = appearance31;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.ForeColor = System.Drawing.Color.White;
            scrollBarLook1.TrackAppearance = appearance21;
            this.ultraGrid_ContactInformation.DisplayLayout.ScrollBarLook = scrollBarLook1;
            this.ultraGrid_ContactInformation.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextCell;
            valueList2.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DataValue;
            this.ultraGrid_ContactInformation.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[] {
            valueList2});
            this.ultraGrid_ContactInformation.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGrid_ContactInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid_ContactInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraGrid_ContactInformation.Location = new System.Drawing.Point(3, 16);
            this.ultraGrid_ContactInformation.Name = "ultraGrid_ContactInformation";
            this.ultraGrid_ContactInformation.Size = new System.Drawing.Size(644, 173);
            this.ultraGrid_ContactInformation.TabIndex = 65;
            this.ultraGrid_ContactInformation.AfterCellActivate += new System.EventHandler(this.ultraGrid_ContactInformation_AfterCellActivate);
            this.ultraGrid_ContactInformation.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ContactInformation_AfterCellUpdate);
            this.ultraGrid_ContactInformation.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid_ContactInformation_InitializeLayout);
            this.ultraGrid_ContactInformation.AfterExitEditMode += new System.EventHandler(this.ultraGrid_ContactInformation_AfterExitEditMode);
            this.ultraGrid_ContactInformation.AfterRowActivate += new System.EventHandler(this.ultraGrid_ContactInformation_AfterRowActivate);
            this.ultraGrid_ContactInformation.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid_ContactInformation_AfterColRegionScroll);
            this.ultraGrid_ContactInformation.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid_ContactInformation_AfterColRegionSize);
            this.ultraGrid_ContactInformation.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid_ContactInformation_AfterRowRegionScroll);
            this.ultraGrid_ContactInformation.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid_ContactInformation_AfterRowRegionSize);
            this.ultraGrid_ContactInformation.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid_ContactInformation_AfterRowResize);
            this.ultraGrid_ContactInformation.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid_ContactInformation_CellChange);
            this.ultraGrid_ContactInformation.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid_ContactInformation_BeforeCellDeactivate);
            this.ultraGrid_ContactInformation.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGrid_ContactInformation_BeforeEnterEditMode);
            this.ultraGrid_ContactInformation.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.ultraGrid_ContactInformation_BeforeExitEditMode);
            this.ultraGrid_ContactInformation.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid_ContactInformation_BeforeRowDeactivate);
            this.ultraGrid_ContactInformation.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid_ContactInformation_BeforeCellUpdate);
            this.ultraGrid_ContactInformation.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ultraGrid_ContactInformation_BeforeRowsDeleted);
            this.ultraGrid_ContactInformation.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ultraGrid_ContactInformation_Error);
            this.ultraGrid_ContactInformation.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.ultraGrid_ContactInformation_CellDataError);
            this.ultraGrid_ContactInformation.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid_ContactInformation_AfterColPosChanged);
            this.ultraGrid_ContactInformation.Enter += new System.EventHandler(this.ultraGrid_ContactInformation_Enter);
            this.ultraGrid_ContactInformation.Leave += new System.EventHandler(this.ultraGrid_ContactInformation_Leave);
            // 
            // LocationDateControl
            // 
            this.Controls.Add(this.groupBoxContactInformation);
            this.Controls.Add(this.groupBoxSupplier);
            this.Controls.Add(this.groupBoxPurchasing);
            this.Controls.Add(this.grbAddress);
            this.Name = "LocationDateControl";
            this.Size = new System.Drawing.Size(650, 522);
            this.Load += new System.EventHandler(this.LocationDateControl_Load);
            this.grbAddress.ResumeLayout(false);
            this.grbAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceLocationType)).EndInit();
            this.groupBoxContactInformation.ResumeLayout(false);
            this.groupBoxPurchasing.ResumeLayout(false);
            this.groupBoxPurchasing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneDefectPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneProcessingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTransitTime)).EndInit();
            this.groupBoxSupplier.ResumeLayout(false);
            this.groupBoxSupplier.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceWarehouse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid_ContactInformation)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Interface members
        /// <summary>
        /// Filled by Compose when the extension assembly exists; otherwise it stays null, which the
        /// constructor checks before use.
        /// </summary>
        [System.ComponentModel.Composition.Import]
        private ValnoLia.Contract.Extensions.Wireless.UIP.Activation.IActivationModuleExtension  Extension { get; set; }

		/// <summary>
		/// Load contactInformation for selected customer node
		/// </summary>
		/// <param name="ID"></param>
		public void LoadContactInformationFor(int ID) {
			// Loads the contact rows for the given location ID into the grid's data component,
			// scrolls to the last row, then appends the blank entry row so a new contact can be
			// typed at the bottom.
			this.contactInformationComponent.LoadLocationContactInformationFor(ID);
            this.ultraGrid_ContactInformation.ActiveRowScrollRegion.Scroll(Infragistics.Win.UltraWinGrid.RowScrollAction.LastRow);
            this.CreateEmptyLine();
			this.CanChangeNode = true;
		}

		/// <summary>
		/// const location structure data
		/// Used for property Location data interface
		/// </summary>
		public MelreVex.Wireless.Business.LocationItem LocationData {
			// In design mode, or whenever the control is sited, every read returns a brand-new
			// empty item, so writes made through this property are not kept there.
			get {
				if (this.DesignMode || this.Site != null) return new MelreVex.Wireless.Business.LocationItem();
				
				// Locking on the control guards the lazy recreate when the setter has stored null.
				lock (this) {
					if (this._locationItem == null)
						this._locationItem = new MelreVex.Wireless.Business.LocationItem();
				}
				return this._locationItem;
			}
			set {
				// Assigning a new item refills every control through OnLocationItemChanged; an
				// exception during that refresh is caught and ignored, leaving the new item stored
				// and the controls possibly only partly filled.
				try {
					this._locationItem = value;
					this.OnLocationItemChanged();
				} catch {}
			}
		}

        /// <summary>
        /// Copies every control value back into LocationData; SaveData calls it before row
        /// validation and again right before saving.
        /// </summary>
        public void FixChanges() {
            this.LocationData.DisplayName = this.txbDisplayName.Text;
            this.LocationData.LocationName = this.txbFullName.Text;
            this.LocationData.Address1 = this.txbAddress1.Text;
            this.LocationData.Address2 = this.txbAddress2.Text;
            this.LocationData.City = this.txbCity.Text;
            this.LocationData.State = this.cmbState.Text;
            this.LocationData.Zip = this.txtAddressZip.Text;
            LocationData.Active = chbActive.Checked;
            // A cleared numeric editor holds DBNull and is stored as 0; e.g. an empty transit time
            // becomes TransitTime 0.
            LocationData.DefectPercentage = (uneDefectPercentage.Value == DBNull.Value) ? 0 : Convert.ToDecimal(uneDefectPercentage.Value);
            LocationData.TransitTime = (uneTransitTime.Value == DBNull.Value) ? 0 : (int)uneTransitTime.Value;
            LocationData.ProcessingTime = (uneProcessingTime.Value == DBNull.Value) ? 0 : (int)uneProcessingTime.Value;
            // Daylight is stored as 1 or 0, matching OnLocationItemChanged, which treats only 1 as
            // checked.
            LocationData.DayLight = this.chDaylight.Checked ? 1 : 0;
            // Convert.ToDecimal returns 0 for a null value, so a time zone combo with no selection
            // stores 0.
            LocationData.TimeZone = Convert.ToDecimal(cbTimeZone.Value);

            // The tag holds the ID set by SetupProfile, or -1 after the Del button, and is written
            // through unchanged.
            if (this.edProfile.Tag != null)
                LocationData.SubDealerCommissionProfileID = (int)this.edProfile.Tag;


        }
        /// <summary>
        /// Cached result of the reflective profile-list call; once filled it is reused for the life
        /// of the control.
        /// </summary>
        private System.Data.DataTable profileList;

        /// <summary>
        /// The country item the server marked as selected, or the one last saved;
        /// OnLocationItemChanged and AcceptChanges select it again.
        /// </summary>
        Infragistics.Win.ValueListItem selectedItem;
        /// <summary>
        /// Loads an assembly by name, finds a type in it and invokes that type's static
        /// parameterless method, casting the result to a DataTable; this happens only on the first
        /// lookup.
        /// </summary>
        private void GetProfileActiveList() {
            if (profileList == null) {
                Assembly assembly = System.Reflection.Assembly.Load("Enterprise");
                Type t = assembly.GetType("ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager");
                object rez = t.GetMethod("GetProfileActiveList", new Type[0]).Invoke(null, null);
                profileList = (System.Data.DataTable)rez;
            }
        }
        /// <summary>
        /// Filters the cached table by ID with DataTable.Select; an ID with no row in the active
        /// list returns null.
        /// </summary>
        private System.Data.DataRow GetProfileRowById(int id) {
            GetProfileActiveList();
            System.Data.DataRow[] rows = profileList.Select("ID=" + id.ToString());
            if (rows.Length == 0) return null;
            return rows[0];
        }

        /// <summary>
        /// Stores the ID in the editor's Tag for FixChanges and shows the matching profile name, or
        /// blank text when the ID has no active row; it raises the page-changed flag every time,
        /// including when called while a location is loaded.
        /// </summary>
        private void SetupProfile(int id) {
            edProfile.Tag = id;
            System.Data.DataRow row = GetProfileRowById(id);
            if (row != null) {
                edProfile.Text = row["ProfileName"].ToString();
            } else {
                edProfile.Text = "";
            }
            pageControl.HasChanged = true;
        }

        /// <summary>
        /// Opens the profile picker through reflection on the same type; a returned -1 leaves the
        /// current profile as it is, any other ID goes through SetupProfile.
        /// </summary>
        private void SubDealerCommissionProfileShow() {
            int id;
            id = (int)System.Reflection.Assembly.Load("Enterprise").GetType("ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors.ProfileManager").GetMethod("ShowSubDialerCommissionProfileManagerList", new Type[0]).Invoke(null, null);
            if (id != -1)
                SetupProfile(id);
        }
        
        /// <summary>
        /// Returns the first item whose decimal value equals the stored zone; decimal equality
        /// ignores scale, so 4 matches 4.00. With no match it falls back to the fixed index 7.
        /// </summary>
        private int GetTimeZoneSelectedIndex(decimal TimeZone,int DayLight) {
            for (int i=0; i < cbTimeZone.Items.Count;i++)
            {
                if (Convert.ToDecimal(cbTimeZone.Items[i].DataValue) == TimeZone)
                    return i;
            }
            return 7;
        }
        
		/// <summary>
		/// update information about selected location
		/// </summary>
		public void OnLocationItemChanged() {
			// OnLocationTypeIDChanged only re-enters itself on the UI thread when called from
			// another thread; on the UI thread it returns at once.
			this.OnLocationTypeIDChanged();
			if (this.LocationData == null) return;
			// For type 4 the Active box is disabled when this location's ID equals the client's
			// current store identity, and the warning label switches to a red localized message;
			// other type 4 locations get the normal colour and message.
			if (this.LocationData.LocationTypeID == 4) {
				if (this.LocationData.ID.Equals(WirelessClient.ApplicationClient.GetCurrentStoreIdentity())) {
					this.chbActive.Enabled = false;
					this.label6.ForeColor = System.Drawing.Color.Red;
					this.label6.Text = this.GetLocalizedString("ST_CANTSET_RETAIL_INACTIVE");
				} else {
					this.chbActive.Enabled = true;
					this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
					this.label6.Text = this.GetLocalizedString("ST_SET_RETAIL_INACTIVE");
				}
			}
            this.txbDisplayName.Text = this.LocationData.DisplayName;
            this.txbFullName.Text = this.LocationData.LocationName;
            this.txbAddress1.Text = this.LocationData.Address1;
            this.txbAddress2.Text = this.LocationData.Address2;
            this.txbCity.Text = this.LocationData.City;
            // FindString is a case-insensitive prefix search; a state with no match gives -1,
            // which clears the selection.
            this.cmbState.SelectedIndex = this.cmbState.FindString(this.LocationData.State);
            this.txtAddressZip.Text = this.LocationData.Zip;
            chbActive.Checked = LocationData.Active;
            SetupProfile(LocationData.SubDealerCommissionProfileID);
            cbTimeZone.SelectedIndex = GetTimeZoneSelectedIndex(LocationData.TimeZone, LocationData.DayLight);
            chDaylight.Checked = LocationData.DayLight == 1;
			// Only type 4 shows the location ID line and the supplier group, and hides purchasing
			// for class Store; the address group is 227 high here against 174 for other types.
			if (LocationData.LocationTypeID == 4) {
				this.label7.Show();
				this.label7.Text = string.Format(GetLocalizedString("label7/"), this.LocationData.ID);
				this.groupBoxSupplier.Visible = true;
				if (this.LocationData.LocationClassID == MelreVex.Wireless.Business.LocationClassType.Store) {
					this.groupBoxPurchasing.Visible = false;
				} else {
					this.groupBoxPurchasing.Visible = true;
				}
				this.grbAddress.Height = 227;
			} else {
				this.label7.Hide();
				this.groupBoxPurchasing.Visible = false;
				this.groupBoxSupplier.Visible = false;
				this.grbAddress.Height = 174;
			}
            // Setting LocationClassID checks the class boxes and, for a nonzero class, writes
            // uceLocationType, whose ValueChanged handler resets the three purchasing editors to
            // 0; the purchasing values are therefore assigned below, after this line.
            this.LocationClassID = LocationData.LocationClassID;
            // The warehouse handler is detached while the list is rebuilt and the saved warehouse
            // selected, so reloading does not run the handler that writes WarehouseID into
            // LocationData.
            this.uceWarehouse.ValueChanged -= new System.EventHandler(this.uceWarehouse_ValueChanged);
            this.RefreshLocationList();
            this.uceWarehouse.Value = LocationData.WarehouseID;
            this.uceWarehouse.ValueChanged += new System.EventHandler(this.uceWarehouse_ValueChanged);
            this.uneTransitTime.Value = LocationData.TransitTime;
            this.uneProcessingTime.Value = LocationData.ProcessingTime;
            this.uneDefectPercentage.Value = LocationData.DefectPercentage;

            // The country is not part of LocationData; it shows the remembered selection.
            if (selectedItem != null)
            {
                cmbCountry.SelectedItem = selectedItem;
            }
            // Attach is called only after every control has been filled from LocationData.
            this.pageControl.AttachControls();
        }

        /// <summary>
        /// Blanks the name and address fields, selects the blank state at index 0, unchecks the
        /// class boxes and empties the contact grid. For a type 4 location each uncheck runs
        /// chbStore_CheckedChanged, so LocationData's class is rebuilt from the remaining boxes and
        /// ends at 0.
        /// </summary>
        public void ClearFull() {
            this.txbDisplayName.Text = string.Empty;
			this.txbFullName.Text		= string.Empty;
			this.txbAddress1.Text      = string.Empty;
			this.txbAddress2.Text      = string.Empty;
			this.txbCity.Text		  = string.Empty;
			this.cmbState.SelectedIndex = 0;
			this.txtAddressZip.Text	= string.Empty;

			this.chbStore.Checked = false;
			this.chbCorporateOffice.Checked = false;
			this.chbWarehouse.Checked = false;
			this.contactInformationComponent.Clear();
		}

		/// <summary>
		/// Empties the grid's contact data; the blank entry row is not re-added here.
		/// </summary>
		public void ClearGrid() {
			this.contactInformationComponent.Clear();
		}

		public void ClearLocation() {
			this.txbDisplayName.Text = string.Empty;
			this.txbFullName.Text		= string.Empty;
			this.txbAddress1.Text      = string.Empty;
			this.txbAddress2.Text      = string.Empty;
			this.txbCity.Text		  = string.Empty;
			this.cmbState.SelectedIndex = 0;
			this.txtAddressZip.Text	= string.Empty;

			this.chbStore.Checked = false;
			this.chbCorporateOffice.Checked = false;
			this.chbWarehouse.Checked = false;
		}

		public bool DisplayNameReadOnly {
			get { return this.txbDisplayName.ReadOnly; }
			set { this.txbDisplayName.ReadOnly = value; }
		}

		public bool ActiveStatusEnabled {
			get { return this.chbActive.Enabled; }
			set { this.chbActive.Enabled = value; }
		}

		/// <summary>
		/// Does nothing in design mode. The type combo gets two fixed values with localized
		/// captions; uceLocationType_ValueChanged casts the chosen value to LocationClassType.
		/// </summary>
		private void LocationDateControl_Load(object sender, System.EventArgs e) {
			if (this.DesignMode) return;
			this.uceLocationType.Items.Clear();
			this.uceLocationType.Items.Add(1, GetLocalizedString("RetailType"));
			this.uceLocationType.Items.Add(5, GetLocalizedString("WarehouseType"));
			this.RefreshLocationList();
			this.ultraGrid_ContactInformation.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;

            Infragistics.Win.UltraWinGrid.GridKeyActionMapping mapping;


            try {

                // Binding on the contact-type collection is suspended while the server list is
                // merged and resumed in finally, even when the request throws.
                this.BindingContext[this.DictContactInformationType].SuspendBinding();
                
                MelreVex.Wireless.Service.ServiceMessage message = new MelreVex.Wireless.Service.ServiceMessage();
                MelreVex.Wireless.Business.DictContactInformationTypeItem dictItem = new DictContactInformationTypeItem();
                message.AddQuery("DictItems", dictItem);
                message = MelreVex.Wireless.Client.TransportFacade.GetItems(message);
                this.DictContactInformationType.Merge((BusinessBase.FLCollection)message.GetValue("DictItems"));
                // The grid's first value list maps stored type IDs to display names; 0 gets the
                // localized Empty caption, so blank rows show text in the type column.
                ValueList vl = this.ultraGrid_ContactInformation.DisplayLayout.ValueLists[0];

                ValueListItem emptyItem = new ValueListItem();
                emptyItem.DataValue = 0;
                emptyItem.DisplayText = this.GetLocalizedString("Empty");
                vl.ValueListItems.Add(emptyItem);                
                

                // The overlay combo starts with the same Empty choice for 0.
                this.editorContractType.Items.Add(0, this.GetLocalizedString("Empty"));
                foreach (DictContactInformationTypeItem cti in (BusinessBase.FLCollection)message.GetValue("DictItems")) {
                    ValueListItem item = new ValueListItem();
                    item.DataValue = cti.ID;
                    item.DisplayText = cti.Name;
                    vl.ValueListItems.Add(item);
                    // PrimaryPhone and type 6 go into the grid's value list for display but not
                    // into the overlay, so they cannot be picked there; BeforeEnterEditMode opens
                    // the overlay only for current values below PrimaryPhone as well.
                    if (cti.ID != PrimaryPhone && cti.ID != 6) {
                        editorContractType.Items.Add(cti.ID, cti.Name);
                    }
                }
                this.ultraGrid_ContactInformation.DisplayLayout.ValueLists.Add(vl);                                                
            } finally {
                this.BindingContext[this.DictContactInformationType].ResumeBinding();                
            }
            // Each grid key mapping bound to Tab is copied with Return as its key, so Return moves
            // through cells the same way Tab does.
            foreach (Infragistics.Win.UltraWinGrid.GridKeyActionMapping tab in this.ultraGrid_ContactInformation.KeyActionMappings) {
                if (tab.KeyCode == System.Windows.Forms.Keys.Tab) {
                    mapping = new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(System.Windows.Forms.Keys.Return, tab.ActionCode, tab.StateDisallowed, tab.StateRequired, tab.SpecialKeysDisallowed, tab.SpecialKeysRequired);
                    this.ultraGrid_ContactInformation.KeyActionMappings.Add(mapping);
                }
            }
            
            try {
                // The profile label and editor are hidden when the named external service is not
                // installed; an error from that check is ignored and leaves visibility unchanged.
                if (!WirelessClient.ApplicationClient.Instance.workingWithExternalServices.isServiceInstalled("MasterDealer")) {
                    label9.Visible = false;
                    edProfile.Visible = false;
                }
            } catch { }
            // Asks for the country list asynchronously through the parent form; onGetCountryData
            // fills the combo when the reply arrives, so the combo is empty until then.
            wscommon.RequestMessage spRqCountry = new wscommon.RequestMessage("sp_execute", "spCRMCountry_GetList");
            spRqCountry.addParameter("RETURN_TABLE", "CRMCountry");
            ((WirelessClient.WirelessBaseForm)(this.ParentForm)).SendRequest(new onResponseFunctionPointer(this.onGetCountryData), spRqCountry.ToString());
        }
        public void onGetCountryData(string response)
        {
            // TryResponse decides whether the reply is used; AcceptChanges runs afterwards in both
            // cases, resetting the change tracker and selecting the remembered country.
            if (((WirelessClient.WirelessBaseForm)(this.ParentForm)).TryResponse(response))
            {
                try
                {
                    wscommon.ResponseMessage respMsg = wscommon.ResponseMessage.RestoreObject(response);
                    using (System.Data.DataSet data = new System.Data.DataSet())
                    {
                        // Each country row adds an item with the country code as value and the
                        // name as text; when several rows are flagged IsSelected the last one
                        // wins, e.g. flags on rows 2 and 5 select row 5.
                        data.ReadXml(new System.IO.StringReader(respMsg.Data));
                        foreach (System.Data.DataRow row in data.Tables["CRMCountry"].Rows)
                        {
                            ValueListItem newItem = this.cmbCountry.Items.Add(row["CountryCode"], row["CountryName"].ToString());
                            if (Convert.ToBoolean(row["IsSelected"]))
                            {
                                selectedItem = newItem;
                            }
                        }
                        cmbCountry.SelectedItem = selectedItem;
                    }
                }
                catch (Exception ex)
                {
                    // A parse or lookup failure is written to the log and keeps the items added
                    // before it.
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
            }
            AcceptChanges();
        }

		/// <summary>
		/// Builds a new collection from the contact items that the grid component reports as
		/// changed.
		/// </summary>
		public BusinessBase.FLCollection GetGridEntityChanged {
			get {
				BusinessBase.FLCollection flc = new BusinessBase.FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));
				flc.Merge(this.contactInformationComponent.GetChanges());
				return flc;
			}
		}

		/// <summary>
		/// Focuses the display name and selects all of its text, so typing replaces it.
		/// </summary>
		public void SetDisplayNameFocus() {
			txbDisplayName.Focus();
			this.txbDisplayName.SelectAll();
		}

		public string DisplayName {
			get { return txbDisplayName.Text; }
			set { txbDisplayName.Text = value; }
		}

		public string LocationName {
			get { return txbFullName.Text; }
			set { txbFullName.Text = value; }
		}

		public string AddressOne {
			get { return txbAddress1.Text; }
			set { txbAddress1.Text = value; }
		}

		public string AddressTwo {
			get { return txbAddress2.Text; }
			set { txbAddress2.Text = value; }
		}

		public string City {
			get { return txbCity.Text; }
			set { txbCity.Text = value; }
		}

		/// <summary>
		/// The setter uses the same prefix search as OnLocationItemChanged; text with no match
		/// clears the selection.
		/// </summary>
		public string State {
			get { return cmbState.Text; }
			set { cmbState.SelectedIndex = cmbState.FindString(value); }
		}

		public string Zip {
			get { return txtAddressZip.Text; }
			set { txtAddressZip.Text = value; }
		}

		public bool EnabledActive {
			get { return this.chbActive.Enabled; }
			set { this.chbActive.Enabled = value; }
		}

		public bool Active {
			get { return chbActive.Checked; }
			set { chbActive.Checked = value; }
		}

		/// <summary>
		/// Reads straight from LocationData. The setter tests each flag bit: a value with the Store
		/// and Warehouse bits set checks those two boxes and unchecks Corporate Office.
		/// </summary>
		public MelreVex.Wireless.Business.LocationClassType LocationClassID {
			get { return LocationData.LocationClassID; }
			set {
				this.chbStore.Checked = (((int)value) & (int)LocationClassType.Store) != 0;
				this.chbCorporateOffice.Checked = (((int)value) & (int)LocationClassType.CorporateOffice) != 0;
				this.chbWarehouse.Checked = (((int)value) & (int)LocationClassType.Warehouse) != 0;
				// Outside uceLocationType_ValueChanged and for a nonzero value, the class is
				// stored and pushed to the type combo; inside that handler the flag stops the
				// setter from writing the combo again, which would re-enter the handler.
				if (!this._internalLocationClassUpdate && value != 0) {
					this.LocationData.LocationClassID = value;
					this.uceLocationType.Value = (int)value;
				}
			}
		}

		/// <summary>
		/// Marshals itself onto the UI thread when needed; on the UI thread it has no other work.
		/// </summary>
		private void OnLocationTypeIDChanged() {
			if (this.InvokeRequired) {
				this.Invoke(new System.Threading.ThreadStart(this.OnLocationTypeIDChanged));
				return;
			}
		}

		/// <summary>
		/// Reads and writes LocationData directly, without refreshing any control.
		/// </summary>
		public int LocationTypeID {
			get { return LocationData.LocationTypeID; }
			set { LocationData.LocationTypeID = value; }
		}

		#endregion

		// Purpose : BeforeRowDeactivate
		//       : validate row state the time new current row selected
		private void ultraGrid_ContactInformation_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e) {
			// Cancelling keeps the current row active when it fails validation, so the user cannot
			// move to another row while a duplicate primary entry or an incomplete contact stays
			// in it.
			if (!this.ValidateRowState()) {
				e.Cancel = true;
			}
		}
		
		private void ultraGrid_ContactInformation_Leave(object sender, System.EventArgs e) {
		}
		
		/// <summary>
		/// Compares by reference with the tracked blank entry object.
		/// </summary>
		internal bool IsEmptyLineObject(MelreVex.Wireless.Business.LocationContactInformationItem item) {
			return this.EmptyLineObject == item;
		}

		/// <summary>
		/// Check if validate passed for all rows in current location contact information collection.
		/// </summary>
		/// <returns></returns>
		public bool ValidateRowStateForStoreManager() {
			// Checks top-level rows in order and stops at the first failure, which also moves
			// focus into the failing cell.
			foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows) {
				if (!this.ValidateRowState(row)) {
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Commits pending cell edits first so the list object holds what the user typed, then
		/// UpdateObject adds a fresh blank row if the tracked one was just completed, and
		/// UpdateEmptyLineInGrid collapses several blank rows into one.
		/// </summary>
		private bool ValidateRowState() {
			// if no row selected -> no validate needed
			if (this.ultraGrid_ContactInformation.ActiveRow != null) {
				this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
				MelreVex.Wireless.Business.LocationContactInformationItem cpi = (MelreVex.Wireless.Business.LocationContactInformationItem) this.ultraGrid_ContactInformation.ActiveRow.ListObject;
				/* Update first empty row if user filled it changes */
				this.UpdateObject(cpi);
				this.UpdateEmptyLineInGrid();

				// Blank rows pass without further checks.
				if (!cpi.IsEmpty) {
					bool primaryPhoneExists = false;
					bool primaryFaxExists = false;

					BusinessBase.FLCollection all = new FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));

					// fill primaryPhoneExists from other rows
					foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows.All) {
						// Collects every other row's item so the checks below can see whether
						// PrimaryPhone or type 6 is already in use.
						if (row != this.ultraGrid_ContactInformation.ActiveRow) {
							all.Add((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject);
						}
					}
					foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in all) {
						if (item.ContactTypeID == PrimaryPhone) {
							primaryPhoneExists = true;
						}
						if (item.ContactTypeID == 6) {
							primaryFaxExists = true;
						}
					}

					// deny add primary contact type more then one time
					if (cpi.ContactTypeID == PrimaryPhone & primaryPhoneExists) {
						// perfom leave edit mode
						// Deny add primary phone more then one time
						MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EXISTS), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
						// DoEvents lets the dialog close and repaint before focus and the active
						// cell move back to the type cell; the failing row is then recorded as the
						// tracked blank entry object.
						Application.DoEvents();
						this.ultraGrid_ContactInformation.Focus();
						this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.ActiveRow.Cells[columnContactTypeID];
						Application.DoEvents();
						this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						this.SetEmptyLineObject(cpi);
						return false;
					}

					// deny add primary contact type more then one time
					if (cpi.ContactTypeID == 6 & primaryFaxExists) {
						// perfom leave edit mode
						// Deny add primary fax more then one time
						MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EXISTS_FAX), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
						Application.DoEvents();
						this.ultraGrid_ContactInformation.Focus();
						this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.ActiveRow.Cells[columnContactTypeID];
						Application.DoEvents();
						this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						this.SetEmptyLineObject(cpi);
						return false;
					}

					// A non-blank row that is not complete is checked for two cases: content
					// without a type, and a type without contact information; each sends the user
					// to the missing cell.
					if (!cpi.IsCompleted) {
						// denie exit all if Contact Type empty but Contact Info not!
						if (cpi.ContactTypeID == 0) {
							MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_TYPE_EMPTY), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
							Application.DoEvents();
							this.ultraGrid_ContactInformation.Focus();
							// set active tontact type column
							this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.ActiveRow.Cells[columnContactTypeID];
							this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
							this.SetEmptyLineObject(cpi);
							return false;
						}

						// deny exit all if Contact Type selected but Contact Info empty!
						if (cpi.ContactInformation == string.Empty) {
							MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EMPTY), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
							Application.DoEvents();
							this.ultraGrid_ContactInformation.Focus();
							// set active contact information column
							this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.ActiveRow.Cells[columnContactInformation];
							this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
							this.SetEmptyLineObject(cpi);
							return false;
						}
					}
				}
			}
			// Only the success path sets CanChangeNode; each failing path returns earlier and
			// leaves it as it was.
			this.CanChangeNode = true;
			return true;
		}

		/// <summary>
		/// Same checks for a given row; duplicates are searched in all rows except that one, and
		/// CanChangeNode is not changed. Example: with two PrimaryPhone rows A and B, whichever is
		/// checked first fails, because the other is found.
		/// </summary>
		private bool ValidateRowState(UltraGridRow row) {
			// if no row selected -> no validate needed
			if (row != null) {
				// CommitRow acts on the grid's active row, which need not be the row being
				// checked.
				this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
				MelreVex.Wireless.Business.LocationContactInformationItem cpi = (MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject;
				/* Update first empty row if user filled it changes */
				this.UpdateObject(cpi);
				this.UpdateEmptyLineInGrid();

				if (!cpi.IsEmpty) {
					bool primaryPhoneExists = false;
					bool primaryFaxExists = false;

					BusinessBase.FLCollection all = new FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));

					// fill primaryPhoneExists from other rows
					foreach (UltraGridRow ultraGridRow in this.ultraGrid_ContactInformation.Rows.All) {
						if (ultraGridRow != row) {
							all.Add((MelreVex.Wireless.Business.LocationContactInformationItem) ultraGridRow.ListObject);
						}
					}
					foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in all) {
						if (item.ContactTypeID == PrimaryPhone) {
							primaryPhoneExists = true;
						}
						if (item.ContactTypeID == 6) {
							primaryFaxExists = true;
						}
					}

					// deny add primary contact type more then one time
					if (cpi.ContactTypeID == PrimaryPhone & primaryPhoneExists) {
						// perfom leave edit mode
						// Deny add primary phone more then one time
						MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EXISTS), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
						Application.DoEvents();
						this.ultraGrid_ContactInformation.Focus();
						// Activating the checked row's type cell also makes that row the active
						// one.
						this.ultraGrid_ContactInformation.ActiveCell = row.Cells[columnContactTypeID];
						this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						this.SetEmptyLineObject(cpi);
						return false;
					}

					// deny add primary contact type more then one time
					if (cpi.ContactTypeID == 6 & primaryFaxExists) {
						// perfom leave edit mode
						// Deny add primary fax more then one time
						MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EXISTS_FAX), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
						Application.DoEvents();
						this.ultraGrid_ContactInformation.Focus();
						this.ultraGrid_ContactInformation.ActiveCell = row.Cells[columnContactTypeID];
						this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
						this.SetEmptyLineObject(cpi);
						return false;
					}

					if (!cpi.IsCompleted) {
						// denie exit all if Contact Type empty but Contact Info not!
						if (cpi.ContactTypeID == 0) {
							MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_TYPE_EMPTY), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
							Application.DoEvents();
							this.ultraGrid_ContactInformation.Focus();
							// set active tontact type column
							this.ultraGrid_ContactInformation.ActiveCell = row.Cells[columnContactTypeID];
							this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
							this.SetEmptyLineObject(cpi);
							return false;
						}

						// deny exit all if Contact Type selected but Contact Info empty!
						if (cpi.ContactInformation == string.Empty) {
							MessageBox.Show(ResManager.GetString(ResourceMessage.ST_CONTACT_INFO_EMPTY), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
							Application.DoEvents();
							this.ultraGrid_ContactInformation.Focus();
							// set active contact information column
							this.ultraGrid_ContactInformation.ActiveCell = row.Cells[columnContactInformation];
							this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
							this.SetEmptyLineObject(cpi);
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The blank trailing entry shown in the grid, or the row that failed the last validation.
		/// </summary>
		private MelreVex.Wireless.Business.LocationContactInformationItem EmptyLineObject {
			get { return this._emptyLineObject; }
		}

		private void SetEmptyLineObject(MelreVex.Wireless.Business.LocationContactInformationItem emptyLineObject) {
			this._emptyLineObject = emptyLineObject;
		}

		/// <summary>
		/// A new blank item is made only when none is tracked or the tracked one is complete;
		/// otherwise the same object is handed to the component again. Its fields are reset after
		/// that: type 0, empty information and description, active, and an empty GUID that saving
		/// replaces with a new one.
		/// </summary>
		public void CreateEmptyLine() {
			if (this.EmptyLineObject == null || this.EmptyLineObject.IsCompleted) {
				MelreVex.Wireless.Business.LocationContactInformationItem cpi = new MelreVex.Wireless.Business.LocationContactInformationItem();

				this.SetEmptyLineObject(cpi);

			}
			if (this.EmptyLineObject != null) {
				this.contactInformationComponent.AddEmptyLineInContactInformation(this.EmptyLineObject);
			}
			this.EmptyLineObject.ContactDescription = "";
			this.EmptyLineObject.ContactTypeID = 0;
			this.EmptyLineObject.ContactInformation = "";
			this.EmptyLineObject.Active = true;
			this.EmptyLineObject.ID_GUID = Guid.Empty;
		}

		/// <summary>
		/// When the tracked blank row has just been filled in completely, a new blank row is added
		/// so one stays at the bottom.
		/// </summary>
		private void UpdateObject(MelreVex.Wireless.Business.LocationContactInformationItem item) {
			if (item == this.EmptyLineObject && item.IsCompleted) {
				this.CreateEmptyLine();
			}
		}

		/// <summary>
		/// Counts blank rows; two or more cause all rows with type 0 and empty information to be
		/// removed and one blank row to be created, e.g. three blank rows become one.
		/// </summary>
		private void UpdateEmptyLineInGrid() {
			int emptyNodes = 0;

			// count empty nodes
			foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows.All) {
				if (((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject)!= null && ((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject).IsEmpty) {
					emptyNodes++;
				}
			}

			if (emptyNodes > 1) {
				this.DestroyEmptyLine();
				this.CreateEmptyLine();
			}
		}

		/// <summary>
		/// Removes every row with type 0 and empty information, not only the tracked blank entry.
		/// </summary>
		public void DestroyEmptyLine() {
			BusinessBase.FLCollection flcDeleted = new FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));
			foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows.All) {
				if (((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject).ContactTypeID == 0 && ((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject).ContactInformation == "") {
					flcDeleted.Add((MelreVex.Wireless.Business.LocationContactInformationItem) row.ListObject);
				}
			}
            int locationId;
			foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in flcDeleted) {
				// Rows with a positive ID exist on the server; each is deleted there only when the
				// server copy has the same GUID and location ID, and the page is then flagged as
				// changed. Rows with ID 0 or below are only dropped from the grid data.
				if (item.ID > 0) {//if contact in DB remove it from DB
                    MelreVex.Wireless.Business.LocationContactInformationItem itemInfo = TransportFacade.GetStoreManager().ServiceOperation<MelreVex.Wireless.Business.LocationContactInformationItem>(c => c.GetLocationContactInformationInfo(item));
					if (itemInfo != null) {
						if (itemInfo.ID_GUID.Equals(item.ID_GUID)) {
							// check if all correct
							locationId = itemInfo.LocationID;
							if (locationId.Equals(item.LocationID)) {
								// delete contact info from db.
								TransportFacade.GetStoreManager().ServiceOperation(c => c.DeleteContactInformation(itemInfo));								
								this.pageControl.HasChanged = true;
							}
						}
					}
				}
				// remove empty item from collection which converted into datatable
				this.contactInformationComponent.RemoveItem(item);
			}

		}
		
		/// <summary>
		/// Hides the overlay and adds a blank row when the tracked one was completed, then
		/// reformats contact information for phone-like types; Web, Email and type 0 are left as
		/// typed.
		/// </summary>
		private void ultraGrid_ContactInformation_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e) {
			this.HideEditControls();
            this.UpdateObject((MelreVex.Wireless.Business.LocationContactInformationItem) this.ultraGrid_ContactInformation.ActiveRow.ListObject);

			Infragistics.Win.UltraWinGrid.UltraGridCell ugc = ((UltraGrid)sender).ActiveCell;
			if(ugc.Column.Key != columnContactInformation)
				return;

			object objTypeID = ugc.Row.Cells[columnContactTypeID].Value;
			if(objTypeID.Equals(0) || objTypeID.Equals(Web) || objTypeID.Equals(Email))
				return;

			// Keeps only digit runs. Example: "555.123.4567 x8" gives "55512345678", split into
			// "555", "123" and "4567", with the eleventh digit dropped, and shown as "(555)
			// 123-4567".
			Regex regex = new Regex(@"\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline);

			string strOldValue = ugc.Value==null ? string.Empty : (string)ugc.Value;
			string strNewValue = string.Empty;
			foreach (Match match in regex.Matches(strOldValue))
				strNewValue += match.Value;

            string strCode = strNewValue.Substring(0, Math.Min(strNewValue.Length, 3));
            // The Math.Min guards keep Substring in range on short input: with digits "12345" the
            // prefix is "45" and the tail is empty.
            string strPrefix = strNewValue.Substring(Math.Min(strNewValue.Length, 3), Math.Min((strNewValue.Length-3)<0?0:(strNewValue.Length-3), 3));
			string strTail = strNewValue.Substring(Math.Min(strNewValue.Length, 6), Math.Min((strNewValue.Length-6)<0?0:(strNewValue.Length-6), 4));

			// Fewer than seven digits leave a part empty and the cell is cleared; e.g. "123456"
			// gives an empty tail and becomes "".
			if (strCode.Length == 0 || strPrefix.Length == 0 || strTail.Length == 0){
				ugc.Value = string.Empty;
				return;
			}

			ugc.Value = string.Format("({0}) {1}-{2}", strCode, strPrefix, strTail);
		}
		
		/// <summary>
		/// Saves the changed contact rows for the given location ID on their own: blank rows are
		/// removed, each changed item gets that location ID and a new GUID if its GUID is empty,
		/// and the collection is sent in one save message.
		/// </summary>
		public void SaveGridData(int ID) {
			DestroyEmptyLine();
            BusinessBase.FLCollection contactInformations = new FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));

			if (this.contactInformationComponent.GetChanges() != null) {
				contactInformations.Merge(this.contactInformationComponent.GetChanges());
			}
            foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in contactInformations)
            {
                System.Guid empty = System.Guid.Empty;
                if (empty.Equals(item.ID_GUID))
                {
                    item.ID_GUID = Guid.NewGuid();
                }
                item.LocationID = ID;
            }
			MelreVex.Wireless.Service.ServiceMessage message = new MelreVex.Wireless.Service.ServiceMessage();
			message.AddQuery("collection",contactInformations);
			MelreVex.Wireless.Client.TransportFacade.Save(message);
		}

		/// <summary>
		/// Returns true at the first row that fails ValidateRowState, which also shows that row's
		/// message and moves focus there.
		/// </summary>
		public bool HasError() {
			foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows) {
				if (!this.ValidateRowState(row))
					return true;
			}
			return false;
		}

        /// <summary>
        /// Returns false without saving when the server refuses deactivation, the zip fails the
        /// language check, the display name is blank for a tree node, or a row fails validation;
        /// each case shows a message. Otherwise blank rows are removed, controls are copied into
        /// LocationData, and for region, market, district, store or organization nodes the location
        /// and changed contacts are sent.
        /// </summary>
        public bool SaveData(Infragistics.Win.UltraWinTree.UltraTreeNode treeNode)
        {
			// An unchecked Active box or class Store asks the server whether this location may be
			// deactivated; a non-empty reply is appended to an inactivate or activate message,
			// chosen by the box.
			if (this.chbActive.Checked == false || LocationData.LocationClassID == LocationClassType.Store) {
				string result = MelreVex.Wireless.Client.TransportFacade.GetStoreManager().ServiceOperation<string>(c => c.IsCanDeactivateLocation(this.LocationData.ID));
				if (result != string.Empty) {
					string message = string.Empty;
					if(!this.chbActive.Checked) {
						message = ResManager.GetString(ResourceMessage.ST_LOCATION_INACTIVATE_FORBIDDEN) + result;
					} else {
						message = ResManager.GetString(ResourceMessage.ST_LOCATION_ACTIVATE_FORBIDDEN) + result;
					}
					MessageBox.Show(message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
			}

			// A non-empty zip must pass the database language's zip check; the warning names the
			// field with the localized Zip caption.
			if(!string.IsNullOrEmpty(this.txtAddressZip.Text.Trim()) && !WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage.IsZipCompatible(this.txtAddressZip.Text)) {
				WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[] drs = WirelessClient.ApplicationClient.dataset.LocalizationLabels.Select("[ReferenceCaption] = 'Zip'") as WW.Common.Data.WirelessDataSet.LocalizationLabelsRow[];
				MessageBox.Show((IWin32Window)this, ResManager.GetString(ResourceMessage.ST_INVALID_INPUT_FORMAT, new object[]{drs[0].Caption}), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.txtAddressZip.Focus();
				return false;
			}

            // The display name is required only when a tree node is given.
            if (treeNode != null && this.txbDisplayName.Text.Trim() == string.Empty) {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.ST_REMAIN_DISPLAY_NAME_INFORMATION_EMPTY), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION));
                this.txbDisplayName.Focus();
				return false;
			}
			// Blank rows are removed before validation so the trailing blank entry is not
			// rejected; removal and copying are repeated after the loop because ValidateRowState
			// can add a blank row again.
			DestroyEmptyLine();
			FixChanges();
			foreach (UltraGridRow row in this.ultraGrid_ContactInformation.Rows) {
				if (!this.ValidateRowState(row)) {
					return false;
				}
			}
			/** row passed all validation. save now. */
			DestroyEmptyLine();
			FixChanges();
			try {
				// Other node types skip the server call but still accept changes below and return
				// true.
				if (treeNode is RegionNode || treeNode is MarketNode || treeNode is DistrictNode || treeNode is StoreNode || treeNode is OrganizationNode) {
					MelreVex.Wireless.Business.LocationItem info = this.LocationData;
                    BusinessBase.FLCollection flc = new FLCollection(typeof(MelreVex.Wireless.Business.LocationContactInformationItem));

					if (this.contactInformationComponent.GetChanges() != null) {
						flc.Merge(this.contactInformationComponent.GetChanges());
					}
                    foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in flc)
                    {
                        System.Guid empty = System.Guid.Empty;
                        if (empty.Equals(item.ID_GUID))
                        {
                            item.ID_GUID = Guid.NewGuid();
                        }
                        // A tagged node supplies the location ID for every changed contact;
                        // without a tag the items keep their current location ID.
                        if (treeNode.Tag != null)
                        {
                            item.LocationID = ((UltraTreeNodeTagObject)treeNode.Tag).Location.ID;
                        }
					}
                    
					MelreVex.Wireless.Service.ServiceMessage message = new MelreVex.Wireless.Service.ServiceMessage();
					// The location is sent only with pending changes, and the contact collection
					// only when it is not empty.
					if (info.GetChanges() != null) {
						message.AddQuery("LocationItem", info);
					}
					if (flc.Count != 0) {
						message.AddQuery("collection", flc);
					}
					message = TransportFacade.Save(message);
					// go through data granted by server and 
					// set new ids to contact info
					int tempId = 1;
					string sPrimaryPhone = string.Empty;
                    string sPrimaryFax = string.Empty;
					// Items with negative IDs get sequential IDs from 1, e.g. IDs -1, -2 and 7
					// become 1, 2 and 7; the loop also keeps the digits of the first PrimaryPhone
					// entry and the first type 6 entry that have any.
					foreach (MelreVex.Wireless.Business.LocationContactInformationItem item in this.contactInformationComponent.LocatiocContactInformation) {
						if (item.ID < 0) {
							item.FastSetValue("ID", tempId);
							tempId ++;
						}
						if (item.ContactTypeID == PrimaryPhone && sPrimaryPhone == string.Empty) {
							Regex regex2 = new Regex(@"\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline);

							foreach (Match match2 in regex2.Matches(item.ContactInformation))
								sPrimaryPhone += match2.Value;
						}
                        if (item.ContactTypeID == 6 && sPrimaryFax == string.Empty)
                        {
                            Regex regex2 = new Regex(@"\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline);

                            foreach (Match match2 in regex2.Matches(item.ContactInformation))
                                sPrimaryFax += match2.Value;
                        }
					}

					/* implement data updating */
					System.Data.DataView dataView = WirelessClient.ApplicationClient.dataset.stores.DefaultView;
					// The cached stores view is sorted by ID so Find can locate this location;
					// when found, its name, address, phone, fax and an Active value of "Y" or "N"
					// are updated in place.
					dataView.Sort = "ID";
					int iRow = dataView.Find(info.ID);
					if (iRow > -1) {
						dataView[iRow]["Nick"] = info.DisplayName;
						dataView[iRow]["AddressStreetOne"] = info.Address1;
						dataView[iRow]["AddressStreetTwo"] = info.Address2;
						dataView[iRow]["AddressCity"] = info.City;
						dataView[iRow]["AddressState"] = info.State;
						dataView[iRow]["AddressZip"] = info.Zip;
						dataView[iRow]["PrimaryPhone"] = sPrimaryPhone;
						dataView[iRow]["Fax"] = sPrimaryFax;
						dataView[iRow]["Active"] = chbActive.Checked ? "Y" : "N";
					}
				}
				// After a successful save the contact component, page tracker and LocationData
				// accept their changes, and the Stores and Locations dictionaries are refreshed.
				this.contactInformationComponent.AcceptChanges();
                this.pageControl.DeattachControls();
                this.pageControl.AttachControls();
				this.LocationData.AcceptChanges();
                CanChangeNode = true;
                ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("Stores");
                ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("Locations");
                // After sending, the chosen country becomes the remembered selection and the zip
                // mask is reset to empty text.
                if (this.VisibleCountryCombo && this.cmbCountry.SelectedItem != null) {
                    wscommon.RequestMessage spRq = new wscommon.RequestMessage("sp_execute", "spCRMCountry_Set");
                    // The country is sent only when the combo is visible and a country is selected.
                    spRq.addParameter("CountryCode", ((cmbCountry.SelectedItem.DataValue).ToString()));
                    MelreVex.Wireless.Client.TransportFacade.CallSendToServer(spRq.ToString(),null);
                    selectedItem = this.cmbCountry.SelectedItem;
                    ValnoLia.Localization.LocalizationUtil.ZipCodeMask = String.Empty;
                }
				return true;
			} catch (Exception ex) {
				// On failure the error text is shown, LocationData and the tracked controls are
				// rolled back, and OnLocationItemChanged refills the controls from the rolled-back
				// item.
				System.Windows.Forms.MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION), System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.LocationData.RollBackChanges();
				this.pageControl.RollBackChanges();
                this.pageControl.DeattachControls();
				this.OnLocationItemChanged();
				return false;
			} finally {
				// The blank row is re-added after both the success and failure paths of this try
				// block.
				this.CreateEmptyLine();
			}
		}

		/// <summary>
		/// Selects the remembered country, accepts contact changes, detaches and re-attaches the
		/// page tracker, and sets CanChangeNode.
		/// </summary>
		public void AcceptChanges() {
            cmbCountry.SelectedItem = selectedItem;
			this.contactInformationComponent.AcceptChanges();
            pageControl.DeattachControls();
			pageControl.AttachControls();
			this.CanChangeNode = true;
		}

		/// <summary>
		/// Returns the information of the first item of this type, or empty text; e.g. with two Web
		/// rows the first one's address is returned. GetPrimaryPhone and GetEmail work the same
		/// way.
		/// </summary>
		public string GetWeb() {
			foreach(MelreVex.Wireless.Business.LocationContactInformationItem item in this.contactInformationComponent.LocatiocContactInformation) {
				if(item.ContactTypeID == Web)
					return item.ContactInformation;
			}
			return string.Empty;
		}

		public string GetPrimaryPhone() {
			foreach(MelreVex.Wireless.Business.LocationContactInformationItem item in this.contactInformationComponent.LocatiocContactInformation) {
				if(item.ContactTypeID == PrimaryPhone) 
					return item.ContactInformation;
			}
			return string.Empty;
		}

		public string GetEmail() {
			foreach(MelreVex.Wireless.Business.LocationContactInformationItem item in this.contactInformationComponent.LocatiocContactInformation) {
				if(item.ContactTypeID == Email)
					return item.ContactInformation;
			}
			return string.Empty;
		}

		/// <summary>
		/// Reading it commits the active row and removes blank rows; when the page tracker or the
		/// component reports changes, a blank row is added back and true is returned.
		/// </summary>
		public bool HasChanged {
			get {
				this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow);
				this.DestroyEmptyLine();
			
				if(this.contactInformationComponent.GetChanges()!=null) {
					if(!(
						pageControl.HasChanged ||						
						this.contactInformationComponent.GetChanges().Count != 0))
						return false;
				} else {
					if (!this.pageControl.HasChanged) 
						return false;
				}
				this.CreateEmptyLine();
				return true;
			}
		}
		
		/// <summary>
		/// Grid deletion is always cancelled without a prompt. Type 0 rows are left alone; types
		/// from PrimaryPhone up get a placeholder number; lower types are hidden, marked inactive,
		/// get the placeholder if empty and of type 1 or 2, and a blank row is re-created.
		/// </summary>
		private void ultraGrid_ContactInformation_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e) {
			e.DisplayPromptMsg = false;
			e.Cancel = true;
			foreach(UltraGridRow row in e.Rows) {
				if((int)row.Cells[columnContactTypeID].Value != 0) {
					if((int) row.Cells[columnContactTypeID].Value >= 5) {
						row.Cells[columnContactInformation].Value="(000) 000-0000";
					}else{
						row.Hidden = true;
						row.Cells["Active"].Value = false;
						if(row.Cells[columnContactInformation].Value.Equals(string.Empty)){
							if(((int)row.Cells[columnContactTypeID].Value).Equals(1) || ((int)row.Cells[columnContactTypeID].Value).Equals(2)) {
								row.Cells[columnContactInformation].Value = "(000) 000-0000";
							}
						}
						this.CreateEmptyLine();
					}
				}
			}
		}

		
		/// <summary>
		/// Handles Tab only while the overlay combo has focus. On a row still of type 0 focus
		/// leaves the control, through the grandparent when the control sits in a Panel; otherwise
		/// the move to the next cell is posted with BeginInvoke and the key is consumed.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
			System.Windows.Forms.Control ctrl = System.Windows.Forms.Control.FromHandle(msg.HWnd);
			if(ctrl != null && ctrl.Equals(this.editorContractType) && keyData == Keys.Tab) {
				this.HideEditControls();
				UltraGridRow activeRow = this.UltraGrid.ActiveRow;
				if (activeRow != null && ((MelreVex.Wireless.Business.LocationContactInformationItem) activeRow.ListObject).ContactTypeID == 0) {
					bool nextFocus = false;
					if (this.Parent is System.Windows.Forms.Panel) {
						nextFocus = this.Parent.Parent.SelectNextControl(this.Parent, true, true, false, false);
					} else {
						nextFocus = this.Parent.SelectNextControl(this, true, true, false, false);
					}
					return nextFocus;
				} else {
					this.BeginInvoke(new System.Threading.ThreadStart(this.editorContractType_TabKeyDown));
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void grbAddress_Enter(object sender, System.EventArgs e) {
		}

		/// <summary>
		/// Keeps one logo window: a visible one is restored and brought forward, otherwise a new
		/// one is opened and remembered for Dispose.
		/// </summary>
		private void btnCompanyLogo_Click(object sender, System.EventArgs e) {
			if (this.LastLogoCompany != null && this.LastLogoCompany.Visible) {
				this.LastLogoCompany.WindowState = FormWindowState.Normal;
				this.LastLogoCompany.BringToFront();
			} else {
				CompanyLogo loCompanyLogo = new CompanyLogo();
				this.LastLogoCompany = loCompanyLogo;
				loCompanyLogo.Show();
			}
		}

		/// <summary>
		/// The mask is set on the column, so it applies to every row and is switched each time a
		/// cell is activated. Web, Email and type 0 take free text, other types the phone mask; on
		/// a type 0 row, activating any other cell jumps to the type cell.
		/// </summary>
		private void ultraGrid_ContactInformation_AfterCellActivate(object sender, System.EventArgs e) {
			Infragistics.Win.UltraWinGrid.UltraGridCell ugc = ((UltraGrid)sender).ActiveCell;
			if (ugc == null) return;
			this.SetRowStyle(ugc.Row);
			object cellValue = ugc.Row.Cells[columnContactTypeID].Value;
			if (cellValue.Equals(Web) || cellValue.Equals(Email) || cellValue.Equals(0)) {
				ugc.Row.Cells[columnContactInformation].Column.MaskInput = string.Empty;
				if (cellValue.Equals(0) && ugc.Column.Key != columnContactTypeID) {
					this.UltraGrid.ActiveCell = ugc.Row.Cells[columnContactTypeID];
				}
				return;				
			}
			ugc.Row.Cells[columnContactInformation].Column.MaskInput = "(###) ###-####";
			return;
		}

        /// <summary>
        /// Type value before the latest contact-type edit, recorded in BeforeCellUpdate for
        /// AfterCellUpdate; -1 until the first such edit.
        /// </summary>
        int LastRowTypeId = -1;
        private void ultraGrid_ContactInformation_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {
            if (e.Cell.Column.Key.CompareTo(columnContactTypeID) == 0) {
                LastRowTypeId = (int)e.Cell.Value;
            }
        }
        private void ultraGrid_ContactInformation_CellChange(object sender, CellEventArgs e) {            
        }
		
		/// <summary>
		/// An incomplete row of type 0 disables the information and description columns and drops
		/// them from tabbing; any other row enables both. Like the mask, this is a column setting
		/// that follows the active row.
		/// </summary>
		private void SetRowStyle(UltraGridRow row) {
			MelreVex.Wireless.Business.LocationContactInformationItem con = (MelreVex.Wireless.Business.LocationContactInformationItem)row.ListObject;
			if(!con.IsCompleted && con.ContactTypeID == 0) {
				row.Cells[columnContactInformation].Column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				row.Cells[columnContactInformation].Column.TabStop = false;
				row.Cells[columnContactDescription].Column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				row.Cells[columnContactDescription].Column.TabStop = false;
			} else {
				row.Cells[columnContactInformation].Column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				row.Cells[columnContactInformation].Column.TabStop = true;
				row.Cells[columnContactDescription].Column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
				row.Cells[columnContactDescription].Column.TabStop = true;
			}
		}
		
		/// <summary>
		/// Chooses the mask the same way as AfterCellActivate, without the jump to the type cell.
		/// </summary>
		private void ultraGrid_ContactInformation_AfterRowActivate(object sender, System.EventArgs e) {
			UltraGridRow row = ((UltraGrid)sender).ActiveRow;
			if (row == null) return;
			this.SetRowStyle(row);
			object cellValue = row.Cells[columnContactTypeID].Value;
			if (cellValue.Equals(Web) || cellValue.Equals(Email) || cellValue.Equals(0)) {
				row.Cells[columnContactInformation].Column.MaskInput = string.Empty;
				return;				
			}
			row.Cells[columnContactInformation].Column.MaskInput = "(###) ###-####";
			return;
		}

		private void ultraGrid_ContactInformation_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			e.Layout.Bands[0].Columns[columnContactInformation].CellDisplayStyle = CellDisplayStyle.FormattedText;			
		}

		/// <summary>
		/// Handles only data errors in the information column. OK keeps the user in the cell and
		/// sets CanChangeNode to false; Cancel sets it back to true.
		/// </summary>
		public void ultraGrid_ContactInformation_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e) {
			if(e.ErrorType == ErrorType.Data) {
                if (e.DataErrorInfo.Cell != null && e.DataErrorInfo.Cell.Column.Key == columnContactInformation) {
					e.Cancel = true;
					if(MessageBox.Show(ResManager.GetString(ResourceMessage.ST_WRONG_CONTACT_INFO_FORMAT), ResManager.GetString(ResourceMessage.ST_ERROR_MESSAGE_CAPTION), System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.OK) {
						this.ultraGrid_ContactInformation.Focus();
						Application.DoEvents();						
						e.DataErrorInfo.Cell.Activate();
						Application.DoEvents();
						e.Cancel = true;
						this.CanChangeNode = false;
						return;
					} else {
						this.CanChangeNode = true;
                        // A new row (empty GUID) of a type below PrimaryPhone is blanked and the
                        // blank row rebuilt; ESC leaves the editor, and activation goes to the
                        // first row's information cell, then to the last row's type cell. Other
                        // rows only get ESC.
                        if (((Guid)e.DataErrorInfo.Cell.Row.Cells["ID_GUID"].Value).Equals(Guid.Empty) && (int) e.DataErrorInfo.Cell.Row.Cells[columnContactTypeID].Value < 5) {
							e.DataErrorInfo.Row.Cells[columnContactTypeID].Value = 0;
							e.DataErrorInfo.Row.Cells[columnContactDescription].Value = "";
							e.DataErrorInfo.Row.Cells[columnContactInformation].Value = "";
							this.DestroyEmptyLine();
							this.CreateEmptyLine();
							((UltraGrid)sender).Focus();
							SendKeys.Send("{ESC}");
                            this.ultraGrid_ContactInformation.ActiveRow = this.ultraGrid_ContactInformation.Rows[0];
							this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.Rows[0].Cells[columnContactInformation];
							this.ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
							this.ultraGrid_ContactInformation.ActiveRow = this.ultraGrid_ContactInformation.Rows[this.ultraGrid_ContactInformation.Rows.Count - 1];
							this.ultraGrid_ContactInformation.ActiveCell = this.ultraGrid_ContactInformation.Rows[this.ultraGrid_ContactInformation.Rows.Count - 1].Cells[columnContactTypeID];
						} else {
							((UltraGrid)sender).Focus();
							SendKeys.Send("{ESC}");
							return;
						}
						e.Cancel = false;
					}
				}
			}

		}
		/// <summary>
		/// Bad input in the description column is replaced with empty text, and edit mode ends
		/// without raising the grid error event.
		/// </summary>
		private void ultraGrid_ContactInformation_CellDataError(object sender, CellDataErrorEventArgs e) {
			if (ultraGrid_ContactInformation.ActiveCell.Column.Key == columnContactDescription){
				ultraGrid_ContactInformation.ActiveCell.Value = "";
				e.RaiseErrorEvent = false;
				e.RestoreOriginalValue = false;
				e.StayInEditMode = false;
			}
		}

		/// <summary>
		/// Moving, scrolling or resizing columns and rows shifts the cell under the overlay, so
		/// each of these handlers hides it.
		/// </summary>
		private void ultraGrid_ContactInformation_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e) {
			this.HideEditControls();
		}

		private void ultraGrid_ContactInformation_AfterColRegionScroll(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e) {
			this.HideEditControls();
		}

		private void ultraGrid_ContactInformation_AfterColRegionSize(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e) {
			this.HideEditControls();
		}

		private void ultraGrid_ContactInformation_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e) {
			this.HideEditControls();
		}

		private void ultraGrid_ContactInformation_AfterRowRegionSize(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e) {
			this.HideEditControls();
		}

		private void ultraGrid_ContactInformation_AfterRowResize(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e) {
			this.HideEditControls();
		}

		/// <summary>
		/// SelectionChanged is detached before hiding, so later value changes on the hidden combo
		/// do not write into a row; BeforeEnterEditMode attaches it again.
		/// </summary>
		private void HideEditControls() {
			this.editorContractType.SelectionChanged -= new System.EventHandler(this.editorContractType_SelectionChanged);
			this.editorContractType.Hide();
		}

		public UltraGrid UltraGrid {
			get { return this.ultraGrid_ContactInformation; }
		}

		/// <summary>
		/// For the type column the grid's own editor is always cancelled; when the current type is
		/// below PrimaryPhone the overlay is laid over the cell, shows the current value and takes
		/// focus. Other columns post start_edit_grid.
		/// </summary>
		private void ultraGrid_ContactInformation_BeforeEnterEditMode(object sender, CancelEventArgs e) {
			
			Infragistics.Win.UltraWinGrid.UltraGridCell activeCell = this.UltraGrid.ActiveCell;

			if (activeCell == null) {
				return;
			}
			CellUIElement activeCellElement = (CellUIElement)activeCell.GetUIElement(this.UltraGrid.ActiveRowScrollRegion, this.UltraGrid.ActiveColScrollRegion);
			if (activeCellElement == null) {
				return;
			}
			int x = activeCellElement.RectInsideBorders.Location.X;
			int y = activeCellElement.RectInsideBorders.Location.Y;
			int width = activeCellElement.RectInsideBorders.Width;
			int height = activeCellElement.RectInsideBorders.Height;
			if (activeCell.Column.Key == columnContactTypeID) {
				if ((int)activeCell.Value < PrimaryPhone) {
					this.editorContractType.SetBounds(x, y, width, height);
					this.editorContractType.Visible = true;
					this.editorContractType.BackColor = activeCell.Appearance.BackColor;
					this.editorContractType.ForeColor = activeCell.Appearance.ForeColor;
					this.editorContractType.Focus();
					this.editorContractType.BringToFront();
					// The value is set before the handler is attached, so showing the current type
					// does not clear the row's information and description.
					this.editorContractType.Value = (int)activeCell.Value;
					editorContractType.SelectionChanged += new EventHandler(editorContractType_SelectionChanged);
				}
                e.Cancel = true;
                return;
			}		
			this.BeginInvoke(new System.Threading.ThreadStart(this.start_edit_grid));
		}

		/// <summary>
		/// Collects the PrimaryPhone and type 6 IDs used by rows other than the given one; e.g.
		/// rows of types PrimaryPhone, 6 and 3 give a list of PrimaryPhone and 6.
		/// </summary>
		private ArrayList GetAlreadyExistsUniqueContactTypes(UltraGridRow notIncludeRow) {
			ArrayList atYes = new ArrayList();

			foreach (UltraGridRow row in this.UltraGrid.Rows) {
				if (!row.Equals(notIncludeRow)) {
					MelreVex.Wireless.Business.LocationContactInformationItem cpi = (MelreVex.Wireless.Business.LocationContactInformationItem)row.ListObject;
					if (cpi.ContactTypeID == PrimaryPhone || cpi.ContactTypeID == 6) {
						atYes.Add(cpi.ContactTypeID);
					}
				}
			}
			return atYes;
		}


		private void SetEditorContractTypeForRow(UltraGridRow row) {
		}

		public bool VisibleCompanyLogo {
			get { return this.btnCompanyLogo.Visible; }
			set { this.btnCompanyLogo.Visible = value; }
		}

        /// <summary>
        /// Also decides in SaveData whether the selected country is sent to the server.
        /// </summary>
        public bool VisibleCountryCombo {
            get { return this.cmbCountry.Visible; }
            set { this.lblCountry.Visible = this.cmbCountry.Visible = value; }
        }

        public bool VisibleActivation {
            get { return this.chbActive.Visible; }
            set {
                this.chbActive.Visible = value;
                this.label6.Visible = value;
            }
        }
		/// <summary>
		/// Writes the picked type into the active row and clears its information and description;
		/// no selection sets type 0. SetRowStyle then enables or disables the other columns for the
		/// new type.
		/// </summary>
		private void editorContractType_SelectionChanged(object sender, System.EventArgs e) {
			UltraGridRow row = this.UltraGrid.ActiveRow;
			if (row == null) return;
			if (!this.editorContractType.Visible) return;
			if (this.editorContractType.SelectedItem == null) {
				row.Cells[columnContactTypeID].Value = 0;
				this.SetRowStyle(row);
				return;
			}
			row.Cells[columnContactTypeID].Value = (int)this.editorContractType.SelectedItem.DataValue;
			row.Cells[columnContactInformation].Value="";
			row.Cells[columnContactDescription].Value="";
			this.SetRowStyle(row);
		}

		/// <summary>
		/// Runs after ProcessCmdKey returns, hiding the overlay and moving to the next cell as Tab
		/// would.
		/// </summary>
		private void editorContractType_TabKeyDown() {
			this.HideEditControls();
			this.UltraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);
		}

		/// <summary>
		/// With no active row, each incomplete row is activated in turn and its type cell put into
		/// edit mode, so the last incomplete row ends up active. With an active type 0 row, its
		/// type cell is opened.
		/// </summary>
		private void start_edit_grid() {
			if(this.UltraGrid.ActiveRow == null) {
				foreach (UltraGridRow row in this.UltraGrid.Rows) {
					if (!((MelreVex.Wireless.Business.LocationContactInformationItem)row.ListObject).IsCompleted) {
						this.UltraGrid.ActiveRow = row;
						this.UltraGrid.ActiveCell = row.Cells[columnContactTypeID];
						this.UltraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
					}
				}
			} else {
				UltraGridRow row = this.UltraGrid.ActiveRow;
				if(((MelreVex.Wireless.Business.LocationContactInformationItem)row.ListObject).ContactTypeID == 0) {
					this.UltraGrid.ActiveCell = row.Cells[columnContactTypeID];
					this.UltraGrid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
				}
			}
		}

		/// <summary>
		/// Posted with BeginInvoke, so it runs after the Enter event has finished.
		/// </summary>
		private void ultraGrid_ContactInformation_Enter(object sender, System.EventArgs e) {
			this.BeginInvoke(new System.Threading.ThreadStart(this.start_edit_grid));
		}

		private void editorContractType_Leave(object sender, System.EventArgs e) {
			this.HideEditControls();
		}
		
		/// <summary>
		/// Text longer than 512 characters is cut to its first 512 before edit mode ends.
		/// </summary>
		private void ultraGrid_ContactInformation_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e) {
			if((((UltraGrid)sender).ActiveCell.Value).ToString().Length > 512) {
				((UltraGrid)sender).ActiveCell.Value = ((UltraGrid)sender).ActiveCell.Value.ToString().Substring(0,512);
			}
		}

	    /// <summary>
	    /// For phone-like types the cell keeps only its digits: "(555) 123-4567" becomes
	    /// "5551234567", and extra digits stay, so eleven digits are kept whole. Fewer than seven
	    /// digits clear the cell.
	    /// </summary>
	    private void ultraGrid_ContactInformation_AfterExitEditMode(object sender, EventArgs e)
	    {
	        Infragistics.Win.UltraWinGrid.UltraGridCell ugc = ((UltraGrid) sender).ActiveCell;
	        this.CanChangeNode = true;
	        if (ugc.Column.Key != columnContactInformation)
	            return;
	        object objTypeID = ugc.Row.Cells[columnContactTypeID].Value;
	        if (objTypeID.Equals(0) || objTypeID.Equals(Web) || objTypeID.Equals(Email))
	            return;
	        Regex regex = new Regex(@"\d+", RegexOptions.IgnoreCase | RegexOptions.Multiline);

	        string strOldValue = ugc.Value == null ? string.Empty : (string) ugc.Value;
	        string strNewValue = string.Empty;
	        foreach (Match match in regex.Matches(strOldValue))
	            strNewValue += match.Value;
	        string strCode = strNewValue.Substring(0, Math.Min(strNewValue.Length, 3));
	        string strPrefix = strNewValue.Substring(Math.Min(strNewValue.Length, 3),
	                                                 Math.Min((strNewValue.Length - 3) < 0 ? 0 : (strNewValue.Length - 3), 3));
	        string strTail = strNewValue.Substring(Math.Min(strNewValue.Length, 6),
	                                               Math.Min((strNewValue.Length - 6) < 0 ? 0 : (strNewValue.Length - 6),
	                                                        4));

	        if (strCode.Length == 0 || strPrefix.Length == 0 || strTail.Length == 0)
	        {
	            ugc.Value = string.Empty;
	            return;
	        }

	        ugc.Value = strNewValue;
	    }

	    /// <summary>
	    /// When the type changes from Web or Email to any other type, the information is cleared;
	    /// e.g. Email to PrimaryPhone clears it, Web to Email keeps it. Every type change then
	    /// moves on with NextCellByTab.
	    /// </summary>
	    private void ultraGrid_ContactInformation_AfterCellUpdate(object sender, CellEventArgs e)
	    {
	        if (e.Cell.Column.Key.CompareTo(columnContactTypeID) == 0)
	        {
	            int NewTypeId = (int) e.Cell.Value;
	            if (LastRowTypeId == Web || LastRowTypeId == Email)
	            {
	                if (NewTypeId != Web && NewTypeId != Email)
	                {
	                    e.Cell.Row.Cells[columnContactInformation].Value = string.Empty;
	                }
	            }
                ultraGrid_ContactInformation.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab);

	        }
	    }

	    /// <summary>
	    /// Reads true only when both groups are enabled; setting it enables or disables the address
	    /// and contact groups together.
	    /// </summary>
	    public bool LockControls {
			get { return (this.grbAddress.Enabled && this.groupBoxContactInformation.Enabled); }
			set { 
				this.grbAddress.Enabled = value;
				this.groupBoxContactInformation.Enabled = value;
			}
		}
		
		private void ultraGrid_ContactInformation_KeyUp(object sender, KeyEventArgs e) {
		}

		/// <summary>
		/// For type 4 the class is rebuilt from the checked boxes' tags with bitwise OR; e.g. Store
		/// and Warehouse checked give Store | Warehouse. Other types leave LocationData's class
		/// unchanged.
		/// </summary>
		private void chbStore_CheckedChanged(object sender, System.EventArgs e) {
			if (LocationTypeID == 4) {
				LocationClassType curType = 0;
				if (chbStore.Checked) curType |= (LocationClassType)chbStore.Tag;
				if (chbCorporateOffice.Checked) curType |= (LocationClassType)chbCorporateOffice.Tag;
				if (chbWarehouse.Checked) curType |= (LocationClassType)chbWarehouse.Tag;
				LocationData.LocationClassID = curType;
			}
		}

		/// <summary>
		/// The flag makes the LocationClassID setter only update the boxes; their CheckedChanged
		/// handler still writes the combined class into LocationData for type 4. A null combo value
		/// counts as Store.
		/// </summary>
		private void uceLocationType_ValueChanged(object sender, System.EventArgs e) {
			this._internalLocationClassUpdate = true;
			LocationClassID = this.uceLocationType.Value == null ? MelreVex.Wireless.Business.LocationClassType.Store : (MelreVex.Wireless.Business.LocationClassType)this.uceLocationType.Value;
			this._internalLocationClassUpdate = false;
			// For type 4, class Store hides purchasing and its editors and gives the contact group
			// more height; any other class shows them.
			if (LocationData.LocationTypeID == 4) {
				if (LocationData.LocationClassID == MelreVex.Wireless.Business.LocationClassType.Store) {
					groupBoxPurchasing.Visible = false;
					this.groupBoxContactInformation.Height = 180;
					this.groupBoxContactInformation.Top = 260;


                    this.uneDefectPercentage.Visible = false;
                    this.uneProcessingTime.Visible = false;
                    this.uneTransitTime.Visible = false;
                    this.lblDefectPercentage.Visible = false;
                    this.lblProcessingTime.Visible = false;
                    this.lblTransitTime.Visible = false;
				} else {
					groupBoxPurchasing.Visible = true;
					this.groupBoxContactInformation.Height = 130;
					this.groupBoxContactInformation.Top = 310;

					this.uneDefectPercentage.Visible = true;
                    this.uneProcessingTime.Visible = true;
                    this.uneTransitTime.Visible = true;
                    this.lblDefectPercentage.Visible = true;
                    this.lblProcessingTime.Visible = true;
                    this.lblTransitTime.Visible = true;

				}
			}
            // The purchasing values are reset on every type change, including the one raised while
            // loading a location.
            uneDefectPercentage.Value = 0;
            uneProcessingTime.Value = 0;
            uneTransitTime.Value = 0;


		}

		/// <summary>
		/// Rebuilds the supplier list: a -1 "not selected" entry first, then each store-list
		/// location with the Warehouse bit set, except this location itself.
		/// </summary>
		private void RefreshLocationList() {
			this.uceWarehouse.Items.Clear();
			MelreVex.Wireless.Business.LocationItem[] locations = ValnoLia.Documents.UI.Dictionaries.DictionarySource.GetStoreList();
			uceWarehouse.Items.Add(-1, this.GetLocalizedString("NotSelectedWord"));
			foreach (MelreVex.Wireless.Business.LocationItem item in locations) {
				if (this.LocationData.ID != item.ID && (((int)item.LocationClassID) & ((int)MelreVex.Wireless.Business.LocationClassType.Warehouse)) != 0) {
					this.uceWarehouse.Items.Add(item.ID, item.DisplayName);
				}
			}
		}

		/// <summary>
		/// Casts the combo value to int; the "not selected" entry stores -1.
		/// </summary>
		private void uceWarehouse_ValueChanged(object sender, System.EventArgs e) {
			this.LocationData.WarehouseID = (int)this.uceWarehouse.Value;
		}

        /// <summary>
        /// A user with no access under the checked permission key gets a message and nothing
        /// changes. Edit opens the picker; Del blanks the text, sets Tag to -1 for FixChanges and
        /// flags the page as changed.
        /// </summary>
        private void edProfile_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e) {
            if (WirelessClient.ApplicationClient.ItemPermission("M014A008S001F005") == wscommon.Accessible.NoAccess)
            {
                MessageBox.Show(GetLocalizedString("DontHavePermissionCommWords"));
                return;
            }
            switch (e.Button.Key) {
                case "Edit":
                    SubDealerCommissionProfileShow();
                    break;
                case "Del":
                    edProfile.Text = "";
                    edProfile.Tag=-1;
                    pageControl.HasChanged = true;
                    break;                         
            }
        }
        /// <summary>
        /// Time zone and daylight edits only flag the page as changed; their values are read in
        /// FixChanges.
        /// </summary>
        private void edTimeZone_ValueChanged(object sender, EventArgs e) {
            pageControl.HasChanged = true;
        }

        private void chDaylight_CheckedChanged(object sender, EventArgs e) {
            pageControl.HasChanged = true;
        }

        private void cbTimeZone_ValueChanged(object sender, EventArgs e) {
            pageControl.HasChanged = true;
        }        
        #region MEF

        /// <summary>
        /// Signature of the callback passed with the country request; onGetCountryData matches it.
        /// </summary>
        private delegate void onResponseFunctionPointer(string message);

        private void Compose() {
            // The catalog is built only when the extension assembly sits in the application folder. If
            // it is missing, nothing is imported and no container is created.
            if (System.IO.File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Client.Extensions.dll"))) {
                var catalog = new System.ComponentModel.Composition.Hosting.AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new System.ComponentModel.Composition.Hosting.CompositionBatch();
                // Registers this control as a part, so its Import-marked Extension property is
                // filled when the container composes the batch.
                System.ComponentModel.Composition.AttributedModelServices.AddPart(batch, this);
                
                this._container = new System.ComponentModel.Composition.Hosting.CompositionContainer(catalog);
                this._container.Compose(batch);
            }
        }
        #endregion
    }
}
