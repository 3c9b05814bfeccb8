/*
 * Loads and arranges the data the product editor works on: departments with their categories and
 * lock flags, tax codes, the product's store rows, carriers, service plan groups and plan pricing,
 * and manufacturers. Most loaders build a ServiceMessage query, send it through
 * TransportFacade.GetItems and merge the returned FLCollection into the form's collections. The
 * product being edited is read as the first item of productController.Collection, and several
 * methods read or rewrite its StoresProduct list. Product search runs FindProduct, then
 * LookUpProduct, then a direct hit, a serial chooser or the product search page; GetProduct then
 * loads the full item. FillFirstLevelData sets hasMasterAgentPermission, and
 * LoadDepatmentsAndCategories filters departments by whatever value it last set.
 */
namespace MelreVex.Manage.Product
{
  using Infragistics.Shared;
  using Infragistics.Win.UltraWinGrid;
  using System;
  using System.Data;
  using System.Linq;
  using Client.UIP;
  using WW.Common;
  using System.IO;
  using BusinessBase;
  using System.Windows.Forms;
  using System.Collections;
  using WW.Common.Data;
  using wscommon;
  using WirelessClient;
  using Wireless.Business.Sales;
  using Wireless.Service.Facade.Interfaces;
  using Wireless.Business.Entities;
  using Business;
  using Wireless.Client.Exceptions;
  using Service;
  using Wireless.Business.Entities.Product;

  using Wireless.Service;
  using Infragistics.Win.UltraWinTabControl;
  using System.Collections.Generic;
  using System.Xml.Schema;
  using WW.Controls;
  using DaldeNo.Api;

  public partial class ProductEditor : WirelessClient.CWirelessBaseEditDetailsForm, MelreVex.Wireless.Client.IWirelessForm
  {
    /// <summary>
    /// Reads a count from the first cell of the response's first table. A positive count that is
    /// boxed as Int32 marks the product as linked and disables the system category combo and its
    /// label. Any exception, such as a reply with no tables or rows, is caught and ignored, so the
    /// form keeps its current state.
    /// </summary>
    public void OnLinkedByOther(string response)
    {
      try
      {
        if (base.TryResponse(response))
        {
          ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);

          using (DataSet result = new DataSet())
          {
            result.ReadXml(new StringReader(responseMessage.Data));
            // The cell is read untyped, and the `is Int32` test below skips any other numeric
            // type. For example, a count returned as a long leaves the product unlinked.
            object _count = result.Tables[0].Rows[0].ItemArray.GetValue(0);
            if (_count is Int32)
            {
              if ((int)_count > 0)
              {
                // Nothing here clears _IsLinked, so a later response with a zero count does not
                // undo it.
                _IsLinked = true;
                cbxSystemCategory.Enabled = false;
                label2.Enabled = false;
              }
            }
          }
        }
      }
      catch (Exception)
      { }

    }    

    /// <summary>
    /// Removes every store-specific row, meaning a non-null and non-zero StoreFK, from the
    /// product's StoresProduct list. Only all-stores rows (StoreFK 0) and rows with a null StoreFK
    /// stay. Removed rows whose store is among the user's available locations are collected into
    /// one shared collection, which is attached to the kept rows as NotAllStore.
    /// </summary>
    private void ArrangeStoreProduct()
    {
      Ps_Stores_ProductsItem storeProduct;
      Ps_ProductsItem prod = (Ps_ProductsItem)productController.Collection[0];
      // Sharing the Owner of StoresProduct ties the removed rows' new collection to the same
      // parent product.
      FLCollection storeProductsNotAllowed = new FLCollection(typeof(Ps_Stores_ProductsItem));
      storeProductsNotAllowed.Owner = prod.StoresProduct.Owner;
      // Holds locations keyed by ID for the Contains test below. If two locations share an ID, the
      // later one overwrites the earlier.
      Hashtable storeList = new Hashtable();
      wscommon.UserAccessControl.Location[] allLocations = WirelessClient.ApplicationClient.Instance.MyPermissionManager.AllUserAvailableStores();
      if (allLocations != null)
        foreach (wscommon.UserAccessControl.Location loc in allLocations)
          storeList[loc.ID] = loc;

      for (int i = 0; i < prod.StoresProduct.Count; i++)
      {
        storeProduct = (Ps_Stores_ProductsItem)prod.StoresProduct[i];

        // ForeignKeyID must be a boxed int whenever it is not DBNull, otherwise the cast throws.
        if ((storeProduct.StoreFK.ForeignKeyID != DBNull.Value) && (((int)storeProduct.StoreFK.ForeignKeyID) != 0))
        {
          prod.StoresProduct.RemoveItem(storeProduct);

          if (storeList.Contains((int)storeProduct.StoreFK.ForeignKeyID))
            storeProductsNotAllowed.Add(storeProduct);

          // RemoveItem shifts later rows down one place, so the index steps back to revisit the
          // same slot. For rows [store 5, store 0, store 7], removing store 5 at index 0 moves
          // store 0 to index 0, and without this step it would be skipped.
          i--;
        }
        else
          storeProduct.NotAllStore = storeProductsNotAllowed;
      }
    }

