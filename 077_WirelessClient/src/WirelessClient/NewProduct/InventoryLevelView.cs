/*
 * Shows and edits the inventory levels of one product at one location, split across three
 * expandable pages bound to a single ProductInventoryLocation object. Init clears and rebuilds
 * every binding for the given or a newly created location object and hooks its currency changes.
 * It then asks the product manager service for stock and sales-trend figures and writes them into
 * read-only labels. After Load, lost-focus handlers keep minimum quantity, reorder point and
 * restock level consistent, and schedule edits are copied back to the object. LocationInfoChanged
 * is raised whenever the bound object's current item changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.NewProduct.InventoryLevelPages;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Infragistics.Win.Misc;

namespace WirelessClient.NewProduct
{
    /// <summary>
    /// Summary description for InventoryLevelView.
    /// </summary>
    public class InventoryLevelView : UserControl
    {
        #region Constants

        /// <summary>
        /// Permission signature passed to ApplicationClient.ItemPermission; any result other than
        /// full access makes the editors read-only.
        /// </summary>
        public const string signatureModify = "M008A002S001F008G001";

        #endregion
        #region varriables
        private Guid _locationID = Guid.Empty;
        /// <summary>
        /// The object every page control is bound to; it is replaced on each Init and is null only
        /// before the first Init, which is why several handlers check it.
        /// </summary>
        private ProductInventoryLocation _locationInfo = null;
        #endregion

        #region Windows Form Designer generated code
        private GroupBox groupBox1;
        private Label _lblInfo;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Panel panel1;
        private Panel panel2;
        private UltraExpandableGroupBox groupSchedule;
        private UltraExpandableGroupBoxPanel groupSchedulePanel;
        private InventoryLevelSheduleOrdering pageSchedule;
        private UltraExpandableGroupBox groupSOSParametersPage;
        private UltraExpandableGroupBoxPanel groupSOSParametersPanel;
        private InventoryLevelSOSParameters pageSOSParameters;
        private UltraExpandableGroupBox groupGeneral;
        private UltraExpandableGroupBoxPanel groupGeneralPanel;
        private InventoryLevelGeneral pageGeneral;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion
        #region public properties

        /// <summary>
        /// Queried anew on each read, so it reflects the permission at the time SetPermissions
        /// runs.
        /// </summary>
        private bool IsReadOnlyAccess
        {
            get
            {
                return ApplicationClient.ItemPermission(signatureModify) != wscommon.Accessible.FullAccess;
            }
        }

        public Guid LocationID
        {
            get { return _locationID; }
        }
        public ProductInventoryLocation LocationInfo
        {
            get { return _locationInfo; }
        }

        #endregion

        #region C'Tors and D'Tors
        /// <summary>
        /// Creates an instance for the <see cref="InventoryLevelView"/> class
        /// </summary>
        public InventoryLevelView() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Public Methodes
        /// <summary>
        /// locationID is used both to create a fresh location object when locationInfo is null and
        /// in the service query, and inherited is applied last because the CurrentChanged call
        /// below resets the Inherited flags to false.
        /// </summary>
        public void Init(int locationID, int productID, ProductInventoryLocation locationInfo, bool inherited)
        {
            // Unhooks from the previous object first; otherwise handlers pile up and the old
            // object's currency manager would keep raising LocationInfoChanged.
            if (_locationInfo != null)
            {
                this.BindingContext[_locationInfo].CurrentChanged -= new EventHandler(InventoryLevelView_CurrentChanged);
                pageSchedule.ScheduleChanged -= new EventHandler(pageSchedule_ScheduleChanged);
            }
            // WinForms throws when a second binding targets an already bound control property, so
            // all bindings are cleared before being re-added for the new object.
            pageGeneral.txtMinQuantity.DataBindings.Clear();
            pageGeneral.uceSupplier.DataBindings.Clear();
            pageSOSParameters.DataBindings.Clear();
            pageSOSParameters.txtReorderPoint.DataBindings.Clear();
            pageSOSParameters.txtRestockLevel.DataBindings.Clear();
            pageSOSParameters.txtCalcReorderPoint.DataBindings.Clear();
            pageSOSParameters.txtCalcRestockLevel.DataBindings.Clear();
            pageSOSParameters.txtCalcTrendPeriod.DataBindings.Clear();
            pageSchedule.DataBindings.Clear();
            _locationInfo = locationInfo;
            if (_locationInfo == null)
            {
                // With no object from the caller, a new one keyed only by the location id is
                // bound, so edits still have a target.
                _locationInfo = new ProductInventoryLocation(locationID);
            }
            pageGeneral.txtMinQuantity.DataBindings.Add("Text", _locationInfo, "MinQuantity");
            pageGeneral.uceSupplier.DataBindings.Add("Value", _locationInfo, "Supplier");
            pageSOSParameters.DataBindings.Add("SOSCalcType", _locationInfo, "SOSCalcType");
            pageSOSParameters.txtReorderPoint.DataBindings.Add("Text", _locationInfo, "ReorderPoint");
            pageSOSParameters.txtRestockLevel.DataBindings.Add("Text", _locationInfo, "RestockLevel");
            pageSOSParameters.txtCalcReorderPoint.DataBindings.Add("Text", _locationInfo, "ReorderPointPeriod");
            pageSOSParameters.txtCalcRestockLevel.DataBindings.Add("Text", _locationInfo, "RestockLevelPeriod");
            pageSOSParameters.txtCalcTrendPeriod.DataBindings.Add("Text", _locationInfo, "SalesTrendPeriod");
            // Removing before adding keeps exactly one subscription across repeated Init calls,
            // since removing a handler that is not attached does nothing.
            pageSOSParameters.SOSCalcTypeChanged -= new EventHandler(pageSOSParameters_SOSCalcTypeChanged);
            pageSOSParameters.SOSCalcTypeChanged += new EventHandler(pageSOSParameters_SOSCalcTypeChanged);
            pageSchedule.DataBindings.Add("ScheduleOrderingType", _locationInfo, "ScheduleOrderingType");
            // OnPropertyChanged pushes schedule values into the object as soon as the page
            // property changes, rather than on validation as for the other bindings.
            pageSchedule.DataBindings.Add("WeeklySchedule", _locationInfo, "WeeklySchedule", false, DataSourceUpdateMode.OnPropertyChanged);
            pageSchedule.DataBindings.Add("MontlySchedule", _locationInfo, "MontlySchedule", false, DataSourceUpdateMode.OnPropertyChanged);
            pageSchedule.ScheduleChanged += new EventHandler(pageSchedule_ScheduleChanged);
            this.BindingContext[_locationInfo].CurrentChanged += new EventHandler(InventoryLevelView_CurrentChanged);
            // Runs the handler once by hand so listeners learn of the new object right away, even
            // before any currency change fires.
            InventoryLevelView_CurrentChanged(this, EventArgs.Empty);
            // The query uses the object's current trend, reorder and restock periods and calc
            // type, so the figures match what the pages display.
            var salesInfo = TransportFacade.GetProductManager().ServiceOperation(o => o.GetInventoryLevelInfo(
                productID, locationID, Guid.Empty, _locationInfo.SalesTrendPeriod, _locationInfo.ReorderPointPeriod, _locationInfo.RestockLevelPeriod, _locationInfo.SOSCalcType), null);
            pageGeneral.lblOnHand.Text = salesInfo.OnHand.ToString();
            pageGeneral.lblOnOrder.Text = salesInfo.OnOrder.ToString();
            pageGeneral.lblInTransit.Text = salesInfo.InTransitIn.ToString();
            pageGeneral.lblInTransitIn.Text = salesInfo.InTransit.ToString();
            // A zero calc type or a location id of 0 shows fixed zero texts; otherwise each
            // label's Tag must hold a format string with a {0} slot, e.g. a trend average of 3.5
            // is formatted with "N" using the culture's default decimals before being inserted.
            if (_locationInfo.SOSCalcType == 0 || _locationInfo.LocationID == 0)
            {
                pageSOSParameters.lblSalesTrendAvg.Text = "0.00 units a day";
                pageSOSParameters.lblSalesRL.Text = "0 units";
                pageSOSParameters.lblSalesRP.Text = "0 units";
            }
            else // sos type is calc
            {
                pageSOSParameters.lblSalesTrendAvg.Text = string.Format((string)pageSOSParameters.lblSalesTrendAvg.Tag, salesInfo.SalesTrendDailyAvg.ToString("N"));
                pageSOSParameters.lblSalesRL.Text = string.Format((string)pageSOSParameters.lblSalesRL.Tag, salesInfo.SalesTrendRestockLevel);
                pageSOSParameters.lblSalesRP.Text = string.Format((string)pageSOSParameters.lblSalesRP.Tag, salesInfo.SalesTrendReorderPoint);
            }
            // The chained assignment sets the same flag on both pages.
            pageGeneral.Inherited = pageSOSParameters.Inherited = inherited;
        }

        /// <summary>
        /// Copies the calc type chosen on the page straight into the bound object when the page
        /// raises its change event.
        /// </summary>
        protected void pageSOSParameters_SOSCalcTypeChanged(object sender, EventArgs e)
        {
            LocationInfo.SOSCalcType = pageSOSParameters.SOSCalcType;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Releases designer-created components only on an explicit dispose, then lets the base
        /// class dispose child controls.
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

        #region InitializeComponents
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupSchedule = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.groupSchedulePanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.pageSchedule = new WirelessClient.NewProduct.InventoryLevelPages.InventoryLevelSheduleOrdering();
            this.groupSOSParametersPage = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.groupSOSParametersPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.pageSOSParameters = new WirelessClient.NewProduct.InventoryLevelPages.InventoryLevelSOSParameters();
            this.groupGeneral = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.groupGeneralPanel = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.pageGeneral = new WirelessClient.NewProduct.InventoryLevelPages.InventoryLevelGeneral();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this._lblInfo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSchedule)).BeginInit();
            this.groupSchedule.SuspendLayout();
            this.groupSchedulePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupSOSParametersPage)).BeginInit();
            this.groupSOSParametersPage.SuspendLayout();
            this.groupSOSParametersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).BeginInit();
            this.groupGeneral.SuspendLayout();
            this.groupGeneralPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 530);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.groupSchedule);
            this.panel2.Controls.Add(this.groupSOSParametersPage);
            this.panel2.Controls.Add(this.groupGeneral);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 395);
            this.panel2.TabIndex = 13;
            // 
            // groupSchedule
            // 
            this.groupSchedule.Controls.Add(this.groupSchedulePanel);
            this.groupSchedule.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSchedule.Expanded = false;
            this.groupSchedule.ExpandedSize = new System.Drawing.Size(394, 194);
            this.groupSchedule.Location = new System.Drawing.Point(0, 232);
            this.groupSchedule.Name = "groupSchedule";
            this.groupSchedule.Size = new System.Drawing.Size(394, 21);
            this.groupSchedule.SupportThemes = false;
            this.groupSchedule.TabIndex = 5;
            this.groupSchedule.Text = "Scheduled Ordering";
            this.groupSchedule.ExpandedStateChanged += new System.EventHandler(this.groupGeneral_ExpandedStateChanged);
            // 
            // groupSchedulePanel
            // 
            this.groupSchedulePanel.Controls.Add(this.pageSchedule);
            this.groupSchedulePanel.Location = new System.Drawing.Point(-10000, -10000);
            this.groupSchedulePanel.Name = "groupSchedulePanel";
            this.groupSchedulePanel.Size = new System.Drawing.Size(372, 172);
            this.groupSchedulePanel.TabIndex = 0;
            this.groupSchedulePanel.Visible = false;
            // 
            // pageSchedule
            // 
            this.pageSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSchedule.Location = new System.Drawing.Point(0, 0);
            this.pageSchedule.MontlySchedule = 0;
            this.pageSchedule.Name = "pageSchedule";
            this.pageSchedule.ScheduleOrderingType = 0;
            this.pageSchedule.Size = new System.Drawing.Size(372, 172);
            this.pageSchedule.TabIndex = 0;
            this.pageSchedule.WeeklySchedule = 0;
            // 
            // groupSOSParametersPage
            // 
            this.groupSOSParametersPage.Controls.Add(this.groupSOSParametersPanel);
            this.groupSOSParametersPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupSOSParametersPage.Expanded = false;
            this.groupSOSParametersPage.ExpandedSize = new System.Drawing.Size(394, 279);
            this.groupSOSParametersPage.Location = new System.Drawing.Point(0, 211);
            this.groupSOSParametersPage.Name = "groupSOSParametersPage";
            this.groupSOSParametersPage.Size = new System.Drawing.Size(394, 21);
            this.groupSOSParametersPage.SupportThemes = false;
            this.groupSOSParametersPage.TabIndex = 4;
            this.groupSOSParametersPage.Text = "Suggested Order System Parameters";
            this.groupSOSParametersPage.ExpandedStateChanged += new System.EventHandler(this.groupGeneral_ExpandedStateChanged);
            // 
            // groupSOSParametersPanel
            // 
            this.groupSOSParametersPanel.Controls.Add(this.pageSOSParameters);
            this.groupSOSParametersPanel.Location = new System.Drawing.Point(-10000, -10000);
            this.groupSOSParametersPanel.Name = "groupSOSParametersPanel";
            this.groupSOSParametersPanel.Size = new System.Drawing.Size(371, 285);
            this.groupSOSParametersPanel.TabIndex = 0;
            this.groupSOSParametersPanel.Visible = false;
            // 
            // pageSOSParameters
            // 
            this.pageSOSParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageSOSParameters.Location = new System.Drawing.Point(0, 0);
            this.pageSOSParameters.Name = "pageSOSParameters";
            this.pageSOSParameters.Size = new System.Drawing.Size(297, 285);
            this.pageSOSParameters.SOSCalcType = MelreVex.Wireless.Business.Entities.Product.SuggestedOrderingSystemCalcType.Defined;
            this.pageSOSParameters.TabIndex = 0;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Controls.Add(this.groupGeneralPanel);
            this.groupGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupGeneral.ExpandedSize = new System.Drawing.Size(394, 172);
            this.groupGeneral.Location = new System.Drawing.Point(0, 0);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(394, 211);
            this.groupGeneral.SupportThemes = false;
            this.groupGeneral.TabIndex = 3;
            this.groupGeneral.Text = "General";
            this.groupGeneral.ExpandedStateChanged += new System.EventHandler(this.groupGeneral_ExpandedStateChanged);
            // 
            // groupGeneralPanel
            // 
            this.groupGeneralPanel.Controls.Add(this.pageGeneral);
            this.groupGeneralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupGeneralPanel.Location = new System.Drawing.Point(3, 19);
            this.groupGeneralPanel.Name = "groupGeneralPanel";
            this.groupGeneralPanel.Size = new System.Drawing.Size(388, 189);
            this.groupGeneralPanel.TabIndex = 0;
            // 
            // pageGeneral
            // 
            this.pageGeneral.Location = new System.Drawing.Point(0, 0);
            this.pageGeneral.Name = "pageGeneral";
            this.pageGeneral.Size = new System.Drawing.Size(254, 186);
            this.pageGeneral.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ultraLabel2);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this._lblInfo);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 411);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 116);
            this.panel1.TabIndex = 12;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel2.Location = new System.Drawing.Point(3, 42);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(386, 28);
            this.ultraLabel2.TabIndex = 13;
            this.ultraLabel2.Text = "* On Hand is calculated only based on quantity in available for sale bins and bins" +
                " available for store transfer shipping if store is a warehouse.";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraLabel1.Location = new System.Drawing.Point(3, 74);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(386, 42);
            this.ultraLabel1.TabIndex = 12;
            this.ultraLabel1.Text = "** Calculations for sales trend Reorder Point and Restock Level parameters incl" +
                "ude primary vendor or warehouse processing time, transit time and % of defects";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.SystemColors.Info;
            this.label6.Location = new System.Drawing.Point(48, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(162, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "- Value inherited from top level";
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Black;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Location = new System.Drawing.Point(216, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(16, 16);
            this.label8.TabIndex = 11;
            // 
            // _lblInfo
            // 
            this._lblInfo.BackColor = System.Drawing.SystemColors.Info;
            this._lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lblInfo.Location = new System.Drawing.Point(8, 3);
            this._lblInfo.Name = "_lblInfo";
            this._lblInfo.Size = new System.Drawing.Size(72, 16);
            this._lblInfo.TabIndex = 9;
            this._lblInfo.Text = "Legend :";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.Info;
            this.label9.Location = new System.Drawing.Point(240, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 16);
            this.label9.TabIndex = 10;
            this.label9.Text = "- Value for current level";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gray;
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Location = new System.Drawing.Point(24, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 16);
            this.label7.TabIndex = 11;
            // 
            // InventoryLevelView
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "InventoryLevelView";
            this.Size = new System.Drawing.Size(400, 530);
            this.Load += new System.EventHandler(this.InventoryLevelView_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSchedule)).EndInit();
            this.groupSchedule.ResumeLayout(false);
            this.groupSchedulePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupSOSParametersPage)).EndInit();
            this.groupSOSParametersPage.ResumeLayout(false);
            this.groupSOSParametersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupGeneral)).EndInit();
            this.groupGeneral.ResumeLayout(false);
            this.groupGeneralPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Event handling

        #region InventoryLevelView
        /// <summary>
        /// Occurs when the <see cref="LocationInfo"/> property is changed
        /// </summary>
        [Browsable(true),
        Category("Action"),
        Description("Occurs when the LocationInfo property chaged")]
        public event EventHandler LocationInfoChanged;

        #endregion

        #region InventoryLevelView_CurrentChanged

        /// <summary>
        /// Any change of the bound item clears the Inherited marking on both pages, then notifies
        /// listeners with null event data.
        /// </summary>
        private void InventoryLevelView_CurrentChanged(object sender, EventArgs e)
        {
            pageGeneral.Inherited = false;
            pageSOSParameters.Inherited = false;
            if (LocationInfoChanged != null)
                LocationInfoChanged(this, null);
        }

        #endregion

        #region InventoryLevelView_Load

        /// <summary>
        /// Invoke runs SetPermissions synchronously on the control's thread; it is skipped in the
        /// designer, where permission and configuration lookups are not wanted.
        /// </summary>
        private void InventoryLevelView_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                Invoke(new ThreadStart(SetPermissions));
            }

            pageGeneral.txtMinQuantity.LostFocus += txtMinQuantity_LostFocus;
            // The reorder point box gets two handlers; the minimum-quantity check runs first on
            // the first focus loss, but because that handler removes and re-adds itself, later
            // losses run it after Control_LostFocus.
            pageSOSParameters.txtReorderPoint.LostFocus += new EventHandler(txtReorderPoint_LostFocus);
            pageSOSParameters.txtReorderPoint.LostFocus += new EventHandler(Control_LostFocus);
            pageSOSParameters.txtRestockLevel.LostFocus += new EventHandler(Control_LostFocus);
            pageSOSParameters.txtCalcReorderPoint.LostFocus += new EventHandler(Control_LostFocus);
            pageSOSParameters.txtCalcRestockLevel.LostFocus += new EventHandler(Control_LostFocus);
        }

        /// <summary>
        /// Detaches both minimum-quantity handlers while working, so that the Focus calls and the
        /// message box, which moves focus, do not set off the paired check again; both are
        /// re-attached at the end.
        /// </summary>
        private void txtReorderPoint_LostFocus(object sender, EventArgs e)
        {
            pageGeneral.txtMinQuantity.LostFocus -= txtMinQuantity_LostFocus;
            pageSOSParameters.txtReorderPoint.LostFocus -= txtReorderPoint_LostFocus;
            // An empty reorder point is not accepted and focus is sent back.
            if (pageSOSParameters.txtReorderPoint.Text == string.Empty)
            {
                pageSOSParameters.txtReorderPoint.Focus();
            }
            else
            {
                // The minimum quantity rule applies only to the Defined calc type; calculated
                // types skip it.
                if (pageSOSParameters.SOSCalcType == SuggestedOrderingSystemCalcType.Defined)
                {
                    try
                    {
                        // Non-numeric or out-of-range text in either box makes Convert throw,
                        // which lands in the catch and returns focus.
                        int minQty = Convert.ToInt32(pageGeneral.txtMinQuantity.Text);
                        if (Convert.ToInt32(pageSOSParameters.txtReorderPoint.Text) < minQty)
                        {
                            // For example, minimum 10 and reorder point 5 asks the user; Yes keeps
                            // the values, any other answer returns focus to the reorder point.
                            DialogResult dr = MessageBox.Show(ResManager.GetString(ResourceMessage.IVL_MinQtyBiggerThanRP), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr != DialogResult.Yes)
                                pageSOSParameters.txtReorderPoint.Focus();
                        }
                    }
                    catch
                    {
                        pageSOSParameters.txtReorderPoint.Focus();
                    }
                }
            }
            pageGeneral.txtMinQuantity.LostFocus += txtMinQuantity_LostFocus;
            pageSOSParameters.txtReorderPoint.LostFocus += txtReorderPoint_LostFocus;
        }

        /// <summary>
        /// Mirror of the reorder point check, run when the minimum quantity box loses focus; it
        /// returns focus to the minimum quantity box instead.
        /// </summary>
        private void txtMinQuantity_LostFocus(object sender, EventArgs e)
        {
            pageGeneral.txtMinQuantity.LostFocus -= txtMinQuantity_LostFocus;
            pageSOSParameters.txtReorderPoint.LostFocus -= txtReorderPoint_LostFocus;
            if (string.IsNullOrEmpty(pageGeneral.txtMinQuantity.Text))
            {
                pageGeneral.txtMinQuantity.Focus();
            }
            else
            {
                // With no reorder point entered yet, there is nothing to compare against, so the
                // check is skipped.
                if (!string.IsNullOrEmpty(pageSOSParameters.txtReorderPoint.Text))
                {
                    if (pageSOSParameters.SOSCalcType == SuggestedOrderingSystemCalcType.Defined)
                    {
                        try
                        {
                            int minQty = Convert.ToInt32(pageGeneral.txtMinQuantity.Text);
                            if (Convert.ToInt32(pageSOSParameters.txtReorderPoint.Text) < minQty)
                            {
                                DialogResult dr = MessageBox.Show(ResManager.GetString(ResourceMessage.IVL_MinQtyBiggerThanRP), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (dr != DialogResult.Yes)
                                    pageGeneral.txtMinQuantity.Focus();
                            }
                        }
                        catch
                        {
                            pageGeneral.txtMinQuantity.Focus();
                        }
                    }
                }
            }
            pageGeneral.txtMinQuantity.LostFocus += txtMinQuantity_LostFocus;
            pageSOSParameters.txtReorderPoint.LostFocus += txtReorderPoint_LostFocus;
        }

        /// <summary>
        /// Keeps reorder point at or below restock level, for both the defined values and the
        /// calculation periods, by adjusting the other value of the pair rather than the one just
        /// edited.
        /// </summary>
        private void Control_LostFocus(object sender, EventArgs e)
        {
            // disconnects from events
            pageSOSParameters.txtReorderPoint.LostFocus -= Control_LostFocus;
            pageSOSParameters.txtRestockLevel.LostFocus -= Control_LostFocus;
            pageSOSParameters.txtCalcReorderPoint.LostFocus -= Control_LostFocus;
            pageSOSParameters.txtCalcRestockLevel.LostFocus -= Control_LostFocus;
            string msg = ResManager.GetString(ResourceMessage.IVL_RPBiggerThanRL);
            // Only the four boxes hooked in Load reach this handler, and the branch chosen depends
            // on which one lost focus.
            TextBox txt = (TextBox)sender;
            if (txt == pageSOSParameters.txtReorderPoint)
            {
                try
                {
                    int rp = Convert.ToInt32(pageSOSParameters.txtReorderPoint.Text);
                    int rl = Convert.ToInt32(pageSOSParameters.txtRestockLevel.Text);
                    // For example, leaving reorder point at 20 with restock level 15 raises
                    // restock level to 20.
                    if (rp > rl)
                    {
                        // Writes both the object and the box so the shown and bound values agree
                        // at once.
                        _locationInfo.RestockLevel = rp;
                        pageSOSParameters.txtRestockLevel.Text = rp.ToString();
                        MessageBox.Show(msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch
                { }
            }
            else if (txt == pageSOSParameters.txtRestockLevel)
            {
                try
                {
                    int rp = Convert.ToInt32(pageSOSParameters.txtReorderPoint.Text);
                    int rl = Convert.ToInt32(pageSOSParameters.txtRestockLevel.Text);
                    // For example, leaving restock level at 15 with reorder point 20 lowers
                    // reorder point to 15.
                    if (rp > rl)
                    {
                        _locationInfo.ReorderPoint = rl;
                        pageSOSParameters.txtReorderPoint.Text = rl.ToString();
                        MessageBox.Show(msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch
                { }
            }
            else if (txt == pageSOSParameters.txtCalcReorderPoint)
            {
                try
                {
                    int rp = Convert.ToInt32(pageSOSParameters.txtCalcReorderPoint.Text);
                    int rl = Convert.ToInt32(pageSOSParameters.txtCalcRestockLevel.Text);
                    // The period pair follows the same rule: a longer reorder period raises the
                    // restock period to match.
                    if (rp > rl)
                    {
                        _locationInfo.RestockLevelPeriod = rp;
                        pageSOSParameters.txtCalcRestockLevel.Text = rp.ToString();
                        MessageBox.Show(msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch
                { }
            }
            else if (txt == pageSOSParameters.txtCalcRestockLevel)
            {
                try
                {
                    int rp = Convert.ToInt32(pageSOSParameters.txtCalcReorderPoint.Text);
                    int rl = Convert.ToInt32(pageSOSParameters.txtCalcRestockLevel.Text);
                    // A shorter restock period lowers the reorder period to match.
                    if (rp > rl)
                    {
                        _locationInfo.ReorderPointPeriod = rl;
                        pageSOSParameters.txtCalcReorderPoint.Text = rl.ToString();
                        MessageBox.Show(msg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch
                { }
            }
            // connects events
            pageSOSParameters.txtReorderPoint.LostFocus += Control_LostFocus;
            pageSOSParameters.txtRestockLevel.LostFocus += Control_LostFocus;
            pageSOSParameters.txtCalcReorderPoint.LostFocus += Control_LostFocus;
            pageSOSParameters.txtCalcRestockLevel.LostFocus += Control_LostFocus;
        }

        /// <summary>
        /// Copies both schedule values into the object when the page reports a change; before the
        /// first Init there is no object to update.
        /// </summary>
        private void pageSchedule_ScheduleChanged(object sender, EventArgs e)
        {
            if (_locationInfo == null)
                return;
            _locationInfo.WeeklySchedule = pageSchedule.WeeklySchedule;
            _locationInfo.MontlySchedule = pageSchedule.MontlySchedule;
        }

        #endregion

        /// <summary>
        /// Shared by all three expandable groups: scrolls the toggled group into view inside the
        /// scrolling panel.
        /// </summary>
        private void groupGeneral_ExpandedStateChanged(object sender, EventArgs e)
        {
            var group = sender as Control;
            panel2.ScrollControlIntoView(group);

            if (sender == groupSOSParametersPage)
            {
                // Toggling the suggested order group also moves the scroll position to a fixed
                // offset of 200 pixels.
                panel2.AutoScrollPosition = new Point(0, 200);
                if (_locationInfo != null)
                {
                    // Remove-then-add leaves exactly one CurrentChanged subscription on the
                    // current object.
                    BindingContext[_locationInfo].CurrentChanged -= new EventHandler(InventoryLevelView_CurrentChanged);
                    BindingContext[_locationInfo].CurrentChanged += new EventHandler(InventoryLevelView_CurrentChanged);
                }
            }
        }

        #endregion

        /// <summary>
        /// Applies access rights: supplier, SOS parameters and minimum quantity follow the
        /// permission, and the configuration flag can only switch the calculated option off, since
        /// it is combined with AND.
        /// </summary>
        private void SetPermissions()
        {
            pageGeneral.uceSupplier.ReadOnly = pageSOSParameters.ReadOnly = pageGeneral.txtMinQuantity.ReadOnly = IsReadOnlyAccess;
            pageSOSParameters.CalculatedChooserOption &= (bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment");
            // The schedule page is read-only without full access or when the configuration flag is
            // off; in the latter case a tooltip is enabled on the page.
            pageSchedule.ReadOnly = IsReadOnlyAccess || !(bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment");
            if (!(bool)Config.GetConfigurationParameter("SuggestedOrderSystem.AutoOrderPaiment"))
            {
                // show tooltip
                pageSchedule.EnableToolTip();
            }
        }
    }
}
