/*
 * Lists discount or price profiles in a grid and hands create, edit and delete actions to
 * delegates that the caller supplies. The constructor picks an Initializer subclass by
 * ManagerType, builds the designer controls, and then lets that initializer add value lists and
 * settings for that manager type. On Load the form raises OnGetProfile with its manager type, and
 * the grid fills only when a subscriber assigns IProfileLoader.DataSource. That setter merges rows
 * into the bound ProfileListSchema, selects the first row and refreshes the toolbar. Callbacks
 * passed to the editors merge new profiles or patch edited rows in place. Toolbar buttons are
 * enabled by item permission and by the current selection.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.DiscountManager;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using wscommon;
using ValnoLia.Client.DiscountManager.ProfileEditors;
using ValnoLia.Documents.UI.Dictionaries;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#endregion Using

namespace ValnoLia.Client.DiscountManager
{
    /// <summary>
    /// Implements IProfileLoader so an outside loader can subscribe to profile requests and push
    /// results back through the write-only DataSource property.
    /// </summary>
    internal class ProfileManagerForm : WirelessClient.WirelessBaseForm, IWirelessForm, IProfileLoader
    {
        #region Fields
        /// <summary>
        /// Set once in the constructor: it chooses the initializer, is passed with the profile
        /// request on Load, and stops the assignment screen from opening for Price.
        /// </summary>
        private ManagerType _mgrType;
        /// <summary>
        /// Built by CreateInitializer, which throws for any ManagerType other than Discount or
        /// Price, so construction fails for those.
        /// </summary>
        private Initializer _initializer;

        //delegates
        private event GetProfile _profile;
        /// <summary>
        /// Backing event for IProfileLoader.OnGetActiveProfile; subscribers are added and removed
        /// only through the explicit accessor below.
        /// </summary>
        private event GetActiveProfile _profileActive;
        //delegates

        private CreateProfile CreateProfile;
        /// <summary>
        /// These delegates may be null; each is invoked only after a null check, and edit and
        /// delete also need a permission check.
        /// </summary>
        private EditProfile EditProfile;
        private DeleteProfile DeleteProfile;
        #endregion Fields

        #region Designer
        #region Constructor
        /// <summary>
        /// The order matters: the initializer is created first, but DoInitialize runs only after
        /// InitializeComponent because it reads grid bands and toolbar tools.
        /// </summary>
        public ProfileManagerForm(WirelessClient.ApplicationClient applicationClient, ManagerType mgrType,
                CreateProfile createProfile, EditProfile editProfile, DeleteProfile deleteProfile)
            : base(applicationClient)
        {
            this.applicationClient = applicationClient;
            // Makes the form an MDI child of the application client window.
            MdiParent = applicationClient;

            _mgrType = mgrType;
            _initializer = Initializer.CreateInitializer(_mgrType);

            // Adding to a null delegate field just assigns it; a null argument leaves the field
            // null, and the matching action then does nothing.
            CreateProfile += createProfile;
            EditProfile += editProfile;
            DeleteProfile += deleteProfile;

            InitializeComponent();

            _initializer.DoInitialize(this);

            // Maps Enter to the grid's enter-edit-and-dropdown action; Enter also reaches
            // gridProfiles_KeyDown, which opens the profile editor.
            gridProfiles.KeyActionMappings.Add(new GridKeyActionMapping(Keys.Enter, UltraGridAction.EnterEditModeAndDropdown, 0, 0, 0, 0));
        }
        #endregion Constructor

        #region Event
        /// <summary>
        /// Fires when SHORT Profile information requested.
        /// </summary>
        event GetProfile IProfileLoader.OnGetProfile
        {
            add { _profile += value; }
            remove { _profile -= value; }
        }

        /// <summary>
        /// Fires when full Profile information requested.
        /// </summary>
        event GetActiveProfile IProfileLoader.OnGetActiveProfile
        {
            add { _profileActive += value; }
            remove { _profileActive -= value; }
        }
        #endregion Event

        #region Interfaces
        #region IProfileLoader
        /// <summary>
        /// Merge adds to the rows already present rather than replacing them, so assigning
        /// DataSource again keeps the earlier rows, updated by primary key if the schema defines
        /// one.
        /// </summary>
        ProfileListSchema IProfileLoader.DataSource
        {
            set
            {
                profileListSchema.Merge(value); 

                foreach (ProfileListSchema.ProfileListRow dataRow in profileListSchema.ProfileList)
                {
                    // CreatedTS is a string column; each row, including rows merged earlier, is
                    // parsed and rewritten in the current culture's short date format, so a full
                    // timestamp keeps only its date. A string that DateTime.Parse cannot read
                    // throws a FormatException.
                    dataRow.CreatedTS = DateTime.Parse(dataRow.CreatedTS).ToShortDateString();
                }

                SetRecordCounts(profileListSchema.ProfileList.Count);
                gridProfiles.DataSource = profileListSchema;

                // Selecting the first row matters because UpdateToolbar enables View/Edit and
                // Delete only when Selected.Rows is not empty.
                if (0 < profileListSchema.ProfileList.Count)
                {
                    gridProfiles.Rows[0].Activate();
                    gridProfiles.Rows[0].Selected = true;
                }

                UpdateToolbar();
            }
        }
        #endregion IProfileLoader

        #region SetRecordCount
        /// <summary>
        /// Puts the count into the first placeholder of the localized "lblCounter/" format string.
        /// </summary>
        private void SetRecordCounts(int currentCount)
        {
            lblCounter.Text = string.Format(GetLocalizedString("lblCounter/"), currentCount);
        }
        #endregion SetRecordCount

        #region IWirelessForm Members
        /// <summary>
        /// forceClose skips TryCloseForm; otherwise the form closes only if TryCloseForm agrees,
        /// and here it always returns true.
        /// </summary>
        bool IWirelessForm.CloseForm(bool forceClose)
        {
            if (forceClose)
            {
                LowClose();
                return true;
            }

            bool acceptClose = ((IWirelessForm)this).TryCloseForm();

            if (acceptClose)
                LowClose();
            return acceptClose;
        }

        bool IWirelessForm.TryCloseForm()
        {
            return true;
        }

        /// <summary>
        /// Virtual, so a derived form can change how closing is done.
        /// </summary>
        public virtual void LowClose()
        {
            Close();
        }
        #endregion IWirelessForm Members
        #endregion Interfaces
        #endregion Designer

        #region Properties

        internal ManagerType ManagerType
        {
            get
            {
                return _mgrType;
            }
        }

        #endregion Properties

        #region Methods
        #region Private
        #region IsProfileExist
        /// <summary>
        /// Duplicate check passed to the create and edit delegates; it scans every grid row and
        /// compares codes case-insensitively through ToUpper, so "ab1" matches an existing "AB1".
        /// </summary>
        private bool IsProfileExist(string code)
        {
            foreach (UltraGridRow row in gridProfiles.Rows)
            {
                var dataRow = row.ListObject as DataRowView;
                if (null != dataRow)
                {
                    var profile = dataRow.Row as ProfileListSchema.ProfileListRow;
                    if (null != profile)
                        if (code.ToUpper() == profile.Code.ToUpper())
                            return true;
                }
            }
            return false;
        }
        #endregion IsProfileExist

        #region UpdateToolbar
        /// <summary>
        /// Only ever disables a tool when permission is denied, and then sets the access-denied
        /// tooltip. When permitted, View/Edit and Delete follow whether any row is selected. Create
        /// New has no selection rule and is never re-enabled here.
        /// </summary>
        private void UpdateToolbar()
        {
            if (Accessible.Enabled != WirelessClient.ApplicationClient.ItemPermission("M021A001"))
            {
                toolbarsMgr.Tools["Create New"].SharedProps.Enabled = false;
                toolbarsMgr.Tools["Create New"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.RemarkAccessDenied);
            }

            if (Accessible.Enabled != WirelessClient.ApplicationClient.ItemPermission("M021A002"))
            {
                toolbarsMgr.Tools["View/Edit"].SharedProps.Enabled = false;
                toolbarsMgr.Tools["View/Edit"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.RemarkAccessDenied);
            }
            else
                toolbarsMgr.Tools["View/Edit"].SharedProps.Enabled = (0 != gridProfiles.Selected.Rows.Count);

            if (Accessible.Enabled != WirelessClient.ApplicationClient.ItemPermission("M021A004"))
            {
                toolbarsMgr.Tools["Delete"].SharedProps.Enabled = false;
                toolbarsMgr.Tools["Delete"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.RemarkAccessDenied);
            }
            else
                toolbarsMgr.Tools["Delete"].SharedProps.Enabled = (0 != gridProfiles.Selected.Rows.Count);
        }
        #endregion UpdateToolbar

        #region Create, Edit & Delete Profile
        #region OnCreateProfile
        /// <summary>
        /// Callback for newly created profiles. A null result leaves the grid unchanged. Otherwise
        /// the profile is merged, the row whose Id matches is selected and activated, and the
        /// editor opens on whichever row is active.
        /// </summary>
        private void OnCreateProfile(ProfileData profile)
        {
            if (null != profile)
            {
                profileListSchema.Merge(profile.Convert2Schema());

                // Counted from grid rows after the merge, so the new profile is included.
                SetRecordCounts(gridProfiles.Rows.Count);

                if (0 < gridProfiles.Rows.Count)
                {
                    // Clears the old selection so that only the new profile's row ends up
                    // selected.
                    gridProfiles.Selected.Rows.Clear();
                    foreach (UltraGridRow row in gridProfiles.Rows)
                    {
                        var dataRow = row.ListObject as DataRowView;
                        if (null != dataRow)
                        {
                            var profileRow = dataRow.Row as ProfileListSchema.ProfileListRow;
                            if (null != profileRow)
                            {
                                if (profileRow.Id == profile.ID)
                                {
                                    row.Activated = true;
                                    row.Selected = true;
                                    break;
                                }
                            }
                        }
                    }
                    DoEditProfile();
                }
            }
        }
        #endregion OnCreateProfile

        #region DoEditProfile
        /// <summary>
        /// Runs only when an edit delegate exists, M021A002 is enabled and a row is active. It
        /// passes the row as ProfileData, the duplicate check, OnCreateProfile so the editor can
        /// report a new profile the same way Create New does, and a callback that patches existing
        /// rows.
        /// </summary>
        private void DoEditProfile()
        {
            if ((null != this.EditProfile) && (WirelessClient.ApplicationClient.ItemPermission("M021A002") == Accessible.Enabled) && (null != gridProfiles.ActiveRow))
            {

                var dataRow = gridProfiles.ActiveRow.ListObject as DataRowView;
                if (null != dataRow)
                {
                    ProfileListSchema.ProfileListRow profRow = dataRow.Row as ProfileListSchema.ProfileListRow;
                    if (null != profRow)
                        EditProfile(ProfileData.RestoreFromSchema(profRow), IsProfileExist, this.OnCreateProfile, delegate(ProfileData data)
                        {
                            // The loop does not break, so every row whose Id matches the saved
                            // profile gets its Active flag (true becomes 1), Code and ProfileName.
                            if (data != null)
                            {
                                foreach (UltraGridRow row in gridProfiles.Rows)
                                {
                                    dataRow = row.ListObject as DataRowView;
                                    if (null != dataRow)
                                    {
                                        profRow = dataRow.Row as ProfileListSchema.ProfileListRow;
                                        if (null != profRow)
                                        {
                                            if (profRow.Id == data.ID)
                                            {
                                                profRow.Active = data.Active ? 1 : 0;
                                                profRow.Code = data.Code;
                                                profRow.ProfileName = data.ProfileName;
                                                // Commits the edit so the row state goes back to
                                                // Unchanged.
                                                profRow.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                            }
                        });
                }
            }
        }
        #endregion DoEditProfile

        #region DoDelete
        /// <summary>
        /// Runs only when a delete delegate exists and M021A004 is enabled. The row is removed
        /// locally only if DeleteProfile returns true.
        /// </summary>
        private void DoDelete()
        {
            if ((null != DeleteProfile) && (WirelessClient.ApplicationClient.ItemPermission("M021A004") == Accessible.Enabled))
            {
                var dataRow = gridProfiles.ActiveRow.ListObject as DataRowView;
                if (null != dataRow)
                {
                    ProfileListSchema.ProfileListRow profRow = dataRow.Row as ProfileListSchema.ProfileListRow;
                    if (null != profRow)
                    {
                        try
                        {
                            if (DeleteProfile(profRow))
                            {
                                // Picks the row to select after the delete. Removing the active
                                // row shifts later rows up by one, so a next sibling at index 3
                                // becomes index 2. A previous sibling keeps its index. With no
                                // sibling the index stays -1 and nothing is selected.
                                UltraGridRow nextRow = gridProfiles.ActiveRow.GetSibling(SiblingRow.Next);
                                int nextRowIndex = (null == nextRow) ? -1 : nextRow.Index - 1;
                                if (null == nextRow)
                                {
                                    nextRow = gridProfiles.ActiveRow.GetSibling(SiblingRow.Previous);
                                    nextRowIndex = (null == nextRow) ? -1 : nextRow.Index;
                                }

                                // Delete followed by AcceptChanges removes the row from the table
                                // itself, so the grid and the count drop it at once.
                                profRow.Delete();
                                profileListSchema.AcceptChanges();
                                SetRecordCounts(gridProfiles.Rows.Count);
                                if (-1 != nextRowIndex)
                                {
                                    // BeginUpdate and EndUpdate batch the selection change into a
                                    // single repaint.
                                    gridProfiles.BeginUpdate();
                                    gridProfiles.Selected.Rows.Clear();
                                    nextRow = gridProfiles.Rows[nextRowIndex];
                                    nextRow.Activated = true;
                                    nextRow.Selected = true;
                                    gridProfiles.EndUpdate();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the delete delegate or the row handling goes to
                            // HandleException, and the grid stays as it was.
                            WorkspaceCore.HandleException(ex);
                        }
                    }
                }
            }
        }
        #endregion DoDelete
        #endregion Create, Edit & Delete Profile
        #endregion Private
        #endregion Methods

        #region Events
        #region ProfileManagerForm_Load
        /// <summary>
        /// With no OnGetProfile subscriber nothing is requested and the grid stays empty.
        /// </summary>
        private void ProfileManagerForm_Load(object sender, EventArgs e)
        {
            if (null != _profile)
            {
                _profile(_mgrType);
            }
        }
        #endregion ProfileManagerForm_Load

        #region ProfileManagerForm_Shown

        /// <summary>
        /// Recounts from the table once the form is visible, after any load during Load.
        /// </summary>
        private void ProfileManagerForm_Shown(object sender, EventArgs e)
        {
            SetRecordCounts(this.profileListSchema.ProfileList.Count);
        }

        #endregion ProfileManagerForm_Shown

        #region toolbarsMgr_ToolClick
        /// <summary>
        /// The cases match the tool keys set in InitializeComponent, and the toolbar and the grid
        /// context popup share those keys, so both come here. The toolbar is refreshed after every
        /// action except the early return for Price.
        /// </summary>
        private void toolbarsMgr_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Create New":
                    if (null != CreateProfile)
                        CreateProfile(_mgrType, IsProfileExist, data => OnCreateProfile(data));
                    break;
                case "View/Edit":
                    DoEditProfile();
                    break;
                case "Delete":
                    DoDelete();
                    break;
                case "Assignment Manager Screen":
                    // Returning here also skips the UpdateToolbar call at the end.
                    if (ManagerType.Price == _mgrType)
                    { 
                        //Не отображать список ассайментов на ассайментах
                        return;
                    }
                    ProfileManager profileManager = new ProfileManager();
                    profileManager.ShowAssignmentManager();
                    break;
                case "Export":
                    // Exports the grid with the name "PriceProfile" for both manager types.
                    GridHelper gh = new GridHelper(this.gridProfiles);
                    gh.Export("PriceProfile");
                    break;
                default:
                    break;
            }
            UpdateToolbar();
        }
        #endregion toolbarsMgr_ToolClick

        #region gridProfiles
        #region gridProfiles_DoubleClickRow
        /// <summary>
        /// Ignores the filter row, and double-clicks outside the cell or row-selector areas, such
        /// as headers.
        /// </summary>
        private void gridProfiles_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridProfiles.Rows.FilterRow == gridProfiles.ActiveRow)
                return;

            if ((RowArea.CellArea == e.RowArea) || (RowArea.RowSelectorArea == e.RowArea))
                DoEditProfile();
        }
        #endregion gridProfiles_DoubleClickRow

        #region gridProfiles_KeyDown
        /// <summary>
        /// KeyData is compared exactly, so keys with modifiers such as Shift+Delete do nothing.
        /// Keys are ignored on the filter row and when no row is selected.
        /// </summary>
        private void gridProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridProfiles.Rows.FilterRow == gridProfiles.ActiveRow)
                return;
            if (0 == gridProfiles.Selected.Rows.Count)
                return;

            if (Keys.Return == e.KeyData)
                DoEditProfile();
            else if (Keys.Delete == e.KeyData)
                DoDelete();
        }
        #endregion gridProfiles_KeyDown
        #endregion gridProfiles
        #endregion Events

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager toolbarsMgr;
        private UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Bottom;
        private UltraGrid gridProfiles;
        private UltraLabel lblCounter;
        /// <summary>
        /// The typed DataSet bound to the grid; the DataSource setter, the create callback, the
        /// edit callback and the delete step all change this one store.
        /// </summary>
        private ProfileListSchema profileListSchema;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five toolbar buttons and three context-menu items whose keys must match the
        /// strings used in UpdateToolbar and toolbarsMgr_ToolClick. It also builds a single grid
        /// band of twelve columns, with Id, ManagerType, PlanDiscountType, CreatedByID and
        /// ParentProfileID hidden. It also touches dataset_internal and btnAccept, which come from
        /// the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearanceToolbars = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar1 = new UltraToolbar("UltraToolbar1");
            ButtonTool toolbarCreateNew = new ButtonTool("Create New");
            ButtonTool toolbarViewEdit = new ButtonTool("View/Edit");
            ButtonTool toolbarDelete = new ButtonTool("Delete");
            ButtonTool toolbarExport = new ButtonTool("Export");
            ButtonTool toolbarAssignment = new ButtonTool("Assignment Manager Screen");
            ButtonTool sharedCreateNew = new ButtonTool("Create New");
            Infragistics.Win.Appearance appearanceCreateNew = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileManagerForm));
            ButtonTool sharedViewEdit = new ButtonTool("View/Edit");
            Infragistics.Win.Appearance appearanceViewEdit = new Infragistics.Win.Appearance();
            ButtonTool sharedDelete = new ButtonTool("Delete");
            Infragistics.Win.Appearance appearanceDelete = new Infragistics.Win.Appearance();
            ButtonTool sharedAssignment = new ButtonTool("Assignment Manager Screen");
            PopupMenuTool gridContextPopup = new PopupMenuTool("Grid Context Popup");
            ButtonTool popupCreateNew = new ButtonTool("Create New");
            ButtonTool popupViewEdit = new ButtonTool("View/Edit");
            ButtonTool popupDelete = new ButtonTool("Delete");
            ButtonTool sharedExport = new ButtonTool("Export");
            UltraGridBand bandProfileList = new UltraGridBand("ProfileList", -1);
            UltraGridColumn columnId = new UltraGridColumn("Id");
            UltraGridColumn columnManagerType = new UltraGridColumn("ManagerType");
            UltraGridColumn columnCode = new UltraGridColumn("Code");
            Infragistics.Win.Appearance appearanceCode = new Infragistics.Win.Appearance();
            UltraGridColumn columnProfileName = new UltraGridColumn("ProfileName");
            UltraGridColumn columnProfileType = new UltraGridColumn("ProfileType");
            Infragistics.Win.Appearance appearanceProfileType = new Infragistics.Win.Appearance();
            UltraGridColumn columnPlanDiscountType = new UltraGridColumn("PlanDiscountType");
            UltraGridColumn columnPriceListType = new UltraGridColumn("PriceListType");
            Infragistics.Win.Appearance appearancePriceListType = new Infragistics.Win.Appearance();
            UltraGridColumn columnActive = new UltraGridColumn("Active");
            Infragistics.Win.Appearance appearanceActive = new Infragistics.Win.Appearance();
            UltraGridColumn columnCreatedTS = new UltraGridColumn("CreatedTS");
            Infragistics.Win.Appearance appearanceCreatedTS = new Infragistics.Win.Appearance();
            UltraGridColumn columnCreatedById = new UltraGridColumn("CreatedByID");
            UltraGridColumn columnCreatedByName = new UltraGridColumn("CreatedByName");
            Infragistics.Win.Appearance appearanceCreatedByName = new Infragistics.Win.Appearance();
            UltraGridColumn columnParentProfileId = new UltraGridColumn("ParentProfileID");
            Infragistics.Win.Appearance appearanceCounter = new Infragistics.Win.Appearance();
            this.toolbarsMgr = new UltraToolbarsManager(this.components);
            this.gridProfiles = new UltraGrid();
            this.profileListSchema = new ProfileListSchema();
            this._ProfileManagerForm_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._ProfileManagerForm_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._ProfileManagerForm_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this.lblCounter = new UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsMgr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileListSchema)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarsMgr
            // 
            appearanceToolbars.BackColor = System.Drawing.SystemColors.Control;
            appearanceToolbars.BackColor2 = System.Drawing.Color.FromArgb(247, 246, 239);
            appearanceToolbars.BackGradientAlignment = GradientAlignment.Element;
            appearanceToolbars.BackGradientStyle = GradientStyle.Vertical;
            this.toolbarsMgr.Appearance = appearanceToolbars;
            this.toolbarsMgr.DesignerFlags = 1;
            this.toolbarsMgr.DockWithinContainer = this;
            this.toolbarsMgr.ShowFullMenusDelay = 500;
            this.toolbarsMgr.ShowQuickCustomizeButton = false;
            this.toolbarsMgr.Style = ToolbarStyle.OfficeXP;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Settings.FillEntireRow = DefaultableBoolean.True;
            ultraToolbar1.Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            ultraToolbar1.Text = "UltraToolbar1";
            toolbarViewEdit.InstanceProps.IsFirstInGroup = true;
            toolbarDelete.InstanceProps.IsFirstInGroup = true;
            toolbarExport.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.Tools.AddRange(new ToolBase[] {
                toolbarCreateNew,
                toolbarViewEdit,
                toolbarDelete,
                toolbarExport,
                toolbarAssignment});
            this.toolbarsMgr.Toolbars.AddRange(new UltraToolbar[] {
                ultraToolbar1});
            appearanceCreateNew.Image = resources.GetObject("appearance9.Image");
            sharedCreateNew.SharedProps.AppearancesSmall.Appearance = appearanceCreateNew;
            sharedCreateNew.SharedProps.Caption = "Create New";
            appearanceViewEdit.Image = Properties.Resources.icon_modify_blue;
            sharedViewEdit.SharedProps.AppearancesSmall.Appearance = appearanceViewEdit;
            sharedViewEdit.SharedProps.Caption = "View/Edit";
            appearanceDelete.Image = resources.GetObject("appearance11.Image");
            sharedDelete.SharedProps.AppearancesSmall.Appearance = appearanceDelete;
            sharedDelete.SharedProps.Caption = "Delete";
            sharedAssignment.SharedProps.Caption = "Assignment Manager Screen";
            gridContextPopup.SharedProps.Caption = "Grid Context Popup";
            gridContextPopup.Tools.AddRange(new ToolBase[] {
                popupCreateNew,
                popupViewEdit,
                popupDelete});
            sharedExport.SharedProps.Caption = "Export";
            this.toolbarsMgr.Tools.AddRange(new ToolBase[] {
                sharedCreateNew,
                sharedViewEdit,
                sharedDelete,
                sharedAssignment,
                gridContextPopup,
                sharedExport});
            this.toolbarsMgr.ToolClick += new ToolClickEventHandler(this.toolbarsMgr_ToolClick);
            // 
            // gridProfiles
            // 
            this.toolbarsMgr.SetContextMenuUltra(this.gridProfiles, "Grid Context Popup");
            this.gridProfiles.DataSource = this.profileListSchema;
            this.gridProfiles.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            columnId.Header.VisiblePosition = 0;
            columnId.Hidden = true;
            columnId.Width = 40;
            columnManagerType.Header.VisiblePosition = 1;
            columnManagerType.Hidden = true;
            columnManagerType.Width = 76;
            appearanceCode.TextHAlign = HAlign.Center;
            columnCode.CellAppearance = appearanceCode;
            columnCode.Header.VisiblePosition = 2;
            columnCode.Width = 74;
            columnProfileName.Header.Caption = "Profile Name";
            columnProfileName.Header.VisiblePosition = 3;
            columnProfileName.Width = 154;
            appearanceProfileType.TextHAlign = HAlign.Center;
            columnProfileType.CellAppearance = appearanceProfileType;
            columnProfileType.Header.Caption = "Profile Type";
            columnProfileType.Header.VisiblePosition = 4;
            columnProfileType.Width = 96;
            columnPlanDiscountType.Header.Caption = "Plan Discount Type";
            columnPlanDiscountType.Header.VisiblePosition = 5;
            columnPlanDiscountType.Hidden = true;
            columnPlanDiscountType.Width = 98;
            appearancePriceListType.TextHAlign = HAlign.Center;
            columnPriceListType.CellAppearance = appearancePriceListType;
            columnPriceListType.Header.Caption = "Price List Type";
            columnPriceListType.Header.VisiblePosition = 6;
            columnPriceListType.Width = 103;
            appearanceActive.TextHAlign = HAlign.Center;
            columnActive.CellAppearance = appearanceActive;
            columnActive.Header.VisiblePosition = 7;
            columnActive.Width = 57;
            appearanceCreatedTS.TextHAlign = HAlign.Center;
            columnCreatedTS.CellAppearance = appearanceCreatedTS;
            columnCreatedTS.Header.Caption = "Created Date";
            columnCreatedTS.Header.VisiblePosition = 8;
            columnCreatedTS.Width = 113;
            columnCreatedById.Header.VisiblePosition = 9;
            columnCreatedById.Hidden = true;
            columnCreatedById.Width = 84;
            appearanceCreatedByName.TextHAlign = HAlign.Center;
            columnCreatedByName.CellAppearance = appearanceCreatedByName;
            columnCreatedByName.Header.Caption = "Created By";
            columnCreatedByName.Header.VisiblePosition = 10;
            columnCreatedByName.Width = 123;
            columnParentProfileId.Header.VisiblePosition = 11;
            columnParentProfileId.Hidden = true;
            columnParentProfileId.Width = 83;
            bandProfileList.Columns.AddRange(new object[] {
                columnId,
                columnManagerType,
                columnCode,
                columnProfileName,
                columnProfileType,
                columnPlanDiscountType,
                columnPriceListType,
                columnActive,
                columnCreatedTS,
                columnCreatedById,
                columnCreatedByName,
                columnParentProfileId});
            this.gridProfiles.DisplayLayout.BandsSerializer.Add(bandProfileList);
            this.gridProfiles.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.gridProfiles.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.gridProfiles.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.gridProfiles.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            this.gridProfiles.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.gridProfiles.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.PlainText;
            this.gridProfiles.DisplayLayout.Override.ColumnAutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
            this.gridProfiles.DisplayLayout.Override.FilterRowSpacingAfter = 3;
            this.gridProfiles.DisplayLayout.Override.FilterUIType = FilterUIType.FilterRow;
            this.gridProfiles.DisplayLayout.Override.HeaderStyle = HeaderStyle.Standard;
            this.gridProfiles.DisplayLayout.Override.SelectTypeCell = SelectType.Extended;
            this.gridProfiles.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.gridProfiles.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.gridProfiles.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.gridProfiles.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.gridProfiles.DisplayLayout.TabNavigation = TabNavigation.NextControl;
            this.gridProfiles.DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            this.gridProfiles.Dock = DockStyle.Fill;
            this.gridProfiles.Location = new System.Drawing.Point(0, 52);
            this.gridProfiles.Name = "gridProfiles";
            this.gridProfiles.Size = new System.Drawing.Size(741, 400);
            this.gridProfiles.TabIndex = 4;
            this.gridProfiles.Text = "Profile Manager";
            this.gridProfiles.KeyDown += new KeyEventHandler(this.gridProfiles_KeyDown);
            this.gridProfiles.DoubleClickRow += new DoubleClickRowEventHandler(this.gridProfiles_DoubleClickRow);
            // 
            // profileListSchema
            // 
            this.profileListSchema.DataSetName = "ProfileListSchema";
            this.profileListSchema.Locale = new System.Globalization.CultureInfo("");
            this.profileListSchema.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // _ProfileManagerForm_Toolbars_Dock_Area_Left
            // 
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 52);
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Left";
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 400);
            this._ProfileManagerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsMgr;
            // 
            // _ProfileManagerForm_Toolbars_Dock_Area_Right
            // 
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(741, 52);
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Right";
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 400);
            this._ProfileManagerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsMgr;
            // 
            // _ProfileManagerForm_Toolbars_Dock_Area_Top
            // 
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Top";
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(741, 52);
            this._ProfileManagerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsMgr;
            // 
            // _ProfileManagerForm_Toolbars_Dock_Area_Bottom
            // 
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 452);
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Bottom";
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(741, 0);
            this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsMgr;
            // 
            // lblCounter
            // 
            this.lblCounter.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            appearanceCounter.BackColor = System.Drawing.SystemColors.Control;
            appearanceCounter.BackColor2 = System.Drawing.Color.FromArgb(247, 246, 239);
            appearanceCounter.BackGradientAlignment = GradientAlignment.Element;
            appearanceCounter.BackGradientStyle = GradientStyle.Vertical;
            appearanceCounter.ForeColor = System.Drawing.Color.RoyalBlue;
            appearanceCounter.TextHAlign = HAlign.Right;
            appearanceCounter.TextVAlign = VAlign.Middle;
            this.lblCounter.Appearance = appearanceCounter;
            this.lblCounter.Location = new System.Drawing.Point(608, 10);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(122, 13);
            this.lblCounter.TabIndex = 9;
            // 
            // ProfileManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 452);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.gridProfiles);
            this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Bottom);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "ProfileManagerForm";
            this.ShowInTaskbar = false;
            this.Text = "Profile Manager";
            this.Load += new EventHandler(this.ProfileManagerForm_Load);
            this.Shown += new EventHandler(this.ProfileManagerForm_Shown);
            this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.gridProfiles, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.lblCounter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsMgr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileListSchema)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Inner Classes
        #region Initializer
        /// <summary>
        /// Template for per-manager setup: DoInitialize applies shared styles and value lists, then
        /// calls the subclass's Initialize.
        /// </summary>
        private abstract class Initializer
        {
            #region Fields
            #endregion Fields

            #region Constructors
            #endregion Constructors

            #region Methods
            #region Internal
            #region DoInitialize
            /// <summary>
            /// Shared value lists are added before Initialize so that subclasses can build on the
            /// same grid layout.
            /// </summary>
            internal void DoInitialize(ProfileManagerForm form)
            {
                FormBase.SetToolbarStyle(form.toolbarsMgr);
                FormBase.SetGridStyle(form.gridProfiles);


                // Maps stored integers to display text; for example a ProfileType of 1 shows as
                // "Sales Price Driven".
                Infragistics.Win.ValueList profileTypeValueList = form.gridProfiles.DisplayLayout.ValueLists.Add("ProfileType");
                profileTypeValueList.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText; 
                profileTypeValueList.ValueListItems.Add(0, "Cost Driven");
                profileTypeValueList.ValueListItems.Add(1, "Sales Price Driven");
                SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["ProfileType"], profileTypeValueList);

                Infragistics.Win.ValueList activeValueList = form.gridProfiles.DisplayLayout.ValueLists.Add("Active");
                activeValueList.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText; 
                activeValueList.ValueListItems.Add(0, "Inactive");
                activeValueList.ValueListItems.Add(1, "Active");
                SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["Active"], activeValueList);
                
                Initialize(form);
            }
            #endregion DoInitialize
            #endregion Internal

            #region Protected
            protected abstract void Initialize(ProfileManagerForm form);

            #region SetColumnValueList
            /// <summary>
            /// Does nothing if either argument is null. An editable column gets a drop-down list,
            /// and any other column gets plain Edit style, showing the value list's display text.
            /// </summary>
            protected void SetColumnValueList(UltraGridColumn column, Infragistics.Win.ValueList valueList)
            {
                if (null == column || null == valueList) return;

                column.CellDisplayStyle = CellDisplayStyle.PlainText;
                column.Style = column.CellActivation == Activation.AllowEdit ? ColumnStyle.DropDownList : ColumnStyle.Edit;
                column.ValueList = valueList;
            }
            #endregion SetColumnValueList
            #endregion Protected
            #endregion Methods

            #region Factory
            #region CreateInitializer
            /// <summary>
            /// Only Discount and Price are supported; any other value throws
            /// ArgumentOutOfRangeException carrying its numeric value.
            /// </summary>
            internal static Initializer CreateInitializer(ManagerType mgr)
            {
                if (mgr == ManagerType.Discount) return new DiscountProfileInitializer();
                if (ManagerType.Price == mgr) return new PriceProfileInitializer();

                throw new ArgumentOutOfRangeException("mgr", (int)mgr, "We can't create initializer for passed Manager Type.");
            }
            #endregion CreateInitializer
            #endregion Factory
        }
        #endregion Initializer

        #region DiscountProfileInitializer
        /// <summary>
        /// Sets the discount window title and hides the PriceListType column.
        /// </summary>
        private class DiscountProfileInitializer : Initializer
        {
            #region Fields
            #endregion Fields

            #region Constructors
            #endregion Constructors

            #region Methods
            protected override void Initialize(ProfileManagerForm form)
            {
                form.Text = "Sales Person Discount Manager";
                // The Exists check avoids indexing a column that is not in the band.
                if (form.gridProfiles.DisplayLayout.Bands[0].Columns.Exists("PriceListType"))
                   form.gridProfiles.DisplayLayout.Bands[0].Columns["PriceListType"].Hidden = true;
            }
            #endregion Methods
        }
        #endregion DiscountProfileInitializer

        #region PriceProfileInitializer
        /// <summary>
        /// Sets the price window title, hides the assignment tool and adds display text for
        /// PriceListType.
        /// </summary>
        private class PriceProfileInitializer : Initializer
        {
            #region Fields
            #endregion Fields

            #region Constructors
            #endregion Constructors

            #region Methods
            protected override void Initialize(ProfileManagerForm form)
            {
                form.Text = "Price Profile Manager";
                if (form.toolbarsMgr.Tools.Exists("Assignment Manager Screen"))
                {
                    form.toolbarsMgr.Tools["Assignment Manager Screen"].SharedProps.Visible = false;
                }

                // Maps 0 to "All Stores" and 1 to "Current Store" for the PriceListType column.
                Infragistics.Win.ValueList priceTypeValueList = form.gridProfiles.DisplayLayout.ValueLists.Add("PriceListType");
                priceTypeValueList.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.DisplayText; 
                priceTypeValueList.ValueListItems.Add(0, "All Stores");
                priceTypeValueList.ValueListItems.Add(1, "Current Store");
                SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["PriceListType"],
                    priceTypeValueList);
            }
            #endregion Methods
        }
        #endregion PriceProfileInitializer
        #endregion Inner Classes
    }
}
