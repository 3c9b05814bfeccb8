/*
 * Drives the sale start page: a grid of image buttons that start sales, activations, trade-ins,
 * credit checks or bill-payment services, a scan box for quick sale, and a tool row with printer
 * repair, hardware setup and help. SetContext or the Load event runs Initialize once; it hides
 * buttons by configuration, permission, toolbar state and an optional imported extension, and adds
 * service buttons. OnActivatePage and OnDeactivatePage start and stop a timer that keeps focus in
 * the scan box. Most buttons only raise an event for the host, and the context's Tag carries the
 * scanned serial or chosen product to the quick-sale handlers.
 */
using DaldeNo.Api;
using DaldeNo.Opos.DeviceMngr;
using ValnoLia.Client.Modules.BillPayment;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Service.Contract;
using MelreVex.Business;
using MelreVex.Configuration.UIP.Common;
using MelreVex.UI.Scaling;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Common.Dialogs;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Client.Sales.KPIWidgets;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Printing;
using System.Reflection;
using System.Windows.Forms;
using wireless.configuration.uip.Terminal;

namespace MelreVex.Wireless.Client.Sales
{
    internal class SaleChooserPaintPage : PageControlBase, ISaleChooser, IPageControl
    {

        #region Members

        /// <summary>
        /// Ticks every 700 ms while the page is active and puts focus back in the scan box. Started
        /// in OnActivatePage, stopped in OnDeactivatePage, and unhooked in Cleanup.
        /// </summary>
        private Timer _focustimer;
        /// <summary>
        /// Owns the KPI panel's content. Its ShowKpiWidgets flag decides which of the two layouts
        /// ProcessSized uses, and it is disposed with the page.
        /// </summary>
        private KpiWidgetsHelper helper;

        #region Methods

        private void DeviceAdmin_Click(object sender, EventArgs e)
        {
            // Hands the click to the device manager's own screen. The button starts hidden in the
            // designer, so this runs only where something else makes it visible.
            OposDeviceManager.ShowMeAll(true);
        }

        /// <summary>
        /// Filled by MEF in Compose when the extension assembly is present. When set, Initialize
        /// lets its IsActivationEnabled flag decide the visibility of the activation and
        /// credit-check buttons.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        private void Compose()
        {
            // The file is checked relative to the application folder. Without it, Extension stays
            // null and the activation buttons keep their other visibility rules.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // Loads the extension assembly by its full display name, then composes this page
                // as a part so the [Import] property above receives an export from that catalog.
                AssemblyCatalog catalog = new AssemblyCatalog(Assembly.Load(
                 "Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                CompositionBatch batch = new CompositionBatch();
                batch.AddPart(this);
                // Kept in a field so the container and the parts it created stay alive as long as
                // the page.
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        /// <summary>
        /// Used only to record a tracking event when the fix-printer button is clicked.
        /// </summary>
        private readonly WirelessSvcClient<IServiceFacade> _serviceFacade = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>();
        private Context _context;
        /// <summary>
        /// Height of the middle band. The centred layout and the background gradient both use it;
        /// it starts at 150 and Initialize sets it to 176 once the panel is filled.
        /// </summary>
        private int _midheight = 150;
        /// <summary>
        /// Size of one service button. ParentButtonService_Click uses these values to stack child
        /// buttons in the popup and size its client area.
        /// </summary>
        private const int IMG_BTN_WIDTH = 200;
        private const int IMG_BTN_HEIGHT = 48;
        /// <summary>
        /// The popup of child service buttons that is currently open, or null. ExtService_Click
        /// disposes it when one of its buttons is clicked.
        /// </summary>
        private Form popupForm;
        /// <summary>
        /// The button handlers below raise these events with a null sender and args. The exceptions
        /// are ExtServicePressed (the button's Tag), CreditChecksPressed (the Tag string and the
        /// click args) and ProcessCommand (the maintenance dialog result).
        /// </summary>
        public event System.EventHandler StartOverButtonPressed;
        public event System.EventHandler CustomerSalePressed;
        public event System.EventHandler TradeInPressed;
        public event System.EventHandler ActivationSalePressed;
        public event System.EventHandler PMActivationPressed;
        public event System.EventHandler CreditChecksPressed;
        public event System.EventHandler TIOPressed;
        public event System.EventHandler ExtServicePressed;
        public event System.EventHandler EPinsPressed;
        public event System.EventHandler PMPressed;
        public event System.EventHandler ClosePosPressed;
        public event System.EventHandler ProcessCommand;
        public event System.EventHandler GoToSalesCommand;
        public event System.EventHandler QuickSaleCommand;
        public event System.EventHandler QuickSaleProductManagerCommand;
        public event System.EventHandler CardAuthorizationPressed;

        #endregion
        #endregion

        #region Constructor
        internal SaleChooserPaintPage()
        {
            // The helper is created before InitializeComponent because the Chromium setup below
            // needs kpiPanel to exist.
            helper = new KpiWidgetsHelper();
            // Compose runs before the controls exist. Extension is read only later, in Initialize.
            Compose();
            InitializeComponent();
            // Formats the current date with the custom "MMMM" specifier, so the caption shows the
            // full month name.
            lblKpi.Text = string.Format("KPIs for {0:MMMM}", DateTime.Now);
            ScalingUtil.ScaleControlFont(this);
            // Double buffering together with AllPaintingInWmPaint and UserPaint lets
            // OnPaintBackground draw the gradient in one pass without flicker on resize.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            _focustimer = new Timer();
            _focustimer.Tick += FocusTimerTick;
            helper.InitializeChromium(kpiPanel);

            // When the device-admin button shows, the fix-printer button moves left by that
            // button's width plus 5 pixels. With the designer sizes, 105 wide, X goes from 300 to
            // 190.
            if (DeviceAdmin.Visible)
            {
                buttonFixPrinter.Location = new Point(buttonFixPrinter.Location.X - DeviceAdmin.Size.Width - 5, buttonFixPrinter.Location.Y);
            }
        }

        #endregion

        #region ISaleChooser Members
        #region Methods


        /// <summary>
        /// The host calls this to hand over the page context. Initialize is skipped here if the
        /// handle does not exist yet, and then runs from the Load event instead.
        /// </summary>
        void ISaleChooser.SetContext(Context context)
        {
            this._context = context;
            this.Initialize();
        }

        void ISaleChooser.OnDeactivatePage(Context context)
        {
            try
            {
                // Stops the timer on the thread of the context form. Exceptions from Invoke or
                // from the timer are swallowed, so leaving the page never fails.
                context.Form.Invoke(new System.Windows.Forms.MethodInvoker(
                    () =>
                    {
                        try
                        {
                            if (this._focustimer == null)
                                return;

                            this._focustimer.Stop();
                            this._focustimer.Enabled = false;
                        }
                        catch { }
                    }
                    ));
            }
            catch
            {
                return; // ворнинги строго запрещены
            };
        }

        /// <summary>
        /// Loads the KPI page, then pumps messages for up to about one second (10 × 100 ms) until
        /// the control's handle exists. The focus timer is started through the form's Invoke so
        /// that it is created on the UI thread.
        /// </summary>
        void ISaleChooser.OnActivatePage(Context context)
        {
            helper.LoadKpiPage();
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                if (IsHandleCreated)
                    break;
                System.Threading.Thread.Sleep(100);
            }

            try
            {

                context.Form.Invoke(new Action(() =>
                {
                    try
                    {
                        this._focustimer.Enabled = true;
                        this._focustimer.Interval = 700;
                        this._focustimer.Start();
                    }
                    catch { }
                }));
            }
            catch { }

            // Without a handle, the scan box and progress control are left untouched. The next
            // activation tries again.
            if (!this.IsHandleCreated)
                return;

            // Each activation starts with an empty scan box, so the placeholder label reappears
            // through ValueChanged.
            this.textQuickScan.Text = string.Empty;
            wizardProgressControl.SetupProgressControl(context);

            // The handle already exists at this point, so this loop runs DoEvents once and breaks.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                if (IsHandleCreated)
                    break;
                System.Threading.Thread.Sleep(100);
            }
        }

        void ISaleChooser.GoToPOS() { }

        #endregion
        #endregion


        #region IPageControl Members

        /// <summary>
        /// After this, _context is null. Any later timer tick or button handler that reads it
        /// throws; FocusTimerTick catches that.
        /// </summary>
        void IPageControl.Cleanup()
        {
            this._focustimer.Stop();
            this._focustimer.Tick -= FocusTimerTick;
            this._context = null;
        }
        #endregion

        #region Event Handlers
        private void buttonSale_Click(object sender, System.EventArgs e)
        {
            if (CustomerSalePressed != null)
                CustomerSalePressed(null, null);
        }

        private void buttonTradeIn_Click(object sender, System.EventArgs e)
        {
            if (TradeInPressed != null)
                TradeInPressed(null, null);
        }


        private void buttonCardAuthorization_Click(object sender, System.EventArgs e)
        {
            if (CardAuthorizationPressed != null)
            {
                CardAuthorizationPressed(null, null);
            }
        }

        private void buttonActivationSale_Click(object sender, EventArgs e)
        {
            if (ActivationSalePressed != null)
                ActivationSalePressed(null, null);
        }

        private void buttonRalbeLiaActivation_Click(object sender, EventArgs e)
        {
            if (PMActivationPressed != null)
                PMActivationPressed(null, null);
        }

        private void buttonTIO_Click(object sender, EventArgs e)
        {
            if (TIOPressed != null)
                TIOPressed(null, null);
        }

        /// <summary>
        /// The popup is disposed before the event is raised. A child button clicked inside the
        /// popup therefore closes it, and ShowDialog in ParentButtonService_Click returns.
        /// </summary>
        private void ExtService_Click(object sender, EventArgs e)
        {
            if (popupForm != null)
            {
                popupForm.Dispose();
                popupForm = null;
            }
            ImageButton b = sender as ImageButton;
            // Only ImageButtons pass their Tag as the event sender. The Tag is set by
            // ClientSalesHelper.createServiceButton.
            if (b != null)
            {
                if (ExtServicePressed != null)
                    ExtServicePressed(b.Tag, null);
            }

        }

        private void buttonEPins_Click(object sender, System.EventArgs e)
        {
            if (EPinsPressed != null)
                EPinsPressed(null, null);
        }

        private void buttonRalbeLia_Click(object sender, System.EventArgs e)
        {
            if (PMPressed != null)
                PMPressed(null, null);
        }

        /// <summary>
        /// The designer tags each credit-check button with a site ID string. That string goes to
        /// the host as the sender, and Initialize uses the same Tag to hide buttons.
        /// </summary>
        private void ButtonCreditChecks_Click(object sender, EventArgs e)
        {
            Control b = sender as Control;
            if (b != null)
            {
                if (CreditChecksPressed != null)
                    CreditChecksPressed(b.Tag as string, e);
            }
        }

        /// <summary>
        /// Covers the case where SetContext ran before the handle existed. The _initialized flag
        /// keeps the two calls from building the panel twice.
        /// </summary>
        private void SaleChooserPage_Load(object sender, EventArgs e)
        {
            Initialize();
        }


        /// <summary>
        /// Layout is recomputed on every size change, and the background is invalidated so the
        /// gradient follows the new panel top.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ProcessSized();
            Invalidate();
        }

