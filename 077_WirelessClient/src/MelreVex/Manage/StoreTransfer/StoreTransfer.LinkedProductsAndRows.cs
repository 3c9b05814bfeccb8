/*
 * Deletes serial rows and product detail rows in the store transfer grids while keeping SIM cards
 * and the devices they are linked to consistent. A delete starts in DeleteSerialRow or
 * DeleteDetailRow. These ask CheckWithLinkedProduct whether a serial has a partner; if it does,
 * DeleteLinkedProduct finds the partner through GetLinkedProduct or the product description and
 * lets the user delete both, unlink them, or cancel. Unlinking calls the product manager service
 * through the two UnlinkedSim overloads, and saved rows go to the server through TransportFacade
 * before their grid rows are removed. The shared nowDeleteLinkedProduct flag marks a linked
 * deletion in progress, so deleting the partner does not start another linked check for the same
 * pair.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Business.StoreTransfer;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using WirelessClient;

namespace MelreVex.Manage.StoreTransfer
{
    public partial class StoreTransfer : WirelessBaseForm
    {
        #region Linked Products

        /// <summary>
        /// Получить связанный продукт
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <returns></returns>
        private UltraGridRow GetLinkedProduct(UltraGridRow ultraRow)
        {
            // Пoиск соответствующей связной строки
            if (ultraRow.Band.Layout.Grid == ultraGrid_TransferIn)
            {
                // In the incoming grid a serial tied to an activating serial stores that serial's
                // GuidID in GuidLinkedID; otherwise the field holds DBNull. The "is Guid" test
                // therefore tells which side of the pair the passed row is on.
                if (((InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID is Guid)   // сим привязан к активирующей детали
                {
                    // Walks every top-level detail row of the incoming grid and then its first
                    // child band, which holds that detail's serial rows; detail rows without a
                    // Product are skipped.
                    foreach (UltraGridRow row in ultraGrid_TransferIn.Rows)
                    {
                        if (row.ListObject is StoreTransferInDetails && ((StoreTransferInDetails)row.ListObject).Product != null)
                        {
                            foreach (UltraGridRow serialRow in row.ChildBands[0].Rows)
                            {
                                // A candidate matches when its own GuidID equals the GuidLinkedID
                                // of the passed row; the first match found is returned.
                                if (serialRow.ListObject is InDetails_SerialStock && ((InDetails_SerialStock)serialRow.ListObject).GuidID is Guid
                                    && ((InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID.Equals(((InDetails_SerialStock)serialRow.ListObject).GuidID))
                                {
                                    return serialRow;
                                }
                            }
                        }
                    }
                }
                else // сим активирующая
                {
                    // Reverse lookup: the passed row is the activating serial, so the partner is
                    // the serial whose GuidLinkedID points back at this row's GuidID. Example: the
                    // activating row has GuidID A, and a SIM row whose GuidLinkedID is A is
                    // returned.
                    foreach (UltraGridRow row in ultraGrid_TransferIn.Rows)
                    {
                        if (row.ListObject is StoreTransferInDetails && ((StoreTransferInDetails)row.ListObject).Product != null)
                        {
                            foreach (UltraGridRow serialRow in row.ChildBands[0].Rows)
                            {
                                if (serialRow.ListObject is InDetails_SerialStock && ((InDetails_SerialStock)serialRow.ListObject).GuidLinkedID is Guid
                                    && ((InDetails_SerialStock)ultraRow.ListObject).GuidID.Equals(((InDetails_SerialStock)serialRow.ListObject).GuidLinkedID))
                                {
                                    return serialRow;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Rows of any other grid are never paired by GUID here, so callers get null and
                // fall back to the product description.
                return null;
            }
            // Reached when no serial in the incoming grid points to or from the passed row.
            return null;
        }


        /// <summary>
        /// Проверить на рассогласования и на не отправляемость в эдо полей строки и связной строки
        /// </summary>
        /// <param name="row"></param>
        /// <param name="linkedRow"></param>
        /// <returns>1 - если были нажаты ОК в окне несоответствия; 2 - если нажата Отмена; 0 - если ошибок нет</returns>
        private int CheckOnDiscrepanceAndNotSendingProduct(UltraGridRow row, UltraGridRow linkedRow)
        {
            // A missing row is treated as having no discrepancy.
            if (row == null)
                return 0;

            // Each flag becomes true only when the serial's IsNotSending value is present and
            // false, and IsExsistSerialInSendingSerials does not find that serial for its product.
            // DBNull in IsNotSending keeps the flag false.
            bool isDsRow, isDsOuterRow;
            isDsRow = isDsOuterRow = false;
            InDetails_SerialStock detailRow = null;
            InDetails_SerialStock outDetailRow = null;

            // Only rows of the incoming grid are checked; rows from other grids return 0 at once.
            if (row.Band.Layout.Grid == ultraGrid_TransferIn)
            {
                if (row.ListObject != null && row.ListObject is InDetails_SerialStock)
                {
                    detailRow = (InDetails_SerialStock)row.ListObject;
                    isDsRow = detailRow.IsNotSending != DBNull.Value && !(bool)detailRow.IsNotSending && !IsExsistSerialInSendingSerials(detailRow.Serial1, detailRow.ProductID);
                }
                if (linkedRow.ListObject != null && linkedRow.ListObject is InDetails_SerialStock)
                {
                    outDetailRow = (InDetails_SerialStock)linkedRow.ListObject;
                    isDsOuterRow = outDetailRow.IsNotSending != DBNull.Value && !(bool)outDetailRow.IsNotSending && !IsExsistSerialInSendingSerials(outDetailRow.Serial1, outDetailRow.ProductID);
                }
                // One flagged side is enough to show the message, which includes the product ID
                // and serial of both rows. OK tries to unlink the pair through UnlinkedSim(row)
                // and gives 1 if that works or 2 if it fails; Cancel gives 2.
                if (isDsRow || isDsOuterRow)
                {
                    DialogResult rslt = MessageBox.Show(string.Format(ResManager.GetString(ResourceMessage.MarkedSerialIsUsedOnSecondSim), detailRow.ProductID, detailRow.Serial1, outDetailRow.ProductID, outDetailRow.Serial1),
                            ResManager.GetString(ResourceMessage.CommonCaptionInformations), MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                    if (rslt == DialogResult.OK)
                    {
                        if (!UnlinkedSim(row))
                            return 2;
                        return 1;
                    }
                    else
                        return 2;
                }
            }
            return 0;
        }

        /// <summary>
        /// Удалить связанный продукт
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool DeleteLinkedProduct(UltraGridRow row)
        {
            // Set at once so that DeleteSerialRow, when it is called below for the partner, skips
            // its own linked check and does not come back here for the same pair. Several returns
            // leave the flag set; DeleteSerialRow and DeleteDetailRow clear it after this method
            // returns.
            nowDeleteLinkedProduct = true;
            // Привязанный активирующий sim-card/movement
            UltraGridRow linkedRow = GetLinkedProduct(row);
            if (linkedRow != null)
            {
                // 1 means the user accepted the discrepancy and the pair was unlinked, so the
                // caller may go on deleting its own row. 2 means cancel or a failed unlink. 0
                // means no discrepancy, so the usual Yes/No/Cancel question follows.
                int desriptionResult = CheckOnDiscrepanceAndNotSendingProduct(row, linkedRow);
                switch (desriptionResult)
                {
                    case 1:
                        return true;
                    case 2:
                        return false;
                    default:
                        DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.NextSimIsLinkedToCurrentDevice), ResManager.GetString(ResourceMessage.CommonCaptionInformations), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        // Yes deletes the partner serial as well. If that leaves the partner's
                        // parent detail with no serials, the parent detail row is deleted too, and
                        // that result becomes the answer. Example: a SIM detail holding one serial
                        // loses it, Serials.Count is 0, so the whole detail row is removed.
                        if (result == DialogResult.Yes)
                        {
                            if (!DeleteSerialRow(linkedRow))
                            {
                                nowDeleteLinkedProduct = false;
                                return false;
                            }
                            if (linkedRow.ParentRow.ListObject is StoreTransferOutDetails)
                            {
                                if (((StoreTransferOutDetails)linkedRow.ParentRow.ListObject).Serials.Count == 0)
                                {
                                    nowDeleteLinkedProduct = false;
                                    return DeleteDetailRow(linkedRow.ParentRow);
                                }
                            }
                            else if (linkedRow.ParentRow.ListObject is StoreTransferInDetails)
                            {
                                if (((StoreTransferInDetails)linkedRow.ParentRow.ListObject).Serials.Count == 0)
                                {
                                    nowDeleteLinkedProduct = false;
                                    return DeleteDetailRow(linkedRow.ParentRow);
                                }
                            }
                        }
                        else if (result == DialogResult.No)
                        {
                            // No keeps both serials but breaks the link between them. Both rows
                            // must pass CanDeleteSerial first; otherwise an error is shown and
                            // nothing is changed.
                            if (!CanDeleteSerial(row) || !CanDeleteSerial(linkedRow))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.SerialCanNotBeDeleted),
                                        ResManager.GetString(ResourceMessage.CommonCaptionInformations), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            // Unlinks by grid row, which also clears GuidLinkedID locally once the
                            // service call returns.
                            if (!UnlinkedSim(row))
                            {
                                nowDeleteLinkedProduct = false;
                                return false;
                            }
                        }
                        else if (result == DialogResult.Cancel)
                        {
                            // Cancel stops the whole deletion, including the row the user asked to
                            // delete.
                            nowDeleteLinkedProduct = false;
                            return false;
                        }
                        // A Yes whose partner detail still has serials, and a successful No, both
                        // fall through to return true.
                        break;
                }
            }
            else
            // Привязан сим или активирующая модель
            {
                // No GUID partner exists in the grid, so the serial's product descriptions are
                // used to find one.
                ProductDescription[] pDescriptions = GetProductDescription(row);
                if (pDescriptions.Length > 0)
                {
                    // The loop keeps only the first description; Length > 0 guarantees that it
                    // replaces this placeholder.
                    ProductDescription pDescription = new ProductDescription();
                    foreach (ProductDescription temp in pDescriptions)
                    {
                        pDescription = temp;
                        break;
                    }
                    // -1 and an empty string mean that no partner is known. A SIM product points
                    // to its linked SIM through LinkedSIMProductId and LinkedSIMSerial. An
                    // Operator product points to its master through MasterProductID and
                    // MasterProductSerial. Other categories leave the markers unchanged.
                    int linkedPId = -1;
                    string linkerdPSerial = string.Empty;
                    if (pDescription.SystemCategory == Wireless.Operation.SystemCategory.SIMProduct)
                    {
                        if (pDescription.LinkedSIMProductId != null)
                            linkedPId = (int)pDescription.LinkedSIMProductId;
                        linkerdPSerial = pDescription.LinkedSIMSerial;
                    }
                    else if (pDescription.SystemCategory == Wireless.Operation.SystemCategory.Operator)
                    {
                        if (pDescription.MasterProductID != null)
                            linkedPId = (int)pDescription.MasterProductID;
                        linkerdPSerial = pDescription.MasterProductSerial;
                    }

                    UltraGridRow serialRow = null;
                    // If either part of the partner key is missing, the GUID lookup is tried
                    // again; otherwise the three-argument overload searches by product ID and
                    // serial. Example: a linked product ID with a serial of only spaces trims to
                    // empty, so the GUID lookup is used.
                    if (linkedPId == -1 || linkerdPSerial.Trim() == string.Empty)
                    {
                        serialRow = GetLinkedProduct(row);
                    }
                    else
                    {
                        serialRow = GetLinkedProduct(row, linkedPId, linkerdPSerial);
                    }

                    // If no partner row is found, nothing is asked and the method returns true.
                    if (serialRow != null)
                    {
                        // This follows the same Yes/No/Cancel flow as the GUID case, except that
                        // on No the unlink goes through the product description rather than the
                        // grid row.
                        DialogResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.NextSimIsLinkedToCurrentDevice), ResManager.GetString(ResourceMessage.CommonCaptionInformations), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {
                            if (!DeleteSerialRow(serialRow))
                            {
                                nowDeleteLinkedProduct = false;
                                return false;
                            }
                            if (serialRow.ParentRow.ListObject is StoreTransferOutDetails)
                            {
                                if (((StoreTransferOutDetails)serialRow.ParentRow.ListObject).Serials.Count == 0)
                                {
                                    nowDeleteLinkedProduct = false;
                                    return DeleteDetailRow(serialRow.ParentRow);
                                }
                            }
                            else if (serialRow.ParentRow.ListObject is StoreTransferInDetails)
                            {
                                if (((StoreTransferInDetails)serialRow.ParentRow.ListObject).Serials.Count == 0)
                                {
                                    nowDeleteLinkedProduct = false;
                                    return DeleteDetailRow(serialRow.ParentRow);
                                }
                            }
                        }
                        else if (result == DialogResult.No)
                        {
                            if (!CanDeleteSerial(row) || !CanDeleteSerial(serialRow))
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.SerialCanNotBeDeleted),
                                        ResManager.GetString(ResourceMessage.CommonCaptionInformations), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            // Unlinks on the server by the product ID and serial taken from the
                            // description; GuidLinkedID values in the grid are not changed here.
                            if (!UnlinkedSim(pDescription))
                            {
                                nowDeleteLinkedProduct = false;
                                return false;
                            }

                        }
                        else if (result == DialogResult.Cancel)
                        {
                            nowDeleteLinkedProduct = false;
                            return false;
                        }
                    }
                }
            }
            // true lets the caller go on deleting the original row.
            return true;
        }

        /// <summary>
        /// Проверить можно ли удалить серийник
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool CanDeleteSerial(UltraGridRow row)
        {
            // A null row can never be deleted.
            if (row != null)
            {
                // Outgoing serials are OutDetails_SerialStock; any other row object is cast as an
                // incoming serial.
                if (row.ListObject is OutDetails_SerialStock)
                {
                    // A serial flagged New has not been saved yet, so it can be removed without
                    // asking the server.
                    if (((OutDetails_SerialStock)row.ListObject).ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                        return true;
                    // For a saved serial, the store-transfer service decides by the serial's key
                    // value.
                    return TransportFacade.GetStoreTransfer().ServiceOperation(o => o.CanDeleteSrialOUT(((OutDetails_SerialStock)row.ListObject).GetKeyValue()));
                }
                else
                {
                    // Incoming serials follow the same rule: New items pass locally, and saved
                    // ones are checked by CanDeleteSrialIN.
                    if (((InDetails_SerialStock)row.ListObject).ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                        return true;
                    return TransportFacade.GetStoreTransfer().ServiceOperation(o => o.CanDeleteSrialIN(((InDetails_SerialStock)row.ListObject).GetKeyValue()));
                }
            }
            return false;
        }

        /// <summary>
        /// Отвязать сим или активирующую модель
        /// </summary>
        /// <param name="pDesc"></param>
        /// <returns></returns>
        private bool UnlinkedSim(ProductDescription pDesc)
        {
            // Any exception from the service call is logged and reported as false. Categories
            // other than Operator and SIMProduct make no call and return true.
            try
            {
                // An Operator description is unlinked by its own ProductID and Serial; the call is
                // skipped when ProductID is 0 or Serial is empty.
                if (pDesc.SystemCategory == Wireless.Operation.SystemCategory.Operator)
                {
                    if (pDesc.ProductID != 0 && pDesc.Serial != string.Empty)
                    {
                        TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(pDesc.ProductID, pDesc.Serial));
                    }
                }
                else if (pDesc.SystemCategory == Wireless.Operation.SystemCategory.SIMProduct)
                {
                    // The guard tests the same LinkedSIMSerial that the call passes.
                    if (pDesc.LinkedSIMProductId != null && !string.IsNullOrEmpty(pDesc.LinkedSIMSerial))
                    {
                        // A SIM product is unlinked by the linked SIM's ID and serial, not by its
                        // own.
                        TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2((int)pDesc.LinkedSIMProductId, pDesc.LinkedSIMSerial));
                    }
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Отвязать сим или активирующую модель
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <returns></returns>
        private bool UnlinkedSim(UltraGridRow ultraRow)
        {
            // Only the incoming grid is handled. Rows of other grids, and rows there that are not
            // serials, return true without calling the service.
            try
            {
                if (ultraRow.Band.Layout.Grid == ultraGrid_TransferIn)
                {
                    if (ultraRow.ListObject is InDetails_SerialStock)
                    {
                        // The row is the linked SIM: its own product and serial are unlinked on
                        // the server, then GuidLinkedID is cleared so GetLinkedProduct no longer
                        // pairs it. The local clear happens only if the service call did not
                        // throw.
                        if (((InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID is Guid)   // сим привязан к активирующей детали
                        {
                            TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(((InDetails_SerialStock)ultraRow.ListObject).ProductID, ((InDetails_SerialStock)ultraRow.ListObject).Serial1));
                            ((InDetails_SerialStock)ultraRow.ListObject).GuidLinkedID = DBNull.Value;
                        }
                        else // сим активирующая
                        {
                            // The row is the activating serial: the serial whose GuidLinkedID
                            // points at this row's GuidID is found and unlinked instead. break
                            // leaves only the inner loop, so the remaining detail rows are still
                            // scanned.
                            foreach (UltraGridRow row in ultraGrid_TransferIn.Rows)
                            {
                                if (row.ListObject is StoreTransferInDetails && ((StoreTransferInDetails)row.ListObject).Product != null)
                                {
                                    foreach (UltraGridRow serialRow in row.ChildBands[0].Rows)
                                    {
                                        if (serialRow.ListObject is InDetails_SerialStock && ((InDetails_SerialStock)serialRow.ListObject).GuidLinkedID is Guid
                                            && ((InDetails_SerialStock)ultraRow.ListObject).GuidID.Equals(((InDetails_SerialStock)serialRow.ListObject).GuidLinkedID))
                                        {
                                            TransportFacade.GetProductManager().ServiceOperation(o => o.UnlinkSIM2(((InDetails_SerialStock)serialRow.ListObject).ProductID, ((InDetails_SerialStock)serialRow.ListObject).Serial1));
                                            ((InDetails_SerialStock)serialRow.ListObject).GuidLinkedID = DBNull.Value;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                return false;
            }
            return true;
        }
        #endregion Linked Products

        #region Process rows
        /// <summary>
        /// Удаление серийнoго номера
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <returns></returns>
        private bool DeleteSerialRow(UltraGridRow ultraRow)
        {
            // Nothing to delete for a null row.
            if (ultraRow == null)
                return false;
            // With confirmation turned on, CheckedOnOutInStockStatus must approve the row before
            // anything is deleted.
            if (checkBox_IsNeedConfirmation.Checked)
            {
                if (!CheckedOnOutInStockStatus(ultraRow, true)) return false;
            }
            // A clear flag means the user asked to delete this row directly, so the partner is
            // checked first. When this method is called from DeleteLinkedProduct the flag is
            // already set and the check is skipped. The flag is cleared on both the failure and
            // success paths.
            if (!nowDeleteLinkedProduct)
            {
                nowDeleteLinkedProduct = true;
                if (CheckWithLinkedProduct(ultraRow))
                {
                    if (!DeleteLinkedProduct(ultraRow))
                    {
                        nowDeleteLinkedProduct = false;
                        return false;
                    }
                }
                nowDeleteLinkedProduct = false;
            }

            // The outgoing and incoming branches do the same steps; they differ only in the row
            // types and the save key, "OutDet" or "InDet".
            if (ultraRow.ListObject is OutDetails_SerialStock)
            {
                OutDetails_SerialStock detailRow = (OutDetails_SerialStock)ultraRow.ListObject;
                // A New serial is only removed from the grid, with no server call; the parent's
                // Quantity is then set to whatever its Serials.Count holds after the removal.
                if (detailRow.ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                {
                    ultraRow.Delete();
                    // m_IsShowingSerialScanner is true only while the parent Quantity is being
                    // reassigned.
                    m_IsShowingSerialScanner = true;
                    ((StoreTransferOutDetails)ultraRow.ParentRow.ListObject).Quantity = ((StoreTransferOutDetails)ultraRow.ParentRow.ListObject).Serials.Count;
                    m_IsShowingSerialScanner = false;
                    return true;
                }
                // A saved serial is marked deleted and sent to the server first. Only after Save
                // returns are the grid row removed and the parent quantity recomputed. The parent
                // detail is then saved through SaveDetails so the new quantity reaches the server.
                detailRow.Delete();
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("OutDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    ultraRow.Delete();
                    m_IsShowingSerialScanner = true;
                    ((StoreTransferOutDetails)ultraRow.ParentRow.ListObject).Quantity = ((StoreTransferOutDetails)ultraRow.ParentRow.ListObject).Serials.Count;
                    m_IsShowingSerialScanner = false;
                    if (!SaveDetails(ultraRow.ParentRow))
                        return false;
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the error text and the serial number are shown, AcceptChanges is
                    // still called, and false is returned; the grid row stays in place.
                    MessageBox.Show(ex.Message + Environment.NewLine + "Serial: " + detailRow.Serial1, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            else if (ultraRow.ListObject is InDetails_SerialStock)
            {
                InDetails_SerialStock detailRow = (InDetails_SerialStock)ultraRow.ListObject;
                // An incoming serial flagged New is handled locally in the same way as an outgoing
                // one.
                if (detailRow.ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                {
                    ultraRow.Delete();
                    m_IsShowingSerialScanner = true;
                    ((StoreTransferInDetails)ultraRow.ParentRow.ListObject).Quantity = ((StoreTransferInDetails)ultraRow.ParentRow.ListObject).Serials.Count;
                    m_IsShowingSerialScanner = false;
                    return true;
                }
                // A saved incoming serial follows the same save-then-remove order under the
                // "InDet" key.
                detailRow.Delete();
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("InDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    ultraRow.Delete();
                    m_IsShowingSerialScanner = true;
                    ((StoreTransferInDetails)ultraRow.ParentRow.ListObject).Quantity = ((StoreTransferInDetails)ultraRow.ParentRow.ListObject).Serials.Count;
                    m_IsShowingSerialScanner = false;
                    if (!SaveDetails(ultraRow.ParentRow))
                        return false;
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + "Serial: " + detailRow.Serial1, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            // Row objects that are not serials are not deleted.
            return false;
        }

        /// <summary>
        /// Удаление строки детали
        /// </summary>
        /// <param name="ultraRow"></param>
        /// <returns></returns>
        private bool DeleteDetailRow(UltraGridRow ultraRow)
        {
            // Nothing to delete for a null row.
            if (ultraRow == null)
                return false;
            if (checkBox_IsNeedConfirmation.Checked)
            {
                // The same optional stock-status confirmation as for serial rows.
                if (!CheckedOnOutInStockStatus(ultraRow, true)) return false;
            }

            if (ultraRow.ListObject is StoreTransferOutDetails)
            {
                StoreTransferOutDetails detailRow = (StoreTransferOutDetails)ultraRow.ListObject;

                // Before the detail is deleted, each of its serial rows that has a partner goes
                // through DeleteLinkedProduct, and the flag is cleared after each call. The first
                // refusal or failure stops the whole delete; partners handled before that point
                // stay as they were handled.
                if (detailRow.Serials.Count > 0 && ultraRow.ChildBands.Count > 0 && ultraRow.ChildBands[0].Rows.Count > 0)
                {
                    foreach (UltraGridRow serialRow in ultraRow.ChildBands[0].Rows)
                    {
                        if (CheckWithLinkedProduct(serialRow))
                        {
                            bool linkedDone = DeleteLinkedProduct(serialRow);
                            nowDeleteLinkedProduct = false;
                            if (!linkedDone)
                            {
                                return false;
                            }
                        }
                    }
                }

                // A New detail has never been saved, so removing the grid row is enough.
                if (detailRow.ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                {
                    ultraRow.Delete();
                    return true;
                }
                // A saved detail has its Serials emptied and is marked deleted, then saved as
                // "OutDet"; the grid row is removed only after the save returns.
                detailRow.Serials.Clear();
                detailRow.Delete();
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("OutDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    ultraRow.Delete();
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the Lookup and ShortDescription are shown, AcceptChanges is still
                    // called, and the grid row is kept.
                    MessageBox.Show(ex.Message + Environment.NewLine + "LookUp: " + detailRow.Lookup
                        + Environment.NewLine + "ShortDescription: " + detailRow.ShortDescription, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            else if (ultraRow.ListObject is StoreTransferInDetails)
            {
                StoreTransferInDetails detailRow = (StoreTransferInDetails)ultraRow.ListObject;

                // The incoming branch deals with partners in the same way before the detail itself
                // is deleted.
                if (detailRow.Serials.Count > 0 && ultraRow.ChildBands.Count > 0 && ultraRow.ChildBands[0].Rows.Count > 0)
                {
                    foreach (UltraGridRow serialRow in ultraRow.ChildBands[0].Rows)
                    {
                        if (CheckWithLinkedProduct(serialRow))
                        {
                            bool linkedDone = DeleteLinkedProduct(serialRow);
                            nowDeleteLinkedProduct = false;
                            if (!linkedDone)
                            {
                                return false;
                            }
                        }
                    }
                }

                if (detailRow.ItemState.HasFlag(BusinessBase.ItemStateEnum.New))
                {
                    ultraRow.Delete();
                    return true;
                }
                // A saved incoming detail is marked deleted, its serials are cleared, and it is
                // saved as "InDet".
                detailRow.Delete();
                detailRow.Serials.Clear();
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("InDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    ultraRow.Delete();
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + Environment.NewLine + "LookUp: " + detailRow.Lookup
                        + Environment.NewLine + "ShortDescription: " + detailRow.ShortDescription, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            // Row objects that are not details are not deleted.
            return false;
        }

        /// <summary>
        /// Сохранить видимые детали
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool SaveDetails(UltraGridRow row)
        {
            // A null row is not saved and reports false.
            if (row == null)
                return false;
            // Saves a detail on its own under "OutDet" or "InDet"; DeleteSerialRow calls it so the
            // new Quantity is stored. AcceptChanges runs whether the save succeeds or throws, and
            // any error text is shown to the user.
            if (row.ListObject is StoreTransferOutDetails)
            {
                StoreTransferOutDetails detailRow = (StoreTransferOutDetails)row.ListObject;
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("OutDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            else if (row.ListObject is StoreTransferInDetails)
            {
                StoreTransferInDetails detailRow = (StoreTransferInDetails)row.ListObject;
                ServiceMessage msgBD = new ServiceMessage();
                msgBD.AddQuery("InDet", detailRow);
                try
                {
                    msgBD = TransportFacade.Save(msgBD);
                    detailRow.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.CommonCaptionInformations));
                    detailRow.AcceptChanges();
                    return false;
                }
            }
            // Row objects that are not details are not saved and report false.
            return false;
        }

        /// <summary>
        /// Проверить на наличие серийника сим в ряду на входные детали, у которых есть серийники сим.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool CheckWithLinkedProduct(UltraGridRow row)
        {
            // A null row has no partner.
            if (row == null)
                return false;
            // Проверяем с помощью описании продуктов
            ProductDescription[] pDescriptions = GetProductDescription(row);
            // The product description is checked first; the grid data is consulted only if the
            // description shows no partner.
            if (CheckWithLinckedProductFromProductDescription(pDescriptions))
                return true;
            // Проверяем с помощью данных  UltraGridRow 
            return CheckWithLinckedProductFromUltraGrid(row);
        }

        /// <summary>
        /// Проверить наличие сим, связанного с активирующей моделью, по описанию о продукте
        /// </summary>
        /// <param name="pDescription"></param>
        /// <returns></returns>
        private bool CheckWithLinckedProductFromProductDescription(ProductDescription[] pDescription)
        {
            // The loop keeps only the first description; for an empty array, the freshly
            // constructed description is examined instead.
            ProductDescription pDesc = new ProductDescription();
            foreach (ProductDescription temp in pDescription)
            {
                pDesc = temp;
                break;
            }
            // A product of Unknown category never has a partner.
            if (pDesc.SystemCategory == Wireless.Operation.SystemCategory.Unknown)
                return false;
            // A SIM product has a partner when LinkedSIMSerial contains anything besides
            // whitespace. Example: null or "   " gives false.
            if (pDesc.SystemCategory == Wireless.Operation.SystemCategory.SIMProduct)
            {
                if (pDesc.LinkedSIMSerial == null)
                    return false;
                return (pDesc.LinkedSIMSerial.Trim() != string.Empty);
            }
            // An Operator product has a partner when MasterProductSerial contains anything besides
            // whitespace.
            if (pDesc.SystemCategory == Wireless.Operation.SystemCategory.Operator)
            {
                if (pDesc.MasterProductSerial == null)
                    return false;
                return (pDesc.MasterProductSerial.Trim() != string.Empty);
            }
            // Any other category is treated as having no partner.
            return false;
        }
        #endregion Process rows
    }
}
