/*
 * Shows a lookup dialog with fixed action buttons and a column of report links; each click passes
 * an action name to the shared ActionManager and then closes the dialog. The constructor first
 * composes the form through MEF when the extension assembly is present, then builds the controls
 * and scales their fonts. On load, a list of candidate report keys is built, partly gated by a
 * configuration flag. Each key becomes a link only if a tool in the main form's toolbar manager
 * carries that key as its Tag, and the link takes that tool's caption as its text. Dispose
 * releases both the designer components and the composition container.
 */
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    public class LookupDialog : ValnoLia.Localization.LocalizationFormBase
    {
        /// <summary>
        /// Set only when the extension assembly exists, otherwise null; Dispose releases it and
        /// clears the field.
        /// </summary>
        private CompositionContainer _container;
        private System.ComponentModel.IContainer components;

        #region composition

        /// <summary>
        /// Filled by MEF from the catalog's exports during Compose; stays null when no composition
        /// happens.
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        #endregion composition

        #region controls

        private TransparentTableLayoutPanel tableLayoutPanel;
        private UltraPanel ultraPanel3;
        private ImageButton buttonPickupCash;
        private ImageButton buttonPriceCheck;
        private ImageButton buttonLookupCustomer;

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelReports;
        private ImageButton buttonLookupSalesTransactions;
        private UltraLabel labelLine;
        private UltraLabel labelLookups;
        private UltraPanel ultraPanel1;
        private UltraLabel ultraLabel1;
        private UltraLabel labelReports;
        private ImageButton buttonClose;
        private UltraPanel panelLookupsHeader;
        private UltraPanel panelBottom;

        #endregion controls

        public LookupDialog()
        {
            // Composition runs before the controls are built. If Client.Extensions.dll is not in
            // the application folder, Extension stays null.
            Compose();
            InitializeComponent();
            MelreVex.UI.Scaling.ScalingUtil.ScaleControlFont(this);
        }

        /// <summary>
        /// Every button and report link ends here: the action name goes to the ActionManager
        /// singleton, then the dialog closes.
        /// </summary>
        private void RunAction(string action)
        {
            ActionManager.Instance.FireAction(action);
            Close();
        }

        private void Compose()
        {
            // The file check comes before Assembly.Load, which would throw if the assembly could
            // not be found.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog =
                    new AssemblyCatalog(
                        Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                // The batch adds this already-built form as a part, so composing it fills the
                // form's [Import] property rather than creating a new instance.
                var container = new CompositionBatch();
                container.AddPart(this);

                _container = new CompositionContainer(catalog);
                _container.Compose(container);
            }
        }

        private void buttonPriceCheck_Click(object sender, EventArgs e)
        {
            // Price check is the only button gated by a permission; any result other than Hook
            // shows the access-denied message and leaves the dialog open.
            if (WirelessClient.ApplicationClient.ItemPermission("M008A023") != wscommon.Accessible.Hook)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.AccessDenied), ResManager.DefaultMessageCaption);
                return;
            }
            RunAction("ShowPriceCheck");
        }

        private void buttonSerialItemTrack_Click(object sender, EventArgs e)
        {
            RunAction("SerialItemTrackingReport");
        }

        private void buttonLookupCustomer_Click(object sender, EventArgs e)
        {
            RunAction("ShowAccountManager");
        }

        private void buttonSalesTranLookup_Click(object sender, EventArgs e)
        {
            RunAction("ShowSalesLogViewer");
        }

        private void buttonPhoneChooser_Click(object sender, EventArgs e)
        {
            RunAction("ShowPhoneChooser");
        }

        private void LookupDialog_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> menuList = new Dictionary<string, string>();

            // The parameter must be present and false; a null value hides these reports as if they
            // were disabled, and a non-bool value would make the cast throw.
            if (Config.GetConfigurationParameter("Administration.OLRDisabled") != null && !(bool)Config.GetConfigurationParameter("Administration.OLRDisabled"))
            {
                menuList.Add("SalesTransactionReport", "Sales Transaction Summary");
                menuList.Add("SalesTransactionDetailReport", "Sales Transaction Details");
            }

            if (Config.GetConfigurationParameter("Administration.OLRDisabled") != null && !(bool)Config.GetConfigurationParameter("Administration.OLRDisabled"))
            {
                menuList.Add("CashRegisterTransactionHistory", "Cash Register - Transaction History");
                menuList.Add("CashRegisterReconciliationReport", "Cash Register - Reconciliation");
                menuList.Add("CreditCardTransactionHistoryReport", "Debit/Credit Cards - Transaction History");
            }

            // These two keys are added whatever the configuration says, but they still appear only
            // if a toolbar tool carries the same key.
            menuList.Add("ZReport", "ZReport");
            menuList.Add("XReport", "XReport");

            // Reads the main form's public WWToolbarsManager field through reflection; the
            // captions of its tools supply the link text.
            var toolsmanager = (WirelessClient.ApplicationClient.ApplicationMainForm.GetType().GetField("WWToolbarsManager").GetValue(WirelessClient.ApplicationClient.ApplicationMainForm) as Infragistics.Win.UltraWinToolbars.UltraToolbarsManager);
            // The dictionary only gathers keys here; adding the same key twice would throw
            // ArgumentException.
            foreach (var item in menuList.Keys)
            {
                UltraLabel link = new UltraLabel();
                link.ImageSize = new System.Drawing.Size(7, 8);
                link.AutoSize = true;
                link.Cursor = System.Windows.Forms.Cursors.Hand;
                link.Appearance.FontData.UnderlineAsString = "True";
                link.Appearance.FontData.SizeInPoints = 10F;
                link.Appearance.ForeColor = System.Drawing.Color.White;
                link.Appearance.Image = MelreVex.Wireless.Client.Sales.Properties.Resources.ReportLink;
                link.Location = new System.Drawing.Point(3, 3);
                link.Name = item;
                link.Size = new System.Drawing.Size(99, 16);
                link.TabIndex = 0;

                var description = string.Empty;

                // Takes the first tool whose Tag string equals the key, e.g. a tool tagged
                // "ZReport" supplies the caption for the ZReport link.
                foreach (var tool in toolsmanager.Tools)
                {
                    if (tool.SharedProps.Tag != null && tool.SharedProps.Tag.ToString().CompareTo(item) == 0)
                    {
                        description = tool.SharedProps.Caption;
                        break;
                    }
                }
                // A key with no matching tool, or a tool with an empty caption, produces no link.
                if (!string.IsNullOrEmpty(description))
                {
                    link.Text = description;
                    // The Tag holds the action name that Link_Click later passes to RunAction.
                    link.Tag = item;
                    link.Click += Link_Click;
                    flowLayoutPanelReports.Controls.Add(link);
                    // A flow break after each link stacks the links vertically.
                    flowLayoutPanelReports.SetFlowBreak(link, true);
                }
            }
        }

        private void Link_Click(object sender, EventArgs e)
        {
            // The sender is one of the labels built in LookupDialog_Load, and its Tag holds the
            // report key.
            var label = sender as UltraLabel;

            RunAction(label.Tag as string);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region disable designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 2-column, 3-row table with the lookup buttons on the left, the report links
        /// on the right, and a bottom bar spanning both columns; buttonPickupCash is wired to
        /// buttonSerialItemTrack_Click, and buttonClose is also the CancelButton, so Escape closes
        /// the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LookupDialog));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.buttonClose = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.tableLayoutPanel = new MelreVex.Wireless.Client.Sales.TransparentTableLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.labelReports = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.buttonLookupSalesTransactions = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonLookupCustomer = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonPickupCash = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.buttonPriceCheck = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.flowLayoutPanelReports = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLookupsHeader = new Infragistics.Win.Misc.UltraPanel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelLookups = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.panelBottom.ClientArea.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupSalesTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPickupCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPriceCheck)).BeginInit();
            this.panelLookupsHeader.ClientArea.SuspendLayout();
            this.panelLookupsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.DownImage")));
            this.buttonClose.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.HoverImage")));
            this.buttonClose.Location = new System.Drawing.Point(248, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.NormalImage")));
            this.buttonClose.Size = new System.Drawing.Size(120, 28);
            this.buttonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonClose.TabIndex = 20;
            this.buttonClose.TabStop = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 229F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel.Controls.Add(this.ultraPanel1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelBottom, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.ultraPanel3, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelReports, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panelLookupsHeader, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.IsTransparent = false;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(662, 380);
            this.tableLayoutPanel.TabIndex = 6;
            // 
            // ultraPanel1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPanel1.Appearance = appearance1;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel1.ClientArea.Controls.Add(this.labelReports);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(232, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(427, 24);
            this.ultraPanel1.TabIndex = 35;
            // 
            // ultraLabel1
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraLabel1.Appearance = appearance2;
            this.ultraLabel1.Location = new System.Drawing.Point(87, 14);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(331, 1);
            this.ultraLabel1.TabIndex = 24;
            // 
            // labelReports
            // 
            appearance3.FontData.BoldAsString = "True";
            appearance3.FontData.Name = "Arial";
            appearance3.FontData.SizeInPoints = 9.5F;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.labelReports.Appearance = appearance3;
            this.labelReports.AutoSize = true;
            this.labelReports.Location = new System.Drawing.Point(17, 5);
            this.labelReports.Name = "labelReports";
            this.labelReports.Size = new System.Drawing.Size(54, 16);
            this.labelReports.TabIndex = 23;
            this.labelReports.Text = "Reports";
            // 
            // panelBottom
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(37)))), ((int)(((byte)(65)))));
            appearance4.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(91)))), ((int)(((byte)(122)))));
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.BackwardDiagonal;
            this.panelBottom.Appearance = appearance4;
            this.panelBottom.BorderStyle = Infragistics.Win.UIElementBorderStyle.SolidRaised;
            // 
            // panelBottom.ClientArea
            // 
            this.panelBottom.ClientArea.Controls.Add(this.buttonClose);
            this.tableLayoutPanel.SetColumnSpan(this.panelBottom, 2);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(0, 330);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(662, 100);
            this.panelBottom.TabIndex = 33;
            // 
            // ultraPanel3
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.ultraPanel3.Appearance = appearance5;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.buttonLookupSalesTransactions);
            this.ultraPanel3.ClientArea.Controls.Add(this.buttonLookupCustomer);
            this.ultraPanel3.ClientArea.Controls.Add(this.buttonPickupCash);
            this.ultraPanel3.ClientArea.Controls.Add(this.buttonPriceCheck);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 30);
            this.ultraPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(229, 300);
            this.ultraPanel3.TabIndex = 28;
            // 
            // buttonLookupSalesTransactions
            // 
            this.buttonLookupSalesTransactions.BackColor = System.Drawing.Color.Transparent;
            this.buttonLookupSalesTransactions.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLookupSalesTransactions.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupSalesTransactions.DownImage")));
            this.buttonLookupSalesTransactions.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupSalesTransactions.HoverImage")));
            this.buttonLookupSalesTransactions.Location = new System.Drawing.Point(18, 174);
            this.buttonLookupSalesTransactions.Name = "buttonLookupSalesTransactions";
            this.buttonLookupSalesTransactions.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupSalesTransactions.NormalImage")));
            this.buttonLookupSalesTransactions.Size = new System.Drawing.Size(200, 48);
            this.buttonLookupSalesTransactions.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookupSalesTransactions.TabIndex = 18;
            this.buttonLookupSalesTransactions.TabStop = false;
            this.buttonLookupSalesTransactions.Click += new System.EventHandler(this.buttonSalesTranLookup_Click);
            // 
            // buttonLookupCustomer
            // 
            this.buttonLookupCustomer.BackColor = System.Drawing.Color.Transparent;
            this.buttonLookupCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLookupCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupCustomer.DownImage")));
            this.buttonLookupCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupCustomer.HoverImage")));
            this.buttonLookupCustomer.Location = new System.Drawing.Point(18, 120);
            this.buttonLookupCustomer.Name = "buttonLookupCustomer";
            this.buttonLookupCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupCustomer.NormalImage")));
            this.buttonLookupCustomer.Size = new System.Drawing.Size(200, 48);
            this.buttonLookupCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookupCustomer.TabIndex = 17;
            this.buttonLookupCustomer.TabStop = false;
            this.buttonLookupCustomer.Click += new System.EventHandler(this.buttonLookupCustomer_Click);
            // 
            // buttonPickupCash
            // 
            this.buttonPickupCash.BackColor = System.Drawing.Color.Transparent;
            this.buttonPickupCash.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPickupCash.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.DownImage")));
            this.buttonPickupCash.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.HoverImage")));
            this.buttonPickupCash.Location = new System.Drawing.Point(20, 66);
            this.buttonPickupCash.Name = "buttonPickupCash";
            this.buttonPickupCash.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonPickupCash.NormalImage")));
            this.buttonPickupCash.Size = new System.Drawing.Size(200, 48);
            this.buttonPickupCash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonPickupCash.TabIndex = 16;
            this.buttonPickupCash.TabStop = false;
            this.buttonPickupCash.Click += new System.EventHandler(this.buttonSerialItemTrack_Click);
            // 
            // buttonPriceCheck
            // 
            this.buttonPriceCheck.BackColor = System.Drawing.Color.Transparent;
            this.buttonPriceCheck.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonPriceCheck.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonPriceCheck.DownImage")));
            this.buttonPriceCheck.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonPriceCheck.HoverImage")));
            this.buttonPriceCheck.Location = new System.Drawing.Point(20, 12);
            this.buttonPriceCheck.Name = "buttonPriceCheck";
            this.buttonPriceCheck.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonPriceCheck.NormalImage")));
            this.buttonPriceCheck.Size = new System.Drawing.Size(200, 48);
            this.buttonPriceCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonPriceCheck.TabIndex = 15;
            this.buttonPriceCheck.TabStop = false;
            this.buttonPriceCheck.Click += new System.EventHandler(this.buttonPriceCheck_Click);
            // 
            // flowLayoutPanelReports
            // 
            this.flowLayoutPanelReports.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanelReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelReports.Location = new System.Drawing.Point(250, 45);
            this.flowLayoutPanelReports.Margin = new System.Windows.Forms.Padding(21, 15, 3, 3);
            this.flowLayoutPanelReports.Name = "flowLayoutPanelReports";
            this.flowLayoutPanelReports.Size = new System.Drawing.Size(409, 282);
            this.flowLayoutPanelReports.TabIndex = 2;
            // 
            // panelLookupsHeader
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            this.panelLookupsHeader.Appearance = appearance6;
            // 
            // panelLookupsHeader.ClientArea
            // 
            this.panelLookupsHeader.ClientArea.Controls.Add(this.labelLine);
            this.panelLookupsHeader.ClientArea.Controls.Add(this.labelLookups);
            this.panelLookupsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLookupsHeader.Location = new System.Drawing.Point(3, 3);
            this.panelLookupsHeader.Name = "panelLookupsHeader";
            this.panelLookupsHeader.Size = new System.Drawing.Size(223, 24);
            this.panelLookupsHeader.TabIndex = 34;
            // 
            // labelLine
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.labelLine.Appearance = appearance7;
            this.labelLine.Location = new System.Drawing.Point(85, 14);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(130, 1);
            this.labelLine.TabIndex = 24;
            // 
            // labelLookups
            // 
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Arial";
            appearance8.FontData.SizeInPoints = 9.5F;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.labelLookups.Appearance = appearance8;
            this.labelLookups.AutoSize = true;
            this.labelLookups.Location = new System.Drawing.Point(15, 5);
            this.labelLookups.Name = "labelLookups";
            this.labelLookups.Size = new System.Drawing.Size(64, 16);
            this.labelLookups.TabIndex = 23;
            this.labelLookups.Text = "Look Ups";
            // 
            // LookupDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(662, 380);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LookupDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Look Ups";
            this.Load += new System.EventHandler(this.LookupDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.panelBottom.ClientArea.ResumeLayout(false);
            this.panelBottom.ClientArea.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupSalesTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPickupCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonPriceCheck)).EndInit();
            this.panelLookupsHeader.ClientArea.ResumeLayout(false);
            this.panelLookupsHeader.ClientArea.PerformLayout();
            this.panelLookupsHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion disable designer
    }
}
