/*
 * Lets the user choose the phone being returned and stores it in Document.ProductReturn. The
 * choice comes either from a typed serial or from the product manager followed by the trade-in
 * serial scanner. A typed serial is looked up in the default store without a stock filter. If it
 * is not found, the user picks a product and the typed text becomes that product's serial. Each
 * path refuses a match with Document.ProductNew, and a failed or cancelled pick restores the
 * previous serial or clears the field.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
	internal class SelectReturnedProductService : FRUProcessServiceBase
	{
		protected override void OnInitialized()
		{
			Screen.buttonChooseReturnedPhone.Click += ButtonChooseReturnedPhone_Click;
			Screen.textEditorReturnedESNIMEI.KeyDown += TextEditorReturnedESNIMEI_KeyDown;
			Screen.textEditorReturnedESNIMEI.Leave += TextEditorReturnedESNIMEI_Leave;
		}

        #region Public Methods

        public override void Invoke() { }

        #endregion

        #region Private Methods

        private void ButtonChooseReturnedPhone_Click(object sender, EventArgs e)
        {
			if (!(GetProductFromProductManager() is Ps_ProductsItem product))
			{
				RestoreOriginalIMEI();
				return;
			}

			// Opens the trade-in scanner for the chosen product against the default store's
			// location version. Cancel abandons the pick.
			SerialScanner scanner = new SerialScanner();
			LocationItem viewerStore = DictionarySource.LookupDictionaryObject("Locations", WirelessClient.ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, false) as LocationItem;
			if (scanner.OpenTradeIn(product.ID,
					viewerStore.LastVersionID,
					Screen,
					product.ShortDescription,
					new System.Collections.Generic.List<string>()) == DialogResult.Cancel)
			{
				RestoreOriginalIMEI();
				return;
			}

			ProductDescription productReturn = new ProductDescription(product);

			// Row 0 of the scanner's table supplies Serial. Serial2 to Serial4 are copied only
			// when the table has those columns.
			productReturn.Serial = Convert.ToString(scanner.Serials.Rows[0]["Serial"]);
			if (scanner.Serials.Columns.Contains("Serial2"))
			{
				productReturn.Serial2 = Convert.ToString(scanner.Serials.Rows[0]["Serial2"]);
			}
			if (scanner.Serials.Columns.Contains("Serial3"))
			{
				productReturn.Serial3 = Convert.ToString(scanner.Serials.Rows[0]["Serial3"]);
			}
			if (scanner.Serials.Columns.Contains("Serial4"))
			{
				productReturn.Serial4 = Convert.ToString(scanner.Serials.Rows[0]["Serial4"]);
			}

			if (!CheckForDuplicate(productReturn))
				return;

			Document.ProductReturn = productReturn;
			Screen.textEditorReturnedESNIMEI.Text = productReturn.Serial;
			Screen.textEditorReturnedESNIMEI.ClearUndo();
			Screen.textEditorReturnedPhoneModel.Text = product.ShortDescription;
		}

		private void TextEditorReturnedESNIMEI_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				LookupReturnPhoneByESNIMEI();
			}
		}

		private void TextEditorReturnedESNIMEI_Leave(object sender, EventArgs e)
        {
			LookupReturnPhoneByESNIMEI();
        }

        private void LookupReturnPhoneByESNIMEI()
        {
			if (string.IsNullOrEmpty(Screen.textEditorReturnedESNIMEI.Text))
			{
				RestoreOriginalIMEI();
				return;
			}

			// Unchanged serial (case-sensitive compare): no lookup, and focus moves straight on to
			// the new serial field.
			if (Document.ProductReturn != null && Screen.textEditorReturnedESNIMEI.Text.Equals(Document.ProductReturn.Serial))
			{
				Screen.textEditorNewESNIMEI.Focus();
				return;
			}

			ProductDescription returnP = GetProductDescriptionStock(Screen.textEditorReturnedESNIMEI.Text);
			if (returnP != null)
            {
				// A found item must be category 1; otherwise it is refused and the field is
				// restored.
				if (returnP.SystemCategory != 1)
				{
					MessageBox.Show(Properties.Resources.ErrorProductCategoryLookedUp, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
					RestoreOriginalIMEI();
					return;
				}

				if (!CheckForDuplicate(returnP))
					return;
			}
			
			// Unknown serial: the product comes from the product manager and the typed text is
			// kept as its serial, so a phone that is not in inventory can still be entered.
			if (returnP == null)
			{
				if (!(GetProductFromProductManager() is Ps_ProductsItem product))
				{
					RestoreOriginalIMEI();
					return;
				}

				returnP = new ProductDescription(product);

				returnP.Serial = Screen.textEditorReturnedESNIMEI.Text;

				if (!CheckForDuplicate(returnP))
					return;
			}

			Document.ProductReturn = returnP;
			Screen.textEditorReturnedESNIMEI.Text = returnP.Serial;
			Screen.textEditorReturnedPhoneModel.Text = returnP.ShortDescription;
			Screen.textEditorReturnedESNIMEI.ClearUndo();
			// Every successful pick by text moves focus on to the new phone field.
			Screen.textEditorNewESNIMEI.Focus();
		}

		private void RestoreOriginalIMEI()
		{
			if (Document.ProductReturn != null)
			{
				Screen.textEditorReturnedESNIMEI.Text = Document.ProductReturn.Serial;
			}
			else
			{
				Screen.textEditorReturnedESNIMEI.Text = string.Empty;
			}
		}

		private Ps_ProductsItem GetProductFromProductManager()
		{
			object[] pars = new object[] { WirelessClient.ApplicationClient.Instance, false, 4, -1, (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"), -1 };
			ISearchPage page = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", pars);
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
		/// Unlike the new-product lookup, no stock flag, operation type or quantity check is
		/// applied, so any item with this serial in the default store matches. Returns the first
		/// result, or null if there are none.
		/// </summary>
		public ProductDescription GetProductDescriptionStock(string serial)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				Hashtable ht = new Hashtable();
				ht["StoreID"] = new int[] { WirelessClient.ApplicationClient.Instance.UserDefaultStore };
				ht["Serial"] = new string[] { serial };
				ht["CostEvaluationMethod"] = (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod");

				ProductDescription[] products = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", ht);
				if (products.Length == 0)
					return null;

				return products[0];
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

        /// <summary>
        /// Refuses a returned product with the same serial (ignoring case) and the same product ID
        /// as Document.ProductNew, showing a message and restoring the field.
        /// </summary>
        private bool CheckForDuplicate(ProductDescription productReturn)
        {
            if (Document.ProductNew != null 
                && Document.ProductNew.Serial.Equals(productReturn.Serial, StringComparison.OrdinalIgnoreCase)
                && Document.ProductNew.ProductID == productReturn.ProductID)
            {
                MessageBox.Show(Properties.Resources.ErrorDuplicateReturnedSerials, WorkspaceCore.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                RestoreOriginalIMEI();
                return false;
            }
			return true;
        }

        #endregion
    }
}
