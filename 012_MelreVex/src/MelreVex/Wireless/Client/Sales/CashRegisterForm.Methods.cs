using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Documents;
using ValnoLia.Modules;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Documents;
using MelreVex.Wireless.Documents.Sales;
using Infragistics.Win.UltraWinGrid;
using cfg.core;
using GUIPOSModeType = MelreVex.Wireless.Client.Sales.GuiPosMode;
using SystemCategory = MelreVex.Wireless.Client.Sales.ProductSystemCategoryEnum;

namespace MelreVex.Wireless.Client.Sales
{
	public partial class CashRegisterForm
	{
		/// <summary>
		/// Do include taxes to the receipt
		/// </summary>
		private void DoIncludeTax()
		{
			bool changed = false;

			foreach (SaleItem item in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
			{
				if (item.IsCompleted)
				{
					// The |= operator makes every completed item get its tax applied, since there
					// is no short-circuit. The warning is then shown once if any item changed.
					changed |= item.DoIncludeTax(TaxCalculator);
				}
			}

			if (changed)
			{
				MessageBox.Show(this, ResManager.GetString(ResourceMessage.Warning_TaxRebeated), ResManager.GetString(ResourceMessage.Information), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// End edit current rows
		/// </summary>
		private void EndEdit()
		{
			// Marks editing of the current row as finished.
			_IsEdit = false;
		}

		/// <summary>
		/// call create a new line
		/// </summary>
		private void EndEditNewLine()
		{
			// The flag is cleared before the new line is created.
			_IsEditNewLine = false;
			CreateNewLine();
		}

		/// <summary>
		/// call create a new line for return process
		/// </summary>
		private void EndEditNewLineReturn()
		{
			// The return line is created first so that the active row holds the new item checked
			// below.
			_IsEditNewLine = false;
			CreateNewLineReturn();
			if (GetCurrentSaleItem().ProductDescription.InventoryType == InventoryType.SerialRequired)
			{
				// A serial-required line without a serial sends focus to the Serial cell.
				// Otherwise another new line is started.
				if (((SaleItem)dgSaleItems.ActiveRow.ListObject).Serial == string.Empty)
				{
					dgSaleItems.ActiveCell = dgSaleItems.ActiveRow.Cells["Serial"];
				}
				else
				{
					BeginEditNewLine();
				}
			}
			else
			{
				dgSaleItems.ActiveCell = dgSaleItems.ActiveRow.Cells["Quantity"];
			}
			// Edit mode starts on whichever cell was chosen above.
			dgSaleItems.PerformAction(UltraGridAction.EnterEditMode);
		}

		/// <summary>
		/// End internal update
		/// </summary>
		private void EndInternalUpdate()
		{
			_internalUpdate = false;
		}

		/// <summary>
		/// Is control has parent item like Collection
		/// </summary>
		/// <param name="control">target</param>
		/// <returns>Is control has parent item like Collection</returns>
		private Control FindGrid(Control control)
		{
			if (control == null)
			{
				return null;
			}

			// The recursion climbs through parents until it finds an UltraGrid. It returns null at
			// a control whose exact type is Control, or when there is no parent.
			return control is UltraGrid ? control : control.GetType() == typeof(Control) ? null : FindGrid(control.Parent);
		}

		/// <summary>
		/// Get row by product id
		/// </summary>
		/// <param name="item">Sale Item</param>
		/// <returns>Row or null</returns>
		private UltraGridRow FindGridRowBy(SaleItem item)
		{
			foreach (UltraGridRow row in dgSaleItems.Rows)
			{
				if (row.ListObject == item)
				{
					return row;
				}
			}
			// An item that is not bound to any grid row is treated as an error and throws.
			throw new ArgumentNullException("SaleReceiptItem was not found");
		}

		/// <summary>
		/// Clear all event listener for this from
		/// </summary>
		private void FreeCashRegister()
		{
			// event on numeric editor
			numericEditor.ValueChanged -= new EventHandler(numericEditor_ValueChanged);

			// form events
			Activated -= new EventHandler(CashRegisterForm_Activated);
			Closed -= new EventHandler(CashRegisterForm_Closed);
			Closing -= new System.ComponentModel.CancelEventHandler(CashRegisterForm_Closing);
			FormClosed -= new FormClosedEventHandler(CashRegisterForm_FormClosed);

			// free prepaid control on newpos
			if (!_isciustomerinfoinitialized && ((GUIPOSModeType)Config.GetConfigurationParameter("CashRegister.GuiPOSMode")) == GUIPOSModeType.EnableNewEmbedded)
			{
				CashRegisterInfoControlNewButtons customerPanelN = _customerPanelN;
				if (customerPanelN != null)
				{
					customerPanelN.OnReturnClicked -= customerPanelN_OnReturnClicked;
					customerPanelN.OnSellClicked -= customerPanelN_OnSellClicked;
					customerPanelN.OnScanned -= customerPanelN_OnScanned;
					customerPanelN.OnStartOver -= customerPanelN_OnStartOver;
					customerPanelN.ReturnClick -= customerPanelN_ReturnClick;
					customerPanelN.OnProductManagerClicked -= customerPanelN_OnProductManagerClicked;
					customerPanelN.OnOperationsClicked -= customerPanelN_OnOperationsClicked;
				}
				if (_totalInfo is TotalControlButtons totalControlButtons)
				{
					totalControlButtons.Click -= GotoCoupons;
					totalControlButtons.includeTax.CheckedChanged -= includeTax_CheckedChanged;
                    totalControlButtons.OnStartOver -= customerPanelN_OnStartOver;
                    totalControlButtons.ReturnClick -= customerPanelN_ReturnClick;
				}
			}

			// Customer event
			if (CustomerPanel.Slip.etb_Customer != null)
			{
				CustomerPanel.Slip.etb_Customer.FinishSelecting -= etb_Customer_FinishSelecting;

				CustomerPanel.Slip.etb_Customer.SelectedObjectChanged -= etb_Customer_SelectedObjectChanged_ForActivation;
				CustomerPanel.Slip.etb_Customer.BeforeSelectedObjectChanged -= etb_Customer_BeforeSelectedObjectChanged;
				CustomerPanel.Slip.etb_Customer.SelectedObjectChanged -= etb_Customer_SelectedObjectChanged;
			}

			// Sale Items data source event
			cashRegisterProcessComponent.CurrentReceipt.SaleItems.ListChanged -= _saleItemsDataSource_ListChanged;

			// control event
			btnTaxIncluded.Click -= new EventHandler(btnTaxIncluded_Click);
			btnAddActivation.Click -= new EventHandler(btnAddActivation_Click);
			btnDeleteSaleItem.Click -= new EventHandler(btnDeleteSaleItem_Click);
			btnTender.Click -= new EventHandler(btnTender_Click);
			btnClose.Click -= new EventHandler(btnClose_Click);

			// menu event
			miOpenCloseRegister.Click -= new EventHandler(miOpenCloseRegister_Click);
			miNewSale.Click -= new EventHandler(miNewSale_Click);
			miNewReturn.Click -= new EventHandler(miNewReturn_Click);
			miDropCash.Click -= new EventHandler(miDropCash_Click);
			miPickUpCash.Click -= new EventHandler(miPickUpCash_Click);
			miAddActivation.Click -= new EventHandler(miAddActivation_Click);
			miDeleteProduct.Click -= new EventHandler(miDeleteProduct_Click);
			miIncludeTax.Click -= new EventHandler(miIncludeTax_Click);
			miStartEdit.Click -= new EventHandler(miStartEdit_Click);
			miTender.Click -= new EventHandler(miTender_Click);
			miShowHideCustomer.Click -= new EventHandler(miShowHideCustomer_Click);

			// totals event
			_totals.TotalsChanged -= new EventHandler(_totals_TotalsChanged);

			// free unmaged resource
			numericEditor.Dispose();
			_actions.Clear();
			_totals.Dispose();
			keyMappingEnter.Dispose();
			keyMappingEnterSetEditMode.Dispose();

			// Only the focus-looker timer is checked for null. The quantity and focus timers must
			// exist when this runs.
			if (_focuslookertimer != null)
			{
				_focuslookertimer.Stop();
				_focuslookertimer.Tick -= new EventHandler(_focuslookertimer_Tick);
			}
			// The field is cleared even when the timer was already null.
			_focuslookertimer = null;

			_qtyTimer.Stop();
			_qtyTimer.Tick -= new EventHandler(qtyTimer_Tick);
			_qtyTimer = null;

			_timerFocus.Stop();
			_timerFocus.Tick -= new EventHandler(_timerFocus_Tick);
			_timerFocus = null;

			_controller.Cleanup();
			_controller = null;

			// GC
			GC.GetTotalMemory(true);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}

		/// <summary>
		/// Retrieve LockUp from current row
		/// </summary>
		/// <returns>concrte look up value</returns>
		private string GetCurrentRowLookUp()
		{
			object value = currentUtraGridRow.Cells[_lookUpColumnnProductID].Value;
			if (value == null || value == DBNull.Value)
			{
				return string.Empty;
			}
			return Convert.ToString(value);
		}

		/// <summary>
		/// Retrieve SaleItem for current row
		/// </summary>
		/// <returns>current sale item</returns>
		private SaleItem GetCurrentSaleItem()
		{
			return dgSaleItems.ActiveRow == null ? null : (SaleItem)dgSaleItems.ActiveRow.ListObject;
		}

		/// <summary>
		/// Is allow perform DropCash operation
		/// </summary>
		/// <returns>Is allow perform DropCash operation</returns>
		private bool GetDropCashPermision()
		{
			return btnDropCashPermission;
		}

		/// <summary>
		/// Get EPIN info by ID
		/// </summary>
		/// <param name="ePinID">EPIN id</param>
		/// <returns>EPIN or null</returns>
		private ProductDescription GetEPinDescription(int ePinID)
		{
			Hashtable parameters = new Hashtable();
			parameters["ePinID"] = ePinID;
			parameters["storeID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
			// Only the first description returned is used, and an empty result throws.
			return (TransportFacade.CallDac("CashRegister.ReceiveEPinDescription", parameters) as ProductDescription[])[0];
		}

		/// <summary>
		/// Retrieve product by SaleItem look up feald
		/// </summary>
		/// <param name="lookUpValue">key value</param>
		/// <returns>sale item filled with a concrete product by LookUp value</returns>
		private bool GetFromProductManager(string lookUpValue)
		{
			// The fourth argument is 18 in Exchange mode and 4 otherwise.
			ISearchPage dac = TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", new object[] { WirelessClient.ApplicationClient.Instance, false, Mode == CashRegisterModeType.Exchange ? 18 : 4, -1, (int)Config.GetConfigurationParameter("Sales.CostEvaluationMethod"), -1});
			dac.AllowSelectNotActive = false;
			dac.Initialize(null);
			// An empty look-up opens the product manager with no filters.
			if (lookUpValue != string.Empty)
			{
				// Load filler form within without save
				Hashtable filters = new Hashtable();
				filters["LookUp"] = lookUpValue;
				filters["InvokeParent"] = "CashRegister";
				dac.SetFilters(filters);
			}

			// If the dialog is cancelled, nothing is added and the method returns false.
			if (((Form)dac).ShowDialog(this) != DialogResult.OK)
			{
				((Form)dac).Dispose();
				return false;
			}

			Ps_ProductsItem psProductItem = (Ps_ProductsItem)dac.SelectedItem;
			((Form)dac).Dispose();

			if (psProductItem == null)
				return false;
			if (psProductItem.SystemCategory == (int)SystemCategory.ePin)
			{
				// The e-PIN path is taken in every mode except a return that has no item from a
				// receipt. In that case the e-PIN falls through to the regular product path below.
				if (Mode != CashRegisterModeType.Return
				    || Mode == CashRegisterModeType.Return
				    && ReturnHasItemFromReceipt)
				{
					SaleItem saleItem = GetEPinDescription(psProductItem.ID);
					saleItem.ProductType = "EPN";
					saleItem.IsCompleted = true;
					// add this item to CR
					SetCurrentSaleItem(saleItem);

					return true;
				}
			}

			ProductDescription productDescription = new ProductDescription(psProductItem.ID,
				psProductItem.UPC,
				psProductItem.ShortDescription,
				Convert.ToDecimal(psProductItem.MinSalePrice),
				psProductItem.Active,
				psProductItem.SystemCategory,
				string.Empty,
				psProductItem.StoreId,
				(double)psProductItem.TaxRate,
				psProductItem.Quantity,
				(InventoryType)psProductItem.InventoryType,
				Convert.ToDecimal(psProductItem.MinSalePrice),
				psProductItem.RetailSalePrice,
				psProductItem.TaxCode,
				psProductItem.ProductCost,
				psProductItem.IsTaxable
				);

			if (!string.IsNullOrEmpty(psProductItem.TaxIDs.Trim()) && !string.IsNullOrEmpty(psProductItem.TaxValues.Trim()))
			{
				string[] taxIDs = psProductItem.TaxIDs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				string[] taxVal = psProductItem.TaxValues.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				// TaxIDs are comma separated and TaxValues are semicolon separated, and they are
				// paired by position. For example, "3,7" with "0.05;0.02" gives (3, 0.05, 0) and
				// (7, 0.02, 0). TaxValues must hold at least as many entries as TaxIDs, and both
				// must parse, or this line throws.
				productDescription.TaxList = taxIDs.Select((t, i) => new Tuple<int, decimal, decimal>(int.Parse(t), decimal.Parse(taxVal[i]), decimal.Zero)).ToArray();
			}


			ProductDescription[] serials = CheckSerial(psProductItem);
			if (serials != null)
			{
				// A null result means the product goes through the non-serial path. An empty array
				// means nothing was chosen, so nothing is added.
				if (serials.Length == 0) return false;
				try
				{
					((ICashRegister)this).BeginUpdate();
					foreach (ProductDescription ei in serials)
					{
						SaleItem i = ei;
						// this item for CR
						if (Mode == CashRegisterModeType.Return && !ReturnHasItemFromReceipt)
						{
							i.valueTaxOption = ei.valueOfTax;
							i.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)ei.MethodOfTax;
							i.Discount = ei.Discount;
							i.EquipmentRebate = ei.EquipmentRebate;
							if (!string.IsNullOrEmpty(i.Serial))
							{
								ProductDescription pd = GetProductDescription(ei.ProductID, ei.Serial);
								if (pd != null)
								{
									i.valueMethodOfTaxCalculation = (SaleItem.MethodOfTaxCalculationType)(pd).MethodOfTax;
									i.valueTaxOption = pd.valueOfTax;
									i.Discount = pd.Discount;
									i.EquipmentRebate = pd.EquipmentRebate;
								}
							}
						}
						// Only serial-required items in a return without a receipt get the
						// activated-phone flag and the negated tax value.
						if (Mode == CashRegisterModeType.Return && (i.ProductDescription.InventoryType == InventoryType.SerialRequired) && !ReturnHasItemFromReceipt)
						{
							ProductDescription pd = GetProductDescription(i.ProductID, ei.Serial);
							if (pd != null)
							{
								i.IsActivatedPhoneReturn = IsActivatedPhoneReturn(pd.IsAllowedTaxChange);
								// The tax on an activated phone return is always stored as zero or
								// negative, so an original tax of 5.00 becomes -5.00 and -5.00
								// stays -5.00.
								i.ActivatedReturnPhoneTaxValue = pd.OriginalTaxValue > 0 ? -pd.OriginalTaxValue : pd.OriginalTaxValue;
							}
						}
						SetCurrentSaleItem(i);
					}
				}
				finally
				{
					((ICashRegister)this).EndUpdate();
				}
				return true;
			}
			else
			{
				if (Mode == CashRegisterModeType.Return)
				{
					if (productDescription.InventoryType == InventoryType.SerialRequired)
					{
						// The store context must be set before reading Sales.Action so the value
						// comes from the current store.
						Config.GetLocalEnvironment().SetActiveContext(WirelessClient.ApplicationClient.GetCurrentStoreIdentity());

						// With this setting, a serial-required return picked from the catalog is
						// dropped and the method returns false.
						if ((String)Config.GetLocalEnvironment().GetConfigurationParameter(ConfigurationParameterManager.GetByName("Sales.Action")) == "Not warn and not process")
						{
							return false;
						}
					}
				}

				CashRegisterProductLookUp plookup = SearchProduct(productDescription.ProductID, productDescription.UPC,
					productDescription.Serial);
				if (plookup == null || plookup.Products.Count == 0)
				{
					return false;
				}
				// With one match, the looked-up description replaces the one built from the
				// catalog row. With several matches, the first one with the same ProductID is
				// used, and if none has it, the catalog-built description stays.
				if (plookup.Products.Count == 1)
				{
					productDescription = (ProductDescription)plookup.Products[0];
				}
				if (plookup.Products.Count > 1)
				{
					int
						ip =
							productDescription
								.ProductID;
					foreach (ProductDescription item in plookup.Products)
					{
						if (item.ProductID == ip)
						{
							productDescription = item;
							break;
						}
					}
				}
				// add this item to CR
				SetCurrentSaleItem(productDescription);

                // delete items with quantity <= 0
                try
                {
                    // The flag stays set for the whole batch delete and is cleared in finally,
                    // even if a delete throws.
                    _quietDelete = true;
                    // Items are collected first and deleted afterwards, because removing from
                    // SaleItems while enumerating it would break the enumeration.
                    List<SaleItem> lstToRemove = new List<SaleItem>(cashRegisterProcessComponent.CurrentReceipt.SaleItems.Count);
                    foreach (SaleItem saleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
                    {
                        try
                        {
                            if (Mode == CashRegisterModeType.Sale || Mode == CashRegisterModeType.Exchange)
                            {
                                // Removal applies only in Sale or Exchange mode, only to
                                // regular-inventory items with stock of zero or less, and only
                                // when negative sales are disallowed. An item whose check throws
                                // is kept.
                                if (saleItem.ProductDescription.Quantity <= 0
                                    && saleItem.ProductDescription.InventoryType == InventoryType.Regular
                                    && !(bool)Config.GetConfigurationParameter("Sales.AllowNegativeSale"))
                                {
                                    lstToRemove.Add(saleItem);
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    foreach (SaleItem saleItem in lstToRemove)
                    {

                        try
                        {
                            UltraGridRow gridRow = null;
                            // The grid row is found by the item's position in SaleItems, so grid
                            // row order must match list order.
                            gridRow = dgSaleItems.Rows[cashRegisterProcessComponent.CurrentReceipt.SaleItems.IndexOf(saleItem)];
                            gridRow.Selected = true;
                            gridRow.Activate();
                            // Selection and activation are processed before the delete handler
                            // runs, because the handler works on the active row.
                            Application.DoEvents();

                            btnDeleteSaleItem_Click(this, EventArgs.Empty);
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    _quietDelete = false;
                }

                ((ICashRegister)this).EndUpdate();
				return true;
			}
		}

		/// <summary>
		/// IsActivatedPhoneReturn
		/// </summary>
		private static int IsActivatedPhoneReturn(int value)
		{
			// Maps the stored flag so that 0 becomes 1 and 1 becomes 0, while anything above 1
			// passes through unchanged. Negative input also goes through 1 - value, so -1 becomes
			// 2.
			if (value <= 1) return 1 - value;

			return value;
		}

		/// <summary>
		/// Retrieve LockUp from current row
		/// </summary>
		/// <param name="row">target row</param>
		/// <returns>concrte look up value</returns>
		private string GetLookUpValue(UltraGridRow row)
		{
			object value = null;
			// While the cell is being edited, the typed text lives in the editor, not in the cell
			// value. The cell editor is preferred over the column editor.
			if (row.Cells[_lookUpColumnnProductID].IsInEditMode)
			{
				if (row.Cells[_lookUpColumnnProductID].Editor != null)
				{
					value = row.Cells[_lookUpColumnnProductID].Editor.Value;
				}
				else if (row.Cells[_lookUpColumnnProductID].Column.Editor != null)
				{
					value = row.Cells[_lookUpColumnnProductID].Column.Editor.Value;
				}
			}
			else
			{
				value = row.Cells[_lookUpColumnnProductID].Value;
			}
			// Null and DBNull both give an empty look-up.
			if (value == null || value == DBNull.Value)
			{
				return string.Empty;
			}
			return Convert.ToString(value);
		}

		/// <summary>
		/// Retrieve original look up value
		/// </summary>
		/// <returns>original look up value</returns>
		private string GetOriginalLookUpValue()
		{
			return IsLookUpEmpty ? string.Empty : Convert.ToString(firstLookUpValue);
		}

		/// <summary>
		/// Is allow perform PickUpCash operation
		/// </summary>
		/// <returns>Is allow perform PickUpCash operation</returns>
		private bool GetPickUpCashPermision()
		{
			return btnPickUpCashPermission;
		}

		/// <summary>
		/// Get product description by serial, needed for return process
		/// </summary>
		/// <param name="productID">target product id</param>
		/// <returns>a product description that correspond search criteria or throw exception</returns>
		/// <exception cref="Exception">product not found</exception>
		private ProductDescription GetProductDescription(int productID)
		{
			// Passes -1 as the store.
			return GetProductDescription(productID, null, -1);
		}

		/// <summary>
		/// Get product description by serial, needed for return process
		/// </summary>
		/// <param name="productID">target product id</param>
		/// <param name="serial">target serial</param>
		/// <returns>a product description that correspond search criteria or throw exception</returns>
		/// <exception cref="Exception">product not found</exception>
		private ProductDescription GetProductDescription(int productID, string serial)
		{
			// A store value of -1 means StoreForProductDescription is unset, so the user's default
			// store is used instead.
			return GetProductDescription(productID, serial, StoreForProductDescription == -1 ? WirelessClient.ApplicationClient.Instance.UserDefaultStore : StoreForProductDescription);
		}
		/// <summary>
		/// Get value from product Editor or cell inner Editor
		/// </summary>
		private string GetProductEditorValue()
		{
			string result;
			if (!dgSaleItems.ActiveCell.IsInEditMode)
			{
				// A DBNull cell value reads as an empty string. In edit mode the column editor's
				// uncommitted value is read instead.
				result = dgSaleItems.ActiveCell.Value is DBNull ? string.Empty : Convert.ToString(dgSaleItems.ActiveCell.Value);
			}
			else
			{
				result = Convert.ToString(dgSaleItems.ActiveCell.Column.Editor.Value);
			}
			return result;
		}


		/// <summary>
		///  Get all serials in current receipt
		/// </summary>
		/// <returns>Serials in process</returns>
		private Hashtable GetSerialsInProcess()
		{
			// This maps each ProductID to every serial on the receipt, including empty serials and
			// duplicates.
			Hashtable htSerialPerProduct = new Hashtable();

			foreach (SaleItem saleItem in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
			{
				if (!htSerialPerProduct.ContainsKey(saleItem.ProductID))
				{
					htSerialPerProduct[saleItem.ProductID] = new ArrayList();
				}
				((ArrayList)htSerialPerProduct[saleItem.ProductID]).Add(saleItem.Serial);
			}
			return htSerialPerProduct;
		}

		/// <summary>
		/// Get suggested  item by product id
		/// </summary>
		/// <param name="productID">master product id</param>
		/// <returns>masters product item and sim if exists</returns>
		private SaleItem[] GetSuggestedItems(int productID)
		{
			ArrayList items = new ArrayList();

			foreach (SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
			{
				// Lines whose master is productID are collected. For each line that has a linked
				// SIM serial, the line matching both the linked SIM product and that serial is
				// added after it.
				if (si.SuggestItemMasterProductID != null && ((int)si.SuggestItemMasterProductID) == productID)
				{
					items.Add(si);

					if (si.ProductDescription.LinkedSIMSerial != null)
					{
						foreach (SaleItem esi in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
						{
							if (esi.ProductDescription != null)
							{
								int id = esi.ProductID;
								if (id.Equals(si.ProductDescription.LinkedSIM) && esi.Serial == si.ProductDescription.LinkedSIMSerial)
								{
									items.Add(esi);
								}
							}
						}
					}
				}
			}
			return (SaleItem[])items.ToArray(typeof(SaleItem));
		}

		/// <summary>
		/// Get suggested  item by product id
		/// </summary>
		/// <param name="productID">master product id</param>
		/// <param name="sibundle">bundle id</param>
		/// <returns>masters product item and sim if exists</returns>
		private SaleItem[] GetSuggestedItemsSi(int productID, Guid sibundle)
		{
			ArrayList items = new ArrayList();

			foreach (SaleItem si in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
			{
				// Same as GetSuggestedItems, but the master line must also belong to the given
				// bundle.
				if (si.SuggestItemMasterProductID != null && ((int)si.SuggestItemMasterProductID) == productID && sibundle == si.SI_BundleID)
				{
					items.Add(si);

					if (si.ProductDescription.LinkedSIMSerial != null)
					{
						foreach (SaleItem esi in cashRegisterProcessComponent.CurrentReceipt.SaleItems)
						{
							if (esi.ProductDescription != null)
							{
								int id = esi.ProductID;
								if (id.Equals(si.ProductDescription.LinkedSIM) && esi.Serial == si.ProductDescription.LinkedSIMSerial)
								{
									items.Add(esi);
								}
							}
						}
					}
				}
			}
			return (SaleItem[])items.ToArray(typeof(SaleItem));
		}
		/// <summary>
		/// Is allow perform Tender operation
		/// </summary>
		/// <returns>Is allow perform Tender operation</returns>
		private bool GetTenderPermision()
		{
			return true;
		}

		/// <summary>
		/// Is enabled horizontal navigation for current row
		/// </summary>
		/// <returns>Is enabled horizontal navigation for current row</returns>
		private bool IsHorizontalMoving(UltraGridCell currentCell)
		{
			// the current cell is in current row && the current cell is filled<br/>
			// definition of filled: the retails column or next to it have a set
			return currentCell.Row == currentUtraGridRow && !IsPreviusColumnIsEmpty;
		}

		/// <summary>
		/// Work on UltraGrid
		/// </summary>
		/// <param name="row">The row.</param>
		/// <returns>Is new comparasn</returns>
		private bool IsNewSaleItem(UltraGridRow row)
		{
			if (row.ListObject == null)
			{
				return true;
			}
			// A row with no bound item counts as new. Otherwise, a row is new until its item is
			// completed.
			return !((SaleItem)row.ListObject).IsCompleted;
		}

		/// <summary>
		/// Is control focuse this form
		/// </summary>
		/// <param name="control">target control</param>
		/// <returns>Is control focuse this or parent grid</returns>
		private bool IsThatGridFocuse(Control control)
		{
			if (dgSaleItems.Focused)
				return true;

			return FindGrid(control) != null;
		}

		/// <summary>
		/// Event firery
		/// </summary>
		private void OnDocumentFinishWork()
		{
			// The delegate is copied to a local first, so an unsubscribe between the null check
			// and the call cannot leave it null.
			EventHandler handler = DocumentFinishWork;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		/// <summary>
		/// Event fire
		/// </summary>
		private void OnDocumentSaved()
		{
			EventHandler handler = DocumentSaved;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}

		/// <summary>
		/// Event fire
		/// </summary>
		private void OnTransactionCompleted()
		{
			EventHandler handler = TransactionCompleted;
			if (handler != null)
			{
				handler(this, new EventArgs());
			}
		}
	}
}
