/*
 * Shows a list, read from a named property of a bound object, in an Infragistics grid, with a
 * toolbar of actions above it. Setting DataSource or ListMember clears the cached property
 * descriptor and rebuilds everything. The list value is bound to the grid, each IDataObject item's
 * StateChanged event is hooked, and toolbar buttons are made from the actions of the source object
 * and of the list's item type. Row colours, images and editability come from presentation settings
 * and per-property attributes, and button enabled states are re-evaluated whenever selection or
 * item state changes. Columns with a field constraint are edited in an overlay textbox that
 * replaces the grid's editor; the grid's layout events and Escape write the box's text back to the
 * cell and hide it.
 */
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using System.Resources;
using System.Linq;

namespace MelreVex.Wireless.UIP
{
    /// <summary>
    /// Summary description for ObjectGridExplorer.
    /// </summary>
    public class ObjectGridExplorer : System.Windows.Forms.UserControl
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private System.Windows.Forms.Panel ObjectGridExplorer_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectGridExplorer_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing store for DataSource: the object whose property named by ListMember yields the
        /// displayed list.
        /// </summary>
        private object _selectedObject;
        private string _listMember;

        /// <summary>
        /// Cached descriptor of the ListMember property. It is reset to null whenever DataSource or
        /// ListMember changes and filled lazily by ListMemberPropertyDescriptor.
        /// </summary>
        private PropertyDescriptor _listMemberProperty = null;
        /// <summary>
        /// Maps a property name (which is also the column key) to the PropertyDescriptor of a
        /// property that has a field constraint. It is filled in InitializeLayout and read when a
        /// cell enters edit mode.
        /// </summary>
        private Hashtable _fieldConstraints;
        /// <summary>
        /// Maps a column key to its overlay textbox. Each box is created on first use and reused
        /// afterwards.
        /// </summary>
        private Hashtable _fieldConstraintsTextBoxes;
        /// <summary>
        /// Compared for exact equality with the grid's error text in ultraGrid1_Error.
        /// </summary>
        private const string ERROR_CONVERT_STRING_TO_INT = "Unable to convert from: System.String to System.Int32";