    /// <summary>
    /// Lets the user pick among several products that matched by serial, listing each by
    /// ShortDescription and Serial. Returns the chosen ProductID, or -1 when the dialog is
    /// cancelled or nothing is selected.
    /// </summary>
    private int ShowChooseProductDialog(CashRegisterProductLookUp source)
    {
      MelreVex.Wireless.Client.Sales.Forms.SerialProductSelector dialog = new MelreVex.Wireless.Client.Sales.Forms.SerialProductSelector();
      dialog.ShortNameMember = "ShortDescription";
      dialog.SerialMember = "Serial";
      dialog.Init(source.Products.ToArray());

      DialogResult result = dialog.ShowDialog(this);
      if (result == DialogResult.OK)
      {
        if (dialog.SelectedObjects.Length == 0) return -1;

        // If several products are selected, only the first is used.
        ProductDescription prod = (ProductDescription)dialog.SelectedObjects.GetValue(0);
        return prod.ProductID;

      }
      else
        return -1;
    }

    /// <summary>
    /// Builds the search map for the product lookup searcher in the default store, including items
    /// that are not in stock. ProductID is the parsed number, else DBNull; UPC and Serial carry the
    /// raw text when it is non-empty. For example, "12345" searches as ProductID 12345 and as UPC
    /// or Serial "12345", while "ABC" searches only as UPC or Serial. Returns null when the
    /// connection fails (logged) or the reply is not a CashRegisterProductLookUp.
    /// </summary>
    private CashRegisterProductLookUp LookUpProduct(string searchID)
    {
      Hashtable ht = new Hashtable();

      try
      {
        // Any parse failure, including a number beyond the Int32 range, falls back to DBNull so
        // only UPC and Serial can match.
        ht["ProductID"] = int.Parse(searchID);
      }
      catch
      {
        ht["ProductID"] = DBNull.Value;
      }

      // An empty searchID leaves UPC and Serial unset, so the search carries just a DBNull
      // ProductID plus the store filters.
      if (searchID.Length != 0)
      {
        ht["UPC"] = searchID;
        ht["Serial"] = searchID;
      }

      ht["StoreID"] = applicationClient.MyPermissionManager.DEFAULT_STORE;
      ht["IsOnlyInStokItem"] = false;

      CashRegisterProductLookUp source = null;

      try
      {
        source = Wireless.Client.TransportFacade.CallDac("CashRegister.ProductLookUpSearcher", ht) as CashRegisterProductLookUp;
      }
      catch (Wireless.Client.Exceptions.ConnectionFailException ex)
      {
        // Only ConnectionFailException is caught here; any other exception from CallDac reaches
        // the caller.
        WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
      }
      return source;
    }

    /// <summary>
    /// Resolves searchID to a product ID through FindProduct, then loads the full product with a
    /// "Product" query. It returns the first item of the reply's "SuggestItem" collection, or null
    /// when no product was resolved.
    /// </summary>
    private MelreVex.Business.Ps_ProductsItem GetProduct(string searchID)
    {
      int productID = FindProduct(searchID);
      if (productID != -1)
      {
        MelreVex.Wireless.Service.ServiceMessage sm = new MelreVex.Wireless.Service.ServiceMessage();
        sm.AddQuery("Product", new MelreVex.Business.Ps_ProductsItem(productID));
        return (MelreVex.Business.Ps_ProductsItem)((FLCollection)Wireless.Client.TransportFacade.GetItems(sm, null).GetValue("SuggestItem"))[0];
      }

      return null;
    }

