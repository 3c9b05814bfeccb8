/*
 * Hosts a data grid, built at bind time from a configurable class name, under a toolbar and a
 * counter label, and binds the grid's DataSource to a member of the bound document. OnBindDocument
 * drives setup: it creates the grid, binds it, lets the grid set itself up, and then subscribes to
 * grid events. Selection, mouse-down and row-deletion events call UpdateToolbar, which recomputes
 * the Delete state and the counter text. Toolbar clicks either run selection actions on the grid
 * or pass the tool key to the Viewer. When the parent form is first shown, the grid gets an
 * OnShownGrid call.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    /// <summary>
    /// Summary description for DetailsGridControl.
    /// </summary>
    public class DetailsGridControl : DocumentControlBase
    {
        /// <summary>
        /// Grid control
        /// </summary>
        private DetailsGridBase gridControl;
        /// <summary>
        /// Grid helper object
        /// </summary>
        private GridHelper gridHelper;
        /// <summary>
        /// Container that the toolbars manager is registered with, so Dispose releases it through
        /// this field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DocumentControlBase_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Its text is rewritten by UpdateToolbar, and ShowToolbar toggles its visibility together
        /// with the toolbar.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel labelCounter;
        
        /// <summary>
        /// When DesignMode is true the constructor returns early, and the "Details" default for
        /// BindingMember is not set.
        /// </summary>
        public DetailsGridControl() : base()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            if(this.DesignMode)
                return;
            BindingMember = "Details";
        }

        #region Properties
        /// <summary>
        /// CreateGridControl resolves this name with Type.GetType, so it must be resolvable that
        /// way (assembly-qualified for types outside the calling assembly and mscorlib). A change
        /// only takes effect the next time OnBindDocument runs.
        /// </summary>
        [Category("Wireless"), Description("Grid control class. Has to be a control inherited from DocumentDetailsGridBase"), DefaultValue(typeof(string), "ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase")]
        public string GridClassName
        {
            get {return gridClassNameValue;}
            set {gridClassNameValue = value;}
        }private string gridClassNameValue = "ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase";

        [Category("Wireless"), Description("Shows or hides the toolbar on the top of the grid"), DefaultValue(typeof(bool), "true")]
        public bool ShowToolbar
        {
            get {return this.toolbarsManager.Visible;}
            set 
            {
                this.toolbarsManager.Visible = value;
                this.labelCounter.Visible = value;
            }
        }
        
        [Category("Wireless"), Description("Shows or hides the Delete button on the toolbar"), DefaultValue(typeof(bool), "true")]
        public bool ShowDeleteButton
        {
            get 
            {
                // Indexing Tools by a key that does not exist throws, so the getter reports false
                // and the setter silently does nothing.
                try
                {
                    return this.toolbarsManager.Tools["Delete"].SharedProps.Visible;
                }
                catch
                {
                    return false;
                }
            }
            set 
            {
                try
                {
                    this.toolbarsManager.Tools["Delete"].SharedProps.Visible = value;
                }
                catch{}
            }
        }
        
        [ReadOnly(true), Browsable(false)]
        public DetailsGridBase GridControl
        {
            get {return gridControl;}
        }
        
        [Category("Wireless")]
        public UltraToolbarsManager ToolbarsManager
        {
            get {return toolbarsManager;}
        }
        #endregion

        #region Methods
		/// <summary>
		/// Does nothing until OnBindDocument has created the grid, and refreshes the toolbar after
		/// the grid reloads its data.
		/// </summary>
		public void UpdateData()
		{
            if(gridControl == null)
                return;
            gridControl.UpdateGridData();
            UpdateToolbar();
		}

		/// <summary>
		/// Clearing DataSource and the existing bindings before adding the new one leaves exactly
		/// one binding on DataSource. Any exception is swallowed, so a member the document lacks
		/// leaves the grid unbound without an error.
		/// </summary>
		public void RefreshBinding()
		{
            if(gridControl == null)
                return;
            if(Document == null)
                return;
			try
			{
                //
                // Clear the grid
                //
                gridControl.DataSource = null;
                gridControl.DataBindings.Clear();
				gridControl.DataBindings.Add("DataSource"/*property to bind to*/,
											Document/*data source*/,
                                            BindingMember);
                UpdateToolbar();
			}
			catch{}
		}

        [ReadOnly(true)]
        public override bool ReadOnly
        {
            get 
            {
                return base.ReadOnly;
            }
            set
            {
                // The grid receives the value first, then the toolbar is refreshed, and only then
                // is the base value stored.
                if (this.gridControl != null)
                    this.gridControl.ReadOnly = value;
                UpdateToolbar();
                base.ReadOnly = value;
            }
        }

		[Browsable(true), ReadOnly(false), Bindable(true)]
        [Category("Wireless"), Description("Member to bind to"), DefaultValue(typeof(string), "")]
		public override string BindingMember
		{
			get {return base.BindingMember;}
			set 
			{
				base.BindingMember = value;
			}
		}

		/// <summary>
		/// An empty or null BindingMember skips everything, so no grid is ever created. The order
		/// matters: the grid must exist before binding, and events are subscribed last.
		/// </summary>
		public override void OnBindDocument()
		{
            if(BindingMember == null || BindingMember.Length == 0)
                return;
			CreateGridControl();
            RefreshBinding();
            gridControl.OnSetupGrid();
            SetupToolbar();
		}

        private void CreateGridControl()
        {
            try 
            {
                // Type.GetType returns null for an unknown name, which makes CreateInstance throw.
                // A type not derived from DetailsGridBase fails the cast. Both go to the catch
                // below, which passes them to WorkspaceCore.HandleException.
                object newControl = Activator.CreateInstance(Type.GetType(GridClassName));
            	this.gridControl = (DetailsGridBase)newControl;
                this.gridControl.Dock = DockStyle.Fill;
                this.gridControl.Location = new System.Drawing.Point(0, 0);
                this.gridControl.Name = "gridControl";
                this.gridControl.Size = new System.Drawing.Size(400, 200);
                this.gridControl.TabIndex = 0;
				this.Controls.Add(this.gridControl);

                gridControl.Document = this.Document;
                this.gridControl.DisplayLayout.BorderStyle = UIElementBorderStyle.None;
                
                // "GridPopupMenu" is the popup menu tool defined in InitializeComponent, so the
                // grid's right-click menu shows the Cut/Copy/Paste/Delete and adjustment tools.
                toolbarsManager.SetContextMenuUltra(gridControl, "GridPopupMenu");

                //
                // Create grid helper
                //
                gridHelper = new GridHelper(gridControl);
                // Self-assignment runs the ReadOnly setter again, so the newly created grid picks
                // up the current read-only state and the toolbar is refreshed.
                ReadOnly = ReadOnly;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
		#endregion

		#region UI methods
		/// <summary>
		/// A right click on a non-empty grid selects the row under the pointer before the context
		/// menu opens, so Delete acts on that row.
		/// </summary>
		private void Grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			UpdateToolbar();
			if (e.Button != System.Windows.Forms.MouseButtons.Right)
				return;
			if (gridControl.Rows.Count == 0)
                return;
            gridHelper.SelectRowUnderCursor(e.Location);
		}

        private void Grid_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			UpdateToolbar();
		}

        private void Grid_AfterRowsDeleted(object sender, EventArgs e)
        {
            UpdateToolbar();
        }

		#region Event handlers
		private void gridControl_Invalidated(object sender, System.Windows.Forms.InvalidateEventArgs e)
		{
		}
    #endregion

		/// <summary>
		/// Handlers are added on every call, so each call to OnBindDocument adds another set of
		/// subscriptions to the new grid.
		/// </summary>
		private void SetupToolbar()
		{
            if(gridControl == null)
                return;
			UpdateToolbar();
			gridControl.AfterSelectChange +=new AfterSelectChangeEventHandler(Grid_AfterSelectChange);
			gridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(Grid_MouseDown);
            gridControl.AfterRowsDeleted += new EventHandler(Grid_AfterRowsDeleted);
			gridControl.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.gridControl_Invalidated);
		}

        /// <summary>
        /// Each guard and the catch make this a no-op in the designer, before the grid exists, or
        /// when a tool key is missing.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            try
            {
                if(this.DesignMode)
                    return;
                if(this.gridControl == null)
                    return;
                //Show Delete button if there is active and selected row
                toolbarsManager.Tools["Delete"].SharedProps.Enabled = this.gridHelper.GetRowOnSelection() != null && gridControl.CanBeDeleted(this.gridHelper.GetRowOnSelection()) && !ReadOnly;
                //Hide all unused buttons
                toolbarsManager.Tools["Cut"].SharedProps.Visible = false;
                toolbarsManager.Tools["Copy"].SharedProps.Visible = false;
                toolbarsManager.Tools["Paste"].SharedProps.Visible = false;
                // The counter is built from the grid's Count and two localized words that
                // GetFormattedString chooses between.
                labelCounter.Text = ValnoLia.Documents.UI.Controls.CounterLabelControl.GetFormattedString(gridControl.Count, GetLocalizedString("ProductWord"), GetLocalizedString("ProductsWord"));
            }
            catch {}
        }
		#endregion

		#region Event handlers
		/// <summary>
		/// "New" is handled and ignored. Any other key, such as "AdjAdd" or "ExtMode", is forwarded
		/// to Viewer.OnClickCustomTool.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Delete": 
					DeleteSelectedRows(); 
					break;
				case "Select All": 
					SelectAll(); 
					break;
				case "Deselect All": 
					DeselectAll(); 
					break;
				case "Inverse Selection": 
					InverseSelection(); 
					break;
				case "Copy": 
					CopyClipboard(); 
					break;
				case "Paste": 
					PasteClipboard(); 
					break;
				case "Cut": 
					CutClipboard(); 
					break;
				case "New": 
					break;
				default :
                    Viewer.OnClickCustomTool(e.Tool.Key);
                    break;
			}
		}
        #endregion

		#region Grid tool actions

		/// <summary>
		/// Picks the row to delete in this order: the first selected row becomes active, else the
		/// active row is selected, else the active cell's row is selected. Then ActiveRow is
		/// deleted. Example: with rows 3 and 5 selected, row 3 becomes active and is the one passed
		/// to DeleteRow.
		/// </summary>
		protected void DeleteSelectedRows()
		{
            if(gridControl == null)
                return;
			if (gridControl.Selected.Rows.Count > 0)
				gridControl.ActiveRow = gridControl.Selected.Rows[0];
			else
				if (gridControl.ActiveRow != null)
					gridControl.ActiveRow.Selected = true;
				else
					if (gridControl.ActiveCell != null)
						gridControl.ActiveCell.Row.Selected = true;
			gridControl.DeleteRow (gridControl.ActiveRow);
		}

		protected void SelectAll()
		{
            if(gridControl == null)
                return;
			// Rows.All returns the top-level rows, which are cast to a row array so they can be
			// added to the selection in one call.
			gridControl.Selected.Rows.AddRange((UltraGridRow[])gridControl.Rows.All);
		}

		protected void DeselectAll()
		{
            if(gridControl == null)
                return;
			gridControl.Selected.Rows.Clear();
		}

		/// <summary>
		/// Unselected rows are collected before the selection is cleared, because clearing would
		/// otherwise lose which rows were selected. Example: with five rows and rows 1 and 2
		/// selected, rows 0, 3 and 4 end up selected.
		/// </summary>
		protected void InverseSelection()
		{
            if(gridControl == null)
                return;
			//
			//Create a temp collection to keep
			//
			System.Collections.Generic.List<UltraGridRow> rowList = new System.Collections.Generic.List<UltraGridRow>();
			//
			//Get all unselected rows
			//
			foreach (UltraGridRow row in gridControl.Rows)
			{
				if (!gridControl.Selected.Rows.Contains (row))
					rowList.Add (row);
			}
			//
			//Unselect currently selected rows
			//
			gridControl.Selected.Rows.Clear();
			//
			//Select all others
			//
			foreach (UltraGridRow row in rowList.ToArray())
            {
				gridControl.Selected.Rows.Add (row);
            }
		}

		protected void CopyClipboard()
		{
		}

		protected void PasteClipboard()
		{
		}

		protected void CutClipboard()
		{
		}
		#endregion

        #region Load/Unload methods
        /// <summary>
        /// The parent form is reached through the Viewer. A failure here, such as a missing Viewer,
        /// goes to WorkspaceCore.HandleException and leaves the Shown handler unsubscribed.
        /// </summary>
        private void DetailsGridControl_Load(object sender, System.EventArgs e)
        {
            if(this.DesignMode)
                return;
            try
            {
                this.Viewer.ParentForm.Shown += new EventHandler(ParentForm_Shown);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs when the hosting form is first shown, after OnBindDocument has created the grid,
        /// and forwards to the grid's OnShownGrid.
        /// </summary>
        private void ParentForm_Shown(object sender, EventArgs e)
        {
            this.GridControl.OnShownGrid();
        }
        #endregion

        #region Overrides
		/// <summary>
		/// The toolbars manager is released through components. The grid and the labels are child
		/// controls, which the base Control.Dispose disposes.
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Tool keys appear more than once here because toolsManager.Tools holds the shared
		/// definitions (caption, category, visibility) and the toolbar and popup menu hold
		/// instances that refer to them by key. The adjustment tools start hidden, and their clicks
		/// reach the Viewer through the default branch of ToolbarsManager_ToolClick.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjSub");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjSub");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ExtMode", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdj");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("GridPopupMenu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Copy");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ExtMode", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjSub");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjSub");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdj");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AdjSub");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjAdd");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdjSub");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ExtMode", "");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ManAdj");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this._DocumentControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._DocumentControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DocumentControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.labelCounter = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// _DocumentControlBase_Toolbars_Dock_Area_Left
			// 
			this._DocumentControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._DocumentControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DocumentControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._DocumentControlBase_Toolbars_Dock_Area_Left.Name = "_DocumentControlBase_Toolbars_Dock_Area_Left";
			this._DocumentControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 343);
			this._DocumentControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
			// 
			// toolbarsManager
			// 
			this.toolbarsManager.DesignerFlags = 1;
			this.toolbarsManager.DockWithinContainer = this;
			this.toolbarsManager.SettingsKey = "DetailsGridControl.toolbarsManager";
			this.toolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.FloatingLocation = new System.Drawing.Point(171, 245);
			ultraToolbar1.FloatingSize = new System.Drawing.Size(198, 24);
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            stateButtonTool1,
            buttonTool6});
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			ultraToolbar1.Text = "MainBar";
			this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			buttonTool7.SharedPropsInternal.Caption = "Delete";
			buttonTool8.SharedPropsInternal.Caption = "Cut";
			buttonTool9.SharedPropsInternal.Caption = "Copy";
			buttonTool10.SharedPropsInternal.Caption = "Paste";
			popupMenuTool1.SharedPropsInternal.Caption = "GridPopupMenu";
			buttonTool14.InstanceProps.IsFirstInGroup = true;
			stateButtonTool2.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            stateButtonTool2,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19});
			buttonTool20.SharedPropsInternal.Caption = "Create System Adjustment Add";
			buttonTool20.SharedPropsInternal.Category = "Adjustment";
			buttonTool20.SharedPropsInternal.Visible = false;
			buttonTool21.SharedPropsInternal.Caption = "Create System Adjustment Subtract";
			buttonTool21.SharedPropsInternal.Category = "Adjustment";
			buttonTool21.SharedPropsInternal.Visible = false;
			buttonTool22.SharedPropsInternal.Caption = "Apply Count Change";
			buttonTool22.SharedPropsInternal.Category = "Adjustment";
			buttonTool22.SharedPropsInternal.Visible = false;
			buttonTool23.SharedPropsInternal.Caption = "Apply Count Change";
			buttonTool23.SharedPropsInternal.Category = "Adjustment";
			buttonTool23.SharedPropsInternal.Visible = false;
			stateButtonTool3.SharedPropsInternal.Caption = "Extended Mode";
			stateButtonTool3.SharedPropsInternal.Category = "Adjustment";
			stateButtonTool3.SharedPropsInternal.Visible = false;
			buttonTool24.SharedPropsInternal.Caption = "Apply Count Change";
			buttonTool24.SharedPropsInternal.Category = "Adjustment";
			buttonTool24.SharedPropsInternal.Visible = false;
			this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            popupMenuTool1,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            stateButtonTool3,
            buttonTool24});
			this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
			// 
			// _DocumentControlBase_Toolbars_Dock_Area_Right
			// 
			this._DocumentControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._DocumentControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DocumentControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(729, 25);
			this._DocumentControlBase_Toolbars_Dock_Area_Right.Name = "_DocumentControlBase_Toolbars_Dock_Area_Right";
			this._DocumentControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 343);
			this._DocumentControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
			// 
			// _DocumentControlBase_Toolbars_Dock_Area_Top
			// 
			this._DocumentControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._DocumentControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DocumentControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DocumentControlBase_Toolbars_Dock_Area_Top.Name = "_DocumentControlBase_Toolbars_Dock_Area_Top";
			this._DocumentControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(729, 25);
			this._DocumentControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
			// 
			// _DocumentControlBase_Toolbars_Dock_Area_Bottom
			// 
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 368);
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Name = "_DocumentControlBase_Toolbars_Dock_Area_Bottom";
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(729, 0);
			this._DocumentControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
			// 
			// labelCounter
			// 
			this.labelCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.BackColor = System.Drawing.Color.Transparent;
			appearance1.BackColor2 = System.Drawing.Color.Transparent;
			appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Container;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance1.FontData.BoldAsString = "True";
			appearance1.FontData.Name = "Tahoma";
			appearance1.FontData.SizeInPoints = 11F;
			appearance1.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance1.TextHAlignAsString = "Right";
			appearance1.TextVAlignAsString = "Middle";
			this.labelCounter.Appearance = appearance1;
			this.labelCounter.Location = new System.Drawing.Point(555, 2);
			this.labelCounter.Name = "labelCounter";
			this.labelCounter.Size = new System.Drawing.Size(171, 15);
			this.labelCounter.TabIndex = 18;
			this.labelCounter.Text = "1";
			// 
			// DetailsGridControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.labelCounter);
			this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._DocumentControlBase_Toolbars_Dock_Area_Bottom);
			this.Name = "DetailsGridControl";
			this.Size = new System.Drawing.Size(729, 368);
			this.Load += new System.EventHandler(this.DetailsGridControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
