/*
 * Sets up the store transfer form for a new or an existing transfer document and handles product
 * lookups in its transfer-out and transfer-in grids. InitNew and InitExisting each assign
 * _StoreTransferHeader first and then call Init. Init binds both grids to the header's detail
 * collections, loads the details (or a new document number) and then their serials and product
 * records from the service, appends blank rows and binds the store combo boxes. Afterwards each
 * entry point enables or locks tabs, fields and buttons by status, store and permission. Clicking
 * a grid's Lookup cell opens a modal product manager whose selection callback fills the current
 * row, and for transfer-in rows it also copies cost and quantity from an unmatched transfer-out
 * line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelreVex.Business;
using WirelessClient;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics;
using Infragistics.Win.UltraWinTree;
using MelreVex.Wireless.Client;
using WW.Controls;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Drawing.Printing;
using WW.Common;
using WW.Common.Data;
using System.Linq;
using BusinessBase;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Client.Common.Forms;
using MelreVex.Wireless.Client.Common;
using MelreVex.Wireless.Business.StoreTransfer;
using wscommon;

namespace MelreVex.Manage.StoreTransfer
{
    public partial class StoreTransfer : WirelessBaseForm
    {
        #region init
        /// <summary>
        /// Derived from the header's ID rather than from _isNewST; a negative ID marks an unsaved
        /// header, and GetFirstLevelData and AddBinding branch on it, so it is only meaningful
        /// after _StoreTransferHeader is assigned.
        /// </summary>
        private bool IsNew
        {
            get { return (this._StoreTransferHeader.ID < 0); }
        }
        /// <summary>
        /// The new header gets confirmation required and Opened status before Init runs, because
        /// Init picks the tab caption and calls ApdateStatus based on IsNeedConfirmation.
        /// </summary>
        private void InitNew()
        {
            this._isNewST = true;
            MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader _storeTransferHeader = new MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader();
            this._StoreTransferHeader = _storeTransferHeader;
            this._StoreTransferHeader.IsNeedConfirmation = true;
            this._StoreTransferHeader.Status = Convert.ToInt32(StoreTransferDocStatus.Opened);
            // Adds the header to the same collection that InitExisting merges into and passes to
            // RefreshBinding.
            this.storeTransferHeader.Add(_storeTransferHeader);
            this.tabControl_Grid.TabPages.Remove(this.tabPage_TransferIn);
            this.Init();
            // Must follow Init, because AddBinding inside Init is what assigns
            // cmbStoreIn.DataSource, which this method enumerates.
            this.RemoveStoreOutFromStoreInList();
            this.button_Save.Enabled=this.button_SaveClose.Enabled = CanCreate();
            this.ApplyPermissionOnTab();
        }
        /// <summary>
        /// Loads a saved header, then narrows what can be edited: the order matters because the
        /// later permission check can lock both tabs after the store checks have locked only one.
        /// </summary>
        private void InitExisting(MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader item)
        {
            this._isNewST = false;
            this._StoreTransferHeader = item;
            // The item is wrapped in a one-element FLCollection so it can be merged into the
            // header collection the form binds to.
            FLCollection coll = new FLCollection(typeof(MelreVex.Wireless.Business.StoreTransfer.StoreTransferHeader));
            coll.Add(item);
            this.storeTransferHeader.Merge(coll);
            // The destination store of an existing document cannot be changed.
            this.cmbStoreIn.Enabled = false;
            this.Init();
            this.checkBox_IsNeedConfirmation.Enabled = false;
            // A Closed document disables the header group box and the receive date; any other
            // status leaves them enabled but keeps the document number read-only.
            if (_StoreTransferHeader.StatusName == "Closed")//关闭
            { this.groupBox1.Enabled=this.dateTime_DateIn.Enabled=false; }
            else
            { this.groupBox1.Enabled = this.dateTime_DateIn.Enabled = true;this.textBox_STNumber.Enabled = false; }
            // The ship date stays editable only while the status is In-transit.
            if (_StoreTransferHeader.StatusName != "In-transit") // in Transit
                this.dateTime_DateOut.Enabled = false;
            // Without confirmation there is no separate receive tab; Init then captions the out
            // tab "Transfer Out / Transfer In".
            if (!_StoreTransferHeader.IsNeedConfirmation)
                this.tabControl_Grid.TabPages.Remove(this.tabPage_TransferIn);
            // When the user's default store is not the destination, the receive tab is locked.
            if ((int)_StoreTransferHeader.StoreIn.ForeignKeyID != applicationClient.MyPermissionManager.DEFAULT_STORE)
            {
                LockTabPage(this.tabPage_TransferIn);
                
            }
            // When the user's default store is not the source, the out tab is locked and
            // SaveParam.InPage is recorded in savedOption.
            if ((int)_StoreTransferHeader.StoreOut.ForeignKeyID != applicationClient.MyPermissionManager.DEFAULT_STORE)
            {
                LockTabPage(this.tabPage_TransferOut);
                savedOption = SaveParam.InPage;
            }
            // IsNew is read again from the item's ID; if CanModify denies editing, both tabs and
            // both save buttons are locked regardless of which store the user belongs to.
            if (!IsNew && !CanModify())
            {
                LockTabPage(this.tabPage_TransferIn);
                LockTabPage(this.tabPage_TransferOut);
                this.button_Save.Enabled = this.button_SaveClose.Enabled = false;
            }
            // DateIn is copied only when it actually holds a DateTime; otherwise the picker keeps
            // its current value.
            if (_StoreTransferHeader.DateIn is DateTime)
                dateTime_DateIn.Value = _StoreTransferHeader.DateIn;
            // Shipping cost becomes editable for every status except Closed.
            if (_StoreTransferHeader.StatusName != "Closed") 
            {
                this.textBox_ShippingCost.Enabled = true;
            }
            this.ApplyPermissionOnTab();
            RefreshBinding(this.storeTransferHeader);
        }
        /// <summary>
        /// The grids are bound before loading so the clearing and merging in GetFirstLevelData show
        /// up in them directly. GetSecondLevelData needs the loaded details to build its serial and
        /// product queries, and AddBottomNewRows must come after both, since GetFirstLevelData
        /// clears the collections and would discard blank rows added earlier.
        /// </summary>
        private void Init()
        {
            this.ultraGrid_TransferOut.DataSource = this._StoreTransferHeader.StoreOutDetails;
            this.ultraGrid_TransferIn.DataSource = this._StoreTransferHeader.StoreInDetails;
            this.GetFirstLevelData();
            this.GetSecondLevelData();
            this.AddBottomNewRows();
            this._StoreTransferHeader.StoreInDetails.AllowNew = true;
            this._StoreTransferHeader.StoreOutDetails.AllowNew = true;
            this.AddBinding();
            this.errorProvider1.ContainerControl = this;
            if (!this._StoreTransferHeader.IsNeedConfirmation)
            {
                this.tabPage_TransferOut.Text="Transfer Out / Transfer In";
            }
            else{
                this.tabPage_TransferOut.Text = "Transfer Out";
                // ApdateStatus is called only for documents that need confirmation.
                this.ApdateStatus();
            }
        }
        /// <summary>
        /// Appends one empty detail to each collection so each grid shows a blank entry row at the
        /// bottom; OnLookupSelectedNew treats the last row as that blank row when deciding whether
        /// to add another.
        /// </summary>
        private void AddBottomNewRows()
        {
            this._StoreTransferHeader.StoreOutDetails.AllowNew = true;
            this._StoreTransferHeader.StoreOutDetails.AddNew();
            this._StoreTransferHeader.StoreInDetails.AllowNew = true;
            this._StoreTransferHeader.StoreInDetails.AddNew();
        }
        /// <summary>
        /// Builds a single ServiceMessage and sends it in one GetItems round trip: a new header
        /// asks only for the next document number under "Num", while an existing one asks for its
        /// out and in details through the header's two associations under "OUT" and "IN".
        /// </summary>
        private void GetFirstLevelData()
        {
            ServiceMessage ret_message = new ServiceMessage();
            if (this.IsNew)
            {
                MelreVex.Wireless.Business.StoreTransfer.StoreTransferNumber number = new MelreVex.Wireless.Business.StoreTransfer.StoreTransferNumber();
                ret_message.AddQuery("Num", number);
            }
            else
            {
                Entity item = this._StoreTransferHeader.GetSearchItemByAssosiation("TRANSFER_HEADER-OUT_DETAILS");
                ret_message.AddQuery("OUT", item);
                item = this._StoreTransferHeader.GetSearchItemByAssosiation("TRANSFER_HEADER-IN_DETAILS");
                ret_message.AddQuery("IN", item);
            }
            try
            {
                ret_message = MelreVex.Wireless.Client.TransportFacade.GetItems(ret_message);
            }
            catch (Exception ex)
            {
                // On failure the method returns before clearing, so the detail collections keep
                // their previous contents and a new header gets no document number.
                MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.MESSAGE));
                return;
            }
            // Clearing also runs for a new header, so a new document always starts with empty
            // detail lists.
            this._StoreTransferHeader.StoreOutDetails.Clear();
            this._StoreTransferHeader.StoreInDetails.Clear();
            if (this.IsNew)
            {
                // The document number is the Next_Number of the first element returned for "Num".
                this._StoreTransferHeader.Document_number = ((MelreVex.Wireless.Business.StoreTransfer.StoreTransferNumber)((FLCollection)ret_message.GetValue("Num"))[0]).Next_Number;
                return;
            }
            // These casts receive whatever the message holds for the keys, so this merge depends
            // on that call having succeeded.
            this._StoreTransferHeader.StoreOutDetails.Merge((FLCollection)ret_message.GetValue("OUT"));
            this._StoreTransferHeader.StoreInDetails.Merge((FLCollection)ret_message.GetValue("IN"));
        }
        /// <summary>
        /// Removes the first store in the destination list whose ID matches the current store, so a
        /// transfer cannot target the store it ships from. cmbStoreIn.DataSource is _storesIn (set
        /// in AddBinding), so the loop breaks right after the removal instead of continuing over
        /// the changed list.
        /// </summary>
        private void RemoveStoreOutFromStoreInList()
        {
            foreach (MelreVex.Wireless.Business.Stores_infoItem item in ((FLCollection)this.cmbStoreIn.DataSource))
            {
                if (item.ID.CompareTo(ApplicationClient.GetCurrentStoreIdentity()) == 0)
                {
                    this._storesIn.RemoveItem(item);
                    break;
                }
            }
            // Invokes the destination selection handler directly so its logic runs for the list as
            // it stands after the removal.
            this.comboBox_StoreIn_SelectedValueChanged(this.cmbStoreIn, new EventArgs());
        }
        private void GetSecondLevelData()
        {
            ServiceMessage ret_message = new ServiceMessage();
            ArrayList products = new ArrayList();
            OutDetails_SerialStock outDetailsSerials;
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails item in this._StoreTransferHeader.StoreOutDetails)
            {
                outDetailsSerials = (OutDetails_SerialStock)item.GetSearchItemByAssosiation("OUT_DETAIL-SERIALS");
                ret_message.AddQuery("OutSerial" + item.ID.ToString(), outDetailsSerials);
                // The products list de-duplicates IDs, so a product shared by several lines is
                // fetched only once.
                if (!products.Contains((int)item.Product.ForeignKeyID))
                    products.Add((int)item.Product.ForeignKeyID);
            }
            InDetails_SerialStock inDetailsSerials;
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails Itemin in this._StoreTransferHeader.StoreInDetails)
            {
                inDetailsSerials = (InDetails_SerialStock)Itemin.GetSearchItemByAssosiation("IN_DETAIL-SERIALS");
                ret_message.AddQuery("InSerial" + Itemin.ID.ToString(), inDetailsSerials);
                if (!products.Contains((int)Itemin.Product.ForeignKeyID))
                    products.Add((int)Itemin.Product.ForeignKeyID);
            }
            MelreVex.Business.Ps_ProductsItem product_bs;
            foreach (int productID in products)
            {
                product_bs = new MelreVex.Business.Ps_ProductsItem();
                product_bs.ID = productID;
                ret_message.AddQuery("Product" + product_bs.ID.ToString(), product_bs);
            }
            try
            {
                ret_message = MelreVex.Wireless.Client.TransportFacade.GetItems(ret_message);
            }
            catch (Exception ex)
            {
                // If the request fails, the lines are left without product records and serials.
                MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.MESSAGE));
                return;
            }
            BusinessBase.FLCollection inOutDetailSerialsCol;
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails item in this._StoreTransferHeader.StoreOutDetails)
            {
                // Each out line gets its own clone of the product record carrying that line's
                // cost, so lines that share a product but have different costs do not overwrite
                // one shared record.
                FLCollection prodTemp = (FLCollection)ret_message.GetValue("Product" + item.Product.ForeignKeyID.ToString());
                MelreVex.Business.Ps_ProductsItem pr = (MelreVex.Business.Ps_ProductsItem)prodTemp[0];
                pr = (MelreVex.Business.Ps_ProductsItem)pr.Clone();
                pr.Cost = Convert.ToDecimal(item.Cost);
                pr.AcceptChanges();
                item.Product.Parent = pr;
                // Lookup is set to the product ID as a string; the lookup-matching methods below
                // compare lines by this string.
                item.Lookup = item.Product.ForeignKeyID.ToString();
                inOutDetailSerialsCol = (FLCollection)ret_message.GetValue("OutSerial" + item.ID.ToString());
                item.Serials.Merge(inOutDetailSerialsCol);
            }
            // In lines reference the fetched product record directly, without cloning, and any
            // error while attaching them is shown in a message box instead of propagating.
            try
            {
                foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails item in this._StoreTransferHeader.StoreInDetails)
                {
                    FLCollection prodTemp = (FLCollection)ret_message.GetValue("Product" + item.Product.ForeignKeyID.ToString());
                    item.Product.Parent = prodTemp[0];
                    item.Lookup = item.Product.ForeignKeyID.ToString();
                    inOutDetailSerialsCol = (FLCollection)ret_message.GetValue("InSerial" + item.ID.ToString());
                    item.Serials.Merge(inOutDetailSerialsCol);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ResManager.GetString(ResourceMessage.MESSAGE));
            }
        }
        /// <summary>
        /// Добавление связи элеменов интерфейса с данными
        /// </summary>
        private void AddBinding()
        {
            //Stores
            this.cmbStoreIn.SelectedValueChanged -= new EventHandler(this.comboBox_StoreIn_SelectedValueChanged);
            this.cmbStoreOut.SelectedValueChanged -= new EventHandler(this.comboBox_StoreOut_SelectedValueChanged);

            // One request loads the store list, and both store collections merge the same result,
            // so each combo gets its own list and RemoveStoreOutFromStoreInList can shrink the
            // destination list alone.
            ServiceMessage message = new ServiceMessage();
            MelreVex.Wireless.Business.Stores_infoItem stores_info = new MelreVex.Wireless.Business.Stores_infoItem();
            message.AddQuery("Stores", stores_info);

            message = TransportFacade.GetItems(message);
            
            this._storesIn.Merge((FLCollection)message.GetValue("Stores"));
            this._storesOut.Merge((FLCollection)message.GetValue("Stores"));

            // Handlers stay detached while DataSource and SelectedValue are assigned, because in
            // WinForms those assignments raise SelectedValueChanged; they are reattached only
            // after the header's stores are selected.
            this.cmbStoreIn.SelectedValueChanged -= new EventHandler(this.comboBox_StoreIn_SelectedValueChanged);
            this.cmbStoreOut.SelectedValueChanged -= new EventHandler(this.comboBox_StoreOut_SelectedValueChanged);
            this.cmbStoreOut.DataSource = this._storesOut;
            this.cmbStoreIn.DataSource = this._storesIn;
            // With ID as the value member, SelectedValue is a store ID that compares directly with
            // the header's ForeignKeyID values.
            this.cmbStoreIn.ValueMember = "ID";
            this.cmbStoreOut.ValueMember = "ID";
            this.cmbStoreIn.DisplayMember = "Nick";
            this.cmbStoreOut.DisplayMember = "Nick";

            // For a new header the destination defaults to whatever the destination combo selects
            // first after binding, and the source to the user's default store.
            if (this.IsNew)
            {
                this._StoreTransferHeader.StoreIn = new ForeignKey((int)this.cmbStoreIn.SelectedValue);
                this._StoreTransferHeader.StoreOut = new ForeignKey(applicationClient.MyPermissionManager.DEFAULT_STORE);
            }

            this.cmbStoreIn.SelectedValue = this._StoreTransferHeader.StoreIn.ForeignKeyID;
            this.cmbStoreOut.SelectedValue = this._StoreTransferHeader.StoreOut.ForeignKeyID;


            this.cmbStoreIn.SelectedValueChanged += new EventHandler(this.comboBox_StoreIn_SelectedValueChanged);
            this.cmbStoreOut.SelectedValueChanged += new EventHandler(this.comboBox_StoreOut_SelectedValueChanged);

            // Without cost-view permission the cost columns are hidden in both grids; the
            // column-count check skips a grid whose band has no columns yet, since looking up a
            // column by key there would fail.
            if (!CanViewCost())
            {
                if(this.ultraGrid_TransferIn.DisplayLayout.Bands[0].Columns.Count != 0)
                {
                    this.ultraGrid_TransferIn.DisplayLayout.Bands[0].Columns["Cost"].Hidden = true;
                    this.ultraGrid_TransferIn.DisplayLayout.Bands[0].Columns["ExtededSum"].Hidden = true;
                }
                if (this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns.Count != 0)
                {
                    this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["Cost"].Hidden = true;
                    this.ultraGrid_TransferOut.DisplayLayout.Bands[0].Columns["ExtededSum"].Hidden = true;
                }
                // The total and subtotal boxes are unbound and given a fixed format and mask, so
                // they no longer show the bound amounts.
                this.currencyBox1.DataBindings.Clear();
                this.currencyBox1.FormatString="$******\\.**";
                this.currencyBox1.MaskInput = "$******\\.**"; 
                this.currencyBox2.DataBindings.Clear();
                this.currencyBox2.FormatString="$******\\.**";
                this.currencyBox2.MaskInput = "$******\\.**";
                this.textBox_ReceivingSubtotalNew.DataBindings.Clear();
                this.textBox_ReceivingSubtotalNew.FormatString="$******\\.**";
                this.textBox_ReceivingSubtotalNew.MaskInput = "$******\\.**";
                this.textBox_ReceivingTotalNew.DataBindings.Clear();
                this.textBox_ReceivingTotalNew.FormatString="$******\\.**";
                this.textBox_ReceivingTotalNew.MaskInput = "$******\\.**";
            }
            
        } 
        #endregion

        #region Products Lookups
        /// <summary>
        /// IsShowingPM stops a second lookup window from opening while one is shown; it is set just
        /// before the modal call. When access is not Yes, nothing is shown and the flag is left
        /// unchanged. Product list and filters are optional and applied only when non-null.
        /// </summary>
        private void ShowProduct(OnSelectProductDelegate callback, FLCollection productsColl, Hashtable filter, int storeID, Boolean allowNotActive)
        {
            if (IsShowingPM)
                return;
            MelreVex.Manage.Product.ProductManager pm = new MelreVex.Manage.Product.ProductManager(applicationClient, storeID, ProductManagerMode.Lookup);
            pm.AllowSelectNotActive = allowNotActive;
            pm.Closed += new EventHandler(this.scrProductManager_Closed);
            if (pm.isAccessAllowed() == Accessible.Yes)
            {
                pm.SetSelectMode();
                pm.OnSelectProductEvent += callback;
                if (productsColl != null)
                    pm.AddProducts(productsColl);
                if (filter != null)
                    pm.SetFilters(filter);
                IsShowingPM = true;
                this.DoModal(pm);
            }
        }

        /// <summary>
        /// Passes only when a destination store is set and its key is not DBNull; otherwise it
        /// tells the user to choose one.
        /// </summary>
        private bool CheckStoreIn()
        {
            if (_StoreTransferHeader.StoreIn != null && _StoreTransferHeader.StoreIn.ForeignKeyID != System.DBNull.Value)
                return true;
            else
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.SELECT_STOREIN_MESSAGE), ResManager.GetString(ResourceMessage.MESSAGE));
                return false;
            }
        }
        /// <summary>
        /// Same check for the source store, with its own message.
        /// </summary>
        private bool CheckStoreOut()
        {
            if (_StoreTransferHeader.StoreOut != null && _StoreTransferHeader.StoreOut.ForeignKeyID != System.DBNull.Value)
                return true;
            else
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.SELECT_STOREOUT_MESSAGE), ResManager.GetString(ResourceMessage.MESSAGE));
                return false;
            }
        }
        /// <summary>
        /// The Lookup cell opens the product manager for the destination store and allows inactive
        /// products. Any other button cell acts only for a row that already has a product, and only
        /// the Quantity cell of a serial product with numeric text stores the typed quantity and
        /// opens the serial scanner.
        /// </summary>
        private void ultraGrid_TransferIn_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Lookup")
            { // Lookup new Item
                if (!CheckStoreIn())
                    return;
                if (!CheckOnRowCanChange(e.Cell.Row))
                    return;
                this.ShowProduct(new OnSelectProductDelegate(this.OnGetTransferInSelectedProduct), null, null, (int)_StoreTransferHeader.StoreIn.ForeignKeyID, true);
            }
            else
            {
                // The current detail is taken from the grid's BindingContext position rather than
                // from the clicked row.
                if (((MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[this.ultraGrid_TransferIn.DataSource].Current).Product == null)
                {
                    return;
                }
                if (e.Cell.Column.Key == "Quantity" && this.IsSerialProduct(((MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[this.ultraGrid_TransferIn.DataSource].Current).Product.Parent)) // serial Quantity
                {
                    if (e.Cell.Text.Trim() == string.Empty || !this.IsNumber(e.Cell.Text))
                    {
                        return;
                    }
                    MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails currentDetail = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[this.ultraGrid_TransferIn.DataSource].Current;
                    currentDetail.Quantity = CDataSetUtils.ConvertToInt(e.Cell.Row.Cells["Quantity"].Text);
                    this.DetInShowSerialScanner(currentDetail);
                }
            }
        }
        
        /// <summary>
        /// Mirrors the transfer-in handler for the source store, but inactive products cannot be
        /// chosen and the row must pass CheckedOnOutInStockStatus before the serial scanner opens.
        /// </summary>
        private void ultraGrid_TransferOut_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "Lookup")
            { // Lookup new Item
                if (!CheckStoreOut())
                    return;

                if (!CheckOnRowCanChange(e.Cell.Row))
                    return;
                this.ShowProduct(new OnSelectProductDelegate(this.OnGetTransferOutSelectedProduct), null, null, (int)_StoreTransferHeader.StoreOut.ForeignKeyID, false);
            }
            else
            {
                if (((MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)BindingContext[this.ultraGrid_TransferOut.DataSource].Current).Product == null)
                {
                    return;
                }
                if (e.Cell.Column.Key == "Quantity" && this.IsSerialProduct(((MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)BindingContext[this.ultraGrid_TransferOut.DataSource].Current).Product.Parent)) // serial Quantity
                {
                    if (e.Cell.Text.Trim() == string.Empty || !this.IsNumber(e.Cell.Text))
                    {
                        return;
                    }
                    if (!this.CheckedOnOutInStockStatus(e.Cell.Row, false))
                    {
                        return;
                    }
                    MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails currentDetail = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)BindingContext[this.ultraGrid_TransferOut.DataSource].Current;
                    currentDetail.Quantity = CDataSetUtils.ConvertToInt(e.Cell.Row.Cells["Quantity"].Text);
                    this.DetOutShowSerialScanner(currentDetail);
                }
            }
        }
        /// <summary>
        /// Selection callbacks pass their grid along so OnLookupSelectedNew can tell which side the
        /// product belongs to.
        /// </summary>
        private void OnGetTransferInSelectedProduct(MelreVex.Business.Ps_ProductsItem product)
        {
            this.OnLookupSelectedNew(product, this.ultraGrid_TransferIn);
        }
        private void OnGetTransferOutSelectedProduct(MelreVex.Business.Ps_ProductsItem product)
        {
            this.OnLookupSelectedNew(product, this.ultraGrid_TransferOut);
        }
        /// <summary>
        /// The side is chosen by the grid's Name string. The current detail is captured before any
        /// AddNew, and when the active row is missing or is the last (blank) row, a new blank row
        /// is appended and the position restored. Example: three rows with the active row at index
        /// 2 equal to Count-1 gives a fourth blank row, and row 2 receives the product.
        /// </summary>
        protected void OnLookupSelectedNew(MelreVex.Business.Ps_ProductsItem product, UltraGrid grid)
        {
            int pos;
            if (grid.Name == "ultraGrid_TransferOut")
            {
                MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails currentDetail = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails)BindingContext[grid.DataSource].Current;
                if(grid.ActiveRow == null || grid.ActiveRow.Index == grid.Rows.Count - 1)
                {
                    pos = BindingContext[grid.DataSource].Position;
                    this._StoreTransferHeader.StoreOutDetails.AddNew();
                    BindingContext[grid.DataSource].Position = pos;
                }
                currentDetail.Product = new ForeignKey(product);
                currentDetail.Lookup = product.ID.ToString();
                // The line starts with the product's cost and a quantity of 1.
                currentDetail.Cost = product.Cost;
                currentDetail.Quantity = 1;
                this.DetOutShowSerialScanner(currentDetail);
            }
            else
            {
                MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails currentDetail = (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[grid.DataSource].Current;
                if (grid.ActiveRow == null || grid.ActiveRow.Index == grid.Rows.Count - 1)
                {
                    pos = BindingContext[grid.DataSource].Position;
                    this._StoreTransferHeader.StoreInDetails.AddNew();
                    BindingContext[grid.DataSource].Position = pos;
                }
                currentDetail.Product = new ForeignKey(product);
                currentDetail.Lookup = product.ID.ToString();
                currentDetail.Cost = product.Cost;
                currentDetail.Quantity = 1;
                // PopulateInDetails may replace cost and quantity from a matching out line; if it
                // rejects the product, the current in detail is removed from the collection.
                if (!this.PopulateInDetails(product,currentDetail))
                {
                    ((IList)this._StoreTransferHeader.StoreInDetails).Remove(((MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails)BindingContext[grid.DataSource].Current));
                }
                else
                {
                    this.DetInShowSerialScanner(currentDetail);
                }
            }
        }
        /// <summary>
        /// Returns the configuration parameter cast to String.
        /// </summary>
        private String GetConfigurationReceiveNotTransfering()
        {
            return (String)Config.GetConfigurationParameter("StoreTransfer.ReceiveNotTransfering");
        }

        /// <summary>
        /// True when an out line with this lookup and a non-zero quantity is not matched by any in
        /// line with the same lookup and cost. Example: out lines A at 10 and A at 12, plus an in
        /// line A at 10, leave A at 12 unmatched, so "A" returns true. Removing a line that is
        /// already gone has no effect on an ArrayList.
        /// </summary>
        private bool GetOnContainInOutTransfer(String lookUp)
        {
            if (!this.IsProductExistInOutTransfer(lookUp))
            {
                return false;
            }
            ArrayList outProduct = new ArrayList();
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
            {
                if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID !=null && outDetailItem.Quantity !=0)
                {
                    outProduct.Add(outDetailItem);
                }
            }
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails inDetailItem in this._StoreTransferHeader.StoreInDetails)
            {
                if (inDetailItem.Product != null && inDetailItem.Product.ForeignKeyID != null)
                {
                    foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
                    {
                        if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID != null && outDetailItem.Lookup.Equals(inDetailItem.Lookup) && outDetailItem.Cost == inDetailItem.Cost)
                        {
                            outProduct.Remove(outDetailItem);
                        }
                    }
                }
            }
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in outProduct)
            {
                if (outDetailItem.Product != null && outDetailItem.Lookup.Equals(lookUp))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True if any out line with a product has exactly this lookup string.
        /// </summary>
        private bool IsProductExistInOutTransfer(String lookUp)
        {
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
            {
                if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID != null && outDetailItem.Lookup.Equals(lookUp))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// If in lines for this lookup outnumber out lines, CheckConfigurationSettings decides
        /// whether to continue. Each in line then removes the first out line with the same lookup
        /// and cost and a quantity no larger than its own, and the first remaining out line with
        /// the lookup supplies cost and quantity. The new detail is already in the collection and
        /// takes part in the matching. Example: out A at 10 qty 3 and new in A at 10 qty 1: since 3
        /// is greater than 1 nothing is removed, so the in line becomes cost 10 qty 3.
        /// </summary>
        private bool PopulateInDetails(MelreVex.Business.Ps_ProductsItem product, MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails inDetails)
        {
            ArrayList outProduct = new ArrayList();
            int countOutProducts = this.GetCountChooseProductOutDetails(inDetails.Lookup);
            int countInProducts = this.GetCountChooseProductInDetails(inDetails.Lookup);
            if (countOutProducts < countInProducts)
            {
                if (!this.CheckConfigurationSettings())
                {
                    return false;
                }
            }
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
            {
                if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID != null)
                {
                    outProduct.Add(outDetailItem);
                }
            }
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails inDetailItem in this._StoreTransferHeader.StoreInDetails)
            {
                if (inDetailItem.Product != null && inDetailItem.Product.ForeignKeyID != null)
                {
                    foreach(MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
                    {
                        if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID != null && outDetailItem.Lookup == inDetailItem.Lookup && outDetailItem.Cost == inDetailItem.Cost && outDetailItem.Quantity <= inDetailItem.Quantity)
                        {
                            outProduct.Remove(outDetailItem);
                            break;
                        }
                    }
                }
            }
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails item in outProduct)
            {
                if (item.Product != null && inDetails.Lookup.Equals(item.Lookup))
                {
                    inDetails.Cost = item.Cost;
                    inDetails.Quantity = item.Quantity;
                    break;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when bit is set and an out line with the same lookup and cost has at
        /// least the in line's quantity; with bit false it always returns false.
        /// </summary>
        private bool CheckOutProductQuantityByInDetail(MelreVex.Wireless.Business.StoreTransfer.StoreTransferInDetails inDetail,bool bit)
        {
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails item in this._StoreTransferHeader.StoreOutDetails)
            {
                if (inDetail.Lookup.Equals(item.Lookup) && inDetail.Cost == item.Cost)
                {
                    if (bit)
                    {
                        if (inDetail.Quantity<=item.Quantity)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Counts out lines with a product set whose lookup equals the given string, without regard
        /// to cost or quantity.
        /// </summary>
        private int GetCountChooseProductOutDetails(String lookUp)
        {
            int i = 0;
            foreach (MelreVex.Wireless.Business.StoreTransfer.StoreTransferOutDetails outDetailItem in this._StoreTransferHeader.StoreOutDetails)
            {
                if (outDetailItem.Product != null && outDetailItem.Product.ForeignKeyID != null && outDetailItem.Lookup.Equals(lookUp))
                {
                    i++;
                }
            }
            return i;
        }
        #endregion
    }
}