    /// <summary>
    /// Returns a product ID without asking the user only when the lookup is unambiguous; otherwise
    /// it falls back to a dialog. A null lookup result returns -1 with no dialog.
    /// </summary>
    private int FindProduct(string searchID)
    {
      CashRegisterProductLookUp source = LookUpProduct(searchID);

      if (source == null) return -1;

      // The lookup matched only by serial. A single serial hit is taken directly; several hits
      // open the serial chooser.
      if (source.ResultCounters.FoudByProductID == 0 && source.ResultCounters.FoundByUPC == 0 && source.ResultCounters.FoundBySerial > 0)
      {
        if (source.ResultCounters.FoundBySerial > 1)
          return (ShowChooseProductDialog(source));
        else
          return ((ProductDescription)source.Products[0]).ProductID;
      }
      else if (source.ResultCounters.FoundByUPC != 0 || source.ResultCounters.FoudByProductID != 0)
      {
        // A direct hit needs no serial matches and exactly one ProductID-or-UPC match in total.
        // For example, FoudByProductID 1 and FoundByUPC 0 returns Products[0], but 1 and 1 gives a
        // sum of 2 and falls through to the search page.
        if (source.ResultCounters.FoundBySerial == 0 && source.ResultCounters.FoudByProductID + source.ResultCounters.FoundByUPC == 1)
        {
          return ((ProductDescription)source.Products[0]).ProductID;
        }
      }

      // This point is reached for ambiguous ProductID or UPC results and for no matches at all.
      // The full product search page opens, prefiltered with the search text.
      Wireless.Client.ISearchPage findControl;

      findControl = Wireless.Client.TaskManager.Instance.CallSearchTask("MelreVex.Manage.Product.ProductManager", "ClientLibrary", new object[] { WirelessClient.ApplicationClient.Instance, false });
      findControl.Initialize(null);

      Hashtable ht = new Hashtable();
      ht["LookUp"] = searchID;
      ht["InvokeParent"] = "ProductEditor";

      findControl.SetFilters(ht);

      // The search task's page must also be a Form for this cast. Its SelectedItem is then read as
      // a Ps_ProductsItem.
      if (((Form)findControl).ShowDialog(this) == DialogResult.OK)
      {
        return ((MelreVex.Business.Ps_ProductsItem)findControl.SelectedItem).ID;
      }
      else
      {
        return -1;
      }
    }

    /// <summary>
    /// Ensures the product has at least one all-stores row (StoreFK 0). If none exists, it adds one
    /// with zero minimum and retail prices and the localized "txtAllStores" name. Rows whose
    /// StoreFK is DBNull do not count as all-stores rows.
    /// </summary>
    private void AddAllStoreIfNotExist()
    {
      Ps_ProductsItem prod = (Ps_ProductsItem)productController.Collection[0];

      bool bAllStoreExist = false;

      foreach (Ps_Stores_ProductsItem storeProduct in prod.StoresProduct)
        if ((storeProduct.StoreFK.ForeignKeyID != DBNull.Value) && (((int)storeProduct.StoreFK.ForeignKeyID) == 0))
          bAllStoreExist = true;

      if (!bAllStoreExist)
      {
        Ps_Stores_ProductsItem storeProduct = new Ps_Stores_ProductsItem();
        storeProduct.MinSalePrice = 0;
        storeProduct.RetailSalePrice = 0;
        storeProduct.StoreFK = new ForeignKey(0);
        storeProduct.Store = GetLocalizedString("txtAllStores");
        prod.StoresProduct.Add(storeProduct);
      }
    }

