/*
 * Turns serial numbers returned by a SerialInventoryScanner into serial entries on the transfer's
 * outgoing and incoming detail lines. Each serial's description is looked up, and the serial goes
 * onto the line for the same product and cost, or onto a new line when none matches. For
 * SystemCategory 1 or 2, and for a product with a LinkedSIM on the incoming side, a paired serial
 * is also placed on a line of its own product. m_OutDetForSerialScanner and
 * m_InDetForSerialScanner hold the line being scanned and must be set before a scanner reports
 * serials. m_IsShowingSerialScanner is raised around quantity writes and while the scanner is
 * open, and DetInShowSerialScanner returns at once while it is set. Both grids keep one row with
 * no product, which the code removes before adding a line and adds back afterwards.
 */
#region Using Namespace

#endregion

namespace MelreVex.Manage.StoreTransfer
{
    #region Using Namespace

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Text;
    using System.Windows.Forms;

    using MelreVex.Business;
    using BusinessBase;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Client.Common.Forms;
    using MelreVex.Wireless.Service;
    using MelreVex.Wireless.Business.StoreTransfer;
    using MelreVex.Wireless.Business.Sales;
    using WirelessClient;
    using WirelessClient.Manage.Inventory;
    using wscommon;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    #endregion

    /// <summary>
    /// Interface à  afficher les transferts d'marchandise.
    /// </summary>
    public partial class StoreTransfer : WirelessBaseForm
    {
        #region Serial Scanner

        #region previous implemantations

