/*
 * Wraps a location hierarchy in a tree control. The hierarchy is held in a DataTable of
 * organizations, divisions, regions, districts and stores. Rows are loaded from the store manager
 * service into the table, and the private Init() rebuilds the tree from it. In full mode every
 * active level appears, while short mode keeps only organization and store nodes. Node creation,
 * drag-moving a store into a district and deletion go to the service first, then update the table
 * and the tree. Subscribers are notified through events about selection, per-node state,
 * double-clicks and mode changes. Store and license counts held in fields decide the flag handed
 * to every node and whether a new store may be created.
 */
using MelreVex.Wireless.Client;
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System.Collections.Generic;
using ValnoLia.Localization;

namespace MelreVex.Wireless.UIP.Locations
{
    /// <summary>
    /// User control that shows the location tree, a two-button toolbar to switch between full and
    /// short views, and a context menu that is rebuilt on each right-click.
    /// </summary>
    public class ExplorerLocation : LocalizationUserControlBase
    {
        /// <summary>
        /// Chosen view; SetPushedButton reads it to decide which toolbar button looks pressed, so
        /// InitFull and InitShort set it before calling SetPushedButton.
        /// </summary>
        private LocationExplorerViewType _viewMask;

        public ImageList imageList1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Backing field for ContextMenuShow; besides the right-click menu it also gates every
        /// drag-and-drop handler.
        /// </summary>
        private bool _contextMenuShow;
        /// <summary>
        /// Store count compared against _iLicenseCount; each node receives (_iStoreCount &lt;
        /// _iLicenseCount), and CreateRetail refuses to create a store once the count reaches the
        /// license count.
        /// </summary>
        private int _iStoreCount;
        private int _iLicenseCount;

        /// <summary>
        /// Flat table of all locations, linked by ParentID; roots carry ParentID -1 and the last
        /// column holds the LocationItem object itself.
        /// </summary>
        private DataTable _dtLocations;
        /// <summary>
        /// Set by InitFull and InitShort after the tree is rebuilt, and read by RefreshData to
        /// rebuild the same view.
        /// </summary>
        private TreeMode _treeMode;

        #region Accessors
        public LocationExplorerViewType ViewMask
        {
            set
            {
                _viewMask = value;
            }
            get
            {
                return _viewMask;
            }
        }


        /// <summary>
        /// Returns the live table, not a copy, so changes made by callers are seen by the next tree
        /// rebuild.
        /// </summary>
        public DataTable Locations
        {
            get { return _dtLocations; }
        }
        #endregion

        #region Members
        private Panel panel1;
        private UltraTree treeView1;
        private ImageList imageList2;
        private UltraToolbarsManager ultraToolbarsManager1;
        private ImageList imageList3;
        /// <summary>
        /// Popup whose key "UltraMenu" is the name passed to SetContextMenuUltra; its tool list is
        /// cleared and refilled on every right-click.
        /// </summary>
        private PopupMenuTool menuUltra = new PopupMenuTool("UltraMenu");
        private UltraToolbarsDockArea _ExplorerLocation_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ExplorerLocation_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ExplorerLocation_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ExplorerLocation_Toolbars_Dock_Area_Bottom;
        private ImageList imageListUltra;
        /// <summary>
        /// Defaults to true; when set, inactive stores are skipped in both tree builders and in
        /// OnLocationItemCreated.
        /// </summary>
        private bool _bShowActiveOnly = true;

        private ToolBar toolBar1;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarButton2;
        #endregion

        /// <summary>
        /// When true, GetAllStores asks the service for the current user's locations, and
        /// PopulateLocationsTree prunes non-store branches that end up with no store beneath them.
        /// </summary>
        private bool _onlyAvailableStores = false;
        private Stateable _stateable = Stateable.UnStateble;

        #region Constructors
        /// <summary>
        /// Default constructor; loads all locations when the client is connected, otherwise the
        /// table stays empty.
        /// </summary>
        public ExplorerLocation()
        {
            Init(false);
        }

        /// <summary>
        /// Copies the counts and the same DataTable reference from another explorer instead of
        /// calling the service, so both controls share one table.
        /// </summary>
        public ExplorerLocation(ExplorerLocation explorer, bool onlyAvailableStores = false)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            if (!DesignMode)
            {
                // The setter calls OnContextMenuShowChanged, which touches ultraToolbarsManager1,
                // so this must come after InitializeComponent.
                ContextMenuShow = false;
                _iStoreCount = explorer._iStoreCount;
                _iLicenseCount = explorer._iLicenseCount;
                _dtLocations = explorer._dtLocations;
            }

            _onlyAvailableStores = onlyAvailableStores;
        }

        public ExplorerLocation(bool onlyAvailableStores)
        {
            Init(onlyAvailableStores);
        }