    /// <summary>
    /// Loads plan pricing for one carrier's service plan group. The query comes from the carrier's
    /// association, is narrowed to the group's carrier and plan group, and is linked back to the
    /// carrier by both ID and Parent. The same reply is merged into both the carrier's and the
    /// group's pricing collections, which share one Owner. Both collections have AllowNew disabled,
    /// so no new rows can be added to them.
    /// </summary>
    private void GetPlanPricingForCarrierGroup(Ps_Stores_Product_CarrierItem carrier, StoresProductCarrier_ServicePlanGroup group)
    {
      Ps_Stores_Product_ServicePlansItem query = (Ps_Stores_Product_ServicePlansItem)(carrier.GetSearchItemByAssosiation("STORE_PRODUCT_CARRIER-SERVICE_PLAN"));
      query.Carrier_ID = group.CarrierID;
      query.StoresProductsCarrierID.ForeignKeyID = carrier.ID;
      query.StoresProductsCarrierID.Parent = carrier;
      query.ServicePlanGroupID = group.ServicePlanGroupID;
      int productID = query.ProductID;

      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();
      sm.AddQuery("ServicePlans", query);
      sm = Wireless.Client.TransportFacade.GetItems(sm, null);

      carrier.ServicePlansPricing.AllowNew = false;
      group.ServicePlansPricing.Owner = carrier.ServicePlansPricing.Owner;
      group.ServicePlansPricing.AllowNew = false;

      carrier.ServicePlansPricing.Merge((FLCollection)sm.GetValue("ServicePlans"));
      group.ServicePlansPricing.Merge((FLCollection)sm.GetValue("ServicePlans"));

      // AcceptChanges after each Merge makes the loaded rows the unchanged baseline, so they are
      // not treated as pending edits.
      carrier.ServicePlansPricing.AcceptChanges();
      group.ServicePlansPricing.AcceptChanges();
    }

    /// <summary>
    /// Queries the service plan groups for the item's carrier; Carrier.ForeignKeyID must be a boxed
    /// int. The reply replaces the item's ServicePlanGroups, and AllowNew is disabled on that
    /// collection.
    /// </summary>
    private void GetPlanGroupsForCarrier(Ps_Stores_Product_CarrierItem item)
    {
      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();
      StoresProductCarrier_ServicePlanGroup query = (StoresProductCarrier_ServicePlanGroup)(item.GetSearchItemByAssosiation("STORE_PRODUCT_CARRIER-SERVICE_PLAN_GROUP"));
      query.CarrierID = (int)item.Carrier.ForeignKeyID;
      sm.AddQuery("ServicePlanGroups", query);

      foreach (DictionaryEntry obj in Wireless.Client.TransportFacade.GetItems(sm, null))
      {
        // The clear runs once per reply entry, so if the reply held several entries only the last
        // one merged would remain.
        item.ServicePlanGroups.Clear();
        item.ServicePlanGroups.AllowNew = false;

        item.ServicePlanGroups.Merge((FLCollection)obj.Value);
        ((FLCollection)obj.Value).AcceptChanges();
      }
    }

    /// <summary>
    /// Loads carriers for a store row only when it has none yet, and otherwise returns the cached
    /// collection. If the query returns no carriers, the next call queries again.
    /// </summary>
    private FLCollection GetCarriersFor(Ps_Stores_ProductsItem item)
    {
      if (item.StoresProductCarrier.Count == 0)
      {
        Ps_Stores_Product_CarrierItem query = (Ps_Stores_Product_CarrierItem)item.GetSearchItemByAssosiation("STORE_PRODUCT-STORE_PRODUCT_CARRIER");
        MelreVex.Wireless.Service.ServiceMessage sm = new MelreVex.Wireless.Service.ServiceMessage();

        sm.AddQuery("", query);

        foreach (DictionaryEntry obj in Wireless.Client.TransportFacade.GetItems(sm, null))
        {
          item.StoresProductCarrier.Merge((FLCollection)obj.Value);
        }
      }

      return item.StoresProductCarrier;
    }

