/*
 * Provides a dialog for recording a service-plan upgrade or downgrade on a phone line, or for
 * modifying an existing activation-plan record taken from a grid row. The constructor fills the
 * activation-type combo, sets the mode, and then loads the row. Setting the mode fixes the
 * security signature and which combos are editable. Loading the row fans out through property
 * setters that each refresh their own controls, including carrier contract terms and types and the
 * current plan. The Lookup Plan button opens a carrier-filtered plan selector whose choice becomes
 * NewServicePlan. The action button validates, sends an asynchronous stored-procedure request, and
 * the matching response handler raises a completion or update event before closing the form.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Business2;
using WirelessClient.Manage.Accounts;
using WirelessClient.Properties;
using WW.Common.Data;

using wscommon;

using MelreVex.Wireless.UIP;

using Infragistics.Win;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;


using MelreVex.Wireless.Business2.ServicePlanManagements;


namespace WirelessClient.Manage.Accounts
{
	#region Delegates


    #region OnUpgradeCompleletedDelegate
    /// <summary>
    /// Signature of the event raised after a new upgrade record is saved; ActivationDetailID
    /// carries the identifier returned by the server.
    /// </summary>
    public delegate void OnPlanUpgradeCompleletedDelegate(long lineNumber,
										   int ActivationDetailID,
										   int storeID,
										   int servicePlanID,
										   DateTime changeDate,
										   string planDescription,
                                           int contractTermID,
                                           int contractTypeID,
                                           int commissionItemID);
    #endregion

    #region OnUpgradeRecordUpdated
    /// <summary>
    /// Signature of the event raised after an existing record is modified; the same fields are
    /// reported, with ActivationDetailID taken from the row's ID cell.
    /// </summary>
    public delegate void OnPlanUpgradeRecordUpdatedDelegate(long lineNumber,
										   int ActivationDetailID,
										   int storeID,
										   int servicePlanID,
										   DateTime changeDate,
										   string planDescription,
                                           int contractTermID,
                                           int contractTypeID,
                                           int commissionItemID);
    #endregion



	#endregion 

    /// <summary>
    /// Form combining a read-only view of the current plan with editable activation type, change
    /// date, contract term and type, and a replacement plan chosen through lookup.
    /// </summary>
    public class ActivationUpgradeEntryScreen : WirelessBaseForm
    {
        /// <summary>
        /// Modify edits an existing row in place; Upgrade creates a new record for the line.
        /// </summary>
        public enum ScreenModeType { Modify = 1, Upgrade = 3 }

        #region Events
        public event OnPlanUpgradeCompleletedDelegate OnPlanUpgradeCompleletedEvent = null;
        /// <summary>
        /// Invoked from onUpgradeResponse once the server confirms the insert; the arguments are
        /// forwarded unchanged to every subscriber.
        /// </summary>
        public void RaiseOnPlanUpgradeCompleletedEvent(long iLineNumber,
                                                       int ActivationDetailID,
                                                       int storeID,
                                                       int servicePlanID,
                                                       DateTime changeDate,
                                                       string planDescription,
                                                       int contractTermID,
                                                       int contractTypeID,
                                                       int commissionItemID)
        {
            // Skips invocation when nothing has subscribed, since calling a null delegate would
            // throw.
            if (OnPlanUpgradeCompleletedEvent != null)
            {
                OnPlanUpgradeCompleletedEvent(iLineNumber,
                                              ActivationDetailID,
                                              storeID,
                                              servicePlanID,
                                              changeDate,
                                              planDescription,
                                              contractTermID,
                                              contractTypeID,
                                              commissionItemID);
            }
        }

        public event OnPlanUpgradeRecordUpdatedDelegate OnPlanUpgradeRecordUpdatedEvent = null;
        /// <summary>
        /// Invoked from onEditResponse after a successful modify; forwards its arguments to
        /// subscribers the same way as the completion raiser.
        /// </summary>
        public void RaiseOnPlanUpgradeRecordUpdatedEvent(long iLineNumber,
                                                       int ActivationDetailID,
                                                       int storeID,
                                                       int servicePlanID,
                                                       DateTime changeDate,
                                                       string planDescription,
                                                       int contractTermID,
                                                       int contractTypeID,
                                                       int commissionItemID)
        {
            if (OnPlanUpgradeRecordUpdatedEvent != null)
            {
                OnPlanUpgradeRecordUpdatedEvent(iLineNumber,
                                              ActivationDetailID,
                                              storeID,
                                              servicePlanID,
                                              changeDate,
                                              planDescription,
                                              contractTermID,
                                              contractTypeID,
                                              commissionItemID);
            }
        }
        #endregion

        #region Local Variables

        /// <summary>
        /// Set by OnScreenModeChanged and read once in the constructor to build the access
        /// signature, so the mode must be set before the access check.
        /// </summary>
        private string securitySignature = string.Empty;
        /// <summary>
        /// The field starts as Upgrade, but the constructor always assigns ScreenMode, so
        /// OnScreenModeChanged runs for whichever mode is passed.
        /// </summary>
        private ScreenModeType _screenMode = ScreenModeType.Upgrade;
        /// <summary>
        /// Grid row supplying the record's current values; the property setter and several later
        /// handlers read cells from it by name.
        /// </summary>
        private UltraGridRow _activationUpgrade = null;
        private long _lineNumber = 0;
        /// <summary>
        /// Filled only by OnGetSelectedServicePlan and stays -1 until that handler runs.
        /// </summary>
        public int vPlanId = -1;
        /// <summary>
        /// Record identifier read from the row's ID cell; in Modify mode it is sent as the ID
        /// parameter and reported as ActivationDetailID in the update event.
        /// </summary>
        private int _CellID = 0;
		#endregion Local Variables


        #region Propeties

        #region ScreenModeProperties
        /// <summary>
        /// The setter calls OnScreenModeChanged on every assignment, so assigning the mode twice in
        /// Upgrade mode would remove a second combo entry.
        /// </summary>
        private ScreenModeType ScreenMode
        {
            get { return _screenMode; }
            set
            {
                _screenMode = value; OnScreenModeChanged();
            }
        }

        /// <summary>
        /// Chooses the security signature and button caption for the mode, and controls whether
        /// activation type or contract type can be edited.
        /// </summary>
        private void OnScreenModeChanged()
        {
            switch (ScreenMode)
            {
                case ScreenModeType.Modify:
                    this.securitySignature = "M002A001S006F002";
                    this.btnAction.Text = "Modify";
                    this.cbxActivationType.Enabled = false;
                    this.viewContractType.Enabled = true;
                    break;
                case ScreenModeType.Upgrade:
                    this.securitySignature = "M002A001S006F001";
                    this.btnAction.Text = "Save";
                    this.cbxActivationType.Enabled = true;
                    // Removes the first activation-type entry; FillActivationTypeCombo adds
                    // Original first, so that entry cannot be picked when upgrading.
                    cbxActivationType.Items.RemoveAt(0);
                    // Contract type is locked in Upgrade mode; in Modify mode SetActivationType
                    // later enables it only when the row's type is Original.
                    viewContractType.Enabled = false;
                    break;
            }
        }
        #endregion 

        #region LineNumberProperties
        /// <summary>
        /// Written in the constructor only after the access check succeeds; the request, both
        /// events and both response handlers use this value.
        /// </summary>
        public long LineNumber
        {
            get { return _lineNumber; }
            set { _lineNumber = value; }
        }
        #endregion

        #region ActivationUpgradeProperties
        /// <summary>
        /// The setter copies the row into the form: carrier, current plan, change date,
        /// description, activation type, contract type and term, in that order.
        /// </summary>
        private UltraGridRow ActivationUpgradeSourceRow
        {
            get { return _activationUpgrade; }
            set 
            { 
                // Stored before anything else because OnCarrierIDChanged and
                // OnNewServicePlanChanged read cells from _activationUpgrade while the setters
                // below run.
                _activationUpgrade = value;

                // A null row leaves every control at its designer default.
                if (_activationUpgrade == null) return;

                try
                {
                    this.CarrierID = Convert.ToInt32(this._activationUpgrade.Cells["carrier_id"].Value);
                    this.ServicePlanID = Convert.ToInt32(this._activationUpgrade.Cells["PlanID"].Value);

                    // Modify keeps the stored change date, parsed from the cell text with the
                    // invariant culture; Upgrade starts from the current time.
                    if (this.ScreenMode == ScreenModeType.Modify)
                    {
                        this.ChangeDate = DateTime.Parse(this._activationUpgrade.Cells["changeDate"].Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.ChangeDate = DateTime.Now;
                    }
                    this.PlanDescription = Convert.ToString(this._activationUpgrade.Cells["planDescription"].Value);

                    // Text is set first, and SetActivationType then selects the matching combo
                    // item so SelectedActivationType has a value.
                    this.cbxActivationType.Text = this._activationUpgrade.Cells["ContractItemsName"].Value.ToString();

                    _CellID = Convert.ToInt32(this._activationUpgrade.Cells["ID"].Value);

                    SetActivationType((string)this._activationUpgrade.Cells["ContractItemsName"].Value);

                    // The (int) casts unbox the cell values, so they succeed only when the cells
                    // hold Int32 values; any other type throws, and the catch below logs it.
                    SetContractType((int)this._activationUpgrade.Cells["ActivationTypeID"].Value);
                    SetContractTerm((int)this._activationUpgrade.Cells["TermID"].Value);

                }
                catch (Exception ex)
                {
                    // On any failure the controls keep whatever the earlier steps already set, and
                    // construction carries on.
                    ApplicationClient.WriteExceptionToLog(ex);
                }
            }
        }

        /// <summary>
        /// Read-only view of the record ID captured from the source row.
        /// </summary>
        private int CellID { get { return _CellID; } }

        /// <summary>
        /// Compares the item names case-insensitively, so "original" matches "Original"; if several
        /// items match, the last one stays selected.
        /// </summary>
        private void SetActivationType(string type)
        {
            foreach (ValueListItem item in this.cbxActivationType.Items)
            {
                if (((CommissionItem)item.DataValue).Name.ToLower() == type.ToLower())
                {
                    this.cbxActivationType.SelectedItem = item;
                    // Contract type is editable only when modifying a row whose activation type is
                    // the Original commission item.
                    this.viewContractType.Enabled = ((ScreenMode == ScreenModeType.Modify) && item.DataValue.Equals(CommissionItemDictionary.Original));
                }
            }
        }

        /// <summary>
        /// Selects the contract-type item whose Identity equals the row's ActivationTypeID; if none
        /// matches, the selection is left as it was.
        /// </summary>
        private void SetContractType(int contractTypeID)
        {
            foreach (ValueListItem item in this.viewContractType.Items)
            {
                if (((CarrierContractType)item.DataValue).Identity == contractTypeID)
                {
                    this.viewContractType.SelectedItem = item;
                }
            }
        }

        /// <summary>
        /// Selects the term item whose Identity equals the row's TermID; the list was filled
        /// earlier by OnCarrierIDChanged.
        /// </summary>
        private void SetContractTerm(int contractTermID)
        {
            foreach (ValueListItem item in this.viewContractTerm.Items)
            {
                if (((CarrierContractTerm)item.DataValue).Identity == contractTermID)
                {
                    this.viewContractTerm.SelectedItem = item;
                }
            }
        }
        #endregion

        #region PlanDescriptionProperties
        /// <summary>
        /// Setting the description pushes it into both the hidden send field and the visible
        /// description editor.
        /// </summary>
        private string PlanDescription
        {
            get
            {
                return _planDescription;
            }
            set
            {
                _planDescription = value;
                OnPlanDescriptionChanged();

            }
        }
        private string _planDescription;
        /// <summary>
        /// Writing viewPlanDescription fires viewPlanDescription_ValueChanged, which copies the
        /// same text back into txtPlanDescription.
        /// </summary>
        private void OnPlanDescriptionChanged()
        {
            this.txtPlanDescription.Text = PlanDescription;
            this.viewPlanDescription.Text = PlanDescription;
        }

        #endregion

        #region ChangeDateProperties
        /// <summary>
        /// Assignments are reflected in the date editor, but the request reads
        /// txtChangeDate.DateTime, so user edits after loading are what get saved.
        /// </summary>
        private DateTime ChangeDate
        {
            get
            {
                return _changeDate;
            }
            set
            {
                _changeDate = value;
                OnChangeDateChanged();
            }
        }
        private DateTime _changeDate;
        /// <summary>
        /// Pushes the stored date into the editor; nothing flows back from the editor into
        /// _changeDate.
        /// </summary>
        private void OnChangeDateChanged()
        {
            this.txtChangeDate.Value = ChangeDate;
        }
        #endregion

        #region CarrierIDProperties

        /// <summary>
        /// The setter also loads the carrier's contract terms and types into their combos.
        /// </summary>
        private int CarrierID
        {
            get
            {
                return _carrierID;
            }
            set
            {
                _carrierID = value;
                OnCarrierIDChanged();
            }
        }
        private int _carrierID;

        /// <summary>
        /// Fills the term and type combos for the carrier and shows its name; an unknown carrier
        /// only blanks the name and leaves both combos empty.
        /// </summary>
        private void OnCarrierIDChanged()
        {
            Carrier currentCarrier = CarrierDictionary.GetCarrierByID(CarrierID);

            if (currentCarrier == null)
            {
                this.txtCarrier.Text = String.Empty;
                return;
            }

            // Appends to the existing term items rather than replacing them; this runs once, while
            // the source row is being loaded.
            foreach (CarrierContractTerm item in ServicePlanManager.Instance.GetCarrierContractTerms(CarrierID))
            {
                // Includes inactive terms when they are the row's current term, so an existing
                // record's term can still be selected by SetContractTerm.
                if (item.IsActive || item.Identity == (int)_activationUpgrade.Cells["TermID"].Value)
                {
                    this.viewContractTerm.Items.Add(item, item.Term.ToString());
                }
            }

            // Contract types come from the carrier object itself, with no extra blank entry added.
            UltraComboBoxHelper.FillCombo(this.viewContractType, currentCarrier.ContractTypes.ContractTypes, ValueListHelper.AdditionalElementType.None);
            this.txtCarrier.Text = currentCarrier.Name;
        }
        #endregion

        #region ServicePlanIDProperties
        /// <summary>
        /// The setter resolves the plan and makes it the starting NewServicePlan, so an unchanged
        /// record can be saved without a lookup.
        /// </summary>
        private int ServicePlanID
        {
            get
            {
                return _servicePlanID;
            }
            set
            {
                _servicePlanID = value;
                OnServicePlanIDChanged();
            }
        }
        private int _servicePlanID;

        /// <summary>
        /// Loads the current plan's name, fee and minutes; an unknown ID blanks these fields and
        /// leaves NewServicePlan null, which btnAction_Click then rejects.
        /// </summary>
        private void OnServicePlanIDChanged()
        {
            ServicePlan servicePlan = ServicePlanDictionary.GetServicePlanByID(ServicePlanID, true);

            if (servicePlan == null)
            {
                this.txtServicePlan.Text = String.Empty;
                this.txtMonthlyFee.Value = 0;
                this.txtIncludedMinutes.Text = String.Empty;
                return;
            }
            // Runs after _servicePlanID is assigned, so OnNewServicePlanChanged sees equal IDs.
            // For example, plan 42 against plan 42 takes the "unchanged" branch, clearing the
            // new-plan name.
            NewServicePlan = servicePlan;
            this.txtServicePlan.Text = servicePlan.ServicePlanName;
            this.txtMonthlyFee.Value = servicePlan.MonthlyFee;

            // When the plan has no airtime minutes, 99999 is shown instead; the other plan-display
            // methods use the same value.
            if (servicePlan.AirtimeMinutesSpecified)
                this.txtIncludedMinutes.Text = servicePlan.AirtimeMinutes.ToString();
            else
                this.txtIncludedMinutes.Text = "99999";
        }
        #endregion

        #endregion

        #region Variables
        private UltraTextEditor viewNewServicePlan;
        /// <summary>
        /// Plan that will be saved; it starts as the current plan and is replaced by the lookup
        /// selection.
        /// </summary>
        private ServicePlan _newServicePlan;
        private LegentItem legendServicePlanChanged;
        private System.Windows.Forms.GroupBox gbxButtons;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraButton btnPlanLookup;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor viewContractTerm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtIncludedMinutes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtServicePlan;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtCarrier;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbxActivationType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WW.Controls.CurrencyBox txtMonthlyFee;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor txtChangeDate;
        private System.Windows.Forms.Label lblCityOfService;
        private System.Windows.Forms.Label lblIncludedMinutes;
        private System.Windows.Forms.Label lblAccessFee;
        private System.Windows.Forms.Label lblContractTerms;
        private System.Windows.Forms.Label lblChangeDate;
        private System.Windows.Forms.Label lblActivationType;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPlanDescription;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor viewPlanDescription;
        private Infragistics.Win.Misc.UltraButton btnAction;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        #endregion

		#region Constructor
		/// <summary>
		/// The order below matters. The combo must be filled before the mode removes its first
		/// entry, and the mode must be set before the row is loaded and before the signature is
		/// read.
		/// </summary>
		public ActivationUpgradeEntryScreen(long lineNumber,
                                            UltraGridRow activationUpgrade,
                                            ScreenModeType screenMode)
		{
            this.applicationClient = ApplicationClient.Instance;

            this.MdiParent = ApplicationClient.Instance;
            InitializeComponent();
            FillActivationTypeCombo();
			ScreenMode = screenMode;
            this.ActivationUpgradeSourceRow = activationUpgrade;
            // Builds the access signature from the mode-specific string chosen in
            // OnScreenModeChanged and hands it to the base form.
            wscommon.UserAccessControl.ItemSignature _sig = new wscommon.UserAccessControl.ItemSignature(this.securitySignature);
            Signature = _sig.OriginalSignature;
            // When access is denied, construction stops here and LineNumber stays 0.
            if (base.isAccessAllowed() != Accessible.Success) return;
			LineNumber = lineNumber;
		}
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The base btnAccept is moved off-screen, while AcceptButton and
        /// CancelButton map Enter and Escape to the Save/Modify and Cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActivationUpgradeEntryScreen));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.gbxButtons = new System.Windows.Forms.GroupBox();
            this.legendServicePlanChanged = new MelreVex.Wireless.UIP.LegentItem();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnAction = new Infragistics.Win.Misc.UltraButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.viewNewServicePlan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPlanLookup = new Infragistics.Win.Misc.UltraButton();
            this.viewContractType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.viewContractTerm = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.viewPlanDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtIncludedMinutes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtServicePlan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtCarrier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbxActivationType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMonthlyFee = new WW.Controls.CurrencyBox();
            this.txtChangeDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblCityOfService = new System.Windows.Forms.Label();
            this.lblIncludedMinutes = new System.Windows.Forms.Label();
            this.lblAccessFee = new System.Windows.Forms.Label();
            this.lblContractTerms = new System.Windows.Forms.Label();
            this.lblChangeDate = new System.Windows.Forms.Label();
            this.lblActivationType = new System.Windows.Forms.Label();
            this.txtPlanDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.gbxButtons.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewNewServicePlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractTerm)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.viewPlanDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncludedMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServicePlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxActivationType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthlyFee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlanDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(-100, -1000);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(264, 53);
            // 
            // gbxButtons
            // 
            this.gbxButtons.Controls.Add(this.legendServicePlanChanged);
            this.gbxButtons.Controls.Add(this.btnCancel);
            this.gbxButtons.Controls.Add(this.btnAction);
            this.gbxButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbxButtons.Location = new System.Drawing.Point(0, 278);
            this.gbxButtons.Name = "gbxButtons";
            this.gbxButtons.Size = new System.Drawing.Size(644, 48);
            this.gbxButtons.TabIndex = 1;
            this.gbxButtons.TabStop = false;
            // 
            // legendServicePlanChanged
            // 
            this.legendServicePlanChanged.LegendColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.legendServicePlanChanged.LegendText = "Service plan was changed";
            this.legendServicePlanChanged.Location = new System.Drawing.Point(16, 18);
            this.legendServicePlanChanged.Name = "legendServicePlanChanged";
            this.legendServicePlanChanged.Size = new System.Drawing.Size(150, 16);
            this.legendServicePlanChanged.TabIndex = 5;
            // 
            // btnCancel
            // 
            appearance1.Image = resources.GetObject("appearance1.Image");
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(538, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(98, 24);
            this.btnCancel.SupportThemes = false;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnAction
            // 
            appearance2.Image = resources.GetObject("appearance2.Image");
            this.btnAction.Appearance = appearance2;
            this.btnAction.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAction.Location = new System.Drawing.Point(434, 14);
            this.btnAction.Name = "btnAction";
            this.btnAction.Size = new System.Drawing.Size(98, 24);
            this.btnAction.SupportThemes = false;
            this.btnAction.TabIndex = 0;
            this.btnAction.Text = "Save";
            this.btnAction.Click += new System.EventHandler(this.btnAction_Click_1);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ultraLabel4);
            this.groupBox1.Controls.Add(this.viewNewServicePlan);
            this.groupBox1.Controls.Add(this.ultraLabel9);
            this.groupBox1.Controls.Add(this.ultraLabel8);
            this.groupBox1.Controls.Add(this.ultraLabel7);
            this.groupBox1.Controls.Add(this.ultraLabel6);
            this.groupBox1.Controls.Add(this.ultraLabel5);
            this.groupBox1.Controls.Add(this.ultraLabel3);
            this.groupBox1.Controls.Add(this.ultraLabel2);
            this.groupBox1.Controls.Add(this.ultraLabel1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.btnPlanLookup);
            this.groupBox1.Controls.Add(this.viewContractType);
            this.groupBox1.Controls.Add(this.viewContractTerm);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtIncludedMinutes);
            this.groupBox1.Controls.Add(this.txtServicePlan);
            this.groupBox1.Controls.Add(this.txtCarrier);
            this.groupBox1.Controls.Add(this.cbxActivationType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMonthlyFee);
            this.groupBox1.Controls.Add(this.txtChangeDate);
            this.groupBox1.Controls.Add(this.lblCityOfService);
            this.groupBox1.Controls.Add(this.lblIncludedMinutes);
            this.groupBox1.Controls.Add(this.lblAccessFee);
            this.groupBox1.Controls.Add(this.lblContractTerms);
            this.groupBox1.Controls.Add(this.lblChangeDate);
            this.groupBox1.Controls.Add(this.lblActivationType);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(644, 278);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // ultraLabel4
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel4.Appearance = appearance3;
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(26, 118);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(130, 14);
            this.ultraLabel4.TabIndex = 84;
            this.ultraLabel4.Text = "New Service Plan Name:";
            // 
            // viewNewServicePlan
            // 
            this.viewNewServicePlan.Location = new System.Drawing.Point(158, 114);
            this.viewNewServicePlan.Name = "viewNewServicePlan";
            this.viewNewServicePlan.ReadOnly = true;
            this.viewNewServicePlan.Size = new System.Drawing.Size(374, 21);
            this.viewNewServicePlan.TabIndex = 83;
            this.viewNewServicePlan.TabStop = false;
            this.toolTip1.SetToolTip(this.viewNewServicePlan, "Showing  service plan name which set after update");
            // 
            // ultraLabel9
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel9.Appearance = appearance4;
            this.ultraLabel9.AutoSize = true;
            this.ultraLabel9.Location = new System.Drawing.Point(72, 74);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(84, 14);
            this.ultraLabel9.TabIndex = 81;
            this.ultraLabel9.Text = "Activation Date:";
            // 
            // ultraLabel8
            // 
            appearance5.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel8.Appearance = appearance5;
            this.ultraLabel8.AutoSize = true;
            this.ultraLabel8.Location = new System.Drawing.Point(71, 50);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(85, 14);
            this.ultraLabel8.TabIndex = 80;
            this.ultraLabel8.Text = "Activation Type:";
            // 
            // ultraLabel7
            // 
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel7.Appearance = appearance6;
            this.ultraLabel7.AutoSize = true;
            this.ultraLabel7.Location = new System.Drawing.Point(114, 26);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(42, 14);
            this.ultraLabel7.TabIndex = 79;
            this.ultraLabel7.Text = "Carrier:";
            // 
            // ultraLabel6
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel6.Appearance = appearance7;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(414, 144);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(70, 14);
            this.ultraLabel6.TabIndex = 78;
            this.ultraLabel6.Text = "Monthly Fee:";
            // 
            // ultraLabel5
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel5.Appearance = appearance8;
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(397, 168);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(87, 14);
            this.ultraLabel5.TabIndex = 77;
            this.ultraLabel5.Text = "Include minutes:";
            // 
            // ultraLabel3
            // 
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel3.Appearance = appearance9;
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(78, 168);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(78, 14);
            this.ultraLabel3.TabIndex = 75;
            this.ultraLabel3.Text = "Contract Type:";
            // 
            // ultraLabel2
            // 
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance10;
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(76, 144);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel2.TabIndex = 74;
            this.ultraLabel2.Text = "Contract Term:";
            // 
            // ultraLabel1
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance11;
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(11, 94);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(145, 14);
            this.ultraLabel1.TabIndex = 73;
            this.ultraLabel1.Text = "Current Service Plan Name:";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(312, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 16);
            this.label4.TabIndex = 71;
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnPlanLookup
            // 
            appearance12.Image = resources.GetObject("appearance12.Image");
            appearance12.ImageHAlign = Infragistics.Win.HAlign.Right;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Center;
            this.btnPlanLookup.Appearance = appearance12;
            this.btnPlanLookup.Location = new System.Drawing.Point(536, 112);
            this.btnPlanLookup.Name = "btnPlanLookup";
            this.btnPlanLookup.Size = new System.Drawing.Size(98, 24);
            this.btnPlanLookup.SupportThemes = false;
            this.btnPlanLookup.TabIndex = 2;
            this.btnPlanLookup.Text = "Lookup Plan";
            this.toolTip1.SetToolTip(this.btnPlanLookup, "LookUp service plan.");
            this.btnPlanLookup.Click += new System.EventHandler(this.btnPlanLookup_Click_1);
            // 
            // viewContractType
            // 
            this.viewContractType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.viewContractType.DropDownListWidth = -1;
            this.viewContractType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.viewContractType.Location = new System.Drawing.Point(158, 164);
            this.viewContractType.Name = "viewContractType";
            this.viewContractType.Size = new System.Drawing.Size(230, 21);
            this.viewContractType.TabIndex = 4;
            this.viewContractType.Text = null;
            // 
            // viewContractTerm
            // 
            this.viewContractTerm.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.viewContractTerm.DropDownListWidth = -1;
            this.viewContractTerm.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.viewContractTerm.Location = new System.Drawing.Point(158, 140);
            this.viewContractTerm.Name = "viewContractTerm";
            this.viewContractTerm.Size = new System.Drawing.Size(230, 21);
            this.viewContractTerm.TabIndex = 3;
            this.viewContractTerm.Text = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 16);
            this.label2.TabIndex = 66;
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.viewPlanDescription);
            this.groupBox2.Location = new System.Drawing.Point(12, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(626, 80);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Service Plan Description";
            // 
            // viewPlanDescription
            // 
            this.viewPlanDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPlanDescription.Location = new System.Drawing.Point(3, 16);
            this.viewPlanDescription.MaxLength = 255;
            this.viewPlanDescription.Multiline = true;
            this.viewPlanDescription.Name = "viewPlanDescription";
            this.viewPlanDescription.Size = new System.Drawing.Size(620, 61);
            this.viewPlanDescription.TabIndex = 0;
            this.viewPlanDescription.ValueChanged += new System.EventHandler(this.viewPlanDescription_ValueChanged);
            // 
            // txtIncludedMinutes
            // 
            this.txtIncludedMinutes.Location = new System.Drawing.Point(486, 164);
            this.txtIncludedMinutes.Name = "txtIncludedMinutes";
            this.txtIncludedMinutes.ReadOnly = true;
            this.txtIncludedMinutes.Size = new System.Drawing.Size(140, 21);
            this.txtIncludedMinutes.TabIndex = 63;
            this.txtIncludedMinutes.TabStop = false;
            // 
            // txtServicePlan
            // 
            this.txtServicePlan.Location = new System.Drawing.Point(158, 90);
            this.txtServicePlan.Name = "txtServicePlan";
            this.txtServicePlan.ReadOnly = true;
            this.txtServicePlan.Size = new System.Drawing.Size(478, 21);
            this.txtServicePlan.TabIndex = 61;
            this.txtServicePlan.TabStop = false;
            this.toolTip1.SetToolTip(this.txtServicePlan, "Showing current service plan name");
            this.txtServicePlan.ValueChanged += new System.EventHandler(this.txtServicePlan_ValueChanged);
            // 
            // txtCarrier
            // 
            this.txtCarrier.Location = new System.Drawing.Point(158, 22);
            this.txtCarrier.Name = "txtCarrier";
            this.txtCarrier.ReadOnly = true;
            this.txtCarrier.Size = new System.Drawing.Size(172, 21);
            this.txtCarrier.TabIndex = 59;
            this.txtCarrier.TabStop = false;
            // 
            // cbxActivationType
            // 
            this.cbxActivationType.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Left;
            this.cbxActivationType.DropDownListWidth = -1;
            this.cbxActivationType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cbxActivationType.Location = new System.Drawing.Point(158, 46);
            this.cbxActivationType.Name = "cbxActivationType";
            this.cbxActivationType.Size = new System.Drawing.Size(146, 21);
            this.cbxActivationType.TabIndex = 0;
            this.cbxActivationType.Text = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 16);
            this.label3.TabIndex = 56;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(72, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 16);
            this.label1.TabIndex = 54;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMonthlyFee
            // 
            this.txtMonthlyFee.Location = new System.Drawing.Point(486, 140);
            this.txtMonthlyFee.MaxValue = new decimal(new int[] {
            -1486618625,
            232830643,
            0,
            0});
            this.txtMonthlyFee.MinValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            -2147483648});
            this.txtMonthlyFee.Name = "txtMonthlyFee";
            this.txtMonthlyFee.ReadOnly = true;
            this.txtMonthlyFee.Size = new System.Drawing.Size(140, 21);
            this.txtMonthlyFee.TabIndex = 9;
            this.txtMonthlyFee.TabStop = false;
            // 
            // txtChangeDate
            // 
            this.txtChangeDate.Location = new System.Drawing.Point(158, 68);
            this.txtChangeDate.Name = "txtChangeDate";
            this.txtChangeDate.Size = new System.Drawing.Size(88, 21);
            this.txtChangeDate.TabIndex = 1;
            // 
            // lblCityOfService
            // 
            this.lblCityOfService.AutoSize = true;
            this.lblCityOfService.Location = new System.Drawing.Point(322, 48);
            this.lblCityOfService.Name = "lblCityOfService";
            this.lblCityOfService.Size = new System.Drawing.Size(0, 16);
            this.lblCityOfService.TabIndex = 8;
            this.lblCityOfService.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIncludedMinutes
            // 
            this.lblIncludedMinutes.AutoSize = true;
            this.lblIncludedMinutes.Location = new System.Drawing.Point(316, 176);
            this.lblIncludedMinutes.Name = "lblIncludedMinutes";
            this.lblIncludedMinutes.Size = new System.Drawing.Size(0, 16);
            this.lblIncludedMinutes.TabIndex = 7;
            this.lblIncludedMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAccessFee
            // 
            this.lblAccessFee.AutoSize = true;
            this.lblAccessFee.Location = new System.Drawing.Point(338, 150);
            this.lblAccessFee.Name = "lblAccessFee";
            this.lblAccessFee.Size = new System.Drawing.Size(0, 16);
            this.lblAccessFee.TabIndex = 6;
            this.lblAccessFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblContractTerms
            // 
            this.lblContractTerms.AutoSize = true;
            this.lblContractTerms.Location = new System.Drawing.Point(24, 190);
            this.lblContractTerms.Name = "lblContractTerms";
            this.lblContractTerms.Size = new System.Drawing.Size(0, 16);
            this.lblContractTerms.TabIndex = 3;
            this.lblContractTerms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChangeDate
            // 
            this.lblChangeDate.AutoSize = true;
            this.lblChangeDate.Location = new System.Drawing.Point(16, 72);
            this.lblChangeDate.Name = "lblChangeDate";
            this.lblChangeDate.Size = new System.Drawing.Size(0, 16);
            this.lblChangeDate.TabIndex = 1;
            this.lblChangeDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblActivationType
            // 
            this.lblActivationType.AutoSize = true;
            this.lblActivationType.Location = new System.Drawing.Point(29, 48);
            this.lblActivationType.Name = "lblActivationType";
            this.lblActivationType.Size = new System.Drawing.Size(0, 16);
            this.lblActivationType.TabIndex = 0;
            this.lblActivationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlanDescription
            // 
            this.txtPlanDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPlanDescription.Location = new System.Drawing.Point(3, 16);
            this.txtPlanDescription.Multiline = true;
            this.txtPlanDescription.Name = "txtPlanDescription";
            this.txtPlanDescription.Size = new System.Drawing.Size(632, 89);
            this.txtPlanDescription.TabIndex = 65;
            // 
            // ActivationUpgradeEntryScreen
            // 
            this.AcceptButton = this.btnAction;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 326);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbxButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActivationUpgradeEntryScreen";
            this.Text = "Activation Plan Upgrade/Downgrade Editor";
            this.Load += new System.EventHandler(this.ActivationUpgradeEntryScreen_Load);
            this.Controls.SetChildIndex(this.gbxButtons, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.gbxButtons.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewNewServicePlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewContractTerm)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.viewPlanDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIncludedMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServicePlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCarrier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxActivationType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonthlyFee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChangeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPlanDescription)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Control Events

        #region IEvent Signatures

        /// <summary>
        /// These three accessors cast the selected combo item's DataValue and expect a selection to
        /// exist; the request and both events read them.
        /// </summary>
        private CommissionItem SelectedActivationType
        {
            get
            {
                return (CommissionItem)this.cbxActivationType.SelectedItem.DataValue;
            }
        }

        private CarrierContractType SelectedContractType
        {
            get
            {
                return (CarrierContractType)this.viewContractType.SelectedItem.DataValue;
            }
        }

        private CarrierContractTerm SelectedContractTerm
        {
            get
            {
                return (CarrierContractTerm)this.viewContractTerm.SelectedItem.DataValue;
            }
        }
        #endregion
        #region Button "Action"

        /// <summary>
        /// Checks that an activation type and a plan exist, then builds an "sp_execute" request
        /// with the line, type, plan, date, description, contract and store. In Upgrade mode it
        /// asks for the new ID back; in Modify mode it sends the record ID.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            // An empty combo text counts as no activation type; a typed name that matches no item
            // passes this check.
            if (this.cbxActivationType.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SelectActivationTypeErrorMsg),
                    ResManager.GetString(ResourceMessage.WM_AlertMessage));
                return;
            }
            // NewServicePlan is null only when the row's plan was not found and no lookup has
            // since supplied one.
            if (NewServicePlan == null)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.SelectServicePlanErrorMsg), ResManager.GetString(ResourceMessage.WM_AlertMessage));
                return;
            }

			RequestMessage m = new RequestMessage("sp_execute", "spActivationPlanDetailsProcess");
			m.addParameter("LineNumber", LineNumber);
            m.addParameter("ActivationTypeID", this.SelectedActivationType.ID);
            m.addParameter("ServicePlanID", NewServicePlan.Identity);
            m.addParameter("ChangeDate", this.txtChangeDate.DateTime);
            m.addParameter("PlanDescription", this.txtPlanDescription.Text);
            m.addParameter("ContractTypeID", this.SelectedContractType.Identity);
            m.addParameter("ContractTermID", this.SelectedContractTerm.Identity);

            // A modified record keeps its original store from the row, while a new upgrade is
            // attributed to the current store.
            if (ScreenMode == ScreenModeType.Modify)
                m.addParameter("StoreID", (int)this.ActivationUpgradeSourceRow.Cells["StoreId"].Value);
            else
                m.addParameter("StoreID", ApplicationClient.GetCurrentStoreIdentity());

            m.addParameter("User", ApplicationClient.Instance.cltCommunicationManager.UserName);
			
			// This check runs after the request is built but before anything is sent, so rejecting
			// Original here sends nothing.
			if (ScreenMode == ScreenModeType.Upgrade)
			{
				// Compares the displayed text exactly, so only the exact text "Original" is
				// rejected.
				if (this.cbxActivationType.Text == "Original")
				{
                    System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.UpgradeToOriginalErrorMsg),
                        ResManager.GetString(ResourceMessage.WM_AlertMessage));
                    return;
				}
				
				// Asks the procedure to return the new record's ID; onUpgradeResponse reads it
				// from the response Data.
				m.addParameter("RETURN_VALUE", "ActivationDetailsID");
				// The button is disabled only when the send is accepted, which blocks a second
				// submit until the response handler re-enables it.
				if (SendRequest(new onResponseFunctionPointer(onUpgradeResponse), m.ToString()))
				{
                    this.btnAction.Enabled = false;
				}
			}
			else
			{
                // Saving a record whose type is Original needs an explicit Yes; any other answer
                // returns without sending.
                if (SelectedActivationType.ID == CommissionItemDictionary.Original.ID && (System.Windows.Forms.DialogResult.Yes != MessageBox.Show(ResManager.GetString(ResourceMessage.UpdatingOriginalPlanWarningMsg), ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))) return;
				m.addParameter("ID", CellID);
				if (SendRequest(new onResponseFunctionPointer(onEditResponse), m.ToString()))
				{
                    this.btnAction.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Handles the insert reply: it re-enables the button, raises the completion event with the
		/// returned ID and current store, then confirms and closes. A failed response leaves the
		/// form open.
		/// </summary>
		public void onUpgradeResponse(string response)
		{
            this.btnAction.Enabled = true;
            if (TryResponse(response))
            {
                try
                {
                    // A reply whose Data does not convert to an integer throws; the exception is
                    // logged, yet the success message and close below still run.
                    int ActivationDetailID = Convert.ToInt32(ResponseMessage.RestoreObject(response).Data);
                    RaiseOnPlanUpgradeCompleletedEvent(LineNumber,
                                                       ActivationDetailID,
                                                       ApplicationClient.GetCurrentStoreIdentity(),
                                                       NewServicePlan.Identity,
                                                       this.txtChangeDate.DateTime,
                                                       this.txtPlanDescription.Text,
                                                       this.SelectedContractTerm.Identity,
                                                       this.SelectedContractType.Identity,
                                                       this.SelectedActivationType.ID);
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }

                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.UpgradeSuccessCompletedMsg),
                    ResManager.GetString(ResourceMessage.WM_AlertMessage));
                this.Close();
            }
		}

		/// <summary>
		/// Handles the modify reply the same way, reporting the existing record ID and the row's
		/// store instead of a returned ID.
		/// </summary>
		public void onEditResponse(string response)
		{
            this.btnAction.Enabled = true;
            if (TryResponse(response))
            {
                try
                {
                    RaiseOnPlanUpgradeRecordUpdatedEvent(LineNumber, 
                                                         CellID,
                                                        (int)ActivationUpgradeSourceRow.Cells["StoreId"].Value,
                                                        NewServicePlan.Identity,
                                                        this.txtChangeDate.DateTime ,
                                                        this.txtPlanDescription.Text,
                                                        this.SelectedContractTerm.Identity,
                                                        this.SelectedContractType.Identity,
                                                        this.SelectedActivationType.ID);
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                }

                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.UpdatingRecordSuccessMsg),
                    ResManager.GetString(ResourceMessage.WM_AlertMessage));

                this.Close();
            }
		}
        #endregion

        #region Button "Cancel"
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Button "Cancel"

        #region Button "Plan LookUp"

        /// <summary>
        /// Opens the plan manager in select mode with no carrier filter and without waiting; its
        /// selection goes to OnGetSelectedServicePlan.
        /// </summary>
        private void btnPlanLookup_Click(object sender, System.EventArgs e)
        {
            Manage.Products.ServicePlanManager servicePlanManager = new WirelessClient.Manage.Products.ServicePlanManager(this.applicationClient);
            if (servicePlanManager.isAccessAllowed() == Accessible.Success)
            {
                servicePlanManager.SetSelectPlanMode();

                servicePlanManager.OnSelectServicePlanEvent += new Manage.Products.OnSelectServicePlanDelegate(OnGetSelectedServicePlan);
                servicePlanManager.Show();
            }
        }

        /// <summary>
        /// Writes the selected row's carrier, plan, fee, minutes and description straight into the
        /// controls and records the ID in vPlanId; NewServicePlan is not changed.
        /// </summary>
        private void OnGetSelectedServicePlan(DataRow p_DataRow)
        {
            try
            {
                this.txtCarrier.Text = p_DataRow["CarrierName"].ToString();
                this.txtCarrier.Tag = p_DataRow["CarrierID"];
                this.txtServicePlan.Text = p_DataRow["ServicePlanName"].ToString();
                // A DBNull fee leaves the previous fee displayed, since DBNull cannot be converted
                // to decimal.
                if (p_DataRow["MonthlyFee"].GetType() != typeof(DBNull))
                {
                    this.txtMonthlyFee.Value = Convert.ToDecimal(p_DataRow["MonthlyFee"]);
                }
                // Missing airtime minutes show as 99999, as in the other plan-display methods.
                this.txtIncludedMinutes.Value = (p_DataRow["AirtimeMinutes"] is DBNull) ? (object)99999m : p_DataRow["AirtimeMinutes"];
                this.txtPlanDescription.Text = p_DataRow["PlanDescription"].ToString();
                this.vPlanId = Convert.ToInt32(p_DataRow["ID"]);
            }
            catch (Exception ex)
            {

                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        #endregion Button "Plan LookUp"
        private void txtServicePlan_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The setter refreshes the new-plan name, highlight color, description, fee and minutes.
        /// </summary>
        private ServicePlan NewServicePlan
        {
            get
            {
                return _newServicePlan;
            }
            set
            {
                _newServicePlan = value;
                OnNewServicePlanChanged();
            }
        }

        /// <summary>
        /// Compares the new plan with the current ServicePlanID to decide between the changed and
        /// unchanged displays; a null plan changes nothing.
        /// </summary>
        private void OnNewServicePlanChanged()
        {
            if (NewServicePlan == null) return;
            // When the plans differ, the current-plan text takes the legend color and the
            // description switches to the new plan's; otherwise the row's original description is
            // restored.
            if (NewServicePlan.Identity != ServicePlanID )
            {
                viewNewServicePlan.Text = NewServicePlan.ToString();
                txtServicePlan.Appearance.ForeColor = legendServicePlanChanged.LegendColor;
                this.viewPlanDescription.Text = NewServicePlan.PlanDescription;
            }
            else
            {
                viewNewServicePlan.Text = string.Empty;
                txtServicePlan.Appearance.ForeColor = Color.Black;
                this.viewPlanDescription.Text = Convert.ToString(this._activationUpgrade.Cells["planDescription"].Value);
            }
            // Fee and minutes always reflect the plan that will be saved, whether or not it
            // differs from the current one.
            this.txtMonthlyFee.Value = NewServicePlan.MonthlyFee;

            if (NewServicePlan.AirtimeMinutesSpecified)
                this.txtIncludedMinutes.Text = NewServicePlan.AirtimeMinutes.ToString();
            else
                this.txtIncludedMinutes.Text = "99999";
        }

        /// <summary>
        /// Handler wired to the Lookup Plan button: it opens a modal selector limited to the
        /// current carrier's available plans, and the choice arrives through
        /// explorer_OnSelectServicePlanEvent.
        /// </summary>
        private void btnPlanLookup_Click_1(object sender, EventArgs e)
        {
            Manage.Products.ServicePlanManager servicePlanManager = new  Manage.Products.ServicePlanManager(ApplicationClient.Instance);
            if (servicePlanManager.isAccessAllowed() == Accessible.Success)
            {
                // Set before SetSelectPlanMode so the carrier-filtered list includes only
                // available plans.
                servicePlanManager.IsOnlyAvailable = true;
                servicePlanManager.SetSelectPlanMode(this.CarrierID);
                servicePlanManager.OnSelectServicePlanEvent += new Manage.Products.OnSelectServicePlanDelegate(explorer_OnSelectServicePlanEvent);
                this.DoModal(servicePlanManager);
            }
        }
        private void ActivationUpgradeEntryScreen_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds Original, Upgrade and Downgrade in that order; OnScreenModeChanged depends on
        /// Original being first when it removes index 0.
        /// </summary>
        private void FillActivationTypeCombo()
        {
            ArrayList items = new ArrayList();
            items.Add(CommissionItemDictionary.Original);
            items.Add(CommissionItemDictionary.Upgrade);
            items.Add(CommissionItemDictionary.Downgrade);
            UltraComboBoxHelper.FillCombo(this.cbxActivationType, items, ValueListHelper.AdditionalElementType.None);
        }
            #endregion Control Events

        /// <summary>
        /// Click handler wired in the designer; it forwards to btnAction_Click.
        /// </summary>
        private void btnAction_Click_1(object sender, EventArgs e)
        {

            btnAction_Click(sender, e);

        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Keeps txtPlanDescription, whose text is what the request and events send, in step with
        /// the visible description editor.
        /// </summary>
        private void viewPlanDescription_ValueChanged(object sender, EventArgs e)
        {
            this.txtPlanDescription.Text = this.viewPlanDescription.Text;
        }

        private void ultraLabel1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only a typed service-plan row is accepted; it is reloaded by ID so NewServicePlan holds
        /// the full plan object.
        /// </summary>
        private void explorer_OnSelectServicePlanEvent(DataRow v_DataRow)
        {
            WirelessDataSet.ps_ServicePlansRow p_DataRow = v_DataRow as WirelessDataSet.ps_ServicePlansRow;
            // Rows of any other type are ignored, and the previous NewServicePlan stays in place.
            if (p_DataRow != null)
            {
                NewServicePlan = ServicePlanDictionary.GetServicePlanByID(p_DataRow.ID, true);
            }
        }

        private void ultraLabel10_Click(object sender, EventArgs e)
        {

        }
    }


}