        public ObjectGridExplorer()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches StateChanged from the bound items before disposal, so that the items'
                // delegates no longer point at this control.
                UnbindIDataObject();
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
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.ObjectGridExplorer_Fill_Panel = new System.Windows.Forms.Panel();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ObjectGridExplorer_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ToolClick += new ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // ObjectGridExplorer_Fill_Panel
            // 
            this.ObjectGridExplorer_Fill_Panel.Controls.Add(this.ultraGrid1);
            this.ObjectGridExplorer_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.ObjectGridExplorer_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectGridExplorer_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.ObjectGridExplorer_Fill_Panel.Name = "ObjectGridExplorer_Fill_Panel";
            this.ObjectGridExplorer_Fill_Panel.Size = new System.Drawing.Size(576, 372);
            this.ObjectGridExplorer_Fill_Panel.TabIndex = 0;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(576, 372);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.ultraGrid1.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGrid1_InitializeRow);
            this.ultraGrid1.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.ultraGrid1_Error);
            this.ultraGrid1.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGrid1_AfterSelectChange);
            this.ultraGrid1.AfterColRegionSize += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionSize);
            this.ultraGrid1.AfterColRegionScroll += new Infragistics.Win.UltraWinGrid.ColScrollRegionEventHandler(this.ultraGrid1_AfterColRegionScroll);
            this.ultraGrid1.AfterRowActivate += new System.EventHandler(this.ultraGrid1_AfterRowActivate);
            this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
            this.ultraGrid1.AfterColPosChanged += new Infragistics.Win.UltraWinGrid.AfterColPosChangedEventHandler(this.ultraGrid1_AfterColPosChanged);
            this.ultraGrid1.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.ultraGrid1_BeforeCellUpdate);
            this.ultraGrid1.AfterRowRegionSize += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionSize);
            this.ultraGrid1.AfterRowResize += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ultraGrid1_AfterRowResize);
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.AfterRowRegionScroll += new Infragistics.Win.UltraWinGrid.RowScrollRegionEventHandler(this.ultraGrid1_AfterRowRegionScroll);
            this.ultraGrid1.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeCellDeactivate);
            this.ultraGrid1.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGrid1_BeforeEnterEditMode);
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Left
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Left";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Right
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Right";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Top
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Top";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ObjectGridExplorer_Toolbars_Dock_Area_Bottom
            // 
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 372);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Name = "_ObjectGridExplorer_Toolbars_Dock_Area_Bottom";
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(576, 0);
            this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ObjectGridExplorer
            // 
            this.Controls.Add(this.ObjectGridExplorer_Fill_Panel);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ObjectGridExplorer_Toolbars_Dock_Area_Bottom);
            this.Name = "ObjectGridExplorer";
            this.Size = new System.Drawing.Size(576, 372);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ObjectGridExplorer_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Every assignment triggers a full rebuild, even when the same object is assigned again.
        /// </summary>
        public object DataSource
        {
            get { return _selectedObject; }
            set
            {
                _selectedObject = value;
                this.OnDataSourceChanged();
            }
        }

        /// <summary>
        /// Name of the property on DataSource that returns the list. Changing it rebuilds the grid
        /// against the same DataSource.
        /// </summary>
        public string ListMember
        {
            get { return _listMember; }
            set
            {
                _listMember = value;
                this.OnListMemberChanged();
            }
        }

        private void OnDataSourceChanged()
        {
            // Open overlays are closed first, so their text is written into the cells of the list
            // that is still bound.
            HideEditControls();

            // With no source, the grid is emptied and its layout reset to auto-fit columns without
            // row selectors.
            if (DataSource == null)
            {
                UnbindIDataObject();
                ultraGrid1.DataSource = null;
                ultraGrid1.ResetDisplayLayout();
                ultraGrid1.DisplayLayout.AutoFitColumns = true;
                ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            }
            else
            {
                lock (this)
                {
                    // Dropping the cached descriptor makes the next lookup run against the new
                    // source's type.
                    _listMemberProperty = null;
                }
                OnRefreshSource();
            }
        }

        /// <summary>
        /// Unlike a DataSource change, this does not close open overlays before rebuilding.
        /// </summary>
        private void OnListMemberChanged()
        {
            lock (this)
            {
                _listMemberProperty = null;
            }
            OnRefreshSource();
        }

        /// <summary>
        /// Lazily looks up the property named ListMember on DataSource. It returns null when either
        /// is null, or when no property has that name. For example, ListMember "Items" on an object
        /// that exposes Items yields that descriptor, while an unknown name yields null and leaves
        /// the grid empty. A null result is not cached, so the lookup repeats on every access.
        /// </summary>
        private PropertyDescriptor ListMemberPropertyDescriptor
        {
            get
            {
                lock (this)
                {
                    if (_listMemberProperty == null)
                    {
                        if (DataSource == null)
                            return null;
                        if (ListMember == null)
                            return null;

                        _listMemberProperty = TypeDescriptor.GetProperties(DataSource)[ListMember];
                    }
                    return _listMemberProperty;
                }
            }
        }

        private void OnRefreshSource()
        {
            try
            {
                // BeginUpdate suspends grid painting. The finally block calls EndUpdate even when
                // the method returns early.
                ultraGrid1.BeginUpdate();
                // Must run before the grid's DataSource is cleared, because UnbindIDataObject
                // finds the old items through ultraGrid1.DataSource.
                UnbindIDataObject();
                ultraGrid1.DataSource = null;

                // Without a descriptor the grid stays empty and the toolbar is left as it was.
                if (ListMemberPropertyDescriptor == null)
                    return;

                // The property's current value becomes the grid's data source.
                ultraGrid1.DataSource = ListMemberPropertyDescriptor.GetValue(DataSource);

                // BindIDataObject casts the data source straight to IList, so the property value
                // must be a non-null IList; anything else throws here.
                BindIDataObject();

                InfragisticsControls.ApplyDefaultGridSettings(ultraGrid1);
                OnRefreshMenu();
            }
            finally
            {
                ultraGrid1.EndUpdate();
            }
            // Runs after EndUpdate, so activating and selecting the first row fires
            // AfterRowActivate, which restyles the row and rechecks the buttons.
            if (ultraGrid1.Rows.Count > 0)
            {
                ultraGrid1.ActiveRow = ultraGrid1.Rows[0];
                ultraGrid1.ActiveRow.Selected = true;
            }

        }

        /// <summary>
        /// Связать объекты с их представлениями
        /// </summary>
        private void BindIDataObject()
        {
            // Связать объекты и их представления
            foreach (object entity in (IList)ultraGrid1.DataSource)
            {
                // Removing the handler before adding it leaves exactly one subscription per item,
                // even if binding runs twice or the same item occurs twice in the list.
                if (entity is MelreVex.Data.IDataObject)
                {
                    ((MelreVex.Data.IDataObject)entity).StateChanged -= new MelreVex.Data.StateChangedHandler(ObjectGridExplorer_StateChanged);
                    ((MelreVex.Data.IDataObject)entity).StateChanged += new MelreVex.Data.StateChangedHandler(ObjectGridExplorer_StateChanged);
                }
            }
        }

        /// <summary>
        /// Uses an as-cast, so a null or non-IList data source makes this a no-op.
        /// </summary>
        private void UnbindIDataObject()
        {
            IList list = ultraGrid1.DataSource as IList;
            if (list == null) return;
            foreach (object entity in list)
            {
                if (entity is MelreVex.Data.IDataObject)
                {
                    ((MelreVex.Data.IDataObject)entity).StateChanged -= new MelreVex.Data.StateChangedHandler(ObjectGridExplorer_StateChanged);
                }
            }
        }

        /// <summary>
        /// Collection of objects
        /// </summary>
        private object ListSource
        {
            // Reads the list afresh from DataSource through the cached descriptor, rather than
            // taking it from the grid.
            get
            {
                if (ListMemberPropertyDescriptor != null && DataSource != null)
                    return ListMemberPropertyDescriptor.GetValue(DataSource);
                else
                    return null;
            }
        }

        private void OnRefreshMenu()
        {
            try
            {
                // Window redraw is frozen while the toolbar is cleared and rebuilt. The finally
                // block releases it with IntPtr.Zero, even on the early return below.
                ObjectExplorerHelper.LockWindowUpdate(this.Handle);
                ultraToolbarsManager1.BeginUpdate();
                ultraToolbarsManager1.Toolbars.Clear();
                ultraToolbarsManager1.Tools.Clear();

                // Actions of the source object itself. The result is an ArrayList of ActionData
                // items.
                ArrayList actions = ObjectExplorerHelper.GetObjectActions(DataSource, null); // Список (ActionData)

                object source = ListSource;
                if (source != null)
                {
                    // Actions of the list's item type are appended after those of the source
                    // object, so the source object's buttons come first.
                    Type type = ObjectExplorerHelper.GetListIndexerType(source);
                    actions.AddRange(ObjectExplorerHelper.GetObjectActions(type));
                }

                // Returning here skips CheckButtonAccess, which would find no toolbar anyway.
                if (actions.Count == 0)
                {
                    return;
                }
                // CheckButtonAccess finds this toolbar by the name "DataSource", so the two must
                // match.
                UltraToolbar toolBar = ultraToolbarsManager1.Toolbars.AddToolbar("DataSource");
                toolBar.IsMainMenuBar = true;
                toolBar.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
                toolBar.Settings.AllowCustomize = DefaultableBoolean.False;
                toolBar.Settings.GrabHandleStyle = GrabHandleStyle.Hidden;

                foreach (ActionData action in actions)
                {
                    // The key joins the component type name and the method name, for example
                    // "Orders" and "Approve" give "Orders.Approve". The Tag carries the ActionData
                    // that ToolClick and CheckButtonAccess read.
                    ButtonTool button = new ButtonTool(action.Action.ComponentTypeName + "." + action.Action.ActionMethodName);
                    button.SharedProps.Tag = action;
                    button.SharedProps.AppearancesSmall.Appearance.Image = action.Action.GetImage();
                    button.SharedProps.Caption = action.Action.Title;
                    ultraToolbarsManager1.Tools.Add(button);
                    // The tool is registered in the manager first, because the toolbar adds it by
                    // key.
                    toolBar.Tools.AddTool(button.Key);
                }

            }
            finally
            {
                ultraToolbarsManager1.EndUpdate();
                ObjectExplorerHelper.LockWindowUpdate(IntPtr.Zero);
            }
            // Sets the enabled state of each new button for the current selection.
            CheckButtonAccess();
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Commits the grid's pending row edit and writes back any overlay text, so the action
            // sees the current values.
            ultraGrid1.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.CommitRow); 
            HideEditControls();

            if (e.Tool.SharedProps.Tag is ActionData)
            {
                ActionData action = (ActionData)e.Tool.SharedProps.Tag;
                // Actions with a null Source do nothing when clicked.
                if (action.Source != null)
                {
                    object actionSource = action.Source;
                    // Type.Missing marks an action that applies to the grid's selected object
                    // rather than to a fixed source.
                    if (actionSource.Equals(System.Type.Missing))
                        actionSource = ObjectExplorerHelper.InfragisticGrid_GetSelectedObject(ultraGrid1);
                    ActionAttribute.FireAction(action.Action, actionSource);
                    // Called directly so rows are restyled and buttons rechecked even if no item
                    // raises StateChanged.
                    ObjectGridExplorer_StateChanged(this, new MelreVex.Data.StateChangedEventArgs());
                }
            }
        }

        private void ultraGrid1_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            SetView(e.Row);
        }

        /// <summary>
        /// Styles one row from the presentation settings of its list object; when the settings are
        /// null, the cells are left untouched. Each cell gets the settings' colour and image. A
        /// cell is made read-only when the settings are read-only or allowEdit is false; otherwise
        /// the column's PropertyViewSettingsAttribute decides.
        /// </summary>
        private void SetView(UltraGridRow row)
        {
            ObjectUserPresentationSetting settings = ObjectUserPresentationBase.GetSettings(row.ListObject);
            // The row object's runtime type, used below to look up each column's attribute by its
            // key.
            Type t = row.ListObject.GetType();

            if (settings != null)
            {
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    row.Cells[i].Appearance.ForeColor = settings.ViewColor;
                    row.Cells[i].Appearance.Image = settings.ViewImage;
                    // Activation is set on the row's own cell, so each row keeps its own
                    // editability. Rows whose settings are null leave their cells unchanged.
                    if (settings.ReadOnly || !allowEdit)
                        row.Cells[i].Activation = Activation.NoEdit;
                    else
                    {
                        PropertyViewSettingsAttribute attr = ObjectExplorerHelper.GetPropertyViewSettingsAttribute(t, row.Cells[i].Column.Key);
                        row.Cells[i].Activation = (attr != null && attr.ReadOnly) ? Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                    }
                }
            }
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            // Re-applies the view to the newly activated row.
            if (ultraGrid1.ActiveRow != null)
            {
                SetView(ultraGrid1.ActiveRow);
                CheckButtonAccess();
            }
        }

        private void ultraGrid1_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // Button states depend on the selection, so they are rechecked after every selection
            // change.
            CheckButtonAccess();
        }

        private void CheckButtonAccess()
        {
            // Without actions OnRefreshMenu adds no "DataSource" toolbar, and there is nothing to enable.
            if (!ultraToolbarsManager1.Toolbars.Exists("DataSource"))
                return;
            // Passed to FireAllowed for actions that follow the grid selection.
            object selectedObject = UltraWinGridHelper.GetSelectedObjects(ultraGrid1);
            // Every tool on this toolbar is a ButtonTool with an ActionData Tag, as created in
            // OnRefreshMenu.
            foreach (ButtonTool button in ultraToolbarsManager1.Toolbars["DataSource"].Tools)
            {
                ActionData action = (ActionData)button.SharedProps.Tag;
                // Actions without an allowed-check keep their current enabled state.
                if (action.Action.HasAllowedMethod)
                {
                    bool allowed = true;
                    // Actions with a null or Type.Missing Source are checked against the grid
                    // selection; the rest are checked against their fixed source.
                    if (action.Source == null || action.Source.Equals(System.Type.Missing))
                        allowed = action.Action.FireAllowed(selectedObject);
                    else
                        allowed = action.Action.FireAllowed(action.Source);
                    button.SharedProps.Enabled = allowed;
                }
            }
        }


        /// <summary>
        /// Restyles every top-level row and rechecks the buttons. ToolClick and CellChange call it
        /// directly as well.
        /// </summary>
        private void ObjectGridExplorer_StateChanged(object source, MelreVex.Data.StateChangedEventArgs e)
        {
            foreach (UltraGridRow row in ultraGrid1.Rows)
                SetView(row);
            CheckButtonAccess();
        }

        /// <summary>
        /// Created lazily on first access.
        /// </summary>
        private Hashtable FieldConstraints
        {
            get
            {
                lock (this)
                {
                    if (_fieldConstraints == null)
                        _fieldConstraints = new Hashtable();
                    return _fieldConstraints;
                }
            }
        }


        /// <summary>
        /// Records the constrained properties of the list's item type by name. It then applies each
        /// column's PropertyViewSettingsAttribute, orders the columns, and finally sets allowEdit.
        /// Columns that have an attribute keep the activation set from the attribute; the others
        /// follow allowEdit.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            Type typeOfList = ObjectExplorerHelper.GetListIndexerType(ultraGrid1.DataSource);

            if (FieldConstraintAttribute.HasPropertyWithFieldConstraint(typeOfList))
            {
                PropertyDescriptor[] collection = FieldConstraintAttribute.GetPropertyWithFieldConstraint(typeOfList);
                foreach (PropertyDescriptor prop in collection)
                {
                    this.FieldConstraints[prop.Name] = prop;
                }
            }

            Type t = ObjectExplorerHelper.GetListIndexerType(e.Layout.Grid.DataSource);
            if (e.Layout.Grid.DataSource != null)
            {
                foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
                {
                    PropertyViewSettingsAttribute attr = ObjectExplorerHelper.GetPropertyViewSettingsAttribute(t, column.Key);
                    if (attr != null)
                    {
                        // An empty DisplayName keeps the grid's default caption.
                        if (attr.DisplayName != String.Empty)
                            column.Header.Caption = attr.DisplayName;
                        
                        // Fixes the width: Width 80 gives MaxWidth 80 and MinWidth 79.
                        if (attr.Width > 0)
                        {
                            column.Width = attr.Width;
                            column.MaxWidth = attr.Width;
                            column.MinWidth = attr.Width - 1;
                        }

                        column.CellActivation = attr.ReadOnly ? Infragistics.Win.UltraWinGrid.Activation.NoEdit : Infragistics.Win.UltraWinGrid.Activation.AllowEdit;

                        // The column is hidden when ItemPermission returns a nonzero value, and
                        // shown when it returns zero.
                        if (attr.PermissionSignature != null && attr.PermissionSignature != String.Empty)
                            column.Hidden = (int)(WirelessClient.ApplicationClient.ItemPermission(attr.PermissionSignature)) == 0 ? false : true;
                    }
                }
            }
            
            OrderGridColumns(e.Layout.Grid);

            // Stored in the field because SetView reads it for every row.
            allowEdit = ProcessComponentHelper.CanModify(ultraGrid1.DataSource);
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                // Only columns without an attribute take their activation from allowEdit.
                if (!ObjectExplorerHelper.IsHasPropertyViewSettingsAttribute(t, column.Key))
                    column.CellActivation = allowEdit ? Activation.AllowEdit : Activation.NoEdit;
            }
        }

        private void OrderGridColumns(UltraGridBase grid)
        {
            // Matches the runtime type's simple name only. For "ContractTypes", the "Active"
            // column is moved to visible position 3.
            if (grid.DataSource.GetType().Name == "ContractTypes")
            {
                grid.DisplayLayout.Bands[0].Columns["Active"].Header.VisiblePosition = 3;
            }
        }

        private Hashtable FieldConstraintTextBoxes
        {
            get
            {
                lock (this)
                {
                    if (_fieldConstraintsTextBoxes == null)
                        _fieldConstraintsTextBoxes = new Hashtable();
                    return _fieldConstraintsTextBoxes;
                }
            }
        }

        /// <summary>
        /// Returns the overlay box for a column, creating it on first use. The box starts hidden,
        /// has its handlers attached, and is added to this control rather than to the grid.
        /// FieldConstraints must hold the key, which BeforeEnterEditMode checks before calling.
        /// </summary>
        private FieldConstraintTextBox GetFieldConstraintTextBox(string fieldName)
        {
            lock (FieldConstraintTextBoxes)
            {
                if (!FieldConstraintTextBoxes.Contains(fieldName))
                {
                    // The box is built from the field constraint of the recorded property
                    // descriptor.
                    FieldConstraintTextBox fctb = new FieldConstraintTextBox(FieldConstraintAttribute.GetFieldConstraint((PropertyDescriptor)FieldConstraints[fieldName]));
                    FieldConstraintTextBoxes[fieldName] = fctb;
                    fctb.Visible = false;
                    fctb.TextChanged += new EventHandler(fctb_TextChanged);
                    fctb.EscapeFired += new EventHandler(fctb_EscapeFired);
                    fctb.NextControlFired += new EventHandler(fctb_NextControlFired);
                    // Being a child of this control lets BringToFront place the box above the grid
                    // panel. Its bounds are therefore in this control's coordinates.
                    this.Controls.Add(fctb);
                }
            }
            return (FieldConstraintTextBox)FieldConstraintTextBoxes[fieldName];
        }

        private void ultraGrid1_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // For constrained columns, the grid's editor is replaced by the overlay box placed
            // over the cell. Other columns edit normally.
            UltraGridCell activeCell = UltraGrid.ActiveCell;
            if (activeCell == null)
                return;

            CellUIElement element = (CellUIElement)activeCell.GetUIElement(UltraGrid.ActiveRowScrollRegion, UltraGrid.ActiveColScrollRegion);

            // Without a UI element for the cell, the grid's own editor is used.
            if (element == null)
                return;

            // Cell rectangle offset by the grid's location, with 24 pixels added to y. For
            // example, a cell at (100, 40) in a grid at (0, 0) gives a box at (100, 64).
            int x = element.RectInsideBorders.Location.X + UltraGrid.Location.X;
            int y = element.RectInsideBorders.Location.Y + UltraGrid.Location.Y + 24;
            int w = element.RectInsideBorders.Width;
            int h = element.RectInsideBorders.Height;

            if (FieldConstraints[activeCell.Column.Key] != null)
            {
                FieldConstraintTextBox fieldConstraintTextBox = GetFieldConstraintTextBox(activeCell.Column.Key);
                fieldConstraintTextBox.SetBounds(x,
                                                    y,
                                                    w,
                                                    h);
                fieldConstraintTextBox.Text = Convert.ToString(activeCell.Value);
                // AcceptChanges is called right after the cell text is loaded and before the box
                // is shown; fctb_EscapeFired later calls Rollback on the same box.
                fieldConstraintTextBox.AcceptChanges();
                fieldConstraintTextBox.Visible = true;
                fieldConstraintTextBox.BackColor = activeCell.Appearance.BackColor;
                fieldConstraintTextBox.ForeColor = activeCell.Appearance.ForeColor;
                fieldConstraintTextBox.BorderStyle = BorderStyle.FixedSingle;
                fieldConstraintTextBox.Multiline = true;
                fieldConstraintTextBox.Focus();
                fieldConstraintTextBox.BringToFront();
                // Cancelling stops the grid from opening its own editor over the box.
                e.Cancel = true;
            }
        }

        public override bool PreProcessMessage(ref Message msg)
        {
            // For message code 0x100 carrying Escape, open overlays are closed. The result of
            // HideEditControls is ignored, and base processing still runs.
            if (msg.Msg == 0x100)
                if (msg.WParam.ToInt32() == (int)Keys.Escape)
                    HideEditControls();

            return base.PreProcessMessage(ref msg);
        }

        /// <summary>
        /// Writes each visible overlay's trimmed text into the grid's active cell, updates the row,
        /// then hides every overlay. It must run while the edited cell is still active. For
        /// example, "  12 " writes "12", while "   " writes nothing, posts a warning naming the
        /// column, and makes the result false.
        /// </summary>
        private bool HideEditControls()
        {
            bool cancelProcessEscapeKey = true;
            foreach (DictionaryEntry de in FieldConstraintTextBoxes)
            {
                if (de.Value != null)
                {
                    Control c = (Control)de.Value;
                    if (c.Visible)
                        if (c is FieldConstraintTextBox)
                        {
                            UltraGridCell uc = ultraGrid1.ActiveCell;
                            if (uc != null)
                            {
                                if (PrepareCellValue(((FieldConstraintTextBox)c).Text).Length == 0)
                                {
                                    cancelProcessEscapeKey = false;
                                    // BeginInvoke shows the message box after the current event or
                                    // key handling has finished.
                                    this.BeginInvoke(new ShowWarningMessage_EmptyValueDelegate(ShowWarningMessage_EmptyValue), 
                                        new object[] { uc.Column.Header.Caption});
                                }
                                else
                                {
                                    uc.Value = PrepareCellValue(((FieldConstraintTextBox)c).Text);
                                    uc.Row.Update();
                                }
                            }
                        }
                    ((Control)de.Value).Hide();
                }
            }

            return cancelProcessEscapeKey;
        }

        /// <summary>
        /// Delegate type needed to pass ShowWarningMessage_EmptyValue to BeginInvoke.
        /// </summary>
        private delegate void ShowWarningMessage_EmptyValueDelegate(string cellName);
        private void ShowWarningMessage_EmptyValue(string cellName)
        {
            // The column caption is passed as the format argument of the resource message.
            MessageBox.Show(Client.ResManager.GetString(ResourceMessage.InvalidValue_CellCannotBeEmpty_11, new object[] { cellName }),
                            Client.ResManager.DefaultMessageCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns an empty string for null, otherwise the input trimmed at both ends.
        /// </summary>
        private static string PrepareCellValue(string input)
        {
            if (input == null)
                return string.Empty;

            return input.Trim();
        }

        private void ultraGrid1_AfterColPosChanged(object sender, Infragistics.Win.UltraWinGrid.AfterColPosChangedEventArgs e)
        {
            // Moving, scrolling or resizing the grid would leave the overlay misplaced, so it is
            // committed and closed.
            HideEditControls();
        }

        private void ultraGrid1_AfterColRegionScroll(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
        {
            HideEditControls();
        }

        private void ultraGrid1_AfterColRegionSize(object sender, Infragistics.Win.UltraWinGrid.ColScrollRegionEventArgs e)
        {
            HideEditControls();
        }

        private void ultraGrid1_AfterRowRegionSize(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
        {
            HideEditControls();
        }

        private void ultraGrid1_AfterRowRegionScroll(object sender, Infragistics.Win.UltraWinGrid.RowScrollRegionEventArgs e)
        {
            HideEditControls();
        }

        private void ultraGrid1_AfterRowResize(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            HideEditControls();
        }

        private void ultraGrid1_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs before the active cell changes, so the text is written into the cell being
            // left.
            HideEditControls();
        }

        public UltraGrid UltraGrid
        {
            // Exposes the inner grid. BeforeEnterEditMode reads the active cell and scroll regions
            // through it.
            get { return ultraGrid1; }
        }
    
        private void fctb_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void fctb_EscapeFired(object sender, EventArgs e)
        {
            ((FieldConstraintTextBox)sender).Rollback();
            // Rollback is called on the box before HideEditControls writes the text the box then
            // holds into the active cell.
            HideEditControls();
        }
        private void ultraGrid1_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Commits the row on each change, then restyles the rows and rechecks the buttons.
            e.Cell.Row.Update();
            ObjectGridExplorer_StateChanged(sender, new MelreVex.Data.StateChangedEventArgs());
        }

        private void ultraGrid1_Error(object sender, ErrorEventArgs e)
        {
            // Suppresses the grid's error handling. When an empty string fails to convert to
            // Int32, the cell is set to 0 instead, so clearing an integer cell stores 0.
            e.Cancel = true;
            if (e.ErrorText == ERROR_CONVERT_STRING_TO_INT &&
                e.DataErrorInfo.InvalidValue as string == string.Empty)
            {
                e.DataErrorInfo.Cell.Value = 0;
            }
            e.Cancel = true;
        }

        private void ultraGrid1_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
        }

        /// <summary>
        /// Stays true until InitializeLayout sets it from ProcessComponentHelper.CanModify; SetView
        /// reads it for each row.
        /// </summary>
        private bool allowEdit = true;

        public bool EndEdit()
        {
            // Closes and commits the overlays for callers. It returns false when an overlay was
            // empty and a warning was posted.
            return HideEditControls();
        }

        public bool InEditMode
        {
            get 
            {
                // True when at least one overlay box is visible.
                bool result = false;
                foreach (DictionaryEntry de in FieldConstraintTextBoxes)
                {
                    if (de.Value != null && ((Control)de.Value).Visible == true)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }
        }

        private void fctb_NextControlFired(object sender, EventArgs e)
        {
            // Moving on to the next control commits and closes the overlay.
            HideEditControls();
        }

    }
}