    /// <summary>
    /// Rebuilds m_Depatments from the active departments visible to the current user. It flags
    /// locked departments, filters out global ones for users without master-agent permission, and
    /// loads active categories for each remaining department in one batched message. It then
    /// restores the department selection and selects the product's CategoryCode.
    /// </summary>
    private void LoadDepatmentsAndCategories()
    {
      DepartmentItemsDto departmentItems;
      // SelectedValue must be a boxed int when set; -1 marks that nothing was selected before the
      // reload.
      int selectedDep = cbxDepartments.SelectedValue != null ? (int)cbxDepartments.SelectedValue : -1;
      Ps_ProductsItem prod = (Ps_ProductsItem)productController.Collection[0];

      Ps_DepartmentsItem query = new Ps_DepartmentsItem();
      query.Active = "Y";
      query.CurrentUserName = WirelessClient.ApplicationClient.Instance.UserName;

      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();
      sm.AddQuery("Departments", query);
      sm = Wireless.Client.TransportFacade.GetItems(sm, null);

      // merge all deps
      m_Depatments.Clear();
      // Reply departments are gathered here first, so lock flags can be set before the list is
      // filtered into m_Depatments.
      FLCollection departments = new FLCollection(typeof(Ps_DepartmentsItem));
      departments.Merge((FLCollection)sm.GetValue("Departments"));

      // Lock flags are only applied in ADD_NEW and VIEW_EDIT modes.
      if (mode == ADD_NEW || mode == VIEW_EDIT)
      {

        // References are taken from every row of the local ps_Departments table, inactive rows
        // included. The lock loop below then skips rows whose Active is "N".
        DataView StoreDepartments = new System.Data.DataView(WirelessClient.ApplicationClient.dataset.ps_Departments);
        departmentItems = new DepartmentItemsDto()
        {
          DepartmentItems = new System.Collections.Generic.List<string>() { }
        };
        foreach (DataRowView drv in StoreDepartments)
        {
          departmentItems.DepartmentItems.Add(drv["quavonixID"].ToString());
        }

        // A single service call returns access levels for all the listed department references,
        // for this identity, default store and CRRN.
        ProductRestrictionsProfileDto options =
                svcClient.ServiceOperation<ProductRestrictionsProfileDto>(o => o.MasterDataServiceProductRestrictionsDetails(departmentItems, olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Wireless.Client.Config.CRRN), null);
        if (options != null)
        {
          foreach (DataRowView drv in StoreDepartments)
          {
            if (drv["Active"].ToString() != "N")
            {
              string rowName = drv["quavonixID"].ToString();
              // A department the service sends no entry for is not locked.
              if (options.DepartmentItemsAccessLevel.Find(dep => dep.DepartmentReference == rowName)?.AccessLevelId == this.AccessLevelLock)
                departments.GetItem((int)drv["ID"]).SetValue("IsLocked", true);
            }
          }
        }
      }


      // Users without master-agent permission do not see global departments, except the product's
      // current department. For example, a product already in a global department keeps that
      // department visible while other global ones are hidden.
      if (!hasMasterAgentPermission)
      {
        // With MasterAgentSolution on, the list is built from the local ps_DepartmentsByStore rows
        // as new items. Those new items do not carry the IsLocked flags set on the service reply
        // above.
        if (Convert.ToBoolean(Wireless.Client.Config.GetConfigurationParameter("Product.MasterAgentSolution")))
        {
          foreach (WirelessDataSet.ps_DepartmentsByStoreRow dep_str in WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore)
          {
            if (!dep_str.IsGlobal || prod.DepartmentName == dep_str.DepartmentName)
            {
              Ps_DepartmentsItem dep = new Ps_DepartmentsItem();
              dep.ID = dep_str.ID;
              dep.DepartmentName = dep_str.DepartmentName;
              dep.DepartmentFullName = dep_str.DepartmentFullName;
              dep.IsGlobal = dep_str.IsGlobal;
              m_Depatments.Add(dep);
            }

          }
        }
        else
        {
          foreach (Ps_DepartmentsItem dep in departments)
          {
            if (!dep.IsGlobal || prod.DepartmentName == dep.DepartmentName)
            { m_Depatments.Add(dep); }
          }
        }
      }
      else
        m_Depatments.Merge(departments);

      try
      {
        // The selection handler is detached while categories load and reattached in finally, even
        // if a service call throws.
        this.cbxDepartments.SelectedIndexChanged -= new System.EventHandler(this.cbxDepartments_SelectedIndexChanged);

        // Load category for departments
        sm = new Wireless.Service.ServiceMessage();
        foreach (Ps_DepartmentsItem dep in m_Depatments)
        {
          Ps_CategoriesItem category = (Ps_CategoriesItem)dep.GetSearchItemByAssosiation("DEPARTMENT-CATEGORIES");
          category.Active = "Y";
          // Each category query is keyed by its department ID as a string, which lets the reply
          // keys map back through Convert.ToInt32.
          sm.AddQuery(dep.ID.ToString(), category);
        }
        sm = Wireless.Client.TransportFacade.GetItems(sm, null);

        foreach (DictionaryEntry obj in sm)
          ((Ps_DepartmentsItem)m_Depatments.GetItem(Convert.ToInt32(obj.Key))).Categories.Merge((FLCollection)obj.Value);
      }
      finally
      {
        this.cbxDepartments.SelectedIndexChanged += new System.EventHandler(this.cbxDepartments_SelectedIndexChanged);
      }

      // Reselects the previous department if it is still in the combo, else the first entry. For
      // example, if department 7 is now filtered out, the first listed department's ID is
      // selected. The handler is attached again, so these assignments raise the selection event.
      if (selectedDep != -1)
      {
        if (IsHasDepartmentInCombo(selectedDep))
          cbxDepartments.SelectedValue = selectedDep;
        else
        {
          if (((IList)cbxDepartments.DataSource).Count > 0)
            cbxDepartments.SelectedValue = ((Ps_DepartmentsItem)((IList)cbxDepartments.DataSource)[0]).ID;
        }

      }
      else
      {
        if (((IList)cbxDepartments.DataSource).Count > 0)
          cbxDepartments.SelectedValue = ((Ps_DepartmentsItem)((IList)cbxDepartments.DataSource)[0]).ID;
      }

      // A failure to select the product's category is only logged, leaving the category combo as
      // it was.
      try
      {
        cbxCategories.ValueMember = "ID";
        cbxCategories.SelectedValue = ((Ps_ProductsItem)productController.Collection[0]).CategoryCode;
      }
      catch (Exception ex)
      {
        ApplicationClient.WriteExceptionToLog(ex);
      }
    }

