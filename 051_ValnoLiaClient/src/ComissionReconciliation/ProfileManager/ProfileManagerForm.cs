/*
 * Shows a list of profiles in an Infragistics grid bound to a ProfileListSchema dataset, and hands
 * create, edit and delete to delegates given to the constructor. Rows arrive through the
 * IProfileLoader.DataSource setter, which merges them, shortens the creation dates and selects the
 * first row. Toolbar clicks, double-clicks and keys lead to DoEditProfile and DoDelete, and
 * UpdateToolbar then enables the tools from permission checks and the current selection. After
 * InitializeComponent, an Initializer chosen by profile type sets up value lists and captions. In
 * short mode the toolbar gives way to a Select/Close footer, so the form works as a picker that
 * returns SelectedProfileId.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using ValnoLia.Contract.ComissionReconciliation.ProfileManager;
using ProfileListSchema = ValnoLia.Contract.DiscountManager.ProfileListSchema;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using WirelessClient;
using ValnoLia.Client.ComissionReconciliation.ProfileManager.ProfileEditors;
using wscommon;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
	internal class ProfileManagerForm : WirelessBaseForm, IWirelessForm, IProfileLoader
	{
		/// <summary>
		/// Set to Receivable in the constructor and never changed, so it decides both the
		/// initializer used and the early return in the Assignment Manager Screen case.
		/// </summary>
		private readonly ProfileType _profType;
		private readonly Initializer _initializer;

		private readonly CreateProfile CreateProfile;
		private readonly EditProfile EditProfile;
		private readonly DeleteProfile DeleteProfile;

		public ProfileManagerForm(ApplicationClient applicationClient,
			CreateProfile createProfile, EditProfile editProfile, DeleteProfile deleteProfile)
			: base(applicationClient)
		{
			this.applicationClient = applicationClient;
			// 需求变更，需要指明MdiParent
			this.MdiParent = applicationClient;

			_profType = ProfileType.Receivable;
			// For Receivable this returns a DiscountProfileInitializer, which hides the
			// PriceListType column.
			_initializer = Initializer.CreateInitializer(_profType);

			this.CreateProfile = createProfile;
			this.EditProfile = editProfile;
			this.DeleteProfile = deleteProfile;

			InitializeComponent();

			// Must follow InitializeComponent, because the initializer reads toolbarsMgr and the
			// grid columns that InitializeComponent creates.
			_initializer.DoInitialize(this);

			//no edit by return
			gridProfiles.KeyActionMappings.Add(
				new GridKeyActionMapping(
					Keys.Return,
					UltraGridAction.CommitRow,
					0,
					0,
					0,
					0
					)
				);
		}

		#region IProfileLoader 成员

		/// <summary>
		/// The interface events store their handlers in the private delegates _profile and
		/// _profileActive; the Load handler invokes _profileActive.
		/// </summary>
		event GetProfile IProfileLoader.OnGetProfile
		{
			add { _profile += value; }
			remove { _profile -= value; }
		}

		event GetActiveProfile IProfileLoader.OnGetActiveProfile
		{
			add { _profileActive += value; }
			remove { _profileActive -= value; }
		}

		ProfileListSchema IProfileLoader.DataSource
		{
			set
			{
				// Merge adds the incoming rows to those already held instead of replacing the
				// table.
				profileListSchema.Merge(value);
				SetRecordCounts(profileListSchema.ProfileList.Count);

				//保持屏幕创建时间与表格中的时间显示保持一致
				foreach (ProfileListSchema.ProfileListRow Row in profileListSchema.ProfileList)
				{
					// DateTime.Parse uses the current culture and throws on text it cannot read; a
					// full timestamp string becomes the culture's short date string, matching the
					// date-only grid column.
					Row.CreatedTS = DateTime.Parse(Row.CreatedTS).ToShortDateString();
				}

				gridProfiles.DataSource = profileListSchema;
				//设置当前行
				if (0 < profileListSchema.ProfileList.Count)
				{
					// Selecting the first row means the UpdateToolbar call below finds a selection
					// and can enable View/Edit and Delete.
					gridProfiles.Rows[0].Activate();
					gridProfiles.Rows[0].Selected = true;
				}
				UpdateToolbar();
			}
		}

		/// <summary>
		/// Writes the localized "Records" word followed by the count, so 12 rows show as "Records
		/// 12".
		/// </summary>
		private void SetRecordCounts(int currentCount)
		{
			//record counts
			lblCounter.Text = string.Format(
				"{0} {1}",
				GetLocalizedString("Records"),
				currentCount
				);
		}

		#endregion

		#region IWirelessForm 成员

		/// <summary>
		/// A forced close skips TryCloseForm; since TryCloseForm here returns true, the unforced
		/// path also closes and returns true.
		/// </summary>
		bool IWirelessForm.CloseForm(bool forceClose)
		{
			if (forceClose)
			{
				LowClose();
				return true;
			}
			else
			{
				bool canClose = ((IWirelessForm)this).TryCloseForm();

				if (canClose)
					LowClose();

				return canClose;
			}
		}


		bool IWirelessForm.TryCloseForm()
		{
			return true;
		}

		public virtual void LowClose()
		{
			this.Close();
		}

		#endregion

		#region 属性
		private bool isShortMode = false;
		/// <summary>
		/// True hides the toolbar, the counter and the Active, CreatedTS and CreatedUser columns
		/// and shows the Select/Close footer; false reverses each of these.
		/// </summary>
		public bool IsShortMode
		{
			get { return isShortMode; }
			set
			{
				//界面全面屏显值
				this.isShortMode = value;
				toolbarsMgr.Visible = !value;
				lblCounter.Visible = !value;
				grpFooter.Visible = value;

				//隐藏指定的表格列
				gridProfiles.DisplayLayout.Bands[0].Columns["Active"].Hidden = IsShortMode;
				gridProfiles.DisplayLayout.Bands[0].Columns["CreatedTS"].Hidden = IsShortMode;
				gridProfiles.DisplayLayout.Bands[0].Columns["CreatedUser"].Hidden = IsShortMode;
			}
		}

		/// <summary>
		/// Stays -1 until btSelect_Click stores the Id of the active row.
		/// </summary>
		private int selectedProfileId = -1;
		public int SelectedProfileId
		{
			get { return selectedProfileId; }
			set { selectedProfileId = value; }
		}

		internal ProfileType ProfileType
		{
			get { return _profType; }
		}

		#endregion

		#region 实现

		/// <summary>
		/// Checks codes case-insensitively by upper-casing both sides, so "ab1" matches an existing
		/// "AB1"; it is passed to the create and edit delegates as their duplicate-code check.
		/// </summary>
		private bool IsProfileExist(string code)
		{
			foreach (UltraGridRow gridRow in this.gridProfiles.Rows)
			{
				var rowView = gridRow.ListObject as DataRowView;
				if (rowView == null)
					continue;

				var row = rowView.Row as ProfileListSchema.ProfileListRow;
				if (row != null)
				{
					if (code.ToUpper() == row.Code.ToUpper())
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Each permission code governs one tool: if it is denied, the tool is disabled and its
		/// tooltip shows the no-permission message. If it is allowed, View/Edit and Delete are
		/// enabled only while a row is selected. Create New is never re-enabled here.
		/// </summary>
		private void UpdateToolbar()
		{
			if (ApplicationClient.ItemPermission("M014A008S001F001") != Accessible.Allow)
			{
				toolbarsMgr.Tools["Create New"].SharedProps.Enabled = false;
				toolbarsMgr.Tools["Create New"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.NoPermit);
			}

			if (ApplicationClient.ItemPermission("M014A008S001F002") != Accessible.Allow)
			{
				toolbarsMgr.Tools["View/Edit"].SharedProps.Enabled = false;
				toolbarsMgr.Tools["View/Edit"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.NoPermit);
			}
			else
			{
				toolbarsMgr.Tools["View/Edit"].SharedProps.Enabled = 0 != gridProfiles.Selected.Rows.Count;
			}

			if (ApplicationClient.ItemPermission("M014A008S001F004") != Accessible.Allow)
			{
				toolbarsMgr.Tools["Delete"].SharedProps.Enabled = false;
				toolbarsMgr.Tools["Delete"].SharedProps.ToolTipText = ResManager.GetString(ResourceMessage.NoPermit);
			}
			else
			{
				toolbarsMgr.Tools["Delete"].SharedProps.Enabled = 0 != gridProfiles.Selected.Rows.Count;
			}
		}

		/// <summary>
		/// Callback for a newly created profile: it merges the converted data, refreshes the
		/// counter, selects the grid row whose Id equals profile.ID and then opens that row in the
		/// editor.
		/// </summary>
		private void OnCreateProfile(ProfileData profile)
		{
			if (null != profile)
			{
				profileListSchema.Merge(profile.Convert2Schema());
				SetRecordCounts(gridProfiles.Rows.Count);

				if (0 < gridProfiles.Rows.Count)
				{
					// Earlier selections are cleared so only the new row stays selected.
					gridProfiles.Selected.Rows.Clear();
					foreach (UltraGridRow gridRow in gridProfiles.Rows)
					{
						var rowView = gridRow.ListObject as DataRowView;
						if (rowView == null)
							continue;

						var pRow = rowView.Row as ProfileListSchema.ProfileListRow;
						if (pRow != null)
						{
							if (pRow.Id == profile.ID)
							{
								gridRow.Activated = true;
								gridRow.Selected = true;
								break;
							}
						}
					}

					// DoEditProfile passes OnCreateProfile to the editor as well, so a profile
					// made from the editor comes back through this same method.
					DoEditProfile();
				}
			}
		}

		//修改方案
		private void DoEditProfile()
		{
			//禁止修改
			if (null != this.EditProfile &&
				ApplicationClient.ItemPermission("M014A008S001F002") == Accessible.Allow &&
				gridProfiles.ActiveRow != null)
			{
				var rowView = gridProfiles.ActiveRow.ListObject as DataRowView;
				if (rowView == null)
					return;

				var profRow = rowView.Row as ProfileListSchema.ProfileListRow;
				if (profRow != null)
				{
					// The editor receives the restored profile data, the duplicate-code check,
					// OnCreateProfile for any profile it creates, and a callback that copies
					// Active, Code and ProfileName into the matching row.
					this.EditProfile(
						ProfileData.RestoreFromSchema(profRow),
						IsProfileExist, OnCreateProfile, (data) =>
						{
							if (null != data)
							{
								foreach (UltraGridRow gridRow in gridProfiles.Rows)
								{
									var rView = gridRow.ListObject as DataRowView;
									if (rView == null)
										continue;

									var pRow = rView.Row as ProfileListSchema.ProfileListRow;
									if (pRow != null)
									{
										if (pRow.Id == data.ID)
										{
											// Maps the bool to the 0/1 values of the "Active"
											// value list, where 0 shows as Inactive and 1 as
											// Active.
											pRow.Active = (false == data.Active) ? 0 : 1;
											pRow.Code = data.Code;
											pRow.ProfileName = data.ProfileName;
											// Accepting the change leaves the row unchanged in the
											// dataset, so these copied values are not held as
											// pending edits.
											pRow.AcceptChanges();
										}
									}
								}
							}
						});
				}
			}
		}

		//删除方案
		private void DoDelete()
		{
			//禁止删除
			if (null != this.DeleteProfile &&
				ApplicationClient.ItemPermission("M014A008S001F004") == Accessible.Allow)
			{
				var rowView = gridProfiles.ActiveRow.ListObject as DataRowView;
				if (rowView == null)
					return;

				var profRow = rowView.Row as ProfileListSchema.ProfileListRow;
				if (profRow != null)
				{
					try
					{
						// The grid is changed only when the delegate returns true; an exception
						// from the delegate or from the row removal goes to
						// WorkspaceCore.HandleException.
						if (true == DeleteProfile(profRow))
						{
							UltraGridRow nextRow = gridProfiles.ActiveRow.GetSibling(SiblingRow.Next);
							// The target row is resolved before profRow.Delete(), while ActiveRow
							// still exists. A next sibling's row index shifts down by one once the
							// row is removed. For example, deleting index 2 of 5 makes the next
							// row, index 3, become index 2. A previous sibling keeps its index. -1
							// means no row remains to select.
							int index = null == nextRow
								? -1
								: nextRow.Index - 1;

							if (null == nextRow)
							{
								nextRow = gridProfiles.ActiveRow.GetSibling(SiblingRow.Previous);
								index = null == nextRow
									? -1
									: nextRow.Index;
							}

							// Delete followed by AcceptChanges removes the row from the table, so
							// gridProfiles.Rows.Count is already one lower when the counter is
							// refreshed.
							profRow.Delete();
							profileListSchema.AcceptChanges();
							SetRecordCounts(gridProfiles.Rows.Count);

							if (-1 != index)
							{
								// Painting is suspended while the selection moves to the row at
								// the computed index.
								gridProfiles.BeginUpdate();
								gridProfiles.Selected.Rows.Clear();
								nextRow = gridProfiles.Rows[index];
								nextRow.Activated = true;
								nextRow.Selected = true;
								gridProfiles.EndUpdate();
							}
						}
					}
					catch (Exception exp)
					{
						WorkspaceCore.HandleException(exp);
					}
				}
			}
		}
		#endregion

		#region Form Event Handling

		/// <summary>
		/// Tells the OnGetActiveProfile subscriber whether the form is in short mode, so
		/// IsShortMode must be set before the form loads.
		/// </summary>
		private void ProfileManagerForm_Load(object sender, EventArgs e)
		{
			if (null != _profileActive)
				_profileActive(IsShortMode);
		}

		/// <summary>
		/// Every tool key ends with UpdateToolbar except Assignment Manager Screen, which returns
		/// early for Receivable; with _profType fixed to Receivable, that case always returns
		/// early.
		/// </summary>
		private void toolbarsMgr_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Create New":
					if (CreateProfile != null)
						CreateProfile(_profType, IsProfileExist, (data) => OnCreateProfile(data));
					break;
				case "View/Edit":
					DoEditProfile();
					break;
				case "Delete":
					DoDelete();
					break;
				case "Assignment Manager Screen":
					if (ProfileType.Receivable == _profType)
						return;
					new ProfileEditors.ProfileManager();
					break;
				case "Export":
					// Exports the grid contents under the name "PriceProfile".
					var helper = new GridHelper(gridProfiles);
					helper.Export("PriceProfile");
					break;
			}

			UpdateToolbar();
		}

		/// <summary>
		/// The filter row and clicks outside the record or cell areas are ignored; in short mode a
		/// double-click picks the row as Select would, otherwise it opens the editor.
		/// </summary>
		private void gridProfiles_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			if (gridProfiles.Rows.FilterRow == gridProfiles.ActiveRow)
				return;

			if (RowArea.Record == e.RowArea || RowArea.Cell == e.RowArea)
			{
				if (isShortMode)
				{
					//null, because we should validate selected rows, control in button handler
					btSelect_Click(null, null);
				}
				else
				{
					DoEditProfile();
				}
			}
		}

		/// <summary>
		/// Acts only on a selected row that is not the filter row: Return opens the editor, Delete
		/// removes the profile.
		/// </summary>
		private void gridProfiles_KeyDown(object sender, KeyEventArgs e)
		{
			if (gridProfiles.Rows.FilterRow == gridProfiles.ActiveRow)
				return;

			if (0 == gridProfiles.Selected.Rows.Count)
				return;

			if (Keys.Return == e.KeyData)
			{
				DoEditProfile();
			}
			else if (Keys.Delete == e.KeyData)
			{
				DoDelete();
			}
		}

		#endregion

		#region Draft Functionality

		/// <summary>
		/// Reads the Id cell as an int, sets DialogResult to OK and closes; with no active row it
		/// does nothing.
		/// </summary>
		private void btSelect_Click(object sender, EventArgs e)
		{
			var row = gridProfiles.ActiveRow;
			if (null == row)
				return;

			this.SelectedProfileId = ((int)row.Cells["Id"].Value);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

		#region Auto Generated Code
		/// <summary>
		/// Template for form setup: DoInitialize applies the shared toolbar and grid styles and the
		/// ProfileType and Active value lists, then calls the subclass's Initialize for
		/// type-specific changes.
		/// </summary>
		private abstract class Initializer
		{
			protected abstract void Initialize(ProfileManagerForm form);

			internal void DoInitialize(ProfileManagerForm form)
			{
				FormBase.SetToolbarStyle(form.toolbarsMgr);
				FormBase.SetGridStyle(form.gridProfiles);

				var profileTypeList = form.gridProfiles.DisplayLayout.ValueLists.Add("ProfileType");
				profileTypeList.DisplayStyle = ValueListDisplayStyle.DisplayText;
				profileTypeList.ValueListItems.Add(0, "Payable");
				profileTypeList.ValueListItems.Add(1, "Receivable");
				SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["ProfileType"], profileTypeList);

				var activeList = form.gridProfiles.DisplayLayout.ValueLists.Add("Active");
				activeList.DisplayStyle = ValueListDisplayStyle.DisplayText;
				activeList.ValueListItems.Add(0, "Inactive");
				activeList.ValueListItems.Add(1, "Active");
				SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["Active"], activeList);

				Initialize(form);
			}

			protected void SetColumnValueList(UltraGridColumn column, ValueList valueList)
			{
				if (null == column || null == valueList)
					return;

				// Columns whose cells can be edited get a validating dropdown; any other column
				// keeps plain Edit style but still shows the value list's display text.
				column.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
				column.Style = (Activation.AllowEdit == column.CellActivation)
					? ColumnStyle.DropDownValidate
					: ColumnStyle.Edit;
				column.ValueList = valueList;
			}

			/// <summary>
			/// Receivable maps to DiscountProfileInitializer and Payable to
			/// PriceProfileInitializer; any other value throws ArgumentOutOfRangeException carrying
			/// its integer value.
			/// </summary>
			internal static Initializer CreateInitializer(ProfileType mgr)
			{
				if (ProfileType.Receivable == mgr)
					return new DiscountProfileInitializer();
				if (ProfileType.Payable == mgr)
					return new PriceProfileInitializer();

				throw new ArgumentOutOfRangeException(
					"mgr",
					(int)mgr,
					"We can't create initializer for passed Manager Type.");
			}
		}

		private class DiscountProfileInitializer : Initializer
		{
			protected override void Initialize(ProfileManagerForm form)
			{
				form.Text = "Sub Dealer Commission Profile Manager";

				// Exists is checked first so the form still loads when the band has no
				// PriceListType column.
				if (form.gridProfiles.DisplayLayout.Bands[0].Columns.Exists("PriceListType"))
				{
					form.gridProfiles.DisplayLayout.Bands[0].Columns["PriceListType"].Hidden = true;
				}
			}
		}

		/// <summary>
		/// Hides the Assignment Manager Screen tool if it exists and shows PriceListType values 0
		/// and 1 as "All Stores" and "Current Store".
		/// </summary>
		private class PriceProfileInitializer : Initializer
		{
			protected override void Initialize(ProfileManagerForm form)
			{
				form.Text = "Sub Dealer Commission Profile Manager";

				if (form.toolbarsMgr.Tools.Exists("Assignment Manager Screen"))
				{
					form.toolbarsMgr.Tools["Assignment Manager Screen"].SharedProps.Visible = false;
				}

				var priceListTypeList = form.gridProfiles.DisplayLayout.ValueLists.Add("PriceListType");
				priceListTypeList.DisplayStyle = ValueListDisplayStyle.DisplayText;
				priceListTypeList.ValueListItems.Add(0, "All Stores");
				priceListTypeList.ValueListItems.Add(1, "Current Store");
				SetColumnValueList(form.gridProfiles.DisplayLayout.Bands[0].Columns["PriceListType"], priceListTypeList);
			}
		}

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsMgr;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProfileManagerForm_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinGrid.UltraGrid gridProfiles;
		private Infragistics.Win.Misc.UltraLabel lblCounter;
		private ProfileListSchema profileListSchema;
		/// <summary>
		/// Backing delegates for the two explicit IProfileLoader events.
		/// </summary>
		private GetProfile _profile;
		private GetActiveProfile _profileActive;
		private UltraGroupBox grpFooter;
		private UltraButton btClose;
		private UltraButton btSelect;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which holds toolbarsMgr, before the base form
			// disposes itself.
			if (disposing)
				if (components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar uTborder = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View/Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create New");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileManagerForm));
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View/Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Grid Context Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Create New");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("View/Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ProfileList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileType");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProfileName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Active");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ParentProfileID");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			this.toolbarsMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.gridProfiles = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.profileListSchema = new ValnoLia.Contract.DiscountManager.ProfileListSchema();
			this._ProfileManagerForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ProfileManagerForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ProfileManagerForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.lblCounter = new Infragistics.Win.Misc.UltraLabel();
			this.grpFooter = new Infragistics.Win.Misc.UltraGroupBox();
			this.btClose = new Infragistics.Win.Misc.UltraButton();
			this.btSelect = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsMgr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.profileListSchema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpFooter)).BeginInit();
			this.grpFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbarsMgr
			// 
			appearance7.BackColor = System.Drawing.SystemColors.Control;
			appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
			appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.ToolbarBottom;
			appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.GlassBottom;
			this.toolbarsMgr.Appearance = appearance7;
			this.toolbarsMgr.DesignerFlags = 1;
			this.toolbarsMgr.DockWithinContainer = this;
			this.toolbarsMgr.ShowFullMenusDelay = 500;
			this.toolbarsMgr.ShowQuickCustomizeButton = false;
			this.toolbarsMgr.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
			// 
			// uTborder
			// 
			uTborder.DockedColumn = 0;
			uTborder.DockedRow = 0;
			uTborder.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			uTborder.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			uTborder.Text = "UltraToolbar1";
			buttonTool2.InstanceProps.IsFirstInGroup = true;
			buttonTool3.InstanceProps.IsFirstInGroup = true;
			buttonTool4.InstanceProps.IsFirstInGroup = true;
			uTborder.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4});
			this.toolbarsMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            uTborder});
			appearance8.Image = ((object)(resources.GetObject("appearance7.Image")));
			buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance8;
			buttonTool5.SharedProps.Caption = "Create New";
			buttonTool6.SharedProps.Caption = "View/Edit";
			appearance9.Image = ((object)(resources.GetObject("appearance8.Image")));
			buttonTool7.SharedProps.AppearancesSmall.Appearance = appearance9;
			buttonTool7.SharedProps.Caption = "Delete";
			popupMenuTool1.SharedProps.Caption = "Grid Context Popup";
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool9,
            buttonTool10});
			buttonTool11.SharedProps.Caption = "Export";
			this.toolbarsMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool6,
            buttonTool7,
            popupMenuTool1,
            buttonTool11});
			this.toolbarsMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsMgr_ToolClick);
			// 
			// gridProfiles
			// 
			this.toolbarsMgr.SetContextMenuUltra(this.gridProfiles, "Grid Context Popup");
			this.gridProfiles.DataSource = this.profileListSchema;
			this.gridProfiles.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn9.Header.VisiblePosition = 0;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn9.Width = 40;
			appearance13.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn10.CellAppearance = appearance13;
			ultraGridColumn10.Header.Caption = "Profile Type";
			ultraGridColumn10.Header.VisiblePosition = 3;
			ultraGridColumn10.Width = 137;
			appearance14.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn11.CellAppearance = appearance14;
			ultraGridColumn11.Header.VisiblePosition = 1;
			ultraGridColumn11.Width = 101;
			ultraGridColumn12.Header.Caption = "Profile Name";
			ultraGridColumn12.Header.VisiblePosition = 2;
			ultraGridColumn12.Width = 218;
			appearance15.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn13.CellAppearance = appearance15;
			ultraGridColumn13.Header.VisiblePosition = 4;
			ultraGridColumn13.Width = 78;
			appearance16.TextHAlign = Infragistics.Win.HAlign.Center;
			ultraGridColumn15.CellAppearance = appearance16;
			ultraGridColumn15.Header.Caption = "Created Date";
			ultraGridColumn15.Header.VisiblePosition = 5;
			ultraGridColumn15.Width = 90;
			ultraGridColumn16.Header.Caption = "Created By";
			ultraGridColumn16.Header.VisiblePosition = 6;
			ultraGridColumn16.Width = 96;
			ultraGridColumn18.Header.VisiblePosition = 7;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn18.Width = 118;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn18});
			this.gridProfiles.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.gridProfiles.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.gridProfiles.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridProfiles.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridProfiles.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridProfiles.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.gridProfiles.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
			this.gridProfiles.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			this.gridProfiles.DisplayLayout.Override.FilterRowSpacingAfter = 3;
			this.gridProfiles.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.gridProfiles.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.gridProfiles.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.gridProfiles.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.gridProfiles.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.gridProfiles.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.gridProfiles.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.gridProfiles.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gridProfiles.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.gridProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProfiles.Location = new System.Drawing.Point(0, 27);
			this.gridProfiles.Name = "gridProfiles";
			this.gridProfiles.Size = new System.Drawing.Size(741, 388);
			this.gridProfiles.TabIndex = 4;
			this.gridProfiles.Text = "Profile Manager";
			this.gridProfiles.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProfiles_DoubleClickRow);
			this.gridProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridProfiles_KeyDown);
			// 
			// profileListSchema
			// 
			this.profileListSchema.DataSetName = "ProfileListSchema";
			this.profileListSchema.Locale = new System.Globalization.CultureInfo("");
			this.profileListSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// _ProfileManagerForm_Toolbars_Dock_Area_Left
			// 
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Left";
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 425);
			this._ProfileManagerForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsMgr;
			// 
			// _ProfileManagerForm_Toolbars_Dock_Area_Right
			// 
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(741, 27);
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Right";
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 425);
			this._ProfileManagerForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsMgr;
			// 
			// _ProfileManagerForm_Toolbars_Dock_Area_Top
			// 
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Top";
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(741, 27);
			this._ProfileManagerForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsMgr;
			// 
			// _ProfileManagerForm_Toolbars_Dock_Area_Bottom
			// 
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 452);
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Name = "_ProfileManagerForm_Toolbars_Dock_Area_Bottom";
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(741, 0);
			this._ProfileManagerForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsMgr;
			// 
			// lblCounter
			// 
			this.lblCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance17.BackColor = System.Drawing.SystemColors.Control;
			appearance17.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
			appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.ToolbarBottom;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.GlassBottom;
			appearance17.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance17.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblCounter.Appearance = appearance17;
			this.lblCounter.Location = new System.Drawing.Point(608, 10);
			this.lblCounter.Name = "lblCounter";
			this.lblCounter.Size = new System.Drawing.Size(122, 13);
			this.lblCounter.TabIndex = 9;
			// 
			// grpFooter
			// 
			this.grpFooter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedFlatCorners;
			this.grpFooter.Controls.Add(this.btClose);
			this.grpFooter.Controls.Add(this.btSelect);
			this.grpFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.grpFooter.Location = new System.Drawing.Point(0, 415);
			this.grpFooter.Name = "grpFooter";
			this.grpFooter.Size = new System.Drawing.Size(741, 37);
			this.grpFooter.SupportThemes = false;
			this.grpFooter.TabIndex = 14;
			// 
			// btClose
			// 
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Location = new System.Drawing.Point(654, 10);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(75, 23);
			this.btClose.TabIndex = 1;
			this.btClose.Text = "Close";
			// 
			// btSelect
			// 
			this.btSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btSelect.Location = new System.Drawing.Point(573, 10);
			this.btSelect.Name = "btSelect";
			this.btSelect.Size = new System.Drawing.Size(75, 23);
			this.btSelect.TabIndex = 0;
			this.btSelect.Text = "Select";
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// ProfileManagerForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btClose;
			this.ClientSize = new System.Drawing.Size(741, 452);
			this.Controls.Add(this.gridProfiles);
			this.Controls.Add(this.grpFooter);
			this.Controls.Add(this.lblCounter);
			this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._ProfileManagerForm_Toolbars_Dock_Area_Bottom);
			this.MinimumSize = new System.Drawing.Size(700, 400);
			this.Name = "ProfileManagerForm";
			this.ShowInTaskbar = false;
			this.Text = "Sub Dealer Commission Profile Manager";
			this.Load += new System.EventHandler(this.ProfileManagerForm_Load);
			this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Bottom, 0);
			this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Top, 0);
			this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Right, 0);
			this.Controls.SetChildIndex(this._ProfileManagerForm_Toolbars_Dock_Area_Left, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.lblCounter, 0);
			this.Controls.SetChildIndex(this.grpFooter, 0);
			this.Controls.SetChildIndex(this.gridProfiles, 0);
			((System.ComponentModel.ISupportInitialize)(dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsMgr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProfiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.profileListSchema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpFooter)).EndInit();
			this.grpFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
