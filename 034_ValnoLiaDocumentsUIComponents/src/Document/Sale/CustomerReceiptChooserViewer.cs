/*
 * Shows a dialog in which the clerk searches past sales receipts, picks one, and marks which of
 * its products to return. A search reads the filter tab into a copied filter row, loads matching
 * receipts into Document.Invoices, and selects the first receipt. Each change of receipt restarts
 * a 250 ms timer, whose tick sends an asynchronous receipt request. The reply, in
 * OnGetSalesResponse, either blocks the product grid or calls RefreshData, which merges the
 * products, links paired rows and refreshes the row flags and the select-all box. OnOK checks
 * external-service return rules and then per-item return policy before the base OK may close the
 * form.
 */
using System.Windows.Forms;
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Xml;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System.ComponentModel;
using System.Reflection;

using ValnoLia.Documents;
using ValnoLia.Documents.Client.Common.Sale;
using ValnoLia.Documents.Contract.Sale;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Controls;
using ValnoLia.Documents.UI.Controls.Custom;
using ValnoLia.Documents.UI.Properties;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;

using MelreVex.Wireless.Client;
using wscommon;
using WirelessClient;
using ValnoLia.Modules.Contract.BillPayment;
using ValnoLia.Modules.Contract.Plugin;

namespace ValnoLia.Documents.UI.Components.Document.Sale {
	public class CustomerReceiptChooserViewer : OrdinaryViewerBase {
		/// <summary>
		/// Runs the receipt and product queries; DoSearch uses it for receipts and RefreshData for
		/// a receipt's products.
		/// </summary>
		CustomerReceiptFinderManager manager = new CustomerReceiptFinderManager();
		GridHelper gridHelperReceipts;
		GridHelper gridHelperProducts;

        /// <summary>
        /// Fore colour for the product-type cell of rows that cannot be returned; the next colour
        /// is used as the fore colour of the whole row in UpdateRowFlags.
        /// </summary>
        Color colorInactive = Color.FromArgb(50, 50, 50);
        Color colorBackInactive = Color.FromArgb(200, 100, 100);

        /// <summary>
        /// Set while UpdateAllSelectBox writes the check state, so
        /// checkEditorSelectAll_CheckedChanged does not push that state back onto every row.
        /// </summary>
        bool isLockCheckedAll = false;

		/// <summary>
		/// Image value list for the ProductType column, filled with the ACT, PRD and EPN codes in
		/// SetupProductsGrid.
		/// </summary>
		ValueList productTypeImagesList;
		/// <summary>
		/// Permission signature checked in OnOK; when access is Yes, the clerk may confirm items
		/// that break the return policy.
		/// </summary>
		private
		const string signatureIgnoreReturnPolicy = "M010A002S001F014";
		/// <summary>
		/// Values match the tab indexes in tabControlFilter: search parameters at 0 and receipt
		/// number at 1. FilterTab casts between the two, so the order must stay aligned.
		/// </summary>
		private
		enum Tabs {FilterTab = 0, ReceiptNumTab = 1}
		private int i = 0;
		/// <summary>
		/// Taken by RefreshData around the clear, merge and flag updates of the product table.
		/// </summary>
		private readonly object _productLock = new object();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.SplitContainer splitContainerReceipts;
		private System.Windows.Forms.Panel panelBottom;
		private DateTimeControl dateTimeControlTo;
		private DateTimeControl dateTimeControlFrom;
		private UltraButton buttonSearch;
		private EditorControl editorControlSerial;
		private PermissionDictionaryComboControl dictionaryComboControlStore;
		private CurrencyControl currencyControlAmountTo;
		private CurrencyControl currencyControlAmountFrom;
		private UltraLabel labelSerial;
		private UltraLabel labelStore;
		private UltraLabel labelAmountTo;
		private UltraLabel labelAmountFrom;
		private UltraLabel labelCustomer;
		private UltraLabel labelReceiptNum;
		private UltraLabel labelDateTo;
		private UltraLabel labelDateFrom;
		private OKCancelRegularControl okCancelControl;
		private DetailsGridBase gridReceipts;
		private DetailsGridBase gridProducts;
		private System.Windows.Forms.Timer timer;
		private CustomerChooserOldControl customerChooserOldControl;
		private UltraCheckEditor checkEditorSelectAll;
		private MaskedEditControl maskedEditControlReceiptNum;
		private UltraTabControl tabControlFilter;
		private UltraTabSharedControlsPage tabSharedControlsPage;
		private UltraTabPageControl tabPageControlComplex;
		private UltraTabPageControl tabPageControlReceiptNum;

		/// <summary>
		/// Callback type passed to the communication manager in timer_Tick; it receives the raw
		/// response text.
		/// </summary>
		public delegate void onResponseFunctionPointer(string message);

		public CustomerReceiptChooserViewer() {
			InitializeComponent();
			// Skips the grid helpers in the designer, where the controls have no document.
			if (DesignMode) {
				return;
			}
			gridProducts.Enabled = true;
			gridReceipts.Enabled = true;
			gridHelperReceipts = new GridHelper(gridReceipts);
			gridHelperProducts = new GridHelper(gridProducts);
		}

		public CustomerReceiptChooserDocument Document {
			get {
				// Null when the base document is of another type.
				return base.Document as CustomerReceiptChooserDocument;
			}
		}

        /// <summary>
        /// 外部服务的退货管理类
        /// </summary>
        /// <returns>返回外部服务退货管理类实例</returns>
        private IExternalServiceReturnManager GetExternalServiceReturnManager()
        {
            // Loads the service manager by assembly and type name at run time. The as cast yields
            // null if the type does not implement the interface; the caller catches any failure.
            Assembly Asm = Assembly.Load("ClientLibrary");
            Type type = Asm.GetType("WirelessClient.Manage.Sales.ExtServices.ExtServiceManager");
            return Activator.CreateInstance(type) as IExternalServiceReturnManager;
        }

		/// <summary>
		/// 检查包含外部服务的商品是否违反退货策略规则
		/// </summary>
		/// <param name="items">所有有效商品</param>
		/// <returns>违反退货策略时返回 true</returns>
		private bool IsExternalServicePolicyViolated(CustomerReceiptChooserSchema.ProductsDataTable items)
        {
			// Returns true only when the external validation fails and offers no recommended
			// selection. Every other path, including exceptions, returns false and lets OnOK go on
			// to the policy check.
			try {
				bool foundExternalService = false;
				foreach (CustomerReceiptChooserSchema.ProductsRow row in items) {

					// Rows whose ExternalServiceInfo is null or not in the valid format are
					// ignored. If no row qualifies, the external manager is never loaded.
					if(!row.IsExternalServiceInfoNull() && ExternalServiceInfo.IsValidExternalServiceInfoFormat(row.ExternalServiceInfo))
						foundExternalService = true;
				}

				if (!foundExternalService)
					return false;

				IExternalServiceReturnManager manager = this.GetExternalServiceReturnManager();
				ValidationResult validationResult = manager.ValidateExternalServiceReturnPolicies( items );
				if (null == validationResult)
					return false;
				// Recorded on the document even when the method goes on to return false.
				if (validationResult.CreateBundledReturn)
					this.Document.CreateBundledReturn = true;
				if (validationResult.ValidationSucceeded)
					return false;
				else if (validationResult.ClientShouldUseRecommenedSelection)
				{
					// Replaces the clerk's choice with the recommendation: a row stays selected
					// only if its ID appears among the recommended rows. For example, rows 7, 8
					// and 9 with recommendation {8} leave only 8 selected.
					foreach (CustomerReceiptChooserSchema.ProductsRow row in items)
					{
						bool found = false;
						foreach (DataRow p in validationResult.RecommenedSelection)
						{
							WSSale.ReturnedProductsRow recommendRow = (WSSale.ReturnedProductsRow)p;
							if (row.ID == recommendRow.ID)
							{
								row.Selected = true;
								found = true;
								break;
							}
						}
						if (!found)
							row.Selected = false;
					}
					// The corrected selection counts as passing, so OK proceeds.
					return false;
				}
				else
					return true;
			}
			catch {
				return false;
			}
		}


