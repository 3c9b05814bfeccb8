/*
 * Fills the coupon editor's selection lists: the primary and additional product-criteria pickers,
 * user groups and carriers. loadDCMPList and loadDCMPBundleList follow the same logic on two sets
 * of controls. They switch on the criteria combo's selected index to show the product picker or
 * the department/category/manufacturer multi-select. That multi-select is filled from cached
 * dataset tables, a store-scoped server query or a manufacturer search. Plan-driven coupons keep
 * only departments or categories whose IDs appear in the ProductViewModel trees. The
 * Product.MasterAgentSolution setting picks the store-scoped source, and GetChildOfType searches
 * the visual tree depth first.
 */
using ValnoLia.Client.Coupons.Properties;
using ValnoLia.Common;
using ValnoLia.Contract.BusinessGroups;
using ValnoLia.Contract.Coupons;
using ValnoLia.Wireless.Toolkit;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using WW.Common.Data;

namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    ///     Interaction logic for CouponEditor.xaml
    /// </summary>
    public partial class CouponEditor : UserControl
    {
        #region Private Methods

        /// <summary>
        /// Sets up the primary criteria controls from cmbProductCriteria.SelectedIndex. An index
        /// outside zero to five changes nothing. DrivenBy must already be set, because it decides
        /// whether the department and category lists are filtered.
        /// </summary>
        private void loadDCMPList()
        {
            // New list on every call, so items from an earlier criteria choice are never merged
            // with the new ones.
            var collection = new ObservableComboItemList();

            // Indexes zero and five leave the multi-select visible but empty and disabled. Hidden,
            // unlike Collapsed, keeps the control's layout space, so the form does not shift when
            // the two combos swap.
            if (0 == cmbProductCriteria.SelectedIndex || 5 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = Visibility.Hidden;
                cmbDepCatManData.ItemsSource = null;
                cmbDepCatManData.DefaultText = string.Empty;
                cmbDepCatManData.Visibility = Visibility.Visible;
                cmbDepCatManData.IsEnabled = false;
            }
            else if (1 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = Visibility.Visible;
                cmbDepCatManData.Visibility = Visibility.Hidden;
                cmbDepCatManData.IsEnabled = true;
            }
            else if (2 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = Visibility.Hidden;
                cmbDepCatManData.IsEnabled = true;
                cmbDepCatManData.Visibility = Visibility.Visible;
                cmbDepCatManData.DefaultText = Properties.Resources.SelectDepartment;

                // Plan-driven coupons keep a department only if its ID is in the departments tree.
                // Each row scans the tree with FirstOrDefault. Example: tree IDs {3, 7} and table
                // rows 1, 3, 5, 7 give items 3 and 7.
                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    var tree = ProductViewModel.GetDepartmentsTree(true);
                    // Convert.ToBoolean yields false for a null setting, so a missing entry falls
                    // back to the all-departments table.
                    if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                    {
                        foreach (
                            var row in
                                WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore.Where(
                                    row => tree.FirstOrDefault(c => row.ID == c.ID) != null))
                        {
                            collection.Add(new ComboItem { ID = row.ID, Text = row.DepartmentName, Tag = row });
                        }
                    }
                    else
                    {
                        foreach (
                            var row in
                                WirelessClient.ApplicationClient.dataset.ps_Departments.Where(
                                    row => tree.FirstOrDefault(c => row.ID == c.ID) != null))
                        {
                            collection.Add(new ComboItem { ID = row.ID, Text = row.DepartmentName, Tag = row });
                        }
                    }
                }
                else if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                {
                    foreach (var ci in WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore)
                    {
                        collection.Add(new ComboItem { ID = ci.ID, Text = ci.DepartmentName, Tag = ci });
                    }
                }
                else
                {
                    foreach (var dr in WirelessClient.ApplicationClient.dataset.ps_Departments)
                    {
                        collection.Add(new ComboItem { ID = dr.ID, Text = dr.DepartmentName, Tag = dr });
                    }
                }

                // ItemsSource is assigned before SelectAll so the selection applies to the freshly
                // built items.
                cmbDepCatManData.ItemsSource = collection;
                cmbDepCatManData.SelectAll();
            }
            else if (3 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = Visibility.Hidden;
                cmbDepCatManData.Visibility = Visibility.Visible;
                cmbDepCatManData.DefaultText = Properties.Resources.SelectCategory;
                cmbDepCatManData.IsEnabled = true;
                // In the master-agent setup, categories come from a server query for the current
                // store; otherwise they come from the cached ps_Categories table.
                if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                {
                    LoadCategoriesByStore(collection);
                }
                else
                {
                    LoadAllCategories(collection);
                }
                cmbDepCatManData.ItemsSource = collection;
                cmbDepCatManData.SelectAll();
            }
            else if (4 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = Visibility.Hidden;
                cmbDepCatManData.Visibility = Visibility.Visible;
                cmbDepCatManData.DefaultText = Properties.Resources.SelectManufacturer;
                cmbDepCatManData.IsEnabled = true;
                // loadManufacturers assigns cmbDepCatManData's items and selection itself, so the
                // local collection is not used on this path.
                loadManufacturers();
            }
        }

        /// <summary>
        /// Appends category items to the caller's list without clearing it. When the coupon is
        /// plan-driven, it keeps only categories whose ID is in the categories tree, matched the
        /// same way as departments.
        /// </summary>
        private void LoadAllCategories(ObservableComboItemList cmbList)
        {
            if (CouponDrivenBy.PlanDriven == DrivenBy)
            {
                var tree = ProductViewModel.GetCategoriesTree(true);
                foreach (
                    var row in
                        WirelessClient.ApplicationClient.dataset.ps_Categories.Where(
                            row => tree.FirstOrDefault(c => row.ID == c.ID) != null))
                {
                    cmbList.Add(new ComboItem { ID = row.ID, Text = row.CategoryName, Tag = row });
                }
            }
            else
            {
                foreach (var ci in WirelessClient.ApplicationClient.dataset.ps_Categories)
                {
                    cmbList.Add(new ComboItem { ID = ci.ID, Text = ci.CategoryName, Tag = ci });
                }
            }
        }

        /// <summary>
        /// Asks the server for the current store's categories in a CategoryList table and appends
        /// them to cmbList. The plan-driven tree filter applies here too.
        /// </summary>
        private void LoadCategoriesByStore(ObservableComboItemList cmbList)
        {
            var reqMsg = new wscommon.RequestMessage("sp_execute", "spGetCategoriesByCurrentLocation");
            // The store identity is cast to long before it is sent as the StoreId parameter.
            reqMsg.addParameter("StoreId", (long)WirelessClient.ApplicationClient.GetCurrentStoreIdentity());
            reqMsg.addReturnTable("CategoryList");

            // The send is outside the try, so a transport failure propagates to the caller instead
            // of being logged here.
            var dsstring = TransportFacade.CallSendToServer(reqMsg.ToString());

            var ds = new DataSet();
            // If parsing the response fails, the error is logged and ds stays empty. The
            // CategoryList check then skips, and cmbList is left as it was passed in.
            try
            {
                var respMsg = wscommon.ResponseMessage.RestoreObject(dsstring);
                ds.ReadXml(new StringReader(respMsg.Data));
            }
            catch (Exception e)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
            }

            if (ds.Tables.Contains("CategoryList"))
            {
                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    var tree = ProductViewModel.GetCategoriesTree(true);
                    // IDs are read through Convert.ToInt32 on the untyped column. A DBNull ID
                    // throws InvalidCastException, which this method does not catch. Tag holds the
                    // raw DataRow here, not a typed dataset row.
                    foreach (
                        DataRow dr in
                            ds.Tables["CategoryList"].Rows.Cast<DataRow>()
                                .Where(dr => tree.FirstOrDefault(c => Convert.ToInt32(dr["ID"]) == c.ID) != null))
                    {
                        cmbList.Add(new ComboItem
                        {
                            ID = Convert.ToInt32(dr["ID"]),
                            Text = dr["CategoryName"].ToString(),
                            Tag = dr
                        });
                    }
                }
                else
                {
                    foreach (DataRow dr in ds.Tables["CategoryList"].Rows)
                    {
                        cmbList.Add(new ComboItem
                        {
                            ID = Convert.ToInt32(dr["ID"]),
                            Text = dr["CategoryName"].ToString(),
                            Tag = dr
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors loadDCMPList for cmbProductCriteriaAdditional and the Additional controls, with
        /// the same index meanings. It shares LoadCategoriesByStore and LoadAllCategories, and uses
        /// loadManufacturersBundle for index four.
        /// </summary>
        private void loadDCMPBundleList()
        {
            var collection = new ObservableComboItemList();

            // Indexes zero and five clear and disable the additional multi-select but keep it
            // visible.
            if (0 == cmbProductCriteriaAdditional.SelectedIndex ||
                5 == cmbProductCriteriaAdditional.SelectedIndex)
            {
                cmbProductDataAdditional.Visibility = Visibility.Hidden;
                cmbDepCatManDataAdditional.ItemsSource = null;
                cmbDepCatManDataAdditional.DefaultText = string.Empty;
                cmbDepCatManDataAdditional.Visibility = Visibility.Visible;
                cmbDepCatManDataAdditional.IsEnabled = false;
            }
            else if (1 == cmbProductCriteriaAdditional.SelectedIndex)
            {
                cmbProductDataAdditional.Visibility = Visibility.Visible;
                cmbDepCatManDataAdditional.Visibility = Visibility.Hidden;
                cmbDepCatManDataAdditional.IsEnabled = true;
            }
            else if (2 == cmbProductCriteriaAdditional.SelectedIndex)
            {
                cmbProductDataAdditional.Visibility = Visibility.Hidden;
                cmbDepCatManDataAdditional.IsEnabled = true;
                cmbDepCatManDataAdditional.Visibility = Visibility.Visible;
                cmbDepCatManDataAdditional.DefaultText = Properties.Resources.SelectDepartment;

                // Same plan-driven tree filter as the primary list, keyed on department ID.
                if (CouponDrivenBy.PlanDriven == DrivenBy)
                {
                    var tree = ProductViewModel.GetDepartmentsTree(true);
                    if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                    {
                        foreach (
                            var row in
                                WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore.Where(
                                    row => tree.FirstOrDefault(c => row.ID == c.ID) != null))
                        {
                            collection.Add(new ComboItem { ID = row.ID, Text = row.DepartmentName, Tag = row });
                        }
                    }
                    else
                    {
                        foreach (
                            var row in
                                WirelessClient.ApplicationClient.dataset.ps_Departments.Where(
                                    row => tree.FirstOrDefault(c => row.ID == c.ID) != null))
                        {
                            collection.Add(new ComboItem { ID = row.ID, Text = row.DepartmentName, Tag = row });
                        }
                    }
                }
                else if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                {
                    foreach (var ci in WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore)
                    {
                        collection.Add(new ComboItem { ID = ci.ID, Text = ci.DepartmentName, Tag = ci });
                    }
                }
                else
                {
                    foreach (var dr in WirelessClient.ApplicationClient.dataset.ps_Departments)
                    {
                        collection.Add(new ComboItem { ID = dr.ID, Text = dr.DepartmentName, Tag = dr });
                    }
                }

                cmbDepCatManDataAdditional.ItemsSource = collection;
                cmbDepCatManDataAdditional.SelectAll();
            }
            else if (3 == cmbProductCriteriaAdditional.SelectedIndex)
            {
                cmbProductDataAdditional.Visibility = Visibility.Hidden;
                cmbDepCatManDataAdditional.Visibility = Visibility.Visible;
                cmbDepCatManDataAdditional.DefaultText = Properties.Resources.SelectCategory;
                cmbDepCatManDataAdditional.IsEnabled = true;
                // Same category source choice as the primary list, driven by the same
                // configuration setting.
                if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                {
                    LoadCategoriesByStore(collection);
                }
                else
                {
                    LoadAllCategories(collection);
                }
                cmbDepCatManDataAdditional.ItemsSource = collection;
                cmbDepCatManDataAdditional.SelectAll();
            }
            else if (4 == cmbProductCriteriaAdditional.SelectedIndex)
            {
                cmbProductDataAdditional.Visibility = Visibility.Hidden;
                cmbDepCatManDataAdditional.Visibility = Visibility.Visible;
                cmbDepCatManDataAdditional.DefaultText = Properties.Resources.SelectManufacturer;
                cmbDepCatManDataAdditional.IsEnabled = true;
                // loadManufacturersBundle fills and selects the additional list. If its server
                // call fails, earlier items stay.
                loadManufacturersBundle();
            }
        }

        /// <summary>
        /// Fills cmbUserGroups from the discount-groups service, with one item per group. Any load
        /// failure is logged and leaves ItemsSource unchanged.
        /// </summary>
        private void loadUserGroups()
        {
            try
            {
                // Default text is set first, so it is in place even when the service call below
                // throws.
                cmbUserGroups.DefaultText = Properties.Resources.CEF_cbiNotSet;
                var disGrpDoc =
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IDiscountGroups>()
                        .ServiceOperation(o => o.Load());
                disGrpDoc.UserName = WirelessClient.ApplicationClient.Instance.UserName;
                var cmbList = new ObservableComboItemList();
                foreach (var dg in disGrpDoc.DiscountGroups)
                {
                    cmbList.Add(new ComboItem { ID = dg.Id, Text = dg.Name, Tag = dg });
                }
                cmbUserGroups.ItemsSource = cmbList;
            }
            catch (XmlException xmlExc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(xmlExc);
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }

            // Runs after the try/catch, so the enabled state tracks CouponType even if loading
            // failed. Only the Discount type enables the combo.
            cmbUserGroups.IsEnabled = (ChoosedCouponType.Discount == CouponType);
        }

        /// <summary>
        /// Runs the spBABSearch procedure with fixed arguments and lists each BusinessAddressBook
        /// row as a manufacturer in the primary multi-select, then selects them all.
        /// </summary>
        private void loadManufacturers()
        {
            var reqMsg = new wscommon.RequestMessage("sp_execute", "spBABSearch");
            reqMsg.addParameter("p_SearchBy", "0");
            reqMsg.addParameter("p_SearchText", "*");
            reqMsg.addParameter("p_BusinessType", "2");
            reqMsg.addParameter("p_ShowActiveOnly", "Y");
            // RETURN_TABLE is added twice under the same name to request two tables. Only
            // BusinessAddressBook is read below.
            reqMsg.addParameter("RETURN_TABLE", "BusinessAddressBook");
            reqMsg.addParameter("RETURN_TABLE", "BusinessesAndTypes");
            // The server call happens before the try, so its failures reach the caller. Only
            // failures while parsing or building items are logged here.
            var dsstring = TransportFacade.CallSendToServer(reqMsg.ToString());
            try
            {
                cmbDepCatManData.DefaultText = Properties.Resources.SelectManufacturer;
                // Items are cleared before parsing. If parsing fails, the combo is left with no
                // items and only the manufacturer prompt.
                cmbDepCatManData.ItemsSource = null;
                var respMsg = wscommon.ResponseMessage.RestoreObject(dsstring);
                using (var retDs = new WirelessDataSet())
                {
                    retDs.ReadXml(new StringReader(respMsg.Data));
                    var cmbList = new ObservableComboItemList();
                    foreach (WirelessDataSet.BusinessAddressBookRow baRow in retDs.BusinessAddressBook)
                    {
                        // BAN is converted to Int32, so a value outside the Int32 range throws
                        // OverflowException. That is caught below, leaving the list empty.
                        cmbList.Add(new ComboItem { ID = Convert.ToInt32(baRow.BAN), Text = baRow.ShortName.Trim(), Tag = baRow });
                    }
                    cmbDepCatManData.ItemsSource = cmbList;
                    cmbDepCatManData.SelectAll();
                }
            }
            catch (XmlException xmlExc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(xmlExc);
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Same search and item building as loadManufacturers, but it fills
        /// cmbDepCatManDataAdditional instead.
        /// </summary>
        private void loadManufacturersBundle()
        {
            var reqMsg = new wscommon.RequestMessage("sp_execute", "spBABSearch");
            reqMsg.addParameter("p_SearchBy", "0");
            reqMsg.addParameter("p_SearchText", "*");
            reqMsg.addParameter("p_BusinessType", "2");
            reqMsg.addParameter("p_ShowActiveOnly", "Y");
            reqMsg.addParameter("RETURN_TABLE", "BusinessAddressBook");
            reqMsg.addParameter("RETURN_TABLE", "BusinessesAndTypes");
            var dsstring = TransportFacade.CallSendToServer(reqMsg.ToString());
            try
            {
                cmbDepCatManDataAdditional.DefaultText = Properties.Resources.SelectManufacturer;
                // Cleared before the response is parsed, so a parse failure leaves this combo
                // empty.
                cmbDepCatManDataAdditional.ItemsSource = null;
                var respMsg = wscommon.ResponseMessage.RestoreObject(dsstring);
                using (var retDs = new WirelessDataSet())
                {
                    retDs.ReadXml(new StringReader(respMsg.Data));
                    var cmbList = new ObservableComboItemList();
                    foreach (WirelessDataSet.BusinessAddressBookRow baRow in retDs.BusinessAddressBook)
                    {
                        cmbList.Add(new ComboItem { ID = Convert.ToInt32(baRow.BAN), Text = baRow.ShortName.Trim(), Tag = baRow });
                    }
                    cmbDepCatManDataAdditional.ItemsSource = cmbList;
                    cmbDepCatManDataAdditional.SelectAll();
                }
            }
            catch (XmlException xmlExc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(xmlExc);
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Sets prompt text on the contract, plan and option combos. It then fills the carrier and
        /// discounted-carrier combos from the active carriers that ServicePlanManager returns.
        /// </summary>
        private void loadCarriers()
        {
            try
            {
                cmbContractTypes.DefaultText = Properties.Resources.SelectContractTypes;
                cmbContractTerms.DefaultText = Properties.Resources.SelectContractTerms;

                cmbContractTypesDiscounted.DefaultText = Properties.Resources.SelectContractTypes;
                cmbContractTermsDiscounted.DefaultText = Properties.Resources.SelectContractTerms;

                cmbPlans.DefaultText = Properties.Resources.SelectPlans;
                cmbPlanOptions.DefaultText = Properties.Resources.SelectPlanOptions;

                var cbiList = new ObservableComboItemList();
                // The discounted list starts with an extra ComboItem built from -1 ahead of the
                // carriers. It therefore has one more entry than cmbCarriers; for example, three
                // active carriers give three items in the primary list and four here.
                var cmbDiscountedCarrier = new ObservableComboItemList
                {
                    new ComboItem(-1)
                };

                // Inactive carriers are skipped. Each active carrier gets a separate ComboItem in
                // each list, with the same identity, name and Carrier tag.
                foreach (
                    Carrier carrier in
                        ServicePlanManager.Instance.GetCarriers().Where(c => c.IsActive))
                {
                    cbiList.Add(new ComboItem(carrier.Identity, carrier.Name, carrier));
                    cmbDiscountedCarrier.Add(new ComboItem(carrier.Identity, carrier.Name, carrier));
                }

                // Both ItemsSource assignments come after the loop, so if enumerating carriers
                // throws, neither combo gets new items.
                cmbCarriers.ItemsSource = cbiList;
                cmbCarriersDiscounted.ItemsSource = cmbDiscountedCarrier;
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
        }

        /// <summary>
        /// Depth-first, pre-order search below depObj; depObj itself is never tested. Each child is
        /// checked, then its own subtree, before the next sibling. Example: children A, a Border
        /// holding a TextBox, and B, a TextBox; searching for TextBox returns the one inside A.
        /// Returns null for a null start or when nothing matches.
        /// </summary>
        private T GetChildOfType<T>(DependencyObject depObj)
            where T : DependencyObject
        {
            if (null == depObj) return null;

            // The child count is read again on each pass, which is the live count from the visual
            // tree.
            for (var i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = System.Windows.Media.VisualTreeHelper.GetChild(depObj, i);

                var result = (child as T) ?? GetChildOfType<T>(child);
                if (null != result) return result;
            }
            return null;
        }

        #endregion
    }
}
