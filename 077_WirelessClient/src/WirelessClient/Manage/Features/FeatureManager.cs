/*
 * Edits two lists of features in a form with two tabs: product features and plan characteristics.
 * Each tab has a grid bound to its own collection. On load, both lists are fetched in one service
 * request and the editing rights are applied. SaveDate first checks that no name is blank. It then
 * sends only the changed items in one request, copies the returned IDs back into the local items
 * and accepts the changes. Save, Save & Close, and the close prompt all go through SaveDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using MelreVex.Wireless.Service;
using Infragistics.Win;
using wscommon;

namespace WirelessClient.Manage.Features
{
	/// <summary>
	/// Both grids share their cell-error, row-delete and row-insert handlers. Each handler tells
	/// the grids apart by the sender argument.
	/// </summary>
	public class FeatureManager : WirelessBaseForm
	{

		/// <summary>
		/// Holds the two toolbar managers, which are created with this container in
		/// InitializeComponent, so Dispose releases them with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabFeatures;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageProductFeatures;
		private System.Windows.Forms.Panel panelProductFeatures;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgProductFeatures;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelProductFeatures_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelProductFeatures_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelProductFeatures_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelProductFeatures_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPagePlanFeatures;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private System.Windows.Forms.Panel WirelessBaseForm_Fill_Panel;
		private System.Windows.Forms.Panel panelPlanFeatures;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgPlanFeatures;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPlanFeatures_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerPlan;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPlanFeatures_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPlanFeatures_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPlanFeatures_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_Save;
		private System.Windows.Forms.Button button_SaveClose;				

		#region 构造函数
		/// <summary>
		/// 外勤特性管理构造函数
		/// </summary>
		public FeatureManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Makes the form an MDI child of the application's main window.
			this.MdiParent = ApplicationClient.Instance;
		}
		#endregion

		#region 属性

		#region ProductFeatures  产品的特性List
		/// <summary>
		/// 产品的特性List
		/// </summary>
		private BusinessBase.FLCollection _productFeatures = new BusinessBase.FLCollection(typeof(ProductFeature));
		/// <summary>
		/// 产品的特性List
		/// </summary>
		private BusinessBase.FLCollection ProductFeatures
		{
			// Starts empty and typed to ProductFeature. FeatureManager_Load fills it and binds
			// dgProductFeatures to this same instance.
			get{return _productFeatures;}
		}
		#endregion

		#region PlanFeatures  计划的特性List
		/// <summary>
		/// 计划的特性List
		/// </summary>
		private BusinessBase.FLCollection _planFeatures = new BusinessBase.FLCollection(typeof(PlanFeature));
		/// <summary>
		/// 计划的特性List
		/// </summary>
		private BusinessBase.FLCollection PlanFeatures
		{
			// Starts empty and typed to PlanFeature. FeatureManager_Load fills it and binds
			// dgPlanFeatures to this same instance.
			get{return _planFeatures;}
		}
		#endregion

		#endregion

		#region 方法

		#region SaveDate()  保存数据,成功返回True
		/// <summary>
		/// 保存数据,成功返回True
		/// </summary>
		private bool SaveDate()
		{			
			// Commits any row still being edited into the bound collections, so the checks below
			// and GetChanges see the latest values.
			dgProductFeatures.PerformAction(UltraGridAction.CommitRow);
			dgPlanFeatures.PerformAction(UltraGridAction.CommitRow);									
			//保存之前做非空验证			
			foreach(UltraGridRow row in dgProductFeatures.Rows)
			{
				// Trims the name and writes it back through row.Update. A name of only spaces
				// becomes empty and fails the check below.
				row.Cells["Name"].Value = row.Cells["Name"].Value.ToString().Trim();
				row.Update();
				if(row.Cells["Name"].Value.ToString().Equals(string.Empty))
				{
					// The first blank product name stops the save. Its tab is selected and its
					// Name cell is put in edit mode with the text selected, so the user can type
					// straight away.
					MessageBox.Show(ResManager.GetString(ResourceMessage.WTInput1),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
					dgProductFeatures.ActiveRow = row;
					dgProductFeatures.ActiveCell =row.Cells["Name"];	
					this.ultraTabFeatures.SelectedTab = this.ultraTabFeatures.Tabs[0];
					dgProductFeatures.PerformAction(UltraGridAction.EnterEditMode);
					dgProductFeatures.PerformAction(UltraGridAction.SelectAll);
					return false;
	
					
				}
			}
			// Same check for the plan grid. It runs only if every product name passed, and it
			// selects the second tab on failure.
			foreach(UltraGridRow row in dgPlanFeatures.Rows)
			{
				row.Cells["Name"].Value = row.Cells["Name"].Value.ToString().Trim();
				row.Update();
				if(row.Cells["Name"].Value.ToString().Equals(string.Empty))
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.WTInput2),ResManager.DefaultMessageCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
					dgPlanFeatures.ActiveRow = row;
					dgPlanFeatures.ActiveCell =row.Cells["Name"];	
					this.ultraTabFeatures.SelectedTab = this.ultraTabFeatures.Tabs[1];
					dgPlanFeatures.PerformAction(UltraGridAction.EnterEditMode);
					dgPlanFeatures.PerformAction(UltraGridAction.SelectAll);
					return false;
	
					
				}
			}
			//开始保存
			ServiceMessage sm = new ServiceMessage();
			BusinessBase.FLCollection productFeatures = _productFeatures.GetChanges();
			
			// A null result is taken as "no product changes", and the product key is then left out
			// of the request.
			if (productFeatures != null)
			{
				foreach(ProductFeature productFeature in productFeatures)
				{
					// At most one entry with ID 0 and an empty name is taken out before sending.
					// The loop ends after the removal because changing a collection while
					// enumerating it with foreach throws.
					if(productFeature.ID == 0 && productFeature.Name == string.Empty)
					{
						productFeatures.RemoveItem(productFeature);
						break;
					}
				}
				{
				    sm.AddQuery("productFeatureCollection", productFeatures);
				}
			}         
			BusinessBase.FLCollection planFeatures = _planFeatures.GetChanges();
			if (planFeatures != null)
			{
				foreach(PlanFeature planFeature in planFeatures)
				{
					// Applies the same single-removal rule as the product loop to the plan
					// changes.
					if(planFeature.ID == 0 && planFeature.Name == string.Empty)
					{
						planFeatures.RemoveItem(planFeature);
						break;
					}
				}
				{
					sm.AddQuery("planFeatureCollection", planFeatures);
				}
			}
			// When neither list has changes, no service call is made and the method returns true.
			// Save therefore still reports success.
			if((productFeatures != null) || (planFeatures != null)) 
			{
				try
				{
					// The reply replaces sm. The saved collections are read back under the same
					// keys they were sent with.
					sm = TransportFacade.Save(sm);
					if(productFeatures != null)
					{
						// New items are matched by Name to get their server IDs. For each saved
						// item, the first local item with an equal name gets its ID, and the inner
						// loop then stops.
						BusinessBase.FLCollection savedProductFeatures = sm.GetValue("productFeatureCollection") as BusinessBase.FLCollection;
						foreach(ProductFeature productFeature in savedProductFeatures)
						{
							foreach(ProductFeature feature in _productFeatures)
							{	
								
								if(productFeature.Name == feature.Name)
								{
									feature.FastSetValue("ID",productFeature.ID);
									break;
								}			
							}
						}
						// Marks the local list as saved only after the IDs are copied.
						// FeatureManager_FormClosing checks GetChanges to decide whether to
						// prompt.
						_productFeatures.AcceptChanges();
					}
					if(planFeatures != null)
					{
						BusinessBase.FLCollection savedPlanFeatures = sm.GetValue("planFeatureCollection") as BusinessBase.FLCollection;
						foreach(PlanFeature planFeature in savedPlanFeatures)
						{
							foreach(PlanFeature feature in _planFeatures)
							{	
								
								if(planFeature.Name == feature.Name)
								{
									feature.FastSetValue("ID",planFeature.ID);
									break;
								}			
							}
						}
						_planFeatures.AcceptChanges();
					}
				}
				catch (Exception ex)
				{
					// The message is split on '|'. For example, "0|Voice Mail|Name exists" has
					// first part "0", so the product tab is chosen. The grid is then searched for
					// the name "Voice Mail", and "Name exists" is shown. Any other first part
					// selects the plan tab.
					string ErrorMessage = ex.Message;
					string[] ErrorMessages = ErrorMessage.Split('|') ;
					bool bBreak = false;
					// A message with fewer than three parts is shown as it is, and no row is
					// selected.
					if(ErrorMessages.Length < 3)
					{
						MessageBox.Show( ErrorMessage ,ResManager.DefaultMessageCaption , MessageBoxButtons.OK , MessageBoxIcon.Error );
						return false;
					}
					if(ErrorMessages[0] == "0")
					{
						this.ultraTabFeatures.SelectedTab = this.ultraTabFeatures.Tabs[0];
						foreach ( UltraGridRow row in dgProductFeatures.Rows )
						{
							if ((row.Cells["Name"].Value.ToString() == ErrorMessages[1]))
							{
								// The first row with the matching name is passed over, and only
								// the second match is selected and made active. If exactly one row
								// matches, the tab switches but no row is selected.
								if(!bBreak)
								{
									bBreak = true;
								}
								else
								{
									dgProductFeatures.Selected.Rows.Clear();
									dgProductFeatures.Selected.Rows.Add(row);
									dgProductFeatures.ActiveRow = row;
									break;
								}
							}
						}
						MessageBox.Show( ErrorMessages[2] ,ResManager.DefaultMessageCaption , MessageBoxButtons.OK , MessageBoxIcon.Error );

					}
					else
					{
						this.ultraTabFeatures.SelectedTab = this.ultraTabFeatures.Tabs[1];
						foreach ( UltraGridRow row in dgPlanFeatures.Rows )
						{
							if ((row.Cells["Name"].Value.ToString() == ErrorMessages[1]))
							{
								if(!bBreak)
								{
									bBreak = true;
								}
								else
								{
									dgPlanFeatures.Selected.Rows.Clear();
									dgPlanFeatures.Selected.Rows.Add(row);
									dgPlanFeatures.ActiveRow = row;
									break;
								}
							}
						}
						MessageBox.Show( ErrorMessages[2] ,ResManager.DefaultMessageCaption , MessageBoxButtons.OK , MessageBoxIcon.Error );
					}					
					// Every error path returns false. Callers then keep the form open and show no
					// success message.
					return false;
				}
			}
			return true;
		}
		#endregion
		#endregion		
		
		#region 事件

		#region  FeatureManager_Load    页面加载

		/// <summary>
		/// 页面加载
		/// </summary>
		private void FeatureManager_Load(object sender, System.EventArgs e)
		{				
			// Applies the shared toolbar and grid styling before the grids are bound.
			FormBase.SetToolbarStyle(toolbarManager);
			FormBase.SetToolbarStyle(toolbarsManagerPlan);		
			ImageHelper.ReconcileToolbarImage(this.toolbarManager);
			ImageHelper.ReconcileToolbarImage(this.toolbarsManagerPlan);			

			FormBase.SetGridStyle(this.dgPlanFeatures);
			FormBase.SetGridStyle(this.dgProductFeatures);						
		
			ServiceMessage sm = new ServiceMessage();
			sm.AddQuery("ProductFeatures", new ProductFeature());
			sm.AddQuery("PlanFeatures", new PlanFeature());
			// A single request fetches both lists, each keyed by the name given in AddQuery.
			sm = TransportFacade.GetItems(sm, null);

			// The fetched items are merged into the collections created at field initialization,
			// and these are the instances that get bound below.
			ProductFeatures.Merge(sm.GetValue("ProductFeatures") as BusinessBase.FLCollection);
			PlanFeatures.Merge(sm.GetValue("PlanFeatures") as BusinessBase.FLCollection);			
			
			// Lets the bound grids add items through the template row at the bottom, which
			// InitializeComponent turns on.
			ProductFeatures.AllowNew = true;						
			PlanFeatures.AllowNew = true;

			dgProductFeatures.DataSource = ProductFeatures;
			dgPlanFeatures.DataSource = PlanFeatures;
			// Both Delete tools are enabled only when the permission checked here is Allowed.
			// BeforeRowsDeleted checks the same permission again.
			toolbarManager.Tools["Delete"].SharedProps.Enabled = 
				Accessible.Allowed == ApplicationClient.ItemPermission("M008A024S001F002");
			toolbarsManagerPlan.Tools["Delete"].SharedProps.Enabled = 
				Accessible.Allowed == ApplicationClient.ItemPermission("M008A024S001F002");
			// Without the second permission, no rows can be added and the IsActive and Name cells
			// are disabled in both grids. The form becomes read-only apart from delete.
			if (ApplicationClient.ItemPermission("M008A024S001F001") != Accessible.Allowed)
			{
				this.dgProductFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
				this.dgProductFeatures.DisplayLayout.Bands[0].Columns["IsActive"].CellActivation = Activation.Disabled;
				this.dgProductFeatures.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Activation.Disabled;

				this.dgPlanFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
				this.dgPlanFeatures.DisplayLayout.Bands[0].Columns["IsActive"].CellActivation = Activation.Disabled;
				this.dgPlanFeatures.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Activation.Disabled;
			}
		}
		#endregion

		#region dgProductFeatures  删除外勤产品时触发
		/// <summary>
		/// 删除外勤产品时触发
		/// </summary>
		private void dgProductFeatures_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{				
			// Turns off the grid's own delete prompt, because this handler shows its own.
			e.DisplayPromptMsg = false;
			// Deletes started any other way are refused without a message when the delete
			// permission is missing.
			if(ApplicationClient.ItemPermission("M008A024S001F002") != Accessible.Allowed)
			{					
				e.Cancel =true;					
				return;
			}
			// Picks the word, "feature" or "characteristic", that is put into the messages.
			string itemKind=sender==(object)this.dgProductFeatures?"feature":"characteristic";
			// Only the first row being deleted is checked. When its hidden IsCanDelete flag is
			// false, its name is shown as in use and the delete is cancelled.
			if(!((bool)e.Rows[0].Cells["IsCanDelete"].Value))
			{			
				string msg = ResManager.GetString(ResourceMessage.IsUsed);
				string caption = ResManager.DefaultMessageCaption;
				MessageBox.Show(string.Format(msg, itemKind,e.Rows[0].Cells["Name"].Value.ToString()),caption,MessageBoxButtons.OK,MessageBoxIcon.Hand);						
				e.Cancel = true;
				return;
			}	

			string deleteMsg = ResManager.GetString(ResourceMessage.DelMsg);
			string deleteCaption = ResManager.DefaultMessageCaption;
			// The delete goes ahead only if the user answers Yes.
			e.Cancel = (MessageBox.Show(string.Format(deleteMsg,itemKind), deleteCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No);				
		}
		#endregion

		#region dgProductFeatures_AfterRowInsert
		private void dgProductFeatures_AfterRowInsert(object sender, RowEventArgs e)
		{
			// Shared by both grids, so every new row starts with IsActive checked.
			e.Row.Cells["IsActive"].Value = true;
		}
		#endregion

		#region toolbarManager_ToolClick  产品特性相应工具条事件
		/// <summary>
		/// 产品特性相应工具条事件
		/// </summary>
		private void toolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Any tool on this toolbar deletes the active product row. Does nothing if no row is
			// active.
			if(null != this.dgProductFeatures.ActiveRow)
			{
				this.dgProductFeatures.ActiveRow.Delete();			
			}
		}
		#endregion

		#region toolbarsManagerPlan_ToolClick  计划特性相应工具条事件
		/// <summary>
		/// 计划特性相应工具条事件
		/// </summary>
		private void toolbarsManagerPlan_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if(null != this.dgPlanFeatures.ActiveRow)
			{
				this.dgPlanFeatures.ActiveRow.Delete(false);
			}
		}
		#endregion

		#region  button_Cancel_Click      点击取消按钮
		/// <summary>
		/// 点击取消按钮
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// Close raises FeatureManager_FormClosing, so unsaved changes are still prompted for.
			this.Close();
		}
		#endregion

		#region button_Save_Click  点击保存按钮
		/// <summary>
		/// 点击保存按钮
		/// </summary>
		private void button_Save_Click(object sender, System.EventArgs e)
		{
			// Shows the success message only when SaveDate returns true; failures have already
			// shown their own message.
			if(this.SaveDate())
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.SaveSuccess),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
		#endregion

		#region  button_SaveClose_Click   点击保存并关闭按钮
		/// <summary>
		/// 点击保存并关闭按钮
		/// </summary>
		private void button_SaveClose_Click(object sender, System.EventArgs e)
		{
			// The form closes only after a successful save, and closing then runs
			// FeatureManager_FormClosing.
			if(this.SaveDate())
			{
				
				MessageBox.Show(ResManager.GetString(ResourceMessage.SaveSuccess),
					ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				this.Close();
			}
		}
		#endregion

		#region FeatureManager_FormClosing   关闭window
		/// <summary>
		/// 页面关闭时触发
		/// </summary>
		private void FeatureManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Prompts only when either collection reports pending changes. Yes saves and keeps the
			// form open if the save fails. No closes and discards the edits. Cancel keeps the form
			// open.
			if(_planFeatures.GetChanges() != null || _productFeatures.GetChanges() != null)
			{
				string      Title     = ResManager.GetString(ResourceMessage.IsClose);
				DialogResult message   = MessageBox.Show(Title, ResManager.DefaultMessageCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (message) 
				{
					case DialogResult.Yes:
						// Setting e.Cancel to true stops the close, so a failed validation or
						// service error leaves the user's edits on screen.
						e.Cancel = !(SaveDate());						
						break;
					case DialogResult.No:						
						break;
					case DialogResult.Cancel:
						e.Cancel = true;						
						break;
					default:						 						
						break;
				}	
			}				
		}
		#endregion

		#region dgProductFeatures_CellDataError  当grid单元类型与值类型不一致时

		/// <summary>
		/// 当grid单元类型与值类型不一致时
		/// </summary>
		private void dgProductFeatures_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
		{
			// Shared by both grids. The grid's own error report is turned off in favour of this
			// dialog.
			string itemKind=sender==(object)this.dgProductFeatures?"feature":"characteristic";
			e.RaiseErrorEvent = false;
			DialogResult dr;
			string msg = ResManager.GetString(ResourceMessage.CellDataError);
			string caption = ResManager.DefaultMessageCaption;
			dr = MessageBox.Show(string.Format(msg, itemKind),caption,MessageBoxButtons.OKCancel,MessageBoxIcon.Error);
			if (DialogResult.OK == dr)
			{
				// OK keeps the editor open so the value can be corrected. Cancel puts back the
				// cell's previous value.
				e.StayInEditMode = true;
			}
			else if(DialogResult.Cancel == dr)
			{
				e.RestoreOriginalValue = true;
			}
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the container is disposed here. The base form disposes the rest.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region InitializeComponent

		/// <summary>
		/// 设计器构造函数
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCanDelete");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarProductFeatures");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelete1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolDelete2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsActive");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsCanDelete");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolbarPlanFeatures");
			Infragistics.Win.UltraWinToolbars.ButtonTool DataCenterToolbar_Tool_Delete_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinToolbars.ButtonTool ButtonToolDelete4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delete");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureManager));
			this.ultraTabPageProductFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelProductFeatures = new System.Windows.Forms.Panel();
			this.dgProductFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._panelProductFeatures_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panelProductFeatures_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelProductFeatures_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPagePlanFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.panelPlanFeatures = new System.Windows.Forms.Panel();
			this.dgPlanFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._panelPlanFeatures_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsManagerPlan = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._panelPlanFeatures_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelPlanFeatures_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabFeatures = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.WirelessBaseForm_Fill_Panel = new System.Windows.Forms.Panel();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_Save = new System.Windows.Forms.Button();
			this.button_SaveClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			this.ultraTabPageProductFeatures.SuspendLayout();
			this.panelProductFeatures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgProductFeatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).BeginInit();
			this.ultraTabPagePlanFeatures.SuspendLayout();
			this.panelPlanFeatures.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgPlanFeatures)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerPlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabFeatures)).BeginInit();
			this.ultraTabFeatures.SuspendLayout();
			this.WirelessBaseForm_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageProductFeatures
			// 
			this.ultraTabPageProductFeatures.Controls.Add(this.panelProductFeatures);
			this.ultraTabPageProductFeatures.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageProductFeatures.Name = "ultraTabPageProductFeatures";
			this.ultraTabPageProductFeatures.Size = new System.Drawing.Size(566, 282);
			// 
			// panelProductFeatures
			// 
			this.panelProductFeatures.Controls.Add(this.dgProductFeatures);
			this.panelProductFeatures.Controls.Add(this._panelProductFeatures_Toolbars_Dock_Area_Left);
			this.panelProductFeatures.Controls.Add(this._panelProductFeatures_Toolbars_Dock_Area_Right);
			this.panelProductFeatures.Controls.Add(this._panelProductFeatures_Toolbars_Dock_Area_Top);
			this.panelProductFeatures.Controls.Add(this._panelProductFeatures_Toolbars_Dock_Area_Bottom);
			this.panelProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelProductFeatures.Location = new System.Drawing.Point(0, 0);
			this.panelProductFeatures.Name = "panelProductFeatures";
			this.panelProductFeatures.Size = new System.Drawing.Size(566, 282);
			this.panelProductFeatures.TabIndex = 0;
			// 
			// dgProductFeatures
			// 
			this.dgProductFeatures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn2.Header.Caption = "Active";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn2.Width = 32;
			ultraGridColumn3.Header.Caption = "Feature";
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn4.Header.VisiblePosition = 3;
			ultraGridColumn4.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
															 ultraGridColumn1,
															 ultraGridColumn2,
															 ultraGridColumn3,
															 ultraGridColumn4});
			this.dgProductFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgProductFeatures.DisplayLayout.MaxColScrollRegions = 1;
			this.dgProductFeatures.DisplayLayout.MaxRowScrollRegions = 1;
			this.dgProductFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.dgProductFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.dgProductFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgProductFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.dgProductFeatures.Location = new System.Drawing.Point(0, 24);
			this.dgProductFeatures.Name = "dgProductFeatures";
			this.dgProductFeatures.Size = new System.Drawing.Size(566, 258);
			this.dgProductFeatures.TabIndex = 2;
			this.dgProductFeatures.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgProductFeatures_CellDataError);
			this.dgProductFeatures.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgProductFeatures_BeforeRowsDeleted);
			this.dgProductFeatures.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgProductFeatures_AfterRowInsert);
			// 
			// _panelProductFeatures_Toolbars_Dock_Area_Left
			// 
			this._panelProductFeatures_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelProductFeatures_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panelProductFeatures_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panelProductFeatures_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelProductFeatures_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._panelProductFeatures_Toolbars_Dock_Area_Left.Name = "_panelProductFeatures_Toolbars_Dock_Area_Left";
			this._panelProductFeatures_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 258);
			this._panelProductFeatures_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarManager;
			// 
			// toolbarManager
			// 
			this.toolbarManager.DesignerFlags = 1;
			this.toolbarManager.DockWithinContainer = this.panelProductFeatures;
			this.toolbarManager.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.Text = "toolbarProductFeatures";
			ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  buttonToolDelete1});
			this.toolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																										   ultraToolbar1});
			ButtonToolDelete2.SharedProps.Caption = "Delete";
			ButtonToolDelete2.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.toolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																									ButtonToolDelete2});
			this.toolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarManager_ToolClick);
			// 
			// _panelProductFeatures_Toolbars_Dock_Area_Right
			// 
			this._panelProductFeatures_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelProductFeatures_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panelProductFeatures_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panelProductFeatures_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelProductFeatures_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(566, 24);
			this._panelProductFeatures_Toolbars_Dock_Area_Right.Name = "_panelProductFeatures_Toolbars_Dock_Area_Right";
			this._panelProductFeatures_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 258);
			this._panelProductFeatures_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarManager;
			// 
			// _panelProductFeatures_Toolbars_Dock_Area_Top
			// 
			this._panelProductFeatures_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelProductFeatures_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panelProductFeatures_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panelProductFeatures_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelProductFeatures_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panelProductFeatures_Toolbars_Dock_Area_Top.Name = "_panelProductFeatures_Toolbars_Dock_Area_Top";
			this._panelProductFeatures_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(566, 24);
			this._panelProductFeatures_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarManager;
			// 
			// _panelProductFeatures_Toolbars_Dock_Area_Bottom
			// 
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 282);
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.Name = "_panelProductFeatures_Toolbars_Dock_Area_Bottom";
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(566, 0);
			this._panelProductFeatures_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarManager;
			// 
			// ultraTabPagePlanFeatures
			// 
			this.ultraTabPagePlanFeatures.Controls.Add(this.panelPlanFeatures);
			this.ultraTabPagePlanFeatures.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPagePlanFeatures.Name = "ultraTabPagePlanFeatures";
			this.ultraTabPagePlanFeatures.Size = new System.Drawing.Size(566, 282);
			// 
			// panelPlanFeatures
			// 
			this.panelPlanFeatures.Controls.Add(this.dgPlanFeatures);
			this.panelPlanFeatures.Controls.Add(this._panelPlanFeatures_Toolbars_Dock_Area_Left);
			this.panelPlanFeatures.Controls.Add(this._panelPlanFeatures_Toolbars_Dock_Area_Right);
			this.panelPlanFeatures.Controls.Add(this._panelPlanFeatures_Toolbars_Dock_Area_Top);
			this.panelPlanFeatures.Controls.Add(this._panelPlanFeatures_Toolbars_Dock_Area_Bottom);
			this.panelPlanFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPlanFeatures.Location = new System.Drawing.Point(0, 0);
			this.panelPlanFeatures.Name = "panelPlanFeatures";
			this.panelPlanFeatures.Size = new System.Drawing.Size(566, 282);
			this.panelPlanFeatures.TabIndex = 0;
			// 
			// dgPlanFeatures
			// 
			this.dgPlanFeatures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridColumn9.Header.VisiblePosition = 0;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn10.Header.Caption = "Active";
			ultraGridColumn10.Header.VisiblePosition = 1;
			ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn10.Width = 32;
			ultraGridColumn11.Header.Caption = "Characteristic";
			ultraGridColumn11.Header.VisiblePosition = 2;
			ultraGridColumn12.Header.VisiblePosition = 3;
			ultraGridColumn12.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
															 ultraGridColumn9,
															 ultraGridColumn10,
															 ultraGridColumn11,
															 ultraGridColumn12});
			this.dgPlanFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.dgPlanFeatures.DisplayLayout.MaxColScrollRegions = 1;
			this.dgPlanFeatures.DisplayLayout.MaxRowScrollRegions = 1;
			this.dgPlanFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
			this.dgPlanFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.True;
			this.dgPlanFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgPlanFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.dgPlanFeatures.Location = new System.Drawing.Point(0, 24);
			this.dgPlanFeatures.Name = "dgPlanFeatures";
			this.dgPlanFeatures.Size = new System.Drawing.Size(566, 258);
			this.dgPlanFeatures.TabIndex = 4;
			this.dgPlanFeatures.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.dgProductFeatures_CellDataError);
			this.dgPlanFeatures.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.dgProductFeatures_BeforeRowsDeleted);
			this.dgPlanFeatures.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.dgProductFeatures_AfterRowInsert);
			// 
			// _panelPlanFeatures_Toolbars_Dock_Area_Left
			// 
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.Name = "_panelPlanFeatures_Toolbars_Dock_Area_Left";
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 258);
			this._panelPlanFeatures_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerPlan;
			// 
			// toolbarsManagerPlan
			// 
			this.toolbarsManagerPlan.DesignerFlags = 1;
			this.toolbarsManagerPlan.DockWithinContainer = this.panelPlanFeatures;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.Text = "toolbarPlanFeatures";
			ultraToolbar2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																							  DataCenterToolbar_Tool_Delete_1});
			this.toolbarsManagerPlan.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
																												ultraToolbar2});
			ButtonToolDelete4.SharedProps.Caption = "Delete";
			ButtonToolDelete4.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.toolbarsManagerPlan.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
																										 ButtonToolDelete4});
			this.toolbarsManagerPlan.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerPlan_ToolClick);
			// 
			// _panelPlanFeatures_Toolbars_Dock_Area_Right
			// 
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(566, 24);
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.Name = "_panelPlanFeatures_Toolbars_Dock_Area_Right";
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 258);
			this._panelPlanFeatures_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerPlan;
			// 
			// _panelPlanFeatures_Toolbars_Dock_Area_Top
			// 
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.Name = "_panelPlanFeatures_Toolbars_Dock_Area_Top";
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(566, 24);
			this._panelPlanFeatures_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerPlan;
			// 
			// _panelPlanFeatures_Toolbars_Dock_Area_Bottom
			// 
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 282);
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.Name = "_panelPlanFeatures_Toolbars_Dock_Area_Bottom";
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(566, 0);
			this._panelPlanFeatures_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerPlan;
			// 
			// ultraTabFeatures
			// 
			this.ultraTabFeatures.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraTabFeatures.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabFeatures.Controls.Add(this.ultraTabPageProductFeatures);
			this.ultraTabFeatures.Controls.Add(this.ultraTabPagePlanFeatures);
			this.ultraTabFeatures.Location = new System.Drawing.Point(0, 0);
			this.ultraTabFeatures.Name = "ultraTabFeatures";
			this.ultraTabFeatures.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.ultraTabFeatures.Size = new System.Drawing.Size(570, 308);
			this.ultraTabFeatures.TabIndex = 1;
			ultraTab1.TabPage = this.ultraTabPageProductFeatures;
			ultraTab1.Text = "Product Features";
			ultraTab2.TabPage = this.ultraTabPagePlanFeatures;
			ultraTab2.Text = "Plan Characteristics";
			this.ultraTabFeatures.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab1,
																									   ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(566, 282);
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(566, 282);
			// 
			// WirelessBaseForm_Fill_Panel
			// 
			this.WirelessBaseForm_Fill_Panel.Controls.Add(this.button_Cancel);
			this.WirelessBaseForm_Fill_Panel.Controls.Add(this.button_Save);
			this.WirelessBaseForm_Fill_Panel.Controls.Add(this.button_SaveClose);
			this.WirelessBaseForm_Fill_Panel.Controls.Add(this.ultraTabFeatures);
			this.WirelessBaseForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.WirelessBaseForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WirelessBaseForm_Fill_Panel.Location = new System.Drawing.Point(0, 0);
			this.WirelessBaseForm_Fill_Panel.Name = "WirelessBaseForm_Fill_Panel";
			this.WirelessBaseForm_Fill_Panel.Size = new System.Drawing.Size(570, 342);
			this.WirelessBaseForm_Fill_Panel.TabIndex = 0;
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Cancel.BackColor = System.Drawing.SystemColors.Control;
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Cancel.Location = new System.Drawing.Point(471, 312);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(96, 24);
			this.button_Cancel.TabIndex = 14;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = false;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_Save
			// 
			this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_Save.BackColor = System.Drawing.SystemColors.Control;
			this.button_Save.Image = ((System.Drawing.Image)(resources.GetObject("button_Save.Image")));
			this.button_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Save.Location = new System.Drawing.Point(247, 312);
			this.button_Save.Name = "button_Save";
			this.button_Save.Size = new System.Drawing.Size(96, 24);
			this.button_Save.TabIndex = 12;
			this.button_Save.Text = "Save";
			this.button_Save.UseVisualStyleBackColor = false;
			this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
			// 
			// button_SaveClose
			// 
			this.button_SaveClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.button_SaveClose.BackColor = System.Drawing.SystemColors.Control;
			this.button_SaveClose.Image = ((System.Drawing.Image)(resources.GetObject("button_SaveClose.Image")));
			this.button_SaveClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_SaveClose.Location = new System.Drawing.Point(351, 312);
			this.button_SaveClose.Name = "button_SaveClose";
			this.button_SaveClose.Size = new System.Drawing.Size(116, 24);
			this.button_SaveClose.TabIndex = 13;
			this.button_SaveClose.Text = "    Save && Close";
			this.button_SaveClose.UseVisualStyleBackColor = false;
			this.button_SaveClose.Click += new System.EventHandler(this.button_SaveClose_Click);
			// 
			// FeatureManager
			// 
			this.AcceptButton = null;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(570, 342);
			this.Controls.Add(this.WirelessBaseForm_Fill_Panel);
			this.MinimumSize = new System.Drawing.Size(578, 369);
			this.Name = "FeatureManager";
			this.Text = "Feature Manager";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FeatureManager_FormClosing);
			this.Load += new System.EventHandler(this.FeatureManager_Load);
			this.Controls.SetChildIndex(this.WirelessBaseForm_Fill_Panel, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			this.ultraTabPageProductFeatures.ResumeLayout(false);
			this.panelProductFeatures.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgProductFeatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarManager)).EndInit();
			this.ultraTabPagePlanFeatures.ResumeLayout(false);
			this.panelPlanFeatures.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgPlanFeatures)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerPlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabFeatures)).EndInit();
			this.ultraTabFeatures.ResumeLayout(false);
			this.WirelessBaseForm_Fill_Panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion		
		

	}
}
