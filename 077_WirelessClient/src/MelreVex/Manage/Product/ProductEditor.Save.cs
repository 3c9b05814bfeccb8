/*
 * Saves the product being edited in this form. The save handlers first commit pending grid edits
 * and remove invalid rows. SaveProduct then checks the form fields in a fixed order and stops at
 * the first failure with a message. On success it copies the form choices onto the first item of
 * the product controller's collection and merges the per-store rows held by the first
 * StoresProduct entry into that list. It also encodes the logo, uploads added photos and the
 * summary, and sends only the changed items to the save service. RemoveMergedStoreRows takes the
 * merged rows back out after the merge on each exit path, and ProductSaved subscribers receive the
 * saved product.
 */
using Business.Entities.Product;
using DaldeNo.Api;
using ValnoLia.Modules.Contract.OfferBookCategory;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using MelreVex.Wireless.Windows.Controls;
using BusinessBase;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WirelessClient;

namespace MelreVex.Manage.Product
{
    public partial class ProductEditor : CWirelessBaseEditDetailsForm, IWirelessForm
    {
        /// <summary>
        /// Rebuilds the shared department list from either the global set or the full set. The list
        /// is cleared first so the two sets never mix. LoadCategory resolves the selected
        /// department from this list by key.
        /// </summary>
        void chbxGlobalDeps_CheckedChanged(object sender, EventArgs e)
        {
            m_Depatments.Clear();
            if (chbxGlobalDeps.Checked)
            {
                m_Depatments.Merge(m_GlobalDepatments);
            }
            else
            {
                m_Depatments.Merge(m_AllDepatments);
            }
        }

        /// <summary>
        /// Reloads the offer book categories from the catalog service each time the list drops
        /// down, so it reflects the current server data.
        /// </summary>
        private void cbxOfferBookCat_DropDown(object sender, EventArgs e)
        {
            LoadOfferBookCategory();
        }

