/*
 * Edits one Template through four tabs of bound controls, with actions handled by keyed services.
 * On Load, InitializeServices builds the ServiceCollection, then BindControls ties controls to the
 * template's properties and lists. It must run in that order because BindControls writes to the
 * "ChangeCarrier" service. Toolbar clicks on the rules grid are routed to the service whose key
 * equals the tool key. Service status changes are pushed back to that toolbar.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Client.CommissionReconciliationManager.TemplateEditor;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	internal partial class TemplateEditorForm : FormBase
	{
		#region Data Members

		private Template			_template;
		private ServiceCollection	_services;

		#endregion

		#region Construction

		/// <summary>
		/// Only for the designer: outside DesignMode this constructor throws after building the
		/// controls.
		/// </summary>
		public TemplateEditorForm()
		{
			InitializeComponent();

			if (!this.DesignMode)
			{
				throw new InvalidOperationException("Don't use default ctor.");
			}
		}

		/// <summary>
		/// The template is checked and stored before InitializeComponent. Load later binds to it,
		/// so it must not be null.
		/// </summary>
		public TemplateEditorForm(Template template)
		{
			if (template == null)
			{
				throw new ArgumentNullException("template is null.");
			}

			_template = template;

			InitializeComponent();
		}

		/// <summary>
		/// Services come first: BindControls indexes _services["ChangeCarrier"] and would fail with
		/// no collection.
		/// </summary>
		private void TemplateEditorForm_Load(object sender, EventArgs e)
		{
			this.InitializeServices();

			this.BindControls();
		}

		private void TemplateEditorForm_Shown(object sender, EventArgs e)
		{
			this.textTemplateName.Focus();

			this.textTemplateName.Select();
		}

		#endregion

		#region Properties

		public Template Template
		{
			get
			{
				return _template;
			}
		}

		#endregion

		#region Bind Controls

		/// <summary>
		/// Each binding uses OnPropertyChanged, so the template changes on every edit rather than
		/// when focus leaves. Any exception goes to WorkspaceCore.HandleException, and the bindings
		/// after the failing step are skipped.
		/// </summary>
		private void BindControls()
		{
			try
			{
				// General

				this.textTemplateName.DataBindings.Add("Text", _template, "Name", false, DataSourceUpdateMode.OnPropertyChanged);

				// ValueMember and DisplayMember are set before DataSource, so the list is shown
				// and valued by Id and Name once it loads.
				this.comboCarrier.ValueMember = "Id";
				this.comboCarrier.DisplayMember = "Name";
				this.comboCarrier.DataSource = _template.Carriers;
				this.comboCarrier.DataBindings.Add("Value", _template, "CarrierId", false, DataSourceUpdateMode.OnPropertyChanged);

				this.textSheet.DataBindings.Add("Text", _template, "SheetName", false, DataSourceUpdateMode.OnPropertyChanged);
				this.numericFirstRow.DataBindings.Add("Value", _template, "RowFirst", false, DataSourceUpdateMode.OnPropertyChanged);

				// Field mapping

				this.comboActions.ValueMember = "Id";
				this.comboActions.DisplayMember = "Name";
				this.comboActions.DataSource = _template.Actions;
				this.comboActions.DataBindings.Add("Value", _template, "SelectedActionId", false, DataSourceUpdateMode.OnPropertyChanged);

				// The grid and the combo above share _template.Actions, so both show the same
				// list.
				this.gridActions.DataSource = _template.Actions;

				this.optionAction.DataBindings.Add("Value", _template, "ActionMode", false, DataSourceUpdateMode.OnPropertyChanged);

				this.comboProductTypes.ValueMember = "Id";
				this.comboProductTypes.DisplayMember = "Name";
				this.comboProductTypes.DataSource = _template.ProductTypes;
				this.comboProductTypes.DataBindings.Add("Value", _template, "SelectedProductTypeId", false, DataSourceUpdateMode.OnPropertyChanged);

				this.gridProductTypes.DataSource = _template.ProductTypes;

				this.optionProductTypes.DataBindings.Add("Value", this._template, "ProductTypeMode", false, DataSourceUpdateMode.OnPropertyChanged);

				this.gridCommissions.DataSource = _template.Commissions;

				this.gridMaps.DataSource = _template.Maps;

				// Matching && Criteria

				this.checkOverwritePlanCode.DataBindings.Add("Checked", _template, "IsOverwritePlanCode", false, DataSourceUpdateMode.OnPropertyChanged);
				this.checkOverwritePlan.DataBindings.Add("Checked", _template, "IsOverwritePlan", false, DataSourceUpdateMode.OnPropertyChanged);

				this.comboFormula.ValueMember = "Id";
				this.comboFormula.DisplayMember = "CriteriaText";
				this.comboFormula.DataSource = _template.Formulas;
				this.comboFormula.DataBindings.Add("Value", _template, "SelectedFormulaId", false, DataSourceUpdateMode.OnPropertyChanged);

				// Payment Rules

				this._services["ChangeCarrier"].Tag = true;

				// The ChangeCarrier tag, false since InitializeServices, has just been set true.
				// Only after that is the rules grid given its data.
				this.gridPaymentRules.DataSource = _template.PaymentRules;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		#endregion

		#region Init Services

		private void InitializeServices()
		{
			_services = new ServiceCollection(this);

			_services.ServiceStatusChanged += new EventHandler(this.Services_ServiceStatusChanged);

			// General & Fields
			_services.Add("Name", new NameService());
			_services.Add("Rows", new RowsNumsService());
			_services.Add("Actions", new ActionsService());
			_services.Add("ProductTypes", new ProductTypesService());
			_services.Add("Commissions", new CommissionsService());

			// Payment Rules
			_services.Add("PaymentRules", new PaymentStatusRulesService());

			// OK, Cancel, Prev, Next
			_services.Add("OK", new OKService());
			_services.Add("Cancel", new CancelService());
			_services.Add("Prev", new PrevService());
			_services.Add("Next", new NextService());

			// Toolbar or Grid context menu
			_services.Add("ChangeCarrier", new ChangeCarrierService());
			_services.Add("Delete", new DeleteRuleService());
			_services.Add("Clear", new ClearRulesService());

			// Criteria
			_services.Add("ChangeCriteria", new ChangeCriteriaService());

			// The ChangeCarrier tag stays false through loading. ChangeCriteria runs once here,
			// before any control is bound.
			_services["ChangeCarrier"].Tag = false;
			_services["ChangeCriteria"].Invoke();
		}

		/// <summary>
		/// Only ButtonTool clicks are passed on, so the "Popup" menu tool itself is ignored. Tool
		/// keys "Delete" and "Clear" match the service keys registered above.
		/// </summary>
		private void toolbarsManagerRules_ToolClick(object sender, ToolClickEventArgs e)
		{
			if (e.Tool is ButtonTool == false)
			{
				return;
			}

			string serviceName = e.Tool.Key;

			ServiceHelper.ToolbarHelperInvokeService(this._services, serviceName);
		}

		/// <summary>
		/// Only senders that are ServiceBase are used; any other sender is ignored.
		/// </summary>
		private void Services_ServiceStatusChanged(object sender, EventArgs e)
		{
			ServiceBase service = sender as ServiceBase;
			if (service == null)
			{
				return;
			}

			ServiceHelper.ToolbarHandlerServiceStatusChanged(this.toolbarsManagerRules, service);
		}

		#endregion
	}
}
