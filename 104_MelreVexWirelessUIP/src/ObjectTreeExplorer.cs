/*
 * Shows an object and the objects reachable from it as an Infragistics tree inside a user control,
 * with a right-click menu of actions for the selected nodes. Assigning SelectedObject unbinds and
 * clears the old nodes, adds one root node for the new object, optionally populates and expands
 * it, then raises DataSourceChanged. Selecting nodes rebuilds the toolbar manager's popup menu
 * from ObjectExplorerHelper actions, and clicking a menu tool fires its ActionData through
 * ActionAttribute. A filter control can be docked in the bottom panel; its DefaultValueChanged
 * event rebuilds the whole tree, and ToMeetTheConditionsFilter applies its test.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using System.Collections;
using Infragistics.Win;
using System.Reflection;
using System.ComponentModel;

namespace MelreVex.Wireless.UIP
{
   /// <summary>
   /// Summary description for ObjectTreeExplorer.
   /// </summary>
   public class ObjectTreeExplorer : System.Windows.Forms.UserControl
   {
		private System.Windows.Forms.Panel panelUp;
		private System.Windows.Forms.Panel panelDown;
		public Infragistics.Win.UltraWinTree.UltraTree ultraTree1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		
		private object _selectedObject ;

		#region implemented private variables
		/// <summary>
		/// Maps a Type key to a member name string; SetCheckedNode writes it, and IsCheckedNode
		/// treats a missing, null or empty entry as unchecked.
		/// </summary>
		private Hashtable _checkedNode = new Hashtable();
		#endregion
		#region private variables
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectTreeExplorer_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectTreeExplorer_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectTreeExplorer_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ObjectTreeExplorer_Toolbars_Dock_Area_Bottom;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// List of allowed types; IsCheckAllowedType is true only when it holds at least one entry.
		/// </summary>
		private ArrayList _allowedTypes = new ArrayList();

		[Category("Data")]
		[Description("Raise when user change source for ObjectTreeExplorer")]
		public event EventHandler DataSourceChanged;

		/// <summary>
		/// Read only while OnSelectedObjectChanged builds the tree, so changing it affects nothing
		/// until SelectedObject is assigned again.
		/// </summary>
		private bool _autoExpandRoots;

		/// <summary>
		/// Filter control and the type full name and property name it tests; free_filter resets all
		/// three together.
		/// </summary>
		private IObjectExplorerFilter _objectExplorerFilter ;
        private string _mappingTypeName ;		
        private string _mappingPropertyName ;		
       #region constructor destructor
		public ObjectTreeExplorer()
		{
		   _objectExplorerFilter = null ;
		   _mappingPropertyName = string.Empty ;
		   _mappingTypeName = string.Empty ;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		#region implemented protected methods
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			this.panelUp = new System.Windows.Forms.Panel();
			this.panelDown = new System.Windows.Forms.Panel();
			this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelUp
			// 
			this.panelUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUp.Location = new System.Drawing.Point(0, 0);
			this.panelUp.Name = "panelUp";
			this.panelUp.Size = new System.Drawing.Size(384, 34);
			this.panelUp.TabIndex = 0;
			this.panelUp.Visible = false;
			// 
			// panelDown
			// 
			this.panelDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelDown.Location = new System.Drawing.Point(0, 424);
			this.panelDown.Name = "panelDown";
			this.panelDown.Size = new System.Drawing.Size(384, 40);
			this.panelDown.TabIndex = 1;
			this.panelDown.Visible = false;
			// 
			// ultraTree1
			// 
			this.ultraTree1.AllowDrop = true;
			this.ultraTree1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
			this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraTree1.FullRowSelect = true;
			this.ultraTree1.HideSelection = false;
			this.ultraTree1.Location = new System.Drawing.Point(0, 34);
			this.ultraTree1.Name = "ultraTree1";
			_override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.ExtendedAutoDrag;
			this.ultraTree1.Override = _override1;
			this.ultraTree1.Size = new System.Drawing.Size(384, 390);
			this.ultraTree1.TabIndex = 2;
			this.ultraTree1.BeforeCheck += new Infragistics.Win.UltraWinTree.BeforeCheckEventHandler(this.ultraTree1_BeforeCheck);
			this.ultraTree1.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ultraTree1_AfterSelect);
			this.ultraTree1.BeforeExpand += new Infragistics.Win.UltraWinTree.BeforeNodeChangedEventHandler(this.ultraTree1_BeforeExpand);
			this.ultraTree1.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterExpand);
			this.ultraTree1.BeforeSelect += new Infragistics.Win.UltraWinTree.BeforeNodeSelectEventHandler(this.ultraTree1_BeforeSelect);
			this.ultraTree1.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterCheck);
			this.ultraTree1.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ultraTree1_AfterCollapse);
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _ObjectTreeExplorer_Toolbars_Dock_Area_Left
			// 
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.Name = "_ObjectTreeExplorer_Toolbars_Dock_Area_Left";
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 464);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ObjectTreeExplorer_Toolbars_Dock_Area_Right
			// 
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(384, 0);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.Name = "_ObjectTreeExplorer_Toolbars_Dock_Area_Right";
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 464);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ObjectTreeExplorer_Toolbars_Dock_Area_Top
			// 
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.Name = "_ObjectTreeExplorer_Toolbars_Dock_Area_Top";
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(384, 0);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _ObjectTreeExplorer_Toolbars_Dock_Area_Bottom
			// 
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 464);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.Name = "_ObjectTreeExplorer_Toolbars_Dock_Area_Bottom";
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(384, 0);
			this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ObjectTreeExplorer
			// 
			this.Controls.Add(this.ultraTree1);
			this.Controls.Add(this.panelDown);
			this.Controls.Add(this.panelUp);
			this.Controls.Add(this._ObjectTreeExplorer_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ObjectTreeExplorer_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ObjectTreeExplorer_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ObjectTreeExplorer_Toolbars_Dock_Area_Bottom);
			this.Name = "ObjectTreeExplorer";
			this.Size = new System.Drawing.Size(384, 464);
			((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		public object SelectedObject 
		{
		   get 
		   {
			  return _selectedObject ;
		   }
		   // Every assignment rebuilds the tree, even when the same object is assigned again.
		   set 
		   {
			  _selectedObject = value ;
			  OnSelectedObjectChanged();
		   }
		}

		
		/// <summary>
		/// Depth-first walk: each node drops its checked binding and its binding before its
		/// children are visited; every child must be an ObjectTreeExplorerNode or the foreach cast
		/// throws.
		/// </summary>
		private void UnssignNodes(ObjectTreeExplorerNode node) 
		{
		   if (node.IsChecjedNode) 
		   {
			  node.UnbindChecked();
		   }
		   if (node.IsBindingNode) 
		   {
			  node.Unbind();
		   }
		   foreach(ObjectTreeExplorerNode n in node.Nodes)
		   {
			   UnssignNodes(n);
		   }
		}

		
		private void OnSelectedObjectChanged() 
		{
		   // Nodes are unbound before Clear, while they are still reachable through the tree.
		   foreach(ObjectTreeExplorerNode node in ultraTree1.Nodes) 
		   {
			  UnssignNodes(node);
		   }
		   ultraTree1.Nodes.Clear();
		   
		   // A null object leaves the tree empty but still raises DataSourceChanged.
		   if (SelectedObject == null)
		   {
			   OnDataSourceChanged();
			   return;
		   }
		   ObjectTreeExplorerNode rNode = new ObjectTreeExplorerNode(SelectedObject);
		   ultraTree1.Nodes.Add(rNode);
		   rNode.CheckChecking();
		   // Populates the root and then each of its direct children, so two levels below the root
		   // exist before the root is expanded; CheckChecking runs again after population.
		   if (AutoExpandRoots) 
		   {
			  foreach(ObjectTreeExplorerNode node in ultraTree1.Nodes) 
			  {
				 node.Populate();
				 foreach(ObjectTreeExplorerNode subNode in node.Nodes) 
				 {
					subNode.Populate();
					subNode.CheckChecking();
				 }
				 node.CheckChecking();
				 node.Expanded = true;
			  }
		   }
		   OnDataSourceChanged();
		}

		private void OnDataSourceChanged() 
		{
			EventHandler eh = DataSourceChanged;
			if (eh != null) 
			{
			   eh(this,new EventArgs());
			}
		}

		private void ultraTree1_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
		{
		   // The menu is cleared first, so an empty selection leaves the tree without a context
		   // menu.
		   ultraToolbarsManager1.SetContextMenuUltra(ultraTree1,string.Empty);
		   if (ultraTree1.SelectedNodes.Count == 0) 
		   {
			  ultraToolbarsManager1.SetContextMenuUltra(ultraTree1,string.Empty);
		   }
		   if (ultraTree1.SelectedNodes.Count == 1) 
		   {
			  // Single selection: the menu is built for that node's object, with null as the
			  // sources.
			  CreateContextMenu(ultraTree1.SelectedNodes[0] as ObjectTreeExplorerNode,null);
		   } 
		   else 
		   if (ultraTree1.SelectedNodes.Count > 1) 
		   {
			  // Multiple selection: the nodes are copied into an array; the first node drives the
			  // menu and every node's Tag is passed as a source.
			  ObjectTreeExplorerNode[] n = new ObjectTreeExplorerNode[ultraTree1.SelectedNodes.Count]; 
			  for (int i = 0 ; i < n.Length ; i++) 
			  {
				 n[i] = (ObjectTreeExplorerNode)ultraTree1.SelectedNodes[i];
			  }
			  CreateContextMenu(n);
		   }
		   // Raised after the menu is rebuilt, including when nothing is selected.
		   OnAfterNavigatorSelectedObjectChanged();
		}

		public void SetCheckedNode(Type objectType,string checkedMember) 
		{
		   // Overwrites any earlier member for the same type; storing null or an empty string
		   // makes IsCheckedNode return false.
		   _checkedNode[objectType] = checkedMember;
		}

		public bool IsCheckedNode(Type objectType) 
		{
		   return (_checkedNode.ContainsKey(objectType) && _checkedNode[objectType] != null && (string)_checkedNode[objectType] != string.Empty); 
		}

		/// <summary>
		/// Returns null for a type never set, because the Hashtable indexer yields null for a
		/// missing key.
		/// </summary>
		public string GetCheckedNodeProperty(Type objectType) 
		{
		   return  (string)_checkedNode[objectType];
		}

		public void ClearCheckedNodes() 
		{
		   _checkedNode.Clear();
		}

		private void ultraTree1_BeforeExpand(object sender, Infragistics.Win.UltraWinTree.CancelableNodeEventArgs e)
		{
		   // Populates the expanding node and its descendants down to level 3 before the tree
		   // shows them.
		   PopulateNode(e.TreeNode);
		}
		/// <summary>
		/// Handle events generated by a toolbar tool.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) 
		{
		   // Tools whose tag is not ActionData, such as the popup itself, are ignored.
		   if (e.Tool.SharedProps.Tag is ActionData) 
		   {
			  // Fire a (default) action that is related to the source object.
			  ActionAttribute.FireAction(((ActionData)e.Tool.SharedProps.Tag).Action, ((ActionData)e.Tool.SharedProps.Tag).Source);
		   }
		}

		private void CreateContextMenu(ObjectTreeExplorerNode[] selectedNodes) 
		{
		   if (selectedNodes.Length == 0) 
		   {
			  return;
		   }
		   object[] selectedObjects = new object[selectedNodes.Length]; 
           // The Tags are collected in selection order, matching the order of selectedNodes.
           for (int i = 0 ; i < selectedObjects.Length ; i++) 
		   {
			  selectedObjects[i] = selectedNodes[i].Tag;
		   }  
		   CreateContextMenu(selectedNodes[0],selectedObjects);
		}
		/// <summary>
		/// Create a ContextMenu for the selected object in the ObjectTreeExplored.
		/// </summary>
		/// <param name="node"></param>
		private void CreateContextMenu(ObjectTreeExplorerNode node,object[] sources) 
		{
		   // Get object that belong to selected item.
		   object selectedObject = node.Tag; 
		   // Get action list for selected object ...
		   ArrayList actionList = ObjectExplorerHelper.GetObjectActions(selectedObject,sources);

		   // Actions of hidden items are appended with null sources, after the object's own
		   // actions.
		   if (ObjectTreeExplorerNode.HasHideItems(selectedObject)) 
		   {
			   foreach(object o in ObjectTreeExplorerNode.HidenItems(selectedObject))
			   {
			  actionList.AddRange(ObjectExplorerHelper.GetObjectActions(o,null));
			   }
		   }
		   // Tools are cleared before the empty check, so an object without actions leaves no
		   // popup behind.
		   ultraToolbarsManager1.Tools.Clear();
		   			 
		   // Nothing to do when no actions exist.
		   if (actionList.Count == 0) 
		   {
			  return;
		   }
		   // Create PopupMenuTool that belong to selected object.
		   PopupMenuTool popup = new PopupMenuTool(selectedObject.ToString()); 
		   ultraToolbarsManager1.Tools.Add(popup);
		   int toolIndex = 0;
		   // Add a menu item for each action.
           foreach(ActionData actionData in actionList) 
		   { 
			  // The running index keeps keys unique when two actions share a method name, e.g.
			  // "Delete_0" and "Delete_1".
			  ButtonTool bTool = new ButtonTool(actionData.Action.ActionMethodName + "_" + toolIndex.ToString());
			  toolIndex++;
			  bTool.SharedProps.Tag = actionData;
			  bTool.SharedProps.AppearancesSmall.Appearance.Image = actionData.Action.GetImage();
			  bTool.SharedProps.Caption = actionData.Action.Title;
			  // Enabled is only evaluated when the action declares an allowed method; otherwise
			  // the tool keeps its default state.
			  if (actionData.Action.HasAllowedMethod) 
			  {
				 bTool.SharedProps.Enabled = actionData.Action.FireAllowed(actionData.Source);
			  }
			  ultraToolbarsManager1.Tools.Add(bTool);
			   
			  popup.Tools.AddTool(bTool.Key);
    	   }
		   // Assign PopupMenuTool to the current TreeNode.
		   ultraToolbarsManager1.SetContextMenuUltra(ultraTree1, popup.Key);
		}

		/// <summary>
		/// Expanding and collapsing both call ExpandedCheck on the node.
		/// </summary>
		private void ultraTree1_AfterExpand(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
		   (e.TreeNode as ObjectTreeExplorerNode).ExpandedCheck();
		}

		private void ultraTree1_AfterCollapse(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
		   (e.TreeNode as ObjectTreeExplorerNode).ExpandedCheck();
		}

		#region implemented public porperties

		/// <summary>
		/// Returns at most one object, the Tag of the first selected node, even when several nodes
		/// are selected.
		/// </summary>
		public object[] NavigatorSelectedObjects
		{
		   get 
		   {
			  if (ultraTree1.SelectedNodes.Count == 0) 
			  {
				 return new object[0];
			  }
			  return new object[1]{ultraTree1.SelectedNodes[0].Tag};
		   }
		}
		public event SelectedObjectChangedHandler AfterNavigatorSelectedObjectChanged;
		public event SelectedObjectChangedHandler BeforeNavigatorSelectedObjectChanged;


		private void OnAfterNavigatorSelectedObjectChanged() 
		{
		   SelectedObjectChangedHandler sor = AfterNavigatorSelectedObjectChanged;
		   if (sor != null) 
		   {
			  SelectedObjectEventArgs sea = new SelectedObjectEventArgs(NavigatorSelectedObjects);
			  sor(this,sea);
		   }
		}

		/// <summary>
		/// Returns false when Cancel is set after all handlers have run; every handler shares one
		/// args object, so the value left by the last handler decides.
		/// </summary>
		private bool OnBeforeNavigatorSelectedObjectChanged() 
		{
		   SelectedObjectChangedHandler sor = BeforeNavigatorSelectedObjectChanged;
		   if (sor != null) 
		   {
			  // Built while the old selection is still in place, so handlers see the objects being
			  // left.
			  SelectedObjectEventArgs sea = new SelectedObjectEventArgs(NavigatorSelectedObjects);
			  sor(this,sea);
			  if (sea.Cancel) 
			  {
				 return false;
			  }
		   }
		   return true;
		}

		private void ultraTree1_BeforeCheck(object sender, Infragistics.Win.UltraWinTree.BeforeCheckEventArgs e)
		{
			
		}

		/// <summary>
		/// After a check box changes, the node passes the new state on through
		/// ChangeObjectChecking.
		/// </summary>
		private void ultraTree1_AfterCheck(object sender, Infragistics.Win.UltraWinTree.NodeEventArgs e)
		{
		   (e.TreeNode as ObjectTreeExplorerNode).ChangeObjectChecking();
		}

		private void ultraTree1_BeforeSelect(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
		{
		   // Cancelling here keeps the current selection, so AfterSelect and menu rebuilding do
		   // not run.
		   if (!OnBeforeNavigatorSelectedObjectChanged()) 
		   {
			  e.Cancel = true;
		   }
		}

		#endregion

		#region implemented private methods

		private void PopulateNode(UltraTreeNode node) 
		{
		   // Root nodes are level 0, so populating stops after level 3; a level-4 node is left as
		   // it is.
		   if (node.Level > 3) 
		   {
			  return;
		   }
		   (node as ObjectTreeExplorerNode).Populate();
		   // Recursion visits the children that Populate has just created.
		   foreach(UltraTreeNode subNode in node.Nodes) 
		   {
			  PopulateNode(subNode);
		   }
		}
		#endregion

		public void ExpandAll() 
		{
		   // Populates each root subtree down to level 3 but expands only the root nodes
		   // themselves.
		   foreach(UltraTreeNode node in ultraTree1.Nodes) 
		   {
			  PopulateNode(node);
			  node.Expanded = true;
		   }
		}

		public void CollapseAll() 
		{
		   ultraTree1.CollapseAll();
		}

		// Define the UITypeEditor as a property of the control.
		[Editor(
	 "System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
	 typeof(System.Drawing.Design.UITypeEditor))]
		public ArrayList AllowedTypes 
		{
		   get 
		   {
			  // The lock only guards lazy creation; after the setter stores null, the next get
			  // returns a fresh empty list.
			  lock (this)
			  {
				 if (_allowedTypes == null) 
				 {
					_allowedTypes = new ArrayList();
				 }
			  }
			  return _allowedTypes;
		   }
		   set 
		   {
			  _allowedTypes = value;
		   }
		}

		public bool IsCheckAllowedType 
		{
		   get 
		   {
			  return (AllowedTypes.Count > 0);
		   }
		}

		public bool AutoExpandRoots 
		{
		   get 
		   {
			  return _autoExpandRoots;
		   }
		   set 
		   {
			  _autoExpandRoots = value; 
		   }
		}

		private string MappingTypeName 
		{
		   get 
		   {
			  return _mappingTypeName ;
		   }
		}

		private string MappingPropertyName 
		{
		   get 
		   {
			  return _mappingPropertyName;
		   }
		}

		public void SetCustomFilter(IObjectExplorerFilter filterControl , string mappingTypeName , string mappingPropertyName) 
		{
			// Any existing filter is removed first, so passing null simply removes the current
			// filter.
			if (_objectExplorerFilter != null) free_filter() ;
			if (filterControl == null) return ;
			// Thrown after the old filter has already been removed, leaving no filter attached.
			if (!(filterControl is Control)) throw new NotSupportedException("class or comonent where implented IObjectExplorerFilter interface must be direct heir of System.Windows.Forms.Control") ;
		    _mappingTypeName = mappingTypeName ;
			_mappingPropertyName = mappingPropertyName ;
		   _objectExplorerFilter = filterControl ;
			// Attaching a filter does not rebuild the tree; only a later DefaultValueChanged does.
			attach_filter() ;
		}

		public bool HasCustomFilter 
		{
		   get 
		   {
			  return (_objectExplorerFilter != null); 
		   }  
		}

		public bool ToMeetTheConditionsFilter(object value) 
		{
		   // Passes every value while no filter is set, and also passes null values, objects of
		   // other types and types lacking the mapped property.
		   if (!HasCustomFilter)
		   {
			  return true ;
		   }
		   if (value == null) 
		   {
			  return true ;
		   }
		   if (!value.GetType().FullName.Equals(MappingTypeName)) 
		   {
			  return true ;
		   }
		   PropertyDescriptor pdesc = TypeDescriptor.GetProperties(value)[MappingPropertyName];
		   if (pdesc == null)
		   {
			  return true ;
		   }
		   object dest = pdesc.GetValue(value);
		   // Either the filter decides on the property value, or the value is compared with
		   // DefaultValue, e.g. a boxed 5 against a boxed 5 passes and null against 5 fails.
		   if  (_objectExplorerFilter.IsMeetTheConditionsRequered) 
		   {
			  return _objectExplorerFilter.ToMeetTheConditionsFilter(dest);
		   }
		   else 
		   {
			  object val = _objectExplorerFilter.DefaultValue ;
			  if (dest == null && val == null) 
			  {
				 return true;
			  }
			  if (dest == null || val == null) 
			  {
				 return false ;
			  }
			  return dest.Equals(val);
		   }

		}
		/// <summary>
		/// Reverses attach_filter: removes the control from the panel, detaches the handler, clears
		/// the mapping names and hides the panel.
		/// </summary>
		private void free_filter() 
		{
			this.panelDown.Controls.Remove((Control)_objectExplorerFilter);
			_objectExplorerFilter.DefaultValueChanged-=new EventHandler(_objectExplorerFilter_DefaultValueChanged);
			_objectExplorerFilter = null ; 
			_mappingPropertyName = string.Empty ;
			_mappingTypeName = string.Empty ;
			panelDown.Visible = false ;
		}
		/// <summary>
		/// The filter fills the bottom panel, and the panel takes the control's height; the cast
		/// succeeds because SetCustomFilter accepts only Control instances.
		/// </summary>
		private void attach_filter() 
		{
			Control ctrl = (Control)_objectExplorerFilter;
			// attach DefaultValueChanged  
			_objectExplorerFilter.DefaultValueChanged +=new EventHandler(_objectExplorerFilter_DefaultValueChanged);
			// expose controll
			panelDown.Controls.Add(ctrl);
			// resize panel to the filter's height and give it a border
			panelDown.Height = ctrl.Height ;
			panelDown.BorderStyle = BorderStyle.FixedSingle ;
			// expand controll on all area of bottom of objectTree
			ctrl.Dock = DockStyle.Fill ;
			// show filter control
			panelDown.Visible = true ;
		}

		private void _objectExplorerFilter_DefaultValueChanged(object sender, EventArgs e) 
		{
		   // Any filter value change rebuilds the whole tree from SelectedObject and raises
		   // DataSourceChanged again.
		   OnSelectedObjectChanged();
		}
	}
}
