/*
 * A WinForms user control hosts one Infragistics toolbar whose Export button turns the grid on the
 * enclosing commission form into an import template. The constructor builds the toolbar and, at
 * run time only, applies the shared style and images. A click on Export goes to doExport, which
 * reads the grid, category combo and carrier from the containing CommissionTool form. It asks for
 * confirmation, then picks the exported, leading and trailing columns for the chosen category
 * before calling GridHelper.Export.
 */
using ValnoLia.Client.CommissionTool.CommissionTool;
using MelreVex.Wireless.Client;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionTool.PhonePricing
{
	public class ImportExportPricing : UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds both the docked toolbar and the root tool definitions; its ToolClick event reports
		/// the clicked tool by key.
		/// </summary>
		private UltraToolbarsManager ultraToolbarsManager;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportExportPricing_Toolbars_Dock_Area_Left;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportExportPricing_Toolbars_Dock_Area_Right;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportExportPricing_Toolbars_Dock_Area_Top;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ImportExportPricing_Toolbars_Dock_Area_Bottom;

		public ImportExportPricing()
		{
			InitializeComponent();
			// The style and image helpers run only outside the designer; in design mode the
			// toolbar keeps its designer settings.
			if (!base.DesignMode)
			{
				ValnoLia.Documents.UI.Core.FormBase.SetToolbarStyle(ultraToolbarsManager);
				ValnoLia.Documents.UI.Core.ImageHelper.ReconcileToolbarImage(ultraToolbarsManager);
				ValnoLia.Documents.UI.Core.ImageHelper.SetToolbarItemImage(ultraToolbarsManager, "Import", "Export");
			}
		}

		private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			string key = e.Tool.Key;
			// Only the Export key has a branch; the Import button is created hidden in
			// InitializeComponent, so nothing here reacts to it.
			if (key == "Export")
			{
				doExport();
			}
		}

		private void doExport()
		{
			// FindForm returns the top-level form, and the as-cast gives null unless that form is
			// a CommissionTool.
			ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool commissionTool = FindForm() as ValnoLia.Client.CommissionTool.CommissionTool.CommissionTool;
			// An unbound grid has nothing to build a template from, so the method returns before
			// showing the prompt.
			if (commissionTool.ultraGrid1.DataSource == null)
			{
				return;
			}
			DialogResult dialogResult = MessageBox.Show(commissionTool, ResManager.GetString(ResourceMessage.RM_EXPORT_TO_EXCEL), ResManager.DefaultMessageCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (DialogResult.Cancel == dialogResult)
			{
				return;
			}
			string category = commissionTool.cmbCommissionCategory.Text;
			// Categories are matched on the exact combo text; any other text passes every branch
			// and nothing is exported.
			if ("Service Plan" == category || "Plan Option" == category)
			{
				Dictionary<string, string> preColumns = new Dictionary<string, string>();
				preColumns.Add("Import Data", category);
				preColumns.Add("Carrier", commissionTool.Carrier);
				Dictionary<string, string> postColumns = new Dictionary<string, string>();
				for (int i = 0; i < commissionTool.ultraGrid1.DisplayLayout.Bands[0].Columns.Count; i++)
				{
					Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = commissionTool.ultraGrid1.DisplayLayout.Bands[0].Columns[i];
					// Only visible columns whose key contains lowercase "value" get a blank
					// trailing column. For example, a column captioned "Q1" adds "Amount for Q1".
					// Two such columns with the same caption would make Add throw
					// ArgumentException.
					if (!ultraGridColumn.Hidden && ultraGridColumn.Key.Contains("value"))
					{
						postColumns.Add($"Amount for {ultraGridColumn.Header.Caption}", string.Empty);
					}
				}
				// The template name is the category with its spaces removed, so "Service Plan"
				// becomes "ServicePlan". This branch passes null for the column list, while the
				// other branches pass explicit key lists.
				new ValnoLia.Documents.UI.Core.GridHelper(commissionTool.ultraGrid1).Export(category.Replace(" ", ""), null, preColumns, postColumns);
			}
			else if ("Equipment Rebate" == category)
			{
				List<string> exportedColumns = new List<string>();
				// These are grid column keys; three blank trailing columns are added for the user
				// to fill in.
				exportedColumns.AddRange(new string[9] { "MarketName", "ContractTypeName", "Term", "GroupName", "ServicePlanName", "ProductID", "ShortDescription", "LocationName", "MonthlyFee" });
				Dictionary<string, string> preColumns = new Dictionary<string, string>();
				preColumns.Add("Import Data", category);
				preColumns.Add("Carrier", commissionTool.Carrier);
				Dictionary<string, string> postColumns = new Dictionary<string, string>();
				postColumns.Add("Equipment Rebate", string.Empty);
				postColumns.Add("Rebate Start", string.Empty);
				postColumns.Add("Rebate End", string.Empty);
				new ValnoLia.Documents.UI.Core.GridHelper(commissionTool.ultraGrid1).Export(category.Replace(" ", ""), exportedColumns, preColumns, postColumns);
			}
			else if ("Pricing on activated phone" == category)
			{
				List<string> exportedColumns = new List<string>();
				exportedColumns.AddRange(new string[9] { "MarketName", "ContractTypeName", "ContractTermName", "ServicePlanGroupName", "ServicePlanName", "ProductID", "ProductName", "LocationName", "MonthlyFee" });
				Dictionary<string, string> preColumns = new Dictionary<string, string>();
				preColumns.Add("Import Data", category);
				preColumns.Add("Carrier", commissionTool.Carrier);
				Dictionary<string, string> postColumns = new Dictionary<string, string>();
				postColumns.Add("Min Amount", string.Empty);
				postColumns.Add("Retail Amount", string.Empty);
				new ValnoLia.Documents.UI.Core.GridHelper(commissionTool.ultraGrid1).Export(category.Replace(" ", ""), exportedColumns, preColumns, postColumns);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container owns the toolbars manager, so disposing it also releases the manager.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Import");
			ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_ImportExportPricing_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ImportExportPricing_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ImportExportPricing_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_ImportExportPricing_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)ultraToolbarsManager).BeginInit();
			SuspendLayout();
			ultraToolbarsManager.DesignerFlags = 1;
			ultraToolbarsManager.DockWithinContainer = this;
			ultraToolbarsManager.LockToolbars = true;
			ultraToolbarsManager.ShowFullMenusDelay = 500;
			ultraToolbar.DockedColumn = 0;
			ultraToolbar.DockedRow = 0;
			ultraToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar.Text = "UltraToolbar1";
			((Infragistics.Win.UltraWinToolbars.ToolsCollectionBase)ultraToolbar.Tools).AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] { buttonTool, buttonTool2 });
			ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[1] { ultraToolbar });
			ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			buttonTool3.SharedProps.Caption = "Generate Import Template";
			buttonTool3.SharedProps.CustomizerCaption = "Generate Import Template";
			buttonTool4.SharedProps.Caption = "Import Data";
			buttonTool4.SharedProps.Visible = false;
			buttonTool4.SharedProps.CustomizerCaption = "Import Data";
			((Infragistics.Win.UltraWinToolbars.ToolsCollectionBase)ultraToolbarsManager.Tools).AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] { buttonTool3, buttonTool4 });
			ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(ultraToolbarsManager_ToolClick);
			_ImportExportPricing_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ImportExportPricing_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			_ImportExportPricing_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_ImportExportPricing_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			_ImportExportPricing_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			_ImportExportPricing_Toolbars_Dock_Area_Left.Name = "_ImportExportPricing_Toolbars_Dock_Area_Left";
			_ImportExportPricing_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 6);
			_ImportExportPricing_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
			_ImportExportPricing_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ImportExportPricing_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			_ImportExportPricing_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_ImportExportPricing_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			_ImportExportPricing_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(438, 24);
			_ImportExportPricing_Toolbars_Dock_Area_Right.Name = "_ImportExportPricing_Toolbars_Dock_Area_Right";
			_ImportExportPricing_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 6);
			_ImportExportPricing_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
			_ImportExportPricing_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ImportExportPricing_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			_ImportExportPricing_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_ImportExportPricing_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			_ImportExportPricing_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			_ImportExportPricing_Toolbars_Dock_Area_Top.Name = "_ImportExportPricing_Toolbars_Dock_Area_Top";
			_ImportExportPricing_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(438, 24);
			_ImportExportPricing_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 30);
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.Name = "_ImportExportPricing_Toolbars_Dock_Area_Bottom";
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(438, 0);
			_ImportExportPricing_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(_ImportExportPricing_Toolbars_Dock_Area_Left);
			base.Controls.Add(_ImportExportPricing_Toolbars_Dock_Area_Right);
			base.Controls.Add(_ImportExportPricing_Toolbars_Dock_Area_Top);
			base.Controls.Add(_ImportExportPricing_Toolbars_Dock_Area_Bottom);
			base.Name = "ImportExportPricing";
			base.Size = new System.Drawing.Size(438, 30);
			((System.ComponentModel.ISupportInitialize)ultraToolbarsManager).EndInit();
			ResumeLayout(false);
		}
	}
}
