/*
 * Shows the wizard step where the cashier picks a sale or one of the return and exchange paths,
 * and passes each choice to the host as an event. Construction composes an optional extension from
 * a plug-in assembly, builds the designer controls, then hides the ESN exchange button for one
 * carrier. SetContext must run before the buttons are settled: it calls Initialize once, which
 * copies toolbar state onto the FRU button, reads the no-receipt setting and shifts the shared
 * offset list _butpos. OnSizeChanged places every button and caption at the page centre plus those
 * offsets, and Dispose releases the composition container.
 */
namespace MelreVex.Wireless.Client.Sales
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
    using MelreVex.UI.Scaling;
    using MelreVex.Wireless.Client;
    using Infragistics.Win.Misc;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.ComponentModel.Composition.Primitives;
    using System.Reflection;
    using System.IO;

    ///<summary>
    /// Wizzard step Return Chooser
    ///</summary>
    internal class ReturnChooserPaintPage : PageControlBase, IReturnChooser, IPageControl
    {
        #region Constructor
        internal ReturnChooserPaintPage()
        {
            // Runs before the controls exist and only fills the imported Extension. Without
            // Client.Extensions.dll in the application folder, Extension stays null.
            Compose();
            InitializeComponent();

            // Scaling comes after InitializeComponent, because the controls whose fonts are scaled
            // must already exist.
            ScalingUtil.ScaleControlFont(this);

            // With user painting and double buffering, OnPaintBackground draws the gradient itself
            // without flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // This visibility can be replaced later: if an extension was composed, Initialize sets
            // ESN exchange visibility from Extension.IsActivationEnabled.
            if (WirelessClient.ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("CarrierIdentifier", "CarrierQUAVONIXId") == "CARR.QUAVONIX.ELEVATE")
            {
                buttonESNExchange.Visible = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Every event below is raised with a null sender and null arguments, except
        /// ProcessCommand, whose sender holds the chosen Commands value.
        /// </summary>
        public event EventHandler StartOverButtonPressed;

        public event EventHandler ReturnReceiptButtonPressed;

        public event EventHandler ReturnSimplyButtonPressed;

        public event EventHandler FRUButtonPressed;
        
        public event EventHandler ESNExchangeButtonPressed;

        public event EventHandler GoToSales;

        public event EventHandler ProcessCommand;

        public event EventHandler ClosePosPressed;
        #endregion

        #region IPageControl Members
        /// <summary>
        /// IPageControl.OnShowPage
        /// </summary>
        /// <param name="context"></param>
        public void OnShowPage(Context context)
        {
            wizardProgressControl.SetupProgressControl(context);
        }

        /// <summary>
        /// IPageControl.SetContext
        /// </summary>
        /// <param name="context"></param>
        public void SetContext(Context context)
        {
            // The context is stored first because Initialize reaches _context.Form through
            // HandleButton.
            _context = context;
            this.Initialize();
        }

        /// <summary>
        /// Nothing to release here; the composition container is released in Dispose.
        /// </summary>
        void IPageControl.Cleanup()
        {
        }

        #endregion

        #region UI Events
        /// <summary>
        /// Return Receipt button presssed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReturnReceipt_Click(object sender, EventArgs e)
        {
            // Both return paths check the same permission key; any result other than Allow shows
            // the not-permitted message and raises no event.
            if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F005") != wscommon.Accessible.Allow)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.operation_not_permitted), ResManager.DefaultMessageCaption);
            }
            else
                if (ReturnReceiptButtonPressed != null)
                    ReturnReceiptButtonPressed(null, null);
        }

        /// <summary>
        /// Return Simply button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReturnSimply_Click(object sender, EventArgs e)
        {
            if (WirelessClient.ApplicationClient.ItemPermission("M010A002S001F005") != wscommon.Accessible.Allow)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.operation_not_permitted), ResManager.DefaultMessageCaption);
            }
            else
            if (ReturnSimplyButtonPressed != null)
                ReturnSimplyButtonPressed(null, null);
        }

        /// <summary>
        /// FRU button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFRU_Click(object sender, EventArgs e)
        {
            if (this.FRUButtonPressed != null)
                this.FRUButtonPressed(null, null);
        }
        
        /// <summary>
        /// ESN Exchange button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonESNExchange_Click(object sender, EventArgs e)
        {
            if (this.ESNExchangeButtonPressed != null)
                this.ESNExchangeButtonPressed(null, null);
        }

        /// <summary>
        /// Start Over button pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonStartOver_Click(object sender, EventArgs e)
        {
            if (StartOverButtonPressed != null)
                StartOverButtonPressed(null, null);
        }

        private void buttonSales_Click(object sender, EventArgs e)
        {
            if (GoToSales != null)
                GoToSales(null, null);
        }

        private void buttonLookup_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowLookupDialog();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowHelp();
        }

        private void buttonOperations_Click(object sender, EventArgs e)
        {
            // A null result raises nothing; otherwise the enum value is boxed into the sender
            // argument of ProcessCommand.
            Commands? command = DialogsFacade.ShowMaintenanceDialog(_context);
            if ((command != null) && (ProcessCommand != null))
                ProcessCommand(command.Value, null);
        }

        private void ReturnChooserPage_Load(object sender, EventArgs e)
        {
            // The step offers no Next action, and Back does the same as Start Over.
            navigationControl.ShowNext(false);
            navigationControl.OnBackPressed += new EventHandler(NavigationControl_OnBackPressed);
        }

        private void NavigationControl_OnBackPressed(object sender, EventArgs e)
        {
            if (this.StartOverButtonPressed != null)
                this.StartOverButtonPressed(null, null);
        }

        private void buttonCloseRegister_Click(object sender, EventArgs e)
        {
            if (ClosePosPressed != null)
                ClosePosPressed(null, null);
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Paints background
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // For a height of 540 the helper receives 220 and 100; 220 is 50 above the vertical
            // midpoint.
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            Rectangle bounds = new Rectangle(0, 0, this.Width, this.Height);
            PaintHelper.DrawVerticalMiddleGradient(e.Graphics, bounds, this.Height / 2 - 50, 100);
        }

        /// <summary>
        /// On size change event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Offsets are chosen once, by whether the primary screen's working area is exactly
            // 1024 wide, and then kept; Initialize later shifts this same list in place.
            if (_butpos == null)
            {
                _butpos = (Screen.PrimaryScreen.WorkingArea.Width == 1024)
                    ? new List<int>(new int[] { -497, -295, -95, 105, 305 })
                    : new List<int>(new int[] { -514, -295, -89, 117, 323});
            }

            // i advances only for buttons that get placed, so visible buttons fill consecutive
            // slots: with FRU hidden, Sales, Receipt, Simply and ESN take slots 0 to 3 and slot 4
            // goes unused.
            int i = 0;
            this.ProcessCenter(buttonSales, _butpos[i++], -24);
            this.ProcessCenter(buttonReturnReceipt, _butpos[i++], -24);

            if (this.buttonReturnSimply.Visible)
                this.ProcessCenter(this.buttonReturnSimply, _butpos[i++], -24);

            if (this.buttonFRU.Visible)
                this.ProcessCenter(this.buttonFRU, _butpos[i++], -24);

            // ESN exchange always uses a slot, even when it is hidden.
            this.ProcessCenter(this.buttonESNExchange, _butpos[i++], -24);

            // Captions line up with the first two slots, and each line starts at its caption's
            // right edge; the return line is stretched to end at the ESN button's right edge.
            this.ProcessCenter(this.labelSalesCaption, _butpos[0], -79);
            this.ProcessCenter(this.labelSalesLine, _butpos[0] + this.labelSalesCaption.Width, -70);

            this.ProcessCenter(this.labelReturnCaption, _butpos[1], -79);
            this.ProcessCenter(this.labelReturnLine, _butpos[1] + this.labelReturnCaption.Width, -70);
            this.labelReturnLine.Width = this.buttonESNExchange.Right - this.labelReturnCaption.Right;

            this.Invalidate();
        }

        private void ProcessCenter(Control control, int shiftx, int shifty)
        {
            // Example: width 1115 and offset -514 give x = 557 - 514 = 43.
            Point p = new Point(this.Width / 2 + shiftx, this.Height / 2 + shifty);
            control.Location = p;
        }

        #endregion

        #region Impl
        private void Initialize()
        {
            // The guard keeps the shift from being added to _butpos a second time.
            if (_initialized)
            {
                return;
            }
            
            try
            {
                this.HandleButton(buttonFRU, "FRU");

                // A null setting gives false; text other than true or false throws
                // FormatException, and because of the finally below Initialize is then never
                // retried.
                bool allowReturnSimply = Convert.ToBoolean(
                    MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.AllowReturnNoReceipt"));
                buttonReturnSimply.Visible = allowReturnSimply;

                // delta is the number of visible optional slots, and shift is 105 per hidden
                // button. Example: both hidden gives delta 2 and shift 210, so -497 becomes -287
                // and the row moves right.
                int delta = 4 - (this.buttonFRU.Visible ? 0 : 1) - (this.buttonReturnSimply.Visible ? 0 : 1);
                int shift = (4 - delta) * 105;
                // _butpos must already have been filled by OnSizeChanged.
                for (int x = 0; x < _butpos.Count; x++)
                {
                    _butpos[x] += shift;
                }

                // Extension is null when the plug-in assembly is absent, and the ESN button then
                // keeps the visibility set in the constructor.
                if(this.Extension != null)
                {
                    this.buttonESNExchange.Visible = this.Extension.IsActivationEnabled;
                }
            }
            finally
            {
                _initialized = true;
            }
        }

        private void HandleButton(Control control, string tool)
        {
            CashRegisterForm form = _context.Form;
            // A tool missing from the toolbar hides the button; a tool that is present shows it
            // only when it is both Visible and Enabled.
            if (form.toolBarManager.Tools.IndexOf(tool) != -1)
            {
                control.Visible = form.toolBarManager.Tools[tool].SharedProps.Visible;
                if (control.Visible)
                {
                    control.Visible = form.toolBarManager.Tools[tool].SharedProps.Enabled;
                }
            }
            else
            {
                control.Visible = false;
            }
        }

        /// <summary>
        /// Set by MEF during Compose; it stays null when composition is skipped.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        private void Compose()
        {
            // The existence check means a missing plug-in skips composition instead of failing
            // Assembly.Load.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var batch = new CompositionBatch();
                // Adding this instance as a part is what lets the container fill its [Import]; MEF
                // needs exactly one matching export, so Compose throws if the assembly offers none
                // or several.
                batch.AddPart(this);
                this._container = new CompositionContainer(catalog);
                this._container.Compose(batch);
            }
        }
        #endregion

        #region Fields
        private Context _context;
        /// <summary>
        /// Horizontal offsets from the page centre for the five button slots, filled in
        /// OnSizeChanged and shifted once in Initialize.
        /// </summary>
        private List<int> _butpos;
        private bool _initialized;
        /// <summary>
        /// Held only so that Dispose can release the container and its catalog.
        /// </summary>
        private CompositionContainer _container;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_container != null)
                {
                    // The field is cleared before disposal so a repeated Dispose skips this block;
                    // the catalog is read before the container is disposed and then disposed
                    // separately.
                    CompositionContainer container = _container;
                    _container = null;
                    ComposablePartCatalog catalog = container.Catalog;
                    container.Dispose();
                    if (catalog != null)
                    {
                        catalog.Dispose();
                    }
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// On each resize, OnSizeChanged replaces the designer locations of the centred buttons and
        /// captions.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReturnChooserPaintPage));
            this.navigationControl = new MelreVex.Wireless.Client.Sales.NavigationControl();
            this.wizardProgressControl = new MelreVex.Wireless.Client.Sales.WizardProgressControl();
            this.labelSalesCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelSalesLine = new Infragistics.Win.Misc.UltraLabel();
            this.buttonHelp = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonLookup = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.labelReturnLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelReturnCaption = new Infragistics.Win.Misc.UltraLabel();
            this.buttonSales = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonESNExchange = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonFRU = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonReturnSimply = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonReturnReceipt = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonOperations = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonCloseRegister = new MelreVex.Wireless.Client.Sales.ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonESNExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFRU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturnSimply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturnReceipt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCloseRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // navigationControl
            // 
            this.navigationControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navigationControl.Location = new System.Drawing.Point(0, 480);
            this.navigationControl.Margin = new System.Windows.Forms.Padding(0);
            this.navigationControl.Name = "navigationControl";
            this.navigationControl.Size = new System.Drawing.Size(1115, 60);
            this.navigationControl.TabIndex = 34;
            // 
            // wizardProgressControl
            // 
            this.wizardProgressControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.wizardProgressControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wizardProgressControl.Location = new System.Drawing.Point(0, 447);
            this.wizardProgressControl.Margin = new System.Windows.Forms.Padding(0);
            this.wizardProgressControl.Name = "wizardProgressControl";
            this.wizardProgressControl.Size = new System.Drawing.Size(1115, 33);
            this.wizardProgressControl.TabIndex = 33;
            // 
            // labelSalesCaption
            // 
            this.labelSalesCaption.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.labelSalesCaption.Appearance = appearance1;
            this.labelSalesCaption.AutoSize = true;
            this.labelSalesCaption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSalesCaption.Location = new System.Drawing.Point(43, 171);
            this.labelSalesCaption.Name = "labelSalesCaption";
            this.labelSalesCaption.Size = new System.Drawing.Size(45, 19);
            this.labelSalesCaption.TabIndex = 9;
            this.labelSalesCaption.Text = "Sales";
            // 
            // labelSalesLine
            // 
            this.labelSalesLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance2.BackColor = System.Drawing.Color.White;
            this.labelSalesLine.Appearance = appearance2;
            this.labelSalesLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelSalesLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelSalesLine.Location = new System.Drawing.Point(98, 181);
            this.labelSalesLine.Name = "labelSalesLine";
            this.labelSalesLine.Size = new System.Drawing.Size(153, 1);
            this.labelSalesLine.TabIndex = 10;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHelp.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.DownImage")));
            this.buttonHelp.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.HoverImage")));
            this.buttonHelp.Location = new System.Drawing.Point(1006, 7);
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
            this.buttonLookup.Location = new System.Drawing.Point(897, 7);
            this.buttonLookup.Name = "buttonLookup";
            this.buttonLookup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.NormalImage")));
            this.buttonLookup.Size = new System.Drawing.Size(103, 29);
            this.buttonLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookup.TabIndex = 5;
            this.buttonLookup.TabStop = false;
            this.buttonLookup.Click += new System.EventHandler(this.buttonLookup_Click);
            // 
            // labelReturnLine
            // 
            this.labelReturnLine.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance4.BackColor = System.Drawing.Color.White;
            this.labelReturnLine.Appearance = appearance4;
            this.labelReturnLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelReturnLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelReturnLine.Location = new System.Drawing.Point(414, 181);
            this.labelReturnLine.Name = "labelReturnLine";
            this.labelReturnLine.Size = new System.Drawing.Size(666, 1);
            this.labelReturnLine.TabIndex = 12;
            // 
            // labelReturnCaption
            // 
            this.labelReturnCaption.Anchor = System.Windows.Forms.AnchorStyles.None;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.labelReturnCaption.Appearance = appearance3;
            this.labelReturnCaption.AutoSize = true;
            this.labelReturnCaption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelReturnCaption.Location = new System.Drawing.Point(264, 171);
            this.labelReturnCaption.Name = "labelReturnCaption";
            this.labelReturnCaption.Size = new System.Drawing.Size(146, 19);
            this.labelReturnCaption.TabIndex = 11;
            this.labelReturnCaption.Text = "Returns/Exchanges";
            // 
            // buttonSales
            // 
            this.buttonSales.BackColor = System.Drawing.Color.Transparent;
            this.buttonSales.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonSales.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonSales.DownImage")));
            this.buttonSales.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonSales.HoverImage")));
            this.buttonSales.Location = new System.Drawing.Point(43, 226);
            this.buttonSales.Name = "buttonSales";
            this.buttonSales.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonSales.NormalImage")));
            this.buttonSales.Size = new System.Drawing.Size(200, 48);
            this.buttonSales.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonSales.TabIndex = 16;
            this.buttonSales.TabStop = false;
            this.buttonSales.Click += new System.EventHandler(this.buttonSales_Click);
            // 
            // buttonESNExchange
            // 
            this.buttonESNExchange.BackColor = System.Drawing.Color.Transparent;
            this.buttonESNExchange.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonESNExchange.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonESNExchange.DownImage")));
            this.buttonESNExchange.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonESNExchange.HoverImage")));
            this.buttonESNExchange.Location = new System.Drawing.Point(881, 226);
            this.buttonESNExchange.Name = "buttonESNExchange";
            this.buttonESNExchange.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonESNExchange.NormalImage")));
            this.buttonESNExchange.Size = new System.Drawing.Size(200, 48);
            this.buttonESNExchange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonESNExchange.TabIndex = 18;
            this.buttonESNExchange.TabStop = false;
            this.buttonESNExchange.Click += new System.EventHandler(this.buttonESNExchange_Click);
            // 
            // buttonFRU
            // 
            this.buttonFRU.BackColor = System.Drawing.Color.Transparent;
            this.buttonFRU.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonFRU.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonFRU.DownImage")));
            this.buttonFRU.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonFRU.HoverImage")));
            this.buttonFRU.Location = new System.Drawing.Point(675, 226);
            this.buttonFRU.Name = "buttonFRU";
            this.buttonFRU.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonFRU.NormalImage")));
            this.buttonFRU.Size = new System.Drawing.Size(200, 48);
            this.buttonFRU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonFRU.TabIndex = 17;
            this.buttonFRU.TabStop = false;
            this.buttonFRU.Click += new System.EventHandler(this.buttonFRU_Click);
            // 
            // buttonReturnSimply
            // 
            this.buttonReturnSimply.BackColor = System.Drawing.Color.Transparent;
            this.buttonReturnSimply.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonReturnSimply.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnSimply.DownImage")));
            this.buttonReturnSimply.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnSimply.HoverImage")));
            this.buttonReturnSimply.Location = new System.Drawing.Point(469, 226);
            this.buttonReturnSimply.Name = "buttonReturnSimply";
            this.buttonReturnSimply.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnSimply.NormalImage")));
            this.buttonReturnSimply.Size = new System.Drawing.Size(200, 48);
            this.buttonReturnSimply.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonReturnSimply.TabIndex = 16;
            this.buttonReturnSimply.TabStop = false;
            this.buttonReturnSimply.Click += new System.EventHandler(this.buttonReturnSimply_Click);
            // 
            // buttonReturnReceipt
            // 
            this.buttonReturnReceipt.BackColor = System.Drawing.Color.Transparent;
            this.buttonReturnReceipt.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonReturnReceipt.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnReceipt.DownImage")));
            this.buttonReturnReceipt.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnReceipt.HoverImage")));
            this.buttonReturnReceipt.Location = new System.Drawing.Point(263, 226);
            this.buttonReturnReceipt.Name = "buttonReturnReceipt";
            this.buttonReturnReceipt.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonReturnReceipt.NormalImage")));
            this.buttonReturnReceipt.Size = new System.Drawing.Size(200, 48);
            this.buttonReturnReceipt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonReturnReceipt.TabIndex = 15;
            this.buttonReturnReceipt.TabStop = false;
            this.buttonReturnReceipt.Click += new System.EventHandler(this.buttonReturnReceipt_Click);
            // 
            // buttonOperations
            // 
            this.buttonOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOperations.BackColor = System.Drawing.Color.Transparent;
            this.buttonOperations.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOperations.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.DownImage")));
            this.buttonOperations.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.HoverImage")));
            this.buttonOperations.Location = new System.Drawing.Point(769, 7);
            this.buttonOperations.Name = "buttonOperations";
            this.buttonOperations.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.NormalImage")));
            this.buttonOperations.Size = new System.Drawing.Size(122, 29);
            this.buttonOperations.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonOperations.TabIndex = 35;
            this.buttonOperations.TabStop = false;
            this.buttonOperations.Click += new System.EventHandler(this.buttonOperations_Click);
            // 
            // buttonCloseRegister
            // 
            this.buttonCloseRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseRegister.BackColor = System.Drawing.Color.Transparent;
            this.buttonCloseRegister.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCloseRegister.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.DownImage")));
            this.buttonCloseRegister.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.HoverImage")));
            this.buttonCloseRegister.Location = new System.Drawing.Point(647, 4);
            this.buttonCloseRegister.Name = "buttonCloseRegister";
            this.buttonCloseRegister.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.NormalImage")));
            this.buttonCloseRegister.Size = new System.Drawing.Size(112, 32);
            this.buttonCloseRegister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCloseRegister.TabIndex = 36;
            this.buttonCloseRegister.TabStop = false;
            this.buttonCloseRegister.Click += new System.EventHandler(this.buttonCloseRegister_Click);
            // 
            // ReturnChooserPaintPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonCloseRegister);
            this.Controls.Add(this.buttonOperations);
            this.Controls.Add(this.wizardProgressControl);
            this.Controls.Add(this.navigationControl);
            this.Controls.Add(this.buttonESNExchange);
            this.Controls.Add(this.buttonFRU);
            this.Controls.Add(this.buttonSales);
            this.Controls.Add(this.buttonReturnSimply);
            this.Controls.Add(this.labelSalesCaption);
            this.Controls.Add(this.buttonReturnReceipt);
            this.Controls.Add(this.labelSalesLine);
            this.Controls.Add(this.labelReturnLine);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.labelReturnCaption);
            this.Controls.Add(this.buttonLookup);
            this.Name = "ReturnChooserPaintPage";
            this.Size = new System.Drawing.Size(1115, 540);
            this.Load += new System.EventHandler(this.ReturnChooserPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonESNExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFRU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturnSimply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturnReceipt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCloseRegister)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private ImageButton buttonHelp;
        private ImageButton buttonLookup;
        private UltraLabel labelSalesCaption;
        private UltraLabel labelSalesLine;
        private UltraLabel labelReturnLine;
        private UltraLabel labelReturnCaption;
        private ImageButton buttonReturnReceipt;
        private ImageButton buttonReturnSimply;
        private ImageButton buttonFRU;
        private ImageButton buttonESNExchange;
        private ImageButton buttonSales;
        private WizardProgressControl wizardProgressControl;
        private NavigationControl navigationControl;
        private ImageButton buttonOperations;
        private ImageButton buttonCloseRegister;

        #endregion
    }
}