    /// <summary>
    /// Returns true only when the combo is bound to an FLCollection that holds a Ps_DepartmentsItem
    /// with this ID. A null or any other kind of data source returns false.
    /// </summary>
    [Obsolete("Äëÿ òîãî ÷òî áû áûñòðî âûêðóòèòüñÿ ...")]
    private bool IsHasDepartmentInCombo(int departmentID)
    {
      if (cbxDepartments.DataSource == null) return false;

      if (!(cbxDepartments.DataSource is FLCollection)) return false;

      foreach (Ps_DepartmentsItem d in (IList)cbxDepartments.DataSource)
        if (d.ID == departmentID)
          return true;

      return false;
    }

    /// <summary>
    /// Replaces m_TaxCodes with the active tax codes. It clears the collection before merging so
    /// that repeated loads start from an empty collection.
    /// </summary>
    private void LoadTaxCodes()
    {
      Ps_TaxCodesItem query = new Ps_TaxCodesItem();
      query.Active = "Y";               

      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();
      sm.AddQuery("TaxCodes", query);
      sm = Wireless.Client.TransportFacade.GetItems(sm, null);

      m_TaxCodes.Clear();
      m_TaxCodes.Merge((FLCollection)sm.GetValue("TaxCodes"));

    }

    /// <summary>
    /// Sends one batched message for active departments, the product's store rows and active tax
    /// codes, then handles each reply entry by key. Departments and tax codes are merged into the
    /// form's collections without clearing them first. The department branch also computes
    /// hasMasterAgentPermission, which later department filtering depends on.
    /// </summary>
    private void FillFirstLevelData()
    {
      Ps_DepartmentsItem depQuery = new Ps_DepartmentsItem();
      depQuery.Active = "Y";
      depQuery.CurrentUserName = WirelessClient.ApplicationClient.Instance.UserName;
      Ps_ProductsItem prod = (Ps_ProductsItem)productController.Collection[0];

      Ps_Stores_ProductsItem query =
          (Ps_Stores_ProductsItem)prod.GetSearchItemByAssosiation("PRODUCT-STORE_PRODUCT");
      Ps_TaxCodesItem taxQuery = new Ps_TaxCodesItem();
      taxQuery.Active = "Y";

      FLCollection depatments = new FLCollection(typeof(Ps_DepartmentsItem));
      FLCollection displayDeps = new FLCollection(typeof(Ps_DepartmentsItem));
      bool multipleVendor = Convert.ToBoolean(Wireless.Client.Config.GetConfigurationParameter("Product.MasterAgentSolution"));

      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();
      sm.AddQuery("Depatments", depQuery);
      sm.AddQuery("StoreProduct", query);
      sm.AddQuery("TaxCodes", taxQuery);

      foreach (DictionaryEntry obj in Wireless.Client.TransportFacade.GetItems(sm, null))
      {
        if ((string)obj.Key == "Depatments")
        {
          depatments.Merge((FLCollection)obj.Value);

          // Department references come from the local ps_Departments rows. A locked department is
          // removed entirely in ADD_NEW mode, so a new product cannot be placed in it; in other
          // modes it stays and is flagged IsLocked.
          DataView StoreDepartments = new System.Data.DataView(WirelessClient.ApplicationClient.dataset.ps_Departments);
          DepartmentItemsDto departmentItems = new DepartmentItemsDto()
          {
            DepartmentItems = new System.Collections.Generic.List<string>() { }
          };
          foreach (DataRowView drv in StoreDepartments)
          {
            departmentItems.DepartmentItems.Add(drv["quavonixID"].ToString());
          }
          ProductRestrictionsProfileDto options =
                svcClient.ServiceOperation<ProductRestrictionsProfileDto>(o => o.MasterDataServiceProductRestrictionsDetails(departmentItems, olrIdentity, applicationClient.MyPermissionManager.DEFAULT_STORE, Wireless.Client.Config.CRRN), null);

          if (options != null)
          {
            foreach (DataRowView drv in StoreDepartments)
            {
              if (drv["Active"].ToString() != "N")
              {
                string rowName = drv["quavonixID"].ToString();
                // Same lookup as in LoadDepatmentsAndCategories: a department absent from
                // DepartmentItemsAccessLevel is not locked.
                if (options.DepartmentItemsAccessLevel.Find(dep => dep.DepartmentReference == rowName)?.AccessLevelId == this.AccessLevelLock)
                  if (mode == ADD_NEW)
                  {
                    depatments.RemoveItem(depatments.GetItem((int)drv["ID"]));
                  }
                  else
                  {
                    depatments.GetItem((int)drv["ID"]).SetValue("IsLocked", true);
                  }
              }
            }
          }

          // Master-agent permission means the user is allowed at least as many stores as the local
          // stores table holds. For example, 10 allowed of 10 gives true, and 9 of 10 gives false.
          DataTable displayStores = WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemDataTable(productSignature, true, false);
          hasMasterAgentPermission = displayStores.Rows.Count >= WirelessClient.ApplicationClient.dataset.stores.Rows.Count;

          // With MasterAgentSolution on, global departments are recorded separately. displayDeps
          // keeps the non-global departments plus the product's current department.
          if (multipleVendor)
          {
            foreach (Ps_DepartmentsItem dep in depatments)
            {
                if (dep.IsGlobal)
                    m_GlobalDepatments.Add(dep);

                if (!dep.IsGlobal || prod.DepartmentName == dep.DepartmentName)
                    displayDeps.Add(dep);
            }
          }


          // Only users without master-agent permission under MasterAgentSolution get the filtered
          // list. Otherwise the full list goes into m_Depatments and also into m_AllDepatments,
          // which the filtered branch leaves untouched.
          if ((!hasMasterAgentPermission) && multipleVendor)
          {
            m_Depatments.Merge(displayDeps);
          }
          else
          {
            m_Depatments.Merge(depatments);

            m_AllDepatments.Merge(depatments);
          }
        }
        else if ((string)obj.Key == "TaxCodes")
        {
          m_TaxCodes.Merge((FLCollection)obj.Value);
        }
        else
        {
          // Any key other than the two above is the "StoreProduct" reply, which replaces the
          // product's store rows.
          prod.StoresProduct.AllowNew = false;
          prod.StoresProduct.Clear();
          prod.StoresProduct.Merge((FLCollection)obj.Value);
        }
      }
    }

