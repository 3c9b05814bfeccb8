/*
 * Handles saving a store transfer, its pre-save checks and the product and serial lookups for its
 * detail grids. SaveData runs the duplicate, zero-quantity and number checks, then trims blank
 * grid rows and clears whichever side is not being saved. It sends only the changes of the
 * header's owner collection, then replaces and re-merges the header from the server's reply. Edits
 * to the Lookup and Quantity cells go through the two item-changed handlers, which search products
 * by the typed value or open the serial scanner. Shared form state ties these together:
 * _StoreTransferHeader, savedOption, m_IsShowingSerialScanner, m_OutDetForSerialScanner and
 * _lastSerialScanner.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WW.Common;
using WW.Common.Data;
using WirelessClient;
using WirelessClient.Manage.Inventory;
using MelreVex.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Business.StoreTransfer;
using Infragistics.Win.UltraWinGrid;

	namespace MelreVex.Manage.StoreTransfer
	{
    public partial class StoreTransfer : WirelessClient.WirelessBaseForm
	{
		/// <summary>
		/// Counts receiving lines whose product is set and whose Lookup equals the given text. For
		/// example, two lines with Lookup "105" give 2.
		/// </summary>
		private int GetCountChooseProductInDetails(string lookUp)
		{
			int i = 0;
			foreach (StoreTransferInDetails storeInDetail in _StoreTransferHeader.StoreInDetails)
			{
				if (storeInDetail.Product != null && storeInDetail.Product.ForeignKeyID != null && storeInDetail.Lookup.Equals(lookUp))
					i = i + 1;
			}
			return i;
		}

		/// <summary>
		/// Drops the blank entry row from each grid before saving. Each loop removes at most one
		/// line and then stops, which also ends the enumeration right after the collection changes.
		/// </summary>
		private void PrepareToSave()
		{
			foreach(StoreTransferOutDetails detailsOut in (BusinessBase.FLCollection)ultraGrid_TransferOut.DataSource)
			{
				if (detailsOut.Product == null || detailsOut.Product.ForeignKeyID == System.DBNull.Value)
				{
					_StoreTransferHeader.StoreOutDetails.RemoveItem(detailsOut);
					break;
				}
			}

			foreach(StoreTransferInDetails detailsIn in (BusinessBase.FLCollection)ultraGrid_TransferIn.DataSource)
			{
				if (detailsIn.Product == null || detailsIn.Product.ForeignKeyID == System.DBNull.Value)
				{
					_StoreTransferHeader.StoreInDetails.RemoveItem(detailsIn);
					break;
				}
			}
		}

		/// <summary>
		/// Asks the server whether the typed transfer number can be used. The server returns a
		/// StoreTransferNumber holding IsValid and a Next_Number.
		/// </summary>
		private bool CheckStoreTransferNumber()
		{
			StoreTransferNumber num = new StoreTransferNumber();
            num.Next_Number = textBox_STNumber.Text.Trim();
            var mess = new ServiceMessage();
            mess.AddQuery("NUM", num);

			num = (StoreTransferNumber)((BusinessBase.FLCollection)TransportFacade.GetItems(mess).GetValue("NUM"))[0];

			// On a conflict the user may accept the server's Next_Number as the document number,
			// which lets the save go on. Answering No returns the false IsValid.
			if (! num.IsValid)
			{
				if(DialogResult.Yes == MessageBox.Show(ResManager.GetString(ResourceMessage.OIN_Msg_PO_Document_Number_Conflict),ResManager.GetString(ResourceMessage.Information_1),MessageBoxButtons.YesNo,MessageBoxIcon.Question))
				{
					_StoreTransferHeader.Document_number = num.Next_Number;
					return true;
				}
			}
			return num.IsValid;
		}

		private bool CheckDates()
		{
			// Returns false after a message when the out date is later than the in date. Equal
			// dates pass.
			if( CDataSetUtils.ConvertToDateNow(dateTime_DateOut.Value) > CDataSetUtils.ConvertToDateNow(dateTime_DateIn.Value) )
			{
				MessageBox.Show(ResManager.GetString(ResourceMessage.STR_MSG_DateIn_earlier_dateOut), ResManager.GetString(ResourceMessage.Information_1));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Clears the link on each received serial row whose GuidLinkedID matches no serial row's
		/// GuidID in the receiving grid. Every row is scanned for every child, so the cost grows
		/// with the square of the serial count.
		/// </summary>
		private void CheckAndUnlinkNotSendProduct()
		{
			foreach (UltraGridRow row in ultraGrid_TransferIn.Rows.All)
			{
				foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
				{
					if (childRow.ListObject != null 
						&& childRow.ListObject is InDetails_SerialStock 
						&& ((InDetails_SerialStock)childRow.ListObject).GuidLinkedID is Guid 
						&& !CheckInSendingRows((Guid)((InDetails_SerialStock)childRow.ListObject).GuidLinkedID))
						((InDetails_SerialStock)childRow.ListObject).GuidLinkedID = null;
				}
			}
		}

		/// <summary>
		/// Returns true if any child row in the receiving grid holds an InDetails_SerialStock whose
		/// GuidID equals the given Guid.
		/// </summary>
		private bool CheckInSendingRows(Guid identity)
		{
			foreach(UltraGridRow row in ultraGrid_TransferIn.Rows.All)
			{
				foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
				{
					if (childRow.ListObject != null 
						&& childRow.ListObject is InDetails_SerialStock 
						&& ((InDetails_SerialStock)childRow.ListObject).GuidID.Equals(identity))
						return true;
				}
			}
			return false;
		}

		private void button_Save_Click(object sender, System.EventArgs e)
		{
			SaveData(savedOption);
		}

		/// <summary>
		/// Returns false if any check stops the save or the server call fails. Otherwise it returns
		/// true after reloading the form from the saved header.
		/// </summary>
		private bool SaveData(SaveParam param)
		{
			// The checks run in order: duplicate lines, then zero-quantity receipts, then the
			// document number for new transfers only. The first one that fails shows its own
			// message and ends the save.
			if (IsCoincidence()) return false;
			if (CheckOfTransferInWithZeroQuantity()) return false;
			if (this.IsNew)
			{
				if (!CheckStoreTransferNumber()) return false;				
			}

			if (this.dateTime_DateIn.Visible && this.dateTime_DateIn.Enabled)
                this._StoreTransferHeader.DateIn = this.dateTime_DateIn.Value;

			
			PrepareToSave();
			RecalcTransferStatus();			

			// When no confirmation is needed, receiving lines are discarded so only the sending
			// side is stored.
			if (!checkBox_IsNeedConfirmation.Checked)
				_StoreTransferHeader.StoreInDetails.Clear();
			
			if (IsNew)
			{
				if(dateTime_DateOut.Value == null)
				{
					this._StoreTransferHeader.DateOut = DateTime.Now.Date;
				}
				else
				{
					this._StoreTransferHeader.DateOut = this.dateTime_DateOut.Value;
				}
				
				// A new transfer without confirmation must send at least one product. Otherwise
				// the blank grid rows are rebuilt so the user can keep entering lines.
				if (_StoreTransferHeader.StoreOutDetails.Count == 0 && !checkBox_IsNeedConfirmation.Checked)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.STR_MSG_You_didnt_send_any_products_for_transfer_Please_add_li),
									ResManager.GetString(ResourceMessage.Information_1),
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand,
									MessageBoxDefaultButton.Button1);

					RecalcEmptyLineRow();

					return false;
				}
			}

			
			BusinessBase.FLCollection saveItems = new BusinessBase.FLCollection(typeof(StoreTransferHeader));
			saveItems.Add(_StoreTransferHeader);

            // Only the side matching the save target is kept. Saving the receiving side also
            // clears serial links that point to no serial row in the receiving grid.
            if (param == SaveParam.OutPage)
				_StoreTransferHeader.StoreInDetails.Clear();
			else
			{
				_StoreTransferHeader.StoreOutDetails.Clear();
				CheckAndUnlinkNotSendProduct();
			}

			// GetChanges gives null when nothing changed. In that case no server call is made, but
			// the form is still reloaded below.
			BusinessBase.FLCollection items = _StoreTransferHeader.OwnerCollection.GetChanges();
			bool success = true;
			
			if (items != null)
			{
				// ItemState is a flag set, so the New bit is tested with a bitwise AND. New
				// headers get created stamps; others get modified stamps.
				if ((items[0].ItemState & BusinessBase.ItemStateEnum.New) > 0)
				{
					((StoreTransferHeader)items[0]).CreatedTS = DateTime.Now;
					((StoreTransferHeader)items[0]).CreatedUser = ApplicationClient.GetCurrentLoggedUser();
				}
				else
				{
					((StoreTransferHeader)items[0]).ModifiedTS = DateTime.Now;
					((StoreTransferHeader)items[0]).ModifiedUser = ApplicationClient.GetCurrentLoggedUser();
				}

				

				var message = new ServiceMessage();
				message.AddQuery("Save", items);
				try
				{
                    message = TransportFacade.Save(message);

					items = (BusinessBase.FLCollection) message.GetValue("Save");
				}
				catch(ServerTimeoutException)
				{
					BindingContext[ultraGrid_TransferOut.DataSource].AddNew();
                    BindingContext[ultraGrid_TransferIn.DataSource].AddNew();
					InitExisting(_StoreTransferHeader);
					return false;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.Information_1));
                    BindingContext[ultraGrid_TransferOut.DataSource].AddNew();
                    BindingContext[ultraGrid_TransferIn.DataSource].AddNew();
					InitExisting(_StoreTransferHeader);
					return false;		
				}
			}

			if (success)
			{
				// The state is captured before the header is replaced and changes are accepted, so
				// the update event receives the state the save started from.
				BusinessBase.ItemStateEnum saveItemState = _StoreTransferHeader.ItemState;

				if (items != null)
				{
					// The server's copy replaces the local header, and the bound
					// storeTransferHeader data is cleared and merged so the grids show the saved
					// values.
					_StoreTransferHeader = (StoreTransferHeader)items[0];
					storeTransferHeader.Clear();
					storeTransferHeader.Merge(items);
				}

				_StoreTransferHeader.AcceptChanges();

				InitExisting(_StoreTransferHeader);

				OnStoreTransferUpdated(_StoreTransferHeader, saveItemState);
			}

			return true;
		}

		/// <summary>
		/// Stops a receiving save when a line with a product has quantity 0. It reads the
		/// savedOption field rather than the parameter passed to SaveData.
		/// </summary>
		private bool CheckOfTransferInWithZeroQuantity()
		{
			if (savedOption == SaveParam.OutPage) return false;
			foreach (StoreTransferInDetails storeInDetail in _StoreTransferHeader.StoreInDetails)
			{
				if (storeInDetail.Product != null && storeInDetail.Product.ForeignKeyID != null && storeInDetail.Quantity == 0)
				{
					MessageBox.Show(ResManager.GetString(ResourceMessage.STR_MSG_storeInDetail_null), ResManager.GetString(ResourceMessage.Information_1));
					return true;
				}
			}
			return false;
		}

		private bool IsCoincidence()
		{
			return IsCoincidenceIn() || IsCoincidenceOut();
		}

		/// <summary>
		/// Each line is compared with every line, itself included, so the first match always comes
		/// from the line itself. A count above 1 means another line has the same Lookup and the
		/// same cost as a decimal. For example, two lines "105" at 3.50 reach a count of 2 and stop
		/// the save.
		/// </summary>
		private bool IsCoincidenceOut()
		{
			int cnt = 0;
			foreach (StoreTransferOutDetails storeOutDetail in _StoreTransferHeader.StoreOutDetails)
			{
				cnt = 0;
				foreach (StoreTransferOutDetails storeOutDetailLookup in _StoreTransferHeader.StoreOutDetails)
				{
					if (storeOutDetail.Product != null && storeOutDetailLookup.Product != null)
					{
						if (storeOutDetail.Lookup.Equals(storeOutDetailLookup.Lookup) &&
							Convert.ToDecimal(storeOutDetail.Cost) == Convert.ToDecimal(storeOutDetailLookup.Cost)) cnt++;
						if (cnt > 1)
						{
							MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_Coincidence), ResManager.GetString(ResourceMessage.Information_1),MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return true;
						}
					}
				}
			}
			return false;			
		}

		/// <summary>
		/// Works the same way for receiving lines but shows the receiving-side message.
		/// </summary>
		private bool IsCoincidenceIn()
		{
			int cnt = 0;
			foreach (StoreTransferInDetails storeInDetail in _StoreTransferHeader.StoreInDetails)
			{
				cnt = 0;
				foreach (StoreTransferInDetails storeInDetailLookup in _StoreTransferHeader.StoreInDetails)
				{
					if (storeInDetail.Product != null && storeInDetailLookup.Product != null)
					{
						if (storeInDetail.Lookup.Equals(storeInDetailLookup.Lookup) &&
							Convert.ToDecimal(storeInDetail.Cost) == Convert.ToDecimal(storeInDetailLookup.Cost)) cnt++;
						if (cnt > 1)
						{
							MessageBox.Show(ResManager.GetString(ResourceMessage.Msg_Coincidence_In), ResManager.GetString(ResourceMessage.Information_1), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return true;
						}
					}
				}
			}
			return false;			
		}

		/// <summary>
		/// Removes lines without a product from both grid sources and then adds one new blank row
		/// to each.
		/// </summary>
		private void RecalcEmptyLineRow()
		{
			BusinessBase.FLCollection ultraGridSourseOut = (BusinessBase.FLCollection) ultraGrid_TransferOut.DataSource;
			for (int i = 0; i < ultraGridSourseOut.Count; i++)
				if (((StoreTransferOutDetails) ultraGridSourseOut[i]).Product == null ||
					((StoreTransferOutDetails) ultraGridSourseOut[i]).Product.ForeignKeyID == System.DBNull.Value)
					ultraGridSourseOut.RemoveItem(ultraGridSourseOut[i]);

			BusinessBase.FLCollection ultraGridSourseIn = (BusinessBase.FLCollection) ultraGrid_TransferIn.DataSource;
			for (int i = 0; i < ultraGridSourseIn.Count; i++)
				if (((StoreTransferInDetails) ultraGridSourseIn[i]).Product == null ||
					((StoreTransferInDetails) ultraGridSourseIn[i]).Product.ForeignKeyID == System.DBNull.Value)
					ultraGridSourseIn.RemoveItem(ultraGridSourseIn[i]);

			BindingContext[ultraGrid_TransferOut.DataSource].AddNew();
            BindingContext[ultraGrid_TransferIn.DataSource].AddNew();
		}

		/// <summary>
		/// Both detail collections are emptied before closing the form.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			_StoreTransferHeader.StoreInDetails.Clear();
			_StoreTransferHeader.StoreOutDetails.Clear();
			Close();
		}

		/// <summary>
		/// A non-empty Lookup that differs from the current product key starts a product search on
		/// the sending store. A Quantity increase on a serial-tracked product opens the serial
		/// scanner. Bindings are refreshed after every change.
		/// </summary>
		private void CFrmStoreTransfer_CollectionOutItemChanged(BusinessBase.Entity sender, string valueName, object newValue, object oldValue)
		{
			if (valueName == "Lookup" && Convert.ToString(newValue) != "")
			{
				if (((StoreTransferOutDetails) sender).Product == null ||
					((StoreTransferOutDetails) sender).Product.ForeignKeyID.ToString() != newValue.ToString())
					LookupDetOutProductByUPC(Convert.ToString(newValue));
			} 
			else if (valueName == "Quantity")
			{
				if (WW.Common.Data.CDataSetUtils.ConvertToInt(newValue) > WW.Common.Data.CDataSetUtils.ConvertToInt(oldValue) && ((StoreTransferOutDetails)sender).Product != null && IsSerialProduct(((StoreTransferOutDetails)sender).Product.Parent))
					DetOutShowSerialScanner((StoreTransferOutDetails)sender);
			}

			RefreshBinding(storeTransferHeader);
		}

		/// <summary>
		/// Returns false for a null product. Otherwise it returns true only when InventoryType
		/// equals 2, the same test the scanners use.
		/// </summary>
		private bool IsSerialProduct(BusinessBase.Entity product)
		{
			if (product == null)
				return false;
			return ((Ps_ProductsItem)product).InventoryType == 2;
		}
        
		/// <summary>
		/// Receiving-side twin of the handler above, using the receiving store's search and
		/// scanner.
		/// </summary>
		private void CFrmStoreTransfer_CollectionInItemChanged(BusinessBase.Entity sender, string valueName, object newValue, object oldValue)
		{
			if (valueName == "Lookup" && Convert.ToString(newValue) != "")
			{
				if (((StoreTransferInDetails) sender).Product == null ||
					((StoreTransferInDetails) sender).Product.ForeignKeyID.ToString() != newValue.ToString())
					LookupDetInProductByUPC(Convert.ToString(newValue));
			}
			else if (valueName == "Quantity")
			{
				if (WW.Common.Data.CDataSetUtils.ConvertToInt(newValue) > WW.Common.Data.CDataSetUtils.ConvertToInt(oldValue) && ((StoreTransferInDetails)sender).Product != null && IsSerialProduct(((StoreTransferInDetails)sender).Product.Parent))
					DetInShowSerialScanner((StoreTransferInDetails)sender);
			}
			
			RefreshBinding(storeTransferHeader);
		}

		/// <summary>
		/// Exactly one match is applied straight to the sending grid. Zero or several matches open
		/// the product chooser instead, if a sending store is set.
		/// </summary>
		private void LookupDetOutProductByUPC(string val)
		{
			Ps_ProductsItem product = CreateSearchProductForLookup(val, true);
			var message = new ServiceMessage(); 
			message.AddQuery("AAA", product);							
		    var items = (BusinessBase.FLCollection)  TransportFacade.GetItems(message).GetValue("AAA");
			
			Ps_ProductsItem retrievedProduct;
			if (items.Count == 1)
			{
				retrievedProduct = (Ps_ProductsItem)items[0];
				OnLookupSelectedNew(retrievedProduct, ultraGrid_TransferOut);
			}
			else
			{
				Hashtable param = new Hashtable();

				param.Add("LookUp", val);
                if (!CheckStoreOut())
                    return;

				ShowProduct(new OnSelectProductDelegate(OnGetTransferOutSelectedProduct), items, param, (int)_StoreTransferHeader.StoreOut.ForeignKeyID, false);				
			}
		}

		/// <summary>
		/// Receiving-side twin of the lookup above, using the receiving store and the receiving
		/// grid.
		/// </summary>
		private void LookupDetInProductByUPC(string val)
		{
			Ps_ProductsItem product = CreateSearchProductForLookup(val, false);
		    var message = new ServiceMessage();
			
			message.AddQuery("AAA", product);
		    var items = (BusinessBase.FLCollection) TransportFacade.GetItems(message).GetValue("AAA");
			
			Ps_ProductsItem retrievedProduct;
			if (items.Count == 1)
			{
				retrievedProduct = (Ps_ProductsItem)items[0];
				OnLookupSelectedNew(retrievedProduct, ultraGrid_TransferIn);
			}
			else
			{
				Hashtable param = new Hashtable();

				param.Add("LookUp", val);
				if (!CheckStoreIn())
					return;

				ShowProduct(new OnSelectProductDelegate(OnGetTransferInSelectedProduct), items, param, (int)_StoreTransferHeader.StoreIn.ForeignKeyID, true);				
			}	
		}

		/// <summary>
		/// Builds the search criteria item from the typed value. It returns null for null input,
		/// and every apostrophe is removed first.
		/// </summary>
		private Ps_ProductsItem CreateSearchProductForLookup(string val, bool IsOut)
		{
			if (val == null) return null;
			Ps_ProductsItem product = new Ps_ProductsItem();
			
			string productLookup = val.Replace("'", "");
			// Empty text counts as not numeric. Any character that is not a digit also rules out
			// the ID match.
			bool isNumericAndLessThanInteger = productLookup != "";
			foreach (char ch in productLookup)
			{
				if (!Char.IsDigit(ch))
				{
					isNumericAndLessThanInteger = false;
					break;
				}
			}

			// Purely numeric text below int.MaxValue is also tried as a product ID. For example,
			// "12345" sets both ID and UPC, while "9999999999" and "12A45" set only UPC.
			if (isNumericAndLessThanInteger && Convert.ToDouble(productLookup) < int.MaxValue)
				product.ID = Convert.ToInt32(productLookup);
			product.UPC = productLookup;
			product.Active = "Y";
			product.ManagerMode = 2;

			// The search uses the sending store for sent lines and the receiving store otherwise,
			// and falls back to the default store when none is chosen.
			object storeInDetailsStoreID = IsOut ? _StoreTransferHeader.StoreOut.ForeignKeyID : _StoreTransferHeader.StoreIn.ForeignKeyID;
			if (storeInDetailsStoreID != System.DBNull.Value)
				product.StoreId = (int)storeInDetailsStoreID;
			else
				product.StoreId = applicationClient.MyPermissionManager.DEFAULT_STORE;

			return product;
		}

		/// <summary>
		/// Opens the sending-side serial scanner for a line of a serial-tracked product. The flag
		/// stops a second scanner from opening while one is showing.
		/// </summary>
		private void DetOutShowSerialScanner(StoreTransferOutDetails recDetForSerialScanner)
		{
			if (m_IsShowingSerialScanner) return;
			if (Convert.ToInt32(((Ps_ProductsItem)recDetForSerialScanner.Product.Parent).InventoryType) != 2) return;
			
			m_OutDetForSerialScanner = recDetForSerialScanner;
			Ps_ProductsItem product = (Ps_ProductsItem)m_OutDetForSerialScanner.Product.Parent;

			if (((Ps_ProductsItem)m_OutDetForSerialScanner.Product.Parent).InventoryType == 2)
			{
				_lastSerialScanner = WirelessClient.Manage.Inventory.SerialInventoryScanner.SCREEN_MODE.TRANSFERING_OUT_INVENTORY;
				var _serialInventoryScanner = new WirelessClient.Manage.Inventory.SerialInventoryScanner(applicationClient, WirelessClient.Manage.Inventory.SerialInventoryScanner.SCREEN_MODE.TRANSFERING_OUT_INVENTORY, (int)_StoreTransferHeader.StoreOut.ForeignKeyID, product, GetDetOutSerialItemsInProgress(), false);
				if (_serialInventoryScanner.isAccessAllowed() == wscommon.Accessible.Accessible)
				{
					_serialInventoryScanner.OnGetSerialNumbersEvent +=
						new WirelessClient.Manage.Inventory.OnGetSerialNumbersDelegate(OnGetDetOutSerialNumbers);
					_serialInventoryScanner.Closed += new EventHandler(scannerOut_Closed);
					// The scanner asks only for the serials still missing. For example, a quantity
					// of 5 with 2 serials already listed requests 3.
					_serialInventoryScanner.Quantity = m_OutDetForSerialScanner.Quantity - m_OutDetForSerialScanner.Serials.Count;
					m_IsShowingSerialScanner = true;
					DoModal(_serialInventoryScanner);
				}
			}
		}

		#region Out Details

		/// <summary>
		/// Collects serials already on sending lines whose Lookup equals the product ID, ignoring
		/// case.
		/// </summary>
		private System.Collections.ArrayList AllowableSerials(Ps_ProductsItem product)
		{
			var serials = new System.Collections.ArrayList();

			foreach (StoreTransferOutDetails outDetils in _StoreTransferHeader.StoreOutDetails)
			{
				if (outDetils.Lookup.ToUpper() == product.ID.ToString().ToUpper())
				{
					foreach (OutDetails_SerialStock serial in outDetils.Serials)
					{
						serials.Add(serial.Serial1);
					}
				}
			}

			return serials;
		}

		/// <summary>
		/// Returns the serials already entered on every sending grid line with the same product as
		/// the line being scanned, so the scanner can account for them. With no line being scanned
		/// it returns an empty array.
		/// </summary>
		private string[] GetDetOutSerialItemsInProgress()
		{
			System.Collections.ArrayList serials = new System.Collections.ArrayList();

			if (m_OutDetForSerialScanner == null)
				return new string[] { };
			
			foreach (StoreTransferOutDetails detOut in ((BusinessBase.FLCollection)ultraGrid_TransferOut.DataSource))
			{
				if (detOut.Product != null && (int)m_OutDetForSerialScanner.Product.ForeignKeyID == (int)detOut.Product.ForeignKeyID)
				{
					foreach (OutDetails_SerialStock serial in detOut.Serials)
					{
						serials.Add(serial.Serial1);
					}
				}
			}

			return (string[])serials.ToArray(typeof(String));
		}

		#endregion

		/// <summary>
		/// Asks the server for product descriptions for one product and store, with optional
		/// serials. PageType 1 is sent only when the last scanner opened was the sending one.
		/// </summary>
		private ProductDescription[] GetProductDescription(int storeID, int productID, string[] serials)
		{
			Hashtable param = new Hashtable();

			param["ProductID"] = new [] { productID };
			param["StoreID"] = new [] { storeID };
			if (serials != null)
				param["Serial"] = serials;

			if (_lastSerialScanner == WirelessClient.Manage.Inventory.SerialInventoryScanner.SCREEN_MODE.TRANSFERING_OUT_INVENTORY)
				param["PageType"] = 1;

			return (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", param);
		}

		/// <summary>
		/// Single-serial lookup. A store ID of -1 leaves the store filter out, and the stock flag
		/// is sent only when a bool is passed.
		/// </summary>
		private ProductDescription GetProductDescription(int storeID, int productID, String serial, object onlyInStokItem)
		{
			Hashtable param = new Hashtable();

			param["ProductID"] = new[] { productID };
			if (storeID != -1)
				param["StoreID"] = new[] { storeID };
			param["Serial"] = new[] { serial };
			if (onlyInStokItem is bool)
				param["IsOnlyInStokItem"] = onlyInStokItem;

			if (_lastSerialScanner == WirelessClient.Manage.Inventory.SerialInventoryScanner.SCREEN_MODE.TRANSFERING_OUT_INVENTORY)
				param["PageType"] = 1;

			ProductDescription[] items = (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", param);

			// If the server returns no items, a new empty ProductDescription is returned instead
			// of null.
			ProductDescription createdItem = new ProductDescription();
			foreach (ProductDescription productDescription in items)
			{
				createdItem = productDescription;
				break;
			}

			return createdItem;
		}

		/// <summary>
		/// Always uses the sending store. Only serial child rows (band 1) supply a product and
		/// serial; other rows query product -1 with no serial.
		/// </summary>
		private ProductDescription[] GetProductDescription(UltraGridRow row)
		{
			if (row == null)
				return null;

			int storeID = (int) _StoreTransferHeader.StoreOut.ForeignKeyID;
			int productID = -1;
			string serial = string.Empty;

			if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
			{
				if (row.Band.Index == 1)
				{
					productID = Convert.ToInt32(((StoreTransferOutDetails) row.ParentRow.ListObject).Lookup);
					serial = ((OutDetails_SerialStock) row.ListObject).Serial1;
				}
			}
			else if (row.Band.Layout.Grid.Name == ultraGrid_TransferIn.Name)
			{
				if (row.Band.Index == 1)
				{
					productID = Convert.ToInt32(((StoreTransferInDetails) row.ParentRow.ListObject).Lookup);
					serial = ((InDetails_SerialStock) row.ListObject).Serial1;
				}
			}

			var param = new Hashtable();
			param["ProductID"] = new int[] { productID };
			param["StoreID"] = new int[] { storeID };
            
			if (serial.Trim() != string.Empty)
				param["Serial"] = new[] { serial };

			if (_lastSerialScanner == WirelessClient.Manage.Inventory.SerialInventoryScanner.SCREEN_MODE.TRANSFERING_OUT_INVENTORY)
				param["PageType"] = 1;
			
			return (ProductDescription[])TransportFacade.CallDac("CashRegister.ReceiveProductDescription", param);
		}

		/// <summary>
		/// Removes from the list any serial already on a sending line for the same product. Matches
		/// are gathered first and removed afterwards, because changing an ArrayList while
		/// enumerating it throws.
		/// </summary>
		private void RemoveExistsSerial(System.Collections.ArrayList serials, Ps_ProductsItem product)
		{
			System.Collections.ArrayList toRemove = new System.Collections.ArrayList();

			foreach (StoreTransferOutDetails outDetils in _StoreTransferHeader.StoreOutDetails)
			{
				if (outDetils.Lookup.Equals(product.ID.ToString()))
				{
					foreach (OutDetails_SerialStock serial in outDetils.Serials)
					{
						foreach (string serial1 in serials)
						{
							if(serial1.Equals(serial.Serial1))
								toRemove.Add(serial1);
						}
					}
				}
			}

			foreach (string serial1 in toRemove)
			{
				serials.Remove(serial1);
			}
		}
    }
}
