/*
 * A WinForms user control that shows a read-only caption box with a drop-down panel holding a
 * checkbox list of product features, plus a toolbar of filter modes (AND, OR, NOT, ANY). SetData
 * fills the list and clears it. Each check change starts a half-second timer, and its tick caps
 * the number of checked items, rebuilds the caption and the comma-separated ID string in
 * SelectedRecords, and raises ItemChecked. The mode buttons act as a radio group: a click stores
 * the mode, rebuilds the caption and raises ModeChanged, and clicking ANY also clears every check.
 * Hover tooltips go through a second timer when ShowToolTip is set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using BusinessBase;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Localization;

namespace WirelessClient.NewProduct.Components
{
    public class FeatureSelector : LocalizationUserControlBase
    {
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextBox;
        private System.Windows.Forms.ListView listView1;
        public System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private ColumnHeader columnName;
        private Button btnSelectAll;
        private Button btnUnSelectAll;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Deadline half a second after the latest ItemCheck; timer1_Tick measures against it.
        /// </summary>
        private DateTime time;
        /// <summary>
        /// Cleared by every check change and set by the tick that runs the recompute, so one burst
        /// of changes is handled once.
        /// </summary>
        private bool MessageShowed;
        private Panel panel2;
        private ToolBar toolBar1;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton2;
        private System.Windows.Forms.Timer timer2;
        /// <summary>
        /// Zero means no cap in both SelectAll and ComboGridControl_ItemChecked.
        /// </summary>
        private int _maxCheckedItems;
        /// <summary>
        /// Item under the mouse at the last MouseMove; timer2_Tick reads it to build the tooltip.
        /// </summary>
        private ListViewItem _lastItem;
        private bool _showToolTip;
        private Infragistics.Win.ToolTip ultraToolTipManager1;

        /// <summary>
        /// Creates the tooltip, bound to listView1, on first access.
        /// </summary>
        private Infragistics.Win.ToolTip ToolTipManager
        {
            get
            {
                if (ultraToolTipManager1 == null)
                {
                    ultraToolTipManager1 = new Infragistics.Win.ToolTip(listView1);
                }
                return ultraToolTipManager1;
            }
        }

        public event EventHandler ModeChanged;

        TimeSpan leave = new TimeSpan(0);
        /// <summary>
        /// Holds the key of the last clicked mode tool; it is written only by
        /// ultraToolbarsManager1_ToolClick.
        /// </summary>
        private string _filterMode = "AND";
        public string FilterMode
        {
            get { return _filterMode; }
        }

        /// <summary>
        /// Comma-separated Tag values of the checked items; CalculateCaption appends to it.
        /// </summary>
        string _records = string.Empty;
        private Panel panel2_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panel2_Toolbars_Dock_Area_Bottom;

        /// <summary>
        /// After the designer setup, the toolbar's width is split evenly across its buttons, so 235
        /// / 2 gives 117 pixels each. HandleCreated is hooked so tooltip setup is queued once the
        /// list has a window handle.
        /// </summary>
        public FeatureSelector()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            if (toolBar1.Buttons.Count != 0)
            {
                toolBar1.ButtonSize = new Size(toolBar1.Width / toolBar1.Buttons.Count, toolBar1.ButtonSize.Height);
            }
            listView1.HandleCreated += this.listView1_HandleCreated;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarLogic = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarLogic");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AND", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("OR", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NOT", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ANY", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("AND", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("OR", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("NOT", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ANY", "");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonAll = new Infragistics.Win.UltraWinEditors.EditorButton("All");
            Infragistics.Win.UltraWinEditors.EditorButton editorButtonNone = new Infragistics.Win.UltraWinEditors.EditorButton("None");
            Infragistics.Win.UltraWinEditors.DropDownEditorButton editorButton3 = new Infragistics.Win.UltraWinEditors.DropDownEditorButton("SelectButton");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureSelector));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2_Fill_Panel = new System.Windows.Forms.Panel();
            this._panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this._panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.ultraTextBox = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnUnSelectAll = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Location = new System.Drawing.Point(0, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(237, 220);
            this.panel1.TabIndex = 29;
            this.panel1.Visible = false;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel2_Fill_Panel);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Left);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Right);
            this.panel2.Controls.Add(this.toolBar1);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Top);
            this.panel2.Controls.Add(this._panel2_Toolbars_Dock_Area_Bottom);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 165);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(235, 53);
            this.panel2.TabIndex = 29;
            // 
            // panel2_Fill_Panel
            // 
            this.panel2_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel2_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2_Fill_Panel.Location = new System.Drawing.Point(0, 97);
            this.panel2_Fill_Panel.Name = "panel2_Fill_Panel";
            this.panel2_Fill_Panel.Size = new System.Drawing.Size(235, 0);
            this.panel2_Fill_Panel.TabIndex = 1;
            // 
            // _panel2_Toolbars_Dock_Area_Left
            // 
            this._panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 97);
            this._panel2_Toolbars_Dock_Area_Left.Name = "_panel2_Toolbars_Dock_Area_Left";
            this._panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 0);
            this._panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this.panel2;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            toolbarLogic.DockedColumn = 0;
            toolbarLogic.DockedRow = 0;
            toolbarLogic.Text = "toolbarLogic";
            toolbarLogic.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1,
            stateButtonTool2,
            stateButtonTool3,
            stateButtonTool4});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbarLogic});
            stateButtonTool5.SharedProps.Caption = "     AND     ";
            stateButtonTool5.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool6.SharedProps.Caption = "     OR     ";
            stateButtonTool6.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool7.SharedProps.Caption = "     NOT     ";
            stateButtonTool7.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            stateButtonTool8.SharedProps.Caption = "ANY";
            stateButtonTool8.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool5,
            stateButtonTool6,
            stateButtonTool7,
            stateButtonTool8});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _panel2_Toolbars_Dock_Area_Right
            // 
            this._panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(235, 97);
            this._panel2_Toolbars_Dock_Area_Right.Name = "_panel2_Toolbars_Dock_Area_Right";
            this._panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 0);
            this._panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.AutoSize = false;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2});
            this.toolBar1.ButtonSize = new System.Drawing.Size(22, 22);
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.Location = new System.Drawing.Point(0, 69);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(235, 28);
            this.toolBar1.TabIndex = 0;
            this.toolBar1.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.ImageIndex = 3;
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Tag = "Select";
            this.toolBarButton1.Text = "Select All";
            this.toolBarButton1.ToolTipText = "Select All";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.ImageIndex = 4;
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Tag = "UnSelect";
            this.toolBarButton2.Text = "Un Select All";
            this.toolBarButton2.ToolTipText = "Un Select All";
            // 
            // _panel2_Toolbars_Dock_Area_Top
            // 
            this._panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panel2_Toolbars_Dock_Area_Top.Name = "_panel2_Toolbars_Dock_Area_Top";
            this._panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(235, 69);
            this._panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _panel2_Toolbars_Dock_Area_Bottom
            // 
            this._panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 53);
            this._panel2_Toolbars_Dock_Area_Bottom.Name = "_panel2_Toolbars_Dock_Area_Bottom";
            this._panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(235, 0);
            this._panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(233, 167);
            this.listView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView1.TabIndex = 28;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listView1_ItemCheck);
            this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.Width = 200;
            // 
            // ultraTextBox
            // 
            this.ultraTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.ultraTextBox.Appearance = appearance1;
            editorButtonAll.Key = "All";
            editorButtonAll.Text = "";
            editorButtonAll.Visible = false;
            editorButtonNone.Key = "None";
            editorButtonNone.Text = "";
            editorButtonNone.Visible = false;
            editorButton3.Control = this.panel1;
            editorButton3.Key = "SelectButton";
            editorButton3.Text = "";
            this.ultraTextBox.ButtonsRight.Add(editorButtonAll);
            this.ultraTextBox.ButtonsRight.Add(editorButtonNone);
            this.ultraTextBox.ButtonsRight.Add(editorButton3);
            this.ultraTextBox.Location = new System.Drawing.Point(0, 0);
            this.ultraTextBox.Name = "ultraTextBox";
            this.ultraTextBox.ReadOnly = true;
            this.ultraTextBox.Size = new System.Drawing.Size(240, 21);
            this.ultraTextBox.TabIndex = 0;
            this.ultraTextBox.BeforeEditorButtonDropDown += new Infragistics.Win.UltraWinEditors.BeforeEditorButtonDropDownEventHandler(this.ultraTextBox_BeforeEditorButtonDropDown);
            this.ultraTextBox.AfterEditorButtonCheckStateChanged += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_AfterEditorButtonCheckStateChanged);
            this.ultraTextBox.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.ultraTextBox_EditorButtonClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAll.Image")));
            this.btnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAll.Location = new System.Drawing.Point(44, 324);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(112, 36);
            this.btnSelectAll.TabIndex = 29;
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnUnSelectAll
            // 
            this.btnUnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUnSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("btnUnSelectAll.Image")));
            this.btnUnSelectAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnSelectAll.Location = new System.Drawing.Point(92, 416);
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.Size = new System.Drawing.Size(104, 36);
            this.btnUnSelectAll.TabIndex = 29;
            this.btnUnSelectAll.TabStop = false;
            this.btnUnSelectAll.Text = "UnSelect All";
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // 
            // FeatureSelector
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ultraTextBox);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnUnSelectAll);
            this.Name = "FeatureSelector";
            this.Size = new System.Drawing.Size(240, 552);
            this.Load += new System.EventHandler(this.ComboGridControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Each feature's Name is shown and its ID goes into Tag, which CalculateCaption later
        /// copies into SelectedRecords. The list sorts ascending, so rows follow name order, not
        /// collection order.
        /// </summary>
        public void SetData(FLCollection featureCollection)
        {
            listView1.Items.Clear();

            foreach (ProductFeature item in featureCollection)
            {
                ListViewItem lswItem = new ListViewItem(new string[] { item.Name });
                lswItem.Tag = item.ID;
                listView1.Items.Add(lswItem);
            }

            // The new rows start unchecked, so this mainly rebuilds the caption and raises
            // ItemChecked at once.
            UnSelectAll();
            (ultraToolbarsManager1.Toolbars[0].Tools["ANY"] as StateButtonTool).Checked = true;
        }

        /// <summary>
        /// ItemCheck fires before the item's state changes, so CheckedItems is still stale here.
        /// Deferring through timer1 lets the recompute see the new state, and each further change
        /// pushes the deadline back.
        /// </summary>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            MessageShowed = false;
            time = DateTime.Now.AddSeconds(0.5);

            timer1.Enabled = true;
            return;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Example: ItemCheck at t sets time to t+0.5s. The first tick near t+0.5s gives leave
            // close to zero, so its Seconds part is 0 and the handlers run once, as does a tick held
            // back a second or more; MessageShowed blocks a second run.
            leave = DateTime.Now - time;

            if (leave.Seconds >= 0 && !MessageShowed)
            {
                MessageShowed = true;
                timer1.Enabled = false;

                ComboGridControl_ItemChecked(this, new EventArgs());
                OnItemChecked(this, new EventArgs());
            }
        }

        /// <summary>
        /// The getter returns the caption box text, not the base text; the setter stores the value
        /// and mirrors it into the box.
        /// </summary>
        public override string Text
        {
            get
            {
                return ultraTextBox.Text;
            }
            set
            {
                base.Text = value;
                ultraTextBox.Text = base.Text;
            }
        }

        /// <summary>
        /// Clears the checks, then simulates a click on ANY so the mode, the other buttons' states
        /// and ModeChanged all update as if the user had clicked it.
        /// </summary>
        public void Reset()
        {
            UnSelectAll();
            ultraToolbarsManager1_ToolClick(ultraToolbarsManager1, new ToolClickEventArgs(ultraToolbarsManager1.Toolbars[0].Tools["ANY"], null));
        }

        /// <summary>
        /// Exposes the list view itself, so callers can read or change items directly.
        /// </summary>
        public ListView Control
        {
            get
            {
                return this.listView1;
            }
        }

        #region ItemCheckedHandler
        /// <summary>
        /// Raised only after the caption and SelectedRecords have been rebuilt.
        /// </summary>
        public event ItemCheckedHandler ItemChecked;

        private void OnItemChecked(Object sender, EventArgs e)
        {
            ItemCheckedHandler handler = ItemChecked;
            if (handler != null)
                handler(sender, e);
        }

        #endregion

        /// <summary>
        /// In ANY mode only the localized ANY text is shown, with no mode prefix, and
        /// SelectedRecords is left alone. Otherwise tags are appended without resetting
        /// SelectedRecords, so callers set it to "," first. Example: mode OR with A (tag 3) and B
        /// (tag 7) checked out of five gives "OR : A, B" and ",3,7,".
        /// </summary>
        public void CalculateCaption()
        {
            ultraTextBox.Text = string.Empty;

            if (_filterMode == "ANY")
            {
                ultraTextBox.Text = GetLocalizedString("Text_Any");
                return;
            }

            if (listView1.Items.Count == 0)
            {
                ultraTextBox.Text = GetLocalizedString("Text_None");
            }
            else if (listView1.CheckedItems.Count != listView1.Items.Count)
            {
                foreach (ListViewItem listItem in listView1.CheckedItems)
                {
                    // ListViewItem.Text is the first subitem's text; with more columns, a blank
                    // first column falls back to the second.
                    if (listItem.SubItems.Count == 1)
                        ultraTextBox.Text += listItem.Text + ", ";
                    else
                        ultraTextBox.Text += (listItem.SubItems[0].Text.Trim() != string.Empty ? listItem.SubItems[0].Text.Trim() : listItem.SubItems[1].Text.Trim()) + ", ";

                    this.SelectedRecords += listItem.Tag.ToString() + ",";
                }
            }
            else
            {
                // Every item is checked: the caption says All, but the tags are still collected.
                foreach (ListViewItem listItem in listView1.CheckedItems)
                {
                    this.SelectedRecords += listItem.Tag.ToString() + ",";
                }
                ultraTextBox.Text = GetLocalizedString("Text_All");
            }


            // Reached when nothing is checked in the partial branch.
            if (ultraTextBox.Text == string.Empty)
            {
                ultraTextBox.Text = GetLocalizedString("Text_SelectProductFeatures");
            }
            // Removes the separator left after the last name.
            if (ultraTextBox.Text.EndsWith(", "))
            {
                ultraTextBox.Text = ultraTextBox.Text.Substring(0, ultraTextBox.Text.Length - 2);
            }

            ultraTextBox.Text = _filterMode + " : " + ultraTextBox.Text;
        }

        /// <summary>
        /// Runs the full recompute: clears the error, resets SelectedRecords to "," so
        /// CalculateCaption can append to it, enforces the cap, rebuilds the caption and then
        /// shortens it to fit.
        /// </summary>
        private void ComboGridControl_ItemChecked(object sender, EventArgs e)
        {
            errorProvider1.SetError(this, string.Empty);

            //valueText check
            ultraTextBox.Text = string.Empty;
            SelectedRecords = ",";

            if (MaxCheckedItems > 0)
            {
                if (listView1.CheckedItems.Count > MaxCheckedItems)
                {
                    // Warns, then keeps only the first MaxCheckedItems checked rows in list order.
                    // Each uncheck raises ItemCheck again, so a later tick repeats the recompute,
                    // and by then the count is within the cap.
                    MessageBox.Show(ResManager.GetString(ResourceMessage.Warning_Excess_Selection), ResManager.GetString(ResourceMessage.MessageBox_TitleInformation));
                    // Copying first means unchecking does not change the collection being looped
                    // over.
                    ArrayList al = new ArrayList();
                    al.AddRange(listView1.CheckedItems);
                    foreach (ListViewItem item in al)
                    {
                        if (al.IndexOf(item) >= MaxCheckedItems)
                        {
                            item.Checked = false;
                        }
                    }
                }
            }

            CalculateCaption();

            string textTemp = string.Empty;
            int location = 0;
            // Keeps the longest prefix ending at a comma whose "prefix ..." is narrower than the
            // box minus 40 pixels. Example: "AND : A, B, C" is too wide and "AND : A ..." fits but
            // "AND : A, B ..." does not, so the caption becomes "AND : A, ...". If even the first
            // prefix is too wide, only " ..." remains.
            if (this.TextWidth() > ultraTextBox.Width)
            {
                for (int i = 0; i < listView1.CheckedItems.Count; i++)
                {
                    location = ultraTextBox.Text.IndexOf(",", location + 1);
                    if (location == -1 || ultraTextBox.Width - 40 <= TextWidth(string.Format("{0} {1}", ultraTextBox.Text.Substring(0, location), "...")))
                    {
                        break;
                    }
                    textTemp = ultraTextBox.Text.Substring(0, location) + ",";
                }
                ultraTextBox.Text = textTemp + " ...";
            }
        }

        /// <summary>
        /// Measures the current caption in the box's font with no layout limit and truncates to
        /// whole pixels; the Graphics and StringFormat are disposed on each call.
        /// </summary>
        private int TextWidth()
        {
            Graphics g = ultraTextBox.CreateGraphics();
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            SizeF fitSize = g.MeasureString(ultraTextBox.Text, ultraTextBox.Font, new SizeF(0, 0), strFormat);
            strFormat.Dispose();
            g.Dispose();
            return (int)(fitSize.Width);
        }

        /// <summary>
        /// Same measurement as TextWidth() for an arbitrary string, used to test truncated
        /// prefixes.
        /// </summary>
        private int TextWidth(string text)
        {
            Graphics g = ultraTextBox.CreateGraphics();
            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Near;
            SizeF fitSize = g.MeasureString(text, ultraTextBox.Font, new SizeF(0, 0), strFormat);
            strFormat.Dispose();
            g.Dispose();
            return (int)(fitSize.Width);
        }

        #region

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            UnSelectAll();
        }

        private void ultraTextBox_BeforeEditorButtonDropDown(object sender, BeforeEditorButtonDropDownEventArgs e)
        {
            SetSize();
        }

        /// <summary>
        /// Sizes the drop-down at 17 pixels per row plus 57 for margin and toolbars, capped at 201
        /// with scrolling on. Example: 8 items give 193 with no scroll; 9 give 210, which is capped
        /// to 201 and scrolls.
        /// </summary>
        public void SetSize()
        {
            panel1.Height = listView1.Items.Count * 17 + 5 + 52;
            if (panel1.Height > 201)
            {
                listView1.Scrollable = true;
                panel1.Height = 201;
            }
            else
            {
                listView1.Scrollable = false;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        #endregion

        #region property

        public string SelectedRecords
        {
            get { return _records; }
            set { _records = value; }
        }

        /// <summary>
        /// With a cap, rows are checked in list order up to index MaxCheckedItems - 1 and the loop
        /// stops there. The recompute and ItemChecked run right away, and changed rows also start
        /// timer1, which repeats them later.
        /// </summary>
        public void SelectAll()
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if (MaxCheckedItems == 0)
                {
                    item.Checked = true;
                }
                else
                {
                    if (item.Index < MaxCheckedItems)
                    {
                        item.Checked = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }
            ComboGridControl_ItemChecked(this, new EventArgs());
            OnItemChecked(this, new EventArgs());
        }

        /// <summary>
        /// Unchecks every checked row, then recomputes and raises ItemChecked immediately instead
        /// of waiting for timer1.
        /// </summary>
        public void UnSelectAll()
        {
            foreach (ListViewItem item in listView1.CheckedItems)
            {
                item.Checked = false;
            }
            ComboGridControl_ItemChecked(this, new EventArgs());
            OnItemChecked(this, new EventArgs());
        }

        private void ultraTextBox_AfterEditorButtonCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
        }

        /// <summary>
        /// Only the All and None editor buttons act here, and the designer starts both hidden; the
        /// SelectButton drop-down and any other key are ignored.
        /// </summary>
        private void ultraTextBox_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "All":
                    this.SelectAll();
                    break;
                case "None":
                    this.UnSelectAll();
                    break;
                default:
                    return;
            }
        }

        public int MaxCheckedItems
        {
            get { return _maxCheckedItems; }
            set { _maxCheckedItems = value; }
        }

        /// <summary>
        /// When nothing is checked, the error icon shows the current caption and false is returned.
        /// </summary>
        public bool IsItemsChecked()
        {
            if (listView1.CheckedItems.Count == 0)
            {
                errorProvider1.SetError(this, ultraTextBox.Text);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Acts on the caption box's All editor button by key.
        /// </summary>
        public bool AllButtonEnable
        {
            get { return this.ultraTextBox.ButtonsRight["All"].Enabled; }
            set { this.ultraTextBox.ButtonsRight["All"].Enabled = value; }
        }

        public bool AllButtonVisible
        {
            get { return this.ultraTextBox.ButtonsRight["All"].Visible; }
            set { this.ultraTextBox.ButtonsRight["All"].Visible = value; }
        }

        public override string ToString()
        {
            return base.ToString();
        }

        #endregion

        public void SetErrorProvider(string message)
        {
            errorProvider1.SetError(this, message);
        }

        #region ToolBar
        /// <summary>
        /// Toolbar buttons are told apart by their Tag strings, which are set in the designer.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            switch (e.Button.Tag.ToString())
            {
                case "Select":
                    this.SelectAll();
                    break;
                case "UnSelect":
                    this.UnSelectAll();
                    break;
                default:
                    return;
            }
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        #region ToolTip

        /// <summary>
        /// Does nothing unless ShowToolTip is set. Leaving all rows clears the tip and stops
        /// timer2; entering a new row starts timer2 (default interval 100 ms), while moving within
        /// the same row changes nothing.
        /// </summary>
        private void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.ShowToolTip)
                return;

            ListViewItem item = this.listView1.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                this.ToolTipManager.ToolTipText = string.Empty;
                this.timer2.Enabled = false;
            }
            else
            {
                if (item != this._lastItem)
                {
                    this.timer2.Tick += new EventHandler(this.timer2_Tick);
                    this.timer2.Enabled = true;
                }
            }
            this._lastItem = item;
        }

        /// <summary>
        /// For a one-column row the tip shows its text; for two columns it shows both, spaced
        /// apart, with a border and shadow. Other column counts show nothing. The timer then stops
        /// and one Tick subscription is removed.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (this._lastItem.SubItems.Count == 1)
            {
                this.ToolTipManager.ToolTipText = this._lastItem.Text;
                this.ToolTipManager.Show();
            }
            else if (this._lastItem.SubItems.Count == 2)
            {
                this.ToolTipManager.ToolTipText = string.Format("{0}    {1}", this._lastItem.SubItems[0].Text, this._lastItem.SubItems[1].Text);
                this.ToolTipManager.BorderStyle = ToolTipBorderStyle.FixedSingle;
                this.ToolTipManager.DisplayShadow = true;
                this.ToolTipManager.Show();
            }

            this.timer2.Enabled = false;
            this.timer2.Tick -= new EventHandler(this.timer2_Tick);
        }

        public bool ShowToolTip
        {
            get { return _showToolTip; }
            set { _showToolTip = value; }
        }

        /// <summary>
        /// Forces window handles for the control and the list; any failure is shown in a message
        /// box titled with the control's name.
        /// </summary>
        public void InitToolTip()
        {
            try
            {
                CreateControl();
                if (!listView1.IsHandleCreated)
                    listView1.CreateControl();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Name);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer captions with localized text, looking up buttons by name, and
        /// applies the shared toolbar style to the mode toolbar.
        /// </summary>
        private void ComboGridControl_Load(object sender, EventArgs e)
        {
            toolBar1.Buttons["toolBarButton1"].Text = GetLocalizedString("toolBarButton1_SelectAll");
            toolBar1.Buttons["toolBarButton1"].ToolTipText = GetLocalizedString("toolBarButton1_SelectAll");

            toolBar1.Buttons["toolBarButton2"].Text = GetLocalizedString("toolBarButton2_UnselectAll");
            toolBar1.Buttons["toolBarButton2"].ToolTipText = GetLocalizedString("toolBarButton2_UnselectAll");

            ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(ultraToolbarsManager1);
        }

        /// <summary>
        /// BeginInvoke defers InitToolTip until the message loop runs, after this handle-creation
        /// event has returned.
        /// </summary>
        private void listView1_HandleCreated(object sender, EventArgs e)
        {
            this.BeginInvoke(new ThreadStart(InitToolTip));
        }

        /// <summary>
        /// Button index 0 is the Select All button.
        /// </summary>
        public bool EnabledSelectAllButton
        {
            get { return this.toolBar1.Buttons[0].Enabled; }
            set { this.toolBar1.Buttons[0].Enabled = value; }
        }

        /// <summary>
        /// ANY clears every check before the mode switch. The handler is detached while the other
        /// state buttons are unchecked, so those changes cannot re-enter it. Then the mode is
        /// stored, SelectedRecords is reset to "," for CalculateCaption to append to, and
        /// ModeChanged is raised with the original sender.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(Object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == "ANY")
                this.UnSelectAll();

            ultraToolbarsManager1.ToolClick -= new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            foreach (var item in ultraToolbarsManager1.Toolbars[0].Tools)
            {
                StateButtonTool tool = item as StateButtonTool;
                if (tool != null && tool != e.Tool)
                    tool.Checked = false;
            }

            ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(ultraToolbarsManager1_ToolClick);
            this._filterMode = e.Tool.Key;
            this.SelectedRecords = ",";
            this.CalculateCaption();

            if (this.ModeChanged != null)
                this.ModeChanged(sender, new EventArgs());
        }
    }
}