        /// <summary>
        /// Starts with an empty table so _dtLocations is never null, even when offline or when the
        /// service call fails and is only logged.
        /// </summary>
        private void Init(bool onlyAvailableStores = false)
        {
            _onlyAvailableStores = onlyAvailableStores;
            _dtLocations = CreateStoreTable();

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ContextMenuShow = false;

            try
            {
                if (WirelessClient.ApplicationClient.Instance.ConnectionState == ConnectionStateType.Connected)
                {
                    // Fills both counters by reference from the service before any node is built,
                    // because node constructors read them.
                    TransportFacade.GetStoreManager().ServiceOperation(c => c.ReturnStatusStoreLicensed(ref _iStoreCount, ref _iLicenseCount));
                    _dtLocations = GetAllStores(false);
                }
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Raises StateNodeAdded for the node and then, recursively, for every descendant in
        /// pre-order.
        /// </summary>
        private void FireOnStateNodeAdded(UltraTreeNode treeNode)
        {
            OnStateNodeAdded(treeNode);
            if (treeNode.Nodes.Count != 0)
            {
                foreach (UltraTreeNode childNode in treeNode.Nodes)
                {
                    FireOnStateNodeAdded(childNode);
                }
            }
        }

        public bool ScreenModeIsFull()
        {
            bool result = false;
            if (ScreenMode == ScreenModeView.Full)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Re-raises StateNodeAdded for the whole subtree of the first root only; other root nodes
        /// are not visited.
        /// </summary>
        public void ReSetStatusForAllNodes()
        {
            if (treeView1.Nodes.Count != 0)
            {
                FireOnStateNodeAdded(treeView1.Nodes[0]);
            }
        }

        public void SelectOrganization()
        {
            if (treeView1.Nodes.Count != 0)
            {
                treeView1.ActiveNode = treeView1.Nodes[0];
                treeView1.Nodes[0].Selected = true;
            }
        }

        /// <summary>
        /// Like SelectOrganization, but also collapses the whole tree.
        /// </summary>
        public void ResetToDefaultState()
        {
            if (treeView1.Nodes.Count != 0)
            {
                treeView1.ActiveNode = treeView1.Nodes[0];
                treeView1.Nodes[0].Selected = true;
                treeView1.CollapseAll();
            }
        }

        /// <summary>
        /// Uses the first selected node only, or an empty string when nothing is selected.
        /// </summary>
        public string SelectedNodePath
        {
            get
            {
                if (this.GetSelectedNode != null)
                    return GetSelectedNode.FullPath;
                else
                    return string.Empty;
            }
        }

        #endregion

        public bool FlatMode
        {
            get
            {
                return this.treeView1.FlatMode;
            }
            set
            {
                this.treeView1.FlatMode = value;
            }
        }
        
        /// <summary>
        /// Stored and returned only; nothing in this control reads it.
        /// </summary>
        public Stateable Stateable
        {
            get
            {
                return _stateable;
            }
            set
            {
                _stateable = value;
            }
        }

        public TreeMode Mode
        {
            get
            {
                return _treeMode;
            }
            set
            {
                _treeMode = value;
            }
        }

        public UltraTree TreeControl
        {
            get
            {
                return this.treeView1;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the image lists and the toolbars manager.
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

        /// <summary>
        /// Creates the controls and wires the tree events. The toolbar buttons carry the Tags
        /// "FullTree" and "ShortTree" matched in toolBar1_ButtonClick, and Extended selection lets
        /// several nodes be selected at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExplorerLocation));
            var UltraTreeOverride1 = new Infragistics.Win.UltraWinTree.Override();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.treeView1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.imageList3 = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ExplorerLocation_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerLocation_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerLocation_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.imageListUltra = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(20, 20);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeView1);
            this.panel1.Controls.Add(this.toolBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(348, 244);
            this.panel1.TabIndex = 0;
            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.ImagePadding = 1;
            this.treeView1.Location = new System.Drawing.Point(0, 24);
            this.treeView1.Name = "treeView1";
            UltraTreeOverride1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.treeView1.Override = UltraTreeOverride1;
            this.treeView1.Size = new System.Drawing.Size(348, 220);
            this.treeView1.TabIndex = 4;
            this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
            this.treeView1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.SelectionDragStart += new EventHandler(treeView1_SelectionDragStart);
            this.treeView1.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView_AfterExpand);
            this.treeView1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.OnBeforeSelectNodeChange);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
            this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
            this.treeView1.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treeView1_AfterCollapse);
            // 
            // imageList2
            // 
            this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolBar1
            // 
            this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBar1.AutoSize = false;
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2});
            this.toolBar1.ButtonSize = new System.Drawing.Size(1, 1);
            this.toolBar1.Divider = false;
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList3;
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(348, 24);
            this.toolBar1.TabIndex = 5;
            this.toolBar1.Wrappable = false;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Tag = "FullTree";
            this.toolBarButton1.Text = GetLocalizedString("FullTree");
            this.toolBarButton1.ToolTipText = GetLocalizedString("FullTreeToolTipText");
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Tag = "ShortTree";
            this.toolBarButton2.Text = GetLocalizedString("ShortTree");
            this.toolBarButton2.ToolTipText = GetLocalizedString("ShortTreeToolTipText");
            // 
            // imageList3
            // 
            this.imageList3.ImageSize = new System.Drawing.Size(1, 1);
            this.imageList3.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ExplorerLocation_Toolbars_Dock_Area_Left
            // 
            this._ExplorerLocation_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerLocation_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ExplorerLocation_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ExplorerLocation_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerLocation_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._ExplorerLocation_Toolbars_Dock_Area_Left.Name = "_ExplorerLocation_Toolbars_Dock_Area_Left";
            this._ExplorerLocation_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 244);
            this._ExplorerLocation_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ExplorerLocation_Toolbars_Dock_Area_Right
            // 
            this._ExplorerLocation_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerLocation_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ExplorerLocation_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ExplorerLocation_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerLocation_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(348, 0);
            this._ExplorerLocation_Toolbars_Dock_Area_Right.Name = "_ExplorerLocation_Toolbars_Dock_Area_Right";
            this._ExplorerLocation_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 244);
            this._ExplorerLocation_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ExplorerLocation_Toolbars_Dock_Area_Top
            // 
            this._ExplorerLocation_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerLocation_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ExplorerLocation_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ExplorerLocation_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerLocation_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ExplorerLocation_Toolbars_Dock_Area_Top.Name = "_ExplorerLocation_Toolbars_Dock_Area_Top";
            this._ExplorerLocation_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(348, 0);
            this._ExplorerLocation_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ExplorerLocation_Toolbars_Dock_Area_Bottom
            // 
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 244);
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.Name = "_ExplorerLocation_Toolbars_Dock_Area_Bottom";
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(348, 0);
            this._ExplorerLocation_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // imageListUltra
            // 
            this.imageListUltra.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListUltra.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ExplorerLocation
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._ExplorerLocation_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ExplorerLocation_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ExplorerLocation_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ExplorerLocation_Toolbars_Dock_Area_Bottom);
            this.Name = "ExplorerLocation";
            this.Size = new System.Drawing.Size(348, 244);
            this.Load += new System.EventHandler(this.ExplorerLocation_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Column order here must match the object arrays passed to LoadDataRow in GetAllStores and
        /// OnLocationItemCreated, because rows are loaded by position.
        /// </summary>
        private static DataTable CreateStoreTable()
        {
            var dataTable = new DataTable("Locations") { Columns = { new DataColumn("ID", typeof(int)),new DataColumn("LocationTypeID", typeof(int)),new DataColumn("DisplayName", typeof(string))
                , new DataColumn("ParentID", typeof(int)),new DataColumn("LocationName", typeof(string)),new DataColumn("Address1", typeof(string)),new DataColumn("Address2", typeof(string)),new DataColumn("City", typeof(string)),new DataColumn("State", typeof(string)),new DataColumn("Zip", typeof(string)),new DataColumn("Active", typeof(bool)),
				new DataColumn("LocationClassID", typeof(MelreVex.Wireless.Business.LocationClassType)),new DataColumn("LocationItem", typeof(MelreVex.Wireless.Business.LocationItem))
				}
            };

            return dataTable;
        }

        /// <summary>
        /// Builds a fresh table from the service; force passes a null action key instead of
        /// "GetAllStores" to ServiceOperation.
        /// </summary>
        private DataTable GetAllStores(bool force)
        {
            DataTable dtLocations = CreateStoreTable();
            // BeginLoadData suspends notifications and constraints while rows are added;
            // EndLoadData restores them.
            dtLocations.BeginLoadData();
            string actionKey = force ? null : "GetAllStores";
            MelreVex.Wireless.Business.LocationItem[] locations;
            if (_onlyAvailableStores)
                locations = TransportFacade.GetStoreManager().ServiceOperation(c => c.Select(WirelessClient.ApplicationClient.GetCurrentLoggedUser(), true), actionKey);
            else
                locations = TransportFacade.GetStoreManager().ServiceOperation(c => c.Select(null, false), actionKey);

            foreach (MelreVex.Wireless.Business.LocationItem item in locations)
            {
                ((IEditableObject)item).BeginEdit();
                item.AcceptChanges();
                // The second argument true accepts each loaded row, so the table starts with no
                // pending changes.
                dtLocations.LoadDataRow(new object[]{ item.ID,item.LocationTypeID,item.DisplayName,item.ParentID,item.LocationName,item.Address1,item.Address2,item.City,item.State,item.Zip,item.Active,item.LocationClassID, item}, true);

            }

            dtLocations.EndLoadData();

            return dtLocations;
        }

        /// <summary>
        /// Fill the Tree with Locations
        /// </summary>
        private bool PopulateLocationsTree(int parentID, UltraTreeNode parentNode, DataTable dtLocations, int level, bool hasStores)
        {
            // Requires DefaultView to be sorted by ParentID, which Init sets before calling;
            // FindRows then returns the direct children of parentID.
            DataRowView[] dvr = dtLocations.DefaultView.FindRows(parentID.ToString());
            parentNode.Nodes.Clear();
            // The incoming hasStores value is overwritten here, so the result only reflects stores
            // found beneath parentNode during this call.
            hasStores = false;

            // Returns true when at least one store node was added somewhere under parentNode.
            foreach (DataRowView drv in dvr)
            {
                bool hasStore = false;
                LocationType locTypeID = (LocationType)drv["LocationTypeID"];
                MelreVex.Wireless.Business.LocationItem item = drv["LocationItem"] as MelreVex.Wireless.Business.LocationItem;
                BaseNode node = null;

                if (locTypeID == LocationType.Organization)
                {
                    // Organization rows go to the tree's root collection, not under parentNode.
                    node = new OrganizationNode(item, _iStoreCount < _iLicenseCount);
                    treeView1.Nodes.Add(node);
                    hasStores = PopulateLocationsTree((int)drv["ID"], node, dtLocations, level + 1, hasStores);
                    BaseNode.GetParent(node).OnStateNodeAdded(node);
                }
                else if (locTypeID == LocationType.Store)
                {
                    // Inactive stores are skipped only when ShowActiveOnly is set, while inactive
                    // districts, regions and divisions below are always skipped.
                    if (_bShowActiveOnly)
                        if (!((bool)drv["Active"]))
                            continue;
                    // A store is a leaf, so hasStore stays true and no recursion happens for it.
                    hasStore = true;
                    node = new StoreNode(item, _iStoreCount < _iLicenseCount);
                }
                else if (locTypeID == LocationType.District)
                {
                    if (!((bool)drv["Active"]))
                        continue;
                    node = new DistrictNode(item, _iStoreCount < _iLicenseCount);
                }
                else if (locTypeID == LocationType.Region)
                {
                    if (!((bool)drv["Active"]))
                        continue;
                    node = new RegionNode(item, _iStoreCount < _iLicenseCount);
                }
                else if (locTypeID == LocationType.Division)
                {
                    if (!((bool)drv["Active"]))
                        continue;
                    // Division rows are shown as MarketNode.
                    node = new MarketNode(item, _iStoreCount < _iLicenseCount);
                }

                if (node != null && locTypeID != LocationType.Organization)
                {
                    parentNode.Nodes.Add(node);
                    node.GetContextMenuItems();

                    if (!hasStore)
                        hasStore = PopulateLocationsTree((int)drv["ID"], node, dtLocations, level + 1, hasStores);

                    // Pruning example: a district whose only stores are inactive, with
                    // ShowActiveOnly and _onlyAvailableStores both true, gets false back from
                    // recursion and is removed from its parent.
                    if (!hasStore && _onlyAvailableStores)
                    {
                        parentNode.Nodes.Remove(node);
                    }
                    else
                    {
                        BaseNode.GetParent(node).OnStateNodeAdded(node);
                    }

                    if (hasStore)
                        hasStores = true;
                }
            }

            return hasStores;
        }

        /// <summary>
        /// Short-view builder that flattens the hierarchy. Only organization and store nodes are
        /// created, and children of any other type are attached straight to the nearest created
        /// ancestor. For Org → Region → District → Store A, Store A ends up directly under Org.
        /// </summary>
        private void PopulateStoreTree(int parentID, UltraTreeNode parentNode, DataTable dtLocations)
        {
            // Relies on the same ParentID sort as PopulateLocationsTree and, unlike it, does not
            // clear parentNode first; Init clears before calling.
            DataRowView[] dvr = dtLocations.DefaultView.FindRows(parentID.ToString());
            foreach (DataRowView drv in dvr)
            {
                LocationType locTypeID = (LocationType)drv["LocationTypeID"];
                MelreVex.Wireless.Business.LocationItem item = drv["LocationItem"] as MelreVex.Wireless.Business.LocationItem;
                UltraTreeNode node = null;

                if (locTypeID == LocationType.Organization)
                {
                    node = new OrganizationNode(item, _iStoreCount < _iLicenseCount);
                    treeView1.Nodes.Add(node);
                    PopulateStoreTree((int)drv["ID"], node, dtLocations);
                    BaseNode.GetParent(node).OnStateNodeAdded(node);
                    continue;
                }
                else if (locTypeID == LocationType.Store)
                {
                    if (_bShowActiveOnly)
                        if (!((bool)drv["Active"]))
                            continue;
                    node = new StoreNode(item, _iStoreCount < _iLicenseCount);
                }

                if (node == null)
                {
                    // No node for this level, so its children are searched and added to the same
                    // parentNode.
                    PopulateStoreTree((int)drv["ID"], parentNode, dtLocations);
                }
                else
                {
                    parentNode.Nodes.Add(node);
                    BaseNode.GetParent(node).OnStateNodeAdded(node);
                }
            }
        }

        private void CollapseAll()
        {
            if (this.treeView1 != null)
            {
                if (treeView1.Nodes.Count != 0)
                {
                    foreach (UltraTreeNode root in treeView1.Nodes)
                    {
                        root.CollapseAll();
                    }
                }
            }
        }

        private void ExpandAll()
        {
            if (this.treeView1 != null)
            {
                if (treeView1.Nodes.Count != 0)
                {
                    foreach (UltraTreeNode root in treeView1.Nodes)
                    {
                        root.ExpandAll();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tree from _dtLocations for the current ScreenMode. Callers clear the nodes
        /// first, and it returns at once in design mode or when the control is sited.
        /// </summary>
        private void Init()
        {
            if (DesignMode || this.Site != null)
                return;

            // Counts active rows whose LocationTypeID is 4 and replaces _iStoreCount with that
            // figure, overriding the value from the service.
            int storesCount = 0;
            foreach (DataRow row in _dtLocations.Rows)
            {
                if (((bool)row["Active"]) && ((int)row["LocationTypeID"]) == 4)
                {
                    ++storesCount;
                }
            }
            _iStoreCount = storesCount;

            // BeginUpdate and EndUpdate in finally keep the tree from repainting per node and
            // guarantee painting resumes if building throws.
            this.treeView1.BeginUpdate();
            try
            {
                if (ScreenMode == ScreenModeView.Full)
                {
                    _dtLocations.DefaultView.Sort = "ParentID";

                    // Rows with ParentID -1 are roots; only organization roots start a tree, so
                    // other root types are ignored.
                    foreach (DataRowView drv in _dtLocations.DefaultView.FindRows(-1))
                    {
                        LocationType locTypeID = (LocationType)drv["LocationTypeID"];

                        if (locTypeID == LocationType.Organization)
                        {
                            UltraTreeNode node = new OrganizationNode(drv["LocationItem"] as MelreVex.Wireless.Business.LocationItem, _iStoreCount < _iLicenseCount);
                            treeView1.Nodes.Add(node);
                            PopulateLocationsTree((int)drv["ID"], node, _dtLocations, 1, false);
                            BaseNode.GetParent(node).OnStateNodeAdded(node);
                        }
                    }
                }
                else if (ScreenModeView.Short == ScreenMode)
                {
                    _dtLocations.DefaultView.Sort = "ParentID";

                    foreach (DataRowView drv in _dtLocations.DefaultView.FindRows(-1))
                    {
                        LocationType locTypeID = (LocationType)drv["LocationTypeID"];

                        if (locTypeID == LocationType.Organization)
                        {
                            UltraTreeNode node = new OrganizationNode(drv["LocationItem"] as MelreVex.Wireless.Business.LocationItem, _iStoreCount < _iLicenseCount);
                            treeView1.Nodes.Add(node);
                            node.Nodes.Clear();
                            PopulateStoreTree((int)drv["ID"], node, _dtLocations);
                            BaseNode.GetParent(node).OnStateNodeAdded(node);
                        }
                    }
                }

                // Selects, activates and expands the first root, and sorts its children ascending.
                if (treeView1.Nodes.Count != 0)
                {
                    treeView1.ActiveNode = treeView1.Nodes[0];
                    treeView1.Nodes[0].Selected = true;
                    treeView1.Nodes[0].Expanded = true;

                    treeView1.Nodes[0].Nodes.Override.Sort = SortType.Ascending;

                }
            }
            finally
            {
                this.treeView1.EndUpdate();
            }
        }

        /// <summary>
        /// Switches to full view and rebuilds. ViewMask is set before SetPushedButton, which reads
        /// it. Setting ScreenMode raises ScreenModeChanged, but its Cancel result is ignored here.
        /// </summary>
        public void InitFull()
        {
            if (DesignMode || this.Site != null)
                return;

            this.ScreenMode = ScreenModeView.Full;
            this.ViewMask = LocationExplorerViewType.All;

            SetPushedButton();
            this.treeView1.Nodes.Clear();
            Init();
            this.Mode = TreeMode.FullTree;
        }

        public enum ScreenModeView
        {
            Full,
            Short
        }

        ScreenModeView _screenMode;

        /// <summary>
        /// Setting this property always raises ScreenModeChanged, even when the value is unchanged.
        /// </summary>
        ScreenModeView ScreenMode
        {
            get
            {
                return _screenMode;
            }
            set
            {
                _screenMode = value;
                OnScreenModeChanged();
            }
        }

        public event ScreenModeChangedHandler ScreenModeChanged;
        /// <summary>
        /// Returns whether any handler set Cancel. CancelEventArgs starts with Cancel false, so
        /// with no subscribers the result is false.
        /// </summary>
        bool OnScreenModeChanged()
        {
            ScreenModeChangedHandler handler = ScreenModeChanged;
            var e = new CancelEventArgs();
            if (handler != null)
            {
                handler(this, e);
            }
            return e.Cancel;
        }

        /// <summary>
        /// Short-view counterpart of InitFull; the view mask combines company and store, which
        /// makes SetPushedButton press the second button.
        /// </summary>
        public void InitShort()
        {
            if (DesignMode || this.Site != null)
                return;

            this.ScreenMode = ScreenModeView.Short;
            this.ViewMask = LocationExplorerViewType.Company | LocationExplorerViewType.Store; ;

            SetPushedButton();
            this.treeView1.Nodes.Clear();
            Init();
            this.Mode = TreeMode.ShortTree;
        }

        /// <summary>
        /// Rebuilds the context menu from scratch on each right-click while ContextMenuShow is
        /// true. Expand All and Collapse All are always added, whether or not a node is under the
        /// cursor.
        /// </summary>
        private void treeView1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.ContextMenuShow)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The tool collections are cleared before the popup is re-added, so tools from
                    // the previous click never remain.
                    ultraToolbarsManager1.SetContextMenuUltra(treeView1, "UltraMenu");
                    menuUltra.Tools.Clear();
                    ultraToolbarsManager1.Tools.Clear();
                    ultraToolbarsManager1.Tools.Add(menuUltra);

                    ultraToolbarsManager1.ImageListSmall = PublicMenuItem.SmallImageList;
                    BaseNode node = (BaseNode)this.treeView1.GetNodeFromPoint(e.X, e.Y);
                    if (node != null)
                    {
                        node.Selected = true;
                        // Lets the selection change be processed before deciding whether to
                        // activate the node; the Selected check repeats because the state can
                        // change during DoEvents.
                        Application.DoEvents();
                        if (node.Selected)//sometimes this property changes on Application.DoEvents()
                        {
                            this.treeView1.ActiveNode = node;
                        }

                        try
                        {
                            if (ScreenModeView.Short == ScreenMode)
                            {
                                // In short view the only node-specific entry is Create Store,
                                // offered on organization nodes when BaseNode.AllowAddNode is
                                // true; its Tag carries the node for CreateRetail.
                                if (BaseNode.AllowAddNode && (node) is OrganizationNode)
                                {
                                    var tool = new ButtonTool("Create Store");
                                    tool.SharedProps.Tag = node;
                                    tool.SharedProps.Caption = GetLocalizedString("popupMenuCreateStore");
                                    tool.SharedProps.AppearancesSmall.Appearance.Image = StoreImages.Store;
                                    ultraToolbarsManager1.Tools.Add(tool);
                                    menuUltra.Tools.AddTool(tool.Key);
                                }
                            }
                            else
                            {
                                // In full view only PublicMenuItem entries become tools. The menu
                                // item is kept in the Tag so ultraToolbarsManager1_ToolClick can
                                // call OnPublicClick on it.
                                foreach (MenuItem menuItem in node.GetContextMenuItems())
                                {
                                    if (menuItem is PublicMenuItem)
                                    {
                                        var tool = new ButtonTool(menuItem.Text);
                                        tool.SharedProps.Tag = menuItem;
                                        tool.SharedProps.Caption = menuItem.Text;
                                        tool.SharedProps.AppearancesSmall.Appearance.Image = ((PublicMenuItem)menuItem).ImageIndex;
                                        ultraToolbarsManager1.Tools.Add(tool);
                                        menuUltra.Tools.AddTool(tool.Key);
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
                        }
                    }
                    var expTool = new ButtonTool("Expand All");
                    expTool.SharedProps.Caption = GetLocalizedString("popupMenuExpandAll");
                    ultraToolbarsManager1.Tools.Add(expTool);
                    menuUltra.Tools.AddTool(expTool.Key);

                    var collTool = new ButtonTool("Collapse All");
                    collTool.SharedProps.Caption = GetLocalizedString("popupMenuCollapseAll");
                    ultraToolbarsManager1.Tools.Add(collTool);
                    menuUltra.Tools.AddTool(collTool.Key);
                    if ((menuUltra.Tools.Count > 0) && (this.ContextMenuShow))
                        menuUltra.ShowPopup(treeView1.PointToScreen(new Point(e.X, e.Y)));
                    else
                    {
                        ContextMenuShow = true;
                        ultraToolbarsManager1.Tools.Remove(menuUltra);
                    }
                }
            }
        }

        /// <summary>
        /// Refuses with an error message when the store count has reached the license count, e.g.
        /// 10 stores against 10 licenses; otherwise opens the create form for the organization
        /// node.
        /// </summary>
        private void CreateRetail(UltraTreeNode organizationNode)
        {
            if (_iStoreCount >= _iLicenseCount)
            {
                System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.StoreLicensedExcess), ResManager.GetString(ResourceMessage.Attention), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CreatedLocationForm.ShowCreateRetail(organizationNode);
        }

        public bool ContextMenuShow
        {
            set
            {
                _contextMenuShow = value;
                OnContextMenuShowChanged();
            }
            get
            {
                return _contextMenuShow;
            }
        }

        /// <summary>
        /// Each read calls the service and overwrites both counters as a side effect before
        /// formatting them into the localized text.
        /// </summary>
        public string StatusStoreLicensed
        {
            get
            {
                TransportFacade.GetStoreManager().ServiceOperation(c => c.ReturnStatusStoreLicensed(ref _iStoreCount, ref _iLicenseCount));
                return String.Format(GetLocalizedString("StatusStoreLicensed"), _iStoreCount, _iLicenseCount);
            }
        }

        /// <summary>
        /// Attaches the "UltraMenu" popup to the tree when enabled, and detaches it by passing an
        /// empty name when disabled.
        /// </summary>
        private void OnContextMenuShowChanged()
        {
            if (ContextMenuShow)
            {
                this.ultraToolbarsManager1.SetContextMenuUltra(treeView1, "UltraMenu");

            }
            else
            {
                this.ultraToolbarsManager1.SetContextMenuUltra(treeView1, String.Empty);
            }

        }

        /// <summary>
        /// With Extended selection several nodes can be selected; only the first is returned, or
        /// null when none is selected.
        /// </summary>
        public UltraTreeNode GetSelectedNode
        {
            get
            {
                if (this.treeView1.SelectedNodes.Count != 0)
                    return this.treeView1.SelectedNodes[0];
                else
                    return null;
            }
        }

        public bool ShowToolBar
        {
            get
            {
                return toolBar1.Visible;
            }
            set
            {
                toolBar1.Visible = value;
                if (value)
                    this.treeView1.Dock = DockStyle.Fill;
                else
                    this.treeView1.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Changing this affects only the next tree build; the current nodes are not filtered
        /// again.
        /// </summary>
        public bool ShowActiveOnly
        {
            get
            {
                return _bShowActiveOnly;
            }
            set
            {
                _bShowActiveOnly = value;
            }
        }

        /// <summary>
        /// Button 0 is FullTree and button 1 is ShortTree, following the AddRange order in
        /// InitializeComponent.
        /// </summary>
        private void SetPushedButton()
        {

            if (ViewMask == LocationExplorerViewType.All)
            {
                toolBar1.Buttons[0].Pushed = true;
                toolBar1.Buttons[1].Pushed = false;
            }
            else
            {
                toolBar1.Buttons[1].Pushed = true;
                toolBar1.Buttons[0].Pushed = false;
            }
        }

        public event TreeModeChanged OnTreeModeChanged;
        /// <summary>
        /// Dispatches on the button Tag; an unknown Tag throws NotSupportedException.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            switch (((string)e.Button.Tag))
            {
                case "FullTree":
                    // A subscriber can veto the switch by setting Cancel; when not vetoed,
                    // InitFull raises ScreenModeChanged a second time through the ScreenMode
                    // setter.
                    if (!OnScreenModeChanged())
                    {
                        InitFull();
                        this.SelectOrganization();
                    }
                    break;
                case "ShortTree":
                    if (!OnScreenModeChanged())
                    {
                        InitShort();
                        this.SelectOrganization();
                    }
                    break;
                default:
                    throw new NotSupportedException();
            }
            // OnTreeModeChanged is raised even when the switch was vetoed, and the cursor is reset
            // only when it has subscribers.
            if (OnTreeModeChanged != null)
            {
                OnTreeModeChanged(this, new EventArgs());
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When loading fails the exception is logged and the previous table is kept, since the
        /// assignment never happens; the tree is then rebuilt in the current Mode either way.
        /// </summary>
        public void RefreshData(bool force)
        {
            try
            {
                _dtLocations = GetAllStores(force);
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }

            if (Mode == TreeMode.FullTree)
            {
                this.InitFull();
            }
            else
            {
                this.InitShort();
            }
        }

        /// <summary>
        /// Returns the ancestor IDs of a location, nearest first, excluding the location itself.
        /// For 30 → 20 → 10 → -1, the result is [20, 10].
        /// </summary>
        public ArrayList GetHierarchyLocationList(int storeId)
        {
            var mas = new ArrayList();

            AddHierarchyStoreId(mas, storeId);

            return mas;
        }

        private void AddHierarchyStoreId(ArrayList locationList, int storeId)
        {
            // SingleOrDefault yields null for an unknown ID, so the indexer then throws
            // NullReferenceException; a duplicate ID throws InvalidOperationException.
            int parentId = (int)_dtLocations.AsEnumerable().SingleOrDefault(r => r.Field<int>("ID") == storeId)["ParentID"];
            // ParentID -1 marks a root, which ends the recursion.
            if (parentId == -1)
                return;
            locationList.Add(parentId);
            AddHierarchyStoreId(locationList, parentId);
        }

        /// <summary>
        /// Type filter for LocationItemDoubleClick; its value 0 lets every type through.
        /// </summary>
        public MelreVex.Wireless.Business.LocationEntity SelectedOnly { get; set; }

        public BorderStyle BorderStyle
        {
            get { return panel1.BorderStyle; }
            set { panel1.BorderStyle = value; }
        }

        #region Events
        public event SelectedNodeChangedHandler SelectedNodeChanged;
        private void OnSelectedNodeChanged(object sender, EventArgs e)
        {
            SelectedNodeChangedHandler handler = SelectedNodeChanged;
            if (handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Adds a newly created location to the table and the tree. The row is added and
        /// _iStoreCount incremented for every location type, even when the node is later skipped as
        /// inactive.
        /// </summary>
        public void OnLocationItemCreated(LocationItemCreatedEventArgs e)
        {
            _dtLocations.BeginLoadData();
            _dtLocations.LoadDataRow(new object[]{e.Location.ID,e.Location.LocationTypeID,e.Location.DisplayName
													 ,e.Location.ParentID, e.Location.LocationName,e.Location.Address1,e.Location.Address2,e.Location.City,
													 e.Location.State,e.Location.Zip,e.Location.Active,e.Location.LocationClassID, e.Location}, true);
            _dtLocations.EndLoadData();

            ++_iStoreCount;

            LocationType locType = (LocationType)e.Location.LocationTypeID;

            UltraTreeNode node = null;
            if (locType == LocationType.Organization)
            {
                node = new OrganizationNode(e.Location, _iStoreCount < _iLicenseCount);
                treeView1.Nodes.Add(node);
                // A new organization becomes a root and returns early, so TreeChanged is not
                // raised for it.
                PopulateLocationsTree(e.Location.ID, node, _dtLocations, 1, false);
                BaseNode.GetParent(node).OnStateNodeAdded(node);
                return;
            }
            else if (locType == LocationType.Store)
            {
                if (_bShowActiveOnly)
                    if (!e.Location.Active)
                        return;

                node = new StoreNode(e.Location, _iStoreCount < _iLicenseCount);
            }
            else if (locType == LocationType.District)
            {
                if (!e.Location.Active)
                    return;
                node = new DistrictNode(e.Location, _iStoreCount < _iLicenseCount);
            }
            else if (locType == LocationType.Region)
            {
                if (!e.Location.Active)
                    return;
                node = new RegionNode(e.Location, _iStoreCount < _iLicenseCount);
            }
            else if (locType == LocationType.Division)
            {
                if (!e.Location.Active)
                    return;
                node = new MarketNode(e.Location, _iStoreCount < _iLicenseCount);
            }

            if (node == null)
                return;

            node.Nodes.Clear();
            // e.TreeNode is the parent to attach under; it is expanded and the new node selected
            // so the user sees it.
            e.TreeNode.Nodes.Add(node);
            e.TreeNode.Expanded = true;
            treeView1.ActiveNode = node;
            node.Selected = true;
            BaseNode.GetParent(node).OnStateNodeAdded(node);
            OnTreeChanged(e.Location, e.TreeNode);
        }

        public event BeforeSelectedNodeChangedHandler BeforeSelectedNodeChanged;
        public void OnBeforeSelectNodeChange(Object sender, BeforeSelectEventArgs e)
        {
            var handler = BeforeSelectedNodeChanged;
            if (handler != null)
                handler(sender, e);
        }

        public event TreeChangeHandler TreeChanged;
        public void OnTreeChanged(MelreVex.Wireless.Business.LocationItem item, UltraTreeNode treeNode)
        {
            TreeChangeHandler handler = TreeChanged;
            if (handler != null)
                handler(item, treeNode);

        }

        /// <summary>
        /// The view is built on load, not in the constructor, so design mode is detected; the short
        /// view is the starting view, and level 4 never shows an expansion indicator.
        /// </summary>
        private void ExplorerLocation_Load(object sender, System.EventArgs e)
        {
            if (DesignMode)
                return;
            this.treeView1.NodeLevelOverrides[4].ShowExpansionIndicator = ShowExpansionIndicator.Never;
            this.InitShort();

        }
        #endregion

        private void treeView1_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {

        }

        private void treeView1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            OnSelectedNodeChanged(sender, e);
        }

        #region StateChangedHandler
        public event StateChangedHandler StateChanged;
        /// <summary>
        /// Publish StateChanged Event
        /// </summary>
        private void OnStateChanged(UltraTreeNode treeNode)
        {
            StateChangedHandler handler = StateChanged;
            if (handler != null)
                handler(treeNode);
        }

        /// <summary>
        /// Resolves the node under the current cursor position, since DoubleClick carries no
        /// coordinates.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            System.Drawing.Point mouseLoc = this.treeView1.PointToClient(new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y));
            UltraTreeNode node = this.treeView1.GetNodeFromPoint(mouseLoc);
            if (isNodeTextUIElementClicked(node))
            {
                // StateChanged fires before LocationItemDoubleClick.
                OnStateChanged(node);
                OnLocationItemDoubleClick();
            }
        }

        /// <summary>
        /// True only when the last element the mouse entered is the node text or its image, so
        /// double-clicks on the expansion indicator or empty row space are ignored.
        /// </summary>
        private bool isNodeTextUIElementClicked(UltraTreeNode node)
        {
            if (node == null)
                return false;
            var lastUIElementWhereMouseEntered = node.UIElement.ControlElement.LastElementEntered;
            if (lastUIElementWhereMouseEntered == null)
                return false;
            if (lastUIElementWhereMouseEntered.GetType() == typeof(Infragistics.Win.UltraWinTree.NodeTextUIElement) || lastUIElementWhereMouseEntered.GetType() == typeof(Infragistics.Win.ImageUIElement))
                return true;
            return false;
        }
        #endregion
        #region UltraTree
        /// <summary>
        /// Hides the expansion indicator on store children whenever their parent expands, since
        /// stores have no child nodes.
        /// </summary>
        private void treeView_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            foreach (UltraTreeNode node in e.TreeNode.Nodes)
            {
                if (node is BaseNode)
                {
                    // Assumes every BaseNode's Tag is an UltraTreeNodeTagObject.
                    if (((UltraTreeNodeTagObject)node.Tag).Location.LocationTypeID == (int)LocationType.Store)
                    {
                        node.Override.ShowExpansionIndicator = ShowExpansionIndicator.Never;
                    }
                }
            }
        }

        public event StateNodeAddedHandler StateNodeAdded;
        /// <summary>
        /// Publish StateNodeAdded Event
        /// </summary>
        public void OnStateNodeAdded(UltraTreeNode treeNode)
        {
            StateNodeAddedHandler handler = StateNodeAdded;
            if (handler != null)
                handler(treeNode);
        }

        #endregion

        #region Event LocationItemDoubleClickHandler
        public event LocationItemDoubleClickHandler LocationItemDoubleClick;

        /// <summary>
        /// Returns the LocationItem of the first selected node, or null when nothing is selected or
        /// its Tag is of another type.
        /// </summary>
        private MelreVex.Wireless.Business.LocationItem GetSelectedLoactionItem()
        {
            if ((GetSelectedNode != null) && (GetSelectedNode.Tag != null))
            {
                if (GetSelectedNode.Tag is UltraTreeNodeTagObject)
                    return ((UltraTreeNodeTagObject)GetSelectedNode.Tag).Location;
            }
            return null;
        }
        private void OnLocationItemDoubleClick()
        {
            LocationItemDoubleClickHandler handler = LocationItemDoubleClick;
            if (handler != null)
            {
                if (GetSelectedLoactionItem() != null)
                {
                    // Raised only when SelectedOnly is 0 or equals the selected item's
                    // LocationTypeID.
                    if ((int)this.SelectedOnly == GetSelectedLoactionItem().LocationTypeID || this.SelectedOnly == 0)
                    {
                        var e = new LocationItemDoubleClickEventArgs(GetSelectedLoactionItem());
                        handler(this, e);
                    }
                }

            }
        }
        #endregion

        #region ultraToolbarsManager1
        /// <summary>
        /// Full view handles Expand All, Collapse All and menu-item tools; short view handles
        /// Create Store and the two expand and collapse keys.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            if (this.ScreenMode == ScreenModeView.Full)
            {
                switch (e.Tool.Key)
                {
                    case "Expand All":
                        this.ExpandAll();
                        break;
                    case "Collapse All":
                        this.CollapseAll();
                        break;
                    default:
                        // Tools built from a node's menu keep the PublicMenuItem in their Tag;
                        // clicking forwards to it.
                        if (e.Tool.SharedProps.Tag is PublicMenuItem)
                            ((PublicMenuItem)e.Tool.SharedProps.Tag).OnPublicClick(new EventArgs());
                        break;
                }

            }
            else
            {
                if (e.Tool.Key == "Create Store")
                {
                    this.CreateRetail((UltraTreeNode)e.Tool.SharedProps.Tag);
                }
                if (e.Tool.Key == "Expand All")
                {
                    this.ExpandAll();
                }
                else if (e.Tool.Key == "Collapse All")
                {
                    this.CollapseAll();
                }
            }
        }
        #endregion

        /// <summary>
        /// Repeats the DragOver checks before acting: only a StoreNode dropped on a DistrictNode
        /// other than its current parent is moved.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!this.ContextMenuShow)
                return;
            Point p = new Point(e.X, e.Y);
            p = this.treeView1.PointToClient(p);
            UltraTreeNode node = this.treeView1.GetNodeFromPoint(p);
            if (node == null)
                return;

            if (!(node is DistrictNode))
                return;

            DistrictNode destinationNode = (DistrictNode)node;
            if (!e.Data.GetDataPresent(typeof(StoreNode)))
                return;

            StoreNode movedStore = (StoreNode)e.Data.GetData(typeof(StoreNode));

            if (movedStore.Parent.Key.Equals(destinationNode.Key))
                return;

            this.MoveStore(movedStore, destinationNode);
        }

        /// <summary>
        /// Deletes on the service first, then removes the table row and the node, and selects the
        /// parent. The table lookup uses the node Key, so the Key must equal the location ID.
        /// </summary>
        public void DeleteLocation(BaseNode deletedNode)
        {
            TransportFacade.GetStoreManager().ServiceOperation(c => c.DeleteLocation(((UltraTreeNodeTagObject)(deletedNode.Tag)).Location.ID));

            var dv = new DataView(_dtLocations) { Sort = "ID" };
            DataRowView[] rows = dv.FindRows(deletedNode.Key);

            UltraTreeNode parentNode = deletedNode.Parent;
            _dtLocations.Rows.Remove(rows[0].Row);

            treeView1.BeginUpdate();
            try
            {
                parentNode.Nodes.Remove(deletedNode);
                treeView1.ActiveNode = parentNode;
                parentNode.Selected = true;
            }
            catch
            {
            }
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Calls the service first, then updates the item's ParentID, the table row and the tree,
        /// so a failing service call leaves all three unchanged. rows[0] requires a table row whose
        /// ID matches the node Key.
        /// </summary>
        public void MoveStore(StoreNode movedStore, DistrictNode destinationNode)
        {
            UltraTreeNode oldParentNode = movedStore.Parent;
            TransportFacade.GetStoreManager().ServiceOperation(c => c.PasteLocationInDistrict(((UltraTreeNodeTagObject)(movedStore.Tag)).Location.ID, ((UltraTreeNodeTagObject)(destinationNode.Tag)).Location.ID));

            ((UltraTreeNodeTagObject)(movedStore.Tag)).Location.ParentID = ((UltraTreeNodeTagObject)(destinationNode.Tag)).Location.ID;
            var dv = new DataView(_dtLocations) { Sort = "ID" };
            DataRowView[] rows = dv.FindRows(movedStore.Key);
            rows[0]["ParentID"] = ((UltraTreeNodeTagObject)(destinationNode.Tag)).Location.ID;

            treeView1.BeginUpdate();
            try
            {
                oldParentNode.Nodes.Remove(movedStore);
                destinationNode.Nodes.Add(movedStore);
                destinationNode.Expanded = true;
                treeView1.ActiveNode = movedStore;
                movedStore.Selected = true;
            }
            catch
            {
            }
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Shows the Move effect only for a StoreNode over a DistrictNode that is not its current
        /// parent; otherwise the effect stays None.
        /// </summary>
        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!this.ContextMenuShow)
                return;

            Point p = new Point(e.X, e.Y);
            p = this.treeView1.PointToClient(p);

            UltraTreeNode node = this.treeView1.GetNodeFromPoint(p);

            if (node == null)
                return;

            if (!(node is DistrictNode))
                return;

            DistrictNode destinationNode = (DistrictNode)node;

            if (!e.Data.GetDataPresent(typeof(StoreNode)))
                return;
            StoreNode movedStore = (StoreNode)e.Data.GetData(typeof(StoreNode));

            if (movedStore.Parent.Key.Equals(destinationNode.Key))
                return;

            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Same checks as DragEnter, repeated on every mouse move so the effect follows the node
        /// under the cursor.
        /// </summary>
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.None;
            if (!this.ContextMenuShow)
                return;

            Point p = new Point(e.X, e.Y);
            p = this.treeView1.PointToClient(p);

            UltraTreeNode node = this.treeView1.GetNodeFromPoint(p);

            if (node == null)
                return;

            if (!(node is DistrictNode))
                return;

            DistrictNode destinationNode = (DistrictNode)node;

            if (!e.Data.GetDataPresent(typeof(StoreNode)))
                return;
            StoreNode movedStore = (StoreNode)e.Data.GetData(typeof(StoreNode));

            if (movedStore.Parent.Key.Equals(destinationNode.Key))
                return;

            e.Effect = DragDropEffects.Move;
        }


        /// <summary>
        /// Drags start only while ContextMenuShow is true and the first selected node is a store;
        /// the node itself is the drag data read by the drop handlers.
        /// </summary>
        private void treeView1_SelectionDragStart(object sender, EventArgs e)
        {
            if ((this.ContextMenuShow) && (GetSelectedNode != null) &&
                (GetSelectedNode is StoreNode))
            {
                this.treeView1.DoDragDrop(GetSelectedNode, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Walks up from the selected node's parent. When the collapsed node is among its
        /// ancestors, the collapsed node is selected so the selection does not stay hidden.
        /// </summary>
        private void treeView1_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
        {
            UltraTreeNode par = this.GetSelectedNode != null ? this.GetSelectedNode.Parent : null;
            while (par != null && par != e.TreeNode)
            {
                par = par.Parent;
            }
            if (par != null)
            {
                e.TreeNode.Selected = true;
            }
        }
    }
}
