/*
 * Event handlers and helpers for a store-transfer form whose two grids edit the outgoing and
 * incoming detail lines of one shared `_StoreTransferHeader`. Cell edits are checked before they
 * are stored. Row deletes are confirmed, guarded against re-entry and handed to delete helpers.
 * "Receive all" copies every outgoing line not yet fully received, with its serials and quantity,
 * into the incoming lines. After such changes the header status is recalculated and sent to the
 * transfer service, but only for a document that already exists.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Drawing2D;
using System.Collections;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using WirelessClient;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Manage.Product;
using MelreVex.Wireless.Client;
using System.Data;
using Infragistics.Win.UltraWinSchedule;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.StoreTransfer;
using MelreVex.Wireless.Operation;
using WW.Common.Data;

namespace MelreVex.Manage.StoreTransfer
{
	public partial class StoreTransfer : WirelessBaseForm
	{
		/// <summary>
		/// Maps a result code from the serial check service to pass or fail. Codes 1, 3 and 5 show
		/// an error box and fail. Codes 2 and 4 pass silently.
		/// </summary>
		private bool MessageOfSearchingSerials(int messageIndex)
		{
			switch (messageIndex)
			{
				case 1 : //Серийный номер не найден на выбранном складе
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_NOT_EXIST), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;

				case 2: //Серийный номер найден на выбранном складе
					return true;

				case 3: //Серийный номер уже был обработан
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_EXIST), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;

				case 4 : //Серийный номер найден на других складах
					return true;

				case 5: //Сирайный номер не найден нигде
					MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_NOT_EXIST_IN_OTHER_STORES), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				// Any other code, including 0 or a negative value, passes with no message.
				default : return true;
			}
		}

		/// <summary>
		/// Checks each serial in the table against the outgoing store through one service call per
		/// row. Rows whose serial fails are removed from the table. A row with a failing linked SIM
		/// keeps its place and only loses its SIM value. Needs `_StoreTransferHeader.StoreOut` to
		/// be set, because its key is cast to int for every call.
		/// </summary>
		private void CheckOfExistxInOtherStore(MelreVex.Business.Ps_ProductsItem product, ref System.Data.DataTable table)
		{
			System.Collections.ArrayList array = new ArrayList();
			int intMessage;

			foreach (DataRow row in table.Rows)
			{
				intMessage = MelreVex.Wireless.Client.TransportFacade.GetStoreTransfer().ServiceOperation<int>(o => o.CheckSerialInOtherStore((int)_StoreTransferHeader.StoreOut.ForeignKeyID, product.ID, row["Serial"].ToString()));

				// A failing row is only collected here, because removing it while `table.Rows` is
				// being enumerated would break the foreach. The SIM check below still runs for
				// that row.
				if(!MessageOfSearchingSerials(intMessage))
					array.Add(row);
				
				//Смотрим привязанное sim
				if(product.LinkedSIM != System.DBNull.Value)
				{
					intMessage = MelreVex.Wireless.Client.TransportFacade.GetStoreTransfer().ServiceOperation<int>(o => o.CheckSerialInOtherStore((int)_StoreTransferHeader.StoreOut.ForeignKeyID, (int)product.LinkedSIM, row["SIM"].ToString()));
				
					if(!MessageOfSearchingSerials(intMessage))
						row["SIM"] = System.DBNull.Value;
				}
			}

			// Failing rows are removed after the scan, once the enumeration has finished.
			foreach(System.Data.DataRow row in array)
				table.Rows.Remove(row);
		}

		/// <summary>
		/// Compares serials with both sides upper-cased and returns the SIM of the first row that
		/// matches. A DBNull SIM prints as an empty string, so "no match" and "match without SIM"
		/// both return an empty string.
		/// </summary>
		private string CheckOnNewLinkedSerial(MelreVex.Wireless.Business.Sales.ProductDescription desc, System.Data.DataTable table)
		{
			foreach (DataRow row in table.Rows)
			{
				if(row["Serial"].ToString().ToUpper() == desc.Serial.ToString().ToUpper())
					return row["SIM"].ToString();
			}
			return String.Empty;
		}

		/// <summary>
		/// Returns the first outgoing line whose Lookup equals the product id as text and whose
		/// serial list holds `item.Serial1`. The serial comparison is exact, with no trim and no
		/// case folding. Returns null when nothing matches.
		/// </summary>
		private StoreTransferOutDetails GetParentOutDetails(int productID, InDetails_SerialStock item)
		{
			foreach(StoreTransferOutDetails detail in _StoreTransferHeader.StoreOutDetails)
			{
				if (detail.Lookup.Equals(productID.ToString()))
				{
					foreach (OutDetails_SerialStock serialDetail in detail.Serials)
					{
						if (item.Serial1.Equals(serialDetail.Serial1))
						{
							return detail;
						}
					}
				}
			}
			return null;
		}

		#region Status

		void RecalcTransferStatus()
		{
			StatusChecker checker = new StatusChecker(_StoreTransferHeader);
			// A transfer that needs no confirmation is set straight to CONFIRMED. Otherwise
			// StatusChecker works out the status from the header. The value is only stored locally
			// here; ApdateStatus sends it to the service.
			_StoreTransferHeader.Status = _StoreTransferHeader.IsNeedConfirmation ? (int)checker.GetStatus() : (int)TransferComponentsStatusType.CONFIRMED;
		}

		/// <summary>
		/// Считает кол-во товаров в перемещении
		/// </summary>
		int GetOutTotalQuntity()
		{
			// Sums Quantity over every outgoing line, including lines that have no product yet.
			int total = 0;
			foreach(StoreTransferOutDetails det in _StoreTransferHeader.StoreOutDetails)
			{
				total += det.Quantity;
			}
            return total;
		}

		Hashtable GetInTotalQuntity()
		{
			// Maps product id to incoming quantity. Two incoming lines with the same product make
			// Hashtable.Add throw ArgumentException, so the map holds one line per product.
			Hashtable table = new Hashtable();
			foreach(StoreTransferInDetails det in _StoreTransferHeader.StoreInDetails)
			{
				table.Add((int)det.Product.ForeignKeyID, det.Quantity);
			}
			return table;
		}

		#endregion

		#region Event Handlers


		private void scrProductManager_Closed(object sender, EventArgs e)
		{
			// Clears the flag and detaches this handler, so the closed ProductManager instance no
			// longer calls back into this form.
			IsShowingPM = false;
            ((ProductManager)sender).Closed -= new EventHandler(scrProductManager_Closed);
		}

		private void comboBox_StoreOut_SelectedValueChanged(object sender, EventArgs e)
		{
			// An empty selection leaves the current StoreOut in place, whereas an empty StoreIn
			// selection below clears StoreIn. An existing ForeignKey object is reused and only its
			// ID is replaced.
			if (cmbStoreOut.SelectedValue == null) return;
            if(_StoreTransferHeader.StoreOut == null)
				_StoreTransferHeader.StoreOut = new BusinessBase.ForeignKey(cmbStoreOut.SelectedValue);
			else
				_StoreTransferHeader.StoreOut.ForeignKeyID = cmbStoreOut.SelectedValue;
		}

		/// <summary>
		/// Unlike StoreOut, a null selection here sets StoreIn to null.
		/// </summary>
		private void comboBox_StoreIn_SelectedValueChanged(object sender, EventArgs e)
		{
			if (cmbStoreIn.SelectedValue != null)
			{
				if (_StoreTransferHeader.StoreIn == null)
					_StoreTransferHeader.StoreIn = new BusinessBase.ForeignKey(cmbStoreIn.SelectedValue);
				else
					_StoreTransferHeader.StoreIn.ForeignKeyID = cmbStoreIn.SelectedValue;
			}
			else
				_StoreTransferHeader.StoreIn = null;
		}

		private void CFrmStoreTransfer_Closed(object sender, System.EventArgs e)
		{
			// Turning off AllowNew on both collections stops the bound grids from adding new lines
			// after the form is closed.
			_StoreTransferHeader.StoreOutDetails.AllowNew = false;
			_StoreTransferHeader.StoreInDetails.AllowNew = false;
		}

		/// <summary>
		/// Rejects null, empty or whitespace values in the outgoing grid. On a line with no product
		/// yet, only the LOOKUP column may be edited. For a serial product, a quantity edit is
		/// applied at once and the serial scanner opens for that line.
		/// </summary>
		private void ultraGrid_TransferOut_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			//запрет на обновление пустого значения
			if (e.NewValue == DBNull.Value || e.NewValue.ToString().Trim() == string.Empty)
			{
				e.Cancel = true;
				return;
			}

			// The current item of the grid's binding is taken as the line being edited.
			MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails det = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)BindingContext[ultraGrid_TransferOut.DataSource].Current;
			if (det.Product == null)
			{
				if(e.Cell.Column.Key.ToUpper() != "LOOKUP")
					e.Cancel = true;
				return;
			}
			else if (e.Cell.Column.Key.ToUpper() == "QUANTITY" && IsSerialProduct(det.Product.Parent))
			{
				if (e.NewValue.ToString().Trim() == string.Empty)
				{
					e.Cancel = true;
					return;
				}

				// The quantity comes from the cell's editor text, not from e.NewValue; for
				// example, text "5" sets Quantity to 5 before the scanner opens.
				det.Quantity = e.Cell.Text.ConvertToInt();
				DetOutShowSerialScanner(det);
			}
		}
		/// <summary>
		/// Only DBNull is rejected here, so an empty string reaches the checks below. Serial
		/// products behave as in the outgoing grid. For other products, a quantity above a matching
		/// outgoing line needs CheckConfigurationSettings to allow it.
		/// </summary>
		private void ultraGrid_TransferIn_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
		{
			//запрет на обновление пустого значения
			if (e.NewValue == DBNull.Value)
			{
				e.Cancel = true;
				return;
			}

			MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails det = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[ultraGrid_TransferIn.DataSource].Current;
			if (det.Product == null)
			{
				if(e.Cell.Column.Key.ToUpper() != "LOOKUP")
					e.Cancel = true;
				return;
			}
			else if (e.Cell.Column.Key.ToUpper() == "QUANTITY")
			{
				if (IsSerialProduct(det.Product.Parent))
				{
					if (e.NewValue.ToString().Trim() == string.Empty)
					{
						e.Cancel = true;
						return;
					}

					det.Quantity = e.Cell.Text.ConvertToInt();
					DetInShowSerialScanner(det);
				}
					//Invalid quantity (More than in documen)
				else
				{
					// Starts from every outgoing line that has a product key set.
					ArrayList outDetailsForRemoveOrExchange = new ArrayList();
					//Получение всех OutDetails.
					foreach (StoreTransferOutDetails outDetail in _StoreTransferHeader.StoreOutDetails)
					{
						if (outDetail.Product == null || outDetail.Product.ForeignKeyID == null)
							continue;
						
						outDetailsForRemoveOrExchange.Add(outDetail);

					}

					//Проверка жесткой привязки.
					foreach (StoreTransferInDetails inDetail in _StoreTransferHeader.StoreInDetails)
					{
						if (inDetail.Product == null || inDetail.Product.ForeignKeyID == null)
							continue;
						foreach (StoreTransferOutDetails outDetail in _StoreTransferHeader.StoreOutDetails)
						{
							if(outDetail.Product == null || outDetail.Product.ForeignKeyID == null)
								continue;
							// Drops outgoing lines that some incoming line matches by Lookup and
							// Cost and whose quantity equals the new value. Only a boxed int is
							// compared, so a new value of any other type drops nothing here.
							if (outDetail.Lookup == inDetail.Lookup
								&& outDetail.Cost == inDetail.Cost &&  e.NewValue is int &&  outDetail.Quantity == (int)e.NewValue)
								outDetailsForRemoveOrExchange.Remove(outDetail);
						}
					}

					foreach (StoreTransferOutDetails outDetail in outDetailsForRemoveOrExchange)
					{
						// Example: outgoing line with Lookup "A", cost 10 and quantity 5, and the
						// user enters 7 on incoming line "A" at cost 10. Since 5 < 7, the edit is
						// cancelled unless CheckConfigurationSettings returns true.
						if (outDetail.Lookup.ToUpper() == det.Lookup.ToUpper() && outDetail.Cost == det.Cost &&
							e.NewValue is int && outDetail.Quantity < (int)e.NewValue)
						{
							if (!CheckConfigurationSettings())
							{
								e.Cancel = true;
								return;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// ReceiveAll changes the collections first, then the header binding is refreshed, then the
		/// status is sent, and last the incoming grid is refreshed to show the new lines.
		/// </summary>
		private void button_receiveAll_Click(object sender, System.EventArgs e)
		{
			ReceiveAll();
			RefreshBinding(storeTransferHeader);
			ApdateStatus();
			RefreshBinding(ultraGrid_TransferIn.DataSource);
		}
		#endregion

		/// <summary>
		/// For each outgoing line not yet fully received, finds the first incoming line with the
		/// same Lookup (case-sensitive) and Cost. Copies in its missing serials and adjusts the
		/// quantity. When no incoming line matches, a new incoming line is built from the outgoing
		/// one.
		/// </summary>
		void ReceiveAll()
		{
			ArrayList outDetails = GetNotReceivedOutDetailsRows();

			bool bMatched = false;
			foreach (StoreTransferOutDetails outItem in outDetails)
			{
				if (outItem.Product == null && outItem.Product.ForeignKeyID == null)
					continue;
				bMatched = false;

				foreach (StoreTransferInDetails inItem in _StoreTransferHeader.StoreInDetails)
				{
					if (inItem.Product == null)
						continue;
					if (outItem.Lookup.Equals(inItem.Lookup) &&
						outItem.Cost == inItem.Cost)
					{
						FillNotReceivedSerials(outItem, inItem);
						// The flag is held true only while Quantity is assigned, then reset to
						// false.
						m_IsShowingSerialScanner = true;

						if (outItem.Product != null && outItem.Product.Parent != null)
						{
							MelreVex.Business.Ps_ProductsItem productItem = (MelreVex.Business.Ps_ProductsItem)outItem.Product.Parent;

							// For Aksesuar and Bilgisayar products the quantity becomes the serial
							// count. Other products only have their quantity raised to the
							// outgoing quantity, never lowered; for example, in 3 and out 5 gives
							// 5, while in 6 and out 5 stays 6.
							if (productItem.SystemCategory == (int)SystemCategoryType.Aksesuar ||
								productItem.SystemCategory == (int)SystemCategoryType.Bilgisayar)
							{
								inItem.Quantity = inItem.Serials.Count;
							}
							else if(inItem.Quantity < outItem.Quantity)
								inItem.Quantity = outItem.Quantity;
						}

						m_IsShowingSerialScanner = false;
						bMatched = true;
						break;
					}
				}
				if (!bMatched)
				{
					StoreTransferInDetails det = new StoreTransferInDetails();
					det = CreateInDetailItemByOutDetail(outItem);
					FillNotReceivedSerials(outItem, det);
					m_IsShowingSerialScanner = true;

					if (outItem.Product != null && outItem.Product.Parent != null)
					{
						MelreVex.Business.Ps_ProductsItem productItem = (MelreVex.Business.Ps_ProductsItem)outItem.Product.Parent;

						if (productItem.SystemCategory == (int)SystemCategoryType.Aksesuar ||
							productItem.SystemCategory == (int)SystemCategoryType.Bilgisayar)
						{
							det.Quantity = det.Serials.Count;
						}
						else
						{
							det.Quantity = outItem.Quantity;
						}
					}

					m_IsShowingSerialScanner = false;
					// The collection's last item is removed and det is appended in its place.
					// AddNew through the binding context then puts a fresh item after det.
					_StoreTransferHeader.StoreInDetails.RemoveItem(_StoreTransferHeader.StoreInDetails[_StoreTransferHeader.StoreInDetails.Count - 1]);
					_StoreTransferHeader.StoreInDetails.Add(det);
					BindingContext[(BusinessBase.FLCollection)ultraGrid_TransferIn.DataSource].AddNew();
				}
			}
			// Collapses the child bands of the first incoming row after serials have been added;
			// this needs at least one row in the grid.
			ultraGrid_TransferIn.Rows[0].CollapseAll();
		}

		/// <summary>
		/// Получение всех строк для исходящего перемещения
		/// </summary>
		/// <returns>Строки для перемещения</returns>
		Hashtable GetOutDetailsRows()
		{
			// First keys each outgoing line by its product item. Then, for each incoming line, the
			// product key is swapped for an entry mapping that outgoing line to the incoming
			// line's ID, so the result mixes both kinds of entry. A product that appears twice
			// among outgoing lines makes Add throw. So does an incoming product with no outgoing
			// line, because the key would be null.
			Hashtable list = new Hashtable();
			foreach(StoreTransferOutDetails det in _StoreTransferHeader.StoreOutDetails)
			{
				if(det.Product != null && det.Product.Parent != null)
					list.Add((MelreVex.Business.Ps_ProductsItem)det.Product.Parent, det);
			}
			foreach(StoreTransferInDetails det in _StoreTransferHeader.StoreInDetails)
			{
				if(det.Product != null && det.Product.Parent != null)
				{
					StoreTransferOutDetails outDet = (StoreTransferOutDetails)list[det.Product.Parent];
					list.Remove(det.Product.Parent);
					list.Add(outDet, det.ID);
				}
			}
			return list;
		}
		StoreTransferInDetails CreateInDetailItemByOutDetail(StoreTransferOutDetails outDet)
		{
			// Copies Lookup, Quantity and Cost and wraps the same product item in a new
			// ForeignKey. Serials are not copied; FillNotReceivedSerials adds them.
			return new StoreTransferInDetails(){Lookup = outDet.Lookup, Product = new BusinessBase.ForeignKey(outDet.Product.Parent), Quantity = outDet.Quantity, Cost = outDet.Cost };
		}

		/// <summary>
		/// True when every outgoing serial, trimmed, appears among the incoming serials; an
		/// outgoing line with no serials always counts as contained.
		/// </summary>
		bool IsContaintsAllOutSerialsInSerials(StoreTransferOutDetails outDetails, StoreTransferInDetails inDetails)
		{
			foreach (OutDetails_SerialStock outSerial in outDetails.Serials)
			{
				if(!IsContainInDetails(outSerial, inDetails))
					return false;
			}
			return true;
		}

		bool IsContainInDetails(OutDetails_SerialStock outSerial, StoreTransferInDetails inDetails)
		{
			foreach (InDetails_SerialStock inSerial in inDetails.Serials)
			{
				// The comparison trims both sides but is case-sensitive.
				if (outSerial.Serial1.Trim().Equals(inSerial.Serial1.Trim()))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Collects outgoing lines that have a product and a non-zero quantity. It then drops each
		/// one that some incoming line matches in Lookup, Cost and Quantity while holding all its
		/// serials. Example: out "A", cost 10, quantity 2, serials S1 and S2 is dropped by in "A",
		/// cost 10, quantity 2 with S1 and S2, but kept if the incoming quantity is 1.
		/// </summary>
		ArrayList GetNotReceivedOutDetailsRows()
		{
			ArrayList outDetails = new ArrayList();
			foreach( StoreTransferOutDetails det in _StoreTransferHeader.StoreOutDetails)
			{
				if(det.Product != null && det.Product.Parent != null && det.Quantity != 0)
					outDetails.Add(det);
			}
            ArrayList outDetailsForRemove = new ArrayList();
            foreach (StoreTransferOutDetails outDet in _StoreTransferHeader.StoreOutDetails)
            {
                foreach (StoreTransferInDetails inDet in _StoreTransferHeader.StoreInDetails)
                {
                    if (inDet.Product != null && outDet.Product != null && outDet.Lookup.Equals(inDet.Lookup) &&
                        outDet.Cost == inDet.Cost && outDet.Quantity == inDet.Quantity && IsContaintsAllOutSerialsInSerials(outDet, inDet))
                    {
                        outDetailsForRemove.Add(outDet);
                    }
                }
            }
            foreach (StoreTransferOutDetails outDet in outDetailsForRemove)
            {
                outDetails.Remove(outDet);
            }
            return outDetails;
		}

		/// <summary>
		/// Appends to the incoming line each outgoing serial it lacks, copying Serial1 and both
		/// Guid fields. ProductID is set only when the outgoing product key is not DBNull. Serials
		/// already on the incoming line, including extra ones, are left untouched.
		/// </summary>
		void FillNotReceivedSerials(StoreTransferOutDetails outDet, StoreTransferInDetails inDet)
		{
			foreach (OutDetails_SerialStock outSerial in outDet.Serials)
			{
				if (!IsContainInDetails(outSerial, inDet))
				{
					InDetails_SerialStock serial = new InDetails_SerialStock();
					serial.Serial1 = outSerial.Serial1;
					serial.GuidID = outSerial.GuidID;
					serial.GuidLinkedID = outSerial.GuidLinkedID;
					if (outDet.Product != null && outDet.Product.ForeignKeyID != DBNull.Value)
						serial.ProductID = (int)outDet.Product.ForeignKeyID;
					inDet.Serials.Add(serial);
				}
			}
		}

		private void ultraGrid_TransferOut_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			bool digerKaydaSerialSil = false;

			// The grid's own prompt is turned off because the handler shows its own Yes/No
			// question.
			e.DisplayPromptMsg = false;

			// stok da bulunmuyorsa detayi silemesin.
			if (e.Rows[0].Band.Index == 0)
			{
				// A top-band line without a product item cannot be deleted.
				if (((StoreTransferOutDetails)e.Rows[0].ListObject).Product == null || ((StoreTransferOutDetails)e.Rows[0].ListObject).Product.Parent == null)
				{
					e.Cancel = true;
					return;
				}
			}

			// While a delete is running, a nested call returns at once without cancelling, so the
			// grid removes those rows itself.
			if (nowDeletingRow) return;
			nowDeletingRow = true;
			if (System.Windows.Forms.DialogResult.No == MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_DELETE_ROWS), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
			{
				e.Cancel = true;
				nowDeletingRow = false;
				return;
			}

			// Only the first selected row is handled. The grid's own delete is then cancelled,
			// because the row is removed through DeleteDetailRow or DeleteSerialRow instead. If a
			// helper throws, its message is shown and e.Cancel keeps its earlier value.
			try
			{
				// detayi sil
				if (e.Rows[0].Band.Index == 0)
				{
					digerKaydaSerialSil = DeleteDetailRow(e.Rows[0]);
					e.Cancel = true;
				}
				else//serisayi sil
				{
					digerKaydaSerialSil = DeleteSerialRow(e.Rows[0]);
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError));
			}
			finally
			{
				// Both flags are reset and the header binding is refreshed whether the delete
				// succeeded or failed.
				nowDeletingRow = false;
				nowDeleteLinkedProduct = false;
				RefreshBinding(storeTransferHeader);
			}
			// The status is sent only when the delete helper returned true.
			if (digerKaydaSerialSil)
			{
				ApdateStatus();
			}
		}

		/// <summary>
		/// Same steps as the outgoing handler, applied to the incoming grid and its lines.
		/// </summary>
		private void ultraGrid_TransferIn_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
		{
			bool digerKaydaSerialSil = false;

			e.DisplayPromptMsg = false;

			// stok da bulunmuyorsa detayi silemesin.
			if (e.Rows[0].Band.Index == 0)
			{
				if (((StoreTransferInDetails)e.Rows[0].ListObject).Product == null || ((StoreTransferInDetails)e.Rows[0].ListObject).Product.Parent == null)
				{
					e.Cancel = true;
					return;
				}
			}

			if (nowDeletingRow) return;
			nowDeletingRow = true;
			if (System.Windows.Forms.DialogResult.No == MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_DELETE_ROWS), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
			{
				e.Cancel = true;
				nowDeletingRow = false;
				return;
			}
			try
			{
				// detayi sil
				if (e.Rows[0].Band.Index == 0)
				{
					digerKaydaSerialSil = DeleteDetailRow(e.Rows[0]);
					e.Cancel = true;
				}
				else//serisayi sil
				{
					digerKaydaSerialSil = DeleteSerialRow(e.Rows[0]);
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError));
			}
			finally
			{
				nowDeletingRow = false;
				nowDeleteLinkedProduct = false;
				RefreshBinding(storeTransferHeader);
			}
			if(digerKaydaSerialSil)
			{
				ApdateStatus();                
			}
		}

		/// <summary>
		/// Обновление статуса для
		/// существующих документов
		/// </summary>
		private void ApdateStatus()
		{
			// Runs only for a document that is not new and when IsCoincidence returns false. Both
			// ItemState branches do the same two steps: recalculate the status, then send the
			// header ID and status to the service.
			if (!IsNew && !IsCoincidence())
			{
				if (_StoreTransferHeader.ItemState == BusinessBase.FLStates.OK)
				{
					RecalcTransferStatus();
					MelreVex.Wireless.Client.TransportFacade.GetStoreTransfer().ServiceOperation(o => o.UpdateStatusHeder(_StoreTransferHeader.ID, _StoreTransferHeader.Status));
				}
				else
				{
					RecalcTransferStatus();
					MelreVex.Wireless.Client.TransportFacade.GetStoreTransfer().ServiceOperation(o => o.UpdateStatusHeder(_StoreTransferHeader.ID, _StoreTransferHeader.Status));
				}
			}
		}

		/// <summary>
		/// Returns false when a serial has InventoryStatus "O", optionally with a message. A
		/// top-band row checks every serial of its line; a child row checks only its own serial.
		/// The grid is told apart by comparing names, and any grid other than the outgoing one is
		/// read as incoming.
		/// </summary>
		private bool CheckedOnOutInStockStatus(UltraGridRow row, bool showMessage)
		{
			if (row.Band.Index == 0)
			{
				if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
				{
					foreach (OutDetails_SerialStock serial in ((StoreTransferOutDetails)row.ListObject).Serials)
					{
						if (serial.InventoryStatus == "O")
						{
							if (showMessage)
								MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_CANCEL), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK);
							return false;
						}
					}
				}
				else
				{
					foreach (InDetails_SerialStock serial in ((StoreTransferInDetails)row.ListObject).Serials)
					{
						if (serial.InventoryStatus == "O")
						{
							if (showMessage)
								MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_CANCEL), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK);
							return false;
						}
					}
				}
			}
			else
			{
				if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
				{
					if (((OutDetails_SerialStock)row.ListObject).InventoryStatus == "O")
					{
						if (showMessage)
							MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_CANCEL), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK);
						return false;
					}
				}
				else
					if (((InDetails_SerialStock)row.ListObject).InventoryStatus == "O")
					{
						if (showMessage)
							MessageBox.Show(MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.STORE_TRANSFER_CANCEL), MelreVex.Wireless.Client.ResManager.GetString(ResourceMessage.MessageBoxTitleGenericError), MessageBoxButtons.OK);
						return false;
					}
			}
			return true;
		}

		/// <summary>
		/// The row only selects which grid to search. The first top-band row whose trimmed LookUp
		/// equals the product id as text is searched in its first child band for a serial equal to
		/// linkedSerial, with no trim. The first such serial row is returned, or null.
		/// </summary>
		UltraGridRow GetLinkedProduct(UltraGridRow row, int linkedProductID, string linkedSerial)
		{
			if (row.Band.Layout.Grid.Name == ultraGrid_TransferOut.Name)
			{
				foreach (UltraGridRow gridRow in ultraGrid_TransferOut.Rows)
				{
					if (gridRow.Band.Index == 0 && gridRow.Cells["LookUp"].Value.ToString().Trim() == linkedProductID.ToString())
					{
						if (gridRow.ChildBands.Count != 0)
						{
							foreach(UltraGridRow serialRow in gridRow.ChildBands[0].Rows)
								if (serialRow.Cells["Serial1"].Value.ToString() == linkedSerial)
									return serialRow;
						}
					}
				}
			}
			else
				if (row.Band.Layout.Grid.Name == ultraGrid_TransferIn.Name) {
					foreach (UltraGridRow gridRow in ultraGrid_TransferIn.Rows) {
						if (gridRow.Band.Index == 0 && gridRow.Cells["LookUp"].Value.ToString().Trim() == linkedProductID.ToString()) {
							if (gridRow.ChildBands.Count != 0) {
								foreach (UltraGridRow serialRow in gridRow.ChildBands[0].Rows)
									if (serialRow.Cells["Serial1"].Value.ToString() == linkedSerial)
										return serialRow;
							}
						}
					}
				}
			return null;
		}
	}
}