        /// <summary>
        /// Positions are offsets from the page centre. Sizes are whole percentages of height after
        /// integer division: at the designer size 1150×627, Height/100 is 6. The KPI panel then
        /// gets Y 6×12 = 72 and height 6×35 = 210, and ProcessBottom's base line is 6×58 = 348.
        /// </summary>
        private void ProcessSized()
        {
            if (!helper.ShowKpiWidgets)
            {
                // Without KPIs, the sales block sits around mid-height. After Initialize, with
                // _midheight 176 at 1150×627, the panel's top-left corner is (575−505, 313−88−40)
                // = (70, 185).
                ProcessCenter(panelCenter, -505, -_midheight / 2 - 40);
                ProcessCenter(labelSalesCaption, -505, -_midheight / 2 - 60);
                ProcessCenter(labelSalesLine, -495, -_midheight / 2 - 50);
                ProcessCenter(buttonReturns, 370, -_midheight / 2 - 15);
                ProcessCenter(labelReturnCaption, 370, -_midheight / 2 - 60);
                ProcessCenter(labelReturnsLine, 370 + labelReturnCaption.Width, -_midheight / 2 - 50);
                lblKpi.Visible = false;
                lblKpiLine.Visible = false;
            }
            else
            {
                ProcessBottom(panelCenter, -505, -40);
                ProcessBottom(labelSalesCaption, -505, -60);
                ProcessBottom(labelSalesLine, -495, -50);
                ProcessBottom(buttonReturns, 370, -15);
                ProcessBottom(labelReturnCaption, 370, -60);
                ProcessBottom(labelReturnsLine, 370 + labelReturnCaption.Width, -50);
                // With KPIs, the KPI panel takes the full width across roughly 12%–47% of the
                // height, and the sales block moves down to the 58% line.
                kpiPanel.Location = new Point(0, (Height / 100) * 12);
                kpiPanel.Size = new Size(Width, (Height / 100) * 35);

                lblKpi.Location = new Point(Width / 2 - 505, kpiPanel.Top - 20);
                lblKpiLine.Location = new Point(Width / 2 - 495, kpiPanel.Top - 10);
                // The separator lines stretch to 5 pixels short of the right edge. The sales line
                // ends where the returns caption begins, so the two sections stay apart.
                lblKpiLine.Size = new Size(Width - lblKpiLine.Left - 5, 1);

                labelReturnsLine.Size = new Size((Width - labelReturnsLine.Left - 5), 1);
                labelSalesLine.Size = new Size(labelReturnCaption.Left - labelSalesLine.Left, 1);
            }
            // The scan row keeps its Y from the designer's bottom anchor and is only centred
            // horizontally. At width 1150 the text box lands at X 575−148 = 427.
            ProcessCenter(labelQuickSale, -150);
            ProcessCenter(pictureBoxScanner, -150);
            ProcessCenter(textQuickScan, -148);
            ProcessCenter(labelTooltip, -140);

            ProcessCenter(buttonSearch, 124);
        }

        /// <summary>
        /// Changes only X. Y stays where anchoring or the designer put it.
        /// </summary>
        private void ProcessCenter(Control control, int shift)
        {
            Point p = new Point(Width / 2 + shift, control.Location.Y);
            control.Location = p;
        }
        private void ProcessCenter(Control control, int shiftx, int shifty)
        {
            Point p = new Point(Width / 2 + shiftx, Height / 2 + shifty);
            control.Location = p;
        }
        /// <summary>
        /// The same as the centred overload, but vertical placement is relative to the 58% line
        /// computed with integer percent of the height.
        /// </summary>
        private void ProcessBottom(Control control, int shiftx, int shifty)
        {
            Point p = new Point(Width / 2 + shiftx, (Height / 100) * 58 + shifty);
            control.Location = p;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            Rectangle r = new Rectangle(0, 0, Width, Height);

            // The gradient band starts at the centre panel's top and is _midheight tall, so it has
            // to be redrawn whenever either one changes.
            PaintHelper.DrawVerticalMiddleGradient(e.Graphics, r, panelCenter.Top, _midheight);
        }

        private void FocusTimerTick(Object sender, EventArgs e)
        {
            try
            {
                // Focus is taken only when the scan box doesn't already have it and this page's
                // form is the active MDI child, so other windows and dialogs keep their focus.
                if (this.textQuickScan.Focused ||
                    Form.ActiveForm == null || Form.ActiveForm.ActiveMdiChild != this._context.Form)
                    return;

                if (InvokeRequired)
                {
                    // Timer ticks arrive on the UI thread. This branch only matters if the method
                    // is called from another thread.
                    Action act = EditorScanHereFocus;
                    Invoke(act);
                    return;
                }

                EditorScanHereFocus();
            }
            catch
            {
                return; // ворнинги строго запрещены
            };
        }

        private void EditorScanHereFocus()
        {
            try
            {
                // Pending messages are pumped first, so a click that is queued is handled before
                // focus moves.
                Application.DoEvents();
                this.textQuickScan.Focus();
            }
            catch
            {
                return; // ворнинги строго запрещены
            };
        }

