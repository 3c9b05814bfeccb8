/*
 * Handles the SIM side of the activation screen and the product picker that feeds it. A SIM
 * inventory lookup response is merged into vw_SerialItemInventoryLookup and handled by row count:
 * several matches open a selector, one match fills oSIM and the SIM box, and no match is either
 * accepted as a SIM not in stock or cleared, with any product link resolved on the server. The
 * selector callbacks share the bSimMultiply flag, and txtSim.Tag holds the last accepted serial,
 * which is restored when a step is refused. The picker path runs from btnESNPicker_Click through
 * OnGetSelectedProduct to an inventory viewer, whose chosen serial OnSelectSerialItem routes by
 * lookupCode into the ESN or SIM check. The remaining methods set phone model editability, pick
 * the default contract term, fill plan option lists, toggle the options tab and request the
 * activation's plan options.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.CommonLibrary.Permissions;


using WirelessClient.UIProcess;
using WirelessClient.Manage.Products;
using WirelessClient.Manage.Inventory;

using WW.Common.Data;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using System.Text;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Products;
using ValnoLia.Client.ProductCatalog;
using System.Linq;
using ValnoLia.Client.Chromium;

using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Business2;
using MelreVex.Wireless.Service.Facade.Interfaces;

namespace WirelessClient.Manage.Accounts
{
    public partial class ActivationScreen : WirelessBaseForm, IActivation
    {
        /// <summary>
        /// Callback for the SIM inventory lookup. It first refreshes managed-item permissions and
        /// puts the activation into edit mode if it isn't yet. It then branches on the result rows:
        /// more than one, exactly one with a pending sSIM, exactly one with only typed txtSim text,
        /// or none.
        /// </summary>
        private void onCheckSimIneventoryStatus(string response)
        {
            this.sfpManagerCBX.CheckManagedItemsPermissions();
            if ((_activation != null) && !_activation.ProcessingData.EditActivationData)
            {
                this.SetEditActivationData(_activation);
            }
            // A response that TryResponse rejects is ignored completely, so on that path
            // _completeInit is not set by this method.
            if (TryResponse(response))
            {
                // While _linkedUpdating is set, the response is dropped. The flag is cleared and
                // _completeInit is set, and the lookup table and SIM fields are left as they were.
                if (this._linkedUpdating)
                {
                    this._linkedUpdating = false;
                    this._completeInit = true;
                    return;
                }
                try
                {
                    wscommon.ResponseMessage message = wscommon.ResponseMessage.RestoreObject(response);
                    // OnMultipleSIMSelectResponse narrows this view by ProductID, so the filter is
                    // reset before the table is emptied and refilled from the new response.
                    this.dataset.vw_SerialItemInventoryLookup.DefaultView.RowFilter = string.Empty;
                    this.dataset.vw_SerialItemInventoryLookup.Clear();
                    using (System.Data.DataSet set = new System.Data.DataSet())
                    {
                        // message.Data carries the result as XML. It is read into a scratch
                        // DataSet and merged into the form's typed dataset. Because the lookup
                        // table was cleared just before, its rows after the merge come from this
                        // response.
                        set.ReadXml(new System.IO.StringReader(message.Data));
                        WW.Common.Data.CDataSetUtils.MergeColumnDataTypeAware( dataset, set );
                    }
                    // Several inventory rows match, so the user has to choose one. bSimMultiply is
                    // checked and set under lock(this), so a second response that arrives while a
                    // selector is pending returns here instead of opening another.
                    // screenSIM_Closed, SetInputSIMState and OnMultipleSIMSelectResponse clear the
                    // flag again.
                    if (1 < this.dataset.vw_SerialItemInventoryLookup.Rows.Count)
                    {
                        lock (this)
                        {
                            if (bSimMultiply)
                            {
                                return;
                            }
                            bSimMultiply = true;
                        }
                        this.Show();
                        // The selector gets a copy of the lookup table, so a later lookup that
                        // clears and refills the table does not change the rows on show.
                        SerialProductSelector sp = new SerialProductSelector(this.applicationClient, new DataView(this.dataset.vw_SerialItemInventoryLookup.Copy()));
                        sp.OnSelectSerialProductEvent += new OnSelectSerialProductDelegate(this.OnMultipleSIMSelectResponse);
                        sp.SelectCanceled += new EventHandler(screenSIM_SelectCanceled);
                        sp.Closed += new EventHandler(screenSIM_Closed);
                        // The chosen row comes back through OnMultipleSIMSelectResponse, a cancel
                        // through screenSIM_SelectCanceled, and closing detaches all three
                        // handlers.
                        this.DoModal(sp);
                    }
                    else if ((1 == this.dataset.vw_SerialItemInventoryLookup.Rows.Count) && (string.Empty != sSIM))
                    {
                        // Exactly one row with sSIM set, as OnSelectSerialItem leaves it after a
                        // viewer pick. The serial is first checked against the serials already in
                        // the cash register document for this ProductID. A duplicate clears the
                        // box, its Tag and the status image, then stops.
                        if (_documentCashRegister != null)
                        {
                            string[] items = _documentCashRegister.GetSerialItemsInRegister(Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]));
                            for (int i = 0; i < items.Length; i++)
                            {
                                // In this branch sSIM is non-empty, so the ternary compares
                                // against sSIM. It would fall back to txtSim.Text only if sSIM
                                // were empty.
                                if (items.GetValue(i).ToString() == (string.Empty != sSIM ? sSIM : txtSim.Text))
                                {
                                    this.Show();

                                    MessageBox.Show(ResManager.GetString(ResourceMessage.ItemIsAlreadyRegistered, items.GetValue(i)), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    txtSim.Text = string.Empty;
                                    txtSim.Tag = null;
                                    txtSim.Modified = false;
                                    bSIM_Edited = false;
                                    lblInventoryStatusImage2.ImageIndex = -1;
                                    return;
                                }
                            }
                        }

                        // UpdateLinkedESN must return true for the SIM to be accepted. On false,
                        // the pending sSIM is dropped and the box returns to the last accepted
                        // serial in Tag, if there is one.
                        if (!UpdateLinkedESN())
                        {
                            sSIM = string.Empty;
                            if (txtSim.Tag != null)
                                txtSim.Text = (string)txtSim.Tag;
                            txtSim.Modified = false;
                            bSIM_Edited = false;
                            return;
                        }
                        else
                        {
                            // The pending serial becomes both the box text and the rollback value
                            // in Tag. sSIM is then cleared, so later lookups go to the typed-text
                            // branch until a new serial is picked.
                            txtSim.Text = this.sSIM;

                            txtSim.Tag = sSIM;

                            sSIM = string.Empty;

                            // oSIM and m_EsnSimMinPrice are filled from the single lookup row.
                            // MinSalePrice and ProductCost are stored as the raw column objects,
                            // so a DBNull in the row is kept as it is.
                            this.oSIM.ProductID = Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]);
                            this.oSIM.ShortDescription = dataset.vw_SerialItemInventoryLookup.Rows[0]["ShortDescription"].ToString();
                            this.m_EsnSimMinPrice = dataset.vw_SerialItemInventoryLookup.Rows[0]["MinSalePrice"];
                            this.oSIM.SalePrice = dataset.vw_SerialItemInventoryLookup.Rows[0]["SalePrice"].ToString();
                            this.oSIM.TaxCode = dataset.vw_SerialItemInventoryLookup.Rows[0]["TaxCode"].ToString();
                            this.oSIM.SystemCategory = dataset.vw_SerialItemInventoryLookup.Rows[0]["SystemCategory"].ToString();
                            this.oSIM.ProductCost = dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductCost"];

                            // SetCustomerSimCard is passed false for a SIM matched in inventory
                            // and true when a serial not found in stock is accepted. Image index 1
                            // is the status used for an accepted inventory match, 0 for an
                            // accepted serial not in stock, and -1 clears the status.
                            this.SetCustomerSimCard(false);
                            this.lblInventoryStatusImage2.ImageIndex = 1;
                            this.lblInventoryStatusImage2.Visible = true;

                            this.txtSim.Modified = false;
                            this.bSIM_Edited = false;
                                                        
                            this.txtMobilePhone.Focus();
                        }
                    }
                    else if ((1 == this.dataset.vw_SerialItemInventoryLookup.Rows.Count) && (string.Empty != txtSim.Text))
                    {
                        // Exactly one row for a serial typed into txtSim with no pending sSIM. The
                        // same register duplicate check runs, then oSIM is filled. Unlike the sSIM
                        // branch, this branch does not call UpdateLinkedESN or SetCustomerSimCard
                        // and leaves bSIM_Edited unchanged.
                        if (_documentCashRegister != null)
                        {
                            string[] items = _documentCashRegister.GetSerialItemsInRegister(Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]));
                            for (int i = 0; i < items.Length; i++)
                            {
                                {
                                    if (items.GetValue(i).ToString() == (string.Empty != sSIM ? sSIM : txtSim.Text))
                                    {
                                        this.Show();
                                        MessageBox.Show(ResManager.GetString(ResourceMessage.ItemIsAlreadyRegistered, items.GetValue(i)), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        txtSim.Text = string.Empty;
                                        txtSim.Tag = null;
                                        txtSim.Modified = false;
                                        bSIM_Edited = false;
                                        lblInventoryStatusImage2.ImageIndex = -1;
                                        return;
                                    }
                                }
                            }
                        }
                        this.oSIM.ProductID = Convert.ToInt32(dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductID"]);
                        this.oSIM.ShortDescription = dataset.vw_SerialItemInventoryLookup.Rows[0]["ShortDescription"].ToString();
                        this.m_EsnSimMinPrice = dataset.vw_SerialItemInventoryLookup.Rows[0]["MinSalePrice"];
                        this.oSIM.SalePrice = dataset.vw_SerialItemInventoryLookup.Rows[0]["SalePrice"].ToString();
                        this.oSIM.TaxCode = dataset.vw_SerialItemInventoryLookup.Rows[0]["TaxCode"].ToString();
                        this.oSIM.SystemCategory = dataset.vw_SerialItemInventoryLookup.Rows[0]["SystemCategory"].ToString();
                        this.oSIM.ProductCost = dataset.vw_SerialItemInventoryLookup.Rows[0]["ProductCost"];

                        this.lblInventoryStatusImage2.ImageIndex = 1;
                        this.lblInventoryStatusImage2.Visible = true;

                        // The typed text becomes the rollback value, so a later refusal restores
                        // this serial.
                        txtSim.Tag = txtSim.Text;
                        txtSim.Modified = false;

                        this.txtMobilePhone.Focus();
                    }
                    else if (0 == this.dataset.vw_SerialItemInventoryLookup.Rows.Count)
                    {
                        // No inventory row matched. With LogFaultSearch on, the failed search is
                        // logged with the SIM text placed into FAULT_SEARCH_FORMAT together with
                        // the word SIM.
                        if (this.processingData.LogFaultSearch)
                        {
                            string searchString = string.Format(FAULT_SEARCH_FORMAT, txtSim.Text, "SIM");
                            ValnoLia.Client.Modules.BillPayment.FrmWizard.Log(
                                this.processingData.ServiceCode,
                                string.Empty,
                                0,
                                0,
                                string.Empty,
                                2,
                                searchString);
                        }
                        // dialogResult starts as Yes. With no warning configured, or once
                        // CustomerSIMMessageShown records that the warning was shown, the serial
                        // is taken as not in stock without asking. The warning is asked at most
                        // once per screen.
                        DialogResult dialogResult = DialogResult.Yes;
                        if (this.processingData.WarnIfSIMNotInStock && (!this.CustomerSIMMessageShown))
                        {
                            this.CustomerSIMMessageShown = true;
                            this.Show();
                            dialogResult = MessageBox.Show(ResManager.GetString(ResourceMessage.verificationSIMNotInStockOrWrong), ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        }
                        if (DialogResult.Yes == dialogResult)
                        {
                            // With linked products, a second prompt decides the link before the
                            // unstocked serial is taken. Cancel keeps the link, Yes drops the
                            // phone, and No unlinks only the SIM.
                            if (this._productsLinked)
                            {
                                this.Show();
                                DialogResult res = MessageBox.Show(ResManager.GetString(ResourceMessage.verificationOptionChangeSim), ResManager.GetString(ResourceMessage.wirelessApplicaton), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                                switch (res)
                                {
                                    case DialogResult.Cancel:
                                        {
                                            // Cancel fetches the SIM serial the server has linked
                                            // to the phone and puts it back as the accepted value.
                                            // The phone serial is sESN when set, otherwise txtESN.
                                            // _productsLinked stays true.
                                            var productInfo = MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation(
                                                o => o.GetLinkedSIM((int)oESN.ProductID, (string.Empty != sESN ? sESN : txtESN.Text)));
                                            txtSim.Text = productInfo.Serial;
                                            txtSim.Tag = txtSim.Text;
                                            txtSim.Modified = false;
                                            bSIM_Edited = false;
                                            break;
                                        }
                                    case DialogResult.Yes:
                                        {
                                            // Yes resets the cell phone and clears its edit flag.
                                            // The new serial is accepted as the customer's SIM and
                                            // the phone as not the customer's, the phone status
                                            // image is hidden and the link flag is dropped.
                                            ResetCellPhone();//get new serial for the cell phone
                                            bESN_Edited = false;
                                            lblInventoryStatusImage2.ImageIndex = 0;
                                            if (string.Empty != sSIM)
                                                txtSim.Text = sSIM;
                                            this.txtSim.Tag = this.txtSim.Text;
                                            this.txtSim.Modified = false;
                                            bSIM_Edited = false;
                                            SetCustomerSimCard(true);
                                            SetCustomerCellPhone(false);
                                            lblInventoryStatusImage.Visible = false;
                                            _productsLinked = false;
                                            this.txtMobilePhone.Focus();
                                            break;
                                        }
                                    case DialogResult.No:
                                        {
                                            // No first asks the server for the SIM linked to the
                                            // phone, because UnlinkSIM2 needs that serial together
                                            // with oSIM.ProductID. The typed or pending serial is
                                            // then accepted as the customer's SIM, and the phone
                                            // is kept.
                                            var productInfo = MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation(
                                                o => o.GetLinkedSIM((int)oESN.ProductID, (string.Empty != sESN ? sESN : txtESN.Text)));
                                            MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation(
                                                o => o.UnlinkSIM2((int)oSIM.ProductID, productInfo.Serial));
                                            lblInventoryStatusImage2.ImageIndex = 0;
                                            if (string.Empty != sSIM)
                                                txtSim.Text = sSIM;

                                            this.txtSim.Tag = this.txtSim.Text;
                                            this.txtSim.Modified = false;
                                            bSIM_Edited = false;

                                            SetCustomerSimCard(true);
                                            this.txtMobilePhone.Focus();
                                            _productsLinked = false;
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Without a link, the serial is simply accepted as not in stock:
                                // status image 0, Tag updated, and the SIM marked as the
                                // customer's.
                                lblInventoryStatusImage2.ImageIndex = 0;
                                if (string.Empty != sSIM)
                                    txtSim.Text = sSIM;

                                this.txtSim.Tag = this.txtSim.Text;
                                this.txtSim.Modified = false;
                                bSIM_Edited = false;

                                SetCustomerSimCard(true);
                                this.txtMobilePhone.Focus();
                            }
                        }
                        else if (this._productsLinked && !this.txtSim.Modified)
                        {
                            // The user refused the unstocked serial while linked and the text is
                            // not modified. The server's linked SIM is looked up and unlinked,
                            // then the SIM fields and status image are cleared.
                            var productInfo = MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation(
                                o => o.GetLinkedSIM((int)oESN.ProductID, (string.Empty != sESN ? sESN : txtESN.Text)));
                            MelreVex.Wireless.Client.TransportFacade.GetProductManager().ServiceOperation(
                                o => o.UnlinkSIM2((int)oSIM.ProductID, productInfo.Serial));
                            
                            _productsLinked = false;
                            this.ResetSimCard();
                            this.SetCustomerSimCard(false);
                            lblInventoryStatusImage2.ImageIndex = -1;
                            lblInventoryStatusImage2.Visible = false;
                        }
                        else if (this._productsLinked && this.txtSim.Modified)// this means the cell phone has to be reset
                        {
                            // Both the SIM and the cell phone sides are cleared, along with both
                            // status images. No server unlink call is made in this branch.
                            this._productsLinked = false;

                            this.ResetSimCard();
                            this.ResetCellPhone();
                            this.SetCustomerCellPhone(false);
                            this.SetCustomerSimCard(false);
                            lblInventoryStatusImage.ImageIndex = -1;
                            lblInventoryStatusImage.Visible = false;
                            lblInventoryStatusImage2.ImageIndex = -1;
                            lblInventoryStatusImage2.Visible = false;
                        }
                        else
                        {
                            // Refused with no link: only the SIM side is cleared and its status
                            // image hidden.
                            this.ResetSimCard();
                            this.SetCustomerSimCard(false);
                            this.lblInventoryStatusImage2.ImageIndex = -1;
                            this.lblInventoryStatusImage2.Visible = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, such as a missing column in the returned rows, is logged and
                    // not rethrown.
                    ApplicationClient.WriteExceptionToLog(ex);
                }
                finally
                {
                    // Runs on every path that passed TryResponse, including the early returns
                    // inside the try block, so the screen is always marked initialized after a
                    // handled response.
                    this._completeInit = true;
                }
            }
        }
        
        private void screenSIM_Closed(object sender, EventArgs e)
        {
            // The sender must be the SerialProductSelector these handlers were attached to; any
            // other sender makes the cast throw.
            SerialProductSelector sel = (SerialProductSelector)sender;
            // The handlers added when the selector was opened are detached here. Clearing
            // bSimMultiply lets the next multi-row lookup open a selector.
            sel.OnSelectSerialProductEvent -= new OnSelectSerialProductDelegate(this.OnMultipleSIMSelectResponse);
            sel.SelectCanceled -= new EventHandler(screenSIM_SelectCanceled);
            sel.Closed -= new EventHandler(screenSIM_Closed);
            bSimMultiply = false;
        }

        private void screenSIM_SelectCanceled(object sender, EventArgs e)
        {
            // BeginInvoke posts the restore to the UI message queue, so it runs after the
            // selector's cancel handling has returned rather than inside that event.
            this.BeginInvoke(new ThreadStart(SetInputSIMState));
        }

        /// <summary>
        /// Puts back the last accepted serial from Tag, selects it so the user can retype, and
        /// clears the edit and selector flags. With a null Tag, the current text is kept.
        /// </summary>
        private void SetInputSIMState()
        {
            txtSim.Focus();
            if (txtSim.Tag != null)
                txtSim.Text = (string)txtSim.Tag;
            txtSim.SelectAll();
            txtSim.Modified = false;
            bSIM_Edited = false;
            bSimMultiply = false;
        }
        
        /// <summary>
        /// Handles the row chosen in the multi-match selector. A serial already in the cash
        /// register document for that ProductID empties the box and returns, leaving Tag and
        /// bSimMultiply unchanged.
        /// </summary>
        private void OnMultipleSIMSelectResponse(DataRow drSerialProduct)
        {
            if (_documentCashRegister != null)
            {
                string[] items = _documentCashRegister.GetSerialItemsInRegister(Convert.ToInt32(drSerialProduct["ProductID"]));
                for (int i = 0; i < items.Length; i++)
                {
                    if(items.GetValue(i).ToString() == drSerialProduct["Serial1"].ToString())
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.ItemIsAlreadyRegistered, items.GetValue(i)), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtSim.Text = string.Empty;                        
                        txtSim.Modified = false;
                        bSIM_Edited = false;
                        lblInventoryStatusImage2.ImageIndex = -1;
                        return;
                    }                    
                }
            }

            // The lookup view is narrowed to the chosen product before UpdateLinkedESN runs. For
            // example, a row with ProductID 42 gives the filter "ProductID = 42".
            dataset.vw_SerialItemInventoryLookup.DefaultView.RowFilter = "ProductID = " + drSerialProduct["ProductID"].ToString();
            if (UpdateLinkedESN())
            {
                bSimMultiply = false;
                // On success, oSIM takes its fields from the chosen row and Serial1 becomes both
                // the text and the Tag. m_EsnSimMinPrice is not set on this path.
                oSIM.ProductID = Convert.ToInt32(drSerialProduct["ProductID"]);
                oSIM.ShortDescription = drSerialProduct["ShortDescription"].ToString();
                oSIM.SalePrice = drSerialProduct["SalePrice"].ToString();
                oSIM.TaxCode = drSerialProduct["TaxCode"].ToString();
                oSIM.SystemCategory = drSerialProduct["SystemCategory"].ToString();
                oSIM.ProductCost = drSerialProduct["ProductCost"];
                txtSim.Text = drSerialProduct["Serial1"].ToString();

                txtSim.Tag = txtSim.Text;

                txtSim.Modified = false;
                SetCustomerSimCard(false);
                
                lblInventoryStatusImage2.ImageIndex = 1;
                lblInventoryStatusImage2.Visible = true;

                txtMobilePhone.Focus();
            }
            else
            {
                bSimMultiply = false;
                // With a null Tag, the text and the edit flags are left as they were.
                if (txtSim.Tag != null)
                {
                    txtSim.Text = (string)txtSim.Tag;
                    txtSim.Modified = false;
                    bSIM_Edited = false;
                }
            }
            // Runs after either outcome. A pending sESN fills an empty ESN box and becomes its
            // Tag. sESN must be non-null here, since its Length is read.
            if ((txtESN.Text.Length == 0) && (0 < sESN.Length))
            {
                this.txtESN.Text = sESN;
                txtESN.Tag = txtESN.Text;
                sESN = string.Empty;
            }
        }

        #region PRODUCTS LINKING

        /// <summary>
        /// Opens the product catalog in select mode, limited to the cell phone category, but only
        /// when access is allowed. lookupCode 0 later routes the picked serial to the ESN check,
        /// and lastChooseAction CellPhone limits the inventory viewer to cell phones.
        /// </summary>
        private void btnESNPicker_Click(object sender, System.EventArgs e)
        {
            try
            {
                lookupCode = 0;

                var oProductManager = new MelreVex.Manage.Product.ProductManager(ApplicationClient.Instance );
                oProductManager.SelectedPlanID = iPlanID;

                if (oProductManager.isAccessAllowed() == wscommon.Accessible.yes)
                {
                    oProductManager.SetSelectMode();
                    oProductManager.EnableSelect();

                    lastChooseAction = LastChooseAction.CellPhone;

                    oProductManager.SetSystemCategory(ProductSystemCategories.Cellphone_Value, false);

                    oProductManager.OnSelectProductEvent += new OnSelectProductDelegate(OnGetSelectedProduct);
                    DoModal(oProductManager);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }
        /// <summary>
        /// Copies the picked catalog item into a new vw_products row that is never added to the
        /// table and only carries values here. Inventory type 2 is required to open an inventory
        /// viewer; any other type shows a message instead.
        /// </summary>
        private void OnGetSelectedProduct(Ps_ProductsItem productItem)
        {
            try
            {
                var productRow = dataset.vw_products.Newvw_productsRow();
                productRow.ID = productItem.ID;
                productRow.UPC = productItem.UPC;
                productRow.ShortDescription = productItem.ShortDescription;
                productRow.DepartmentName = productItem.DepartmentName;
                productRow.CategoryName = productItem.CategoryName;
                productRow.InventoryType = productItem.InventoryType;
                productRow.SystemCategory = productItem.SystemCategory;
                productRow.Manufacturer = productItem.Manufacturer;
                productRow.Cost = productItem.Cost;
                productRow.SalePrice = productItem.RetailSalePrice;
                productRow.TaxShortName = productItem.TaxShortName;
                productRow.FullDescription = productItem.FullDescription;
                productRow.Quantity = productItem.Quantity;
                productRow.Active = productItem.Active;
                productRow.CategoryCode = productItem.CategoryCode;
                productRow.ManufacturerCode = (int)productItem.ManufacturerCode;
                productRow.TaxCode = productItem.TaxCode;
                productRow.SystemProduct = productItem.SystemProduct;
                productRow.MinSalePrice = productItem.MinSalePrice;

                if ((int)productRow["InventoryType"] == 2)
                {
                    ProductInventoryViewer inventoryViewer;

                    // Both branches open the viewer on the store selected in cbxUserStores.
                    // SelectedValue must be a boxed int, or the cast throws and the exception is
                    // logged.
                    if (this._documentCashRegister == null)
                    {
                        inventoryViewer = new ProductInventoryViewer(
                           applicationClient, 2,
                           (int)this.cbxUserStores.SelectedValue, 									
                           (int)productRow["ID"],
                           (string)productRow["ShortDescription"], -10);
                        inventoryViewer.SetSelectMode(SelectModeState.OnlySelectWithEvent);
                        inventoryViewer.SetEnableProductTypeChooser(false);
                    }
                    else
                    {
                        inventoryViewer = new ProductInventoryViewer(
                           applicationClient, 2,
                           (int)this.cbxUserStores.SelectedValue,
                           (int)productRow["ID"],
                           (string)productRow["ShortDescription"], -10);
                        inventoryViewer.SetSelectMode(SelectModeState.OnlySelectWithEvent);
                        inventoryViewer.SetEnableProductTypeChooser(false);
                    }

                    if (inventoryViewer.isAccessAllowed() == wscommon.Accessible.yes)
                    {
                        inventoryViewer.CanChangeStore = false;

                        // lastChooseAction narrows the viewer to SIM cards or cell phones. It is
                        // reset to Unknown right after, so a later pick without a fresh button
                        // press is not narrowed.
                        if (this.lastChooseAction != ActivationScreen.LastChooseAction.Unknown)
                        {
                            switch (this.lastChooseAction)
                            {
                                case LastChooseAction.SimCard:
                                    {
                                        inventoryViewer.SetSelectMode(ProductSystemCategories.SimCard_Value);
                                        break;
                                    }
                                case LastChooseAction.CellPhone:
                                    {
                                        inventoryViewer.SetSelectMode(ProductSystemCategories.Cellphone_Value);
                                        break;
                                    }
                            }
                        }
                        else
                            inventoryViewer.SetSelectMode(SelectModeState.OnlySelectWithEvent);

                        // The viewer is shown modeless with single-row selection, and the picked
                        // serial comes back through OnSelectSerialItem.
                        inventoryViewer.OnSelectSerialItemEvent += new OnSelectSerialItemDelegate(this.OnSelectSerialItem);
                        this.lastChooseAction = LastChooseAction.Unknown;
                        inventoryViewer.GridSelectType = SelectType.Single;
                        inventoryViewer.Show();
                    }
                }
                else
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductHasToBeOfInventoryTypeSerial),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        /// <summary>
        /// Only the first row is used, because the loop breaks after one pass, and an empty array
        /// does nothing. The serial is stored in sESN or sSIM before the matching check starts,
        /// since the response handlers read it. lookupCode 0 selects the ESN check and SIM selects
        /// the SIM check.
        /// </summary>
        private void OnSelectSerialItem(DataRow[] v_DataRow)
        {
            foreach (DataRow row in v_DataRow)
            {
                if (lookupCode == 0) 
                {
                    sESN = row["Serial"].ToString();
                    checkESNIneventoryStatus((int)row["ProductID"]);
                }
                if (lookupCode == SIM) 
                {
                    sSIM = row["Serial"].ToString();
                    checkSimIneventoryStatus((int)row["ProductID"]);
                }
                break;
            }
        }

        #endregion

        private void txtPhoneModel_Enter(object sender, System.EventArgs e)
        {
            // Invoke runs the handler synchronously through the control's UI thread.
            Invoke(new ThreadStart(invoke_txtPhoneModel_Enter));
        }

        /// <summary>
        /// In wizard activation the model is editable only when the phone is the customer's; in
        /// every other mode it is read-only. When the phone is not the customer's, focus jumps to
        /// the SIM box.
        /// </summary>
        private void invoke_txtPhoneModel_Enter()
        {
            if (ScreenModeType.WizardActivation == this.ScreenMode)
            {
                txtPhoneModel.ReadOnly = !this.IsCustomerCellPhone;
            }
            else
            {
                txtPhoneModel.ReadOnly = true;
            }
            if (!this.IsCustomerCellPhone)
            {
                txtSim.Focus();
            }
        }

        /// <summary>
        /// Walks from the selected plan to its group's carrier and returns the first entry of the
        /// active contract terms.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.CarrierContractTerm GetDefaultContractTerm()
        {
            return this.GetSelectedServicePlan().OwnerServicePlanGroup.OwnerCarrier.ContractTerms.ActiveContractTerms[0];
        }

        /// <summary>
        /// Rebuilds the value list with one item per plan option, keyed by Identity. FullName is
        /// shown only when IsVELTADEXCustomizationEnabled is true in the first ww_DBInfo row and
        /// FullName is non-empty; otherwise ShortName is shown. For example, with the flag on and
        /// an empty FullName, ShortName is shown.
        /// </summary>
        public static void PlanOption2List(Infragistics.Win.ValueList vlist, MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanOption[] spos)
        {
            vlist.ValueListItems.Clear();
            foreach (var spo in spos)
            {
                vlist.ValueListItems.Add(spo.Identity, (bool)WirelessClient.ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"] && !string.IsNullOrEmpty(spo.FullName) ? spo.FullName : spo.ShortName);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the options tab is handled. A positive SelectedServicePlanID shows the grid and
            // option buttons; zero or less shows the empty page instead.
            if (tabControl.SelectedTab != null && tabControl.SelectedTab.Equals(this.tabPageOptions))
            {
                this.emptyPage.Visible = (0 >= this.SelectedServicePlanID);
                this.ultraGrid1.Visible = (0 < this.SelectedServicePlanID);
                this.panelPlanOptionButtons.Visible = (0 < this.SelectedServicePlanID);
            }
        }

        /// <summary>
        /// Asks for the plan options of the current activation line; the reply is handled by
        /// onResponseLoadActivationPlanOptions. The filter is built by joining strings, so line
        /// number 3 gives LineNumber=3. Errors while sending are only logged.
        /// </summary>
        public void BeginLoadActivationPlanOptions()
        {
            try
            {
                var msg = new wscommon.SelectMessage("vw_acActivationServicePlanOptions");
                msg.Where = "LineNumber=" + this.selectedActivationRecord["lineNumber"];
                this.SendRequest(
                                new onResponseFunctionPointer(this.onResponseLoadActivationPlanOptions),
                                msg.ToString());
            }
            catch (Exception e)
            {
                ApplicationClient.WriteExceptionToLog(e);
            }
        }
    }
}