		public override void OnOK() {
			// Keeps the dialog open by clearing DialogResult, so the clerk can change the
			// selection.
			if (IsExternalServicePolicyViolated(gridProducts.DataSource as CustomerReceiptChooserSchema.ProductsDataTable)) {
				Form.DialogResult = DialogResult.None;
				return;
			}
			// Collects the descriptions of selected rows flagged IsReturnPolicyViolated.
			List < string > returnPolicyViolatedItems = new List<string>();
			foreach (UltraGridRow gridRow in gridProducts.Rows) {
				if ((bool) gridRow.Cells["Selected"].Value == true) {
					if ((bool) gridRow.Cells["IsReturnPolicyViolated"].Value == true) {
						returnPolicyViolatedItems.Add((string) gridRow.Cells["Description"].Value);
					}
				}
			}
			if (0 < returnPolicyViolatedItems.Count) {
				// Sorted, then joined with "; ": "Case" and "Adapter" become "Adapter; Case".
				returnPolicyViolatedItems.Sort();
				string CombinedProductList = string.Empty;
				foreach (string productName in returnPolicyViolatedItems) {
					if (!string.IsNullOrEmpty(CombinedProductList)) {
						CombinedProductList += "; ";
					}
					CombinedProductList += productName;
				}

				// A clerk with the right to ignore the return policy (ItemPermission reports Yes) is
				// asked, and answering Yes continues to base.OnOK. Any other permission result only
				// shows the list and keeps the dialog open.
				if (WirelessClient.ApplicationClient.ItemPermission(signatureIgnoreReturnPolicy) == wscommon.Accessible.Yes) {
					DialogResult result = MessageBox.Show(Form, ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SaleReceiptChooserReturnPolicyViolationAskIfOverrideMessageText, CombinedProductList), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
					if (DialogResult.No == result) {
						Form.DialogResult = DialogResult.None;
						return;
					}
				} else {
					MessageBox.Show(Form, ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.SaleReceiptChooserReturnPolicyViolationOkMessageText, CombinedProductList), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Form.DialogResult = DialogResult.None;
					return;
				}
			}
			base.OnOK();
		}

		protected override void OnInitViewer() {
			// Lets the document ask the viewer to run a search.
			Document.AskSearch += new EventHandler(Document_AskSearch);
		}