        /// <summary>
        /// Events raised off the UI thread are re-posted onto it. The placeholder label shows only
        /// while the box is empty.
        /// </summary>
        private void textQuickScan_ValueChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, EventArgs>(textQuickScan_ValueChanged), new object[] { sender, e });
                return;
            }
            this.labelTooltip.Visible = string.IsNullOrEmpty(this.textQuickScan.Text);
        }

        /// <summary>
        /// The placeholder lies over the text box, so a click on it is forwarded as focus on the
        /// box.
        /// </summary>
        private void labelTooltip_MouseClick(object sender, MouseEventArgs e)
        {
            this.textQuickScan.Focus();
        }

        private void Initialize()
        {
            // Runs only once with a handle. If either early return happens here, the flag stays
            // unset and the next SetContext or Load call tries again.
            if (_initialized)
                return;

            if (!IsHandleCreated)
                return;

            try
            {
                // Reaches the credit-check manager by reflection through its static list method.
                // If the type or method cannot be found, the exception leaves Initialize, but the
                // finally block still marks the page initialized.
                DataSet ds = Type.GetType("ValnoLia.Client.CreditChecks.CreditChecksManager, ValnoLia.Client.CreditChecks").
                                GetMethod("GetCreditCheckListStatic").Invoke(null, null) as DataSet;
                this.panelCenter.BeginUpdate();
                foreach (DataRow row in ds.Tables["CheckSites"].Rows)
                {
                    // A site is hidden when its numbered setting is off or the user lacks the
                    // credit-check permission. A numeric ID is padded to two digits by "{0:00}":
                    // ID 5 reads CreditChecks.CreditCheckSite_05. The button whose Tag equals the
                    // unpadded ID string is hidden.
                    if (!ValnoLia.Documents.UI.WorkspaceCore.GetConfigurationParameterBool(string.Format("CreditChecks.CreditCheckSite_{0:00}", row["ID"])) ||
                        WirelessClient.ApplicationClient.ItemPermission("M010A002S008") != wscommon.Accessible.Y)
                    {
                        string id = Convert.ToString(row["ID"]);
                        foreach (Control c in this.panelCenter.ClientArea.Controls)
                            if (c is ImageButton && (c.Tag as string) == id)
                                c.Visible = false;
                    }
                }

                var services = FrmWizard.GetBillPaymentServices();

                // New service buttons are inserted at the child index of the trade-in button and
                // push it back. If trade-in sits at index 15, startIndex is 14: the first service
                // goes to 15, the second to 16, and trade-in ends at 17.
                int startIndex = this.panelCenter.ClientArea.Controls.GetChildIndex(buttonTradeIn) - 1;
                var resources = new ComponentResourceManager(typeof(SaleChooserPaintPage));
                foreach (var s in services)
                {
                    // A service gets a button only if it is installed, active and shown in POS,
                    // and the user either needs no signature or has permission for it. A button
                    // that fails to build is skipped.
                    if (s.IsInstalled && s.IsActive && s.ShowInPOS == 1
                         && (string.IsNullOrEmpty(s.Signature) || WirelessClient.ApplicationClient.ItemPermission(s.Signature) == wscommon.Accessible.Y))
                    {
                        try
                        {
                            var button = ClientSalesHelper.createServiceButton(resources, s);
                            // A parent button opens a popup of child services. Every other button
                            // raises ExtServicePressed directly.
                            if (s.GetProperty("IsParentButton") == "Y")
                            {
                                button.Click += ParentButtonService_Click;
                            }
                            else
                            {
                                button.Click += ExtService_Click;
                            }

                            this.panelCenter.ClientArea.Controls.Add(button);
                            this.panelCenter.ClientArea.Controls.SetChildIndex(button, ++startIndex);
                        }
                        catch
                        {
                            continue; // ворнинги строго запрещены
                        };
                    }
                }

                if (!IsHandleCreated)
                    return;

                // Each button mirrors the tool with the same key on the context form's toolbar.
                // See HandleButton.
                HandleButton(this.buttonActivationSale, "AddActivation");
                HandleButton(this.buttonEPins, "EPins");
                HandleButton(this.buttonRalbeLia, "AddSELTAVO");
                HandleButton(this.buttonRalbeLiaActivation, "AddSELTAVOActivation");
                HandleButton(this.buttonTIO, "AddTIO");
                HandleButton(this.buttonTradeIn, "TradeIn");

                // A MANUAL_ACTIVATION row, if present, overrides the toolbar result for the
                // activation-sale button. The Installed and Active flags are compared
                // case-insensitively with "Y".
                var activationSale = WirelessClient.ApplicationClient.dataset.ww_ExternalServices.
                                                                    FirstOrDefault(dr => dr.Code.Equals("MANUAL_ACTIVATION"));
                if (activationSale != null)
                    this.buttonActivationSale.Visible = activationSale.Installed.ToUpper() == "Y"
                                        && activationSale.Active.ToUpper() == "Y"
                                        && activationSale.ShowInPOS == 1;

                // This runs after the rules above, so when an extension is imported its
                // IsActivationEnabled flag sets all the listed activation and credit-check buttons
                // at once, including any hidden earlier.
                if (Extension != null)
                {
                    this.buttonSprint.Visible = ((buttonTMobile).Visible = buttonActivationSale.Visible = this.buttonRalbeLia.Visible =
                        this.buttonRalbeLiaActivation.Visible = this.buttonTIO.Visible = this.buttonAlltel.Visible =
                        this.buttonCelluphone.Visible = this.buttonCricket.Visible = this.buttonMetroPCS.Visible = this.buttonNextel.Visible =
                        this.buttonUSCellular.Visible = Extension.IsActivationEnabled);
                }

                // Reads the first row of the database info table. When the flag is true, customer
                // sale and trade-in are hidden whatever the toolbar says.
                if ((bool)(WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"]))
                {
                    this.buttonCustomerSale.Visible = false;
                    this.buttonTradeIn.Visible = false;
                }

                // Card authorization needs split payment set to "YES", card processing not
                // suspended, and the permission. If any of the three fails, the button is hidden.
                if (Config.GetConfigurationParameter("CashRegister.SplitPayment").ToString().ToUpper() != "YES" ||
                        (bool)Config.GetConfigurationParameter("Sales.SuspendCCProcessing") ||
                        WirelessClient.ApplicationClient.ItemPermission("M010A002S002F003") != wscommon.Accessible.Y)
                {
                    this.buttonCardAuthorization.Visible = false;
                }

                // The new height feeds both ProcessSized and the background gradient. It is not
                // re-applied until the next resize.
                _midheight = 176;
                this.panelCenter.Height = _midheight;
            }
            finally
            {
                // Runs on every path past the handle check, including exceptions and the late
                // return, so a failed pass is not retried. EndUpdate always pairs with the
                // BeginUpdate above when the data set loads.
                _initialized = true;
                panelCenter.EndUpdate();
                panelCenter.AutoScroll = true;
            }
        }

        /// <summary>
        /// The parent button's Tag holds the parent service code. Child services are matched by
        /// their ParentButton property and the same install, active and permission rules, but
        /// ShowInPOS is not checked.
        /// </summary>
        void ParentButtonService_Click(object sender, EventArgs e)
        {
            string parentServiceCode = (string)(sender as Control).Tag;

            var services = FrmWizard.GetBillPaymentServices();
            var parentService = services.FirstOrDefault(c => c.Code == parentServiceCode);
            if (parentService == null)
                return;

            var resources = new ComponentResourceManager(typeof(SaleChooserPaintPage));

            var childServices = services.Where(c => c.GetProperty("ParentButton") == parentServiceCode
                && c.IsInstalled && c.IsActive
                && (string.IsNullOrEmpty(c.Signature) || WirelessClient.ApplicationClient.ItemPermission(c.Signature) == wscommon.Accessible.Y)).ToList();

            // With no eligible children, the click does nothing and no popup is created.
            if (!childServices.Any())
                return;

            popupForm = new ServiceSelectorPopup()
            {
                Text = parentService.Caption,
                Width = IMG_BTN_WIDTH
            };
            // Children are stacked top-down in steps of 48 pixels. Three children give Y positions
            // 0, 48 and 96 and a client size of 200×144.
            int y = 0;
            foreach (var childService in childServices)
            {
                var button = ClientSalesHelper.createServiceButton(resources, childService);
                button.Click += ExtService_Click;
                popupForm.Controls.Add(button);
                button.Top = y;
                y += IMG_BTN_HEIGHT;
            }
            popupForm.ClientSize = new Size(IMG_BTN_WIDTH, y);
            // ShowDialog blocks until the popup closes. A child click has usually disposed it
            // already through ExtService_Click, so this null check avoids disposing it twice.
            popupForm.ShowDialog();
            if (popupForm != null)
            {
                popupForm.Dispose();
                popupForm = null;
            }
        }

        /// <summary>
        /// The result is visible only when the toolbar tool exists, is visible and is enabled. A
        /// missing tool hides the button.
        /// </summary>
        private void HandleButton(Control control, string tool)
        {
            var quickSaleForm = _context.Form;
            if (quickSaleForm.toolBarManager.Tools.IndexOf(tool) != -1)
            {
                control.Visible = quickSaleForm.toolBarManager.Tools[tool].SharedProps.Visible;
                if (quickSaleForm.toolBarManager.Tools[tool].SharedProps.Visible)
                {
                    control.Visible = quickSaleForm.toolBarManager.Tools[tool].SharedProps.Enabled;
                }
            }
            else
            {
                control.Visible = false;
            }
        }
        #endregion

        private void buttonOperations_Click(object sender, EventArgs e)
        {
            // The maintenance dialog returns a nullable command. Only a chosen command is passed
            // on, as the ProcessCommand sender.
            var result = DialogsFacade.ShowMaintenanceDialog(this._context);
            if (result.HasValue)
                if (ProcessCommand != null)
                    ProcessCommand(result.Value, null);
        }

        private void buttonLookup_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowLookupDialog();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowHelp();
        }

        private void buttonCloseRegister_Click(object sender, EventArgs e)
        {
            if (ClosePosPressed != null)
                ClosePosPressed(null, null);
        }

        private void buttonReturns_Click(object sender, EventArgs e)
        {
            if (GoToSalesCommand != null)
                GoToSalesCommand(null, null);
        }

        private void textQuickScan_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. Unlike the search button, this path leaves the text in the box
            // after starting the sale.
            if (e.KeyValue == 13 && !string.IsNullOrEmpty(textQuickScan.Text))
            {
                RunQuickSale(this.textQuickScan.Text);
            }
        }

        private void RunQuickSale(string serial)
        {
            // The serial travels to the QuickSaleCommand handler through the shared context's Tag,
            // so Tag has to be set before the event is raised.
            _context.Tag = serial;
            if (QuickSaleCommand != null)
                QuickSaleCommand(null, null);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // With text present, the search button runs a quick sale and clears the box. With an
            // empty box it opens the product manager instead and passes the chosen product through
            // _context.Tag.
            if (!String.IsNullOrEmpty(this.textQuickScan.Text))
            {
                this.RunQuickSale(this.textQuickScan.Text);
                this.textQuickScan.Text = String.Empty;
            }
            else
            {
                ProductDescription prd = GetFromProductManager(this.textQuickScan.Text);
                if (prd == null)
                    return;

                _context.Tag = prd;
                if (QuickSaleProductManagerCommand != null)
                {
                    QuickSaleProductManagerCommand(null, null);
                }
            }
        }

        private void buttonTimeClock_Click(object sender, EventArgs e)
        {
            // The time clock is opened by action name through the action manager, not by a direct
            // call.
            ActionManager.Instance.FireAction("ShowEmployeeTimeClock");
        }

        private void buttonHardwareSetup_Click(object sender, EventArgs e)
        {
            // The configuration screen is modal, owned by the main form, and disposed when it
            // closes.
            using (ConfigurationScreenForm frm = new ConfigurationScreenForm(1))
            {
                frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            }
        }

        private void RestartSpooler()
        {
            try
            {
                // Runs "net stop" then "net start" for the Spooler service in one cmd call. The
                // runas verb asks for elevation. WaitForExit blocks the caller until the restart
                // ends. Any failure, such as a refused elevation prompt, is swallowed.
                using (var process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo
                    {
                        FileName = "cmd",
                        Arguments = @"/C net stop Spooler && net start Spooler",
                        Verb = "runas"
                    };

                    process.Start();
                    process.WaitForExit();
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Tries to cancel every job on the named local queue and returns whether jobs are still
        /// left. The caller loops on this result. A failure to open the queue is logged and returns
        /// false, which ends the loop.
        /// </summary>
        bool CancelLocalPrintJobs(string printerName)
        {
            try
            {
                using (var localPrintServer = new LocalPrintServer(PrintSystemDesiredAccess.AdministrateServer))
                using (var printServer = new PrintServer(PrintSystemDesiredAccess.AdministrateServer))
                using (var printQueue = new PrintQueue(printServer, printerName, PrintSystemDesiredAccess.UsePrinter))
                {
                    {
                        IEnumerable<PrintSystemJobInfo> jobsCollection2 = printQueue.GetPrintJobInfoCollection();

                        foreach (PrintSystemJobInfo job in jobsCollection2)
                        {
                            try
                            {
                                // A job that won't cancel is written to the console and the rest
                                // are still tried. The caller's loop makes another pass over it.
                                job.Cancel();
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        }

                        return printQueue.GetPrintJobInfoCollection().Any();
                    }
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            return false;
        }

        /// <summary>
        /// Splits a UNC printer name at its last backslash: "\\srv\queue" gives server "\\srv" and
        /// queue "queue". A name without a backslash makes Substring throw, and that is logged as
        /// false.
        /// </summary>
        bool CancelNetworkPrintJobs(string printerName)
        {
            try
            {
                int index = printerName.LastIndexOf("\\");
                String serverName = printerName.Substring(0, index);
                String printerQueueName = printerName.Substring(index + 1, printerName.Length - index - 1);
                using (var printServer = new PrintServer(serverName))
                using (var printQueue = new PrintQueue(printServer, printerQueueName, PrintSystemDesiredAccess.UsePrinter))
                {
                    {

                        IEnumerable<PrintSystemJobInfo> jobsCollection2 = printQueue.GetPrintJobInfoCollection();

                        foreach (PrintSystemJobInfo job in jobsCollection2)
                        {
                            try
                            {
                                job.Cancel();
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex);
                            }
                        }
                        // A new job list is read after the cancels, so the result reflects the
                        // queue now, not the list that was walked.
                        return printQueue.GetPrintJobInfoCollection().Any();
                    }
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
            return false;
        }




        /// <summary>
        /// Leaves waitDialog null after closing, so ShowWaitDialog can tell whether one is open.
        /// </summary>
        void CloseWaitDialog()
        {
            if (waitDialog != null)
            {
                waitDialog.Close();
                waitDialog = null;
            }
        }

        void ShowWaitDialog(string message, ModalForm modalForm)
        {
            // Any earlier wait dialog is closed first, so at most one is tracked. The new one is
            // shown through the given modal form.
            CloseWaitDialog();

            if (waitDialog == null)
            {
                waitDialog = new WaitDialog(message, false);
                modalForm.DoModal(waitDialog);
            }
        }

        // обработчик кнопки
        /// <summary>
        /// Clean printing queue localy, or while there is any data in queue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonFixPrinter_Click(object sender, EventArgs e)
        {
            // Records the click through the service facade before the printer is checked.
            _serviceFacade.ServiceOperation((x) => x.TrackEvent("FixPrinterClick"));
            // The printer is the first registered POS printer. Its port info starting with "\\"
            // marks a network queue.
            string printerName = GetPrinterName();
            if (printerName.StartsWith(@"\\"))
            {
                // The network path cancels jobs on a BackgroundWorker and shows a wait dialog
                // meanwhile. The parent form is cast to ModalForm for that call.
                ShowWaitDialog("Printer queue is cleaning...", (ModalForm)(object)this.ParentForm);

                var bw = new System.ComponentModel.BackgroundWorker();


                bw.DoWork += (o, args) =>
                {
                    ClearNetworkPrinterQueueAndCloseWaitDilaog(printerName);

                };


                // The completion handler closes the wait dialog, restarts the spooler and offers a
                // reprint once the worker's loop ends.
                bw.RunWorkerCompleted += bw_RunWorkerCompleted;

                bw.RunWorkerAsync();
            }
            else
            {
                // The local path loops on the UI thread until the queue is empty or an error
                // returns false, then restarts the spooler and offers a reprint.
                bool isNotClean = CancelLocalPrintJobs(printerName);

                while (isNotClean)
                {
                    isNotClean = CancelLocalPrintJobs(printerName);
                }
                RestartSpooler();
                OpenSalesLogViewerDialog();
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
        /// dialog and message box calls are made there.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CloseWaitDialog();
            RestartSpooler();
            OpenSalesLogViewerDialog();
        }

        private static void OpenSalesLogViewerDialog()
        {
            // Asks whether to reprint the last receipt. On Yes, the sales log viewer is loaded by
            // type name, created through the task manager, and opened by reflection with the
            // current date.
            if (System.Windows.Forms.MessageBox.Show("Would you like to re-print Last Transaction receipt?",
                ResManager.GetString(ResourceMessage.ConfirmationCaption), MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes)

            {
                Type frmType = Type.GetType("WirelessClient.Manage.Sales.SalesLogViewer, ClientLibrary");
                Form frm = MelreVex.Wireless.Client.TaskManager.Instance.CreateForm(frmType);

                frmType.GetMethod("ShowWithCurrentDate").Invoke(frm, null);
            }

        }

        /// <summary>
        /// Calls CancelNetworkPrintJobs again until the queue is empty or a call fails. It runs on
        /// the worker thread.
        /// </summary>
        void ClearNetworkPrinterQueueAndCloseWaitDilaog(string printerName)
        {
            bool isNotClean = CancelNetworkPrintJobs(printerName);

            while (isNotClean)
            {
                isNotClean = CancelNetworkPrintJobs(printerName);
            }
        }

        static string GetPrinterName()
        {
            return RegisteredPOSEquipments.Create().Printers[0].PortInfo;
        }

        /// <summary>
        /// Displays the product lookup screen with prompting of the Lookup value. Returns the entered text if the user
        /// selects an item
        /// </summary>
        private ProductDescription GetFromProductManager(string lookUpValue)
        {
            // Opens the product manager through the task manager to search low-level products. The
            // cost method comes from configuration.
            ISearchPage searcher = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager",
                "ClientLibrary",
                new object[] { WirelessClient.ApplicationClient.Instance,
                false, (int)ProductTypeEnum.LowLevelProducts,-1,Config.GetConfigurationParameter("Sales.CostEvaluationMethod"),-1 });
            searcher.AllowSelectNotActive = false; // запрет на выбор не активных товаров
            searcher.Initialize(null);

            // An empty lookup value opens the search without filters. The search button always
            // passes an empty value.
            if (lookUpValue != string.Empty)
            {
                var filterTable = new Hashtable();
                filterTable["LookUp"] = lookUpValue;
                filterTable["InvokeParent"] = "CashRegister";
                searcher.SetFilters(filterTable);
            }

            if (((Form)searcher).ShowDialog(this) != DialogResult.OK)
                return null;

            Ps_ProductsItem productItem = searcher.SelectedItem as Ps_ProductsItem;
            if (productItem == null)
                return null;

            // ePin products skip the serial and stock checks and are fetched directly by their ID.
            if (productItem.SystemCategory == (int)ProductSystemCategoryEnum.EPIN)
                return GetEPinDescription(productItem.ID);

            ProductDescription prd = new ProductDescription(productItem.ID, productItem.UPC,
                productItem.ShortDescription, productItem.MinSalePrice,
                productItem.Active, productItem.SystemCategory, String.Empty,
                productItem.StoreId, (double)productItem.TaxRate, productItem.Quantity, (InventoryType)productItem.InventoryType,
                productItem.MinSalePrice, productItem.RetailSalePrice,
                productItem.TaxCode, productItem.ProductCost, productItem.IsTaxable);

            //проверка Серийного номера перед добавлением в спец. случаи
            ProductDescription[] desArr = CheckSerial(productItem);
            // A null result means the product is not serialized, so it falls through to the stock
            // lookup. An empty array means the serial step was cancelled or found nothing and
            // returns null. Otherwise the first description is returned.
            if (desArr != null)
            {
                if (desArr.Length == 0)
                    return null;

                foreach (MelreVex.Wireless.Business.Sales.ProductDescription pr in desArr)
                    return pr;
            }

            // Non-serialized products are looked up again by ID as a store search. The first match
            // wins, and no match or a connection failure returns null.
            int productID = prd.ProductID;
            CashRegisterProductLookUp itms = SearchProduct(productID.ToString());
            if (itms == null || itms.Products.Count == 0)
                return null;

            prd = (ProductDescription)itms.Products[0];
            return prd;
        }

        /// <summary>
        /// Returns ePin product description by ePin ID
        /// </summary>
        /// <param name="ePinID">The ePin identifier</param>
        private ProductDescription GetEPinDescription(int ePinID)
        {
            var prms = new Hashtable();
            prms["ePinID"] = ePinID;
            prms["storeID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;

            // Returns the first element of the DAC result for the user's default store.
            return ((ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveEPinDescription", prms))[0];
        }

        /// <summary>
        /// Always takes the scanner-dialog path (allRequired false) with no required quantity and
        /// no mandatory flag. The cancel flag is dropped.
        /// </summary>
        private ProductDescription[] CheckSerial(Ps_ProductsItem productItem)
        {
            bool cancelled = false;
            return CheckSerial(productItem, false, 0, false, ref cancelled);
        }

        /// <summary>
        /// Imitate lookup serch in productmanager
        /// </summary>
        /// <param name="LookupString">Serch string</param>
        /// <returns></returns>
        private CashRegisterProductLookUp SearchProduct(string LookupString)
        {
            // получение таблицы продуктов
            Hashtable ht = new Hashtable();
            ht["LookupString"] = LookupString;
            ht["StoreID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
            ht["IsOnlyInStokItem"] = true;
            ht["CostEvaluationMethod"] = Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

            CashRegisterProductLookUp crp = null;
            try
            {
                crp = ((CashRegisterProductLookUp)
                        TransportFacade.CallDac("CashRegister.ProductLookUpSearcher", ht));
            }
            catch (ConnectionFailException ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            return crp;
        }

        /// <summary>
        /// Проверка SerialEnteringType. Если System.Int().Value == 2 то производиться
        /// проверка Serial Number, которая зависит от характеристики переданного Item.
        /// </summary>
        /// <param name="productItem">Дескриптор используемого продукта</param>
        /// <returns>Массив сгенерированних ProductDescription</returns>
        private ProductDescription[] CheckSerial(Ps_ProductsItem productItem, bool allRequired,
            int requiredQuantity, bool mandatory, ref bool canceled)
        {
            // Only inventory type 2 goes through serial entry. Every other type returns null,
            // which callers read as no serial check.
            if (productItem.InventoryType != 2)
            {
                return null;
            }
            canceled = false;

            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(System.Int32));
            dt.Columns.Add("ShortDescription", typeof(System.String));
            dt.Columns.Add("UPC", typeof(System.String));
            dt.Columns.Add("InventoryType", typeof(int));
            DataRow dr = dt.NewRow();
            dr["ID"] = productItem.ID;
            dr["ShortDescription"] = productItem.ShortDescription;
            dr["UPC"] = productItem.UPC;
            dr["InventoryType"] = productItem.InventoryType;
            dt.Rows.Add(dr);

            ArrayList toFilter = new ArrayList();
            // Built from an empty list, so the scanner starts with no serials to exclude.
            String[] existSerials = (System.String[])toFilter.ToArray(typeof(System.String));

            DialogResult res = DialogResult.Cancel;
            // if required serial number mandatory
            SerialScanner objForm = null;

            if (!allRequired)
            {
                // Maps the configured action text to a return option. Any text other than the
                // three cases keeps the default, which neither warns nor allows.
                string action = (string)Config.GetConfigurationParameter("Sales.Action");
                SerialReturnOption ro = SerialReturnOption.NotAllowProcessAndNotNotifiyUser;
                switch (action)
                {
                    case "Warn and allow process":
                        ro = SerialReturnOption.AllowProcessAndNotifyUser;
                        break;
                    case "Warn and deny process":
                        ro = SerialReturnOption.DenyProcessAndNotifyUser;
                        break;
                    case "Not warn and not process":
                        ro = SerialReturnOption.NotAllowProcessAndNotNotifiyUser;
                        break;
                }
                objForm = new SerialScanner();
                // The scanner's entry method is found by reflection with this exact parameter
                // list. The invoke arguments below must keep the same order and types.
                MethodInfo met = objForm.GetType().GetMethod("OpenScannerSale", new Type[]
                                 { 
                                     typeof (int), 
                                     typeof (int), 
                                     typeof (int), 
                                     typeof (bool), 
                                     typeof (Form), 
                                     typeof (String), 
                                     typeof (List<String>), 
                                     typeof (SerialReturnOption)
                                 });

                LocationItem loc = (LocationItem)DictionarySource.LookupDictionaryObject("Locations",
                     WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false);
                bool consigm = false;
                res = (DialogResult)met.Invoke(objForm, new object[] { 
                    (int)InventoryDocumentType.SaleInvoice, productItem.ID, loc.LastVersionID, consigm, 
                    this.FindForm(), productItem.ShortDescription, new List<string>(existSerials), ro });

            }
            else
            {
                // This branch opens the search task but never sets res, so it always ends in the
                // empty-array return, and it marks canceled when mandatory is set.
                TaskManager.Instance.CallSearchTask("WirelessClient.Manage.Inventory.SerialInventoryScanner",
                    "ClientLibrary", new object[] { WirelessClient.ApplicationClient.Instance,
                    WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, productItem, existSerials, true, 
                    false, requiredQuantity, mandatory });
            }

            if (res == DialogResult.OK)
            {
                // The serials entered in the scanner dialog are sent to the server with the
                // product so descriptions are built per serial.
                String[] existSerilas = objForm.SerialsArray;

                Hashtable ht = new Hashtable();
                // ePin products use single-value keys and the ePin method. Other products send
                // one-element ID and store arrays to the product description method.
                if (productItem.SystemCategory == (int)ProductSystemCategoryEnum.EPIN)
                {
                    ht["ePinID"] = productItem.ID;
                    ht["storeID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
                }
                else
                {
                    ht["ProductID"] = new int[] { productItem.ID };
                    ht["StoreID"] = new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore };
                }

                ht["Serial"] = existSerilas;
                ht["IsOnlyInStokItem"] = true;
                ht["CostEvaluationMethod"] = Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

                // Starts as an empty array, so a connection failure returns empty, which the
                // caller reads as nothing chosen. Other exceptions propagate.
                ProductDescription[] desArr = new ProductDescription[0];
                try
                {
                    String method = "CashRegister.ReceiveProductDescription";
                    if (productItem.SystemCategory == (int)ProductSystemCategoryEnum.EPIN)
                        method = "CashRegister.ReceiveEPinDescription";

                    desArr = ((ProductDescription[])TransportFacade.CallDac(method, ht));
                }
                catch (ConnectionFailException ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                return desArr;
            }
            else
            {
                if (mandatory)
                    canceled = true;
            }
            return new ProductDescription[] { };
        }


        protected override void Dispose(bool disposing)
        {
            // The KPI helper is disposed whatever the disposing flag says. The designer components
            // are disposed only on an explicit dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            helper.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaleChooserPaintPage));
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Scan here", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.kpiPanel = new System.Windows.Forms.Panel();
            this.lblKpi = new Infragistics.Win.Misc.UltraLabel();
            this.lblKpiLine = new Infragistics.Win.Misc.UltraLabel();
            this.panelCenter = new Infragistics.Win.Misc.UltraPanel();
            this.buttonCustomerSale = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonActivationSale = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonRalbeLiaActivation = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonAlltel = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonCelluphone = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonCricket = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonMetroPCS = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonNextel = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonSprint = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonTMobile = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonUSCellular = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonRalbeLia = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonTIO = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonEPins = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonDataScape = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonTradeIn = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonCardAuthorization = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonReturns = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonCloseRegister = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonOperations = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonHelp = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonLookup = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.labelSalesCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelSalesLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelReturnsLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelReturnCaption = new Infragistics.Win.Misc.UltraLabel();
            this.buttonSearch = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.textQuickScan = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelQuickSale = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxScanner = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.flowLayoutManager = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.wizardProgressControl = new MelreVex.Wireless.Client.Sales.WizardProgressControl();
            this.buttonTimeClock = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.labelTooltip = new Infragistics.Win.Misc.UltraLabel();
            this.DeviceAdmin = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonHardwareSetup = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonFixPrinter = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.panelCenter.ClientArea.SuspendLayout();
            this.panelCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCustomerSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonActivationSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLiaActivation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAlltel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCelluphone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCricket)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMetroPCS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNextel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSprint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonUSCellular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTIO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEPins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDataScape)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTradeIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCardAuthorization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCloseRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQuickScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTimeClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHardwareSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFixPrinter)).BeginInit();
            this.SuspendLayout();
            // 
            // kpiPanel
            // 
            this.kpiPanel.BackColor = System.Drawing.Color.White;
            this.kpiPanel.Location = new System.Drawing.Point(72, 64);
            this.kpiPanel.Name = "kpiPanel";
            this.kpiPanel.Size = new System.Drawing.Size(860, 210);
            this.kpiPanel.TabIndex = 37;
            this.kpiPanel.Text = "kpiPanel";
            // 
            // lblKpi
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.lblKpi.Appearance = appearance2;
            this.lblKpi.AutoSize = true;
            this.lblKpi.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblKpi.Location = new System.Drawing.Point(50, 56);
            this.lblKpi.Name = "lblKpi";
            this.lblKpi.Size = new System.Drawing.Size(39, 19);
            this.lblKpi.TabIndex = 37;
            this.lblKpi.Text = "KPIs";
            // 
            // lblKpiLine
            // 
            this.lblKpiLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.BackColor = System.Drawing.Color.White;
            this.lblKpiLine.Appearance = appearance3;
            this.lblKpiLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.lblKpiLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.lblKpiLine.Location = new System.Drawing.Point(80, 65);
            this.lblKpiLine.Name = "lblKpiLine";
            this.lblKpiLine.Size = new System.Drawing.Size(790, 1);
            this.lblKpiLine.TabIndex = 38;
            // 
            // panelCenter
            // 
            this.panelCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.panelCenter.Appearance = appearance4;
            // 
            // panelCenter.ClientArea
            // 
            this.panelCenter.ClientArea.Controls.Add(this.buttonCustomerSale);
            this.panelCenter.ClientArea.Controls.Add(this.buttonActivationSale);
            this.panelCenter.ClientArea.Controls.Add(this.buttonRalbeLiaActivation);
            this.panelCenter.ClientArea.Controls.Add(this.buttonAlltel);
            this.panelCenter.ClientArea.Controls.Add(this.buttonCelluphone);
            this.panelCenter.ClientArea.Controls.Add(this.buttonCricket);
            this.panelCenter.ClientArea.Controls.Add(this.buttonMetroPCS);
            this.panelCenter.ClientArea.Controls.Add(this.buttonNextel);
            this.panelCenter.ClientArea.Controls.Add(this.buttonSprint);
            this.panelCenter.ClientArea.Controls.Add(this.buttonTMobile);
            this.panelCenter.ClientArea.Controls.Add(this.buttonUSCellular);
            this.panelCenter.ClientArea.Controls.Add(this.buttonRalbeLia);
            this.panelCenter.ClientArea.Controls.Add(this.buttonTIO);
            this.panelCenter.ClientArea.Controls.Add(this.buttonEPins);
            this.panelCenter.ClientArea.Controls.Add(this.buttonDataScape);
            this.panelCenter.ClientArea.Controls.Add(this.buttonTradeIn);
            this.panelCenter.ClientArea.Controls.Add(this.buttonCardAuthorization);
            this.panelCenter.Location = new System.Drawing.Point(44, 120);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(865, 280);
            this.panelCenter.TabIndex = 17;
            // 
            // buttonCustomerSale
            // 
            this.buttonCustomerSale.BackColor = System.Drawing.Color.Transparent;
            this.buttonCustomerSale.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCustomerSale.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerSale.DownImage")));
            this.buttonCustomerSale.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerSale.HoverImage")));
            this.buttonCustomerSale.Location = new System.Drawing.Point(5, 19);
            this.buttonCustomerSale.Name = "buttonCustomerSale";
            this.buttonCustomerSale.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCustomerSale.NormalImage")));
            this.buttonCustomerSale.Size = new System.Drawing.Size(200, 48);
            this.buttonCustomerSale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCustomerSale.TabIndex = 28;
            this.buttonCustomerSale.TabStop = false;
            this.buttonCustomerSale.Click += new System.EventHandler(this.buttonSale_Click);
            // 
            // buttonActivationSale
            // 
            this.buttonActivationSale.BackColor = System.Drawing.Color.Transparent;
            this.buttonActivationSale.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonActivationSale.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.DownImage")));
            this.buttonActivationSale.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.HoverImage")));
            this.buttonActivationSale.Location = new System.Drawing.Point(210, 19);
            this.buttonActivationSale.Name = "buttonActivationSale";
            this.buttonActivationSale.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonActivationSale.NormalImage")));
            this.buttonActivationSale.Size = new System.Drawing.Size(200, 48);
            this.buttonActivationSale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonActivationSale.TabIndex = 29;
            this.buttonActivationSale.TabStop = false;
            this.buttonActivationSale.Click += new System.EventHandler(this.buttonActivationSale_Click);
            // 
            // buttonRalbeLiaActivation
            // 
            this.buttonRalbeLiaActivation.BackColor = System.Drawing.Color.Transparent;
            this.buttonRalbeLiaActivation.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonRalbeLiaActivation.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.DownImage")));
            this.buttonRalbeLiaActivation.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.HoverImage")));
            this.buttonRalbeLiaActivation.Location = new System.Drawing.Point(415, 19);
            this.buttonRalbeLiaActivation.Name = "buttonRalbeLiaActivation";
            this.buttonRalbeLiaActivation.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLiaActivation.NormalImage")));
            this.buttonRalbeLiaActivation.Size = new System.Drawing.Size(200, 48);
            this.buttonRalbeLiaActivation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonRalbeLiaActivation.TabIndex = 30;
            this.buttonRalbeLiaActivation.TabStop = false;
            this.buttonRalbeLiaActivation.Click += new System.EventHandler(this.buttonRalbeLiaActivation_Click);
            // 
            // buttonAlltel
            // 
            this.buttonAlltel.BackColor = System.Drawing.Color.Transparent;
            this.buttonAlltel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonAlltel.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.DownImage")));
            this.buttonAlltel.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.HoverImage")));
            this.buttonAlltel.Location = new System.Drawing.Point(620, 19);
            this.buttonAlltel.Name = "buttonAlltel";
            this.buttonAlltel.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAlltel.NormalImage")));
            this.buttonAlltel.Size = new System.Drawing.Size(200, 48);
            this.buttonAlltel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonAlltel.TabIndex = 45;
            this.buttonAlltel.TabStop = false;
            this.buttonAlltel.Tag = "16";
            this.buttonAlltel.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonCelluphone
            // 
            this.buttonCelluphone.BackColor = System.Drawing.Color.Transparent;
            this.buttonCelluphone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCelluphone.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.DownImage")));
            this.buttonCelluphone.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.HoverImage")));
            this.buttonCelluphone.Location = new System.Drawing.Point(5, 72);
            this.buttonCelluphone.Name = "buttonCelluphone";
            this.buttonCelluphone.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCelluphone.NormalImage")));
            this.buttonCelluphone.Size = new System.Drawing.Size(200, 48);
            this.buttonCelluphone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCelluphone.TabIndex = 48;
            this.buttonCelluphone.TabStop = false;
            this.buttonCelluphone.Tag = "32";
            this.buttonCelluphone.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonCricket
            // 
            this.buttonCricket.BackColor = System.Drawing.Color.Transparent;
            this.buttonCricket.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCricket.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.DownImage")));
            this.buttonCricket.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.HoverImage")));
            this.buttonCricket.Location = new System.Drawing.Point(210, 72);
            this.buttonCricket.Name = "buttonCricket";
            this.buttonCricket.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCricket.NormalImage")));
            this.buttonCricket.Size = new System.Drawing.Size(200, 48);
            this.buttonCricket.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCricket.TabIndex = 47;
            this.buttonCricket.TabStop = false;
            this.buttonCricket.Tag = "34";
            this.buttonCricket.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonMetroPCS
            // 
            this.buttonMetroPCS.BackColor = System.Drawing.Color.Transparent;
            this.buttonMetroPCS.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonMetroPCS.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.DownImage")));
            this.buttonMetroPCS.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.HoverImage")));
            this.buttonMetroPCS.Location = new System.Drawing.Point(415, 72);
            this.buttonMetroPCS.Name = "buttonMetroPCS";
            this.buttonMetroPCS.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonMetroPCS.NormalImage")));
            this.buttonMetroPCS.Size = new System.Drawing.Size(200, 48);
            this.buttonMetroPCS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonMetroPCS.TabIndex = 49;
            this.buttonMetroPCS.TabStop = false;
            this.buttonMetroPCS.Tag = "35";
            this.buttonMetroPCS.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonNextel
            // 
            this.buttonNextel.BackColor = System.Drawing.Color.Transparent;
            this.buttonNextel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonNextel.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.DownImage")));
            this.buttonNextel.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.HoverImage")));
            this.buttonNextel.Location = new System.Drawing.Point(620, 72);
            this.buttonNextel.Name = "buttonNextel";
            this.buttonNextel.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonNextel.NormalImage")));
            this.buttonNextel.Size = new System.Drawing.Size(200, 48);
            this.buttonNextel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonNextel.TabIndex = 44;
            this.buttonNextel.TabStop = false;
            this.buttonNextel.Tag = "13";
            this.buttonNextel.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonSprint
            // 
            this.buttonSprint.BackColor = System.Drawing.Color.Transparent;
            this.buttonSprint.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonSprint.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.DownImage")));
            this.buttonSprint.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.HoverImage")));
            this.buttonSprint.Location = new System.Drawing.Point(5, 125);
            this.buttonSprint.Name = "buttonSprint";
            this.buttonSprint.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonSprint.NormalImage")));
            this.buttonSprint.Size = new System.Drawing.Size(200, 48);
            this.buttonSprint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonSprint.TabIndex = 43;
            this.buttonSprint.TabStop = false;
            this.buttonSprint.Tag = "15";
            this.buttonSprint.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonTMobile
            // 
            this.buttonTMobile.BackColor = System.Drawing.Color.Transparent;
            this.buttonTMobile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTMobile.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.DownImage")));
            this.buttonTMobile.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.HoverImage")));
            this.buttonTMobile.Location = new System.Drawing.Point(210, 125);
            this.buttonTMobile.Name = "buttonTMobile";
            this.buttonTMobile.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTMobile.NormalImage")));
            this.buttonTMobile.Size = new System.Drawing.Size(200, 48);
            this.buttonTMobile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTMobile.TabIndex = 53;
            this.buttonTMobile.TabStop = false;
            this.buttonTMobile.Tag = "3";
            this.buttonTMobile.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonUSCellular
            // 
            this.buttonUSCellular.BackColor = System.Drawing.Color.Transparent;
            this.buttonUSCellular.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonUSCellular.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.DownImage")));
            this.buttonUSCellular.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.HoverImage")));
            this.buttonUSCellular.Location = new System.Drawing.Point(415, 125);
            this.buttonUSCellular.Name = "buttonUSCellular";
            this.buttonUSCellular.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonUSCellular.NormalImage")));
            this.buttonUSCellular.Size = new System.Drawing.Size(200, 48);
            this.buttonUSCellular.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonUSCellular.TabIndex = 46;
            this.buttonUSCellular.TabStop = false;
            this.buttonUSCellular.Tag = "20";
            this.buttonUSCellular.Click += new System.EventHandler(this.ButtonCreditChecks_Click);
            // 
            // buttonRalbeLia
            // 
            this.buttonRalbeLia.BackColor = System.Drawing.Color.Transparent;
            this.buttonRalbeLia.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonRalbeLia.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.DownImage")));
            this.buttonRalbeLia.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.HoverImage")));
            this.buttonRalbeLia.Location = new System.Drawing.Point(620, 125);
            this.buttonRalbeLia.Name = "buttonRalbeLia";
            this.buttonRalbeLia.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonRalbeLia.NormalImage")));
            this.buttonRalbeLia.Size = new System.Drawing.Size(200, 48);
            this.buttonRalbeLia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonRalbeLia.TabIndex = 35;
            this.buttonRalbeLia.TabStop = false;
            this.buttonRalbeLia.Click += new System.EventHandler(this.buttonRalbeLia_Click);
            // 
            // buttonTIO
            // 
            this.buttonTIO.BackColor = System.Drawing.Color.Transparent;
            this.buttonTIO.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTIO.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.DownImage")));
            this.buttonTIO.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.HoverImage")));
            this.buttonTIO.Location = new System.Drawing.Point(5, 178);
            this.buttonTIO.Name = "buttonTIO";
            this.buttonTIO.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTIO.NormalImage")));
            this.buttonTIO.Size = new System.Drawing.Size(200, 48);
            this.buttonTIO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTIO.TabIndex = 31;
            this.buttonTIO.TabStop = false;
            this.buttonTIO.Click += new System.EventHandler(this.buttonTIO_Click);
            // 
            // buttonEPins
            // 
            this.buttonEPins.BackColor = System.Drawing.Color.Transparent;
            this.buttonEPins.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonEPins.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonEPins.DownImage")));
            this.buttonEPins.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonEPins.HoverImage")));
            this.buttonEPins.Location = new System.Drawing.Point(210, 178);
            this.buttonEPins.Name = "buttonEPins";
            this.buttonEPins.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonEPins.NormalImage")));
            this.buttonEPins.Size = new System.Drawing.Size(200, 48);
            this.buttonEPins.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonEPins.TabIndex = 34;
            this.buttonEPins.TabStop = false;
            this.buttonEPins.Click += new System.EventHandler(this.buttonEPins_Click);
            // 
            // buttonDataScape
            // 
            this.buttonDataScape.BackColor = System.Drawing.Color.Transparent;
            this.buttonDataScape.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonDataScape.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.DownImage")));
            this.buttonDataScape.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.HoverImage")));
            this.buttonDataScape.Location = new System.Drawing.Point(415, 178);
            this.buttonDataScape.Name = "buttonDataScape";
            this.buttonDataScape.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonDataScape.NormalImage")));
            this.buttonDataScape.Size = new System.Drawing.Size(200, 48);
            this.buttonDataScape.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonDataScape.TabIndex = 50;
            this.buttonDataScape.TabStop = false;
            this.buttonDataScape.Visible = false;
            // 
            // buttonTradeIn
            // 
            this.buttonTradeIn.BackColor = System.Drawing.Color.Transparent;
            this.buttonTradeIn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTradeIn.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.DownImage")));
            this.buttonTradeIn.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.HoverImage")));
            this.buttonTradeIn.Location = new System.Drawing.Point(620, 178);
            this.buttonTradeIn.Name = "buttonTradeIn";
            this.buttonTradeIn.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTradeIn.NormalImage")));
            this.buttonTradeIn.Size = new System.Drawing.Size(200, 48);
            this.buttonTradeIn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTradeIn.TabIndex = 36;
            this.buttonTradeIn.TabStop = false;
            this.buttonTradeIn.Click += new System.EventHandler(this.buttonTradeIn_Click);
            // 
            // buttonCardAuthorization
            // 
            this.buttonCardAuthorization.BackColor = System.Drawing.Color.Transparent;
            this.buttonCardAuthorization.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCardAuthorization.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.DownImage")));
            this.buttonCardAuthorization.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.HoverImage")));
            this.buttonCardAuthorization.Location = new System.Drawing.Point(5, 231);
            this.buttonCardAuthorization.Name = "buttonCardAuthorization";
            this.buttonCardAuthorization.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCardAuthorization.NormalImage")));
            this.buttonCardAuthorization.Size = new System.Drawing.Size(200, 48);
            this.buttonCardAuthorization.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCardAuthorization.TabIndex = 16;
            this.buttonCardAuthorization.TabStop = false;
            this.buttonCardAuthorization.Click += new System.EventHandler(this.buttonCardAuthorization_Click);
            // 
            // buttonReturns
            // 
            this.buttonReturns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReturns.BackColor = System.Drawing.Color.Transparent;
            this.buttonReturns.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonReturns.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.DownImage")));
            this.buttonReturns.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.HoverImage")));
            this.buttonReturns.Location = new System.Drawing.Point(945, 129);
            this.buttonReturns.Name = "buttonReturns";
            this.buttonReturns.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonReturns.NormalImage")));
            this.buttonReturns.Size = new System.Drawing.Size(145, 35);
            this.buttonReturns.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonReturns.TabIndex = 13;
            this.buttonReturns.TabStop = false;
            this.buttonReturns.Click += new System.EventHandler(this.buttonReturns_Click);
            // 
            // buttonCloseRegister
            // 
            this.buttonCloseRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseRegister.BackColor = System.Drawing.Color.Transparent;
            this.buttonCloseRegister.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonCloseRegister.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.DownImage")));
            this.buttonCloseRegister.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.HoverImage")));
            this.buttonCloseRegister.Location = new System.Drawing.Point(430, 3);
            this.buttonCloseRegister.Name = "buttonCloseRegister";
            this.buttonCloseRegister.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonCloseRegister.NormalImage")));
            this.buttonCloseRegister.Size = new System.Drawing.Size(112, 32);
            this.buttonCloseRegister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonCloseRegister.TabIndex = 8;
            this.buttonCloseRegister.TabStop = false;
            this.buttonCloseRegister.Click += new System.EventHandler(this.buttonCloseRegister_Click);
            // 
            // buttonOperations
            // 
            this.buttonOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOperations.BackColor = System.Drawing.Color.Transparent;
            this.buttonOperations.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOperations.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.DownImage")));
            this.buttonOperations.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.HoverImage")));
            this.buttonOperations.Location = new System.Drawing.Point(804, 7);
            this.buttonOperations.Name = "buttonOperations";
            this.buttonOperations.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.NormalImage")));
            this.buttonOperations.Size = new System.Drawing.Size(122, 29);
            this.buttonOperations.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonOperations.TabIndex = 7;
            this.buttonOperations.TabStop = false;
            this.buttonOperations.Click += new System.EventHandler(this.buttonOperations_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHelp.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.DownImage")));
            this.buttonHelp.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.HoverImage")));
            this.buttonHelp.Location = new System.Drawing.Point(1041, 7);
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
            this.buttonLookup.Location = new System.Drawing.Point(932, 7);
            this.buttonLookup.Name = "buttonLookup";
            this.buttonLookup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.NormalImage")));
            this.buttonLookup.Size = new System.Drawing.Size(103, 29);
            this.buttonLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookup.TabIndex = 5;
            this.buttonLookup.TabStop = false;
            this.buttonLookup.Click += new System.EventHandler(this.buttonLookup_Click);
            // 
            // labelSalesCaption
            // 
            this.labelSalesCaption.Appearance = appearance2;
            this.labelSalesCaption.AutoSize = true;
            this.labelSalesCaption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSalesCaption.Location = new System.Drawing.Point(74, 81);
            this.labelSalesCaption.Name = "labelSalesCaption";
            this.labelSalesCaption.Size = new System.Drawing.Size(45, 19);
            this.labelSalesCaption.TabIndex = 9;
            this.labelSalesCaption.Text = "Sales";
            // 
            // labelSalesLine
            // 
            this.labelSalesLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSalesLine.Appearance = appearance3;
            this.labelSalesLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSalesLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSalesLine.Location = new System.Drawing.Point(124, 90);
            this.labelSalesLine.Name = "labelSalesLine";
            this.labelSalesLine.Size = new System.Drawing.Size(790, 1);
            this.labelSalesLine.TabIndex = 10;
            // 
            // labelReturnsLine
            // 
            this.labelReturnsLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.BackColor = System.Drawing.Color.White;
            this.labelReturnsLine.Appearance = appearance11;
            this.labelReturnsLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelReturnsLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelReturnsLine.Location = new System.Drawing.Point(1061, 89);
            this.labelReturnsLine.Name = "labelReturnsLine";
            this.labelReturnsLine.Size = new System.Drawing.Size(23, 1);
            this.labelReturnsLine.TabIndex = 12;
            // 
            // labelReturnCaption
            // 
            this.labelReturnCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.ForeColor = System.Drawing.Color.White;
            this.labelReturnCaption.Appearance = appearance12;
            this.labelReturnCaption.AutoSize = true;
            this.labelReturnCaption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelReturnCaption.Location = new System.Drawing.Point(915, 81);
            this.labelReturnCaption.Name = "labelReturnCaption";
            this.labelReturnCaption.Size = new System.Drawing.Size(146, 19);
            this.labelReturnCaption.TabIndex = 11;
            this.labelReturnCaption.Text = "Returns/Exchanges";
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.buttonSearch.BackColor = System.Drawing.Color.White;
            this.buttonSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonSearch.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonSearch.DownImage")));
            this.buttonSearch.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonSearch.HoverImage")));
            this.buttonSearch.Location = new System.Drawing.Point(657, 560);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonSearch.NormalImage")));
            this.buttonSearch.Size = new System.Drawing.Size(19, 18);
            this.buttonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonSearch.TabIndex = 14;
            this.buttonSearch.TabStop = false;
            ultraToolTipInfo1.ToolTipText = "Scan here";
            this.toolTipManager.SetUltraToolTip(this.buttonSearch, ultraToolTipInfo1);
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textQuickScan
            // 
            this.textQuickScan.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.textQuickScan.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textQuickScan.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textQuickScan.Location = new System.Drawing.Point(386, 558);
            this.textQuickScan.Name = "textQuickScan";
            this.textQuickScan.Size = new System.Drawing.Size(263, 22);
            this.textQuickScan.TabIndex = 0;
            this.textQuickScan.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textQuickScan.ValueChanged += new System.EventHandler(this.textQuickScan_ValueChanged);
            this.textQuickScan.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textQuickScan_KeyUp);
            // 
            // labelQuickSale
            // 
            this.labelQuickSale.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.ForeColor = System.Drawing.Color.White;
            this.labelQuickSale.Appearance = appearance13;
            this.labelQuickSale.AutoSize = true;
            this.labelQuickSale.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelQuickSale.Location = new System.Drawing.Point(382, 533);
            this.labelQuickSale.Name = "labelQuickSale";
            this.labelQuickSale.Size = new System.Drawing.Size(88, 19);
            this.labelQuickSale.TabIndex = 1;
            this.labelQuickSale.Text = "Quick Sale:";
            // 
            // pictureBoxScanner
            // 
            this.pictureBoxScanner.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pictureBoxScanner.AutoSize = true;
            this.pictureBoxScanner.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxScanner.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxScanner.Image = ((object)(resources.GetObject("pictureBoxScanner.Image")));
            this.pictureBoxScanner.Location = new System.Drawing.Point(382, 553);
            this.pictureBoxScanner.Name = "pictureBoxScanner";
            this.pictureBoxScanner.Size = new System.Drawing.Size(303, 31);
            this.pictureBoxScanner.TabIndex = 1;
            // 
            // flowLayoutManager
            // 
            this.flowLayoutManager.ContainerControl = this.panelCenter.ClientArea;
            this.flowLayoutManager.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.flowLayoutManager.Margins.Bottom = 5;
            this.flowLayoutManager.Margins.Top = 14;
            // 
            // toolTipManager
            // 
            this.toolTipManager.ContainingControl = this;
            // 
            // wizardProgressControl
            // 
            this.wizardProgressControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.wizardProgressControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wizardProgressControl.Location = new System.Drawing.Point(0, 594);
            this.wizardProgressControl.Margin = new System.Windows.Forms.Padding(0);
            this.wizardProgressControl.Name = "wizardProgressControl";
            this.wizardProgressControl.Size = new System.Drawing.Size(1150, 33);
            this.wizardProgressControl.TabIndex = 32;
            // 
            // buttonTimeClock
            // 
            this.buttonTimeClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTimeClock.BackColor = System.Drawing.Color.Transparent;
            this.buttonTimeClock.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTimeClock.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.DownImage")));
            this.buttonTimeClock.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.HoverImage")));
            this.buttonTimeClock.Location = new System.Drawing.Point(676, 7);
            this.buttonTimeClock.Name = "buttonTimeClock";
            this.buttonTimeClock.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.NormalImage")));
            this.buttonTimeClock.Size = new System.Drawing.Size(122, 30);
            this.buttonTimeClock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTimeClock.TabIndex = 33;
            this.buttonTimeClock.TabStop = false;
            this.buttonTimeClock.Click += new System.EventHandler(this.buttonTimeClock_Click);
            // 
            // labelTooltip
            // 
            this.labelTooltip.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.ForeColor = System.Drawing.Color.Gray;
            this.labelTooltip.Appearance = appearance14;
            this.labelTooltip.AutoSize = true;
            this.labelTooltip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labelTooltip.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTooltip.Location = new System.Drawing.Point(399, 559);
            this.labelTooltip.Name = "labelTooltip";
            this.labelTooltip.Size = new System.Drawing.Size(156, 19);
            this.labelTooltip.TabIndex = 34;
            this.labelTooltip.Text = "<Scan product here>";
            this.labelTooltip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelTooltip_MouseClick);
            // 
            // DeviceAdmin
            // 
            this.DeviceAdmin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceAdmin.DialogResult = System.Windows.Forms.DialogResult.None;
            this.DeviceAdmin.DownImage = ((System.Drawing.Image)(resources.GetObject("DeviceAdmin.DownImage")));
            this.DeviceAdmin.HoverImage = ((System.Drawing.Image)(resources.GetObject("DeviceAdmin.HoverImage")));
            this.DeviceAdmin.Location = new System.Drawing.Point(319, 7);
            this.DeviceAdmin.Name = "DeviceAdmin";
            this.DeviceAdmin.NormalImage = ((System.Drawing.Image)(resources.GetObject("DeviceAdmin.NormalImage")));
            this.DeviceAdmin.Size = new System.Drawing.Size(105, 31);
            this.DeviceAdmin.TabIndex = 36;
            this.DeviceAdmin.TabStop = false;
            this.DeviceAdmin.Visible = false;
            this.DeviceAdmin.Click += new System.EventHandler(this.DeviceAdmin_Click);
            // 
            // buttonHardwareSetup
            // 
            this.buttonHardwareSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHardwareSetup.BackColor = System.Drawing.Color.Transparent;
            this.buttonHardwareSetup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHardwareSetup.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonHardwareSetup.DownImage")));
            this.buttonHardwareSetup.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonHardwareSetup.HoverImage")));
            this.buttonHardwareSetup.Location = new System.Drawing.Point(548, 7);
            this.buttonHardwareSetup.Name = "buttonHardwareSetup";
            this.buttonHardwareSetup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonHardwareSetup.NormalImage")));
            this.buttonHardwareSetup.Size = new System.Drawing.Size(122, 29);
            this.buttonHardwareSetup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonHardwareSetup.TabIndex = 39;
            this.buttonHardwareSetup.TabStop = false;
            this.buttonHardwareSetup.Click += new System.EventHandler(this.buttonHardwareSetup_Click);
            // 
            // buttonFixPrinter
            // 
            this.buttonFixPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFixPrinter.BackColor = System.Drawing.Color.Transparent;
            this.buttonFixPrinter.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonFixPrinter.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonFixPrinters.Pressed")));
            this.buttonFixPrinter.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonFixPrinters")));
            this.buttonFixPrinter.Location = new System.Drawing.Point(300, 7);
            this.buttonFixPrinter.Name = "buttonFixPrinter";
            this.buttonFixPrinter.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonFixPrinters")));
            this.buttonFixPrinter.Size = new System.Drawing.Size(122, 29);
            this.buttonFixPrinter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonFixPrinter.TabIndex = 39;
            this.buttonFixPrinter.TabStop = false;
            this.buttonFixPrinter.Click += new System.EventHandler(this.buttonFixPrinter_Click);
            // 
            // SaleChooserPaintPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.buttonFixPrinter);
            this.Controls.Add(this.buttonHardwareSetup);
            this.Controls.Add(this.kpiPanel);
            this.Controls.Add(this.lblKpi);
            this.Controls.Add(this.lblKpiLine);
            this.Controls.Add(this.DeviceAdmin);
            this.Controls.Add(this.labelTooltip);
            this.Controls.Add(this.buttonTimeClock);
            this.Controls.Add(this.labelReturnCaption);
            this.Controls.Add(this.buttonCloseRegister);
            this.Controls.Add(this.buttonOperations);
            this.Controls.Add(this.labelReturnsLine);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonLookup);
            this.Controls.Add(this.labelSalesCaption);
            this.Controls.Add(this.labelSalesLine);
            this.Controls.Add(this.buttonReturns);
            this.Controls.Add(this.buttonSearch);
            this.Controls.Add(this.wizardProgressControl);
            this.Controls.Add(this.textQuickScan);
            this.Controls.Add(this.labelQuickSale);
            this.Controls.Add(this.pictureBoxScanner);
            this.Name = "SaleChooserPaintPage";
            this.Size = new System.Drawing.Size(1150, 627);
            this.Load += new System.EventHandler(this.SaleChooserPage_Load);
            this.panelCenter.ClientArea.ResumeLayout(false);
            this.panelCenter.ClientArea.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonCustomerSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonActivationSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLiaActivation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAlltel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCelluphone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCricket)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonMetroPCS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNextel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSprint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTMobile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonUSCellular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonRalbeLia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTIO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEPins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonDataScape)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTradeIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCardAuthorization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonReturns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCloseRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textQuickScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flowLayoutManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTimeClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHardwareSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonFixPrinter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields

        /// <summary>
        /// Set by Initialize's finally block. Only the handle and flag checks at its top run before
        /// it is set.
        /// </summary>
        private bool _initialized;
        private Infragistics.Win.Misc.UltraPanel panelCenter;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonCloseRegister;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonOperations;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonHelp;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonLookup;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonReturns;
        private Infragistics.Win.Misc.UltraLabel labelReturnsLine;
        private Infragistics.Win.Misc.UltraLabel labelReturnCaption;
        private Infragistics.Win.Misc.UltraLabel labelSalesLine;
        private Infragistics.Win.Misc.UltraLabel labelSalesCaption;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonSearch;
        private Infragistics.Win.Misc.UltraLabel labelQuickSale;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textQuickScan;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxScanner;
        private ImageButton buttonCustomerSale;
        private ImageButton buttonActivationSale;
        private ImageButton buttonRalbeLiaActivation;
        private ImageButton buttonSprint;
        private ImageButton buttonNextel;
        private ImageButton buttonAlltel;
        private ImageButton buttonUSCellular;
        private ImageButton buttonCricket;
        private ImageButton buttonCelluphone;
        private ImageButton buttonMetroPCS;
        private ImageButton buttonRalbeLia;
        private ImageButton buttonTIO;
        private ImageButton buttonEPins;
        private ImageButton buttonTradeIn;
        private ImageButton buttonCardAuthorization;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the MEF container created in Compose. It stays null when the extension assembly is
        /// absent.
        /// </summary>
        private CompositionContainer _container;
        private Infragistics.Win.Misc.UltraFlowLayoutManager flowLayoutManager;
        private ImageButton buttonDataScape;
        private UltraToolTipManager toolTipManager;
        private WizardProgressControl wizardProgressControl;
        private ImageButton buttonTMobile;
        private ImageButton buttonTimeClock;
        private UltraLabel labelTooltip;
        private ImageButton DeviceAdmin;

        private Panel kpiPanel;
        private UltraLabel lblKpi;
        private UltraLabel lblKpiLine;
        private MelreVex.Wireless.Client.Sales.ImageButton buttonHardwareSetup;
        /// <summary>
        /// The wait dialog shown during network queue cleanup, or null when none is open.
        /// </summary>
        private WaitDialog waitDialog;
        private ImageButton buttonFixPrinter;
        #endregion
    }
}