        private void cbxProtectCellTier_DropDown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the short name into the full name only when the full name is empty. An existing
        /// full name is never overwritten.
        /// </summary>
        private void txtFullName_Enter(object sender, EventArgs e)
        {
            if (txtFullName.Text.Length == 0)
            {
                // Assign Short name to the Full name.
                txtFullName.Text = txtShortName.Text;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns false when there is no controller or no collection. Otherwise it is true only
        /// when GetChanges returns at least one item and the first of those items has a state other
        /// than None. Later changed items are not inspected.
        /// </summary>
        private bool IsProductHasChanges
        {
            get
            {
                if (this.productController == null) return false;
                if (this.productController.Collection == null) return false;
                FLCollection cascadeChanges = this.productController.Collection.GetChanges();
                return cascadeChanges != null && cascadeChanges.Count > 0 && cascadeChanges[0].ItemState != ItemStateEnum.None;
            }

        }

        /// <summary>
        /// Removes the empty vendors.
        /// </summary>
        /// <param name="product">The product.</param>
        private void DeleteEmptyVendors(Ps_ProductsItem product)
        {
            // Empty vendors are gathered into a separate list first, so the Vendors collection is
            // not modified while it is being enumerated.
            ArrayList emptyVendors = new ArrayList();
            foreach (ProductVendor vendor in product.Vendors)
            {
                // A vendor row with a DBNull VendorID counts as empty, for example a grid line
                // that was added but never filled in.
                if (vendor.VendorID == DBNull.Value)
                {
                    emptyVendors.Add(vendor);
                }
            }
            foreach (ProductVendor vendor in emptyVendors)
            {
                product.Vendors.RemoveItem(vendor);
            }
        }

        /// <summary>
        /// Generic Save button action for any mode.
        /// </summary>
        public void DoSaveProduct()
        {
            // EndCurrentEdit pushes each bound list's pending row edit into its data source, and
            // UpdateData commits the grid's cell edits. This way values still being typed are
            // included before ClearWrongLines and the validation read them.
            BindingContext[CurrentProduct.Vendors].EndCurrentEdit();
            dgVendors.UpdateData();
            BindingContext[CurrentProduct.UPCAliases].EndCurrentEdit();
            dgUPCAliases.UpdateData();
            BindingContext[CurrentProduct.Serials].EndCurrentEdit();
            dgSerialInfo.UpdateData();
            BindingContext[CurrentProduct.SuggestItems].EndCurrentEdit();
            dgSuggestItems.UpdateData();

            ClearWrongLines();
            // The result of SaveProduct is ignored here, so the form stays open whether or not the
            // save succeeds. btnAction_Click is the variant that closes the form.
            SaveProduct();
        }

        /// <summary>
        /// Returns true after a successful save, and also when there was nothing to save. Returns
        /// false on the first failed check, an oversized logo, or an error from the save service or
        /// trade-in save.
        /// </summary>
        private bool SaveProduct()
        {
            try
            {
                // Every active serial row needs a label. On the first row without one, the serial
                // tab and the offending cell are selected before the error is shown.
                foreach (UltraGridRow row in this.dgSerialInfo.Rows)
                {
                    // The is-bool test treats a null or DBNull Active cell as inactive, instead of
                    // failing on the cast.
                    if (row.Cells["Active"].Value is bool && (bool)row.Cells["Active"].Value)
                    {
                        if (row.Cells["Label"].Value.ToString().Equals(string.Empty))
                        {
                            this.tabControl1.SelectedTab = tabPage_SerialNumbers;
                            this.dgSerialInfo.ActiveRow = row;
                            this.dgSerialInfo.ActiveCell = this.dgSerialInfo.ActiveRow.Cells["Label"];
                            MessageBox.Show(this, ResManager.GetString(ResourceMessage.IMEI_Must_Be_Defined), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                }
                // Because && binds tighter than ||, this fails when neither tax option is checked,
                // or when Taxable is checked with no tax code selected.
                if (!this.rbtnNotTaxable.Checked && !this.rbtnTaxable.Checked ||
                    (this.rbtnTaxable.Checked && this.cbxTaxCode.SelectedItems.Count < 1))
                {
                    MessageBox.Show(this, ResManager.GetString(ResourceMessage.Product_MustDefined_TaxInfo), ResManager.DefaultMessageCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (!CheckAllStoreProductPrices(true))
                {
                    return false;
                }

                if (txtShortName.Text.Equals(""))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductCodeMustBeDefined), ResManager.DefaultMessageCaption);
                    txtShortName.Focus();
                    return false;
                }
                if (txtFullName.Text.Equals(""))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductNameMustBeDefined), ResManager.DefaultMessageCaption);
                    txtFullName.Focus();
                    return false;
                }
                if (cbxCategories.SelectedItem == null)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductCategoryMustBeDefined), ResManager.DefaultMessageCaption);
                    cbxCategories.Focus();
                    return false;
                }
                // Besides an empty box, the "< None >" placeholder text also counts as no vendor.
                if (this.sbxVendors.Text.Equals("") || this.sbxVendors.Text.Equals("< None >"))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductVendorMustBeDefined), ResManager.DefaultMessageCaption);
                    this.sbxVendors.Focus();
                    return false;
                }
                // The server is queried only when the UPC is not blank and duplicate UPCs are not
                // allowed. Short-circuit evaluation skips the service call in all other cases.
                if (CurrentProduct.UPC.Trim().Length > 0 &&
                    !IsDuplicateProductUPCAllowed &&
                    TransportFacade.GetProductManager().ServiceOperation(o => o.IsUPCExists(CurrentProduct.ID, CurrentProduct.UPC), null))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductWithSameUPCIsExists),
                        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The main UPC may not also appear as one of this product's aliases. This check
                // runs even when duplicate UPCs are allowed.
                foreach (UltraGridRow row in dgUPCAliases.Rows)
                {
                    if (row.Cells["UPC"].Value.ToString() == CurrentProduct.UPC)
                    {
                        MessageBox.Show(ResManager.GetString(ResourceMessage.ProductWithSameUPCIsExists),
                            ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                string eMsg = null;
                // Photo data is validated only when file hosting is on. The photos tab is brought
                // forward so the problem is visible.
                if (this._isFileHostingEnabled)
                {
                    if (!this.imageChooser.ValidateData(out eMsg))
                    {
                        this.tabControl1.SelectedTab = this.tabPagePhotos;
                        MessageBox.Show(eMsg, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // The ProtectCELL tier is required only while its box is visible.
                if (this.cbxProtectCELLTier.Visible && string.IsNullOrEmpty(this.cbxProtectCELLTier.Text))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.ProductProtectCELLTierMustBeDefined), ResManager.DefaultMessageCaption);
                    this.cbxProtectCELLTier.Focus();
                    return false;
                }
            }
            catch
            {
                // Any exception thrown by the checks above is reported as invalid data. For
                // example, a null Label cell throws on ToString and ends up here.
                MessageBox.Show(ResManager.GetString(ResourceMessage.InvalideDataFormat), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // This message is reused later: the finally block reads the saved product back from
            // it.
            ServiceMessage message = new ServiceMessage();
            Ps_ProductsItem product = (Ps_ProductsItem)this.productController.Collection[0];
            // The stores grid is bound to a separate collection filled from StoresProduct before
            // the merge below.
            FLCollection tempStores = new FLCollection(typeof(Ps_Stores_ProductsItem));
            tempStores.Merge(product.StoresProduct);
            this.dgStores.DataSource = tempStores;
            if (rbtnNotTaxable.Checked)
            {
                // Choosing Not Taxable clears any previously stored tax IDs.
                product.TaxIDs = string.Empty;
            }
            // In the new discount mode, Adapter products get MinSalePrice -9999.99 on the first
            // store row. The same value is applied again to the copy passed to ProductSaved.
            if ((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && product.SystemCategory == (int)SystemCategory.Adapter)
            {
                ((Ps_Stores_ProductsItem)product.StoresProduct[0]).MinSalePrice = -9999.99m;
            }
            // StoresProduct[0] carries the per-store rows in NotAllStore. They are merged into
            // StoresProduct so they are saved with the product. Every later exit path calls
            // RemoveMergedStoreRows to undo this. The code requires at least one StoresProduct
            // entry.
            product.StoresProduct.Merge(((Ps_Stores_ProductsItem)product.StoresProduct[0]).NotAllStore);
            product.CategoryCode = ((Ps_CategoriesItem)cbxCategories.SelectedItem).ID;
            product.BodyStyle = ((global::Business.Entities.Product.BodyStyle)cmbBodyStyle.SelectedItem).BodyStyleID;
            product.CategoryName = ((Ps_CategoriesItem)cbxCategories.SelectedItem).CategoryName;
            product.DepartmentName = ((Ps_DepartmentsItem)cbxDepartments.SelectedItem).DepartmentName;
            // CostOnDocument is reset to zero on every save.
            product.CostOnDocument = 0m;
            product.IsCOGSPercent = chkCOGS.Checked;
            // "<None>" is the first entry inserted by LoadOfferBookCategory, and choosing it
            // clears the category. When nothing is selected, the stored ID is left unchanged.
            if (cbxOfferBookCat.SelectedValue != null)
            {
                if (cbxOfferBookCat.SelectedValue.ToString() != "<None>") product.OfferBookCategoryID = FindOfferBookCategoryID();
                else product.OfferBookCategoryID = null;
            }
            // An empty tier box leaves the product's existing tier short name as it was.
            if (!string.IsNullOrEmpty(this.cbxProtectCELLTier.Text))
            {
                product.ProtectCELLTierShortName = this.cbxProtectCELLTier.Text;
            }
            DeleteEmptyVendors(product);

            #region Empty UPC lines
            // Alias rows with a null or empty UPC are dropped. They are collected first so the
            // alias collection is not changed during enumeration.
            List<ProductAlias> emptyUpcs = new List<ProductAlias>();

            foreach (ProductAlias upc in product.UPCAliases)
                if (string.IsNullOrEmpty(upc.UPC))
                    emptyUpcs.Add(upc);
            foreach (ProductAlias upc in emptyUpcs)
                CurrentProduct.UPCAliases.DeleteItem(upc);
            #endregion Empty UPC lines

            // The logo is re-encoded only when a file path is present.
            MemoryStream imagData = new MemoryStream();
            byte[] buffer = null;
            if (pbxLogo != null && pbxLogo.Image != null)
            {
                try
                {
                    if (!string.IsNullOrEmpty(txtLogoFilePath.Text))
                    {
                        // The extension is taken from the last dot and uppercased, so "logo.Jpg"
                        // gives ".JPG" and is saved as JPEG. ".gif" gives GIF, and anything else,
                        // such as ".png", is saved as BMP. A path with no dot makes Substring
                        // throw; the empty catch then leaves ProductImage unchanged.
                        string extension = txtLogoFilePath.Text.Substring(txtLogoFilePath.Text.LastIndexOf(".")).ToUpper();

                        if (extension == ".JPG")
                        {
                            pbxLogo.Image.Save(imagData, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else if (extension == ".GIF")
                        {
                            pbxLogo.Image.Save(imagData, System.Drawing.Imaging.ImageFormat.Gif);
                        }
                        else
                        {
                            pbxLogo.Image.Save(imagData, System.Drawing.Imaging.ImageFormat.Bmp);
                        }

                        buffer = new byte[imagData.Length];
                        buffer = imagData.ToArray();
                        imagData.Close();
                        // 102400 bytes is 100 × 1024, matching the 100KB message. The limit
                        // applies to the re-encoded bytes, not the file on disk. The store merge
                        // is undone before returning false.
                        if (buffer.Length > 102400)
                        {
                            MessageBox.Show("The maximum allowed file size is 100KB", ResManager.GetString(ResourceMessage.StandardCaption), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            RemoveMergedStoreRows(product);
                            return false;
                        }
                        product.ProductImage = buffer;
                    }
                }
                catch (Exception ex)
                { }
            }

            #region ProductPhotos
            // Photos are processed only when both the hosting flag and the photos-loaded flag are
            // set.
            if (this._isFileHostingEnabled && this._isPhotosLoaded)
            {
                try
                {
                    // Uploads and deletions run only when something was added or removed, but the
                    // image list below is serialized either way.
                    if (this.imageChooser.RemovedImages.Any() || this.imageChooser.AddedImages.Any())
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        // Each added image's local Uri is replaced by the uploaded Uri, so the
                        // serialized list holds only hosted addresses. Removed files are deleted
                        // from the cloud after the uploads.
                        foreach (var imageD in this.imageChooser.AddedImages)
                        {
                            // The file extension and the bytes both come from the image's local
                            // path.
                            var fileExtension = System.IO.Path.GetExtension(imageD.Uri.LocalPath);
                            var imageData = File.ReadAllBytes(imageD.Uri.LocalPath);
                            imageD.Uri = TransportFacade.GetProductManager().ServiceOperation(o => o.UploadProductFile(imageData, fileExtension, was.server.business.v2108.FileFosting.ResourceType.Image, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity), null);
                        }
                        if (this.imageChooser.RemovedImages.Any())
                        {
                            var removedUrls = this.imageChooser.RemovedImages.Select(obj => obj.Uri).ToList();

                            TransportFacade.GetProductManager().ServiceOperation(o => o.RemoveFilesFromAmazonCloud(removedUrls));
                        }

                        Cursor.Current = Cursors.Default;
                    }

                    // If any upload or deletion throws, this assignment is skipped and
                    // ImageListURL keeps its previous value. The save still continues.
                    product.ImageListURL = XmlUtil.Serialize(this.imageChooser.Images);
                }
                catch (Exception exc)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Cannot update product images. Reason: " + exc.Message, ResManager.GetString(ResourceMessage.StandardCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

            #region ProductSummary
            if (this._isFileHostingEnabled && this._isSummaryLoaded)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Whenever a summary URL is already set, that file is removed after the new
                    // summary URL has been set.
                    var oldSummaryUrl = product.SummaryUrl;

                    // An empty summary or the placeholder _emptyHtml counts as no summary, so
                    // SummaryUrl is cleared.
                    if (string.IsNullOrEmpty(this.summary.InnerHtml) || this.summary.InnerHtml.Equals(this._emptyHtml))
                    {
                        product.SummaryUrl = null;
                    }
                    else
                    {
                        var summaryData = System.Text.Encoding.UTF8.GetBytes(this.summary.InnerHtml);
                        // The summary HTML is uploaded as a UTF-8 ".htm" document, and the
                        // returned Uri is stored as a string.
                        product.SummaryUrl = TransportFacade.GetProductManager().ServiceOperation(o => o.UploadProductFile(summaryData, ".htm", was.server.business.v2108.FileFosting.ResourceType.Document, WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity), null).ToString();
                    }

                    // The old file is removed whenever a previous URL existed, even if the text is
                    // unchanged. If the upload above throws, control jumps to the catch and the
                    // old file is kept.
                    if (!string.IsNullOrEmpty(oldSummaryUrl))
                    {
                        TransportFacade.GetProductManager().ServiceOperation(o => o.RemoveFilesFromAmazonCloud(new List<Uri> { new Uri(oldSummaryUrl) }));
                    }

                    Cursor.Current = Cursors.Default;
                }
                catch (Exception exc)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Cannot update summary. Reason: " + exc.Message, ResManager.GetString(ResourceMessage.StandardCaption), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

            // GetChanges yields null when no item changed. Plan pricing is checked separately, so
            // a change to pricing alone still goes down the full save path.
            var collection = productController.Collection.GetChanges();
            var isPlanPricingChanged = IsPlanPricingChanged();
            // With nothing to save, the merge is undone and subscribers receive CurrentProduct.
            // Trade-in values are still saved, and success is reported. An exception here is only
            // logged and returns false without a message.
            if (collection == null && !isPlanPricingChanged)
            {
                RemoveMergedStoreRows(product);
                try
                {
                    if (ProductSaved != null)
                    {
                        ProductSaved(CurrentProduct);
                    }
                    SaveTradeInValues();
                }
                catch (Exception ex)
                {
                    ApplicationClient.WriteExceptionToLog(ex);
                    return false;
                }
                MessageBox.Show(ResManager.GetString(mode == ADD_NEW ? ResourceMessage.MngProduct_AddProduct : ResourceMessage.MngProduct_UpdateProduct), ResManager.DefaultMessageCaption);
                return true;
            }
            bool result = true;
            try
            {
                // Starts at -1 and is replaced either by the ID the service returns or by the
                // current product's ID.
                int productID = -1;
                if (collection != null)
                {
                    message.AddQuery("ProductSave", collection);
                    message = TransportFacade.Save(message);
                    // The saved product is read back from the response under the same
                    // "ProductSave" key as the query.
                    productID = ((Ps_ProductsItem)((FLCollection)message.GetValue("ProductSave"))[0]).ID;
                    // Bitwise test of the New flag. For a newly added product, the ID the service
                    // returned is copied back. Any exception from the setter is ignored.
                    if ((ItemStateEnum.New & CurrentProduct.ItemState) != ItemStateEnum.None)
                    {
                        try
                        {
                            CurrentProduct.ID = productID;
                        }
                        catch
                        { }
                    }

                }
                else
                {
                    productID = CurrentProduct.ID;
                }
                SaveTradeInValues();
                // The commission amount is saved only when the "BILLPAYMENT_RETINT" external
                // service is installed.
                if (this.IsExternalServiceInstalled("BILLPAYMENT_RETINT"))
                {
                    SaveCommissionAmmount(productID);
                }

                ((IEditableObject)product).EndEdit();
                // Save service plan pricing; the service results are not checked.
                ProductServicePlan[] planPricing = GetPlanPricingForSave(productID);
                ServicePlanManager.Instance.SavePlanOptions(planPricing);
            }
            catch (Exception ex)
            {
                // The raw exception message is shown and logged, and result becomes false. The
                // finally block still undoes the merge.
                MessageBox.Show(ex.Message.ToString());
                ApplicationClient.WriteExceptionToLog(ex);
                result = false;
            }
            finally
            {
                #region Remove Default StoreProductInfo

                // The first store row and its NotAllStore rows are captured here so their prices
                // are still available after the merged rows are removed.
                Ps_Stores_ProductsItem proDefaultStoreItem = (Ps_Stores_ProductsItem)product.StoresProduct[0];

                FLCollection DefaultStoreProductSource = ((Ps_Stores_ProductsItem)product.StoresProduct[0]).NotAllStore;
                RemoveMergedStoreRows(product);
                #endregion Remove Default StoreProductInfo
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.GetCultureInfo("en-US");
                if (result)
                {
                    // The success message is shown before subscribers are notified.
                    MessageBox.Show(ResManager.GetString(mode == ADD_NEW ? ResourceMessage.MngProduct_AddProduct : ResourceMessage.MngProduct_UpdateProduct), ResManager.DefaultMessageCaption);
                    if (ProductSaved != null)
                    {
                        Ps_ProductsItem p = CurrentProduct;
                        // When the product went through the service, subscribers get the returned
                        // item instead of CurrentProduct. Its prices come from the default store's
                        // row: both of that row's prices when neither is DBNull, otherwise the
                        // first store row's prices. The loop ends at the first default-store row.
                        if (collection != null)
                        {
                            p = (Ps_ProductsItem)((FLCollection)message.GetValue("ProductSave"))[0];
                            foreach (Ps_Stores_ProductsItem psp in DefaultStoreProductSource)
                            {
                                if ((Int32)psp.StoreFK.ForeignKeyID == this.applicationClient.MyPermissionManager.DEFAULT_STORE)
                                {
                                    if (DBNull.Value != psp.MinSalePrice && DBNull.Value != psp.RetailSalePrice)
                                    {
                                        p.MinSalePrice = Convert.ToDecimal(psp.MinSalePrice);
                                        p.RetailSalePrice = Convert.ToDecimal(psp.RetailSalePrice);
                                        break;
                                    }
                                    if ((bool)Config.GetConfigurationParameter("Sales.NewDiscountMode") && product.SystemCategory == (int)SystemCategory.Adapter)
                                    {
                                        p.MinSalePrice = -9999.99m;
                                    }
                                    else
                                    {
                                        p.MinSalePrice = Convert.ToDecimal(proDefaultStoreItem.MinSalePrice);
                                    }
                                    p.RetailSalePrice = Convert.ToDecimal(proDefaultStoreItem.RetailSalePrice);
                                    break;
                                }
                            }
                        }
                        try
                        {
                            // An exception from a subscriber turns the result to false, although
                            // the success message has already been shown.
                            ProductSaved(p);
                        }
                        catch
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Snapshots the NotAllStore rows, then removes each one that is present in StoresProduct.
        /// Because of the IndexOf check, rows that are not present are skipped, so calling this
        /// again does nothing to them.
        /// </summary>
        private void RemoveMergedStoreRows(Ps_ProductsItem product)
        {
            ArrayList cleanProduct = new ArrayList();
            foreach (Ps_Stores_ProductsItem psp in ((Ps_Stores_ProductsItem)product.StoresProduct[0]).NotAllStore)
            {
                cleanProduct.Add(psp);
            }
            foreach (Ps_Stores_ProductsItem psp in cleanProduct)
            {
                if (product.StoresProduct.IndexOf(psp) != -1)
                {
                    product.StoresProduct.RemoveItem(psp);
                }
            }
        }

        /// <summary>
        /// Both save entry points call this after committing the grid edits and before SaveProduct.
        /// </summary>
        private void ClearWrongLines()
        {
            RemoveInvalidVendors();
            RemoveInvalidUPCAliases();
            RemoveInvalidSuggestItem();
        }

        /// <summary>
        /// Does the same as DoSaveProduct, but sets _saveClose and closes the form only when
        /// SaveProduct returns true.
        /// </summary>
        private void btnAction_Click(object sender, EventArgs e)
        {
            BindingContext[CurrentProduct.Vendors].EndCurrentEdit();
            dgVendors.UpdateData();
            BindingContext[CurrentProduct.UPCAliases].EndCurrentEdit();
            dgUPCAliases.UpdateData();
            BindingContext[CurrentProduct.Serials].EndCurrentEdit();
            dgSerialInfo.UpdateData();
            BindingContext[CurrentProduct.SuggestItems].EndCurrentEdit();
            dgSuggestItems.UpdateData();

            ClearWrongLines();
            if (SaveProduct())
            {
                _saveClose = true;
                this.Close();
            }
        }

        private void cbxDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A locked department is rejected and the combo is reset to the department that owns
            // the selected category. The handler is detached during the reset so that assignment
            // does not run this handler again.
            ComboBox depCombo = sender as ComboBox;
            if (depCombo.SelectedItem != null)
            {
                if (depCombo.SelectedItem is Ps_DepartmentsItem && ((Ps_DepartmentsItem)depCombo.SelectedItem).IsLocked)
                {
                    MelreVex.Wireless.Client.MessageBoxEx.ShowWarning(this, "You cannot select product with \"[LOCKED]\" Department.");
                    cbxDepartments.SelectedIndexChanged -= new EventHandler(cbxDepartments_SelectedIndexChanged);
                    depCombo.SelectedItem = (Ps_DepartmentsItem)((Ps_CategoriesItem)cbxCategories.SelectedItem).OwnerCollection.Owner;
                    cbxDepartments.SelectedIndexChanged += new EventHandler(cbxDepartments_SelectedIndexChanged);
                }
                else
                {
                    // BeginInvoke runs LoadCategory on the UI thread after the current selection
                    // event has finished.
                    BeginInvoke(new ThreadStart(LoadCategory));
                }
            }
        }

        private void LoadCategory()
        {
            // The department is looked up in the shared list by the selected value cast to int.
            // When the department has categories, the first one's name is written to
            // CurrentProduct.CategoryName.
            Ps_DepartmentsItem department = (Ps_DepartmentsItem)m_Depatments.GetItem((int)cbxDepartments.SelectedValue);
            this.cbxCategories.DataSource = department.Categories;
            if (0 < department.Categories.Count)
            {
                CurrentProduct.CategoryName = ((Ps_CategoriesItem)department.Categories[0]).CategoryName;
            }
        }

        /// <summary>
        /// Each row becomes "Code - Name"; for example, code "A1" with name "Phones" gives "A1 -
        /// Phones". "&lt;None&gt;" is inserted at index 0 ahead of them.
        /// </summary>
        private void LoadOfferBookCategory()
        {
            catalog = GetCatalogService();
            OfferBook_ProductCategorySchema dtS = catalog.ServiceOperation(o => o.GetData(), null);
            List<string> list = new List<string>();
            list = (from dr in dtS.Tables["ProductCategory"].AsEnumerable()
                    select dr.Field<string>("CategoryCode") + " - " + dr.Field<string>("CategoryName")).ToList();
            list.Insert(0, "<None>");
            cbxOfferBookCat.DataSource = list;
        }
    }
}
