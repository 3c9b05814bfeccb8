/*
 * A Windows Forms control shows a carrier's markets in a tree and adds each market's stores only
 * when that market is expanded. It exposes the first selected market through a property and an
 * event. Setting SelectedCarrier rebuilds the top-level market nodes, and BeforeExpand asks each
 * BaseTreeNode to populate its children. On each selection change the control refreshes menu
 * enablement, raises SelectedMarketChanged and switches the tree's context menu between market and
 * store actions. Toolbar clicks are routed by tool key, and the stores held in _copiedStores
 * decide whether the paste tool is enabled.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Client;
using WirelessStore = MelreVex.Wireless.Business2.ServicePlanManagements.Store;
using WirelessCarrier = MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;
using WirelessCarrierMarket = MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket;

#endregion

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class CarrierMarketBrowserControl : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Extended selection lets SelectedNodes hold a mix of market and store nodes, so every
        /// reader of the selection filters by node type.
        /// </summary>
        private UltraTree ultraTree1;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _CarrierMarketBrowserControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _CarrierMarketBrowserControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _CarrierMarketBrowserControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom;


        /// <summary>
        /// Raised from AfterSelect after the menus are refreshed; its arguments carry
        /// SelectedMarket as it is at that moment, which may be null.
        /// </summary>
        public event SelectedMarketChangedEventHandler SelectedMarketChanged;

        private WirelessCarrier _selectedCarrier;
        /// <summary>
        /// Starts as an empty array rather than null, so CanPaste is false until a copy holds at
        /// least one store; Copy replaces it whole rather than appending.
        /// </summary>
        private WirelessStore[] _copiedStores = new WirelessStore[0];

        public CarrierMarketBrowserControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTree.Override _Override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _CarrierMarketBrowserControl_Toolbars_UIElement0 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Actions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("StoreActions");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MarketActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("actionCopyStore");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("actionPasteStore");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popup_storeActions = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("StoreActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool copyButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("actionCopyStore");
            Infragistics.Win.UltraWinToolbars.ButtonTool pasteButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("actionPasteStore");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool storeActions = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MarketActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarkActive");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarkInactive");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("actionPasteStore");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CreateNew");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarkActive");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MarkInactive");
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTree1
            // 
            this.ultraTree1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.ultraToolbarsManager1.SetContextMenuUltra(this.ultraTree1, "StoreActions");
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.Location = new System.Drawing.Point(0, 24);
            this.ultraTree1.Name = "ultraTree1";
            _Override1.AllowCopy = Infragistics.Win.DefaultableBoolean.True;
            _Override1.AllowCut = Infragistics.Win.DefaultableBoolean.True;
            _Override1.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
            _Override1.AllowPaste = Infragistics.Win.DefaultableBoolean.True;
            _Override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.ultraTree1.Override = _Override1;
            this.ultraTree1.Size = new System.Drawing.Size(240, 384);
            this.ultraTree1.TabIndex = 0;
            this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
            this.ultraTree1.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree1_BeforeExpand);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            _CarrierMarketBrowserControl_Toolbars_UIElement0.DockedColumn = 0;
            _CarrierMarketBrowserControl_Toolbars_UIElement0.DockedRow = 0;
            _CarrierMarketBrowserControl_Toolbars_UIElement0.Text = "Actions";
            _CarrierMarketBrowserControl_Toolbars_UIElement0.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool3,
            popupMenuTool4});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _CarrierMarketBrowserControl_Toolbars_UIElement0});
            buttonTool1.SharedProps.Caption = "Copy";
            buttonTool2.SharedProps.Caption = "Paste";
            popup_storeActions.SharedProps.Caption = "StoreActions";
            popup_storeActions.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            copyButton,
            pasteButton});
            storeActions.SharedProps.Caption = "MarketActions";
            storeActions.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7});
            buttonTool8.SharedProps.Caption = "Create New ...";
            buttonTool9.SharedProps.Caption = "Delete";
            buttonTool10.SharedProps.Caption = "MarkActive";
            buttonTool11.SharedProps.Caption = "MarkInactive";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popup_storeActions,
            storeActions,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _CarrierMarketBrowserControl_Toolbars_Dock_Area_Left
            // 
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.Name = "_CarrierMarketBrowserControl_Toolbars_Dock_Area_Left";
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 384);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketBrowserControl_Toolbars_Dock_Area_Right
            // 
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(240, 24);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.Name = "_CarrierMarketBrowserControl_Toolbars_Dock_Area_Right";
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 384);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketBrowserControl_Toolbars_Dock_Area_Top
            // 
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.Name = "_CarrierMarketBrowserControl_Toolbars_Dock_Area_Top";
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(240, 24);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom
            // 
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 408);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.Name = "_CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom";
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(240, 0);
            this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CarrierMarketBrowserControl
            // 
            this.Controls.Add(this.ultraTree1);
            this.Controls.Add(this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._CarrierMarketBrowserControl_Toolbars_Dock_Area_Bottom);
            this.Name = "CarrierMarketBrowserControl";
            this.Size = new System.Drawing.Size(240, 408);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public WirelessCarrier SelectedCarrier
        {
            get { return _selectedCarrier; }
            // The setter does not check equality, so assigning the same carrier again still clears
            // and rebuilds the tree, which drops expansion and selection.
            set
            {
                _selectedCarrier = value;
                OnSelectedCarrierChanged();
            }
        }

        private void OnSelectedCarrierChanged()
        {
            // A null carrier leaves an empty tree; otherwise one node is added per market, with no
            // store children until the node is expanded.
            if (SelectedCarrier == null)
            {
                ultraTree1.Nodes.Clear();
            }
            else if (SelectedCarrier != null)
            {
                ultraTree1.Nodes.Clear();
                ultraTree1.Nodes.AddRange(CarrierMarketNode.CreateCarrierMarketNode(SelectedCarrier.Markets.Markets));
            }
        }

        private void OnSelectedMarketChanged()
        {
            // Copying the delegate to a local avoids a null call if the last handler unsubscribes
            // between the check and the invocation.
            SelectedMarketChangedEventHandler ev = SelectedMarketChanged;
            if (ev != null)
                ev(this, new SelectedMarketChangedEventArgs(SelectedMarket));
        }

        private void ultraTree1_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
        {
            // Nodes that are not BaseTreeNode expand without any population step.
            if (e.TreeNode is BaseTreeNode)
                ((BaseTreeNode)e.TreeNode).Populate();
        }

        /// <summary>
        /// Returns the first market node in selection order and skips store nodes; for a selection
        /// of [store, marketA, marketB] it returns marketA. It returns null when nothing is
        /// selected or only stores are.
        /// </summary>
        public WirelessCarrierMarket SelectedMarket
        {
            get
            {
                if (ultraTree1.SelectedNodes.Count == 0)
                    return null;
                for (int marketIndex = 0; marketIndex < ultraTree1.SelectedNodes.Count; marketIndex++)
                {
                    if (ultraTree1.SelectedNodes[marketIndex] is CarrierMarketNode)
                        return ((CarrierMarketNode)ultraTree1.SelectedNodes[marketIndex]).Data;
                }
                return null;
            }
        }

        private void Copy()
        {
            // The array is sized to the whole selection as an upper bound, and Array.Resize then
            // trims it to the stores found; for example, 1 market and 2 stores selected gives
            // length 3, then index 2, then length 2.
            WirelessStore[] copyStores = new WirelessStore[ultraTree1.SelectedNodes.Count];

            int index = 0;
            // Only store nodes are copied; other selected nodes such as markets are skipped.
            foreach (UltraTreeNode selectedNode in ultraTree1.SelectedNodes)
            {
                MarketStoreNode marketStoreNode = selectedNode as MarketStoreNode;
                if (marketStoreNode == null)
                    continue;
                copyStores[index] = marketStoreNode.Data;	
                index++;
            }
            Array.Resize(ref copyStores, index);
            Copy(copyStores);
        }

        private void Copy(WirelessStore[] stores)
        {
            // Selecting no stores stores an empty array, which disables the paste tool.
            _copiedStores = stores;
            CheckStoreMenu();
            this.ultraTree1.SelectedNodes.Clear();
        }

        public void Paste()
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_PasteNotImplemented));
             _copiedStores = new WirelessStore[0];
            CheckStoreMenu();
        }

        private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            // With no new selections both flags below stay false, so the context menu set here is
            // kept.
            if (e.NewSelections.Count == 0)
            {
                ultraToolbarsManager1.SetContextMenuUltra(ultraTree1,"MarketActions");
            }
            
            bool market = false, store = false;

            // The loop stops as soon as both node kinds have been seen, since more nodes cannot
            // change either flag.
            foreach (BaseTreeNode selectedNode in e.NewSelections)
            {
                if (selectedNode is CarrierMarketNode)
                    market = true;
                if (selectedNode is MarketStoreNode)
                    store = true;
                if (store && market)
                    break;
            }
            
            // Menus are refreshed before the event is raised, so handlers see the tools already
            // updated for the new selection.
            CheckMarketMenu();
            CheckStoreMenu();
            OnSelectedMarketChanged();

            // Market nodes take priority, so a mixed selection gets MarketActions; a non-empty
            // selection of neither kind leaves the previous context menu unchanged.
            if (market)
            {
                ultraToolbarsManager1.SetContextMenuUltra(ultraTree1, "MarketActions");
            }
            else if (store)
            {
                ultraToolbarsManager1.SetContextMenuUltra(ultraTree1, "StoreActions");
            }
            
        }

        private void CheckMarketMenu()
        {
            // These tools are enabled for any non-empty selection, whatever kind of node is
            // selected.
            this.ultraToolbarsManager1.Tools["Delete"].SharedProps.Enabled = (ultraTree1.SelectedNodes.Count != 0);
            this.ultraToolbarsManager1.Tools["MarkActive"].SharedProps.Enabled = (ultraTree1.SelectedNodes.Count != 0);
            this.ultraToolbarsManager1.Tools["MarkInactive"].SharedProps.Enabled = (ultraTree1.SelectedNodes.Count != 0);
        }

        private void CheckStoreMenu()
        {
            this.ultraToolbarsManager1.Tools["actionPasteStore"].SharedProps.Enabled = CanPaste;
        }
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Cases must match the tool keys created in InitializeComponent; any other key falls
            // through and does nothing.
            switch (e.Tool.Key)
            {
                case "actionCopyStore":
                    Copy();
                    break;
                case "actionPasteStore":
                    Paste();
                    break;
                case "CreateNew":
                    CreateNewMarket();
                    break;
                case "Delete":
                    DeleteMarkets();
                    break;
                case "MarkActive":
                    MarkMarketActive();
                    break;
                case "MarkInactive":
                    MarkMarketInactive();
                    break;
            }
        }

        public bool CanPaste
        {
            get
            {
                // Both the null check and the length check must pass; the array is empty after
                // construction and after a paste.
                return (_copiedStores != null && _copiedStores.Length > 0);
            }
        }

        private void CreateNewMarket()
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_NotImplemented));
        }

        private void DeleteMarkets()
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_NotImplemented));
        }

        private void MarkMarketActive()
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_NotImplemented));
        }

        private void MarkMarketInactive()
        {
            MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_NotImplemented));
        }
    }

    /// <summary>
    /// Immutable arguments for SelectedMarketChanged; the market may be null when no market node is
    /// selected.
    /// </summary>
    public class SelectedMarketChangedEventArgs : EventArgs
    {
        private MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket _selectedMarket;

        public SelectedMarketChangedEventArgs(MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket selectedMarket)
        {
            _selectedMarket = selectedMarket;
        }

        public MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket SelectedMarket
        {
            get { return _selectedMarket; }
        }
	
    }

    /// <summary>
    /// Tree node for one carrier market: its text is the market's Name, the market object is passed
    /// to the base node, and Data casts it back.
    /// </summary>
    public class CarrierMarketNode : BaseTreeNode
    {
        public CarrierMarketNode(MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket market)
            : base(market.Name, market)
        { }

        public MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket Data
        {
            get { return (MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket)InternalData; }
        }

        /// <summary>
        /// Builds one node per market in collection order; an empty collection yields an empty
        /// array, which leaves the tree empty.
        /// </summary>
        public static CarrierMarketNode[] CreateCarrierMarketNode(MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarketCollection markets)
        {
            CarrierMarketNode[] nodes = new CarrierMarketNode[markets.Count];
            for (int nodeIndex = 0; nodeIndex < markets.Count; nodeIndex++)
            {
                nodes[nodeIndex] = new CarrierMarketNode(markets[nodeIndex]);
            }
            return nodes;
        }

        protected override void PopulateProcess()
        {
            // Clearing first means that populating the same node again replaces its store children
            // instead of duplicating them.
            Nodes.Clear();
            foreach (MelreVex.Wireless.Business2.ServicePlanManagements.Store store in Data.MarketStores)
                Nodes.Add(new MarketStoreNode(store));
        }

	
    }

    /// <summary>
    /// Node for one store under a market; Copy reads its Data to collect the selected stores.
    /// </summary>
    public class MarketStoreNode : BaseTreeNode
    {
        public MarketStoreNode(MelreVex.Wireless.Business2.ServicePlanManagements.Store store)
            : base(store.Name, store)
        { }

        public MelreVex.Wireless.Business2.ServicePlanManagements.Store Data
        {
            get { return (MelreVex.Wireless.Business2.ServicePlanManagements.Store)InternalData; }
        }
    }
}
