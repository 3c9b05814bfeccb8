/*
 * Works out whether a product catalog external service is running and which product fields the
 * dealer may manage. The constructor records every installed and active service whose code starts
 * with "ProductCatalog", then calls GetDealerManagedFields. That method loads each service's
 * properties through ServicePlanManager, rebuilds Vendors and Carriers from them, and adds the
 * service's dealer-managed field names when the given vendors or carrier match.
 * IsProductFieldDealerManaged reads the flags and list left by the latest GetDealerManagedFields
 * or CheckVendors call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WW.Common.Data;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using System.Data;

namespace ValnoLia.Client.ProductCatalog
{
    public class ProductCatalogRestrictions
    {
        /// <summary>
        /// Set by the constructor once any matching service row is found; nothing shown here resets
        /// it.
        /// </summary>
        public bool IsInstalledAndActive;
        public bool HasProductCatalogVendor;
        public bool HasProductCatalogCarrier;
        /// <summary>
        /// Holds the code of the last matching service row, while serviceCodeList holds every
        /// match.
        /// </summary>
        public string serviceCode = "";
        public List<string> serviceCodeList = new List<string>();
        /// <summary>
        /// Filled with comma-split names that are not trimmed, so "Plan, Price" stores " Price". A
        /// name listed by several matching services appears more than once.
        /// </summary>
        public List<string> DealerManagedFields = new List<string>();

        public Dictionary<string, string> DealerManagedFieldsDict = new Dictionary<string, string>();



        /// <summary>
        /// Carriers and Vendors are cleared for each service in the loop, so afterwards they hold
        /// only the last service's values, and CheckCarrier, CheckVend and CheckVendors test
        /// against those.
        /// </summary>
        public List<string> Carriers = new List<string>();
        public List<int> Vendors = new List<int>();
        public static readonly string WELNERIAReference = "DEALER_MAN";

        public ProductCatalogRestrictions(List<int> productVendors = null, string carrier = null)
        {
            // Scans the shared client dataset; the "Y" flags are compared case-sensitively.
            foreach (WirelessDataSet.ww_ExternalServicesRow row in WirelessClient.ApplicationClient.dataset.ww_ExternalServices)
            {
                if (row.Code.StartsWith("ProductCatalog") && (row.Installed == "Y") && (row.Active == "Y"))
                {
                    serviceCode = row.Code;
                    IsInstalledAndActive = true;
                    serviceCodeList.Add(row.Code);
                }
            }

            // Must follow the scan, because the method loops over serviceCodeList; when no service
            // was found it only clears DealerManagedFields.
            GetDealerManagedFields(productVendors, carrier);
        }

        public void GetDealerManagedFields(List<int> productVendors, string carrier)
        {
            // Both flags are reset on every call, then set once any service matches and never
            // cleared again within the loop.
            HasProductCatalogVendor = false;
            HasProductCatalogCarrier = false;

            if (this.IsInstalledAndActive)
            {
                // Builds a one-row parameter table for the custom command: ServiceCode is
                // rewritten for each service, while LocationID stays 0 and the register and user
                // name stay null.
                DataSet parametersPortableXmlDS = new DataSet();
                DataTable parameters = parametersPortableXmlDS.Tables.Add("parameters");
                parameters.Columns.Add("ServiceCode", typeof(string));
                parameters.Columns.Add("LocationID", typeof(int));
                parameters.Columns.Add("CashRegisterName", typeof(string));
                parameters.Columns.Add("UserName", typeof(string));
                DataRow drw = parameters.NewRow();
                drw["LocationID"] = 0;
                drw["CashRegisterName"] = DBNull.Value;
                drw["UserName"] = DBNull.Value;
                parameters.Rows.Add(drw);
                List<string> vendorList = new List<string>();

                // Cleared once before the loop so that field names accumulate across all matching
                // services.
                DealerManagedFields.Clear();

                foreach (string extServiceCode in this.serviceCodeList)
                {
                    Vendors.Clear();
                    Carriers.Clear();
                    vendorList.Clear();

                    string dealerManagedPlan = "";
                    string dealerManagedPlanOption = "";
                    string dealerManagedPlanProduct = "";
                    string vendors = "";
                    string carriersStr = "";
                    parameters.Rows[0]["ServiceCode"] = extServiceCode;
                    // The third argument is the command name with the service code appended. The
                    // result must contain an "ExtServiceProperties" table.
                    DataTable extProperties = ServicePlanManager.Instance.ExecuteCustomCommand("LoadExternalServiceProperties", parametersPortableXmlDS, "LoadExternalServiceProperties" + "_" + extServiceCode).Tables["ExtServiceProperties"];

                    // Only the first row with each property name is used. A DBNull value becomes
                    // null through "as string", which IsNullOrWhiteSpace treats as empty.
                    DataRow[] propertyArr = extProperties.Select("PropertyName = 'DealerManagedServicePlan'");
                    if (propertyArr.Length > 0)
                    {
                        dealerManagedPlan = propertyArr[0]["PropertyValue"] as string;
                    }

                    propertyArr = extProperties.Select("PropertyName = 'DealerManagedPlanOption'");
                    if (propertyArr.Length > 0)
                    {
                        dealerManagedPlanOption = propertyArr[0]["PropertyValue"] as string;
                    }

                    propertyArr = extProperties.Select("PropertyName = 'DealerManagedProduct'");
                    if (propertyArr.Length > 0)
                    {
                        dealerManagedPlanProduct = propertyArr[0]["PropertyValue"] as string;
                    }

                    propertyArr = extProperties.Select("PropertyName = 'Vendor'");
                    if (propertyArr.Length > 0)
                    {
                        vendors = propertyArr[0]["PropertyValue"] as string;
                        if (!string.IsNullOrWhiteSpace(vendors))
                        {
                            // For "12,,7" the split gives "12", "" and "7". The empty entry is
                            // skipped below, and the other two become 12 and 7. Convert.ToInt32
                            // throws FormatException on a non-numeric entry.
                            vendorList.AddRange(vendors.Split(new char[] { ',' }));
                        }
                    }

                    propertyArr = extProperties.Select("PropertyName = 'Carrier'");
                    if (propertyArr.Length > 0)
                    {
                        carriersStr = propertyArr[0]["PropertyValue"] as string;
                        if (!string.IsNullOrWhiteSpace(carriersStr))
                        {
                            // Entries are not trimmed, so "A, B" stores " B", and
                            // CheckCarrier("B") then fails.
                            Carriers.AddRange(carriersStr.Split(new char[] { ',' }));
                        }
                    }

                    foreach (string str in vendorList)
                    {
                        if (!string.IsNullOrEmpty(str))
                        {
                            Vendors.Add(Convert.ToInt32(str));
                        }
                    }

                    // Vendors take priority: the carrier is consulted only when productVendors is
                    // null.
                    if (productVendors != null)
                    {
                        //Check if product vendor has dealer managed field
                        if (CheckVend(productVendors))
                        {
                            HasProductCatalogVendor = true;
                            // Plan, plan option and product field lists are appended in that
                            // order.
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlan))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlan.Split(new char[] { ',' }));
                            }
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlanOption))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlanOption.Split(new char[] { ',' }));
                            }
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlanProduct))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlanProduct.Split(new char[] { ',' }));
                            }
                        }
                    }
                    else if (carrier != null)
                    {
                        if (CheckCarrier(carrier))
                        {
                            HasProductCatalogCarrier = true;
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlan))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlan.Split(new char[] { ',' }));
                            }
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlanOption))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlanOption.Split(new char[] { ',' }));
                            }
                            if (!string.IsNullOrWhiteSpace(dealerManagedPlanProduct))
                            {
                                DealerManagedFields.AddRange(dealerManagedPlanProduct.Split(new char[] { ',' }));
                            }
                        }
                    }
                }
            }
            else
            {
                // With no active service the field list is emptied, but Vendors and Carriers are
                // left as they were.
                DealerManagedFields.Clear();
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the current Carriers.
        /// </summary>
        public bool CheckCarrier(string carrier)
        {
            return this.Carriers.Contains(carrier);
        }

        /// <summary>
        /// True when any id in productVendors is in Vendors; an empty list gives false.
        /// </summary>
        public bool CheckVend(List<int> productVendors)
        {
            foreach (Int32 vend in productVendors)
            {
                if (this.Vendors.Contains(vend))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Same test as CheckVend, but it stores the result in HasProductCatalogVendor, which
        /// changes what IsProductFieldDealerManaged returns without reloading properties.
        /// </summary>
        public void CheckVendors(List<int> productVendors)
        {
            HasProductCatalogVendor = false;

            foreach (Int32 vend in productVendors)
            {
                if (this.Vendors.Contains(vend))
                {
                    HasProductCatalogVendor = true;
                    break;
                }
            }
        }

        /// <summary>
        /// True only when a service is active, the user name differs from SUPER_USER ignoring case
        /// and outer spaces, a vendor matched, and the field is absent from DealerManagedFields.
        /// With fields ["Price"], "Price" gives false and "Cost" gives true. The carrier flag is
        /// not consulted.
        /// </summary>
        public bool IsProductFieldDealerManaged(string fieldName)
        {
            return (this.IsInstalledAndActive && wscommon.ApplicationConstants.SUPER_USER.Trim().ToUpper() != WirelessClient.ApplicationClient.Instance.UserName.Trim().ToUpper() && this.HasProductCatalogVendor && !this.DealerManagedFields.Contains(fieldName));
        }
    }
}
