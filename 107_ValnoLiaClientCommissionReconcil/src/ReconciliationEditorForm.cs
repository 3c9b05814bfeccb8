/*
 * Hosts a three-tab reconciliation editor (Matched, Unmatched and Statistics) and routes every
 * user action through named services instead of handling it in form code. Load builds a
 * ServiceCollection bound to the form and registers each service under a string key, and Shown
 * then runs the "Init" service, so registration must come first. All four toolbar managers send
 * clicks to one handler, which uses the clicked tool's key as the service name. Each service's
 * status change is pushed back to all four toolbar managers.
 */
using ValnoLia.Contract.CommissionReconciliationManager;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Reconciliation form
	/// </summary>
	internal class ReconciliationEditorForm : FormBase
	{
		/// <summary>
		/// Services collection
		/// </summary>
		ServiceCollection _services;
		#region Form fields and properties

		/// <summary>
		/// Stored reference to reconciliation
		/// </summary>
		Reconciliation _reconciliation;
		/// <summary>
		/// Get or set _reconciliation
		/// </summary>
		public Reconciliation Reconciliation
		{
			// A plain pass-through to the backing field, with no validation and no change
			// notification.
			get
			{
				return _reconciliation;
			}
			set
			{
				_reconciliation = value;
			}
		}

		#endregion

		#region Form events


		/// <summary>
		/// Form load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReconciliationEditorForm_Load(object sender, EventArgs e)
		{
			// The collection lives only from Load onward, so _services is null while the
			// constructor and InitializeComponent run.
			_services = new ServiceCollection(this);
			// Subscribing before any service is invoked means that status changes raised by the
			// first Init run already reach the toolbars.
			_services.ServiceStatusChanged += new EventHandler(Services_ServiceStatusChanged);
			//initializing
			_services.Add("Init", new InitReconciliationEditorService());
			//form layout
			_services.Add("MatchedAppearance", new GridMatchedAppearanceService());
			// Each unmatched grid gets its own appearance service, mirroring the separate dealer
			// and carrier grids on the Unmatched tab.
			_services.Add("DealerUnmatchedAppearance", new GridDealerUnmatchedAppearanceService());
			_services.Add("CarrierUnmatchedAppearance", new GridCarrierUnmatchedAppearanceService());
			//run Service
			_services.Add("Post",
					new PostReconciliationService(),
					"M014A005S001F005");
			// Post, Unmatch and Match are the only registrations that pass this third code string.
			_services.Add("Unmatch",
					new UnmatchLineReconciliationService(),
					"M014A005S001F004");
			_services.Add("Match",
					new MatchLineReconciliationService(),
					"M014A005S001F003");
			// These keys must match the toolbar tool keys exactly: ExportDealer, ExportMatched,
			// SaveUnclaimed and Print all appear as ButtonTool keys in InitializeComponent.
			_services.Add("ExportDealer", new ExportDealerGridService());
			_services.Add("ExportMatched", new ExportMatchedGridService());
			_services.Add("SaveUnclaimed", new ExportUnclaimedFileService());
			_services.Add("BuildStatistics", new DisplayStatisticsService());
			_services.Add("Print", new PrintStatisticsService());
		}

		/// <summary>
		/// Form shown event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ReconciliationEditorForm_Shown(object sender, EventArgs e)
		{
			// Pumping messages before Init lets the newly shown form paint before Init's work runs
			// on the UI thread.
			Application.DoEvents();
			// Joining the current thread with a timeout just blocks for up to 50 ms.
			System.Threading.Thread.CurrentThread.Join(50);
			_services["Init"].Invoke();
			// Processes any messages queued while Init ran.
			Application.DoEvents();
		}
		#endregion

		#region My events
		/// <summary>
		/// Toolbar handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			// Only button clicks dispatch, so popup menus, container tools and the state button
			// fall through here.
			if (!(e.Tool is ButtonTool)) return;
			string key = e.Tool.Key;
			// The same key appears on the docked toolbar and on the grid's Popup context menu, so
			// both routes invoke the same service.
			ServiceHelper.ToolbarHelperInvokeService(_services, key);
		}

		/// <summary>
		/// Service status changed event. Handler.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Services_ServiceStatusChanged(object sender, EventArgs e)
		{
			// Ignores events whose sender is not a ServiceBase, because the helper needs the
			// service itself.
			ServiceBase service = sender as ServiceBase;
			if (service == null) return;
			// Every manager is updated regardless of which tab owns the service's tool.
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsMatched,
				service);
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsUnmatchedCarrier,
				service);
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsUnmatchedDealer,
				service);
			ServiceHelper.ToolbarHandlerServiceStatusChanged(toolbarsStatistics,
				service);
		}
		#endregion

		#region Controls events
		#endregion

		#region Designer Generated Code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only the designer layout is built here; services are added later, in Load.
		/// </summary>
		public ReconciliationEditorForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The components container owns the three toolbar managers created with it, so they
			// are disposed along with it.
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconciliationEditorForm));
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MobileNumber");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemName");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeName");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpectedCommissionValue");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrentPaymentCommissionValue");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierPaymentCommissionValue");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Balance");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusName");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateName");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Action");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate");
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierNote");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN");
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIM");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPPOCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierPlanCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanDiscrepancy");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeName");
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermName");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDate");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionStatus");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmployeeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationDetailID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanOptionID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MatchedTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortOrder");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierCommissionTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReactivationDate");
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonUnMach");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCommissionID");
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar7 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool73 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool74 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMatched");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool75 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unmatch");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool59 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMatched");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unmatch");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool7 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool76 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Post");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool77 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportMatched");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool78 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Unmatch");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StoreName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MobileNumber");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemName");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeName");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExpectedCommissionValue");
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CurrentPaymentCommissionValue");
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatusName");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateName");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIM");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SPPOCode");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierPlanCode");
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MonthlyFee");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeId");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTypeName");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ContractTermName");
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceDate");
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumber");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActionStatus");
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EmployeeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonUnMach");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationDetailID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ActivationID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanOptionID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnifiedContractItem");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Processed");
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDealer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Match");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("TitleBar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("GridCaption");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDealer");
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Match");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Filter");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExportDealer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Match");
			Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("ShowZeroCommissions", "");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("GridCaption");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MobileNumber");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CustomerName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionItemName");
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CommissionTypeName");
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentAmount");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Action");
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CancelDate");
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierNote");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ESN");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SIM");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierPlanCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReasonUnMatch");
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ReactivationDate");
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Account");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProductTypeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ServiceStateDate");
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DealerCode");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CarrierCommissionID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnifiedContractItem");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Processed");
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar10 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveUnclaimed");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar8 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("TitleBar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("TitleGrid");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveUnclaimed");
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Counter");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool9 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Popup");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveUnclaimed");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("TitleGrid");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar11 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("MainBar");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool72 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelCounterMatched = new Infragistics.Win.Misc.UltraLabel();
			this.gridMatched = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsMatched = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.labelGridDealerCaption = new Infragistics.Win.Misc.UltraLabel();
			this.labelDealerUnmatchedCounter = new Infragistics.Win.Misc.UltraLabel();
			this.gridUnmatchedDealer = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._Panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsUnmatchedDealer = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.labelGridCarrierUnmatchedCaption = new Infragistics.Win.Misc.UltraLabel();
			this.labelCarrierUnmatchedCounter = new Infragistics.Win.Misc.UltraLabel();
			this.gridUnmatchedCarrier = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this._Panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsUnmatchedCarrier = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._Panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolbarsStatistics = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl1.SuspendLayout();
			this.tableLayoutProgress.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMatched)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsMatched)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridUnmatchedDealer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsUnmatchedDealer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridUnmatchedCarrier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsUnmatchedCarrier)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsStatistics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.tableLayoutProgress);
			this.ultraTabPageControl1.Controls.Add(this.labelCounterMatched);
			this.ultraTabPageControl1.Controls.Add(this.gridMatched);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(768, 522);
			// 
			// tableLayoutProgress
			// 
			this.tableLayoutProgress.ColumnCount = 3;
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.Controls.Add(this.panel2, 1, 1);
			this.tableLayoutProgress.Location = new System.Drawing.Point(172, 134);
			this.tableLayoutProgress.Name = "tableLayoutProgress";
			this.tableLayoutProgress.RowCount = 3;
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
			this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutProgress.Size = new System.Drawing.Size(497, 211);
			this.tableLayoutProgress.TabIndex = 3;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ultraLabel1);
			this.panel2.Controls.Add(this.pictureBox2);
			this.panel2.Location = new System.Drawing.Point(201, 91);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(94, 28);
			this.panel2.TabIndex = 1;
			// 
			// ultraLabel1
			// 
			appearance28.FontData.Name = "Tahoma";
			appearance28.FontData.SizeInPoints = 8F;
			appearance28.TextVAlignAsString = "Middle";
			this.ultraLabel1.Appearance = appearance28;
			this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel1.Location = new System.Drawing.Point(24, 0);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(70, 28);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "Loading ...";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(24, 28);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;
			// 
			// labelCounterMatched
			// 
			this.labelCounterMatched.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.FontData.Name = "Tahoma";
			appearance3.FontData.SizeInPoints = 8.5F;
			appearance3.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance3.TextHAlignAsString = "Right";
			this.labelCounterMatched.Appearance = appearance3;
			this.labelCounterMatched.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelCounterMatched.Location = new System.Drawing.Point(439, 7);
			this.labelCounterMatched.Name = "labelCounterMatched";
			this.labelCounterMatched.Size = new System.Drawing.Size(313, 17);
			this.labelCounterMatched.TabIndex = 7;
			this.labelCounterMatched.Text = "...";
			// 
			// gridMatched
			// 
			this.toolbarsMatched.SetContextMenuUltra(this.gridMatched, "Popup");
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.Caption = "Store";
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn2.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn2.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn2.RowLayoutColumnInfo.SpanY = 2;
			appearance2.TextHAlignAsString = "Center";
			ultraGridColumn5.CellAppearance = appearance2;
			ultraGridColumn5.Format = "";
			ultraGridColumn5.Header.Caption = "Mobile #";
			ultraGridColumn5.Header.VisiblePosition = 2;
			ultraGridColumn5.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn5.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn5.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn6.Header.VisiblePosition = 3;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn7.Header.Caption = "Customer";
			ultraGridColumn7.Header.VisiblePosition = 4;
			ultraGridColumn7.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn7.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn7.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn7.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn8.Header.VisiblePosition = 5;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn8.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn8.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn8.RowLayoutColumnInfo.SpanY = 2;
			appearance10.TextHAlignAsString = "Center";
			ultraGridColumn9.CellAppearance = appearance10;
			ultraGridColumn9.Header.Caption = "Comm. Item";
			ultraGridColumn9.Header.VisiblePosition = 6;
			ultraGridColumn9.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn9.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn9.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(147, 0);
			ultraGridColumn9.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn9.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn10.Header.VisiblePosition = 7;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn10.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn10.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn10.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn10.RowLayoutColumnInfo.SpanY = 2;
			appearance32.TextHAlignAsString = "Center";
			ultraGridColumn11.CellAppearance = appearance32;
			ultraGridColumn11.Format = "";
			ultraGridColumn11.Header.Caption = "Comm. Type";
			ultraGridColumn11.Header.VisiblePosition = 8;
			ultraGridColumn11.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn11.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn11.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(139, 0);
			ultraGridColumn11.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn11.RowLayoutColumnInfo.SpanY = 2;
			appearance5.TextHAlignAsString = "Right";
			ultraGridColumn12.CellAppearance = appearance5;
			ultraGridColumn12.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn12.Format = "$#0.00";
			ultraGridColumn12.Header.Caption = "Exp. Comm.";
			ultraGridColumn12.Header.VisiblePosition = 9;
			ultraGridColumn12.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn12.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn12.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(111, 0);
			ultraGridColumn12.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn12.RowLayoutColumnInfo.SpanY = 2;
			appearance1.TextHAlignAsString = "Right";
			ultraGridColumn13.CellAppearance = appearance1;
			ultraGridColumn13.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn13.Format = "$#0.00";
			ultraGridColumn13.Header.Caption = "Paid Comm.";
			ultraGridColumn13.Header.VisiblePosition = 10;
			ultraGridColumn13.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn13.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn13.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(183, 0);
			ultraGridColumn13.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn13.RowLayoutColumnInfo.SpanY = 2;
			appearance33.TextHAlignAsString = "Right";
			ultraGridColumn14.CellAppearance = appearance33;
			ultraGridColumn14.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn14.Format = "$#0.00";
			ultraGridColumn14.Header.Caption = "Current  Pmnt.";
			ultraGridColumn14.Header.VisiblePosition = 11;
			ultraGridColumn14.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn14.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn14.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(204, 0);
			ultraGridColumn14.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn14.RowLayoutColumnInfo.SpanY = 2;
			appearance14.TextHAlignAsString = "Right";
			ultraGridColumn15.CellAppearance = appearance14;
			ultraGridColumn15.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn15.Format = "$#0.00";
			ultraGridColumn15.Header.VisiblePosition = 12;
			ultraGridColumn15.RowLayoutColumnInfo.OriginX = 16;
			ultraGridColumn15.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn15.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn15.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn16.Header.VisiblePosition = 13;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn16.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn16.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn16.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn16.RowLayoutColumnInfo.SpanY = 2;
			appearance21.TextHAlignAsString = "Center";
			ultraGridColumn17.CellAppearance = appearance21;
			ultraGridColumn17.Header.Caption = "Pmnt. Status";
			ultraGridColumn17.Header.VisiblePosition = 14;
			ultraGridColumn17.RowLayoutColumnInfo.OriginX = 18;
			ultraGridColumn17.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn17.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(128, 0);
			ultraGridColumn17.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn17.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn18.Header.VisiblePosition = 15;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn18.RowLayoutColumnInfo.OriginX = 28;
			ultraGridColumn18.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn18.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn18.RowLayoutColumnInfo.SpanY = 2;
			appearance34.TextHAlignAsString = "Center";
			ultraGridColumn19.CellAppearance = appearance34;
			ultraGridColumn19.Header.Caption = "Pmnt. State";
			ultraGridColumn19.Header.VisiblePosition = 16;
			ultraGridColumn19.RowLayoutColumnInfo.OriginX = 20;
			ultraGridColumn19.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn19.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(132, 0);
			ultraGridColumn19.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn19.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn22.Header.VisiblePosition = 17;
			ultraGridColumn22.RowLayoutColumnInfo.OriginX = 22;
			ultraGridColumn22.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn22.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn22.RowLayoutColumnInfo.SpanY = 2;
			appearance61.TextHAlignAsString = "Center";
			ultraGridColumn23.CellAppearance = appearance61;
			ultraGridColumn23.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn23.Header.Caption = "Cancel Date";
			ultraGridColumn23.Header.VisiblePosition = 18;
			ultraGridColumn23.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn23.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn23.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn23.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn23.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn26.Header.Caption = "Carrier Note";
			ultraGridColumn26.Header.VisiblePosition = 19;
			ultraGridColumn26.RowLayoutColumnInfo.OriginX = 28;
			ultraGridColumn26.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn26.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn26.RowLayoutColumnInfo.SpanY = 2;
			appearance62.TextHAlignAsString = "Center";
			ultraGridColumn27.CellAppearance = appearance62;
			ultraGridColumn27.Header.Caption = "Phone Serial #";
			ultraGridColumn27.Header.VisiblePosition = 20;
			ultraGridColumn27.RowLayoutColumnInfo.OriginX = 30;
			ultraGridColumn27.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn27.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn27.RowLayoutColumnInfo.SpanY = 2;
			appearance23.TextHAlignAsString = "Center";
			ultraGridColumn28.CellAppearance = appearance23;
			ultraGridColumn28.Header.VisiblePosition = 21;
			ultraGridColumn28.RowLayoutColumnInfo.OriginX = 32;
			ultraGridColumn28.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn28.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn28.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn29.Header.VisiblePosition = 22;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn29.RowLayoutColumnInfo.OriginX = 42;
			ultraGridColumn29.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn29.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn29.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn30.Header.Caption = "Plan / Plan Option Name";
			ultraGridColumn30.Header.VisiblePosition = 23;
			ultraGridColumn30.RowLayoutColumnInfo.OriginX = 34;
			ultraGridColumn30.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn30.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(164, 0);
			ultraGridColumn30.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn30.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn31.Header.Caption = "Plan/Plan Option Code";
			ultraGridColumn31.Header.VisiblePosition = 24;
			ultraGridColumn31.RowLayoutColumnInfo.OriginX = 36;
			ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn32.Header.Caption = "Carrier Plan/Plan Option Code";
			ultraGridColumn32.Header.VisiblePosition = 25;
			ultraGridColumn32.RowLayoutColumnInfo.OriginX = 38;
			ultraGridColumn32.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn32.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn32.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn33.Header.Caption = "Plan Discrepancy";
			ultraGridColumn33.Header.VisiblePosition = 26;
			ultraGridColumn33.RowLayoutColumnInfo.OriginX = 40;
			ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
			appearance37.TextHAlignAsString = "Right";
			ultraGridColumn34.CellAppearance = appearance37;
			ultraGridColumn34.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn34.Format = "$#0.00";
			ultraGridColumn34.Header.Caption = "MRC";
			ultraGridColumn34.Header.VisiblePosition = 27;
			ultraGridColumn34.RowLayoutColumnInfo.OriginX = 42;
			ultraGridColumn34.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn34.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn34.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn35.Header.VisiblePosition = 28;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn35.RowLayoutColumnInfo.OriginX = 54;
			ultraGridColumn35.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn35.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn35.RowLayoutColumnInfo.SpanY = 2;
			appearance70.TextHAlignAsString = "Center";
			ultraGridColumn36.CellAppearance = appearance70;
			ultraGridColumn36.Header.Caption = "Contract Type";
			ultraGridColumn36.Header.VisiblePosition = 29;
			ultraGridColumn36.RowLayoutColumnInfo.OriginX = 44;
			ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn36.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(116, 0);
			ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn37.Header.VisiblePosition = 30;
			ultraGridColumn37.Hidden = true;
			ultraGridColumn37.RowLayoutColumnInfo.OriginX = 58;
			ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
			appearance30.TextHAlignAsString = "Center";
			ultraGridColumn38.CellAppearance = appearance30;
			ultraGridColumn38.Header.Caption = "Contract Term";
			ultraGridColumn38.Header.VisiblePosition = 31;
			ultraGridColumn38.RowLayoutColumnInfo.OriginX = 46;
			ultraGridColumn38.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn38.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(107, 0);
			ultraGridColumn38.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn38.RowLayoutColumnInfo.SpanY = 2;
			appearance4.TextHAlignAsString = "Center";
			ultraGridColumn39.CellAppearance = appearance4;
			ultraGridColumn39.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn39.Header.Caption = "Srv. Date";
			ultraGridColumn39.Header.VisiblePosition = 32;
			ultraGridColumn39.RowLayoutColumnInfo.OriginX = 48;
			ultraGridColumn39.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn39.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn39.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn39.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn40.Header.Caption = "Dealer Code";
			ultraGridColumn40.Header.VisiblePosition = 33;
			ultraGridColumn40.RowLayoutColumnInfo.OriginX = 50;
			ultraGridColumn40.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn40.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn40.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn41.Header.Caption = "Account #";
			ultraGridColumn41.Header.VisiblePosition = 34;
			ultraGridColumn41.RowLayoutColumnInfo.OriginX = 52;
			ultraGridColumn41.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn41.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn41.RowLayoutColumnInfo.SpanY = 2;
			appearance47.TextHAlignAsString = "Center";
			ultraGridColumn24.CellAppearance = appearance47;
			ultraGridColumn24.Header.Caption = "Action Status";
			ultraGridColumn24.Header.VisiblePosition = 35;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn24.RowLayoutColumnInfo.OriginX = 54;
			ultraGridColumn24.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn24.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn24.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn20.Header.Caption = "Employee Name";
			ultraGridColumn20.Header.VisiblePosition = 36;
			ultraGridColumn20.RowLayoutColumnInfo.OriginX = 54;
			ultraGridColumn20.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn20.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn20.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn42.Header.VisiblePosition = 37;
			ultraGridColumn42.Hidden = true;
			ultraGridColumn42.RowLayoutColumnInfo.OriginX = 74;
			ultraGridColumn42.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn42.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn42.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn4.Header.VisiblePosition = 38;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.RowLayoutColumnInfo.OriginX = 76;
			ultraGridColumn4.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn4.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn4.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn3.Header.VisiblePosition = 39;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.RowLayoutColumnInfo.OriginX = 78;
			ultraGridColumn3.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn3.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn3.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn25.Header.VisiblePosition = 40;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn25.RowLayoutColumnInfo.OriginX = 80;
			ultraGridColumn25.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn25.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn25.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn21.Header.VisiblePosition = 41;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn21.RowLayoutColumnInfo.OriginX = 82;
			ultraGridColumn21.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn21.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn21.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn45.Header.VisiblePosition = 42;
			ultraGridColumn45.Hidden = true;
			ultraGridColumn45.RowLayoutColumnInfo.OriginX = 84;
			ultraGridColumn45.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn45.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn45.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn49.Header.VisiblePosition = 43;
			ultraGridColumn49.Hidden = true;
			appearance42.TextHAlignAsString = "Center";
			ultraGridColumn48.CellAppearance = appearance42;
			ultraGridColumn48.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn48.Header.Caption = "React. Date";
			ultraGridColumn48.Header.VisiblePosition = 44;
			ultraGridColumn48.RowLayoutColumnInfo.OriginX = 26;
			ultraGridColumn48.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn48.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn48.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn48.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn46.Header.VisiblePosition = 45;
			ultraGridColumn46.Hidden = true;
			ultraGridColumn47.Header.VisiblePosition = 46;
			ultraGridColumn47.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn24,
            ultraGridColumn20,
            ultraGridColumn42,
            ultraGridColumn4,
            ultraGridColumn3,
            ultraGridColumn25,
            ultraGridColumn21,
            ultraGridColumn45,
            ultraGridColumn49,
            ultraGridColumn48,
            ultraGridColumn46,
            ultraGridColumn47});
			ultraGridBand2.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridMatched.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.gridMatched.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridMatched.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance36.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance36.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance36.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance36.BorderColor = System.Drawing.SystemColors.Window;
			this.gridMatched.DisplayLayout.GroupByBox.Appearance = appearance36;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMatched.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
			this.gridMatched.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance15.BackColor2 = System.Drawing.SystemColors.Control;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridMatched.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
			this.gridMatched.DisplayLayout.MaxColScrollRegions = 1;
			this.gridMatched.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridMatched.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridMatched.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridMatched.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridMatched.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridMatched.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridMatched.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			this.gridMatched.DisplayLayout.Override.RowAlternateAppearance = appearance13;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			this.gridMatched.DisplayLayout.Override.RowAppearance = appearance11;
			this.gridMatched.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridMatched.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridMatched.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridMatched.Location = new System.Drawing.Point(0, 25);
			this.gridMatched.Name = "gridMatched";
			this.gridMatched.Size = new System.Drawing.Size(768, 497);
			this.gridMatched.TabIndex = 2;
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 497);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsMatched;
			// 
			// toolbarsMatched
			// 
			this.toolbarsMatched.DesignerFlags = 1;
			this.toolbarsMatched.DockWithinContainer = this.ultraTabPageControl1;
			this.toolbarsMatched.ShowFullMenusDelay = 500;
			ultraToolbar7.DockedColumn = 0;
			ultraToolbar7.DockedRow = 0;
			buttonTool74.InstanceProps.IsFirstInGroup = true;
			ultraToolbar7.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool73,
            buttonTool74,
            buttonTool75});
			ultraToolbar7.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar7.Text = "MainBar";
			this.toolbarsMatched.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar7});
			buttonTool7.SharedPropsInternal.Caption = "Post";
			appearance38.Image = ((object)(resources.GetObject("appearance3.Image")));
			buttonTool59.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
			buttonTool59.SharedPropsInternal.Caption = "Export to Excel";
			appearance16.Image = ((object)(resources.GetObject("appearance4.Image")));
			buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			buttonTool9.SharedPropsInternal.Caption = "Unmatch Position";
			controlContainerTool4.SharedPropsInternal.Width = 315;
			popupMenuTool7.SharedPropsInternal.Caption = "Popup";
			buttonTool77.InstanceProps.IsFirstInGroup = true;
			buttonTool78.InstanceProps.IsFirstInGroup = true;
			popupMenuTool7.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool76,
            buttonTool77,
            buttonTool78});
			this.toolbarsMatched.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool59,
            buttonTool9,
            controlContainerTool4,
            popupMenuTool7});
			this.toolbarsMatched.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(768, 25);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 497);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsMatched;
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(768, 25);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsMatched;
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 522);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(768, 0);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsMatched;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.splitContainer);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 21);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(768, 522);
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.labelGridDealerCaption);
			this.splitContainer.Panel1.Controls.Add(this.labelDealerUnmatchedCounter);
			this.splitContainer.Panel1.Controls.Add(this.gridUnmatchedDealer);
			this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Left);
			this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Right);
			this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Top);
			this.splitContainer.Panel1.Controls.Add(this._Panel1_Toolbars_Dock_Area_Bottom);
			this.splitContainer.Panel1MinSize = 125;
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.labelGridCarrierUnmatchedCaption);
			this.splitContainer.Panel2.Controls.Add(this.labelCarrierUnmatchedCounter);
			this.splitContainer.Panel2.Controls.Add(this.gridUnmatchedCarrier);
			this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Left);
			this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Right);
			this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Top);
			this.splitContainer.Panel2.Controls.Add(this._Panel2_Toolbars_Dock_Area_Bottom);
			this.splitContainer.Panel2MinSize = 125;
			this.splitContainer.Size = new System.Drawing.Size(768, 522);
			this.splitContainer.SplitterDistance = 265;
			this.splitContainer.TabIndex = 0;
			// 
			// labelGridDealerCaption
			// 
			this.labelGridDealerCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelGridDealerCaption.Location = new System.Drawing.Point(256, 139);
			this.labelGridDealerCaption.Name = "labelGridDealerCaption";
			this.labelGridDealerCaption.Size = new System.Drawing.Size(140, 15);
			this.labelGridDealerCaption.TabIndex = 13;
			this.labelGridDealerCaption.Text = "Dealer Unmatched Data";
			// 
			// labelDealerUnmatchedCounter
			// 
			this.labelDealerUnmatchedCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance9.FontData.Name = "Tahoma";
			appearance9.FontData.SizeInPoints = 8.5F;
			appearance9.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance9.TextHAlignAsString = "Right";
			this.labelDealerUnmatchedCounter.Appearance = appearance9;
			this.labelDealerUnmatchedCounter.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDealerUnmatchedCounter.Location = new System.Drawing.Point(509, 27);
			this.labelDealerUnmatchedCounter.Name = "labelDealerUnmatchedCounter";
			this.labelDealerUnmatchedCounter.Size = new System.Drawing.Size(253, 17);
			this.labelDealerUnmatchedCounter.TabIndex = 8;
			this.labelDealerUnmatchedCounter.Text = "...";
			// 
			// gridUnmatchedDealer
			// 
			this.toolbarsUnmatchedDealer.SetContextMenuUltra(this.gridUnmatchedDealer, "Popup");
			ultraGridColumn51.Header.VisiblePosition = 0;
			ultraGridColumn51.Hidden = true;
			ultraGridColumn55.Header.Caption = "Store";
			ultraGridColumn55.Header.VisiblePosition = 2;
			ultraGridColumn55.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn55.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn55.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn55.RowLayoutColumnInfo.SpanY = 2;
			appearance40.TextHAlignAsString = "Center";
			ultraGridColumn61.CellAppearance = appearance40;
			ultraGridColumn61.Header.Caption = "Mobile #";
			ultraGridColumn61.Header.VisiblePosition = 1;
			ultraGridColumn61.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn61.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn61.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(126, 0);
			ultraGridColumn61.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn61.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn50.Header.Caption = "Customer";
			ultraGridColumn50.Header.VisiblePosition = 3;
			ultraGridColumn50.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn50.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn50.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(248, 0);
			ultraGridColumn50.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn50.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn56.Header.VisiblePosition = 4;
			ultraGridColumn56.Hidden = true;
			appearance18.TextHAlignAsString = "Center";
			ultraGridColumn59.CellAppearance = appearance18;
			ultraGridColumn59.Header.Caption = "Comm. Item";
			ultraGridColumn59.Header.VisiblePosition = 5;
			ultraGridColumn59.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn59.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn59.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(164, 0);
			ultraGridColumn59.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn59.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn52.Header.VisiblePosition = 6;
			ultraGridColumn52.Hidden = true;
			appearance19.TextHAlignAsString = "Center";
			ultraGridColumn53.CellAppearance = appearance19;
			ultraGridColumn53.Header.Caption = "Comm. Type";
			ultraGridColumn53.Header.VisiblePosition = 7;
			ultraGridColumn53.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn53.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn53.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(151, 0);
			ultraGridColumn53.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn53.RowLayoutColumnInfo.SpanY = 2;
			appearance53.TextHAlignAsString = "Right";
			ultraGridColumn54.CellAppearance = appearance53;
			ultraGridColumn54.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn54.Format = "$#0.00";
			ultraGridColumn54.Header.Caption = "Exp. Comm.";
			ultraGridColumn54.Header.VisiblePosition = 8;
			ultraGridColumn54.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn54.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn54.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(143, 0);
			ultraGridColumn54.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn54.RowLayoutColumnInfo.SpanY = 2;
			appearance54.TextHAlignAsString = "Right";
			ultraGridColumn57.CellAppearance = appearance54;
			ultraGridColumn57.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn57.Format = "$#0.00";
			ultraGridColumn57.Header.Caption = "Paid Comm.";
			ultraGridColumn57.Header.VisiblePosition = 9;
			ultraGridColumn57.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn57.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn57.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(189, 0);
			ultraGridColumn57.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn57.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn58.Header.VisiblePosition = 10;
			ultraGridColumn58.Hidden = true;
			appearance48.TextHAlignAsString = "Center";
			ultraGridColumn60.CellAppearance = appearance48;
			ultraGridColumn60.Header.Caption = "Pmnt. Status.";
			ultraGridColumn60.Header.VisiblePosition = 11;
			ultraGridColumn60.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn60.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn60.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(130, 0);
			ultraGridColumn60.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn60.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn62.Header.VisiblePosition = 12;
			ultraGridColumn62.Hidden = true;
			appearance39.TextHAlignAsString = "Center";
			ultraGridColumn63.CellAppearance = appearance39;
			ultraGridColumn63.Header.Caption = "Pmnt. State";
			ultraGridColumn63.Header.VisiblePosition = 13;
			ultraGridColumn63.RowLayoutColumnInfo.OriginX = 16;
			ultraGridColumn63.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn63.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(123, 0);
			ultraGridColumn63.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn63.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn86.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn86.Header.Caption = "Cancel Date";
			ultraGridColumn86.Header.VisiblePosition = 34;
			ultraGridColumn86.RowLayoutColumnInfo.OriginX = 18;
			ultraGridColumn86.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn86.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn86.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn86.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn68.Header.VisiblePosition = 35;
			ultraGridColumn68.Hidden = true;
			ultraGridColumn72.Header.Caption = "Processed";
			ultraGridColumn72.Header.VisiblePosition = 36;
			ultraGridColumn72.RowLayoutColumnInfo.OriginX = 20;
			ultraGridColumn72.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn72.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(99, 0);
			ultraGridColumn72.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn72.RowLayoutColumnInfo.SpanY = 2;
			appearance41.TextHAlignAsString = "Center";
			ultraGridColumn64.CellAppearance = appearance41;
			ultraGridColumn64.Header.Caption = "ESN/IMEI";
			ultraGridColumn64.Header.VisiblePosition = 14;
			ultraGridColumn64.RowLayoutColumnInfo.OriginX = 22;
			ultraGridColumn64.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn64.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(109, 0);
			ultraGridColumn64.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn64.RowLayoutColumnInfo.SpanY = 2;
			appearance55.TextHAlignAsString = "Center";
			ultraGridColumn65.CellAppearance = appearance55;
			ultraGridColumn65.Header.VisiblePosition = 15;
			ultraGridColumn65.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn65.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn65.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(218, 0);
			ultraGridColumn65.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn65.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn66.Header.VisiblePosition = 16;
			ultraGridColumn66.Hidden = true;
			ultraGridColumn67.Header.Caption = "Plan/Plan Option Name";
			ultraGridColumn67.Header.VisiblePosition = 17;
			ultraGridColumn67.RowLayoutColumnInfo.OriginX = 26;
			ultraGridColumn67.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn67.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(172, 0);
			ultraGridColumn67.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn67.RowLayoutColumnInfo.SpanY = 2;
			appearance31.TextHAlignAsString = "Center";
			ultraGridColumn69.CellAppearance = appearance31;
			ultraGridColumn69.Header.Caption = "Plan/Plan Option Code";
			ultraGridColumn69.Header.VisiblePosition = 18;
			ultraGridColumn69.RowLayoutColumnInfo.OriginX = 28;
			ultraGridColumn69.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn69.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(167, 0);
			ultraGridColumn69.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn69.RowLayoutColumnInfo.SpanY = 2;
			appearance20.TextHAlignAsString = "Center";
			ultraGridColumn70.CellAppearance = appearance20;
			ultraGridColumn70.Header.Caption = "Carrier Plan Code";
			ultraGridColumn70.Header.VisiblePosition = 19;
			ultraGridColumn70.Hidden = true;
			ultraGridColumn70.RowLayoutColumnInfo.OriginX = 30;
			ultraGridColumn70.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn70.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(136, 0);
			ultraGridColumn70.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn70.RowLayoutColumnInfo.SpanY = 2;
			appearance45.TextHAlignAsString = "Right";
			ultraGridColumn71.CellAppearance = appearance45;
			ultraGridColumn71.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn71.Format = "$#0.00";
			ultraGridColumn71.Header.Caption = "MRC";
			ultraGridColumn71.Header.VisiblePosition = 20;
			ultraGridColumn71.RowLayoutColumnInfo.OriginX = 32;
			ultraGridColumn71.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn71.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 0);
			ultraGridColumn71.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn71.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn73.Header.VisiblePosition = 21;
			ultraGridColumn73.Hidden = true;
			appearance57.TextHAlignAsString = "Center";
			ultraGridColumn74.CellAppearance = appearance57;
			ultraGridColumn74.Header.Caption = "Contract Type";
			ultraGridColumn74.Header.VisiblePosition = 22;
			ultraGridColumn74.RowLayoutColumnInfo.OriginX = 34;
			ultraGridColumn74.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn74.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(139, 0);
			ultraGridColumn74.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn74.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn75.Header.VisiblePosition = 23;
			ultraGridColumn75.Hidden = true;
			appearance22.TextHAlignAsString = "Center";
			ultraGridColumn76.CellAppearance = appearance22;
			ultraGridColumn76.Header.Caption = "Contract Term";
			ultraGridColumn76.Header.VisiblePosition = 24;
			ultraGridColumn76.RowLayoutColumnInfo.OriginX = 36;
			ultraGridColumn76.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn76.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(151, 0);
			ultraGridColumn76.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn76.RowLayoutColumnInfo.SpanY = 2;
			appearance26.TextHAlignAsString = "Center";
			ultraGridColumn77.CellAppearance = appearance26;
			ultraGridColumn77.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn77.Header.Caption = "Service Date";
			ultraGridColumn77.Header.VisiblePosition = 25;
			ultraGridColumn77.RowLayoutColumnInfo.OriginX = 38;
			ultraGridColumn77.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn77.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 0);
			ultraGridColumn77.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn77.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn77.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn78.Header.Caption = "Dealer Code";
			ultraGridColumn78.Header.VisiblePosition = 26;
			ultraGridColumn78.RowLayoutColumnInfo.OriginX = 40;
			ultraGridColumn78.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn78.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(122, 0);
			ultraGridColumn78.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn78.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn79.Header.Caption = "Account #";
			ultraGridColumn79.Header.VisiblePosition = 27;
			ultraGridColumn79.RowLayoutColumnInfo.OriginX = 42;
			ultraGridColumn79.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn79.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(118, 0);
			ultraGridColumn79.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn79.RowLayoutColumnInfo.SpanY = 2;
			appearance60.TextHAlignAsString = "Center";
			ultraGridColumn80.CellAppearance = appearance60;
			ultraGridColumn80.Header.Caption = "Action Status";
			ultraGridColumn80.Header.VisiblePosition = 28;
			ultraGridColumn80.RowLayoutColumnInfo.OriginX = 44;
			ultraGridColumn80.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn80.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(120, 0);
			ultraGridColumn80.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn80.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn81.Header.Caption = "Employee Name";
			ultraGridColumn81.Header.VisiblePosition = 29;
			ultraGridColumn81.RowLayoutColumnInfo.OriginX = 46;
			ultraGridColumn81.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn81.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(133, 0);
			ultraGridColumn81.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn81.RowLayoutColumnInfo.SpanY = 2;
			appearance29.TextHAlignAsString = "Center";
			ultraGridColumn82.CellAppearance = appearance29;
			ultraGridColumn82.Header.Caption = "Discrep. Reason";
			ultraGridColumn82.Header.VisiblePosition = 30;
			ultraGridColumn82.RowLayoutColumnInfo.OriginX = 48;
			ultraGridColumn82.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn82.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn82.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn83.Header.VisiblePosition = 31;
			ultraGridColumn83.Hidden = true;
			ultraGridColumn84.Header.VisiblePosition = 32;
			ultraGridColumn84.Hidden = true;
			ultraGridColumn85.Header.VisiblePosition = 33;
			ultraGridColumn85.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn51,
            ultraGridColumn55,
            ultraGridColumn61,
            ultraGridColumn50,
            ultraGridColumn56,
            ultraGridColumn59,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn60,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn68,
            ultraGridColumn72});
			ultraGridBand1.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridUnmatchedDealer.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.gridUnmatchedDealer.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridUnmatchedDealer.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance44.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance44.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance44.BorderColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedDealer.DisplayLayout.GroupByBox.Appearance = appearance44;
			appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridUnmatchedDealer.DisplayLayout.GroupByBox.BandLabelAppearance = appearance35;
			this.gridUnmatchedDealer.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance25.BackColor2 = System.Drawing.SystemColors.Control;
			appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridUnmatchedDealer.DisplayLayout.GroupByBox.PromptAppearance = appearance25;
			this.gridUnmatchedDealer.DisplayLayout.MaxColScrollRegions = 1;
			this.gridUnmatchedDealer.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridUnmatchedDealer.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridUnmatchedDealer.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedDealer.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridUnmatchedDealer.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedDealer.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridUnmatchedDealer.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedDealer.DisplayLayout.Override.RowAlternateAppearance = appearance24;
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedDealer.DisplayLayout.Override.RowAppearance = appearance12;
			this.gridUnmatchedDealer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedDealer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUnmatchedDealer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridUnmatchedDealer.Location = new System.Drawing.Point(0, 48);
			this.gridUnmatchedDealer.Name = "gridUnmatchedDealer";
			this.gridUnmatchedDealer.Size = new System.Drawing.Size(768, 217);
			this.gridUnmatchedDealer.TabIndex = 3;
			// 
			// _Panel1_Toolbars_Dock_Area_Left
			// 
			this._Panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._Panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
			this._Panel1_Toolbars_Dock_Area_Left.Name = "_Panel1_Toolbars_Dock_Area_Left";
			this._Panel1_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 217);
			this._Panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsUnmatchedDealer;
			// 
			// toolbarsUnmatchedDealer
			// 
			this.toolbarsUnmatchedDealer.DesignerFlags = 1;
			this.toolbarsUnmatchedDealer.DockWithinContainer = this.splitContainer.Panel1;
			this.toolbarsUnmatchedDealer.ShowFullMenusDelay = 500;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 1;
			ultraToolbar1.FloatingSize = new System.Drawing.Size(773, 22);
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool1});
			ultraToolbar1.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar1.Text = "MainBar";
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			controlContainerTool1.ControlName = "labelGridDealerCaption";
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1});
			ultraToolbar2.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
			ultraToolbar2.Text = "TitleBar";
			this.toolbarsUnmatchedDealer.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
			appearance56.Image = ((object)(resources.GetObject("appearance29.Image")));
			buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
			buttonTool15.SharedPropsInternal.Caption = "Export to Excel";
			appearance49.Image = ((object)(resources.GetObject("appearance30.Image")));
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
			buttonTool4.SharedPropsInternal.Caption = "Match Position";
			controlContainerTool3.SharedPropsInternal.Width = 255;
			controlContainerTool5.SharedPropsInternal.Width = 235;
			popupMenuTool6.SharedPropsInternal.Caption = "Popup";
			buttonTool6.InstanceProps.IsFirstInGroup = true;
			popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool6});
			stateButtonTool1.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
			stateButtonTool1.SharedPropsInternal.Caption = "Show 0 expected commissions";
			controlContainerTool2.ControlName = "labelGridDealerCaption";
			controlContainerTool2.SharedPropsInternal.Caption = "GridCaption";
			this.toolbarsUnmatchedDealer.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool4,
            controlContainerTool3,
            controlContainerTool5,
            popupMenuTool6,
            stateButtonTool1,
            controlContainerTool2});
			this.toolbarsUnmatchedDealer.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _Panel1_Toolbars_Dock_Area_Right
			// 
			this._Panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(768, 48);
			this._Panel1_Toolbars_Dock_Area_Right.Name = "_Panel1_Toolbars_Dock_Area_Right";
			this._Panel1_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 217);
			this._Panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsUnmatchedDealer;
			// 
			// _Panel1_Toolbars_Dock_Area_Top
			// 
			this._Panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Panel1_Toolbars_Dock_Area_Top.Name = "_Panel1_Toolbars_Dock_Area_Top";
			this._Panel1_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(768, 48);
			this._Panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsUnmatchedDealer;
			// 
			// _Panel1_Toolbars_Dock_Area_Bottom
			// 
			this._Panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel1_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 265);
			this._Panel1_Toolbars_Dock_Area_Bottom.Name = "_Panel1_Toolbars_Dock_Area_Bottom";
			this._Panel1_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(768, 0);
			this._Panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsUnmatchedDealer;
			// 
			// labelGridCarrierUnmatchedCaption
			// 
			this.labelGridCarrierUnmatchedCaption.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.labelGridCarrierUnmatchedCaption.Location = new System.Drawing.Point(284, 147);
			this.labelGridCarrierUnmatchedCaption.Name = "labelGridCarrierUnmatchedCaption";
			this.labelGridCarrierUnmatchedCaption.Size = new System.Drawing.Size(140, 15);
			this.labelGridCarrierUnmatchedCaption.TabIndex = 14;
			this.labelGridCarrierUnmatchedCaption.Text = "Carrier Unmatched Data";
			// 
			// labelCarrierUnmatchedCounter
			// 
			this.labelCarrierUnmatchedCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance46.FontData.Name = "Tahoma";
			appearance46.FontData.SizeInPoints = 8.5F;
			appearance46.ForeColor = System.Drawing.Color.RoyalBlue;
			appearance46.TextHAlignAsString = "Right";
			this.labelCarrierUnmatchedCounter.Appearance = appearance46;
			this.labelCarrierUnmatchedCounter.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelCarrierUnmatchedCounter.Location = new System.Drawing.Point(393, 27);
			this.labelCarrierUnmatchedCounter.Name = "labelCarrierUnmatchedCounter";
			this.labelCarrierUnmatchedCounter.Size = new System.Drawing.Size(369, 17);
			this.labelCarrierUnmatchedCounter.TabIndex = 9;
			this.labelCarrierUnmatchedCounter.Text = "...";
			// 
			// gridUnmatchedCarrier
			// 
			this.toolbarsUnmatchedCarrier.SetContextMenuUltra(this.gridUnmatchedCarrier, "Popup");
			appearance52.TextHAlignAsString = "Center";
			ultraGridColumn87.CellAppearance = appearance52;
			ultraGridColumn87.Header.Caption = "Mobile #";
			ultraGridColumn87.Header.VisiblePosition = 0;
			ultraGridColumn87.RowLayoutColumnInfo.OriginX = 0;
			ultraGridColumn87.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn87.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn87.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn88.Header.Caption = "Customer";
			ultraGridColumn88.Header.VisiblePosition = 1;
			ultraGridColumn88.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn88.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn88.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(250, 0);
			ultraGridColumn88.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn88.RowLayoutColumnInfo.SpanY = 2;
			appearance65.TextHAlignAsString = "Center";
			ultraGridColumn89.CellAppearance = appearance65;
			ultraGridColumn89.Header.Caption = "Comm. Item";
			ultraGridColumn89.Header.VisiblePosition = 2;
			ultraGridColumn89.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn89.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn89.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(122, 0);
			ultraGridColumn89.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn89.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn90.Header.VisiblePosition = 3;
			ultraGridColumn90.Hidden = true;
			appearance64.TextHAlignAsString = "Center";
			ultraGridColumn91.CellAppearance = appearance64;
			ultraGridColumn91.Header.Caption = "Comm. Type";
			ultraGridColumn91.Header.VisiblePosition = 4;
			ultraGridColumn91.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn91.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn91.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(151, 0);
			ultraGridColumn91.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn91.RowLayoutColumnInfo.SpanY = 2;
			appearance7.TextHAlignAsString = "Right";
			ultraGridColumn43.CellAppearance = appearance7;
			ultraGridColumn43.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn43.Format = "$#0.00";
			ultraGridColumn43.Header.Caption = "Pmnt.  Amount";
			ultraGridColumn43.Header.VisiblePosition = 5;
			ultraGridColumn43.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn43.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn43.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(144, 0);
			ultraGridColumn43.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn43.RowLayoutColumnInfo.SpanY = 2;
			appearance58.TextHAlignAsString = "Center";
			ultraGridColumn92.CellAppearance = appearance58;
			ultraGridColumn92.Header.VisiblePosition = 6;
			ultraGridColumn92.RowLayoutColumnInfo.OriginX = 10;
			ultraGridColumn92.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn92.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(116, 0);
			ultraGridColumn92.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn92.RowLayoutColumnInfo.SpanY = 2;
			appearance51.TextHAlignAsString = "Center";
			ultraGridColumn93.CellAppearance = appearance51;
			ultraGridColumn93.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn93.Header.Caption = "Cancel Date";
			ultraGridColumn93.Header.VisiblePosition = 7;
			ultraGridColumn93.RowLayoutColumnInfo.OriginX = 12;
			ultraGridColumn93.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn93.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(112, 0);
			ultraGridColumn93.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn93.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn93.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn94.Header.Caption = "Carrier Note";
			ultraGridColumn94.Header.VisiblePosition = 8;
			ultraGridColumn94.RowLayoutColumnInfo.OriginX = 16;
			ultraGridColumn94.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn94.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(188, 0);
			ultraGridColumn94.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn94.RowLayoutColumnInfo.SpanY = 2;
			appearance6.TextHAlignAsString = "Center";
			ultraGridColumn95.CellAppearance = appearance6;
			ultraGridColumn95.Header.Caption = "ESN/IMEI";
			ultraGridColumn95.Header.VisiblePosition = 9;
			ultraGridColumn95.RowLayoutColumnInfo.OriginX = 18;
			ultraGridColumn95.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn95.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(213, 0);
			ultraGridColumn95.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn95.RowLayoutColumnInfo.SpanY = 2;
			appearance8.TextHAlignAsString = "Center";
			ultraGridColumn96.CellAppearance = appearance8;
			ultraGridColumn96.Header.VisiblePosition = 10;
			ultraGridColumn96.RowLayoutColumnInfo.OriginX = 20;
			ultraGridColumn96.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn96.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(239, 0);
			ultraGridColumn96.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn96.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn97.Header.Caption = "Carrier Plan/Plan Option Code";
			ultraGridColumn97.Header.VisiblePosition = 11;
			ultraGridColumn97.RowLayoutColumnInfo.OriginX = 22;
			ultraGridColumn97.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn97.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn97.RowLayoutColumnInfo.SpanY = 2;
			appearance71.TextHAlignAsString = "Center";
			ultraGridColumn98.CellAppearance = appearance71;
			ultraGridColumn98.Header.Caption = "Discrep. Reason";
			ultraGridColumn98.Header.VisiblePosition = 12;
			ultraGridColumn98.RowLayoutColumnInfo.OriginX = 28;
			ultraGridColumn98.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn98.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn98.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn99.Header.VisiblePosition = 13;
			ultraGridColumn99.Hidden = true;
			appearance68.TextHAlignAsString = "Center";
			ultraGridColumn100.CellAppearance = appearance68;
			ultraGridColumn100.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn100.Header.Caption = "React. Date";
			ultraGridColumn100.Header.VisiblePosition = 14;
			ultraGridColumn100.RowLayoutColumnInfo.OriginX = 14;
			ultraGridColumn100.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn100.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn100.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn100.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			ultraGridColumn101.Header.VisiblePosition = 15;
			ultraGridColumn101.Hidden = true;
			ultraGridColumn102.Header.VisiblePosition = 16;
			ultraGridColumn102.Hidden = true;
			appearance72.TextHAlignAsString = "Center";
			ultraGridColumn103.CellAppearance = appearance72;
			ultraGridColumn103.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn103.Header.Caption = "Service Date";
			ultraGridColumn103.Header.VisiblePosition = 17;
			ultraGridColumn103.Hidden = true;
			ultraGridColumn103.RowLayoutColumnInfo.OriginX = 26;
			ultraGridColumn103.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn103.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn103.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn103.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
			appearance43.TextHAlignAsString = "Center";
			ultraGridColumn104.CellAppearance = appearance43;
			ultraGridColumn104.Header.Caption = "Dealer Code";
			ultraGridColumn104.Header.VisiblePosition = 18;
			ultraGridColumn104.RowLayoutColumnInfo.OriginX = 24;
			ultraGridColumn104.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn104.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn104.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn105.Header.VisiblePosition = 19;
			ultraGridColumn105.Hidden = true;
			ultraGridColumn106.Header.VisiblePosition = 20;
			ultraGridColumn106.Hidden = true;
			ultraGridColumn107.Header.VisiblePosition = 21;
			ultraGridColumn107.Hidden = false;
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn43,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99,
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107});
			ultraGridBand3.Override.NullText = "";
			ultraGridBand3.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
			this.gridUnmatchedCarrier.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.gridUnmatchedCarrier.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.gridUnmatchedCarrier.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance66.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance66.BorderColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedCarrier.DisplayLayout.GroupByBox.Appearance = appearance66;
			appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridUnmatchedCarrier.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
			this.gridUnmatchedCarrier.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance63.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance63.BackColor2 = System.Drawing.SystemColors.Control;
			appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
			this.gridUnmatchedCarrier.DisplayLayout.GroupByBox.PromptAppearance = appearance63;
			this.gridUnmatchedCarrier.DisplayLayout.MaxColScrollRegions = 1;
			this.gridUnmatchedCarrier.DisplayLayout.MaxRowScrollRegions = 1;
			this.gridUnmatchedCarrier.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridUnmatchedCarrier.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedCarrier.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.gridUnmatchedCarrier.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedCarrier.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.gridUnmatchedCarrier.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			appearance27.BackColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedCarrier.DisplayLayout.Override.RowAlternateAppearance = appearance27;
			appearance59.BackColor = System.Drawing.SystemColors.Window;
			this.gridUnmatchedCarrier.DisplayLayout.Override.RowAppearance = appearance59;
			this.gridUnmatchedCarrier.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridUnmatchedCarrier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridUnmatchedCarrier.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.gridUnmatchedCarrier.Location = new System.Drawing.Point(0, 48);
			this.gridUnmatchedCarrier.Name = "gridUnmatchedCarrier";
			this.gridUnmatchedCarrier.Size = new System.Drawing.Size(768, 205);
			this.gridUnmatchedCarrier.TabIndex = 4;
			// 
			// _Panel2_Toolbars_Dock_Area_Left
			// 
			this._Panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._Panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel2_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 48);
			this._Panel2_Toolbars_Dock_Area_Left.Name = "_Panel2_Toolbars_Dock_Area_Left";
			this._Panel2_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 205);
			this._Panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsUnmatchedCarrier;
			// 
			// toolbarsUnmatchedCarrier
			// 
			this.toolbarsUnmatchedCarrier.DesignerFlags = 1;
			this.toolbarsUnmatchedCarrier.DockWithinContainer = this.splitContainer.Panel2;
			this.toolbarsUnmatchedCarrier.ShowFullMenusDelay = 500;
			ultraToolbar10.DockedColumn = 0;
			ultraToolbar10.DockedRow = 1;
			ultraToolbar10.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
			ultraToolbar10.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar10.Text = "MainBar";
			ultraToolbar8.DockedColumn = 0;
			ultraToolbar8.DockedRow = 0;
			controlContainerTool6.ControlName = "labelGridCarrierUnmatchedCaption";
			controlContainerTool6.InstanceProps.Width = 140;
			ultraToolbar8.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool6});
			ultraToolbar8.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
			ultraToolbar8.Text = "TitleBar";
			this.toolbarsUnmatchedCarrier.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar10,
            ultraToolbar8});
			appearance67.Image = ((object)(resources.GetObject("appearance54.Image")));
			buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance67;
			buttonTool43.SharedPropsInternal.Caption = "Save as Unclaimed File";
			controlContainerTool7.SharedPropsInternal.Width = 371;
			popupMenuTool9.SharedPropsInternal.Caption = "Popup";
			popupMenuTool9.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11});
			controlContainerTool8.ControlName = "labelGridCarrierUnmatchedCaption";
			controlContainerTool8.SharedPropsInternal.Width = 140;
			this.toolbarsUnmatchedCarrier.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool43,
            controlContainerTool7,
            popupMenuTool9,
            controlContainerTool8});
			this.toolbarsUnmatchedCarrier.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _Panel2_Toolbars_Dock_Area_Right
			// 
			this._Panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel2_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(768, 48);
			this._Panel2_Toolbars_Dock_Area_Right.Name = "_Panel2_Toolbars_Dock_Area_Right";
			this._Panel2_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 205);
			this._Panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsUnmatchedCarrier;
			// 
			// _Panel2_Toolbars_Dock_Area_Top
			// 
			this._Panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel2_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Panel2_Toolbars_Dock_Area_Top.Name = "_Panel2_Toolbars_Dock_Area_Top";
			this._Panel2_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(768, 48);
			this._Panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsUnmatchedCarrier;
			// 
			// _Panel2_Toolbars_Dock_Area_Bottom
			// 
			this._Panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Panel2_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 253);
			this._Panel2_Toolbars_Dock_Area_Bottom.Name = "_Panel2_Toolbars_Dock_Area_Bottom";
			this._Panel2_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(768, 0);
			this._Panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsUnmatchedCarrier;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.webBrowser);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Top);
			this.ultraTabPageControl3.Controls.Add(this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(768, 522);
			// 
			// webBrowser
			// 
			this.webBrowser.AllowNavigation = false;
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.CausesValidation = false;
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.Location = new System.Drawing.Point(0, 25);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.ScriptErrorsSuppressed = true;
			this.webBrowser.ScrollBarsEnabled = false;
			this.webBrowser.Size = new System.Drawing.Size(768, 497);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.Url = new System.Uri("about:blank", System.UriKind.Absolute);
			this.webBrowser.WebBrowserShortcutsEnabled = false;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 497);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsStatistics;
			// 
			// toolbarsStatistics
			// 
			this.toolbarsStatistics.DesignerFlags = 1;
			this.toolbarsStatistics.DockWithinContainer = this.ultraTabPageControl3;
			this.toolbarsStatistics.ShowFullMenusDelay = 500;
			ultraToolbar11.DockedColumn = 0;
			ultraToolbar11.DockedRow = 0;
			ultraToolbar11.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool45});
			ultraToolbar11.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			ultraToolbar11.Text = "MainBar";
			this.toolbarsStatistics.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar11});
			buttonTool72.SharedPropsInternal.Caption = "Print";
			buttonTool72.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.toolbarsStatistics.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool72});
			this.toolbarsStatistics.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(768, 25);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 497);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsStatistics;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(768, 25);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsStatistics;
			// 
			// _ultraTabPageControl3_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 522);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl3_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(768, 0);
			this._ultraTabPageControl3_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsStatistics;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabControl.Controls.Add(this.ultraTabPageControl1);
			this.tabControl.Controls.Add(this.ultraTabPageControl2);
			this.tabControl.Controls.Add(this.ultraTabPageControl3);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 3);
			this.tabControl.Name = "tabControl";
			this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabControl.Size = new System.Drawing.Size(772, 545);
			this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2010;
			this.tabControl.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "&Matched";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "&Unmatched";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "&Statistics";
			this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(768, 522);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.ultraLabel2);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(279, 159);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(94, 28);
			this.panel1.TabIndex = 1;
			// 
			// ultraLabel2
			// 
			appearance69.FontData.Name = "Tahoma";
			appearance69.FontData.SizeInPoints = 8F;
			appearance69.TextVAlignAsString = "Middle";
			this.ultraLabel2.Appearance = appearance69;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraLabel2.Location = new System.Drawing.Point(24, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(70, 28);
			this.ultraLabel2.TabIndex = 1;
			this.ultraLabel2.Text = "Loading ...";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(24, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// ReconciliationEditorForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(772, 548);
			this.Controls.Add(this.tabControl);
			this.MinimumSize = new System.Drawing.Size(780, 575);
			this.Name = "ReconciliationEditorForm";
			this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.Text = "Reconciliation";
			this.Load += new System.EventHandler(this.ReconciliationEditorForm_Load);
			this.Shown += new System.EventHandler(this.ReconciliationEditorForm_Shown);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.tableLayoutProgress.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridMatched)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsMatched)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridUnmatchedDealer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsUnmatchedDealer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridUnmatchedCarrier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toolbarsUnmatchedCarrier)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.toolbarsStatistics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		/// <summary>
		/// Column keys in this grid's band must match the bound data's field names; hidden ID
		/// columns stay in the band.
		/// </summary>
		public Infragistics.Win.UltraWinGrid.UltraGrid gridMatched;
		private UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager toolbarsMatched;
		private UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.SplitContainer splitContainer;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridUnmatchedDealer;
		private UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Bottom;
		public Infragistics.Win.UltraWinGrid.UltraGrid gridUnmatchedCarrier;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager toolbarsUnmatchedCarrier;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Bottom;
		public System.Windows.Forms.Panel panel1;
		public Infragistics.Win.Misc.UltraLabel ultraLabel2;
		public System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Hosts the "Loading ..." label centred on the Matched tab by a 100x34 middle cell between
		/// 50% rows and columns.
		/// </summary>
		public System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
		public System.Windows.Forms.Panel panel2;
		public Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public System.Windows.Forms.PictureBox pictureBox2;
		public Infragistics.Win.Misc.UltraLabel labelCounterMatched;
		public Infragistics.Win.Misc.UltraLabel labelDealerUnmatchedCounter;
		public Infragistics.Win.Misc.UltraLabel labelCarrierUnmatchedCounter;
		/// <summary>
		/// Unlike the other three managers, this one is public; it also carries the
		/// ShowZeroCommissions state button.
		/// </summary>
		public UltraToolbarsManager toolbarsUnmatchedDealer;
		private Infragistics.Win.Misc.UltraLabel labelGridDealerCaption;
		private Infragistics.Win.Misc.UltraLabel labelGridCarrierUnmatchedCaption;
		/// <summary>
		/// Navigation, context menu, shortcuts and drop are disabled, and it starts on about:blank.
		/// </summary>
		public System.Windows.Forms.WebBrowser webBrowser;
		private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Left;
		private UltraToolbarsManager toolbarsStatistics;
		private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _ultraTabPageControl3_Toolbars_Dock_Area_Bottom;

	}
}
