using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MelreVex.Permissions.PermissionEntitys;
using MenuExtender;
using Infragistics.Win.UltraWinTree;

namespace MelreVex.Wireless.Client.PermissionsEngine
{
    /// <summary>
    /// Form for role / permissions management
    /// </summary>
    public partial class RolePermissionManager : WirelessClient.WirelessBaseForm, IWirelessForm
    {
        private ArrayList _roleList;
        private MelreVex.Permissions.PermissionEntitys.RolePermissionEntity _curSelRole;
        private int _curSelRoleIndex;
        private bool _permissionTreeChanged;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox _cbRoleList;
        private Infragistics.Win.UltraWinTree.UltraTree _utPermissionsTree;
        private ImageList _ilActionType;
        private ImageList _ilToolBar;
        private ImageList _ilInheritState;
        private Panel _panelBottom;
        private Button _btnSave;
        private Panel _panelInfo;
        private PictureBox _pbAccessEnable;
        private PictureBox _pbAccessDisable;
        private Label _lblAccessEnableInfo;
        private Label _lblAccessDisableInfo;
        private Label _lblModuleInfo;
        private Label _lblScreenGroupInfo;
        private Label _lblScreenInfo;
        private Label _lblActionInfo;
        private Label _lblInfo;
        private Button _btnClose;
        private ContextMenu _cmChangePermission;
        private MenuItem _miAllowExecution;
        private MenuItem _miAllowSubLevelExecution;
        private MenuItem _miDisallowExecution;
        private MenuExtender.MenuExtender _meChangePermission;
        private Label _lblDblClick;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Panel RolePermissionManager_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RolePermissionManager_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RolePermissionManager_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RolePermissionManager_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _RolePermissionManager_Toolbars_Dock_Area_Bottom;
        private TextBox textSearchBox;

