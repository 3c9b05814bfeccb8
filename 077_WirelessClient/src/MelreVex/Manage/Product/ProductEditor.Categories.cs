/*
 * Reacts to product category choices in the product editor. It loads protection tier names from
 * the server, turns the chosen offer-book category into an ID, opens manager and picker dialogs,
 * and sets the price input masks. When the system category combo changes, OnSystemCategoryChanged
 * runs on the UI thread and does several things in turn: it rebuilds the inventory type list,
 * picks a default inventory type, toggles tabs, panels and editable fields, and through
 * SetTabPagesVisibility chooses the visible pages and may create a primary serial definition.
 * Every step reads and writes the product at index 0 of the controller collection, reached through
 * CurrentProduct.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Business.Entities.Product;
using MelreVex.Business;
using ValnoLia.Client.Modules.OfferBookCategory;
using MelreVex.Manage.Product;
using ValnoLia.Modules.Contract.OfferBookCategory;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Service;
using ValnoLia.Client.ProductCatalog;
using ValnoLia.Contract.Extensions.Wireless.UIP.NewProduct;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using WirelessClient;
using WirelessClient.Manage;
using WirelessClient.Manage.Businesses.BusinessAddressBook;
using WirelessClient.Manage.Inventory;
using WirelessClient.Manage.Products;
using wscommon;

namespace MelreVex.Manage.Product
{
	public partial class ProductEditor : CWirelessBaseEditDetailsForm, MelreVex.Wireless.Client.IWirelessForm
	{
		#region Methods Name Handlers

		/// <summary>
		/// Runs only when the first row of the database info table has the customization flag set.
		/// It makes two server calls in order. The first fills the tier combo with every non-null
		/// short name. The second asks for this product's tier and sets the combo text to the first
		/// returned row. If either response fails to parse, the exception is logged and the method
		/// returns, so a failure in the first call means the second request is never sent.
		/// </summary>
		private void SetProtectCellTier(int productID)
		{
			if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
			{
				RequestMessage req = new RequestMessage(
					"sp_execute",
					"spProtectCELLtier_GetList");
				// RETURN_TABLE names the table in the returned XML, which is why the loop reads
				// ds.Tables["ProtectCELLTier"] by that name.
				req.addParameter("RETURN_TABLE", "ProtectCELLTier");
				string res =
					MelreVex.Wireless.Client.TransportFacade.CallSendToServer(
						req.ToString(), null);
				try
				{
					ResponseMessage resMsg = ResponseMessage.RestoreObject(res);
					using (DataSet ds = new DataSet())
					{
						ds.ReadXml(new StringReader(resMsg.Data));
						// A response with no tables leaves the combo items unchanged.
						if (ds.Tables.Count > 0)
						{
							foreach (DataRow row in ds.Tables["ProtectCELLTier"].Rows)
							{
								// Rows with a null short name are skipped rather than added as
								// empty items.
								if (!Convert.IsDBNull(row["ShortName"]))
								{
									cbxProtectCELLTier.Items.Add(row["ShortName"]);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
					return;
				}
				req = new RequestMessage("sp_execute", "spProtectCELLtier_GetList_byProductiD");
				// The product ID is sent as a long even though the method receives an int.
				req.addParameter("ProductID", (long)productID);
				req.addParameter("RETURN_TABLE", "ProtectCELLTier");
				res =
					MelreVex.Wireless.Client.TransportFacade.CallSendToServer(
						req.ToString(), null);
				try
				{
					ResponseMessage resMsg = ResponseMessage.RestoreObject(res);
					using (DataSet ds = new DataSet())
					{
						ds.ReadXml(new StringReader(resMsg.Data));
						if (ds.Tables.Count > 0)
						{
							// Only the first returned row is used; with no rows the combo text
							// keeps its earlier value.
							foreach (DataRow row in ds.Tables["ProtectCELLTier"].Rows)
							{
								cbxProtectCELLTier.Text = row["ShortName"].ToString();
								break;
							}
						}
					}
				}
				catch (Exception ex)
				{
					ApplicationClient.WriteExceptionToLog(ex);
					return;
				}
			}
		}

		/// <summary>
		/// Looks up the selected item text in catspecdict to get catName, using an empty string
		/// when the text is not a key. The category name passed to GetCategoryID is the item text
		/// with catName.Length + 3 characters removed from its end. Example: a 14-character item
		/// text with a 4-character catName keeps its first 7 characters; with an empty catName the
		/// last 3 characters are dropped. The catalog field is reassigned on every call.
		/// </summary>
		private int FindOfferBookCategoryID()
		{
			string catName = "";
			catalog = GetCatalogService();
			if (!catspecdict.TryGetValue(cbxOfferBookCat.SelectedItem.ToString(), out catName))
				catName = "";
			return
				catalog.ServiceOperation(
					o =>
						o.GetCategoryID(catName,
							cbxOfferBookCat.SelectedItem.ToString()
								.Remove(cbxOfferBookCat.SelectedItem.ToString().Length - (catName.Length + 3))),
					null);
		}

		/// <summary>
		/// The departments and categories buttons both open the same category manager.
		/// </summary>
		private void btnDepartments_Click(object sender, EventArgs e)
		{
			OpenProductCategoryManager();
		}

		private void btnCategories_Click(object sender, EventArgs e)
		{
			OpenProductCategoryManager();
		}

		private void btnOfferBookCat_Click(object sender, EventArgs e)
		{
			OpenOfferBookCategoryManager();
		}

		private void OpenOfferBookCategoryManager()
		{
			var offerBookDialogEntryPoint = new OfferBookCategoryComponent();
			offerBookDialogEntryPoint.Open();
		}

		/// <summary>
		/// Opens the manager only when isAccessAllowed(false, true) returns YES. screen_Closed is
		/// subscribed before the manager is shown, so this editor is notified when it closes. When
		/// this editor has an MDI parent the manager goes through DoModal; otherwise MdiParent is
		/// cleared and it is shown modally, owned by the application main form.
		/// </summary>
		private void OpenProductCategoryManager()
		{
			ProductCategoryManager prodDepManager = new ProductCategoryManager(applicationClient);
			if (prodDepManager.isAccessAllowed(false, true) == Accessible.YES)
			{
				prodDepManager.Closed += new EventHandler(screen_Closed);
				if (MdiParent != null)
					DoModal(prodDepManager);
				else
				{
					prodDepManager.MdiParent = null;
					prodDepManager.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
			}
		}

		/// <summary>
		/// Same pattern as the category manager, but the close handler is
		/// taxCodesManagerScreen_Closed and access is checked with no arguments.
		/// </summary>
		private void btnTaxCodes_Click(object sender, EventArgs e)
		{
			TaxCodeManager taxManager = new TaxCodeManager(applicationClient);
			if (taxManager.isAccessAllowed() == Accessible.YES)
			{
				taxManager.Closed += new EventHandler(taxCodesManagerScreen_Closed);
				if (MdiParent == null)
				{
					taxManager.MdiParent = null;
					taxManager.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
				else
					DoModal(taxManager);
			}
		}

		/// <summary>
		/// Opens the address book in select mode, limited to vendor businesses. vendors_Closed is
		/// attached so this editor is notified when the picker closes.
		/// </summary>
		private void sbxVendors_SelectButtonClickedEvent()
		{
			BusinessAddressBookScreen dlg = new BusinessAddressBookScreen(applicationClient);
			if (dlg.isAccessAllowed() == Accessible.YES)
			{
				dlg.SetSelectMode();
				dlg.SetBusinessType(MelreVex.Wireless.Business.BusinessType.VENDOR, false);
				dlg.Closed += new EventHandler(vendors_Closed);
				if (MdiParent == null)
				{
					dlg.MdiParent = null;
					dlg.ShowDialog(ApplicationClient.ApplicationMainForm);
				}
				else
					DoModal(dlg);
			}
		}

		/// <summary>
		/// Reads the default store, and the current product's ID, short description and inventory
		/// type, from the controller's first item.
		/// </summary>
		private void btnViewSerail_Click(object sender, EventArgs e)
		{
			int storeID = Convert.ToInt32(applicationClient.MyPermissionManager.DEFAULT_STORE);
			int productID = ((MelreVex.Business.Ps_ProductsItem)productController.Collection[0]).ID;
			string productShortDescription = ((MelreVex.Business.Ps_ProductsItem)productController.Collection[0]).ShortDescription;

			int productInventoryType = ((MelreVex.Business.Ps_ProductsItem)productController.Collection[0]).InventoryType;
			// The viewer opens only for inventory types below 3; type 3 or higher does nothing.
			// The false and 8 arguments are passed as they stand.
			if (productInventoryType < 3)
			{
				ProductInventoryViewer viewer = new ProductInventoryViewer(
					applicationClient,
					productInventoryType,
					storeID,
					productID,
					productShortDescription,
					false,
					8);

				if (viewer.isAccessAllowed() == Accessible.YES)
				{
					if (MdiParent != null)
						DoModal(viewer);
					else
					{
						viewer.MdiParent = null;
						// Unlike the other dialogs here, the non-MDI case uses this editor, not
						// the main form, as owner.
						viewer.ShowDialog(this);
					}
				}
			}
		}

		/// <summary>
		/// Every assignment reapplies all price masks and formats, even when the value does not
		/// change.
		/// </summary>
		private bool AllowInputNegtivePrice
		{
			get { return _allowInputNegtivePrice; }
			set
			{
				_allowInputNegtivePrice = value;
				OnAllowInputNegtivePriceChanged();
			}
		}

		/// <summary>
		/// Builds one localized currency format from "$#####0.00" and applies it to the cost, price
		/// and min-price editors and to the price columns of both store grid bands. Only the price
		/// editor's mask depends on the flag: "-nnnnnn.nn" accepts a leading minus and "nnnnnn.nn"
		/// does not. For example, with the flag off the price editor takes up to six integer digits
		/// and two decimals, with no sign.
		/// </summary>
		private void OnAllowInputNegtivePriceChanged()
		{
			string CellphonePriceMask = "nnnnnn.nn";
			string CellphonePriceFormat = GetLocalizationHelper().LocalizeCurFormat("$#####0.00");
			if (AllowInputNegtivePrice)
				CellphonePriceMask = "-nnnnnn.nn";
			txtCost.FormatString = CellphonePriceFormat;
			currencyBox_Price.MaskInput = CellphonePriceMask;
			currencyBox_Price.FormatString = CellphonePriceFormat;

			// The min-price mask always accepts a minus sign, whatever the flag.
			currencyBox_MinPrice.MaskInput = "-nnnnnn.nn";
			currencyBox_MinPrice.FormatString = CellphonePriceFormat;

			UltraTextEditor retailPrice = new UltraTextEditor();


			// The first and second bands get the same display style and format on both price
			// columns, so parent and child rows show prices alike.
			UltraGridBand band = dgStores.DisplayLayout.Bands[0];
			if (band != null)
			{
				band.Columns["RetailSalePrice"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["RetailSalePrice"].Format = CellphonePriceFormat;
				band.Columns["MinSalePrice"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["MinSalePrice"].Format = CellphonePriceFormat;
			}

			band = dgStores.DisplayLayout.Bands[1];
			if (band != null)
			{
				band.Columns["RetailSalePrice"].CellDisplayStyle = CellDisplayStyle.FormattedText;
				band.Columns["RetailSalePrice"].Format = CellphonePriceFormat;
				band.Columns["MinSalePrice"].Format = CellphonePriceFormat;
				band.Columns["MinSalePrice"].CellDisplayStyle = CellDisplayStyle.FormattedText;
			}
		}

		/// <summary>
		/// A null or DBNull selection leaves the current masks in place. Otherwise negative prices
		/// are allowed only for Cellphone_Accessories.
		/// </summary>
		private void SetInputPriceMask()
		{
			if (cbxSystemCategory.SelectedValue == null || cbxSystemCategory.SelectedValue is DBNull)
				return;

			SystemCategoryID systemCategory = (SystemCategoryID)cbxSystemCategory.SelectedValue;
			AllowInputNegtivePrice = (systemCategory == SystemCategoryID.Cellphone_Accessories);
		}

		/// <summary>
		/// Records which of the three category combos has focus, so OnSystemCategoryChanged can
		/// give focus back after it rebuilds and re-enables controls.
		/// </summary>
		private Control GetFocusedControl()
		{
			if (cbxDepartments.Focused)
				return cbxDepartments;
			if (cbxCategories.Focused)
				return cbxCategories;
			if (cbxSystemCategory.Focused)
				return cbxSystemCategory;
			return null;
		}

		/// <summary>
		/// The inventory type handler is detached while this runs, so the code's own Items.Clear
		/// and SelectedItem changes do not fire it. It is reattached at the end, and
		/// OnInventoryTypeChanged is then called once directly.
		/// </summary>
		private void OnSystemCategoryChanged()
		{
			cbxIntentoryType.SelectedIndexChanged -= cbxIntentoryType_SelectedIndexChanged;
			Control focused = GetFocusedControl();
			if (cbxSystemCategory.SelectedValue != null)
			{
				// The category is written to the product first, because the page and serial logic
				// below reads it from CurrentProduct.
				CurrentProduct.SystemCategory = (int)cbxSystemCategory.SelectedValue;
			}
			// This check skips the block when SelectedValue is null or DBNull, so neither value
			// reaches the cast below.
			if (cbxSystemCategory.SelectedValue != null && !(cbxSystemCategory.SelectedValue is DBNull))
			{
				SetTabPagesVisibility((SystemCategoryID)cbxSystemCategory.SelectedValue);
				SetInputPriceMask();
			}

			if (cbxSystemCategory.SelectedValue != null)
			{
				// eHardware gets the list holding only the standard and serial items; every other
				// category gets all three, service included.
				if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eHardware)
				{
					cbxIntentoryType.Items.Clear();
					cbxIntentoryType.Items.AddRange(
						m_InventoryTypesWithoutNone.ToArray(
							typeof(ComboboxItem)
						) as ComboboxItem[]
					);
				}
				else
				{
					cbxIntentoryType.Items.Clear();
					cbxIntentoryType.Items.AddRange(
						m_InventoryTypes.ToArray(
							typeof(ComboboxItem)
						) as ComboboxItem[]
					);
				}
				// Restores the product's stored inventory type after the item list is replaced;
				// the switch below may then override it.
				SetInventoryCombo(CurrentProduct.InventoryType);

				// The trade-in page is shown only for Cellphone, and only when trade-in access is
				// allowed.
				bool isTradeInPageVisible = (SystemCategoryID)cbxSystemCategory.SelectedValue ==
											SystemCategoryID.Cellphone && IsTradeInAccessAllowed;
				SetTradeInPageVisible(isTradeInPageVisible);

				// Default inventory type by category: serial for Cellphone, eSim and eResidual;
				// service for the listed service-like categories; standard for eRegular. eHardware
				// keeps a serial selection and turns anything else into standard. Categories not
				// listed keep what SetInventoryCombo chose.
				switch ((SystemCategoryID)cbxSystemCategory.SelectedValue)
				{
					case SystemCategoryID.Cellphone:
					case SystemCategoryID.eSim:
					case SystemCategoryID.eResidual:
						cbxIntentoryType.SelectedItem = comboInventoryTypeSerial;
						break;
					case SystemCategoryID.eIPhoneTransfer:
					case SystemCategoryID.Accessoreis:
					case SystemCategoryID.eAdvanceRechargeable:
					case SystemCategoryID.eIpAdvanceRechargeable:
					case SystemCategoryID.Cellphone_Accessories:
					case SystemCategoryID.eCommission:
					case SystemCategoryID.eLiveWirePlus:
					case SystemCategoryID.eWeb:
						cbxIntentoryType.SelectedItem = comboInventoryTypeService;
						break;
					case SystemCategoryID.eRegular:
						cbxIntentoryType.SelectedItem = comboInventoryTypeStandard;
						break;
					case SystemCategoryID.eHardware:
						if (cbxIntentoryType.SelectedItem != comboInventoryTypeSerial)
							cbxIntentoryType.SelectedItem = comboInventoryTypeStandard;
						break;
				}

				// For eIpAdvanceRechargeable, the accounting tab is removed only for products 801,
				// 802, 995 and 967. Otherwise its presence is left as it was.
				if (SystemCategoryID.eIpAdvanceRechargeable == (SystemCategoryID)cbxSystemCategory.SelectedValue)
				{
					if ((801 == CurrentProduct.ID ||
						802 == CurrentProduct.ID || 995 == CurrentProduct.ID || 967 == CurrentProduct.ID) &&
						tabControl1.TabPages.Contains(tabPage_Accounting))
					{
						tabControl1.TabPages.Remove(tabPage_Accounting);
					}
				}
				else
				{
					// eUniversalPlan with inventory type ID 3 removes the tab. Every other case
					// removes it if present and adds it back, which also moves it to the end of
					// the tab list.
					if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eUniversalPlan
					    && ((ComboboxItem)cbxIntentoryType.SelectedItem).ID == 3)
					{
						if (tabControl1.TabPages.Contains(tabPage_Accounting))
						{
							tabControl1.TabPages.Remove(tabPage_Accounting);
						}
					}
					else
					{
						if (tabControl1.TabPages.Contains(tabPage_Accounting))
						{
							tabControl1.TabPages.Remove(tabPage_Accounting);
						}
						tabControl1.TabPages.Add(tabPage_Accounting);
					}
				}


				// In add-new mode, Cellphone_Accessories with taxable checked takes the first
				// entry of m_TaxCodes as the product's tax code and disables the tax codes button.
				// Other categories enable cost unless that field is dealer-managed, and enable
				// both tax controls when taxable is checked.
				if (mode == ADD_NEW)
				{
					if ((SystemCategoryID)cbxSystemCategory.SelectedValue ==
						SystemCategoryID.Cellphone_Accessories)
					{
						if (rbtnTaxable.Checked)
						{
							cbxTaxCode.Enabled = true;
							CurrentProduct.TaxCode = ((Ps_TaxCodesItem)m_TaxCodes[0]).ID;
							btnTaxCodes.Enabled = false;
						}
					}
					else
					{
						txtCost.Enabled = !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.Cost");
						if (rbtnTaxable.Checked)
						{
							cbxTaxCode.Enabled = true;
							btnTaxCodes.Enabled = true;
						}
					}
				}
				else
				{
					// In edit mode the category combo stays editable for these five categories,
					// unless the product is linked, the field is dealer-managed or _isInEnyTrans
					// is set. Any other category locks the combo once the product has no unsaved
					// changes.
					if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eRegular ||
						(SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.Cellphone ||
						(SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eSim ||
						(SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eHardware ||
						((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eUniversalPlan))
					{
						cbxSystemCategory.Enabled =
							!_IsLinked && !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.SystemCategory")
							&& !_isInEnyTrans;
					}
					else if (!IsProductHasChanges)
					{
						cbxSystemCategory.Enabled = false;
					}
				}
			}
			else
			{
				SetTradeInPageVisible(false);
			}
			if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.Cellphone_Accessories &&
				rbtnTaxable.Checked)
			{
				cbxTaxCode.Enabled = true;
			}

			// The inventory type combo is editable only for eRegular, eUniversalPlan and
			// eHardware, only when the field is not dealer-managed, and only when _isInEnyTrans is
			// false.
			cbxIntentoryType.Enabled = !_productCatalogRestrictions.IsProductFieldDealerManaged("ps_Products.InventoryType") &&
									   (((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eRegular
										 || (SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eUniversalPlan
										 ||
										 (SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.eHardware)
										&& !_isInEnyTrans);

			cmbBodyStyle.Enabled = SystemCategoryID.Cellphone == (SystemCategoryID)cbxSystemCategory.SelectedValue;

			// Cellphone shows the activations and carrier panels beside the stores panel. Other
			// categories hide them, and the stores panel fills the space.
			if ((SystemCategoryID)cbxSystemCategory.SelectedValue == SystemCategoryID.Cellphone)
			{
				panelStoresAndCarrier.Dock = DockStyle.Top;
				panelStores.Dock = DockStyle.Left;
				panelActivations.Visible = true;
				panelCarrier.Visible = true;
				plitterStoreCarrier.Visible = true;
				splitterStoreCarrier.Visible = true;
			}
			else
			{
				plitterStoreCarrier.Visible = false;
				panelActivations.Visible = false;
				splitterStoreCarrier.Visible = false;
				panelCarrier.Visible = false;
				panelStores.Dock = DockStyle.Fill;
				panelStoresAndCarrier.Dock = DockStyle.Fill;
			}
			// In view/edit mode with no unsaved changes, a presentation manager for the category
			// is applied to the whole form. For a phone-category product with no transactions, the
			// category combo is added to its ignore list, so the manager leaves it as set above.
			if (mode == VIEW_EDIT && !IsProductHasChanges)
			{
				FormPresentationManager formPresentationManager =
					FormPresentationManager.GetManager((SystemCategoryID)cbxSystemCategory.SelectedValue);

				if (!IsProductInAnyTransactions(CurrentProduct.ID) &&
					SystemCategory.IsInCategoryList(SystemCategoryType.PHONE,
						(SystemCategoryID)CurrentProduct.SystemCategory))
				{
					formPresentationManager.AddIgnore(cbxSystemCategory);
				}

				formPresentationManager.ApplyTo(this);
			}

			// The profit product checkbox is enabled for eLiveWirePlus and eWeb; this method never
			// disables it.
			if (SystemCategoryID.eLiveWirePlus == (SystemCategoryID)cbxSystemCategory.SelectedValue ||
				SystemCategoryID.eWeb == (SystemCategoryID)cbxSystemCategory.SelectedValue)
				cbxIsProfitProduct.Enabled = true;

			cbxIntentoryType.SelectedIndexChanged += cbxIntentoryType_SelectedIndexChanged;
			OnInventoryTypeChanged();
			if (focused != null)
				focused.Focus();
		}

		/// <summary>
		/// Invoke runs OnSystemCategoryChanged on the form's UI thread and waits for it, so
		/// CheckSysCategory sees the updated controls.
		/// </summary>
		private void cbxSystemCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Invoke(new ThreadStart(OnSystemCategoryChanged));
			CheckSysCategory();
		}

		/// <summary>
		/// Overwrites VisiblePages with the flags for the category, then adds the accounting,
		/// multilingual and file-hosting pages. Some categories track serials. When such a product
		/// has no serial definition, PrepareEmptySerialInfoGridView is called. The code then reads
		/// Serials[0], so that call must leave at least one row. The row becomes a unique,
		/// required, primary string serial with a new SerialID, and is bound to the serial grid.
		/// </summary>
		private void SetTabPagesVisibility(SystemCategoryID category)
		{
			switch (category)
			{
				case SystemCategoryID.Accessoreis:
				case SystemCategoryID.eAdvanceRechargeable:
				case SystemCategoryID.eIpAdvanceRechargeable:
					VisiblePages = PageType.Detail | PageType.SalePricingFull
								   | PageType.SuggestItems | PageType.Vendors | PageType.ReturnPolicy;
					break;
				case SystemCategoryID.Cellphone:
					VisiblePages = PageType.Detail | PageType.SalePricingFull | PageType.InventoryLevel | PageType.SerialItemOption |
								   PageType.ESNSIMLink | PageType.SuggestItems
								   | PageType.UPCAliases | PageType.Vendors | PageType.ReturnPolicy;

					// For Cellphone, the length limits come from SetMinMaxLength. For an unsaved
					// product (negative ID) that already has serials, the limits are reapplied to
					// each of them instead.
					if (CurrentProduct.Serials.Count == 0)
					{
						PrepareEmptySerialInfoGridView();
						CurrentProduct.Serials.AcceptChanges();
						var serialInfo = (ProductSerialInfo)CurrentProduct.Serials[0];

						serialInfo.ProductID = new BusinessBase.ForeignKey(CurrentProduct);

						SetMinMaxLength(serialInfo, category);

						serialInfo.Type = (short)SerialInfoType.String;
						serialInfo.Number = 0;
						serialInfo.IsUnique = true;
						serialInfo.IsRequired = true;
						serialInfo.IsPrimary = true;
						serialInfo.Active = true;
						// The label comes from Extension when one is present; otherwise a fixed
						// English label is used.
						serialInfo.Label = Extension == null
							? "Phone Serial #"
							: Extension.GetString(NewProductEnums.PhoneSerialLabel);
						serialInfo.Description = "Primary Serial";
						serialInfo.SerialID = Guid.NewGuid();

						dgSerialInfo.DataSource = CurrentProduct.Serials;
					}
					else if (CurrentProduct.Serials.Count != 0 && CurrentProduct.ID < 0)
					{
						for (int i = 0; i <= (CurrentProduct.Serials.Count - 1); ++i)
						{
							var serialInfo = (ProductSerialInfo)CurrentProduct.Serials[i];
							SetMinMaxLength(serialInfo, category);
						}
					}
					break;
				case SystemCategoryID.eSim:
					VisiblePages = PageType.Detail | PageType.SalePricingFull | PageType.InventoryLevel | PageType.SerialItemOption
								   | PageType.SuggestItems | PageType.UPCAliases | PageType.Vendors | PageType.ReturnPolicy;

					if (CurrentProduct.Serials.Count == 0)
					{
						PrepareEmptySerialInfoGridView();
						CurrentProduct.Serials.AcceptChanges();
						var serialInfo = (ProductSerialInfo)CurrentProduct.Serials[0];
						serialInfo.ProductID = new BusinessBase.ForeignKey(CurrentProduct);
						// For eSim, serial length is fixed at 1 to 30 characters, not taken from
						// SetMinMaxLength.
						serialInfo.MinLength = 1;
						serialInfo.MaxLength = 30;

						serialInfo.Type = (short)SerialInfoType.String;
						serialInfo.Number = 0;
						serialInfo.IsUnique = true;
						serialInfo.IsRequired = true;
						serialInfo.IsPrimary = true;
						serialInfo.Active = true;
						serialInfo.Label = Extension == null
							? "Phone Serial #"
							: Extension.GetString(NewProductEnums.PhoneSerialLabel);
						serialInfo.Description = "Primary Serial";
						serialInfo.SerialID = Guid.NewGuid();

						dgSerialInfo.DataSource = CurrentProduct.Serials;
					}
					break;
				case SystemCategoryID.Cellphone_Accessories:
					VisiblePages = PageType.Detail | PageType.SalePricingFull | PageType.Vendors | PageType.ReturnPolicy;
					break;
				case SystemCategoryID.eResidual:
					VisiblePages = PageType.Detail | PageType.SalePricingFull | PageType.SuggestItems
								   | PageType.UPCAliases | PageType.Vendors | PageType.ReturnPolicy;
					// For eResidual, the serial page and a default serial appear only when
					// InventoryType is 2. Any other inventory type clears the product's serials.
					if (CurrentProduct.InventoryType == 2)
					{
						VisiblePages |= PageType.SerialItemOption;

						if (CurrentProduct.Serials.Count == 0)
						{
							PrepareEmptySerialInfoGridView();
							CurrentProduct.Serials.AcceptChanges();
							var serialInfo = (ProductSerialInfo)CurrentProduct.Serials[0];
							serialInfo.ProductID = new BusinessBase.ForeignKey(CurrentProduct);
							serialInfo.MinLength = 1;
							serialInfo.MaxLength = 30;

							serialInfo.Type = (short)SerialInfoType.String;
							serialInfo.Number = 0;
							serialInfo.IsUnique = true;
							serialInfo.IsRequired = true;
							serialInfo.IsPrimary = true;
							serialInfo.Active = true;
							serialInfo.Label = Extension == null
								? "Phone Serial #"
								: Extension.GetString(NewProductEnums.PhoneSerialLabel);
							serialInfo.Description = "Primary Serial";
							serialInfo.SerialID = Guid.NewGuid();

							dgSerialInfo.DataSource = CurrentProduct.Serials;
						}
					}
					else
						CurrentProduct.Serials.Clear();
					break;
				case SystemCategoryID.eLiveWirePlus:
				case SystemCategoryID.eWeb:
					VisiblePages = PageType.Detail | PageType.Vendors;
					break;
				// Any other category behaves like eResidual but also shows the inventory level
				// page. A non-serial inventory type again clears existing serials.
				default:
					VisiblePages = PageType.Detail | PageType.SalePricingFull | PageType.InventoryLevel
								   | PageType.SuggestItems | PageType.UPCAliases | PageType.Vendors | PageType.ReturnPolicy;
					if (CurrentProduct.InventoryType == 2)
					{
						VisiblePages |= PageType.SerialItemOption;

						if (CurrentProduct.Serials.Count == 0)
						{
							PrepareEmptySerialInfoGridView();
							CurrentProduct.Serials.AcceptChanges();
							var serialInfo = (ProductSerialInfo)CurrentProduct.Serials[0];
							serialInfo.ProductID = new BusinessBase.ForeignKey(CurrentProduct);
							serialInfo.MinLength = 1;
							serialInfo.MaxLength = 30;

							serialInfo.Type = (short)SerialInfoType.String;
							serialInfo.Number = 0;
							serialInfo.IsUnique = true;
							serialInfo.IsRequired = true;
							serialInfo.IsPrimary = true;
							serialInfo.Active = true;
							serialInfo.Label = Extension == null
								? "Phone Serial #"
								: Extension.GetString(NewProductEnums.PhoneSerialLabel);
							serialInfo.Description = "Primary Serial";
							serialInfo.SerialID = Guid.NewGuid();

							dgSerialInfo.DataSource = CurrentProduct.Serials;
						}
					}
					else
						CurrentProduct.Serials.Clear();
					break;
			}

			// The Accounting flag is added for every product except IDs 801, 802, 995 and 967.
			if ((801 != CurrentProduct.ID &&
				802 != CurrentProduct.ID && 995 != CurrentProduct.ID && 967 != CurrentProduct.ID))
			{
				VisiblePages |= PageType.Accounting;
			}


			// The multilingual page is added whenever the database language code is not "en-US".
			// This includes a missing language, because ?. then yields null, which differs from
			// "en-US".
			if ("en-US" != MelreVex.Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.DatabaseLanguage?.Code)
			{
				VisiblePages |= PageType.MultilingualSupport;
			}

			// File hosting adds both the photos and the summary pages.
			if (_isFileHostingEnabled)
			{
				VisiblePages |= PageType.Photos;
				VisiblePages |= PageType.Symmary;
			}
		}

		

		/// <summary>
		/// Only the Nick column button reacts. It opens the stores manager in select mode with
		/// Show, so the manager is not modal.
		/// </summary>
		private void dgItems_ClickCellButton(object sender, CellEventArgs e)
		{
			if (e.Cell.Column.Key == "Nick")
			{
				WirelessClient.Manage.MyCompany.StoresManager mngr = new WirelessClient.Manage.MyCompany.StoresManager(applicationClient);

				if (mngr.isAccessAllowed() == Accessible.YES)
				{
					mngr.SetSelectMode();
					mngr.Show();
				}
			}
		}

		#endregion Methods Name Handlers

		#region Combobox inicialization

		/// <summary>
		/// These properties return the same item instances held in both inventory lists, so
		/// SelectedItem assignments and the reference comparison for eHardware match items in
		/// either list.
		/// </summary>
		ComboboxItem comboInventoryTypeStandard
		{
			get { return _inventoryTypeStandard; }
		}

		ComboboxItem comboInventoryTypeSerial
		{
			get { return _inventoryTypeSerial; }
		}

		ComboboxItem comboInventoryTypeService
		{
			get { return _inventoryTypeService; }
		}

		/// <summary>
		/// Adds four system categories to m_SystemCategories and fills the two inventory type
		/// lists. For each department it builds an active-only categories search keyed "dep" plus
		/// the department ID; department 12, for example, gives "dep12". The batched message is
		/// returned unsent, for the caller to execute.
		/// </summary>
		private ServiceMessage InitComboboxesData()
		{
			//SystemCategories && InventoryTypes:
			m_SystemCategories.Add(new ComboboxItem((int)SystemCategoryID.eRegular,
				ProductSystemCategories.Regular_Text));
			m_SystemCategories.Add(new ComboboxItem((int)SystemCategoryID.Cellphone,
				ProductSystemCategories.Cellphone_Text));
			m_SystemCategories.Add(new ComboboxItem((int)SystemCategoryID.eSim,
				ProductSystemCategories.SimCard_Text));
			m_SystemCategories.Add(new ComboboxItem((int)SystemCategoryID.eResidual,
				ProductSystemCategories.ePin_Text));

			m_InventoryTypes.Add(comboInventoryTypeStandard);
			m_InventoryTypes.Add(comboInventoryTypeSerial);
			m_InventoryTypes.Add(comboInventoryTypeService);
			// there is no option to change only one item in this combobox -> create new item
			m_InventoryTypesWithoutNone.Add(comboInventoryTypeStandard);
			m_InventoryTypesWithoutNone.Add(comboInventoryTypeSerial);

			var param = new Ps_DepartmentsItem();
			ServiceMessage retMsg = new ServiceMessage();
			Ps_CategoriesItem categoriesItem;

			foreach (Ps_DepartmentsItem item in m_Depatments)
			{
				categoriesItem = (Ps_CategoriesItem)item.GetSearchItemByAssosiation("DEPARTMENT-CATEGORIES");
				categoriesItem.Active = "Y";
				retMsg.AddQuery(string.Format("dep{0}", item.ID.ToString()), categoriesItem);
			}

			return retMsg;
		}

		#endregion
		/// <summary>
		/// Always the first item of the controller's collection, cast to the product type. The
		/// category logic above reads and writes the product only through this property.
		/// </summary>
		public MelreVex.Business.Ps_ProductsItem CurrentProduct
		{
			get { return (MelreVex.Business.Ps_ProductsItem)(this.productController.Collection[0]); }
		}
	}
}