    /// <summary>
    /// Loads carriers for the product's first store row, which must exist, in the same message as
    /// the queries from InitComboboxesData. The "Carriers" reply replaces that row's carriers. Any
    /// other reply key is parsed as a department ID whose categories it fills, so every other query
    /// in the message must be keyed that way.
    /// </summary>
    private void FillSecondLevelData()
    {
      Ps_Stores_ProductsItem updatedStoreProducts = (Ps_Stores_ProductsItem)((Ps_ProductsItem)productController.Collection[0]).StoresProduct[0];

      Ps_Stores_Product_CarrierItem query =
          (Ps_Stores_Product_CarrierItem)updatedStoreProducts.GetSearchItemByAssosiation("STORE_PRODUCT-STORE_PRODUCT_CARRIER");

      Wireless.Service.ServiceMessage sm = new Wireless.Service.ServiceMessage();

      sm = InitComboboxesData();
      sm.AddQuery("Carriers", query);
      foreach (DictionaryEntry obj in Wireless.Client.TransportFacade.GetItems(sm, null))
      {
        if ((string)obj.Key == "Carriers")
        {
          updatedStoreProducts.StoresProductCarrier.Clear();
          updatedStoreProducts.StoresProductCarrier.AllowNew = false;
          updatedStoreProducts.StoresProductCarrier.Merge((FLCollection)obj.Value);
        }
        else
          ((Ps_DepartmentsItem)m_Depatments.GetItem(Convert.ToInt32(obj.Key))).Categories.Merge((FLCollection)obj.Value);
      }
    }

