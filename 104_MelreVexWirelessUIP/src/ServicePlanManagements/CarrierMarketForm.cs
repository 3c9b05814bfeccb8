/*
 * A user control that shows a carrier's markets in a browser control filling its area, with a
 * toolbar manager docked on all four edges. The caller sets a carrier through SelectedCarrier,
 * which passes it on to the browser. A dictionary action manager, built on the toolbar manager,
 * raises create, delete and mark-active or mark-inactive events, and create opens a dialog for a
 * new market. When the browser's market selection changes, the form calls CheckButtonAccess.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelreVex.Wireless.UIP;
using BTBW = MelreVex.Wireless;
using MelreVex.Wireless.UIP.ServicePlanManagements;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.UIP.ServicePlanManagements.DialogBox;

namespace MelreVex.Wireless.UIP.ServicePlanManagements {
    public class CarrierMarketForm : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private CarrierMarketBrowserControl carrierMarketBrowserControl1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierMarketForm_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierMarketForm_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierMarketForm_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierMarketForm_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Backing field for SelectedCarrier; the browser keeps its own copy, set through
        /// OnSelectedCarrierChanged.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier _selectedCarrier;
        private SimpleDictionaryActionManager _dictionaryActionManager;

        public CarrierMarketForm() {
            InitializeComponent();
            // Must run after InitializeComponent, because ultraToolbarsManager1 is assigned there
            // and would still be null before it.
            _dictionaryActionManager = new SimpleDictionaryActionManager("Market", ultraToolbarsManager1);
            _dictionaryActionManager.ActionCreateFired += new EventHandler(_dictionaryActionManager_ActionCreateFired);
            _dictionaryActionManager.ActionDeletedFired += new EventHandler(_dictionaryActionManager_ActionDeletedFired);
            _dictionaryActionManager.ActionMarkActiveFired += new EventHandler(_dictionaryActionManager_ActionMarkActiveFired);
            _dictionaryActionManager.ActionMarkInactiveFired += new EventHandler(_dictionaryActionManager_ActionMarkInactiveFired);
        }

        /// <summary>
        /// The toolbar manager was created with this container, so disposing the container releases
        /// it; child controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.carrierMarketBrowserControl1 = new CarrierMarketBrowserControl();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CarrierMarketForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // carrierMarketBrowserControl1
            // 
            this.carrierMarketBrowserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.carrierMarketBrowserControl1.Location = new System.Drawing.Point(0, 0);
            this.carrierMarketBrowserControl1.Name = "carrierMarketBrowserControl1";
            this.carrierMarketBrowserControl1.SelectedCarrier = null;
            this.carrierMarketBrowserControl1.Size = new System.Drawing.Size(618, 358);
            this.carrierMarketBrowserControl1.TabIndex = 0;
            this.carrierMarketBrowserControl1.SelectedMarketChanged += new SelectedMarketChangedEventHandler(this.carrierMarketBrowserControl1_SelectedMarketChanged);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            // 
            // _CarrierMarketForm_Toolbars_Dock_Area_Left
            // 
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.Name = "_CarrierMarketForm_Toolbars_Dock_Area_Left";
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 358);
            this._CarrierMarketForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketForm_Toolbars_Dock_Area_Right
            // 
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(618, 0);
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.Name = "_CarrierMarketForm_Toolbars_Dock_Area_Right";
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 358);
            this._CarrierMarketForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketForm_Toolbars_Dock_Area_Top
            // 
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.Name = "_CarrierMarketForm_Toolbars_Dock_Area_Top";
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(618, 0);
            this._CarrierMarketForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketForm_Toolbars_Dock_Area_Bottom
            // 
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 358);
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.Name = "_CarrierMarketForm_Toolbars_Dock_Area_Bottom";
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(618, 0);
            this._CarrierMarketForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CarrierMarketForm
            // 
            this.Controls.Add(this.carrierMarketBrowserControl1);
            this.Controls.Add(this._CarrierMarketForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CarrierMarketForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CarrierMarketForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CarrierMarketForm_Toolbars_Dock_Area_Bottom);
            this.Name = "CarrierMarketForm";
            this.Size = new System.Drawing.Size(618, 358);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        public MelreVex.Wireless.Business2.ServicePlanManagements.Carrier SelectedCarrier { 
            get { 
                return _selectedCarrier; 
            } 
            set { 
                // Every assignment is pushed to the browser, including null and a repeat of the
                // same carrier.
                _selectedCarrier = value; 
                OnSelectedCarrierChanged(); 
            } 
        }
        private void OnSelectedCarrierChanged() {
            this.carrierMarketBrowserControl1.SelectedCarrier = this.SelectedCarrier;
        }

        /// <summary>
        /// Reads the selection from the browser on each call rather than caching it, so it always
        /// reflects the browser's current state.
        /// </summary>
        MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket GetSelectedMarket() { 
            return this.carrierMarketBrowserControl1.SelectedMarket; 
        }
        private void _dictionaryActionManager_ActionCreateFired(object sender, EventArgs e) {
            CreateNewItemDialog dialog = new CreateNewItemDialog();
            // Passes the dialog's title and its default prompt text.
            dialog.DoDialog("Create new Market", "New market ...");
        }
        private void _dictionaryActionManager_ActionDeletedFired(object sender, EventArgs e) { }
        private void _dictionaryActionManager_ActionMarkActiveFired(object sender, EventArgs e) { }
        private void _dictionaryActionManager_ActionMarkInactiveFired(object sender, EventArgs e) { }
        private void CheckButtonAccess() { }
        /// <summary>
        /// Runs each time the browser's selected market changes, so toolbar access can follow the
        /// new selection.
        /// </summary>
        private void carrierMarketBrowserControl1_SelectedMarketChanged(object sender, SelectedMarketChangedEventArgs e) {
            CheckButtonAccess();
        }
    }
}