		private void SetupInvoiceGrid() {
			try {
				// The try/finally pairs BeginUpdate with EndUpdate even if a column is missing.
				// Formatting errors are swallowed, so a partial layout still shows.
				gridReceipts.BeginUpdate();
                DetailsGridBase.FormatColumn(
                    DetailsGridBase.GetColumnByKey(gridReceipts, "ID"),
				    "Receipt ID",
				    false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 0, 50);
                DetailsGridBase.FormatColumn(
                    DetailsGridBase.GetColumnByKey(gridReceipts, "CustomerName"),
				    "Customer",
				    false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 1, 150);
                DetailsGridBase.FormatColumn(
                    DetailsGridBase.GetColumnByKey(gridReceipts, "StoreName"),
				    "Store",
				    false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 2, 150);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridReceipts, "CreatedTS"),
					"Date",
				    false, DetailsGridBase.ColumnFormat.DateShort, HAlign.Center, 3, 75);
                DetailsGridBase.FormatColumn(DetailsGridBase.GetColumnByKey(gridReceipts, "TotalSale"),
				    "Amount",
				    false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 4, 75);
                // Key columns are kept in the data but hidden from the clerk.
                DetailsGridBase.SetColumnVisible(DetailsGridBase.GetColumnByKey(gridReceipts, "CustomerID"), false);
                DetailsGridBase.SetColumnVisible(DetailsGridBase.GetColumnByKey(gridReceipts, "CurrentLocationID"), false);
                DetailsGridBase.SetColumnVisible(DetailsGridBase.GetColumnByKey(gridReceipts, "ExternalID"), false);
				DetailsGridBase.SetColumnVisible(DetailsGridBase.GetColumnByKey(gridReceipts, "OrderID"), false);
			}
			catch {
			}
			finally {
				gridReceipts.EndUpdate();
			}
		}

		private void SetupProductsGrid() {
			try {
				gridProducts.BeginUpdate();
				// Everything is hidden first, so only the columns formatted below appear.
				DetailsGridBase.HideAllColumns(gridProducts);
				productTypeImagesList = gridProducts.DisplayLayout.ValueLists.Add("ProductType");
				productTypeImagesList.ValueListItems.Add("ACT", "Activation");
				productTypeImagesList.ValueListItems.Add("PRD", "Product");
				productTypeImagesList.ValueListItems.Add("EPN", "e–Pin");
				gridProducts.FormatColumn("Selected", "", false,
						DetailsGridBase.ColumnFormat.CheckBox, HAlign.Right, 0, 16, false, true);
				// Min and max at 19 fix the checkbox column width against the auto-fit layout.
				gridProducts.GetColumnByKey("Selected").MinWidth = 19;
				gridProducts.GetColumnByKey("Selected").MaxWidth = 19;

				gridProducts.FormatColumn("ProductType", "", false, DetailsGridBase.ColumnFormat.Text,
					HAlign.Center, 1, 50, false, true);
				gridProducts.SetColumnValueList("ProductType", "ProductType", DetailsGridBase.ValueListType.Images);
				gridProducts.FormatColumn("ProductID", "Product ID",
									false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 2, 50, false, true);
				gridProducts.FormatColumn("Description", "Description",
					false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 3, 200, false, true);
				gridProducts.FormatColumn("Serial", "Serial",
					false, DetailsGridBase.ColumnFormat.Text, HAlign.Left, 4, 100, false, true);
				gridProducts.FormatColumn("Quantity", "Quantity",
					false, DetailsGridBase.ColumnFormat.Text, HAlign.Right, 5, 50, false, true);
				gridProducts.FormatColumn("UnitPrice", "Unit Price",
					false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 6, 50, false, true);
				gridProducts.FormatColumn("Discount", "Discount",
					false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 7, 50, false, true);
				gridProducts.FormatColumn("Tax", "Tax",
					false, DetailsGridBase.ColumnFormat.Percent, HAlign.Right, 8, 50, false, true);
				gridProducts.FormatColumn("ExtendedPrice", "Extended Price",
					false, DetailsGridBase.ColumnFormat.Currency, HAlign.Right, 9, 50, false, true);
				gridProducts.FormatColumn("CreatedTS", "CreatedTS",
					false, DetailsGridBase.ColumnFormat.DateShort, HAlign.Center, 10, 50, false, false);
				// Header clicks select rather than sort, and column selection is off.
				gridProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;

				gridProducts.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			}
			catch {
			}
			finally {
				gridProducts.EndUpdate();
			}
		}

		private void DoSearch() {
			try {
				// The query runs before anything is cleared. If it throws, the old receipts and
				// products stay on screen.
				DataSet res = manager.FindReceipts(GetFilter());

				gridReceipts.BeginUpdate();
				// Products and invoices are emptied and committed before the new receipts arrive,
				// so no rows from the previous receipt remain.
				Document.Products.Rows.Clear();
				Document.Products.AcceptChanges();
				Document.Invoices.Clear();
				Document.Invoices.AcceptChanges();
				Document.ReceiveInvoices(res.Tables["Invoices"]);
				if (gridReceipts.Rows.Count > 0) {
					// Deselect then select on the first receipt, so the select step is a change
					// even when that row was already selected.
					gridHelperReceipts.DeselectRow(gridReceipts.Rows[0]);
					gridHelperReceipts.SelectRow(gridReceipts.Rows[0]);					
					// With results, Enter confirms the dialog; with none, Enter searches again.
					Form.AcceptButton = this.okCancelControl.AcceptButton;
				} else {
					Form.AcceptButton = this.buttonSearch;
				}
				gridHelperReceipts.Grid.DisplayLayout.Bands[0].Columns["CreatedTS"].PerformAutoResize();
				gridReceipts.Focus();
			}
			catch (Exception e) {
				WorkspaceCore.HandleException(e);
			}
			finally {
				gridReceipts.EndUpdate();
			}
		}

		/// <summary>
		/// 处理选择商品行
		/// </summary>
		/// <remarks>
		/// 切换当前行的选择状态，联动商品一起切换
		/// </remarks>
		private void SelectCurrentProductRow() {
			UltraGridRow row = gridHelperProducts.GetSelectedRow();

			// Rows that cannot be returned ignore toggling. Their checkbox is also hidden by
			// UpdateRowFlags.
			if (Convert.ToBoolean(row.Cells["IsCanReturn"].Value) == false) {
				return;
			}

			gridHelperProducts.InvertSelectedBoolCell(row, "Selected");
			//Maybe this is a linked product
			if (row.Tag != null) {
				foreach (UltraGridRow aRow in gridProducts.Rows) {
					if (aRow.Tag != null) {
						if (aRow.GetHashCode().Equals(row.Tag)) {
							gridHelperProducts.InvertSelectedBoolCell(aRow, "Selected");
							break;
						}
					}
				}
			}
			// The select-all box is refreshed after each toggle to show the new tri-state.
			UpdateAllSelectBox();
			gridProducts.UpdateData();
		}

		private void SelectProduct(int SaleTransactionID, int BundleID) {
			foreach (UltraGridRow row in gridProducts.Rows) {
				// Matches the ProductID cell against the given transaction ID. Only a positive
				// BundleID that also matches the row's BundleID selects anything.
				if (row.Cells["ProductID"].Value.Equals(SaleTransactionID)) {
					if (BundleID > 0) {
						if (BundleID.Equals(row.Cells["BundleID"].Value)) {
							// Returns early because SelectCurrentProductRow toggles; calling it on
							// a selected row would unselect it.
							if (Convert.ToBoolean(row.Cells["Selected"].Value)) //already selected
							{
								return;
							}
							gridHelperProducts.SelectRow(row);
							SelectCurrentProductRow();
							break;
						}
					}
				}
			}
		}

		private CustomerReceiptChooserSchema.FilterRow GetFilter() {
			CustomerReceiptChooserSchema.FilterRow res = Document.Filter.Rows[0] as
					CustomerReceiptChooserSchema.FilterRow;
			try {
				// Copies the bound filter row into a new, detached row through ItemArray. Clearing
				// fields below therefore leaves the values shown on screen untouched.
				object[] rawData = res.ItemArray;
				CustomerReceiptChooserSchema.FilterRow newRes = Document.Filter.NewFilterRow();
				newRes.ItemArray = rawData;
				// The search-parameters tab drops the receipt number; the receipt tab resets Store
				// to 0.
				if (FilterTab == Tabs.FilterTab) { //Filter & ReceiptNumTab is search parameters tabs
					//Clear Receipt # if not selected by this tab
					newRes.ReceiptNum = String.Empty;
				} else {
					//Clear other parameters if not selected by this tab
					newRes.Store = 0;
				}

				return newRes;
			}
			catch {
				// If copying fails, the bound row is used unchanged.
				return res;
			}
		}


		/// <summary>
		/// 处理绑定有联动商品（IPhone or iPad 对应的 App Connect 卡一起出售的情况）
		/// </summary>
		/// <remarks>
		/// 如果联动链表中移除了相应的 App Connect 卡，或 iPhone，与 iPad 一样,都会同时被移除。
		/// </remarks>
		/// <example>
		/// 如果两样商品是连在一起，那么应该至少是这样的
		/// { 
		/// linkedSimSerial = serial2 &amp;&amp; serial2 = serial1（链表中就可以找到）,
		/// masterProductSerial = serial1, masterProductID = 4239
		/// }
		/// </example>
		private void UpdateLinkedProducts() {
			try {
				string serial = string.Empty;
				int serialProductID = 0;

				foreach (UltraGridRow masterRow in gridProducts.Rows) {
					// A non-empty LinkedSimSerial marks a master row. Its partner is the row whose
					// Serial equals that value and whose ProductID equals the LinkedSim cell.
					serial = Convert.ToString(masterRow.Cells["LinkedSimSerial"].Value);
					if (serial.Length > 0) {
						serialProductID = Convert.ToInt32(masterRow.Cells["LinkedSim"].Value);

						UltraGridRow slaveRow = gridProducts.GetRowForCellValues("Serial", serial, "ProductID", serialProductID);
						if (slaveRow != null) {
							//Serial of slave product is available
							gridProducts.MakeRowsLinkedCore(masterRow, slaveRow, "Description");
							// The hash codes stored in Tag are what SelectCurrentProductRow
							// compares to find the partner row.
							masterRow.Tag = slaveRow.GetHashCode();
							slaveRow.Tag = masterRow.GetHashCode();
						}
					} else {
						// Rows that are neither master nor slave lose any description image.
						if (Convert.ToString(masterRow.Cells["MasterProductSerial"].Value).Length == 0) {
							masterRow.Cells["Description"].Appearance.Image = null;
						}
					}
				}

			}
			catch (Exception e) {
				WorkspaceCore.HandleException(e);
			}
		}

		/// <summary>
		/// 更新全选，非全选按钮
		/// </summary>
		private void UpdateAllSelectBox() {
			try {
				// Only rows with a visible checkbox count. For example, three visible rows with
				// two selected give Indeterminate; with no visible rows both flags stay true,
				// giving Checked, but the box is then hidden.
				bool selectedAll = true;
				bool uncheceked = true;
				bool ignoreSelectAll = true;
				foreach (UltraGridRow gridRow in gridProducts.Rows) {
					if (gridRow.Cells["Selected"].Hidden == false) {
						if (!(bool)gridRow.Cells["Selected"].Value) {
							selectedAll = false;
						}
						else {
							uncheceked = false;
						}
					}
					if (gridRow.Cells["Selected"].Hidden == false) {
						ignoreSelectAll = false;
					}
				}


				// Guards the programmatic CheckState change; the finally block clears the flag
				// even on error.
				isLockCheckedAll = true;
				if (selectedAll == false && uncheceked == false) {
					checkEditorSelectAll.CheckState = CheckState.Indeterminate;
                }
				else if (selectedAll) {
					checkEditorSelectAll.CheckState = CheckState.Checked;
                }
				else {
					checkEditorSelectAll.CheckState = CheckState.Unchecked;
				}
				checkEditorSelectAll.Visible = !ignoreSelectAll;
				gridProducts.UpdateData();
				isLockCheckedAll = false;
			}
			catch (Exception exception) {
				WorkspaceCore.HandleException(exception);
			}
			finally {
				isLockCheckedAll = false;
			}
		}

        /// <summary>
        /// 更新前端Grid商品列表标志
        /// </summary>
        /// <remarks>
        /// 更新商品行选择列是否隐藏，以及不可退货商品的颜色
        /// </remarks>
		private void UpdateRowFlags() {

			try {
				foreach (UltraGridRow gridRow in gridProducts.Rows) {
					// Each pass sets all three display flags from IsCanReturn alone, so it can be
					// repeated after every merge.
					bool isReturn = Convert.ToBoolean(gridRow.Cells["IsCanReturn"].Value);

                    //设置不可退货商品的选择列的Hidden属性
					gridRow.Cells["Selected"].Hidden = !isReturn;

                    //设置不可退商品的颜色
					gridRow.Appearance.ForeColor = isReturn ? Color.Empty : colorBackInactive;                
                                  
                    //设置不可退商品的图标颜色
					gridRow.Cells["ProductType"].Appearance.ForeColor = isReturn ? SystemColors.Desktop : colorInactive;

				}
			}
			catch (Exception exception) {
				WorkspaceCore.HandleException(exception);
			}
		}

		/// <summary>
		/// Walks the control tree recursively and hooks Enter on each focusable control, so
		/// Form_GotFocus can move the accept button.
		/// </summary>
		private void SetupFocusEvents(System.Windows.Forms.Control ChildControl) {
			for(int i = 0; i < ChildControl.Controls.Count; i++) {
				if(ChildControl.Controls[i].CanFocus) {
					ChildControl.Controls[i].Enter += new EventHandler(Form_GotFocus);
				}
				if(ChildControl.Controls.Count > 0) {
					SetupFocusEvents(ChildControl.Controls[i]);
				}
			}
		}

		private Tabs FilterTab {
			get {
				try {
					// Casts the selected tab index to Tabs. If there is no selected tab, the error
					// is reported and the search-parameters tab is assumed.
					return (Tabs)tabControlFilter.SelectedTab.Index;
				}
				catch (Exception e) {
					WorkspaceCore.HandleException(e);
					return Tabs.FilterTab;
				}
			}
			set {
				try {
					tabControlFilter.SelectedTab = tabControlFilter.Tabs[(int)value];
				}
				catch (Exception e) {
					WorkspaceCore.HandleException(e);
				}
			}
		}

		private void SetupTabFocus(Tabs Tab) {
			switch(Tab) {
				// Puts the cursor in the first input of the given tab.
				case Tabs.FilterTab: dateTimeControlFrom.Focus(); break;
				case Tabs.ReceiptNumTab: maskedEditControlReceiptNum.Focus(); break;
			}
		}

		private void CustomerReceiptChooserViewer_Load(object sender, EventArgs e) {
			if (DesignMode) {
				return;
			}
			// Data sources are bound before the setup methods, which format the columns the bound
			// tables create.
			gridReceipts.DataSource = Document.Invoices;
			SetupInvoiceGrid();
			gridProducts.DataSource = Document.Products;
			SetupProductsGrid();

			Form.AcceptButton = buttonSearch;
			Form.MinimizeBox = false;
			Form.MaximizeBox = false;
			Form.ShowInTaskbar = false;
			Form.Text = GetLocalizedString("SelectAReceiptWords");

			SetupFocusEvents(this);
			// A receipt number preset in the filter switches to the receipt tab and searches at
			// once.
			if(!this.Document.GetFilter().IsReceiptNumNull() && Convert.ToString(this.Document.GetFilter().ReceiptNum).Length > 0) {
				FilterTab = Tabs.ReceiptNumTab;
				DoSearch();
			}
			SetupTabFocus(FilterTab);
			FormBase.SetGridStylePOS(gridReceipts);
			FormBase.SetGridStylePOS(gridProducts);

			// When returns without a receipt are allowed, the cancel button is relabelled with the
			// localised close word.
			if (WorkspaceCore.GetConfigurationParameterBool("Sales.AllowReturnNoReceipt")) {
				((System.Windows.Forms.Control)okCancelControl.CancelButton).Text = "&" + GetLocalizedString("CloseWord");
			}

			dictionaryComboControlStore.DictionaryName = "Stores";
			dictionaryComboControlStore.EmptyCaption = GetLocalizedString("AllWord");
		}

		private void searchButton_Click(object sender, EventArgs e) {
			DoSearch();
		}

		private void Document_AskSearch(object sender, EventArgs e) {
			DoSearch();
		}

		/// <summary>
        /// 销售收据查询请求的回调函数
		/// </summary>
		public void OnGetSalesResponse(string response) {
			// Parses the reply's Data as XML with DTDs prohibited and no resolver, then reads the
			// first row of result_table. An empty table leaves the product grid unchanged.
			try {
				using (DataSet responsedDs = new DataSet())
				{
					ResponseMessage resMessage = ResponseMessage.RestoreObject(response);
					XmlReaderSettings xmlSettings = new XmlReaderSettings();
					xmlSettings.DtdProcessing = DtdProcessing.Prohibit;
					xmlSettings.XmlResolver = null;
					using (XmlReader xmlReader = XmlReader.Create(new System.IO.StringReader(resMessage.Data), xmlSettings)) {
						responsedDs.ReadXml(xmlReader);
					}
					if (responsedDs.Tables["result_table"].Rows.Count > 0) {
						DataRow dr = responsedDs.Tables["result_table"].Rows[0];
						int sellReceiptID = (int) dr["ID"];
						string externalId = dr["ExternalPOSReceiptID"].ToString();
						// For example, receipt 1050 with external ID "1050" or an empty one loads
						// products; any other external ID shows the message in an empty grid.
						if (!String.IsNullOrEmpty(externalId)
							&& !externalId.Equals(sellReceiptID.ToString())) {
							DisableProductsView(global::ValnoLia.Documents.UI.Properties.Resources.TransactionWasProcessedInPosApplication);
						} else {											

							EnableProductsView();
							RefreshData(sellReceiptID);
							
						} 
					}
				}
			}
			catch (Exception e) {
				WorkspaceCore.HandleException(e);
			}
		}

		private void DisableProductsView(string textMessage) {
			// Hides select-all, empties the products and shows the message as the grid's text.
			checkEditorSelectAll.Visible = false;
			Document.Products.Clear();
			gridProducts.Rows.Refresh(RefreshRow.ReloadData);
			gridProducts.Text = textMessage;
		}

		private void EnableProductsView()
        {
			gridProducts.Text = String.Empty;
			checkEditorSelectAll.Visible = true;
		}

		private void gridReceipts_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
			// Restarting the timer on each selection change delays the product load until
			// selection has been still for one 250 ms interval.
			timer.Stop();
			timer.Start();
		}

		private void timer_Tick(object sender, System.EventArgs e)
        {
			// Stopped first so each pause fires once. The grid is cleared before the request so
			// old products are not shown under the new receipt.
			timer.Stop();
			ClearProductGrid();

			UltraGridRow row = gridHelperReceipts.GetSelectedRow();
			if (row == null) return;
			try
			{
				int currentId = Int32.Parse(row.Cells["ID"].Value.ToString());
				RequestMessage request = new RequestMessage("sp_execute", "spSalesReceipts_GetList");
				request.addReturnTable("result_table");
				request.addParameter("ReceiptID", (long)currentId);
				// The request is asynchronous; the reply comes back through OnGetSalesResponse.
				WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(new onResponseFunctionPointer(OnGetSalesResponse), request.ToString());
			}
			catch (Exception exception)
			{
				WorkspaceCore.HandleException(exception);
			}
		}

		private UltraGridRow RefreshData(int id)
		{
            // The first product's TransactionId is compared with the selected receipt. A reply for
            // a receipt no longer selected returns null without touching the grid.
            DataSet res = manager.FindProducts(id);
			if (res.Tables["Products"].Rows.Count > 0)
			{
				if ((int)res.Tables["Products"].Rows[0]["TransactionId"] != (int)gridHelperReceipts.GetSelectedRow().Cells["ID"].Value)
				{
                    return null;
                }
			}

            // Tables from index 5 upward are emptied before the merge; the first five are kept.
            for (int i = 5; i < Document.Tables.Count; i++)
            {
                Document.Tables[i].Clear();
            }

            UltraGridRow selected=null;
			lock (_productLock)
			{
				// The order matters: merge fills the rows, linking needs the merged rows, flags
				// need IsCanReturn, and the select-all box needs the flags.
				ClearProductGrid();
				// 刷新商品列表
				Document.Merge(res);

				// 合并联动数据到网格显示，用于更新其他特殊商品
				UpdateLinkedProducts();

				// 重新更新可退标志等
				UpdateRowFlags();

				// 更新绑定全选按钮标志
				UpdateAllSelectBox();

				selected = gridHelperReceipts.GetSelectedRow();
				//update selected invoice
				CustomerReceiptChooserSchema.InvoicesRow[] invoicesRows = this.Document.Invoices.Select(String.Format("ID='{0}'", id)) as CustomerReceiptChooserSchema.InvoicesRow[];
				// Records the receipt matching the loaded ID as the document's chosen invoice.
				this.Document.SelectedInvoice = invoicesRows[0];

				// A product ID preset in the filter is selected once, then cleared so later
				// refreshes do not select it again.
				if (!this.Document.GetFilter().IsProductIDNull())
				{
					SelectProduct(this.Document.GetFilter().ProductID, this.Document.GetFilter().BundleID);
					this.Document.GetFilter().SetProductIDNull();
					gridProducts.Focus();
				}
			}
            return selected;

        }
		private void ClearProductGrid()
		{
			Document.Products.Clear();
			Document.Products.AcceptChanges();
			gridProducts.Rows.Refresh(RefreshRow.ReloadData);
			// Pumps pending messages so the grid repaints empty before the next work.
			System.Windows.Forms.Application.DoEvents();
		}

		private void gridProducts_KeyPress(object sender, KeyPressEventArgs e) {
			// Space toggles the current row, the same way a click does.
			if (e.KeyChar == ' ' && gridHelperProducts.GetSelectedRow() != null) {
				SelectCurrentProductRow();
			}
		}

		private void gridProducts_MouseClick(object sender, MouseEventArgs e) {
			ISelectableItem item = gridHelperProducts.GetItemUnderCursor(e.Location);
			if (item != null && item.GetType().Equals(typeof(UltraGridRow))) {
				gridHelperProducts.SelectRowUnderCursor(e.Location);
				SelectCurrentProductRow();
				UltraGridRow clickedRow = (UltraGridRow) item;
				// For rows whose ExternalServiceInfo contains the BILLPAYMENT_INCOMMW marker, the
				// clicked row's new Selected value is copied to every row with the same BundleID.
				if (clickedRow.Cells["ExternalServiceInfo"].Value.ToString().Contains("BILLPAYMENT_INCOMMW")) {
					foreach (UltraGridRow bundleRow in gridHelperProducts.Grid.Rows) {
						if ((int) clickedRow.Cells["BundleID"].Value == (int) bundleRow.Cells["BundleID"].Value) {
							//Every product of the bundle takes the selection of the clicked product
							bundleRow.Cells["Selected"].Value = (bool) clickedRow.Cells["Selected"].Value;
							System.Windows.Forms.Application.DoEvents();
						}
					}
					gridProducts.UpdateData();
				}
			}
		}

		private void Form_GotFocus(object sender, EventArgs e) {
			// Enter searches while the filter fields have focus and confirms while either grid has
			// focus.
			if (!gridReceipts.Focused && !gridProducts.Focused) {
				Form.AcceptButton = this.buttonSearch;
			}
			else {
				Form.AcceptButton = this.okCancelControl.AcceptButton;
			}
		}

		private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
		{
			// Ignores check changes made by UpdateAllSelectBox.
			if (isLockCheckedAll)
			{
				return;
			}
			foreach (UltraGridRow gridRow in gridProducts.Rows) {
				// Rows with hidden checkboxes, which cannot be returned, keep their value.
				if (gridRow.Cells["Selected"].Hidden == false) {
					gridRow.Cells["Selected"].Value = checkEditorSelectAll.Checked;
				}
			}
			gridProducts.UpdateData();
			
			if(checkEditorSelectAll.Checked) {
                Form.AcceptButton = this.okCancelControl.AcceptButton;
            }
		}

		private void tabControlFilter_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e) {
			// Pending messages are pumped first, so the focus call runs once the newly selected
			// tab is shown.
			System.Windows.Forms.Application.DoEvents();
			SetupTabFocus((Tabs)e.Tab.Index);
		}

		private void dateTimeControlFrom_ValueChanged(object sender, EventArgs e) {
			try {
				// The end date cannot precede the start. For example, start on the 10th with end
				// on the 5th moves the end to the 10th.
				dateTimeControlTo.DateTimeEditor.MinDate = dateTimeControlFrom.DateTimeEditor.DateTime;
				if (dateTimeControlTo.DateTimeEditor.DateTime < dateTimeControlFrom.DateTimeEditor.DateTime) {
					dateTimeControlTo.DateTimeEditor.DateTime = dateTimeControlFrom.DateTimeEditor.DateTime;
				}
			}
			catch (Exception exception) {
				WorkspaceCore.HandleException(exception);
			}
		}

		protected override void Dispose(bool disposing) {
			// Disposes the designer container, which owns the timer.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls in two tabs, the receipt and product grids split horizontally, and
		/// the OK and Cancel bar. It also binds each filter editor to a Filter column and sets the
		/// 250 ms timer interval.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearanceLabelAmountTo = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelStore = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelSerial = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelAmountFrom = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelCustomer = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelDateFrom = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelDateTo = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceLabelReceiptNum = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceActiveTab = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceTabControl = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceClientArea = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab tabSearchParams = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab tabSelectByReceipt = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearanceGridReceipts = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceGridProducts = new Infragistics.Win.Appearance();
			this.tabPageControlComplex = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.labelAmountTo = new Infragistics.Win.Misc.UltraLabel();
			this.customerChooserOldControl = new ValnoLia.Documents.UI.Controls.Custom.CustomerChooserOldControl();
			this.labelStore = new Infragistics.Win.Misc.UltraLabel();
			this.currencyControlAmountTo = new ValnoLia.Documents.UI.Controls.CurrencyControl();
			this.dateTimeControlTo = new ValnoLia.Documents.UI.Controls.DateTimeControl();
			this.labelSerial = new Infragistics.Win.Misc.UltraLabel();
			this.labelAmountFrom = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeControlFrom = new ValnoLia.Documents.UI.Controls.DateTimeControl();
			this.labelCustomer = new Infragistics.Win.Misc.UltraLabel();
			this.editorControlSerial = new ValnoLia.Documents.UI.Controls.EditorControl();
			this.labelDateFrom = new Infragistics.Win.Misc.UltraLabel();
			this.dictionaryComboControlStore = new ValnoLia.Documents.UI.Controls.PermissionDictionaryComboControl();
			this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
			this.currencyControlAmountFrom = new ValnoLia.Documents.UI.Controls.CurrencyControl();
			this.buttonSearch = new Infragistics.Win.Misc.UltraButton();
			this.tabPageControlReceiptNum = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.maskedEditControlReceiptNum = new ValnoLia.Documents.UI.Controls.MaskedEditControl();
			this.labelReceiptNum = new Infragistics.Win.Misc.UltraLabel();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.tabControlFilter = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.splitContainerReceipts = new System.Windows.Forms.SplitContainer();
			this.gridReceipts = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase();
			this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.gridProducts = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.okCancelControl = new ValnoLia.Documents.UI.Components.Document.Control.OKCancelRegularControl();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.tabPageControlComplex.SuspendLayout();
			this.tabPageControlReceiptNum.SuspendLayout();
			this.panelSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlFilter)).BeginInit();
			this.tabControlFilter.SuspendLayout();
			this.tabSharedControlsPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerReceipts)).BeginInit();
			this.splitContainerReceipts.Panel1.SuspendLayout();
			this.splitContainerReceipts.Panel2.SuspendLayout();
			this.splitContainerReceipts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridReceipts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditorSelectAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPageControlComplex
			// 
			this.tabPageControlComplex.Controls.Add(this.labelAmountTo);
			this.tabPageControlComplex.Controls.Add(this.customerChooserOldControl);
			this.tabPageControlComplex.Controls.Add(this.labelStore);
			this.tabPageControlComplex.Controls.Add(this.currencyControlAmountTo);
			this.tabPageControlComplex.Controls.Add(this.dateTimeControlTo);
			this.tabPageControlComplex.Controls.Add(this.labelSerial);
			this.tabPageControlComplex.Controls.Add(this.labelAmountFrom);
			this.tabPageControlComplex.Controls.Add(this.dateTimeControlFrom);
			this.tabPageControlComplex.Controls.Add(this.labelCustomer);
			this.tabPageControlComplex.Controls.Add(this.editorControlSerial);
			this.tabPageControlComplex.Controls.Add(this.labelDateFrom);
			this.tabPageControlComplex.Controls.Add(this.dictionaryComboControlStore);
			this.tabPageControlComplex.Controls.Add(this.labelDateTo);
			this.tabPageControlComplex.Controls.Add(this.currencyControlAmountFrom);
			this.tabPageControlComplex.Controls.Add(this.buttonSearch);
			this.tabPageControlComplex.Location = new System.Drawing.Point(2, 21);
			this.tabPageControlComplex.Name = "tabPageControlComplex";
			this.tabPageControlComplex.Size = new System.Drawing.Size(866, 94);
			// 
			// labelAmountTo
			// 
			appearanceLabelAmountTo.TextVAlignAsString = "Middle";
			this.labelAmountTo.Appearance = appearanceLabelAmountTo;
			this.labelAmountTo.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelAmountTo.Location = new System.Drawing.Point(421, 69);
			this.labelAmountTo.Name = "labelAmountTo";
			this.labelAmountTo.Size = new System.Drawing.Size(59, 14);
			this.labelAmountTo.TabIndex = 12;
			this.labelAmountTo.Text = "Amou&nt To";
			// 
			// customerChooserOldControl
			// 
			this.customerChooserOldControl.BindingMember = "Filter.Customer";
			this.customerChooserOldControl.Location = new System.Drawing.Point(307, 11);
			this.customerChooserOldControl.Name = "customerChooserOldControl";
			this.customerChooserOldControl.Size = new System.Drawing.Size(268, 21);
			this.customerChooserOldControl.TabIndex = 7;
			this.customerChooserOldControl.Value = null;
			// 
			// labelStore
			// 
			appearanceLabelStore.TextHAlignAsString = "Right";
			appearanceLabelStore.TextVAlignAsString = "Middle";
			this.labelStore.Appearance = appearanceLabelStore;
			this.labelStore.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelStore.Location = new System.Drawing.Point(228, 42);
			this.labelStore.Name = "labelStore";
			this.labelStore.Size = new System.Drawing.Size(73, 14);
			this.labelStore.TabIndex = 8;
			this.labelStore.Text = "Stor&e";
			// 
			// currencyControlAmountTo
			// 
			this.currencyControlAmountTo.BindingMember = "Filter.AmountTo";
			this.currencyControlAmountTo.IsAllowNull = true;
			this.currencyControlAmountTo.Location = new System.Drawing.Point(486, 65);
			this.currencyControlAmountTo.Name = "currencyControlAmountTo";
			this.currencyControlAmountTo.Size = new System.Drawing.Size(89, 21);
			this.currencyControlAmountTo.TabIndex = 13;
			this.currencyControlAmountTo.Value = null;
			// 
			// dateTimeControlTo
			// 
			this.dateTimeControlTo.BindingMember = "Filter.DateTo";
			this.dateTimeControlTo.Location = new System.Drawing.Point(72, 38);
			this.dateTimeControlTo.Name = "dateTimeControlTo";
			this.dateTimeControlTo.Size = new System.Drawing.Size(133, 21);
			this.dateTimeControlTo.TabIndex = 3;
			this.dateTimeControlTo.Value = null;
			// 
			// labelSerial
			// 
			appearanceLabelSerial.TextVAlignAsString = "Middle";
			this.labelSerial.Appearance = appearanceLabelSerial;
			this.labelSerial.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelSerial.Location = new System.Drawing.Point(33, 69);
			this.labelSerial.Name = "labelSerial";
			this.labelSerial.Size = new System.Drawing.Size(33, 14);
			this.labelSerial.TabIndex = 4;
			this.labelSerial.Text = "S&erial";
			// 
			// labelAmountFrom
			// 
			appearanceLabelAmountFrom.TextHAlignAsString = "Right";
			appearanceLabelAmountFrom.TextVAlignAsString = "Middle";
			this.labelAmountFrom.Appearance = appearanceLabelAmountFrom;
			this.labelAmountFrom.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelAmountFrom.Location = new System.Drawing.Point(228, 69);
			this.labelAmountFrom.Name = "labelAmountFrom";
			this.labelAmountFrom.Size = new System.Drawing.Size(73, 14);
			this.labelAmountFrom.TabIndex = 10;
			this.labelAmountFrom.Text = "Amount F&rom";
			// 
			// dateTimeControlFrom
			// 
			this.dateTimeControlFrom.BindingMember = "Filter.DateFrom";
			this.dateTimeControlFrom.Location = new System.Drawing.Point(72, 11);
			this.dateTimeControlFrom.Name = "dateTimeControlFrom";
			this.dateTimeControlFrom.Size = new System.Drawing.Size(133, 21);
			this.dateTimeControlFrom.TabIndex = 1;
			this.dateTimeControlFrom.Value = null;
			this.dateTimeControlFrom.ValueChanged += new System.EventHandler(this.dateTimeControlFrom_ValueChanged);
			// 
			// labelCustomer
			// 
			appearanceLabelCustomer.TextHAlignAsString = "Right";
			appearanceLabelCustomer.TextVAlignAsString = "Middle";
			this.labelCustomer.Appearance = appearanceLabelCustomer;
			this.labelCustomer.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelCustomer.Location = new System.Drawing.Point(228, 15);
			this.labelCustomer.Name = "labelCustomer";
			this.labelCustomer.Size = new System.Drawing.Size(73, 14);
			this.labelCustomer.TabIndex = 6;
			this.labelCustomer.Text = "&Customer";
			// 
			// editorControlSerial
			// 
			this.editorControlSerial.BindingMember = "Filter.Serial";
			this.editorControlSerial.Location = new System.Drawing.Point(72, 65);
			this.editorControlSerial.Name = "editorControlSerial";
			this.editorControlSerial.Size = new System.Drawing.Size(150, 21);
			this.editorControlSerial.TabIndex = 5;
			this.editorControlSerial.Value = null;
			// 
			// labelDateFrom
			// 
			appearanceLabelDateFrom.TextVAlignAsString = "Middle";
			this.labelDateFrom.Appearance = appearanceLabelDateFrom;
			this.labelDateFrom.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDateFrom.Location = new System.Drawing.Point(8, 15);
			this.labelDateFrom.Name = "labelDateFrom";
			this.labelDateFrom.Size = new System.Drawing.Size(58, 14);
			this.labelDateFrom.TabIndex = 0;
			this.labelDateFrom.Text = "Date &From";
			// 
			// dictionaryComboControlStore
			// 
			this.dictionaryComboControlStore.BindingMember = "Filter.Store";
			this.dictionaryComboControlStore.DataSource = null;
			this.dictionaryComboControlStore.DictionaryName = "Stores";
			this.dictionaryComboControlStore.DisplayMember = "Name";
			this.dictionaryComboControlStore.DropDownListWidth = 300;
			this.dictionaryComboControlStore.EmptyCaption = "<All>";
			this.dictionaryComboControlStore.HasEmptyItem = true;
			this.dictionaryComboControlStore.IsUseVersionID = false;
			this.dictionaryComboControlStore.Location = new System.Drawing.Point(307, 38);
			this.dictionaryComboControlStore.Name = "dictionaryComboControlStore";
			this.dictionaryComboControlStore.SelectedIndex = -1;
			this.dictionaryComboControlStore.Signature = "M010A002S001F005";
			this.dictionaryComboControlStore.Size = new System.Drawing.Size(268, 21);
			this.dictionaryComboControlStore.TabIndex = 9;
			this.dictionaryComboControlStore.Value = null;
			this.dictionaryComboControlStore.ValueMember = "LastVersionID";
			// 
			// labelDateTo
			// 
			appearanceLabelDateTo.TextVAlignAsString = "Middle";
			this.labelDateTo.Appearance = appearanceLabelDateTo;
			this.labelDateTo.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelDateTo.Location = new System.Drawing.Point(22, 42);
			this.labelDateTo.Name = "labelDateTo";
			this.labelDateTo.Size = new System.Drawing.Size(44, 14);
			this.labelDateTo.TabIndex = 2;
			this.labelDateTo.Text = "Date &To";
			// 
			// currencyControlAmountFrom
			// 
			this.currencyControlAmountFrom.BindingMember = "Filter.AmountFrom";
			this.currencyControlAmountFrom.IsAllowNull = true;
			this.currencyControlAmountFrom.Location = new System.Drawing.Point(307, 65);
			this.currencyControlAmountFrom.Name = "currencyControlAmountFrom";
			this.currencyControlAmountFrom.Size = new System.Drawing.Size(89, 21);
			this.currencyControlAmountFrom.TabIndex = 11;
			this.currencyControlAmountFrom.Value = null;
			// 
			// buttonSearch
			// 
			this.buttonSearch.BackColorInternal = System.Drawing.SystemColors.ButtonFace;
			this.buttonSearch.Location = new System.Drawing.Point(582, 10);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 14;
			this.buttonSearch.Text = "&Search";
			this.buttonSearch.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// tabPageControlReceiptNum
			// 
			this.tabPageControlReceiptNum.Controls.Add(this.maskedEditControlReceiptNum);
			this.tabPageControlReceiptNum.Controls.Add(this.labelReceiptNum);
			this.tabPageControlReceiptNum.Location = new System.Drawing.Point(-10000, -10000);
			this.tabPageControlReceiptNum.Name = "tabPageControlReceiptNum";
			this.tabPageControlReceiptNum.Size = new System.Drawing.Size(866, 94);
			// 
			// maskedEditControlReceiptNum
			// 
			this.maskedEditControlReceiptNum.BindingMember = "Filter.ReceiptNum";
			this.maskedEditControlReceiptNum.FormatString = "N";
			this.maskedEditControlReceiptNum.InputMask = "9999999";
			this.maskedEditControlReceiptNum.Location = new System.Drawing.Point(72, 11);
			this.maskedEditControlReceiptNum.Name = "maskedEditControlReceiptNum";
			this.maskedEditControlReceiptNum.RightAligned = true;
			this.maskedEditControlReceiptNum.Size = new System.Drawing.Size(133, 21);
			this.maskedEditControlReceiptNum.TabIndex = 1;
			this.maskedEditControlReceiptNum.Value = null;
			// 
			// labelReceiptNum
			// 
			appearanceLabelReceiptNum.TextVAlignAsString = "Middle";
			this.labelReceiptNum.Appearance = appearanceLabelReceiptNum;
			this.labelReceiptNum.BackColorInternal = System.Drawing.Color.Transparent;
			this.labelReceiptNum.Location = new System.Drawing.Point(14, 14);
			this.labelReceiptNum.Name = "labelReceiptNum";
			this.labelReceiptNum.Size = new System.Drawing.Size(52, 14);
			this.labelReceiptNum.TabIndex = 0;
			this.labelReceiptNum.Text = "&Receipt #";
			// 
			// panelSearch
			// 
			this.panelSearch.Controls.Add(this.tabControlFilter);
			this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearch.Location = new System.Drawing.Point(0, 0);
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.Size = new System.Drawing.Size(870, 117);
			this.panelSearch.TabIndex = 0;
			// 
			// tabControlFilter
			// 
			appearanceActiveTab.BackColor = System.Drawing.SystemColors.Window;
			this.tabControlFilter.ActiveTabAppearance = appearanceActiveTab;
			appearanceTabControl.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.tabControlFilter.Appearance = appearanceTabControl;
			appearanceClientArea.BackColor = System.Drawing.SystemColors.Window;
			this.tabControlFilter.ClientAreaAppearance = appearanceClientArea;
			this.tabControlFilter.Controls.Add(this.tabSharedControlsPage);
			this.tabControlFilter.Controls.Add(this.tabPageControlComplex);
			this.tabControlFilter.Controls.Add(this.tabPageControlReceiptNum);
			this.tabControlFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlFilter.Location = new System.Drawing.Point(0, 0);
			this.tabControlFilter.Name = "tabControlFilter";
			this.tabControlFilter.SharedControls.AddRange(new System.Windows.Forms.Control[] {
				this.buttonSearch});
			this.tabControlFilter.SharedControlsPage = this.tabSharedControlsPage;
			this.tabControlFilter.Size = new System.Drawing.Size(870, 117);
			this.tabControlFilter.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.PropertyPage;
			this.tabControlFilter.TabIndex = 0;
			tabSearchParams.Key = "SearchParams";
			tabSearchParams.TabPage = this.tabPageControlComplex;
			tabSearchParams.Text = "Sea&rch Parameters";
			tabSelectByReceipt.Key = "SelectByReceipt";
			tabSelectByReceipt.TabPage = this.tabPageControlReceiptNum;
			tabSelectByReceipt.Text = "Select &By Receipt #";
			this.tabControlFilter.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				tabSearchParams,
				tabSelectByReceipt});
			this.tabControlFilter.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControlFilter_SelectedTabChanged);
			// 
			// tabSharedControlsPage
			// 
			this.tabSharedControlsPage.Controls.Add(this.buttonSearch);
			this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
			this.tabSharedControlsPage.Name = "tabSharedControlsPage";
			this.tabSharedControlsPage.Size = new System.Drawing.Size(866, 94);
			// 
			// splitContainerReceipts
			// 
			this.splitContainerReceipts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerReceipts.Location = new System.Drawing.Point(0, 117);
			this.splitContainerReceipts.Name = "splitContainerReceipts";
			this.splitContainerReceipts.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerReceipts.Panel1.Controls.Add(this.gridReceipts);
			this.splitContainerReceipts.Panel2.Controls.Add(this.checkEditorSelectAll);
			this.splitContainerReceipts.Panel2.Controls.Add(this.gridProducts);
			this.splitContainerReceipts.Size = new System.Drawing.Size(870, 373);
			this.splitContainerReceipts.SplitterDistance = 164;
			this.splitContainerReceipts.TabIndex = 1;
			// 
			// gridReceipts
			// 
			this.gridReceipts.AllowAddItem = true;
			appearanceGridReceipts.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridReceipts.DisplayLayout.Appearance = appearanceGridReceipts;
			this.gridReceipts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridReceipts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridReceipts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridReceipts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridReceipts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridReceipts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridReceipts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gridReceipts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridReceipts.DocumentStatusID = -1;
			this.gridReceipts.Location = new System.Drawing.Point(0, 0);
			this.gridReceipts.Name = "gridReceipts";
			this.gridReceipts.Size = new System.Drawing.Size(870, 164);
			this.gridReceipts.TabIndex = 0;
			this.gridReceipts.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridReceipts_AfterSelectChange);
			// 
			// checkEditorSelectAll
			// 
			this.checkEditorSelectAll.Location = new System.Drawing.Point(4, 3);
			this.checkEditorSelectAll.Name = "checkEditorSelectAll";
			this.checkEditorSelectAll.Size = new System.Drawing.Size(14, 14);
			this.checkEditorSelectAll.TabIndex = 1;
			this.checkEditorSelectAll.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.checkEditorSelectAll.Visible = false;
			this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
			// 
			// gridProducts
			// 
			this.gridProducts.AllowAddItem = true;
			appearanceGridProducts.BackColor = System.Drawing.SystemColors.ControlLight;
			this.gridProducts.DisplayLayout.Appearance = appearanceGridProducts;
			this.gridProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.gridProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridProducts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.gridProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridProducts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.gridProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.gridProducts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.gridProducts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProducts.DocumentStatusID = -1;
			this.gridProducts.Location = new System.Drawing.Point(0, 0);
			this.gridProducts.Name = "gridProducts";
			this.gridProducts.Size = new System.Drawing.Size(870, 205);
			this.gridProducts.TabIndex = 0;
			this.gridProducts.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
			this.gridProducts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridProducts_KeyPress);
			this.gridProducts.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridProducts_MouseClick);
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.okCancelControl);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 490);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(870, 40);
			this.panelBottom.TabIndex = 2;
			// 
			// okCancelControl
			// 
			this.okCancelControl.AcceptButtonEnabled = true;
			this.okCancelControl.BindingMember = "Interface.OKEnabled";
			this.okCancelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.okCancelControl.Location = new System.Drawing.Point(0, 0);
			this.okCancelControl.Name = "okCancelControl";
			this.okCancelControl.Size = new System.Drawing.Size(870, 40);
			this.okCancelControl.TabIndex = 0;
			this.okCancelControl.TabStop = false;
			this.okCancelControl.Value = null;
			// 
			// timer
			// 
			this.timer.Interval = 250;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// CustomerReceiptChooserViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(250, 250, 255);
			this.Controls.Add(this.splitContainerReceipts);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.panelSearch);
			this.MinimumSize = new System.Drawing.Size(870, 530);
			this.Name = "CustomerReceiptChooserViewer";
			this.Size = new System.Drawing.Size(870, 530);
			this.Load += new System.EventHandler(this.CustomerReceiptChooserViewer_Load);
			this.tabPageControlComplex.ResumeLayout(false);
			this.tabPageControlReceiptNum.ResumeLayout(false);
			this.panelSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlFilter)).EndInit();
			this.tabControlFilter.ResumeLayout(false);
			this.tabSharedControlsPage.ResumeLayout(false);
			this.splitContainerReceipts.Panel1.ResumeLayout(false);
			this.splitContainerReceipts.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerReceipts)).EndInit();
			this.splitContainerReceipts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridReceipts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditorSelectAll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