    /// <summary>
    /// Tags a grid row with its depth on first sight: a top-level row is a Carrier, a child of a
    /// Carrier is a Group, and a child of a Group is a Plan. The parent must already be tagged,
    /// because the cast fails on a null Tag. A child of a Plan row stays untagged.
    /// </summary>
    private void UpdateCarrierGridRowLevel(UltraGridRow row)
    {
      if (row.Tag == null)
      {
        if (row.ParentRow == null)
          row.Tag = CarrierRowLevel.Carrier;
        else
        {
          switch ((CarrierRowLevel)row.ParentRow.Tag)
          {
            case CarrierRowLevel.Carrier:
              row.Tag = CarrierRowLevel.Group;
              break;
            case CarrierRowLevel.Group:
              row.Tag = CarrierRowLevel.Plan;
              break;
          }
        }
      }
    }

    /// <summary>
    /// Promotes the current blank UPC alias to _newEditableUPCAlias, then appends a fresh blank
    /// alias to the product. AcceptChanges on both leaves them in the unchanged state.
    /// </summary>
    private void AddNewUPCLine(bool beginEdit)
    {
      if (_newUPCAlias != null)
      {
        _newEditableUPCAlias = _newUPCAlias;
        _newEditableUPCAlias.AcceptChanges();
      }

      _newUPCAlias = new ProductAlias();
      _newUPCAlias.AcceptChanges();

      CurrentProduct.UPCAliases.Add(_newUPCAlias);
    }

    /// <summary>
    /// Adds two Return key mappings to the vendors grid, one to enter edit mode and one to set edit
    /// mode. The zero arguments give both mappings no state or modifier-key conditions.
    /// </summary>
    private void InitVendorsGrid()
    {
      keyMappingEnter = new GridKeyActionMapping(Keys.Return, UltraGridAction.EnterEditMode, 0, 0, 0, 0);
      keyMappingEnterSetEditMode = new GridKeyActionMapping(Keys.Return, UltraGridAction.SetEditMode, 0, 0, 0, 0);

      dgVendors.KeyActionMappings.Add(keyMappingEnter);
      dgVendors.KeyActionMappings.Add(keyMappingEnterSetEditMode);

    }

    /// <summary>
    /// Fetches business partners with an empty BusinessPartner query and binds them to the
    /// manufacturer combo. The combo shows ShortName and uses BAN as the value; both members are
    /// set before DataSource is assigned.
    /// </summary>
    private void InitManufacturerList()
    {
      Wireless.Service.ServiceMessage sm = new  Wireless.Service.ServiceMessage();
      sm.AddQuery("Manufacturer", new BusinessPartner());
      sm = Wireless.Client.TransportFacade.GetItems(sm, null);

      cbxManufacturer.DisplayMember = "ShortName";
      cbxManufacturer.ValueMember = "BAN";
      cbxManufacturer.DataSource = (FLCollection)sm.GetValue("Manufacturer");
    }

  }
}