        private string[] happyPath;
        private Label lblSearch;
        private const string searchTitle = "Start type permission name";
        private string searchWorld = String.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        public RolePermissionManager()
        {
            InitializeComponent();
            textSearchBox.Text = searchTitle;
            // Set the flag that indicates the tree was changed
            _permissionTreeChanged = false;

            // INIT curIndex
            _curSelRoleIndex = -1;

            LoadImages();

            // Load the menus texts
            _miAllowExecution.Text = base.GetLocalizedString("AccessEnable");
            _miDisallowExecution.Text = base.GetLocalizedString("AccessDisable");
            _miAllowSubLevelExecution.Text = base.GetLocalizedString("AllowSubLevelExecution");

            _utPermissionsTree.AllowKeyboardSearch = true;
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        /// <param name="forceClose">Specifies whether the form is forced closed or not</param>
        /// <returns>Returns true if the form was closed, otherwise returns false if the form wasn't closed (for example the form can't be closed because the user has to perform some actions)</returns>
        public bool CloseForm(bool forceClose)
        {
            if (forceClose)
            {
                LowClose();
                return true;
            }

            // This returns false only when the user cancels the save prompt; answering Yes or No
            // lets the close go ahead.
            if (TryCloseForm())
            {
                LowClose();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The Closing handler is detached first so Close does not ask about unsaved changes a
        /// second time. Clearing MdiParent detaches the form from its MDI container before closing.
        /// </summary>
        private void LowClose()
        {
            this.Closing -= RolePermissionManager_Closing;
            this.MdiParent = null;
            this.Close();
        }

        /// <summary>
        /// Tries to close the form
        /// </summary>
        /// <returns>Returns true if the form was closed, otherwise returns false if the form wasn't closed (for example the form can't be closed because the user has to perform some actions)</returns>
        public bool TryCloseForm()
        {
            if (CancelRoleChange())
            {
                return false;
            }

            return true;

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

        /// <summary>
        /// This method performs the search in the tree     
        /// </summary>
        private void textSearchBox_KeyPress(object sender, KeyEventArgs e)
        {
            try
            {
                // The search starts only at three or more characters. Toggling the selection
                // settings off and on clears the previous search's selection before the new
                // matches are selected.
                if (textSearchBox.Text.Length >= 3)
                {
                    _utPermissionsTree.Override.SelectionType = SelectType.Default;
                    _utPermissionsTree.SelectionBehavior = SelectionBehavior.None;
                    _utPermissionsTree.Override.SelectionType = SelectType.Single;
                    _utPermissionsTree.SelectionBehavior = SelectionBehavior.Select;
                    this.Cursor = Cursors.WaitCursor;
                    searchWorld = textSearchBox.Text;


                    // Every top-level node is disabled; SetActiveNodeByName then re-enables and
                    // expands only the branches that lead to a match.
                    SetEnableStatusTree(_utPermissionsTree.Nodes[0], false);

                    SetActiveNodeByName(_utPermissionsTree.Nodes[0]);
                    _utPermissionsTree.Refresh();
                    this.Cursor = Cursors.Arrow;

                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(this, exp.Message, ResManager.GetString(ResourceMessage.information), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void SetEnableStatusTree(UltraTreeNode permissionsTree, bool status)
        {
            for (int i = 0; i <= permissionsTree.Nodes.Count - 1; i++)
            {
                permissionsTree.Nodes[i].Enabled = status;
            }
        }

        private void textSearchBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The placeholder text is cleared on the first click so the user types into an empty
            // box.
            if (textSearchBox.Text == searchTitle)
            {
               
            textSearchBox.ForeColor =Color.Black;
            textSearchBox.Text =String.Empty;            
               
            }
        }

        private void textSearchBox_LostFocus(object sender, EventArgs e)
        {
            if (textSearchBox.Text.Length == 0)
            {
                textSearchBox.ForeColor = Color.Gray;
                textSearchBox.Text = searchTitle;
                // Clearing the search re-enables the top-level nodes and switches off selection
                // again.
                SetEnableStatusTree(_utPermissionsTree.Nodes[0], true);
                _utPermissionsTree.Override.SelectionType = SelectType.Default;
                _utPermissionsTree.SelectionBehavior = SelectionBehavior.None;


            }
        }

        private void SetActiveNodeByName(UltraTreeNode currentNode)
        {
            if (currentNode.Nodes.Count > 0)
            {
                for (int i = currentNode.Nodes.Count - 1; i >= 0; i--)
                {
                    SetActiveNodeByName(currentNode.Nodes[i]);
                }
            }
            else //Child node
            {
                // Only leaves are matched, against their full path, so a leaf under a matching
                // module or screen also counts. The path is split on the tree's backslash
                // separator.
                if (currentNode.FullPath.ToLower().Contains(searchWorld.ToLower()))
                {
                    happyPath = currentNode.FullPath.Split(new string[] { "\\" }, StringSplitOptions.None);
                    SetEnableNodes(currentNode);
                }
            }
        }

        private void SetEnableNodes(UltraTreeNode currentNode)
        {
            // This climbs to the level-1 ancestor and marks the path back down from there.
            if (currentNode.Level == 1)
            {
                SetEnableAllNodes(currentNode);
            }
            else
            {
                SetEnableNodes(currentNode.Parent);
            }
        }

        private void SetEnableAllNodes(UltraTreeNode currentNode)
        {
            bool leaveInTheMiddle = false;

            // The branch is marked only if some path segment from this level down contains the
            // search text. This keeps a match that came only from an upper segment from expanding
            // a leaf whose own segments do not match.
            for (int j = currentNode.Level; j <= happyPath.Length - 1; j++)
            {
                leaveInTheMiddle = happyPath[j].ToLower().Contains(searchWorld.ToLower());
                if (leaveInTheMiddle)
                {
                    break;
                }
            }
            if (!leaveInTheMiddle)
            {
                return;
            }

            currentNode.Enabled = true;
            currentNode.Expanded = true;
            if (currentNode.Text.ToLower().Contains(searchWorld.ToLower()))
            {
                currentNode.Selected =true ;
            }

           
            foreach(UltraTreeNode node2 in currentNode.Nodes)
            {
                // Children are matched by exact text against the next path segment, so with
                // siblings of the same name only the first is followed.
                if(node2.Text == happyPath[currentNode.Level +1])
                {
                    SetEnableAllNodes(node2);
                    break;
            }


            }
        }

        /// <summary>
        /// Loads the images in the image lists
        /// </summary>
        private void LoadImages()
        {
            System.Reflection.Assembly asm = typeof(PermissionEntity).Assembly;
            asm.GetManifestResourceNames();
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Home.ico")));
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.ModuleGroup.ico")));
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Module.ico")));
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.ScreenGroup.ico")));
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Screen.ico")));
            this._ilActionType.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Action.ico")));

            this._ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_Yes.ico")));
            this._ilInheritState.Images.Add(new Icon(asm.GetManifestResourceStream("MelreVex.Permissions.PermissionEntitys.Images.Mini_No.ico")));

            this._pbAccessEnable.Image = this._ilInheritState.Images[0];
            this._pbAccessDisable.Image = this._ilInheritState.Images[1];

            this._lblModuleInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this._lblModuleInfo.Image = this._ilActionType.Images[2];

            this._lblScreenGroupInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this._lblScreenGroupInfo.Image = this._ilActionType.Images[3];

            this._lblScreenInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this._lblScreenInfo.Image = this._ilActionType.Images[4];

            this._lblActionInfo.ImageAlign = ContentAlignment.MiddleLeft;
            this._lblActionInfo.Image = this._ilActionType.Images[5];

            this._meChangePermission.SetImageIndex(this._miAllowExecution, 0);
            this._miAllowExecution.OwnerDraw = true;
            this._meChangePermission.SetImageIndex(this._miAllowSubLevelExecution, 0);
            this._miAllowSubLevelExecution.OwnerDraw = true;
            this._meChangePermission.SetImageIndex(this._miDisallowExecution, 1);
            this._miDisallowExecution.OwnerDraw = true;

            this._btnSave.Image = Config.Pictograms.GetPictogram("save16") as Image;
            this._btnClose.Image = Config.Pictograms.GetPictogram("exit") as Image;

            try
            {
                this.ultraToolbarsManager1.BeginUpdate();
                // Absent pictograms (none are embedded yet) give a blank image, which keeps the toolbar's image indexes.
                this._ilToolBar.Images.Add(Config.Pictograms.GetPictogram("add_blue16") as Image ?? new Bitmap(16, 16));
                this._ilToolBar.Images.Add(Config.Pictograms.GetPictogram("modify_blue") as Image ?? new Bitmap(16, 16));
                this._ilToolBar.Images.Add(Config.Pictograms.GetPictogram("delete") as Image ?? new Bitmap(16, 16));
                this._ilToolBar.Images.Add(Config.Pictograms.GetPictogram("copy") as Image ?? new Bitmap(16, 16));
                this._ilToolBar.Images.Add(Config.Pictograms.GetPictogram("reset_blue") as Image ?? new Bitmap(16, 16));
            }
            finally
            {
                this.ultraToolbarsManager1.EndUpdate();
            }
        }

        /// <summary>
        /// Performs actions as the management form title (when the changes were saved or not) change
        /// </summary>
        /// <param name="save">Specifies whether the changes were saved or not</param>
        private void OnChangePermissions(bool save)
        {
            string title;
            string unSavedTitle;
            if (_curSelRole != null)
            {
                title = String.Format(GetLocalizedString("TitleSaved"), _curSelRole.Role.Name);
                unSavedTitle = String.Format(GetLocalizedString("TitleUnSaved"), _curSelRole.Role.Name);
            }
            else
            {
                title = unSavedTitle = GetLocalizedString("Title");
            }

            // Saving resets the title to the role name, and any change appends the unsaved marker.
            // The _permissionTreeChanged flag set here drives the prompt in CancelRoleChange.
            if (save)
            {
                this._permissionTreeChanged = false;
                this.Text = title;
            }
            else
            {
                this._permissionTreeChanged = true;
                this.Text = unSavedTitle;
            }
        }

        /// <summary>
        /// This method is called when the form is loaded. The method performs the loading of the role list and loading of the previously selected role / permission tree.
        /// </summary>
        private void RolePermissionManager_Load(object sender, System.EventArgs e)
        {
            // Verify the user permition
            //  Load tool bar
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S001F001") != wscommon.Accessible.All)
            {
                // Each toolbar action is disabled unless the current user has full access to its
                // permission item. Copy checks the same item as New.
                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarNewRole"].SharedProps.Enabled = false;
            }
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S001F002") != wscommon.Accessible.All)
            {
                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarEditRole"].SharedProps.Enabled = false;
            }
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S001F003") != wscommon.Accessible.All)
            {
                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarDeleteRole"].SharedProps.Enabled = false;
            }
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S001F001") != wscommon.Accessible.All)
            {
                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarCopyRole"].SharedProps.Enabled = false;
            }
            // The tree editing handlers (context menu, mouse-down and double-click) are attached
            // only when the user may reset roles, so without that right the tree is read-only.
            if (WirelessClient.ApplicationClient.ItemPermission("M909A002S001F004") != wscommon.Accessible.All)
            {
                this.ultraToolbarsManager1.Toolbars[0].Tools["toolbarReset"].SharedProps.Enabled = false;
            }
            else
            {
                _utPermissionsTree.ContextMenu = _cmChangePermission;
                _utPermissionsTree.MouseDown += new MouseEventHandler(_utPermissionsTree_MouseDown);
                _utPermissionsTree.DoubleClick += new EventHandler(this._utPermissionsTree_DoubleClick);

            }

            _roleList = PermissionOperation.GetRoleListWithPermissions();

            LoadRoleList();

            // Selecting index 0 raises the selection handler, which loads that role's tree.
            if (_cbRoleList.Items.Count > 0)
                _cbRoleList.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the roles list in the roles combo box
        /// </summary>
        private void LoadRoleList()
        {
            _cbRoleList.BeginUpdate();
            _cbRoleList.Items.Clear();
            foreach (RolePermissionEntity role in _roleList)
            {
                _cbRoleList.Items.Add(role.Role.Name);
            }
            _cbRoleList.EndUpdate();
        }

        /// <summary>
        /// Performs actions when the combo box selection changes
        /// </summary>
        private void _cbRoleList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Check if we prefer to remain there and cancel the change. Removing the selected
            // role from the list clears the selection (-1), which has no role to load.
            if (_cbRoleList.SelectedIndex == _curSelRoleIndex || _cbRoleList.SelectedIndex < 0)
            {
                return;
            }

            // Returning true means the user cancelled, so the previous index is restored. That
            // reassignment raises this handler again, and the equality check above stops it there.
            if (CancelRoleChange())
            {
                _cbRoleList.SelectedIndex = _curSelRoleIndex;
                return;
            }

            // The combo box index doubles as the index into _roleList, since LoadRoleList adds
            // names in list order and new or copied roles are appended to both. The role is copied
            // so that edits to the tree touch only the copy until Save writes it back into the
            // list.
            _curSelRole = new RolePermissionEntity((RolePermissionEntity)_roleList[_cbRoleList.SelectedIndex]); ;
            _curSelRoleIndex = _cbRoleList.SelectedIndex;

            // Load the permmissions tree
            LoadPermissionList(_curSelRole);
            OnChangePermissions(true);
        }

        /// <summary>
        /// Load the saved permissions for the selected role in the tree view
        /// </summary>
        /// <param name="rolePermission">Role containing the permissions</param>
        private void LoadPermissionList(RolePermissionEntity rolePermission)
        {
            _utPermissionsTree.BeginUpdate();
            if (rolePermission != null && rolePermission.PermissionRootNode != null)
            {
                // Add the permissions
                LoadNode2Collection(_utPermissionsTree.Nodes, rolePermission.PermissionRootNode);
                // This assumes the root permission produced node 0.
                _utPermissionsTree.Nodes[0].Expanded = true;
            }
            _utPermissionsTree.EndUpdate();
        }

        /// <summary>
        /// Load nodes in a tree based on the permissions received as parameter.
        /// </summary>
        /// <param name="nodes">Tree in when the permissions are loaded</param>
        /// <param name="permissionRootNode">Root permission from witch the permission loading is started</param>
        private void LoadNode2Collection(TreeNodesCollection nodes, PermissionNodeEntity permissionRootNode)
        {
            UltraTreeNode node;
            try
            {
                // Nodes are keyed by permission GUID. Loading a role into a tree that already has
                // nodes reuses the existing node found by key, so a reload refreshes nodes in
                // place instead of duplicating them. Any failure silently skips the whole subtree.
                if (!nodes.Exists(permissionRootNode.Permission.GUID.ToString()))
                {
                    node = nodes.Add(permissionRootNode.Permission.GUID.ToString(), permissionRootNode.Permission.Name);
                }
                else
                {
                    node = nodes.Control.GetNodeByKey(permissionRootNode.Permission.GUID.ToString());
                }
            }
            catch (Exception)
            {
                return;
            }

            node.Tag = permissionRootNode;
            UpdateTreeNode(node);

            foreach (PermissionNodeEntity child in permissionRootNode.ChildList)
            {
                LoadNode2Collection(node.Nodes, child);
            }
        }

        /// <summary>
        /// Update the tree node
        /// </summary>
        /// <param name="node">Node that has to be updated</param>
        private void UpdateTreeNode(UltraTreeNode node)
        {
            PermissionNodeEntity permissionNode = (PermissionNodeEntity)node.Tag;
            node.Text = permissionNode.Permission.Name;
            node.LeftImages.Clear();

            if (permissionNode.AccessState != InheritState.None)
            {
                // The access state's numeric value indexes _ilInheritState, which LoadImages fills
                // Yes then No. This only lines up if Enable and Disable map to 0 and 1.
                node.LeftImages.Add(_ilInheritState.Images[((int)permissionNode.AccessState)]);
            }

            // The permission type's numeric value indexes _ilActionType, so the six icons in
            // LoadImages must stay in the order of that enum.
            node.LeftImages.Add(_ilActionType.Images[((int)permissionNode.Permission.Type)]);
        }

        /// <summary>
        /// Performs action when user does a double-click on a node
        /// </summary>
        private void _utPermissionsTree_DoubleClick(object sender, System.EventArgs e)
        {
            Point p = _utPermissionsTree.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            UltraTreeNode node = _utPermissionsTree.GetNodeFromPoint(p);
            // A double-click toggles the state only when the text or an image of the node was hit,
            // not the expander or blank row space. Non-actionable items never change.
            if (isNodeTextUIElementClicked(node))
            {
                PermissionNodeEntity permissionEntity = node.Tag as PermissionNodeEntity;
                if (permissionEntity != null)
                {
                    if (permissionEntity.Permission.Actionable)
                    {
                        if (permissionEntity.AccessState == InheritState.Enable)
                        {
                            SetActiveActionNodeNewPermission(InheritState.Disable);
                        }
                        else
                        {
                            SetActiveActionNodeNewPermission(InheritState.Enable);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if the node's text was clicked with the mouse or if the node's image associated with Inherit / Enable / Disable was clicked.
        /// </summary>
        /// <param name="node">Test if the text of this node was clicked</param>
        /// <returns>Returns true if the text in the node or image associated with Inherit / Enable / Disable was clicked</returns>
        private bool isNodeTextUIElementClicked(UltraTreeNode node)
        {
            if (node == null)
            {
                return false;
            }

            Infragistics.Win.UIElement lastEnteredUiElement = node.UIElement.ControlElement.LastElementEntered;
            if (lastEnteredUiElement == null)
            {
                return false;
            }

            if (lastEnteredUiElement.GetType() == typeof(NodeTextUIElement) ||
                lastEnteredUiElement.GetType() == typeof(Infragistics.Win.ImageUIElement))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Performs action when a user selects a new permission
        /// </summary>
        /// <param name="state">State selected by the user</param>
        private void SetActiveActionNodeNewPermission(InheritState state)
        {

            UltraTreeNode activeNode = _utPermissionsTree.ActiveNode;
            if (activeNode != null)
            {
                ((PermissionNodeEntity)activeNode.Tag).AccessState = state;

                if (state == InheritState.Enable)
                {
                    // Enabling an item also enables every actionable ancestor up to the root, so a
                    // granted item is never left under a denied parent. Disabling goes the other
                    // way and cascades to all actionable descendants.
                    EnableParentPermission(activeNode);
                }
                else if (state == InheritState.Disable)
                {
                    DisableChildPermission(activeNode);
                }

                UpdateTreeNode(activeNode);
                activeNode.Expanded = true;
                OnChangePermissions(false);
            }
        }

        /// <summary>
        /// Performs the enabling of the permission 
        /// </summary>
        /// <param name="node">Node that has to be updated</param>
        private void EnableParentPermission(UltraTreeNode node)
        {
            if (node.Parent == null)
            {
                return;
            }

            PermissionNodeEntity permissionEntity = (PermissionNodeEntity)node.Parent.Tag;
            if (permissionEntity.Permission.Actionable)
            {
                permissionEntity.AccessState = InheritState.Enable;
                UpdateTreeNode(node.Parent);
            }

            EnableParentPermission(node.Parent);
        }

        /// <summary>
        /// Performs the disabling of the permission
        /// </summary>
        /// <param name="parentNode">Node that has to be updated</param>
        private void DisableChildPermission(UltraTreeNode parentNode)
        {
            foreach (UltraTreeNode node in parentNode.Nodes)
            {
                PermissionNodeEntity permissionEntity = (PermissionNodeEntity)node.Tag;
                if (permissionEntity.Permission.Actionable)
                {
                    permissionEntity.AccessState = InheritState.Disable;
                    UpdateTreeNode(node);
                }
                DisableChildPermission(node);
            }
        }

        /// <summary>
        /// Performs the enabling of the permission
        /// </summary>
        /// <param name="parentNode">Node that has to be updated</param>
        private void EnableChildPermission(UltraTreeNode parentNode)
        {
            foreach (UltraTreeNode node in parentNode.Nodes)
            {
                PermissionNodeEntity permissionEntity = (PermissionNodeEntity)node.Tag;
                if (permissionEntity.Permission.Actionable)
                {
                    permissionEntity.AccessState = InheritState.Enable;
                    UpdateTreeNode(node);
                }
                EnableChildPermission(node);
            }
        }

        /// <summary>
        /// Save the permissions assigned to a particular role selected
        /// </summary>
        private void _btnSave_Click(object sender, System.EventArgs e)
        {
            SavePermissions();
        }

        /// <summary>
        /// Save the permissions assigned to a particular role selected
        /// </summary>
        private void SavePermissions()
        {
            if (_curSelRole == null)
            {
                return;
            }
            try
            {
                // The working copy replaces the list entry before saving, so a save that fails or
                // is refused by the hierarchy check still leaves the edited copy in _roleList. An
                // index of -1 throws here, and the exception is ignored.
                _roleList[_curSelRoleIndex] = _curSelRole;
            }
            catch { }

            _curSelRole.Role.CurrentUserName = WirelessClient.ApplicationClient.GetCurrentLoggedUser();
            // When the admin role hierarchy is on, the save is dropped without a message if the
            // rules reject adding these permissions for the current user and store.
            if ((bool)Config.GetConfigurationParameter("Administration.AdminRoleHierarchy"))
            {
                if (!PermissionsRules.CheckPermissionsAddingToRole(_curSelRole.PermissionRootNode, _curSelRole.Role.ID, _curSelRole.Role.CurrentUserName, WirelessClient.ApplicationClient.GetCurrentStoreIdentity()))
                {
                    return;
                }
            }

            PermissionOperation.SaveRoleWithPermissions(ref _curSelRole);
            // A fresh copy is taken from the list by the combo box index rather than the saved
            // object, so later edits do not touch the stored entry.
            _curSelRole = new RolePermissionEntity((RolePermissionEntity)_roleList[_cbRoleList.SelectedIndex]);

            // Reload the permissions tree
            LoadPermissionList(_curSelRole);
            OnChangePermissions(true);
            MessageBox.Show(this, ResManager.GetString(ResourceMessage.SavedInStore), ResManager.GetString(ResourceMessage.information), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Performs the verification of the changed that weren't saved and asks the user to save them or not save them.
        /// </summary>
        /// <returns>Returns true if a change was made and it wasn't saved and user chose the operated that was done to abort the role change</returns>
        private bool CancelRoleChange()
        {
            if (_permissionTreeChanged)
            {
                // The flag is cleared before the prompt so that SavePermissions and the selection
                // change that follows do not prompt again; only Cancel sets it back.
                _permissionTreeChanged = false;
                DialogResult result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.PermissionEditor_SaveQuerry), ResManager.GetString(ResourceMessage.information), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    SavePermissions();
                }
                else if (result == DialogResult.No)
                {
                    // On "No" the list entry is left untouched, so the next selection loads the
                    // last saved permissions. The combo box text is put back because Edit Role may
                    // have renamed the working copy.
                    _cbRoleList.Items[_curSelRoleIndex] = ((RolePermissionEntity)_roleList[_curSelRoleIndex]).Role.Name;
                }
                else if (result == DialogResult.Cancel)
                {
                    _permissionTreeChanged = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Perform actions when the user closes the permissions management form (if the form can be closed or not)
        /// </summary>
        private void RolePermissionManager_Closing(object sender, CancelEventArgs e)
        {
            // Closing is cancelled only when the user picks Cancel in the unsaved-changes prompt.
            e.Cancel = !TryCloseForm();
        }

        /// <summary>
        /// Performs actions when the user presses the mouse button down while over a node
        /// </summary>
        private void _utPermissionsTree_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking also makes the node under the cursor active, so the context menu and
            // the double-click act on that node. A click on empty space clears the active node.
            _utPermissionsTree.ActiveNode = _utPermissionsTree.GetNodeFromPoint(e.X, e.Y);
            if (_utPermissionsTree.ActiveNode != null)
            {
                _utPermissionsTree.ActiveNode.Selected = true;
            }
        }

        /// <summary>
        /// This method is used before the context menu from the permissions tree is displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cmChangePermission_Popup(object sender, System.EventArgs e)
        {
            if (_utPermissionsTree.ActiveNode == null)
            {
                _miAllowExecution.Visible = false;
                _miAllowSubLevelExecution.Visible = false;
                _miDisallowExecution.Visible = false;
                return;
            }

            // Check if the item is able to have permissions assigned
            PermissionNodeEntity permissionEntity = ((PermissionNodeEntity)_utPermissionsTree.ActiveNode.Tag);
            if (!permissionEntity.Permission.Actionable)
            {
                _miAllowExecution.Visible = false;
                _miAllowSubLevelExecution.Visible = false;
                _miDisallowExecution.Visible = false;
                return;
            }

            // Select the menu items based on their permission
            if (permissionEntity.AccessState == InheritState.Enable)
            {
                _miAllowExecution.Visible = false;
                _miAllowSubLevelExecution.Visible = false;
                _miDisallowExecution.Visible = true;
            }
            else
            {
                _miAllowExecution.Visible = true;
                //Verify if the current node has child nodes and show the menu item "Allow Sub Level Execution only if it has"
                _miAllowSubLevelExecution.Visible = (_utPermissionsTree.ActiveNode.Nodes.Count > 0);
                _miDisallowExecution.Visible = false;
            }
        }

        /// <summary>
        /// Performs actions when the user wants to give access to the item selected
        /// </summary>
        private void _miAllowExecution_Click(object sender, System.EventArgs e)
        {
            SetActiveActionNodeNewPermission(InheritState.Enable);
        }

        /// <summary>
        /// Performs actions when the user wants to give access to the item selected and to its child items
        /// </summary>
        private void _miAllowSubLevelExecution_Click(object sender, System.EventArgs e)
        {
            // The item itself is enabled first, which also enables its ancestors; then every
            // actionable descendant is enabled as well.
            SetActiveActionNodeNewPermission(InheritState.Enable);

            UltraTreeNode activeNode = _utPermissionsTree.ActiveNode;
            if (activeNode != null)
            {
                EnableChildPermission(activeNode);
                OnChangePermissions(false);
            }
        }

        /// <summary>
        /// Performs actions when the user wants to deny the access to the item selected
        /// </summary>
        private void _miDisallowExecution_Click(object sender, System.EventArgs e)
        {
            SetActiveActionNodeNewPermission(InheritState.Disable);
        }

        /// <summary>
        /// Performs actions when the user closes the form using the X Button from the form's upper right corner or from the Close Button
        /// </summary>
        private void _btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Perform actions when a tool is pressed in the tools tool bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            try
            {
                switch (e.Tool.Key)
                {
                    case "toolbarNewRole":
                        {
                            RolePermissionEntity role;
                            // A new role starts from the first role's structure with its custom
                            // permissions reset. Only when no role exists is the default tree
                            // fetched from the store.
                            if (_roleList.Count > 0)
                            {
                                // Create a new role using the first one's permissions            
                                role = new RolePermissionEntity((RolePermissionEntity)_roleList[0]);
                                // Reset the custom permissions
                                role.ResetPermissions();
                            }
                            else
                            {
                                role = new RolePermissionEntity();
                                // Get a new role. The result will be the DB's default permissions
                                role.PermissionRootNode = PermissionOperation.GetPermissionTree((RoleEntity)null);
                            }

                            // An ID of -1 marks a role not yet stored; AddRole is expected to
                            // assign the real ID.
                            role.Role.ID = -1;
                            role.Role.Name = "New Role";

                            // Get the role name
                            RoleEntityManager dlg = new RoleEntityManager(role.Role, _roleList);
                            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                            {
                                break;
                            }

                            // This checks the name only after the dialog closes. The dialog also
                            // gets _roleList, but a duplicate is still rejected here, before
                            // anything reaches the store.
                            if (_cbRoleList.Items.Contains(role.Role.Name))
                            {
                                MessageBox.Show(this, String.Format(ResManager.GetString(ResourceMessage.RoleNameExists), role.Role.Name), ResManager.GetString(ResourceMessage.information), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                            }

                            role.Role.CurrentUserName = WirelessClient.ApplicationClient.GetCurrentLoggedUser();
                            PermissionOperation.AddRole(ref role);
                            PermissionOperation.SetSystemRolesId(role);
                            _roleList.Add(role);

                            // Add it to the combo box
                            _cbRoleList.SelectedIndex = (_cbRoleList.Items.Add(role.Role.Name));
                            break;
                        }
                    case "toolbarDeleteRole":
                        {
                            // check if there is a current selected role
                            if (_curSelRole == null)
                            {
                                return;
                            }
                            DialogResult result = MessageBox.Show(this, String.Format(ResManager.GetString(ResourceMessage.RoleDeletingQuerry), _curSelRole.Role.Name), ResManager.GetString(ResourceMessage.information), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (DialogResult.No == result)
                            {
                                break;
                            }
                            if (PermissionOperation.IsRolePlaying(_curSelRole.Role))
                            {
                                result = MessageBox.Show(this, ResManager.GetString(ResourceMessage.Role_IsRolePlaying), ResManager.GetString(ResourceMessage.information), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                                if (DialogResult.No == result)
                                {
                                    break;
                                }
                            }


                            _curSelRole.Role.CurrentUserName = WirelessClient.ApplicationClient.GetCurrentLoggedUser();
                            PermissionOperation.DeleteRole(_curSelRole.Role);
                            _cbRoleList.Items.RemoveAt(_curSelRoleIndex);
                            _roleList.RemoveAt(_curSelRoleIndex);
                            _permissionTreeChanged = false;

                            // Mark the neighbouring item selected
                            if (_cbRoleList.Items.Count <= _curSelRoleIndex)
                            {
                                _curSelRoleIndex--;
                            }

                            if (_curSelRoleIndex >= 0)
                            {
                                int newIndex = _curSelRoleIndex;
                                // The index is reset to -1 so the equality check in the selection
                                // handler does not skip loading the role that now sits at the same
                                // index. The unsaved-changes prompt is also skipped here, because
                                // the flag was cleared once the role was deleted.
                                _curSelRoleIndex = -1;
                                _cbRoleList.SelectedIndex = newIndex;
                            }
                            else
                            {
                                _curSelRole = null;
                                _curSelRoleIndex = -1;

                                // Reset the permissions tree
                                _utPermissionsTree.Nodes.Clear();
                                LoadPermissionList(_curSelRole);
                                OnChangePermissions(true);
                            }
                            break;
                        }
                    case "toolbarEditRole":
                        {
                            // check if there is a current selected role
                            if (_curSelRole == null)
                            {
                                return;
                            }
                            RoleEntityManager dlg = new RoleEntityManager(_curSelRole.Role, _roleList, _curSelRole.Role.SystemRolesId);
                            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                            {
                                break;
                            }
                            PermissionOperation.SetSystemRolesId(_curSelRole);
                            _cbRoleList.Items[_curSelRoleIndex] = _curSelRole.Role.Name;
                            // A rename is kept only in the working copy and is written to the
                            // store on the next Save, so it is flagged as an unsaved change.
                            OnChangePermissions(false);
                            break;
                        }
                    case "toolbarCopyRole":
                        {
                            // check if there is a current selected role
                            if (_curSelRole == null)
                            {
                                return;
                            }

                            RolePermissionEntity role;
                            role = new RolePermissionEntity(_curSelRole);
                            role.Role.ID = -1;
                            // The suffix gives the copy a different default name, so the dialog
                            // does not open on an existing name. The copy is saved with all of its
                            // permissions, not added empty.
                            role.Role.Name += ".copy";

                            // Check if the role has valid name
                            RoleEntityManager dlg = new RoleEntityManager(role.Role, _roleList);
                            if (dlg.ShowDialog(this) == DialogResult.Cancel)
                            {
                                break;
                            }
                            role.Role.CurrentUserName = WirelessClient.ApplicationClient.GetCurrentLoggedUser();
                            PermissionOperation.SaveRoleWithPermissions(ref role);

                            _roleList.Add(role);
                            _cbRoleList.SelectedIndex = (_cbRoleList.Items.Add(role.Role.Name));
                            break;
                        }
                    case "toolbarReset":
                        {
                            // check if there is a current selected role
                            if (_curSelRole == null)
                            {
                                return;
                            }

                            // The reset applies only to the working copy, so it remains unsaved
                            // until Save.
                            _curSelRole.ResetPermissions();
                            LoadPermissionList(_curSelRole);
                            OnChangePermissions(false);
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