        /// <summary>
        /// Handler for GetSerialNumbers event of SerialInventoryScanner.
        /// </summary>
        /// <param name="sourceSerialTable"></param>
        private void OnGetDetOutSerialNumbers(DataTable sourceSerialTable)
        {
            // Works on the line held in m_OutDetForSerialScanner, so that field must be set before
            // the scanner raises its event; that line's product is taken as the product of every
            // scanned serial.
            Ps_ProductsItem outProduct = (Ps_ProductsItem)m_OutDetForSerialScanner.Product.Parent;
            ArrayList serialsList = new ArrayList();

            // Add to detail collection;
            // first, search the items that have same productCost
            bool added, add2, llSerilaExist;
            // The returned table must have a "Serial" column of strings; the cast throws for a
            // DBNull cell.
            foreach (DataRow dataRow in sourceSerialTable.Rows)
                serialsList.Add((string)(dataRow["Serial"]));

            // The list is handed on with the product before the lookup, so any serials
            // RemoveExistsSerial takes out of it are not described or added.
            RemoveExistsSerial(serialsList, outProduct);

            // Describes the serials in the sending store; each returned description carries the
            // SalePrice used to group the serial onto a line.
            ProductDescription[] pdArr = GetProductDescription(
                (int)_StoreTransferHeader.StoreOut.ForeignKeyID,
                outProduct.ID,
                (string[])serialsList.ToArray(typeof(string)));
            added = false;
            add2 = false;
            llSerilaExist = false;

            // The try sits inside the loop, so an exception for one description is logged and the
            // remaining descriptions are still processed.
            foreach (ProductDescription pDesc in pdArr)
            {
                try
                {
                    // GuidID and GuidLinkedID are copied only when the description has non-empty
                    // values, so otherwise the new serial keeps whatever its constructor set.
                    OutDetails_SerialStock newSerial = new OutDetails_SerialStock();
                    if (pDesc.GuidID != Guid.Empty)
                        newSerial.GuidID = pDesc.GuidID;
                    added = false;
                    add2 = false;
                    llSerilaExist = false;
                    newSerial.Serial1 = pDesc.Serial;
                    if (pDesc.GuidLinkedID != Guid.Empty)
                        newSerial.GuidLinkedID = pDesc.GuidLinkedID;
                    // An empty line takes the first serial's SalePrice as its cost; later serials
                    // join it only at that exact price. Example: the first serial at 10 sets Cost
                    // 10, a second at 10 joins it, and a third at 12 goes to another line.
                    if (m_OutDetForSerialScanner.Serials.Count == 0)
                    {
                        m_OutDetForSerialScanner.Cost = pDesc.SalePrice;
                        m_OutDetForSerialScanner.Serials.Add(newSerial);
                        m_IsShowingSerialScanner = true;
                        m_OutDetForSerialScanner.Quantity = m_OutDetForSerialScanner.Serials.Count;
                        m_IsShowingSerialScanner = false;
                    }
                    else if (m_OutDetForSerialScanner.Cost == pDesc.SalePrice)
                    {
                        m_OutDetForSerialScanner.Serials.Add(newSerial);
                        // The flag is raised only for the quantity write, so
                        // DetInShowSerialScanner returns at once if it is reached during that
                        // write.
                        m_IsShowingSerialScanner = true;
                        m_OutDetForSerialScanner.Quantity = m_OutDetForSerialScanner.Serials.Count;
                        m_IsShowingSerialScanner = false;
                    }
                    else
                    {
                        // the item that should have special productCost
                        foreach (StoreTransferOutDetails itemOut in _StoreTransferHeader.StoreOutDetails)
                        {
                            // Other out lines are matched on cost and on Lookup converted to int
                            // equal to the description's ProductID; the first match takes the
                            // serial and the search stops.
                            if (itemOut.Product != null && itemOut.Product.ForeignKeyID != null)
                            {
                                Trace.WriteLine("itemOut.Cost TYPE : " + itemOut.Cost.GetType().FullName);
                                // Cost is parsed from its string form so the comparison works
                                // whatever boxed numeric type the line stores.
                                decimal cost = decimal.Parse(itemOut.Cost.ToString());
                                if ((cost.Equals(pDesc.SalePrice)) & (Convert.ToInt32(itemOut.Lookup).Equals(pDesc.ProductID)))
                                {
                                    itemOut.Serials.Add(newSerial);
                                    m_IsShowingSerialScanner = true;
                                    itemOut.Quantity = itemOut.Serials.Count;
                                    m_IsShowingSerialScanner = false;
                                    added = true; // no need add new.
                                    break;
                                }
                            }
                        }

                        // No line has this product at this price, so the scanned line is cloned
                        // with a new sequence key and the serial's SalePrice as its cost.
                        if (!added)
                        {
                            // add new
                            StoreTransferOutDetails newDetails = (StoreTransferOutDetails)this.m_OutDetForSerialScanner.Clone();
                            newDetails.SetKeyValue(Sequence.Instance.GetNextIDFor(typeof(StoreTransferOutDetails)));
                            newDetails.Cost = pDesc.SalePrice;


                            newDetails.Serials.Add(newSerial);
                            //search for empty row and remove it
                            foreach (StoreTransferOutDetails item in _StoreTransferHeader.StoreOutDetails)
                            {
                                // Only the first line without a product is removed, and the break
                                // leaves the loop right after the removal; a fresh blank line is
                                // appended after the new line so the grid ends with exactly one
                                // empty row.
                                if (item.Product == null)
                                {
                                    _StoreTransferHeader.StoreOutDetails.RemoveItem(item);
                                    break;
                                }
                            }

                            _StoreTransferHeader.StoreOutDetails.Add(newDetails);
                            m_IsShowingSerialScanner = true;
                            newDetails.Quantity = newDetails.Serials.Count;
                            m_IsShowingSerialScanner = false;

                            // have to add empty row
                            _StoreTransferHeader.StoreOutDetails.Add(new StoreTransferOutDetails());
                        }
                    }
                    // Category 1 takes its pair from LinkedSIMProductId and LinkedSIMSerial, and
                    // category 2 from MasterProductID and MasterProductSerial; a pair is handled
                    // only when an id was found and the serial text is not empty.
                    if (((outProduct.SystemCategory == 1) || (outProduct.SystemCategory == 2)))
                    {
                        int linkedProductID = -1;
                        string linkedSerial = string.Empty;
                        if (outProduct.SystemCategory == 1)
                        {
                            if ((pDesc.LinkedSIMProductId != null) && ((object)pDesc.LinkedSIMProductId != System.DBNull.Value))
                            {
                                linkedProductID = (int)pDesc.LinkedSIMProductId;
                                linkedSerial = pDesc.LinkedSIMSerial;
                            }
                        }
                        else if ((pDesc.MasterProductID != null) && ((object)pDesc.MasterProductID != Convert.DBNull))
                        {
                            linkedProductID = (int)pDesc.MasterProductID;
                            linkedSerial = pDesc.MasterProductSerial;
                        }

                        if ((linkedProductID != -1) && (linkedSerial.Length > 0))
                        {
                            string[] linkSn = { linkedSerial };
                            ProductDescription[] pdArr2 = GetProductDescription(
                                (int)_StoreTransferHeader.StoreOut.ForeignKeyID,
                                linkedProductID,
                                linkSn);
                            // A default description stands in when the sending store returns none
                            // for the linked serial, so its SalePrice is then whatever the default
                            // holds.
                            ProductDescription pDesc2 = new ProductDescription();
                            foreach (ProductDescription pd2 in pdArr2)
                            {
                                pDesc2 = pd2;
                                break;
                            }
                            // The linked product is fetched through the transport layer and is
                            // used only if a new line has to be created for it.
                            ServiceMessage command = new ServiceMessage();
                            command.AddQuery("LinkedProduct", new Ps_ProductsItem(linkedProductID));
                            Ps_ProductsItem linkedDetailProduct = (Ps_ProductsItem)(((FLCollection)TransportFacade.GetItems(command, null).GetValue("LinkedProduct"))[0]);

                            // Last added product should be removed first.
                            this.BindingContext[ultraGrid_TransferOut.DataSource]
                                .RemoveAt(ultraGrid_TransferOut.Rows.Count - 1);

                                // search first
                            foreach (StoreTransferOutDetails itemOut in _StoreTransferHeader.StoreOutDetails)
                            {
                                // The linked serial goes to the first out line whose product and
                                // cost match its own description; it is added only if that line
                                // does not already hold the same serial, but the line's quantity
                                // is resynced either way.
                                if (Convert.ToInt32(itemOut.Lookup) == linkedProductID &&
                                    Convert.ToDecimal(itemOut.Cost) == pDesc2.SalePrice)
                                {
                                    foreach (OutDetails_SerialStock ods in itemOut.Serials)
                                    {
                                        if (ods.Serial1 == linkedSerial)
                                        {
                                            llSerilaExist = true;
                                        }
                                    }
                                    if (!llSerilaExist)
                                    {
                                        OutDetails_SerialStock newSerial2 = new OutDetails_SerialStock();
                                        if (pDesc2.GuidID != Guid.Empty)
                                            newSerial2.GuidID = pDesc2.GuidID;
                                        newSerial2.Serial1 = linkedSerial;
                                        if (pDesc2.GuidLinkedID != Guid.Empty)
                                            newSerial2.GuidLinkedID = pDesc2.GuidLinkedID;
                                        itemOut.Serials.Add(newSerial2);
                                    }
                                    m_IsShowingSerialScanner = true;
                                    itemOut.Quantity = itemOut.Serials.Count;
                                    m_IsShowingSerialScanner = false;
                                    add2 = true; // no need add new.
                                    break;
                                }
                            }

                            if (!add2)
                            {
                                // No matching line exists, so a new one is built from the fetched
                                // product and added straight to the grid's data source before it
                                // receives its serial.
                                StoreTransferOutDetails newDetails = new StoreTransferOutDetails();
                                newDetails.Product = new ForeignKey(linkedDetailProduct);
                                newDetails.Lookup = linkedProductID.ToString();
                                newDetails.Cost = pDesc2.SalePrice;
                                ((FLCollection)ultraGrid_TransferOut.DataSource).Add((Entity)newDetails);

                                OutDetails_SerialStock linkedSerialStock = new OutDetails_SerialStock();
                                if (pDesc2.GuidID != Guid.Empty)
                                    linkedSerialStock.GuidID = pDesc2.GuidID;
                                linkedSerialStock.Serial1 = linkedSerial;
                                if (pDesc2.GuidLinkedID != Guid.Empty)
                                    linkedSerialStock.GuidLinkedID = pDesc2.GuidLinkedID;

                                newDetails.Serials.Add(linkedSerialStock);
                                m_IsShowingSerialScanner = true;
                                newDetails.Quantity = newDetails.Serials.Count;
                                m_IsShowingSerialScanner = false;
                            }
                            // AddNew puts back the blank row that was removed from the grid before
                            // the linked line was handled.
                            this.BindingContext[ultraGrid_TransferOut.DataSource]
                                .AddNew();
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Failures are logged and not shown, so a serial whose handling threw may be
                    // partly added and the loop simply moves on.
                    ApplicationClient.WriteExceptionToLog(exp);
                }
            }
            // Runs once after all descriptions, including when the table had no rows.
            ApdateStatus();
        }

        #endregion


        #region Out Details

        /// <summary>
        /// Runs when the out scanner closes: it detaches both handlers so this scanner instance no
        /// longer calls into the form, then resyncs the scanned line's quantity with its serial
        /// count.
        /// </summary>
        private void scannerOut_Closed(object sender, EventArgs e)
        {
            ((SerialInventoryScanner)sender).OnGetSerialNumbersEvent -= new OnGetSerialNumbersDelegate(OnGetDetOutSerialNumbers);
            ((SerialInventoryScanner)sender).Closed -= new EventHandler(scannerOut_Closed);

            m_IsShowingSerialScanner = true;
            m_OutDetForSerialScanner.Quantity = m_OutDetForSerialScanner.Serials.Count;
            m_IsShowingSerialScanner = false;
        }

        #endregion

        #region In Details

        /// <summary>
        /// Runs when the in scanner closes: it detaches both handlers and resyncs the in line's
        /// quantity. Lowering the flag here also ends the guard raised before DoModal.
        /// </summary>
        private void scannerIn_Closed(object sender, EventArgs e)
        {
            ((SerialInventoryScanner)sender).OnGetSerialNumbersEvent -= new OnGetSerialNumbersDelegate(OnGetDetInSerialNumbers);
            ((SerialInventoryScanner)sender).Closed -= new EventHandler(scannerIn_Closed);

            m_IsShowingSerialScanner = true;
            m_InDetForSerialScanner.Quantity = m_InDetForSerialScanner.Serials.Count;
            m_IsShowingSerialScanner = false;
        }


        /// <summary>
        /// Opens the receive scanner for an incoming line, only when no scanner or quantity write
        /// is already in progress and the product's InventoryType converts to 2.
        /// </summary>
        private void DetInShowSerialScanner(StoreTransferInDetails recDetForSerialScanner)
        {
            if (m_IsShowingSerialScanner)
                return;

            if (Convert.ToInt32(((Ps_ProductsItem)recDetForSerialScanner.Product.Parent).InventoryType) != 2)
                return;
            // The line is stored before the scanner is built because GetDetInSerialItemsInProgress
            // reads it while the constructor arguments are evaluated.
            m_InDetForSerialScanner = recDetForSerialScanner;

            Ps_ProductsItem product = (Ps_ProductsItem)m_InDetForSerialScanner.Product.Parent;
            if (((Ps_ProductsItem)m_InDetForSerialScanner.Product.Parent).InventoryType != 2) // not a serial product
                return;

            // Every out line is checked and none breaks the loop, so the last out line with the
            // same product id wins; ids are compared as strings.
            foreach (StoreTransferOutDetails detail in _StoreTransferHeader.StoreOutDetails)
            {
                if (detail.Product != null)
                    if (detail.Product.ForeignKeyID.ToString() == product.ID.ToString())
                    {
                        m_OutDetForSerialScanner = detail;
                    }
            }

            _lastSerialScanner = SerialInventoryScanner.SCREEN_MODE.RECEIVE_FROM_TRANSFERRING;

            SerialInventoryScanner serialScanner = new SerialInventoryScanner(
                    this.applicationClient,
                    _lastSerialScanner,
                    (int)_StoreTransferHeader.StoreOut.ForeignKeyID,
                    product,
                    GetDetInSerialItemsInProgress(),
                    false,
                    AllowableSerials(product));

            // The out line is held only while the scanner is built and is cleared right after,
            // whether or not the scanner is then shown.
            m_OutDetForSerialScanner = null;

            if (serialScanner.isAccessAllowed() == Accessible.Yes)
            {
                serialScanner.OnGetSerialNumbersEvent += new OnGetSerialNumbersDelegate(OnGetDetInSerialNumbers);
                serialScanner.Closed += new EventHandler(scannerIn_Closed);

                // The scanner is asked for only the serials still missing. Example: quantity 5
                // with 2 serials already entered asks for 3.
                serialScanner.Quantity = m_InDetForSerialScanner.Quantity - m_InDetForSerialScanner.Serials.Count;

                // The guard stays raised while the modal scanner is open; scannerIn_Closed lowers
                // it again.
                m_IsShowingSerialScanner = true;
                DoModal(serialScanner);
            }
        }

        #endregion

        /// <summary>
        /// Gives the scanner every serial already entered on any grid in-line with the same product
        /// as the current line, so those serials are known before scanning starts; it returns an
        /// empty array when no line is selected.
        /// </summary>
        private string[] GetDetInSerialItemsInProgress()
        {
            ArrayList serials = new ArrayList();
            if (m_InDetForSerialScanner == null)
                return new string[0];

            // Walks the grid's data source and not the header collection, and casts both product
            // keys to int, so a key that is not a boxed int throws here.
            foreach (StoreTransferInDetails detail in (FLCollection)ultraGrid_TransferIn.DataSource)
            {
                if (detail.Product != null && (int)m_InDetForSerialScanner.Product.ForeignKeyID == (int)detail.Product.ForeignKeyID)
                    foreach (InDetails_SerialStock serial in detail.Serials)
                        serials.Add(serial.Serial1);
            }

            return (string[])serials.ToArray(typeof(string));
        }

        /// <summary>
        /// Fills a line that has no serials yet: the line takes the description's ProductCost and
        /// its quantity becomes its serial count, so 1.
        /// </summary>
        private void AddNewInProduct(ProductDescription pDesc, InDetails_SerialStock item, StoreTransferInDetails inDetails)
        {
            inDetails.Cost = pDesc.ProductCost;
            inDetails.Serials.Add(item);

            m_IsShowingSerialScanner = true;
            inDetails.Quantity = inDetails.Serials.Count;
            m_IsShowingSerialScanner = false;
        }

        /// <summary>
        /// Puts the serial on the first in-line with a product, the same ProductCost and a Lookup
        /// equal to the description's ProductID, and returns false when none matches.
        /// </summary>
        private bool FindAndAddToInExistProduct(ProductDescription pDesc, InDetails_SerialStock item)
        {
            try
            {
                foreach (StoreTransferInDetails itemIn in _StoreTransferHeader.StoreInDetails)
                {
                    if (itemIn.Product != null && itemIn.Product.ForeignKeyID != null &&
                        itemIn.Cost == pDesc.ProductCost &&
                        Convert.ToInt32(itemIn.Lookup) == pDesc.ProductID)
                    {
                        itemIn.Serials.Add(item);
                        m_IsShowingSerialScanner = true;
                        itemIn.Quantity = itemIn.Serials.Count;
                        m_IsShowingSerialScanner = false;
                        return true;
                    }
                }
            }
            catch (OverflowException)
            {
                // An OverflowException from converting a Lookup ends the whole search with false,
                // so the caller clones a new line even if a later line would have matched.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Same search for a linked serial, but the cost is given directly and converted with
        /// Convert.ToDecimal; any conversion exception reaches the caller.
        /// </summary>
        private bool FindAndAddToInExistProduct(int lnkProductID, decimal cost, InDetails_SerialStock lnkStockItem)
        {
            foreach (StoreTransferInDetails itemIn in _StoreTransferHeader.StoreInDetails)
            {
                if (itemIn.Product != null && itemIn.Product.ForeignKeyID != null &&
                    Convert.ToInt32(itemIn.Lookup) == lnkProductID && Convert.ToDecimal(itemIn.Cost) == cost)
                {
                    itemIn.Serials.Add(lnkStockItem);
                    m_IsShowingSerialScanner = true;
                    itemIn.Quantity = itemIn.Serials.Count;
                    m_IsShowingSerialScanner = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes at most one in-line that has no product; the break leaves the loop right after
        /// the removal.
        /// </summary>
        private void RemoveEmptyRowIn()
        {
            foreach (StoreTransferInDetails row in _StoreTransferHeader.StoreInDetails)
            {
                if (row.Product == null)
                {
                    _StoreTransferHeader.StoreInDetails.RemoveItem(row);
                    break;
                }
            }
        }

        /// <summary>
        /// this method use like Copy Constructor
        /// </summary>
        /// <param name="pDesc"></param>
        /// <param name="item"></param>
        /// <param name="inDetails"></param>
        private void CloneAndAddProductIn(ProductDescription pDesc, InDetails_SerialStock item, StoreTransferInDetails inDetails)
        {
            // The clone keeps the current line's product and other values but gets its own
            // sequence key, the new cost and only the new serial.
            StoreTransferInDetails newDetails = (StoreTransferInDetails)inDetails.Clone();
            newDetails.SetKeyValue(Sequence.Instance.GetNextIDFor(typeof(StoreTransferInDetails)));
            newDetails.Cost = pDesc.ProductCost;


            newDetails.Serials.Add(item);
            //search for empty row and remove it
            RemoveEmptyRowIn();

            // The blank row is removed before the new line is added and a fresh one is appended
            // after it, so the new line sits above a single empty row.
            _StoreTransferHeader.StoreInDetails.Add(newDetails);

            m_IsShowingSerialScanner = true;
            newDetails.Quantity = newDetails.Serials.Count;
            m_IsShowingSerialScanner = false;

            // have to add empty row
            _StoreTransferHeader.StoreInDetails.Add(new StoreTransferInDetails());
        }

        /// <summary>
        /// Getting of Linked Serials from SerialTable.
        /// </summary>
        /// <param name="dataTable"> serial table</param>
        /// <returns></returns>
        private string GetLinkedSimFromDataTable(DataTable dataTable, string productSerial)
        {
            // Exact, case-sensitive match on the Serial column; the first matching row's SIM text
            // is returned. Example: a row with Serial "A1" and SIM "S9" gives "S9" for "A1", and
            // "" for "a1".
            foreach (DataRow dRow in dataTable.Rows)
            {
                if (dRow["Serial"].ToString().Equals(productSerial))
                    return dRow["SIM"].ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Cost of a linked serial, in this order: the cost of its parent out line; otherwise the
        /// ProductCost of the first description found in the sending store; otherwise the linked
        /// product's own Cost when LinkSimFreeReceive converts to false, and 0 when it converts to
        /// true.
        /// </summary>
        private decimal GetCostForLinckedProduct(int lnkProductID, InDetails_SerialStock lnkStockItem,
                                                 string lnkProductSerial, Ps_ProductsItem lnkProduct, Ps_ProductsItem product)
        {
            StoreTransferOutDetails oDetails = GetParentOutDetails(lnkProductID, lnkStockItem);
            if (oDetails != null)
            {
                return Convert.ToDecimal(oDetails.Cost);
            }

            // else
            ProductDescription[] pdArr = GetProductDescription(
                (int)_StoreTransferHeader.StoreOut.ForeignKeyID,
                lnkProductID,
                new string[] { lnkProductSerial });
            // An empty result means the sending store has no description for that serial, so the
            // cost falls back to the product settings.
            if (pdArr.Length != 0)
            {
                ProductDescription pDesc = new ProductDescription();

                foreach (ProductDescription pd1 in pdArr)
                {
                    pDesc = pd1;
                    break;
                }
                return pDesc.ProductCost;
            }
            else // this code line means, that this product not in the store
            {
                if (!Convert.ToBoolean(product.LinkSimFreeReceive))
                {
                    return lnkProduct.Cost;
                }
                else
                {
                    return ((decimal)0);
                }
            }
        }

        /// <summary>
        /// True when any in-line already holds this serial for this product id; both sides are
        /// trimmed and compared case-sensitively.
        /// </summary>
        private bool IsExsistSerialInReceivedSerials(string inputSerial, int productID)
        {
            foreach (StoreTransferInDetails detail in _StoreTransferHeader.StoreInDetails)
            {
                foreach (InDetails_SerialStock item in detail.Serials)
                {
                    if (item.Serial1.Trim().Equals(inputSerial.Trim()) && item.ProductID == productID)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// Searches only out lines whose product key casts to this product id, and compares trimmed
        /// serials case-sensitively.
        /// </summary>
        private bool IsExsistSerialInSendingSerials(string inputSerial, int productID)
        {
            foreach (StoreTransferOutDetails detail in _StoreTransferHeader.StoreOutDetails)
            {
                if (detail.Product != null && detail.Product.ForeignKeyID != null && ((int)detail.Product.ForeignKeyID) == productID)
                {
                    foreach (OutDetails_SerialStock item in detail.Serials)
                    {
                        if (item.Serial1.Trim().Equals(inputSerial.Trim()))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Handles serials from the receive scanner for the line in m_InDetForSerialScanner. Each
        /// serial is described and priced from its parent out line where one exists, then placed on
        /// a matching in-line or a new one, and a linked SIM or master serial is added next to it.
        /// </summary>
        private void OnGetDetInSerialNumbers(DataTable sourceSerialTable)
        {
            StoreTransferInDetails inDetails = null;
            // The table is passed by reference to CheckOfExistxInOtherStore just below, so the
            // serials read afterwards are those of the table it leaves in place.
            Ps_ProductsItem product = (Ps_ProductsItem)m_InDetForSerialScanner.Product.Parent;

            Ps_ProductsItem lnkProduct = null;

            // validating from stores
            CheckOfExistxInOtherStore(product, ref sourceSerialTable);

            ArrayList serialsList = new ArrayList();

            foreach (DataRow dataRow in sourceSerialTable.Rows)
                serialsList.Add((string)(dataRow["Serial"]));

            // Described against the sending store; serials not found there are handled in the
            // block below.
            ProductDescription[] pdArr = GetProductDescription(
                (int)_StoreTransferHeader.StoreOut.ForeignKeyID,
                product.ID,
                (string[])serialsList.ToArray(typeof(string)));


            #region Serials not found in store

            // Add to detail collection;
            // first, search the items that have same productCost

            if (serialsList.Count != pdArr.Length)
            {
                // Runs only when the lookup returned a different number of descriptions than
                // serials were scanned. Serials the store already described are matched
                // case-insensitively and dropped from the list, which leaves only the unfound
                // ones.
                ArrayList buffer = new ArrayList();
                ArrayList remSerialsList = new ArrayList();

                foreach (string inputSerial in serialsList)
                {
                    foreach (ProductDescription existProduct in pdArr)
                    {
                        if (inputSerial.ToUpper() == existProduct.Serial.ToUpper())
                        {
                            remSerialsList.Add(inputSerial);
                            break;
                        }
                    }
                }

                foreach (string serial in remSerialsList)
                {
                    serialsList.Remove(serial);
                }

                foreach (string serial in serialsList)
                {
                    // Each unfound serial is looked up again with store -1; a result with
                    // ProductID 0 counts as not found.
                    ProductDescription pDesc2 = GetProductDescription(-1, product.ID, serial, false);
                    if (pDesc2.ProductID != 0)
                    {
                        buffer.Add(pDesc2);
                    }
                    else
                    {
                        // When even that lookup finds nothing, a description is built from the
                        // scanned product, so the serial is still received.
                        ProductDescription emptyProductDescription = new ProductDescription(product);
                        emptyProductDescription.Serial = serial;
                        emptyProductDescription.ProductID = product.ID;
                        buffer.Add(emptyProductDescription);
                    }
                }
                foreach (ProductDescription pDesc in pdArr)
                {
                    buffer.Add(pDesc);
                }
                // The rebuilt array lists the unfound serials first and the store's descriptions
                // after them. Example: scanning A, B and C where the store describes A and C gives
                // B, A, C.
                pdArr = (ProductDescription[])buffer.ToArray(typeof(ProductDescription));
            }

            #endregion

            foreach (ProductDescription pDesc in pdArr)
            {
                // The linked SIM serial is replaced by the value CheckOnNewLinkedSerial derives
                // from the scanned table before it is used further down.
                pDesc.LinkedSIMSerial = CheckOnNewLinkedSerial(pDesc, sourceSerialTable);
                InDetails_SerialStock item = new InDetails_SerialStock(pDesc.GuidID);
                item.Serial1 = pDesc.Serial;
                item.ProductID = pDesc.ProductID;
                // When a parent out line exists for this product and serial, its cost replaces the
                // looked-up ProductCost, so the received line is priced like the sent one.
                StoreTransferOutDetails oDetails = GetParentOutDetails(pDesc.ProductID, item);
                if (oDetails != null)
                {
                    pDesc.ProductCost = Convert.ToDecimal(oDetails.Cost);
                }

                #region Adding and Cteting InigrDetails

                // An empty current line takes the first serial itself; after that a serial joins a
                // matching line or a clone of the current line.
                if (m_InDetForSerialScanner.Serials.Count == 0)
                {
                    AddNewInProduct(pDesc, item, m_InDetForSerialScanner);
                }
                else
                {
                    if (!FindAndAddToInExistProduct(pDesc, item))
                    {
                        CloneAndAddProductIn(pDesc, item, m_InDetForSerialScanner);
                    }
                }

                #endregion

                // The pair is chosen by the same category rule as for outgoing lines; when neither
                // pair field is set, the product's LinkedSIM value is tried instead.
                if (((product.SystemCategory == 1) || (product.SystemCategory == 2)))
                {
                    int linkedProductID = -1;
                    string linkedSerial = string.Empty;
                    if (product.SystemCategory == 1)
                    {
                        if ((pDesc.LinkedSIMProductId != null) && ((object)pDesc.LinkedSIMProductId != System.DBNull.Value))
                        {
                            linkedProductID = (int)pDesc.LinkedSIMProductId;
                            linkedSerial = pDesc.LinkedSIMSerial;
                        }
                    }
                    else if ((pDesc.MasterProductID != null) && ((object)pDesc.MasterProductID != System.DBNull.Value))
                    {
                        linkedProductID = (int)pDesc.MasterProductID;
                        linkedSerial = pDesc.MasterProductSerial;
                    }

                    if ((linkedProductID != -1) && (linkedSerial.Length > 0))
                    {
                        ServiceMessage command = new ServiceMessage();
                        command.AddQuery("LinkedProduct", new Ps_ProductsItem(linkedProductID));
                        lnkProduct = (Ps_ProductsItem)(((FLCollection)TransportFacade.GetItems(command, null).GetValue("LinkedProduct"))[0]);

                        // The linked serial's GuidID comes from its description in the sending
                        // store.
                        ProductDescription pDesc2 = GetProductDescription((int)_StoreTransferHeader.StoreOut.ForeignKeyID, linkedProductID, linkedSerial, null);

                        InDetails_SerialStock lnkStockItem = new InDetails_SerialStock();
                        lnkStockItem.GuidID = pDesc2.GuidID;
                        lnkStockItem.ProductID = lnkProduct.ID;
                        lnkStockItem.Serial1 = linkedSerial;
                        // Category 1 points the linked serial at the main serial, and category 2
                        // points the main serial at the linked one, so each pair is linked one way
                        // only.
                        switch (product.SystemCategory)
                        {
                            case 1:
                                lnkStockItem.GuidLinkedID = item.GuidID;
                                break;
                            case 2:
                                item.GuidLinkedID = lnkStockItem.GuidID;
                                break;
                        }
                        // The computed cost is written onto the fetched product, so any new line
                        // made for it and the line search both use that cost.
                        lnkProduct.Cost = GetCostForLinckedProduct(linkedProductID, lnkStockItem,
                                                                   linkedSerial, lnkProduct, product);

                        //search for empty row and remove it
                        RemoveEmptyRowIn();
                        // search first
                        if (!FindAndAddToInExistProduct(linkedProductID, lnkProduct.Cost, lnkStockItem))
                        {
                            // A new line is added to the grid's data source before its serial, and
                            // the blank row is put back right after by AddNew.
                            StoreTransferInDetails newDetails = new StoreTransferInDetails();
                            newDetails.Product = new ForeignKey(lnkProduct);
                            newDetails.Lookup = linkedProductID.ToString();
                            newDetails.Cost = lnkProduct.Cost;
                            ((FLCollection)ultraGrid_TransferIn.DataSource).Add((Entity)newDetails);
                            newDetails.Serials.Add(lnkStockItem);
                            m_IsShowingSerialScanner = true;
                            newDetails.Quantity = newDetails.Serials.Count;
                            m_IsShowingSerialScanner = false;
                        }
                        this.BindingContext[ultraGrid_TransferIn.DataSource]
                            .AddNew();
                    }
                    else if ((product.LinkedSIM) != DBNull.Value) // Handling of LinkedSim !!!
                    {

                        // The SIM serial is read from the scanner's table for this product serial
                        // and trimmed; a blank result adds no SIM line.
                        string strLinkedSerial = GetLinkedSimFromDataTable(sourceSerialTable, pDesc.Serial).Trim();
                        if (strLinkedSerial != string.Empty)
                        {
                            // The SIM product is fetched with the default store of the permission
                            // manager and not with the transfer's store.
                            ServiceMessage command = new ServiceMessage();
                            command.AddQuery("SIMProduct", new Ps_ProductsItem((int)product.LinkedSIM, this.applicationClient.MyPermissionManager.DEFAULT_STORE));

                            lnkProduct = (Ps_ProductsItem)(((FLCollection)TransportFacade.GetItems(command, null).GetValue("SIMProduct"))[0]);

                            // A SIM serial already received for the SIM product is reported in a
                            // message box and not added again.
                            if (IsExsistSerialInReceivedSerials(strLinkedSerial, (int)product.LinkedSIM))
                            {
                                System.Windows.Forms.MessageBox.Show(string.Format(ResManager.GetString((ResourceMessage)659), lnkProduct.ID, lnkProduct.FullDescription, strLinkedSerial), ResManager.GetString((ResourceMessage)1));
                            }
                            else
                            {
                                {
                                    // The four-argument lookup is called here with true, and only
                                    // its GuidID is kept for the new SIM serial.
                                    InDetails_SerialStock lnkStockItem = new InDetails_SerialStock(
                                        GetProductDescription((int)_StoreTransferHeader.StoreOut.ForeignKeyID, (int)product.LinkedSIM, strLinkedSerial, true).GuidID);
                                    lnkStockItem.ProductID = (int)product.LinkedSIM;
                                    lnkStockItem.Serial1 = strLinkedSerial;

                                    switch (product.SystemCategory)
                                    {
                                        case 1:
                                            lnkStockItem.GuidLinkedID = item.GuidID;
                                            break;
                                        case 2:
                                            item.GuidLinkedID = lnkStockItem.GuidID;
                                            break;
                                    }

                                    // The product's linked SIM ID is used on this path, so the out
                                    // line is matched by that ID. Otherwise the cost comes from the
                                    // store lookup or from the fallback rule.
                                    decimal cost = GetCostForLinckedProduct((int)product.LinkedSIM, lnkStockItem,
                                                                           strLinkedSerial, lnkProduct, product);

                                    if (!FindAndAddToInExistProduct((int)product.LinkedSIM, cost, lnkStockItem))
                                    {
                                        // The product key is built from the SIM id and its parent
                                        // is set to the fetched product, so the line carries the
                                        // full product without another fetch.
                                        inDetails = new StoreTransferInDetails();
                                        inDetails.Product = new ForeignKey((int)product.LinkedSIM);
                                        inDetails.Product.Parent = lnkProduct;
                                        inDetails.Lookup = lnkProduct.ID.ToString();
                                        inDetails.Cost = lnkProduct.Cost = cost; // have to be overall from out details
                                        //search for empty row and remove it
                                        RemoveEmptyRowIn();

                                        ((FLCollection)ultraGrid_TransferIn.DataSource).Add((Entity)inDetails);
                                        // Unlike the other linked path, AddNew runs before the
                                        // serial is added and before the quantity is set.
                                        this.BindingContext[ultraGrid_TransferIn.DataSource]
                                            .AddNew();
                                        inDetails.Serials.Add(lnkStockItem);
                                        m_IsShowingSerialScanner = true;
                                        inDetails.Quantity = inDetails.Serials.Count;
                                        m_IsShowingSerialScanner = false;
                                    }
                                }
                            }
                        }
                    }
                }

            }
            // Runs once after every description has been handled.
            ApdateStatus();
        }

        #endregion
    }
}
