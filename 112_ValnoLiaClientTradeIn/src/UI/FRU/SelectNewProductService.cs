/*
 * Lets the user choose the replacement phone, either by typing a serial into the new ESN/IMEI
 * field or by picking a product in the product manager and then one of its serials in the stock
 * viewer. Every successful path builds a ProductDescription and refuses it if it matches the
 * returned phone. It then stores it in Document.ProductNew, fills the serial and model fields, and
 * resolves any linked SIM into Document.ProductNewLinkedSIM. A failed or cancelled pick puts back
 * the current ProductNew serial or clears the field. The stock viewer reports its choice through
 * an event into _dataRow, which the button handler reads again after the viewer closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Business;
using MelreVex.Manage.Product;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WirelessClient.Manage.Inventory;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
	internal class SelectNewProductService : FRUProcessServiceBase
	{
		#region Private Fields

		/// <summary>
		/// Rows reported by the stock viewer's selection event. It is reset to null before each
		/// viewer opens, and the button handler still reads it after the viewer closes, so it must
		/// hold the chosen row at that point.
		/// </summary>
		private DataRow[] _dataRow;

		#endregion

		#region Private Attributes

		/// <summary>
		/// Outcome of the linked-SIM dialog: keep the SIM with the phone, unlink it, or drop the
		/// chosen phone altogether.
		/// </summary>
		private enum UnlinkResult
		{
			SellTogether,
			Unlink,
			Cancel,
		}

		#endregion

		#region Initialization

		/// <summary>
		/// Both Enter and leaving the serial field start the same lookup. After a successful pick
		/// the text equals ProductNew.Serial, so the second trigger returns early.
		/// </summary>
		protected override void OnInitialized()
		{
			Screen.buttonChooseNewPhone.Click += ButtonChooseNewPhone_Click;
			Screen.textEditorNewESNIMEI.KeyDown += TextEditorNewESNIMEI_KeyDown;
			Screen.textEditorNewESNIMEI.Leave += TextEditorNewESNIMEI_Leave;
		}

		#endregion

		#region Public Methods

		public override void Invoke() { }
		#endregion

		#region Private Methods

		private void ButtonChooseNewPhone_Click(object sender, EventArgs e)
        {
			// Two modal steps: pick a product, then one of its serials in stock. Cancelling either
			// step leaves Document unchanged.
			if (!(GetProductFromProductManager() is Ps_ProductsItem product))
			{
				RestoreOriginalIMEI();
				return;
			}
			if(!(GetSerialFromStockViewer(product) is DataRow serial))
			{
				RestoreOriginalIMEI();
				return;
			}

			// Combines the catalog product with the four serial columns of the chosen stock row.
			ProductDescription productNew = new ProductDescription(product);

			productNew.Serial = Convert.ToString(serial["Serial"]);
			productNew.Serial2 = Convert.ToString(serial["Serial2"]);
			productNew.Serial3 = Convert.ToString(serial["Serial3"]);
			productNew.Serial4 = Convert.ToString(serial["Serial4"]);

			// CheckForDuplicate has already shown its message and restored the field, so nothing
			// else is set.
			if (!CheckForDuplicate(productNew))
				return;

			Document.ProductNew = productNew;
			Screen.textEditorNewESNIMEI.Text = Convert.ToString(serial["Serial"]);
			Screen.textEditorNewPhoneModel.Text = product.ShortDescription;
			Screen.textEditorNewESNIMEI.ClearUndo();

			// _dataRow[0] is the same row GetSerialFromStockViewer returned. A non-empty linked
			// serial is looked up with its product ID and offered in the unlink dialog.
			if (!string.IsNullOrEmpty(Convert.ToString(_dataRow[0]["LinkedSeria_l"])))
			{
				ProductDescription productSIM = GetProductDescriptionStock(Convert.ToString(_dataRow[0]["LinkedSeria_l"]), (int)_dataRow[0]["LinkedProduct_ID"]);
				if (productSIM != null)
				{
					switch (UnlinkSim(productSIM))
					{
						case UnlinkResult.SellTogether:
							// Copies the SIM's product ID and serial onto ProductNew so the phone
							// and SIM are stored as a pair.
							Document.ProductNew.LinkedSIMProductId = productSIM.ProductID;
							Document.ProductNew.LinkedSIMSerial = productSIM.Serial;
							Document.ProductNewLinkedSIM = productSIM;
							this.Screen.labelNewPhoneLinkedSIMModel.Text = productSIM.Serial + ": " + productSIM.ShortDescription;
							break;
						case UnlinkResult.Unlink:
							Document.ProductNew.LinkedSIMProductId = null;
							Document.ProductNew.LinkedSIMSerial = null;
							Document.ProductNewLinkedSIM = null;
							this.Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
							break;
						// Cancel discards the phone just chosen as well. SetFocus below then lands
						// on the new serial field if the earlier fields are already filled.
						case UnlinkResult.Cancel:
							Document.ProductNew = null;
							Document.ProductNewLinkedSIM = null;
							Screen.textEditorNewESNIMEI.Text = string.Empty;
							Screen.textEditorNewPhoneModel.Text = string.Empty;
							Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
							Screen.textEditorNewESNIMEI.ClearUndo();
							break;
					}
				}
			}
			else
			{
				Document.ProductNewLinkedSIM = null;
				this.Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
			}

			SetFocus();
		}

		private void TextEditorNewESNIMEI_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				LookupNewPhoneByESNIMEI();
			}
		}

		private void TextEditorNewESNIMEI_Leave(object sender, EventArgs e)
		{
			LookupNewPhoneByESNIMEI();
		}

        private void LookupNewPhoneByESNIMEI()
        {
			string imei = Screen.textEditorNewESNIMEI.Text;

			if (string.IsNullOrEmpty(imei))
            {
				RestoreOriginalIMEI();
				return;
			}

			// Same serial as the current pick (case-sensitive compare): skip the lookup and only
			// move focus.
			if (Document.ProductNew != null && imei.Equals(Document.ProductNew.Serial))
			{
				SetFocus();
				return;
			}

			// First tries the typed serial as an in-stock item of the user's default store.
			ProductDescription newP = GetProductDescriptionStock(imei);
			if (newP != null)
			{
				// Only category 1 is accepted. Any other category is refused and the previous
				// value is restored.
				if (newP.SystemCategory != 1)
				{
					MessageBox.Show(Properties.Resources.ErrorProductCategoryLookedUpNew, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					RestoreOriginalIMEI();
					return;
				}

				if (!CheckForDuplicate(newP))
					return;

				Document.ProductNew = newP;

				Screen.textEditorNewESNIMEI.Text = newP.Serial;
				Screen.textEditorNewPhoneModel.Text = newP.ShortDescription;
				Screen.textEditorNewESNIMEI.ClearUndo();

				// Here the link fields come from the stock record itself, so SellTogether only
				// attaches the SIM description, while Unlink clears them.
				if (!string.IsNullOrEmpty(Convert.ToString(Document.ProductNew.LinkedSIMSerial)))
				{
					ProductDescription productSIM = GetProductDescriptionStock(
						Convert.ToString(Document.ProductNew.LinkedSIMSerial),
						(int)Document.ProductNew.LinkedSIMProductId
					);

					if (productSIM != null)
					{
						switch (UnlinkSim(productSIM))
						{
							case UnlinkResult.SellTogether:
								Document.ProductNewLinkedSIM = productSIM;
								this.Screen.labelNewPhoneLinkedSIMModel.Text = productSIM.Serial + ": " + productSIM.ShortDescription;
								break;
							case UnlinkResult.Unlink:
								Document.ProductNew.LinkedSIMProductId = null;
								Document.ProductNew.LinkedSIMSerial = null;
								Document.ProductNewLinkedSIM = null;
								this.Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
								break;
							case UnlinkResult.Cancel:
								Document.ProductNew = null;
								Document.ProductNewLinkedSIM = null;
								Screen.textEditorNewESNIMEI.Text = string.Empty;
								Screen.textEditorNewPhoneModel.Text = string.Empty;
								Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
								Screen.textEditorNewESNIMEI.ClearUndo();
								break;
						}
					}
				}
				else
				{
					Document.ProductNewLinkedSIM = null;
					this.Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
				}

				SetFocus();
				return;
			}

			// The serial was not found in stock, or its quantity is 0. This falls back to the same
			// product-then-serial pick as the button, and the typed text is not used.
			if (!(GetProductFromProductManager() is Ps_ProductsItem product))
			{
				RestoreOriginalIMEI();
				return;
			}
			if (!(GetSerialFromStockViewer(product) is DataRow serial))
			{
				RestoreOriginalIMEI();
				return;
			}

			ProductDescription productNew = new ProductDescription(product);
			productNew.Serial = Convert.ToString(serial["Serial"]);
			productNew.Serial2 = Convert.ToString(serial["Serial2"]);
			productNew.Serial3 = Convert.ToString(serial["Serial3"]);
			productNew.Serial4 = Convert.ToString(serial["Serial4"]);

			if (!CheckForDuplicate(productNew))
				return;

			Document.ProductNew = productNew;
			Screen.textEditorNewESNIMEI.Text = Convert.ToString(serial["Serial"]);
			Screen.textEditorNewPhoneModel.Text = product.ShortDescription;
			Screen.textEditorNewESNIMEI.ClearUndo();

			// In this path a linked SIM, if the description carries one, is attached without
			// showing the unlink dialog.
			if (!string.IsNullOrEmpty(Convert.ToString(Document.ProductNew.LinkedSIMSerial)))
			{
				ProductDescription productSIM = GetProductDescriptionStock(
					Convert.ToString(Document.ProductNew.LinkedSIMSerial),
					(int)Document.ProductNew.LinkedSIMProductId
				);

				if (productSIM != null)
				{
					Document.ProductNewLinkedSIM = productSIM;
					this.Screen.labelNewPhoneLinkedSIMModel.Text = productSIM.Serial + ": " + productSIM.ShortDescription;
				}
			}
			else
			{
				Document.ProductNewLinkedSIM = null;
				this.Screen.labelNewPhoneLinkedSIMModel.Text = string.Empty;
			}

			SetFocus();
		}

		/// <summary>
		/// Processes pending window messages first. It then focuses the first control in this order
		/// that still needs input: account-active box, start date, returned serial, new serial,
		/// then OK if it is enabled. If everything is filled and OK is disabled, focus stays where
		/// it is.
		/// </summary>
		private void SetFocus()
        {
			Application.DoEvents();

			if (!Screen.checkEditorAccountActive.Checked)
				Screen.checkEditorAccountActive.Focus();
			else if (!(Screen.dateTimeAccountStartDate.Value is DateTime))
				Screen.dateTimeAccountStartDate.Focus();
			else if (Document.ProductReturn == null)
				Screen.textEditorReturnedESNIMEI.Focus();
			else if (Document.ProductNew == null)
				Screen.textEditorNewESNIMEI.Focus();
			else if (Screen.buttonOK.Enabled)
				Screen.buttonOK.Focus();
		}

		/// <summary>
		/// OK keeps the SIM with the phone. Ignore unlinks it on the server through UnlinkSIM2
		/// before returning Unlink. Cancel, and any other dialog result, count as Cancel.
		/// </summary>
		private UnlinkResult UnlinkSim(ProductDescription sim)
        {
			DialogResult result;
			using (FRUUnlinkDialog f = new FRUUnlinkDialog())
			{
				f.MdiParent = null;
				// The label's own text is used as a format string, with the SIM serial as argument
				// 0 and its description as argument 1.
				f.labelModel.Text = string.Format(f.labelModel.Text, sim.Serial, sim.ShortDescription);
				result = f.ShowDialog(Screen);
			}

			switch (result)
            {
				case DialogResult.OK:
					return UnlinkResult.SellTogether;
				case DialogResult.Ignore:
					TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(sim.ProductID, sim.Serial));
					return UnlinkResult.Unlink;
				case DialogResult.Cancel:
					return UnlinkResult.Cancel;
			}

			return UnlinkResult.Cancel;
		}

		/// <summary>
		/// Undo for a failed or cancelled pick: shows the current ProductNew serial again, or
		/// empties the field when no new product is chosen.
		/// </summary>
		private void RestoreOriginalIMEI()
		{
			if (Document.ProductNew != null)
			{
				Screen.textEditorNewESNIMEI.Text = Document.ProductNew.Serial;
			}
			else
			{
				Screen.textEditorNewESNIMEI.Text = string.Empty;
			}
		}

		/// <summary>
		/// Opens the serial inventory viewer for one product in the login store, with single
		/// selection and the product type chooser locked. Returns the first selected row, or null
		/// when the viewer closes without a selection.
		/// </summary>
		private DataRow GetSerialFromStockViewer(Ps_ProductsItem product)
		{
			ProductInventoryViewer page = new ProductInventoryViewer(WirelessClient.ApplicationClient.Instance,
				(int)INVENTORY_TYPE.Serial, WorkspaceCore.GetCurrentLoginedStoreID(),
				product.ID,
				product.ShortDescription,
				false, -1, new string[0], 13);
			page.MdiParent = null;
			page.SetSelectMode(SelectModeState.Single);
			page.SetEnableProductTypeChooser(false);
			page.OnSelectSerialItemEvent += Viewer_OnSelectSerialItemEvent;

			// Cleared so that a selection from an earlier viewer is not returned when this one
			// closes without a choice.
			_dataRow = null;
			try
			{
				page.ShowDialog();
			}
			finally
			{
				// The handler is detached and the page disposed even if ShowDialog throws.
				page.OnSelectSerialItemEvent -= Viewer_OnSelectSerialItemEvent;
				page.Dispose();
			}
			
			if (_dataRow == null || _dataRow.Length == 0)
				return null;

			return _dataRow[0];
		}

		private void Viewer_OnSelectSerialItemEvent(DataRow[] v_DataRow) => this._dataRow = v_DataRow;

		/// <summary>
		/// Opens the product manager search task as a modal dialog with inactive products excluded.
		/// Its category combo, reached by reflection on the page's cbxSystemCategory field, is
		/// fixed to index 2 and disabled. Returns the selected item, or null unless the dialog ends
		/// with OK.
		/// </summary>
		private Ps_ProductsItem GetProductFromProductManager()
		{
			object[] pars = new object[] { WirelessClient.ApplicationClient.Instance, false, 4, -1, (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"), -1 };
			ISearchPage page = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", pars);
			(page as MelreVex.Manage.Product.ProductManager).IsFRU = true;
			page.AllowSelectNotActive = false;
			page.Initialize(null);
			ComboBox comboBox = page.GetType().GetField("cbxSystemCategory").GetValue(page) as ComboBox;
			comboBox.SelectedIndex = 2;
			comboBox.Enabled = false;

			if (((Form)page).ShowDialog(Screen) != DialogResult.OK)
				return null;

			return page.SelectedItem as Ps_ProductsItem;
		}

		/// <summary>
		/// Queries CashRegister.ReceiveProductDescription for in-stock items with this serial in
		/// the user's default store. Returns the first result, or null when there are none or the
		/// first has quantity 0. The wait cursor is reset in finally even when the call throws.
		/// </summary>
		public ProductDescription GetProductDescriptionStock(string serial)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Hashtable ht = new Hashtable();
				ht["StoreID"] = new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore };
				ht["Serial"] = new string[] { serial };
				ht["IsOnlyInStokItem"] = true;
				ht["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
				ht["OperationType"] = 2;

				ProductDescription[] products = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", ht);
				if (products.Length == 0 || products[0].Quantity == 0)
					return null;

				return products[0];
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Same query, also narrowed by product ID. It is used to resolve a linked SIM from the
		/// serial and product ID recorded on the phone.
		/// </summary>
		public ProductDescription GetProductDescriptionStock(string serial, int productId)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Hashtable ht = new Hashtable();
				ht["StoreID"] = new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore };
				ht["Serial"] = new string[] { serial };
				ht["ProductID"] = new int[] { productId };
				ht["IsOnlyInStokItem"] = true;
				ht["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");
				ht["OperationType"] = 2;

				ProductDescription[] products = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", ht);
				if (products.Length == 0 || products[0].Quantity == 0)
					return null;

				return products[0];
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Refuses a new product that has the same serial (ignoring case) and the same product ID
		/// as the returned phone. For example, returned 'ab12' with ID 5 against new 'AB12' with ID
		/// 5 is refused, while 'AB12' with ID 6 passes. On refusal it shows a message, restores the
		/// field and returns false.
		/// </summary>
		private bool CheckForDuplicate(ProductDescription productNew)
        {
			if (Document.ProductReturn != null
				&& Document.ProductReturn.Serial.Equals(productNew.Serial, StringComparison.OrdinalIgnoreCase)
				&& productNew.ProductID == Document.ProductReturn.ProductID)
			{
				MessageBox.Show(Properties.Resources.ErrorDuplicateNewSerials, WorkspaceCore.MessageBoxCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				RestoreOriginalIMEI();
				return false;
			}
			return true;
		}

		#endregion
	}
}
