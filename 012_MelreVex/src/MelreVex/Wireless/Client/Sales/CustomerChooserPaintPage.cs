/*
 * Implements a customer-selection wizard page that the user can fill in three ways: typing a query
 * and pressing Enter, opening an account manager form loaded by reflection, or creating a new
 * customer in a hidden add-customer form. An Enter lookup sends a find-customer request whose
 * reply passes through onResponse and LoadAccounts into the shared _dataset. Exactly one match is
 * taken directly; zero or several matches open the account manager. Each route ends in SetCustomer
 * or SetCustomerObject, which store _customer, lock the text box and raise ContinueButtonPressed
 * at once. OnShowPage must run each time the page is shown, because it clears the previous choice
 * and sets the Next button and focus again.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Business.Dictionaries;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WW.Common.Data;
using wscommon;
using UserAccessControl = wscommon.UserAccessControl;
using WirelessClient;
using MelreVex.Wireless.Business;
using MelreVex.UI.Scaling;
using System.Reflection;
using System.Linq;
using System.Drawing.Drawing2D;

namespace MelreVex.Wireless.Client.Sales
{
    internal class CustomerChooserPaintPage : PageControlBase, ICustomerChooser
    {
        /// <summary>
        /// One-shot delay timer: it is started from OnShowPage and stopped again on its first tick,
        /// so focus is set once per showing.
        /// </summary>
        private Timer _focustimer;

        /// <summary>
        /// When true, Next is enabled only after a customer is chosen; see CheckForButtonEnable.
        /// </summary>
        private bool _isMandatory = false;
        private System.ComponentModel.IContainer components;
        private UltraTextEditor textEditorCustomer;
        private ImageButton buttonAddCustomer;
        private ImageButton buttonChooseCustomer;
        private UltraLabel labelChooseCustomerExplanation;
        private UltraLabel labelChooseCustomerCaption;
        private ImageButton buttonHelp;
        private ImageButton buttonLookup;
        /// <summary>
        /// Permission item keys are built by concatenation, so changing this key also changes the
        /// two keys derived from it.
        /// </summary>
        private const string ITEM_THIS = "M002A001";
        private const string ITEM_VIEW_CUSTOMERS = ITEM_THIS + "S001";
        private const string ITEM_SHOWFULLSSN_ACCOUNT = ITEM_VIEW_CUSTOMERS + "F005";
        /// <summary>
        /// Holds the customers table from the latest lookup; LoadAccounts clears it before every
        /// load and onResponse reads its row count.
        /// </summary>
        private WirelessDataSet _dataset;
        /// <summary>
        /// The chosen customer, or null until one is chosen. It drives the Next button and is
        /// passed as the sender of ContinueButtonPressed.
        /// </summary>
        private Customer _customer;
        private WizardProgressControl wizardProgressControl;
        private NavigationControl navigationControl;
        private UltraPictureBox pictureBoxScanner;
        private UltraLabel labelOR;
        private ImageButton buttonCustomerLookup;

        private delegate void OnSelectCustomerDelegate(DataRow v_DataRow);

        public event EventHandler StartOverButtonPressed;
        public event EventHandler ContinueButtonPressed;

        /// <summary>
        /// Builds the controls and turns on double-buffered user painting so the gradient drawn in
        /// OnPaintBackground does not flicker. The focus timer is only created here; OnShowPage
        /// starts it.
        /// </summary>
        internal CustomerChooserPaintPage()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ScalingUtil.ScaleControlFont(this);
            _dataset = new WirelessDataSet();
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            _focustimer = new Timer();
            _focustimer.Tick += new EventHandler(_focustimer_Tick);
        }

        /// <summary>
        /// Pass true if customer must be added/chosen before moving next, false if not.
        /// </summary>
        /// <param name="isMandatory"></param>
        public void SetCustomerMandatoryFlag(bool isMandatory)
        {
            // The Next button is updated at once, so this can be called while the page is already
            // showing.
            _isMandatory = isMandatory;
            CheckForButtonEnable();
        }

        /// <summary>
        /// Resets the page for a new pass: the text is cleared, the editor is unlocked, any earlier
        /// customer is dropped and Next is set again from the mandatory flag.
        /// </summary>
        public void OnShowPage(Context context)
        {
            textEditorCustomer.Text = string.Empty;
            wizardProgressControl.SetupProgressControl(context);
            // The editor may be touched from a thread other than its own, so the enable is
            // marshalled to its thread when needed.
            if (textEditorCustomer.InvokeRequired)
            {
                textEditorCustomer.Invoke(new MethodInvoker(() =>{ textEditorCustomer.Enabled = true; }));
            }
            else
            {
                textEditorCustomer.Enabled = true;
            }
            _customer = null;
            CheckForButtonEnable();
            try
            {
                // The timer is configured and started on the form's thread. Any exception from
                // Invoke is swallowed, and then no focus is set.
                context.Form.Invoke(new MethodInvoker(() =>
                {
                    _focustimer.Enabled = true;
                    _focustimer.Interval = 200;
                    _focustimer.Start();
                }));
            }
            catch { }
        }
     
        #region IPageControl Members

        void IPageControl.Cleanup()
        {
            // nothing to clean up here.
        }

        private void buttonStartOver_Click(object sender, EventArgs e)
        {
            if (this.StartOverButtonPressed != null)
                this.StartOverButtonPressed.Invoke(null, null);
        }

        private void buttonChooseCustomer_Click(object sender, EventArgs e)
        {
            InvokeAccountManager();
        }
        private void buttonAddCustomer_Click(object sender, EventArgs e)
        {
            // The add-customer form is created hidden and put straight into new-record mode. Its
            // result comes back only through the Selected event.
            ISearchPage popup = (ISearchPage)TaskManager.Instance.CreateTemplateForm(TemplateFormType.AddNewCustomer, new object[] { WirelessClient.ApplicationClient.Instance });
            popup.Initialize(null);
            popup.Selected += new ObjectSelectedEventHandler(searchPage_Selected);
            ((Form)popup).Closed += new EventHandler(CustomerChooserPage_Closed);
            ((Form)popup).Visible = false;
            ((IIntellectualSearch)popup).CreateNew();
        }

        private void CustomerChooserPage_Closed(object sender, EventArgs e)
        {
        }

        private void searchPage_Selected(object sender, ObjectSelectedEventArgs e)
        {
            // Only the first selected object is used, and it must be a Customer.
            Customer customer = e.SelectedObjects[0] as Customer;
            SetCustomerObject(customer);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The chosen customer, or null, travels as the event's sender and not in the event
            // args.
            if (this.ContinueButtonPressed != null)
                this.ContinueButtonPressed.Invoke(_customer, null);
        }


        #endregion IPageControl Members

        private void buttonCustomerLookup_Click(object sender, EventArgs e)
        {
            InvokeAccountManager();
        }

        private void textEditorCustomer_KeyUp(object sender, KeyEventArgs e)
        {
            // Key value 13 is Enter. An empty box does nothing, so a search is not sent without a
            // query.
            if (e.KeyValue == 13 && !string.IsNullOrEmpty(textEditorCustomer.Text))
            {
                LookupForCustomer(textEditorCustomer.Text);
            }
        }

        private void LookupForCustomer(string query)
        {
            WirelessBaseForm baseForm = new WirelessBaseForm();

            RequestMessage requestMessage;
            // Calls the spFindCustomer procedure with field name "POS" and the typed text. The
            // reply goes to onResponse.
            requestMessage = new RequestMessage("sp_execute", "spFindCustomer");
            requestMessage.addParameter("FieldName", "POS");
            requestMessage.addParameter("FieldValue", query);
            // The store list is the CSV of stores where the user may view customers, with a
            // trailing comma appended after the last store.
            requestMessage.addParameter("CurrentStoreID", ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemCSV(new wscommon.UserAccessControl.ItemSignature(ITEM_VIEW_CUSTOMERS), false) + ",");
            requestMessage.addParameter("ActiveStoreID", (Int64)ApplicationClient.GetCurrentStoreIdentity());
            requestMessage.addReturnTable("customers");
            baseForm.SendRequest(new onResponseFunctionPointer(this.onResponse), requestMessage.ToString());
        }

        private delegate void onResponseFunctionPointer(string message);

        public void onResponse(string response)
        {
            WirelessBaseForm baseForm = new WirelessBaseForm();
            ResponseMessage responseMessage;
            // If TryResponse rejects the reply, nothing changes: _customer and the editor stay as
            // they were.
            if (!baseForm.TryResponse(response))
                return;

            responseMessage = ResponseMessage.RestoreObject(response);
            LoadAccounts(responseMessage.Data);
            // Zero rows also covers a reply that LoadAccounts failed to parse, because it clears
            // the table first. In that case, or with several matches, the user picks in the
            // account manager, which starts from the typed text.
            if (_dataset.customers.Rows.Count == 0 || _dataset.customers.Rows.Count > 1)
            {
                InvokeAccountManager();
                return;
            }
            var customer = _dataset.customers.Rows[0] as WirelessDataSet.customersRow;
            SetCustomer(customer);
        }

        private void InvokeAccountManager()
        {
            // The form type is found by its assembly-qualified name, and its members are reached
            // by reflection. Renaming SetSelectMode, OnSelectCustomerSystemEvent or TryToSearchAll
            // in that class breaks this page at run time, not at compile time.
            Type t = Type.GetType("WirelessClient.Manage.Accounts.AccountsManager, ClientLibrary");
            Form selectAccountForm = TaskManager.Instance.CreateForm(t);
            selectAccountForm.GetType().GetMethod("SetSelectMode").Invoke(selectAccountForm, null);
            selectAccountForm.GetType().GetEvent("OnSelectCustomerSystemEvent").AddEventHandler(selectAccountForm, new EventHandler(OnSelectCustomer));
            MethodInfo tryToSearchAll = selectAccountForm.GetType().GetMethod("TryToSearchAll");
            // An empty box searches with "*" so the manager opens with a full search, not an empty
            // one.
            var searchString = string.IsNullOrEmpty(textEditorCustomer.Text) ? "*" : textEditorCustomer.Text;
            tryToSearchAll.Invoke(selectAccountForm, new object[] { searchString });
        }

        /// <summary>
        /// Used for rows from this page's lookup and from the account manager. The row is copied
        /// into a Customer by FromSystemCustomer.
        /// </summary>
        private void SetCustomer(WirelessDataSet.customersRow customer)
        {
            textEditorCustomer.Enabled = false;
            // When AccountType is "P", the first and last names are shown. Otherwise the company
            // name is shown.
            textEditorCustomer.Text = customer.AccountType == "P" ? string.Format("{0} {1}", customer.FirstName, customer.LastName) : customer.CompanyName;
            Form accountManagers = base.FindForm();

            _customer = FromSystemCustomer(customer);
            CheckForButtonEnable();
            // Picking a customer goes on through the wizard at once, without a second click on
            // Next.
            if (_customer != null)
                buttonNext_Click(null, null);
        }

        /// <summary>
        /// Same as SetCustomer, but for a Customer object that is already built, such as one
        /// returned by the add-customer form.
        /// </summary>
        private void SetCustomerObject(Customer customer)
        {
            textEditorCustomer.Enabled = false;
            textEditorCustomer.Text = customer.AccountType == "P" ? string.Format("{0} {1}", customer.FirstName, customer.LastName) : customer.CompanyName;
            _customer = customer;
            CheckForButtonEnable();
            if (_customer != null)
                buttonNext_Click(null, null);
        }

        private void CheckForButtonEnable()
        {
            // Next is disabled only when a customer is mandatory and none is chosen. In every
            // other case it is enabled.
            navigationControl.EnableNext(_isMandatory ? _customer != null : true);
        }

        private void OnSelectCustomer(object sender, System.EventArgs e)
        {
            // The account manager passes the chosen row as the sender, not in the event args.
            WirelessDataSet.customersRow dr = sender as WirelessDataSet.customersRow;
            SetCustomer(dr);
        }

        /// <summary>
        /// Parses the XML reply into a temporary dataset, normalises DOB and masks SSN there, then
        /// merges the result into _dataset. Any exception is swallowed, and _dataset.customers
        /// stays empty because it was cleared first.
        /// </summary>
        private void LoadAccounts(string xmlData)
        {
            try
            {
                _dataset.customers.Clear();
                using (WirelessDataSet customersDataset = new WirelessDataSet())
                {
                    customersDataset.ReadXml(new StringReader(xmlData));
                    if (customersDataset.Tables.Contains("customers"))
                    {
                        if (customersDataset.Tables["customers"].Columns.Contains("DOB"))
                        {
                            foreach (DataRow row in customersDataset.Tables["customers"].Rows)
                            {
                                if (!(row["DOB"] is DBNull) && row["DOB"] != null)
                                {
                                    // Each non-null DOB value is rewritten as a short date string
                                    // through GetDate.
                                    row["DOB"] = GetDate(Convert.ToString(row["DOB"]));
                                }
                            }
                        }
                        if (customersDataset.Tables["customers"].Columns.Contains("SSN"))
                        {
                            // SSNOriginal is made writable so the unmasked value can be saved
                            // before SSN is overwritten.
                            customersDataset.customers.Columns["SSNOriginal"].ReadOnly = false;
                            // SSN is masked only for users without the full-SSN permission. Other
                            // users see the value as received.
                            if (ApplicationClient.ItemPermission(ITEM_SHOWFULLSSN_ACCOUNT) == Accessible.No)
                            {
                                foreach (DataRow row in customersDataset.Tables["customers"].Rows)
                                {
                                    string ssn = Convert.ToString(row["SSN"]);
                                    if (ssn != null && ssn != string.Empty)
                                    {
                                        row["SSNOriginal"] = row["SSN"];
                                        // Keeps the last four of nine digits. For example, "56789"
                                        // is padded to "000056789", and Substring(5, 4) gives
                                        // "6789", stored as 6789. A value that is not numeric
                                        // throws here and ends the whole load.
                                        row["SSN"] = Convert.ToInt32(ssn.PadLeft(9, '0').Substring(5, 4));
                                    }
                                }
                            }
                        }
                    }
                    CDataSetUtils.MergeColumnDataTypeAware(_dataset, customersDataset);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the short date string when DateTime.Parse accepts the value. Otherwise it cuts
        /// the text at the first space after the slash search, or returns it trimmed if there is no
        /// space. Null or empty input gives an empty string.
        /// </summary>
        private static string GetDate(string value)
        {
            if (value == null || value.Length == 0)
                return string.Empty;

            int pos;
            try
            {
                DateTime date = DateTime.Parse(value);
                return date.ToShortDateString();
            }
            catch
            {
                // do nothing
            }
            // Example: "2/30/1980 12:00" fails to parse. The first "/" is found at index 1, the
            // space at index 9, and the result is "2/30/1980".
            pos = 0;
            for (int i = 0; i < 2; i++)
            {
                pos = value.IndexOf(@"/", pos);
                if (pos == -1)
                {
                    // With no slash, the space search starts from the beginning of the string.
                    pos = 0;
                    break;
                }
            }
            pos = value.IndexOf(" ", pos);
            if (pos == -1)
                return value.Trim();

            return value.Substring(0, pos);
        }

        /// <summary>
        /// Copies a dataset row into a Customer. Null columns become empty strings, except
        /// ReferralID, which becomes 0, CustomerBillingTypesID, which becomes -1, and CreditLimit,
        /// which stays DBNull.
        /// </summary>
        public static Customer FromSystemCustomer(WirelessDataSet.customersRow customer)
        {
            Customer localCustomer = new Customer();
            try
            {
                localCustomer.CustomerID = customer.CustomerID;
                // A customer with no check preference keeps DBNull (the tender's default applies).
                localCustomer.AcceptCheck = customer["AcceptCheck"];
                localCustomer.AccountType = customer.AccountType;
                localCustomer.AddressCity = customer.IsAddressCityNull() ? string.Empty : customer.AddressCity;
                localCustomer.AddressState = customer.IsAddressStateNull() ? string.Empty : customer.AddressState;
                localCustomer.AddressStreetOne = customer.IsAddressStreetOneNull() ? string.Empty : customer.AddressStreetOne;
                localCustomer.AddressStreetTwo = customer.IsAddressStreetTwoNull() ? string.Empty : customer.AddressStreetTwo;
                localCustomer.AddressZip = customer.IsAddressZipNull() ? string.Empty : customer.AddressZip;
                localCustomer.CompanyName = customer.IsCompanyNameNull() ? string.Empty : customer.CompanyName;
                // CreditLimit is kept as an object so that a missing limit stays DBNull and is not
                // turned into zero.
                object o = DBNull.Value;
                if (!customer.IsCreditLimitNull())
                    o = customer.CreditLimit;
                localCustomer.CreditLimit = o;
                localCustomer.DandBNumber = customer.IsDandBNumberNull() ? string.Empty : customer.DandBNumber;
                localCustomer.DOB = customer.IsDOBNull() ? string.Empty : customer.DOB;
                localCustomer.DriverLicenseNumber = customer.IsDriverLicenseNumberNull() ? string.Empty : customer.DriverLicenseNumber;
                localCustomer.DriverLicenseState = customer.IsDriverLicenseStateNull() ? string.Empty : customer.DriverLicenseState;
                localCustomer.Email = customer.IsEmailNull() ? string.Empty : customer.Email;
                localCustomer.Fax = customer.IsFaxNull() ? string.Empty : customer.Fax;
                localCustomer.FirstName = customer.IsFirstNameNull() ? string.Empty : customer.FirstName;
                localCustomer.IsNotTax = customer.IsNotTax;
                localCustomer.LastName = customer.IsLastNameNull() ? string.Empty : customer.LastName;
                localCustomer.MI = customer.IsMINull() ? string.Empty : customer.MI;
                localCustomer.Notes = customer.IsNotesNull() ? string.Empty : customer.Notes;
                localCustomer.PrimaryPhone = customer.IsPrimaryPhoneNull() ? string.Empty : customer.PrimaryPhone;
                localCustomer.WorkPhone = customer.IsWorkPhoneNull() ? string.Empty : customer.WorkPhone;
                localCustomer.SSN = customer.IsSSNNull() ? string.Empty : customer.SSN;
                localCustomer.Password = customer.IsPasswordNull() ? string.Empty : customer.Password;
                localCustomer.ReferralID = customer.IsReferralIDNull() ? 0 : customer.ReferralID;
                localCustomer.ReferenceNumber = customer.IsReferenceNumberNull() ? string.Empty : customer.ReferenceNumber;
                localCustomer.CustomerBillingTypesID = customer.IsCustomerBillingTypesIDNull() ? -1 : customer.CustomerBillingTypesID;
            }
            catch
            {
            }
            // If any property read throws, copying stops there and a partly filled Customer is
            // still returned, never null.
            return localCustomer;
        }

        private void buttonLookup_Click(object sender, System.EventArgs e)
        {
            DialogsFacade.ShowLookupDialog();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowHelp();
        }

        /// <summary>
        /// Next and Back are wired here, on Load, not in the designer code.
        /// </summary>
        private void CustomerChooserPage_Load(object sender, EventArgs e)
        {
            navigationControl.OnBackPressed += navigationControl_OnBackPressed;
            navigationControl.OnNextPressed += navigationControl_OnNextPressed;
        }

        private void navigationControl_OnNextPressed(object sender, EventArgs e)
        {
            // This setting is checked on top of _isMandatory. The value must be stored as a bool,
            // or the cast throws.
            bool notAllowSellWithoutCustomer = (bool)Config.GetConfigurationParameter("Sales.NotAllowSellWithoutCustomer");
            if (notAllowSellWithoutCustomer && _customer == null)
            {
                MessageBox.Show("You can not sell products without a customer selected.");
                return;
            }

            buttonNext_Click(null, null);
        }

        private void navigationControl_OnBackPressed(object sender, EventArgs e)
        {
            this.buttonStartOver_Click(null, null);
        }

        /// <summary>
        /// Uses the high-speed compositing setting and passes Height/2 - 50 and 100 to the gradient
        /// helper. At the designed height of 540 those are 220 and 100.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            PaintHelper.DrawVerticalMiddleGradient(e.Graphics, rect, this.Height / 2 - 50, 100);
        }

        /// <summary>
        /// Places the main controls at fixed offsets from the page centre. For the designed 890×540
        /// size, the text editor goes to (445 - 262, 270 - 18) = (183, 252). Invalidate repaints
        /// the gradient, which depends on Height.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ProcessCenter(labelChooseCustomerCaption, -270, -45);
            ProcessCenter(pictureBoxScanner, -270, -23);
            ProcessCenter(textEditorCustomer, -262, -18);
            ProcessCenter(buttonChooseCustomer, +2, -21);
            ProcessCenter(labelChooseCustomerExplanation, -270, +14);
            ProcessCenter(labelOR, 52, -17);
            ProcessCenter(buttonAddCustomer, 105, -25);
            ProcessCenter(buttonCustomerLookup, +5, -17);
            Invalidate();
        }

        /// <summary>
        /// Centres the control horizontally by the shift and keeps its current Y.
        /// </summary>
        private void ProcessCenter(Control control, int shift)
        {
            var p = new Point(Width / 2 + shift, control.Location.Y);
            control.Location = p;
        }
        private void ProcessCenter(Control control, int shiftx, int shifty)
        {
            var p = new Point(Width / 2 + shiftx, Height / 2 + shifty);
            control.Location = p;
        }

        private void _focustimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once for each OnShowPage.
            _focustimer.Stop();
            textEditorCustomer.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The positions set here hold only until OnSizeChanged moves
        /// the centred controls.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerChooserPaintPage));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.textEditorCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.navigationControl = new MelreVex.Wireless.Client.Sales.NavigationControl();
            this.labelOR = new Infragistics.Win.Misc.UltraLabel();
            this.buttonChooseCustomer = new ImageButton();
            this.pictureBoxScanner = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelChooseCustomerExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.labelChooseCustomerCaption = new Infragistics.Win.Misc.UltraLabel();
            this.buttonAddCustomer = new ImageButton();
            this.wizardProgressControl = new MelreVex.Wireless.Client.Sales.WizardProgressControl();
            this.buttonHelp = new ImageButton();
            this.buttonLookup = new ImageButton();
            this.buttonCustomerLookup = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonChooseCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCustomerLookup)).BeginInit();
            this.SuspendLayout();
            // 
            // textEditorCustomer
            // 
            this.textEditorCustomer.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.textEditorCustomer.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textEditorCustomer.Location = new System.Drawing.Point(189, 196);
            this.textEditorCustomer.Name = "textEditorCustomer";
            this.textEditorCustomer.Size = new System.Drawing.Size(255, 22);
            this.textEditorCustomer.TabIndex = 0;
            this.textEditorCustomer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEditorCustomer_KeyUp);
            // 
            // navigationControl
            // 
            this.navigationControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navigationControl.Location = new System.Drawing.Point(0, 480);
            this.navigationControl.Margin = new System.Windows.Forms.Padding(0);
            this.navigationControl.Name = "navigationControl";
            this.navigationControl.Size = new System.Drawing.Size(890, 60);
            this.navigationControl.TabIndex = 6;
            // 
            // labelOR
            // 
            appearance18.BackColor = System.Drawing.Color.Transparent;
            appearance18.FontData.BoldAsString = "False";
            appearance18.FontData.Name = "Arial";
            appearance18.FontData.SizeInPoints = 10F;
            appearance18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.labelOR.Appearance = appearance18;
            this.labelOR.AutoSize = true;
            this.labelOR.Location = new System.Drawing.Point(497, 197);
            this.labelOR.Name = "labelOR";
            this.labelOR.Size = new System.Drawing.Size(40, 17);
            this.labelOR.TabIndex = 4;
            this.labelOR.Text = "– or –";
            // 
            // buttonChooseCustomer
            // 
            this.buttonChooseCustomer.BackColor = System.Drawing.Color.White;
            this.buttonChooseCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonChooseCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonChooseCustomer.DownImage")));
            this.buttonChooseCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonChooseCustomer.HoverImage")));
            this.buttonChooseCustomer.Location = new System.Drawing.Point(450, 194);
            this.buttonChooseCustomer.Name = "buttonChooseCustomer";
            this.buttonChooseCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonChooseCustomer.NormalImage")));
            this.buttonChooseCustomer.Size = new System.Drawing.Size(28, 26);
            this.buttonChooseCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonChooseCustomer.TabIndex = 16;
            this.buttonChooseCustomer.TabStop = false;
            this.buttonChooseCustomer.Click += new System.EventHandler(this.buttonChooseCustomer_Click);
            // 
            // pictureBoxScanner
            // 
            this.pictureBoxScanner.AutoSize = true;
            this.pictureBoxScanner.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScanner.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxScanner.Image = ((object)(resources.GetObject("pictureBoxScanner.Image")));
            this.pictureBoxScanner.Location = new System.Drawing.Point(178, 191);
            this.pictureBoxScanner.Name = "pictureBoxScanner";
            this.pictureBoxScanner.Size = new System.Drawing.Size(303, 31);
            this.pictureBoxScanner.TabIndex = 1;
            // 
            // labelChooseCustomerExplanation
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.FontData.BoldAsString = "True";
            appearance7.FontData.Name = "Arial";
            appearance7.FontData.SizeInPoints = 9F;
            appearance7.ForeColor = System.Drawing.Color.White;
            this.labelChooseCustomerExplanation.Appearance = appearance7;
            this.labelChooseCustomerExplanation.Location = new System.Drawing.Point(176, 227);
            this.labelChooseCustomerExplanation.Name = "labelChooseCustomerExplanation";
            this.labelChooseCustomerExplanation.Size = new System.Drawing.Size(328, 30);
            this.labelChooseCustomerExplanation.TabIndex = 3;
            this.labelChooseCustomerExplanation.Text = "You can search by customer name, mobile number, primary phone number, phone " +
    "serial number ...";
            // 
            // labelChooseCustomerCaption
            // 
            appearance20.BackColor = System.Drawing.Color.Transparent;
            appearance20.FontData.BoldAsString = "True";
            appearance20.FontData.Name = "Arial";
            appearance20.FontData.SizeInPoints = 12F;
            appearance20.ForeColor = System.Drawing.Color.White;
            this.labelChooseCustomerCaption.Appearance = appearance20;
            this.labelChooseCustomerCaption.AutoSize = true;
            this.labelChooseCustomerCaption.Location = new System.Drawing.Point(175, 169);
            this.labelChooseCustomerCaption.Name = "labelChooseCustomerCaption";
            this.labelChooseCustomerCaption.Size = new System.Drawing.Size(148, 20);
            this.labelChooseCustomerCaption.TabIndex = 2;
            this.labelChooseCustomerCaption.Text = "Choose Customer";
            // 
            // buttonAddCustomer
            // 
            this.buttonAddCustomer.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonAddCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.DownImage")));
            this.buttonAddCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.HoverImage")));
            this.buttonAddCustomer.Location = new System.Drawing.Point(550, 191);
            this.buttonAddCustomer.Name = "buttonAddCustomer";
            this.buttonAddCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAddCustomer.NormalImage")));
            this.buttonAddCustomer.Size = new System.Drawing.Size(128, 39);
            this.buttonAddCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonAddCustomer.TabIndex = 15;
            this.buttonAddCustomer.TabStop = false;
            this.buttonAddCustomer.Click += new System.EventHandler(this.buttonAddCustomer_Click);
            // 
            // wizardProgressControl
            // 
            this.wizardProgressControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.wizardProgressControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wizardProgressControl.Location = new System.Drawing.Point(0, 447);
            this.wizardProgressControl.Margin = new System.Windows.Forms.Padding(0);
            this.wizardProgressControl.Name = "wizardProgressControl";
            this.wizardProgressControl.Size = new System.Drawing.Size(890, 33);
            this.wizardProgressControl.TabIndex = 5;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHelp.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.DownImage")));
            this.buttonHelp.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.HoverImage")));
            this.buttonHelp.Location = new System.Drawing.Point(780, 7);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.NormalImage")));
            this.buttonHelp.Size = new System.Drawing.Size(102, 29);
            this.buttonHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonHelp.TabIndex = 6;
            this.buttonHelp.TabStop = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonLookup
            // 
            this.buttonLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLookup.BackColor = System.Drawing.Color.Transparent;
            this.buttonLookup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLookup.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.DownImage")));
            this.buttonLookup.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.HoverImage")));
            this.buttonLookup.Location = new System.Drawing.Point(671, 7);
            this.buttonLookup.Name = "buttonLookup";
            this.buttonLookup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.NormalImage")));
            this.buttonLookup.Size = new System.Drawing.Size(103, 29);
            this.buttonLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookup.TabIndex = 5;
            this.buttonLookup.TabStop = false;
            this.buttonLookup.Click += new System.EventHandler(this.buttonLookup_Click);
            // 
            // buttonCustomerLookup
            // 
            this.buttonCustomerLookup.BackColor = System.Drawing.Color.White;
            this.buttonCustomerLookup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCustomerLookup.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerLookup.DownImage")));
            this.buttonCustomerLookup.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerLookup.HoverImage")));
            this.buttonCustomerLookup.Location = new System.Drawing.Point(454, 197);
            this.buttonCustomerLookup.Name = "buttonCustomerLookup";
            this.buttonCustomerLookup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerLookup.NormalImage")));
            this.buttonCustomerLookup.Size = new System.Drawing.Size(19, 18);
            this.buttonCustomerLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCustomerLookup.TabIndex = 17;
            this.buttonCustomerLookup.TabStop = false;
            this.buttonCustomerLookup.Click += new System.EventHandler(this.buttonCustomerLookup_Click);
            // 
            // CustomerChooserPaintPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCustomerLookup);
            this.Controls.Add(this.textEditorCustomer);
            this.Controls.Add(this.pictureBoxScanner);
            this.Controls.Add(this.wizardProgressControl);
            this.Controls.Add(this.navigationControl);
            this.Controls.Add(this.labelOR);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonChooseCustomer);
            this.Controls.Add(this.buttonLookup);
            this.Controls.Add(this.labelChooseCustomerExplanation);
            this.Controls.Add(this.buttonAddCustomer);
            this.Controls.Add(this.labelChooseCustomerCaption);
            this.Name = "CustomerChooserPaintPage";
            this.Size = new System.Drawing.Size(890, 540);
            this.Load += new System.EventHandler(this.CustomerChooserPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEditorCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonChooseCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCustomerLookup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
