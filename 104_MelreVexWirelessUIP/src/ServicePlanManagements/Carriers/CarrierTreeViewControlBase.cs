/*
 * A Windows Forms user control that shows an Infragistics tree under a toolbar of AddNew, Delete,
 * Modify, Cut and Paste buttons, and lets callers show, hide, enable or disable each button
 * through properties that write straight to the toolbar tools. It also moves nodes by drag and
 * drop: a drag starts when the first selected node's Tag is a CarrierMarketStore, CanDrop decides
 * which target nodes accept it, and on drop each dragged node is detached and re-added under the
 * target while OnNodeAdd is raised. The drag-start, drag-over and drop handlers return early
 * unless AllowDragDrop has been set to true. InitializeComponent must run before any button
 * property is set, because the setters index topToolBar.Toolbars[0].
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using UltraGridHelper = WirelessClient.Manage.Admin.UserManagement.UltraGridHelper;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	/// <summary>
	/// Summary description for CarrierTreeViewControlBase.
	/// </summary>
	public class CarrierTreeViewControlBase : System.Windows.Forms.UserControl
	{
		#region Attributes

		#region Grid Settings


		#endregion


		#endregion

		#region Constructor - Destructor

		/// <summary>
		/// Builds the toolbar, its tools and the tree; every button property setter depends on the
		/// toolbar created here.
		/// </summary>
		public CarrierTreeViewControlBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Format Tree
		/// <summary>
		/// Set tree properties
		/// </summary>
		/// <param name="adminMode">Admin = TRUE, Non-Admin = FALSE</param>
		public void FormatTree(bool adminMode)
		{
			// Stores the mode and applies the shared toolbar styling from UltraGridHelper, so call
			// this after construction, once topToolBar exists.
			this.adminMode = adminMode;
			UltraGridHelper.SetToolbarStyle(this.topToolBar);
		}
		#endregion

		#region AllowDragDrop Property
		/// <summary>
		/// Defaults to false, which leaves drag and drop off until a caller turns it on.
		/// </summary>
		bool allowDragDrop = false;
		[Browsable(false)]
		public bool AllowDragDrop
		{
			set
			{
				if (allowDragDrop != value)
				{
					allowDragDrop = value;
				}
			}
			get
			{
				return allowDragDrop;
			}
		}
		#endregion

    #region ButtonsVisible Property
    #region button addnew
    /// <summary>
    /// The setter touches the tool only when the value differs from this cached flag, and the tool
    /// key "AddNew" must match the key given to the ButtonTool in InitializeComponent.
    /// </summary>
    bool buttonAddNewVisible = true;
    [Browsable(false)]
    public bool ButtonAddNewVisible
    {
      set
      {
        if (this.buttonAddNewVisible != value)
        {
          this.buttonAddNewVisible = value;
          // Toolbars[0] is the only toolbar added in InitializeComponent. SharedProps are shared
          // by every instance of a tool with the same key, so this also hides the matching item in
          // the context popup menu.
          this.topToolBar.Toolbars[0].Tools["AddNew"].SharedProps.Visible = value;
        }
      }
      get
      {
        return this.buttonAddNewVisible;
      }
    }
    #endregion

    #region button modify
    bool buttonModifyVisible = true;
    [Browsable(false)]
    public bool ButtonModifyVisible
    {
      set
      {
        if (this.buttonModifyVisible != value)
        {
          this.buttonModifyVisible = value;
          this.topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Visible = value;
        }
      }
      get
      {
        return this.buttonModifyVisible;
      }
    }
    #endregion

    #region button delete
    bool buttonDeleteVisible = true;
    [Browsable(false)]
    public bool ButtonDeleteVisible
    {
      set
      {
        if (this.buttonDeleteVisible != value)
        {
          this.buttonDeleteVisible = value;
          this.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Visible = value;
        }
      }
      get
      {
        return this.buttonDeleteVisible;
      }
    }
    #endregion

    #region button cut
    bool buttonCutVisible = true;
    [Browsable(false)]
    public bool ButtonCutVisible
    {
      set
      {
        if (this.buttonCutVisible != value)
        {
          this.buttonCutVisible = value;
          this.topToolBar.Toolbars[0].Tools["Cut"].SharedProps.Visible = value;
        }
      }
      get
      {
        return this.buttonCutVisible;
      }
    }
    #endregion

    #region button paste
    bool buttonPasteVisible = true;
    [Browsable(false)]
    public bool ButtonPasteVisible
    {
      set
      {
        if (this.buttonPasteVisible != value)
        {
          this.buttonPasteVisible = value;
          this.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Visible = value;
        }
      }
      get
      {
        return this.buttonPasteVisible;
      }
    }
    #endregion
    #endregion
    #region ButtonsEnable Property
    #region button addnew
    /// <summary>
    /// Same pattern as the visibility flags, but this writes SharedProps.Enabled, so the button
    /// stays visible and is greyed out.
    /// </summary>
    bool buttonAddNewEnable = true;
    [Browsable(false)]
    public bool ButtonAddNewEnable
    {
      set
      {
        if (this.buttonAddNewEnable != value)
        {
          this.buttonAddNewEnable = value;
          this.topToolBar.Toolbars[0].Tools["AddNew"].SharedProps.Enabled = value;
        }
      }
      get
      {
        return this.buttonAddNewEnable;
      }
    }
    #endregion
    #region button modify
    bool buttonModifyEnable = true;
    [Browsable(false)]
    public bool ButtonModifyEnable
    {
      set
      {
        if (this.buttonModifyEnable != value)
        {
          this.buttonModifyEnable = value;
          this.topToolBar.Toolbars[0].Tools["Modify"].SharedProps.Enabled = value;
        }
      }
      get
      {
        return this.buttonModifyEnable;
      }
    }
    #endregion
    #region button delete
    bool buttonDeleteEnable = true;
    [Browsable(false)]
    public bool ButtonDeleteEnable
    {
      set
      {
        if (this.buttonDeleteEnable != value)
        {
          this.buttonDeleteEnable = value;
          this.topToolBar.Toolbars[0].Tools["Delete"].SharedProps.Enabled = value;
        }
      }
      get
      {
        return this.buttonDeleteEnable;
      }
    }
    #endregion
    #region button cut
    bool buttonCutEnable = true;
    [Browsable(false)]
    public bool ButtonCutEnable
    {
      set
      {
        if (this.buttonCutEnable != value)
        {
          this.buttonCutEnable = value;
          this.topToolBar.Toolbars[0].Tools["Cut"].SharedProps.Enabled = value;
        }
      }
      get
      {
        return this.buttonCutEnable;
      }
    }
    #endregion
    #region button paste
    bool buttonPasteEnable = true;
    [Browsable(false)]
    public bool ButtonPasteEnable
    {
      set
      {
        if (this.buttonPasteEnable != value)
        {
          this.buttonPasteEnable = value;
          this.topToolBar.Toolbars[0].Tools["Paste"].SharedProps.Enabled = value;
        }
      }
      get
      {
        return this.buttonPasteEnable;
      }
    }
    #endregion
    #endregion
    /// <summary>
    /// Raises OnNodeAdd with TreeControl as sender. It does nothing when no handler is attached.
    /// </summary>
    public void CallOnNodeAdd(Infragistics.Win.UltraWinTree.UltraTreeNode addedNode)
		{
			if (this.OnNodeAdd != null)
				{
					this.OnNodeAdd(this.TreeControl, new Infragistics.Win.UltraWinTree.NodeEventArgs(addedNode));
				}
		}

		/// <summary>
		/// Event that is raised after a node is added.
		/// </summary>
		public event Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler OnNodeAdd;

		#region online drag & drop

		#region Drop node
		private void TreeControl_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if( !this.AllowDragDrop )
			{
				return;
			}
			e.Effect = DragDropEffects.None;
			System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
			pt = TreeControl.PointToClient( pt );
			// A drop on empty space, where no node sits under the point, is ignored.
			Infragistics.Win.UltraWinTree.UltraTreeNode dropNode = TreeControl.GetNodeFromPoint ( pt );
			if( dropNode == null )
			{
				return;
			}
			if( CanDrop( dropNode ) )
			{
				// Painting is suspended while nodes are moved and resumed after the loop.
				TreeControl.BeginUpdate();
				// The payload is the array passed to DoDragDrop in TreeControl_SelectionDragStart.
				// Data that is not an object[] yields null and nothing moves.
				object [] obj = (object[])e.Data.GetData( typeof(object[]) );
				if( obj != null )
				{
					foreach( object o in obj )
					{
						Infragistics.Win.UltraWinTree.UltraTreeNode nde = o as Infragistics.Win.UltraWinTree.UltraTreeNode;
						// The node is detached from its current parent before being added under
						// dropNode. For example, dragging two stores onto market M moves both
						// under M and raises OnNodeAdd twice.
						nde.Remove();

						dropNode.Nodes.Add( nde );
						if (this.OnNodeAdd != null)
						{
							this.OnNodeAdd(this.TreeControl, new Infragistics.Win.UltraWinTree.NodeEventArgs(nde));
						}
					}
				}
				TreeControl.EndUpdate();
			}
		}
		#endregion

		#region CanDrop
		/// <summary>
		/// Returns false for a null node, which lets DragOver pass the result of a hit test on
		/// empty space straight in.
		/// </summary>
		private bool CanDrop( Infragistics.Win.UltraWinTree.UltraTreeNode node )
		{
			if( node == null )
			{
				return false;
			}
			// With exactly two root nodes, a drop needs a CarrierMarketStore as the first selected
			// node and a CarrierMarket as the target. When the drag comes from the second root's
			// subtree, the target must also not sit under a root named "Markets". Example: a store
			// under the second root dropped on a market under "Markets" returns false.
			if (this.TreeControl.Nodes.Count == 2)
			{
				// sanity check
				if (this.TreeControl.SelectedNodes.Count == 0)
				{
					return false;
				}
				bool ret = (this.TreeControl.SelectedNodes[0].Tag is MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarketStore) ? true : false;
				ret &= (node.Tag is MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket) ? true : false;

				// Which tree the drag came from is decided by comparing root Text values, not node
				// references.
				if (this.TreeControl.SelectedNodes[0].RootNode.Text.Equals(this.TreeControl.Nodes[1].Text))
				{
					// a store can not be assigned a market from the other tree
					ret &= !node.RootNode.Text.Equals("Markets");
				}

				return ret;
			}
			else
			{
				// With any other root count, every CarrierMarket target is accepted without
				// checking what is being dragged.
				if (node.Tag is MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarket)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region CanStartDrag
		/// <summary>
		/// Only the node passed in is checked; the caller passes the first selected node, yet the
		/// whole selection is dragged.
		/// </summary>
		private bool CanStartDrag( Infragistics.Win.UltraWinTree.UltraTreeNode node )
		{
			if( node.Tag is MelreVex.Wireless.Business2.ServicePlanManagements.CarrierMarketStore )
			{
				return true;
			}
			return false;
		}
		#endregion

		#region DragEnter
		/// <summary>
		/// Always offers Move on entry; DragOver then narrows this per node under the cursor.
		/// </summary>
		private void TreeControl_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
		}
		#endregion

		#region DragOver
		/// <summary>
		/// Shows Move over nodes that CanDrop accepts and None everywhere else, including empty
		/// space.
		/// </summary>
		private void TreeControl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if( !this.AllowDragDrop )
			{
				return;
			}
			
			System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
			pt = TreeControl.PointToClient( pt );  //e.location comes in Screen Coordinates and so needs to be converted to client coordinates
			Infragistics.Win.UltraWinTree.UltraTreeNode dragOverNode = TreeControl.GetNodeFromPoint ( pt );
			if( CanDrop( dragOverNode ) )
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		#endregion

		#region GiveFeedback
		private void TreeControl_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			e.UseDefaultCursors = true;
		}
		#endregion

		#region Drag start
		/// <summary>
		/// Starts the drag only when the first selected node can be dragged.
		/// </summary>
		private void TreeControl_SelectionDragStart(object sender, System.EventArgs e)
		{
			if( !this.AllowDragDrop )
			{
				return;
			}
			if( this.TreeControl.SelectedNodes.Count > 0 && CanStartDrag( this.TreeControl.SelectedNodes[0] ) )
			{
				// SelectedNodes.All supplies the array that TreeControl_DragDrop reads back as
				// object[].
				TreeControl.DoDragDrop( this.TreeControl.SelectedNodes.All, DragDropEffects.Move );
			}
		}
		#endregion

		#endregion

		/// <summary>
		/// Attached to topToolBar.ToolClick in InitializeComponent; its empty body means toolbar
		/// clicks take no action through this handler.
		/// </summary>
		private void topToolBar_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container owns topToolBar and imageList1, since both were created
			// with it, so disposing it releases them.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
                        this.components = new System.ComponentModel.Container();
                        Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
                        Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
                        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
                        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
                        Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("AddNew");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Modify");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
                        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
                        Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Paste");
                        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarrierTreeViewControlBase));
                        Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
                        this.topToolBar = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
                        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
                        this.TreeControl = new Infragistics.Win.UltraWinTree.UltraTree();
                        this.CarrierTreeViewControlBase_Fill_Panel = new System.Windows.Forms.Panel();
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
                        ((System.ComponentModel.ISupportInitialize)(this.topToolBar)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.TreeControl)).BeginInit();
                        this.CarrierTreeViewControlBase_Fill_Panel.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // topToolBar
                        // 
                        this.topToolBar.DesignerFlags = 1;
                        this.topToolBar.DockWithinContainer = this;
                        this.topToolBar.ImageListLarge = this.imageList1;
                        this.topToolBar.ImageListSmall = this.imageList1;
                        this.topToolBar.ShowFullMenusDelay = 500;
                        this.topToolBar.ShowQuickCustomizeButton = false;
                        ultraToolbar1.DockedColumn = 0;
                        ultraToolbar1.DockedRow = 0;
                        ultraToolbar1.Text = "UltraToolbar";
                        ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
                        this.topToolBar.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
                        appearance1.Image = "New.ico";
                        buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance1;
                        buttonTool6.SharedPropsInternal.Caption = "Add New";
                        buttonTool6.SharedPropsInternal.Category = "Common";
                        buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
                        appearance2.Image = "Delete.ico";
                        buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
                        buttonTool7.SharedPropsInternal.Caption = "Delete";
                        buttonTool7.SharedPropsInternal.Category = "Common";
                        buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
                        appearance3.Image = "Open.ico";
                        buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
                        buttonTool8.SharedPropsInternal.Caption = "Modify";
                        buttonTool8.SharedPropsInternal.Category = "Common";
                        buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
                        popupMenuTool1.SharedPropsInternal.Caption = "PopupMenuTool1";
                        popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
                        appearance4.Image = MelreVex.Wireless.UIP.Properties.Resources.CutHS;
                        buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
                        buttonTool14.SharedPropsInternal.Caption = "Cut";
                        buttonTool14.SharedPropsInternal.Category = "Common";
                        buttonTool14.SharedPropsInternal.CustomizerCaption = "Cut";
                        buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
                        appearance5.Image = MelreVex.Wireless.UIP.Properties.Resources.PasteHS;
                        buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
                        buttonTool15.SharedPropsInternal.Caption = "Paste";
                        buttonTool15.SharedPropsInternal.Category = "Common";
                        buttonTool15.SharedPropsInternal.CustomizerCaption = "Paste";
                        buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
                        this.topToolBar.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            popupMenuTool1,
            buttonTool14,
            buttonTool15});
                        this.topToolBar.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.topToolBar_ToolClick);
                        // 
                        // imageList1
                        // 
                        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
                        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
                        this.imageList1.Images.SetKeyName(0, "New.ico");
                        this.imageList1.Images.SetKeyName(1, "Delete.ico");
                        this.imageList1.Images.SetKeyName(2, "Open.ico");
                        this.imageList1.Images.SetKeyName(3, "Wireless.ico");
                        // 
                        // TreeControl
                        // 
                        this.TreeControl.AllowDrop = true;
                        this.TreeControl.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
                        this.topToolBar.SetContextMenuUltra(this.TreeControl, "PopupMenuTool1");
                        this.TreeControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.TreeControl.FullRowSelect = true;
                        this.TreeControl.HideSelection = false;
                        this.TreeControl.Location = new System.Drawing.Point(0, 0);
                        this.TreeControl.Name = "TreeControl";
                        this.TreeControl.Size = new System.Drawing.Size(518, 207);
                        this.TreeControl.TabIndex = 0;
                        this.TreeControl.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Standard;
                        this.TreeControl.SelectionDragStart += new System.EventHandler(this.TreeControl_SelectionDragStart);
                        this.TreeControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeControl_DragEnter);
                        this.TreeControl.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeControl_DragOver);
                        this.TreeControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeControl_DragDrop);
                        this.TreeControl.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.TreeControl_GiveFeedback);
                        // 
                        // CarrierTreeViewControlBase_Fill_Panel
                        // 
                        this.CarrierTreeViewControlBase_Fill_Panel.Controls.Add(this.TreeControl);
                        this.CarrierTreeViewControlBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
                        this.CarrierTreeViewControlBase_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.CarrierTreeViewControlBase_Fill_Panel.Location = new System.Drawing.Point(0, 24);
                        this.CarrierTreeViewControlBase_Fill_Panel.Name = "CarrierTreeViewControlBase_Fill_Panel";
                        this.CarrierTreeViewControlBase_Fill_Panel.Size = new System.Drawing.Size(518, 207);
                        this.CarrierTreeViewControlBase_Fill_Panel.TabIndex = 0;
                        // 
                        // _CarrierTreeViewControlBase_Toolbars_Dock_Area_Left
                        // 
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.Name = "_CarrierTreeViewControlBase_Toolbars_Dock_Area_Left";
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 207);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.topToolBar;
                        // 
                        // _CarrierTreeViewControlBase_Toolbars_Dock_Area_Right
                        // 
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(518, 24);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.Name = "_CarrierTreeViewControlBase_Toolbars_Dock_Area_Right";
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 207);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.topToolBar;
                        // 
                        // _CarrierTreeViewControlBase_Toolbars_Dock_Area_Top
                        // 
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.Name = "_CarrierTreeViewControlBase_Toolbars_Dock_Area_Top";
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(518, 24);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.topToolBar;
                        // 
                        // _CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom
                        // 
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 231);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.Name = "_CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom";
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(518, 0);
                        this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.topToolBar;
                        // 
                        // CarrierTreeViewControlBase
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.Controls.Add(this.CarrierTreeViewControlBase_Fill_Panel);
                        this.Controls.Add(this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Left);
                        this.Controls.Add(this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Right);
                        this.Controls.Add(this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Top);
                        this.Controls.Add(this._CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom);
                        this.Name = "CarrierTreeViewControlBase";
                        this.Size = new System.Drawing.Size(518, 231);
                        ((System.ComponentModel.ISupportInitialize)(this.topToolBar)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.TreeControl)).EndInit();
                        this.CarrierTreeViewControlBase_Fill_Panel.ResumeLayout(false);
                        this.ResumeLayout(false);

		}
		#endregion

		#region private members


		/// <summary>
		/// Set by FormatTree.
		/// </summary>
		private bool adminMode = false;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel CarrierTreeViewControlBase_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierTreeViewControlBase_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierTreeViewControlBase_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierTreeViewControlBase_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CarrierTreeViewControlBase_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// TreeControl and topToolBar are public fields, so outside code can fill the tree and
		/// reach the toolbar tools directly.
		/// </summary>
		public Infragistics.Win.UltraWinTree.UltraTree TreeControl;
		public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager topToolBar;


		#endregion

	}
}
