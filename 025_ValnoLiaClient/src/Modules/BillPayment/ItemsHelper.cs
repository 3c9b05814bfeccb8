/*
 * Splits sale items, receipt item rows or returned-product rows into TransBundle groups by bundle
 * id, recording for each group the service code, SKU, flags and two flags-derived switches. Each
 * ItemsHelper constructor copies its input into a private list and keeps calling the matching
 * GetNextBundle until that list is empty. Every call takes the bundle id of the list's first
 * element, collects every element with that id wherever it sits, and removes them from the list.
 * SortBundles can then reorder a bundle list in place so bundles with IsRollbackAllowed come
 * first.
 */
using System.Collections.Generic;

using ValnoLia.Modules.Contract.BillPayment;
using MelreVex.Wireless.Business.Sales;

namespace ValnoLia.Client.Modules.BillPayment
{
    public class TransBundle
    {
        /// <summary>
        /// Starts true and is only ever cleared inside GetNextBundle, while processOnClientSide
        /// starts false and is only ever set. A single element's flags therefore decide either
        /// switch for the whole bundle.
        /// </summary>
        private bool isRollbackAllowed = true;
        private string serviceCode;
        private string serviceInfo;
        private string sku;
        private wscommon.ServiceProductFlags flags;
        private bool processOnClientSide = false;

        public List<SaleItem> Items { get; private set; }
		public List<WSSale.SalesReceiptsItemsRow> Rows { get; private set; }
		public List<WSSale.ReturnedProductsRow> rProducts { get; private set; }
		
        public bool IsRollbackAllowed { get { return isRollbackAllowed; } }
        public bool ProcessOnClientSide { get { return processOnClientSide; } }

        /// <summary>
        /// Stays -1 only for a bundle built by the public constructor; every GetNextBundle overload
        /// sets it to the first element's bundle id.
        /// </summary>
        private int bundleId = -1;
        public int BundleId { get { return bundleId; } set { bundleId = value; } }
        public string ServiceCode { get { return serviceCode; } }
        public string ServiceInfo { get { return serviceInfo; } }
        public string Sku { get { return sku; } }
        public wscommon.ServiceProductFlags Flags { get { return flags; } }

        public TransBundle()
        {
            Items = new List<SaleItem>();
            Rows = new List<WSSale.SalesReceiptsItemsRow>();
            rProducts = new List<WSSale.ReturnedProductsRow>();
        }

        /// <summary>
        /// Returns null for an empty list. Otherwise the caller's list loses every item of the
        /// returned bundle. For example, bundle ids [3,5,3,7] give bundle 3 with two items and
        /// leave [5,7].
        /// </summary>
        public static TransBundle GetNextBundle(List<SaleItem> items)
        {
            if (items.Count == 0)
                return null;
          
			// Primera bundle
			int firstBundle = items[0].BundleIDInternal;
            TransBundle trans = new TransBundle();
            trans.bundleId = firstBundle;
            
            // Buscar sus items
            foreach (SaleItem item in items)
            {
                // Buscar dentro de la primera bundle
                if (item.BundleIDInternal != firstBundle)
                    continue;

                ProductDescription product = item.ProductDescription;
                if (product != null && product.ExtServiceinfo.Length > 0)
                {
                    // Parses straight into the bundle's fields, so each later item with service
                    // info overwrites values parsed from earlier ones.
                    wscommon.Utils.ParseExtServiceinfo(product.ExtServiceinfo, out trans.serviceCode, out trans.sku, out trans.flags, out trans.serviceInfo);
                    if ((trans.flags & wscommon.ServiceProductFlags.RollbackProhibited) != wscommon.ServiceProductFlags.RollbackProhibited)
                        trans.isRollbackAllowed = false;
                    if ((trans.flags & wscommon.ServiceProductFlags.ProcessOnClientSide) == wscommon.ServiceProductFlags.ProcessOnClientSide)
                        trans.processOnClientSide = true;
                }

                // Items with no product or empty service info still join the bundle; they just
                // leave the parsed fields as they were.
                trans.Items.Add(item);
            }

            // Quitar items procesados
            foreach (SaleItem pitem in trans.Items)
            {
				items.Remove(pitem);
            }

            return trans;
        }

        public static TransBundle GetNextBundle(List<WSSale.ReturnedProductsRow> items)
        {
            if (items.Count == 0)
                return null;

            // Primera bundle
            int firstBundle = items[0].BundleID;
            TransBundle trans = new TransBundle();
            trans.bundleId = firstBundle;

            // Buscar sus items
            foreach (WSSale.ReturnedProductsRow item in items)
            {
                // Buscar dentro de la primera bundle
                if (item.BundleID != firstBundle)
                    continue;

                // Only rows whose ExternalServiceInfo passes the format check update flags,
                // service code and SKU. This overload never sets serviceInfo.
                if(wscommon.ExternalServiceInfo.IsValidExternalServiceInfoFormat(item.ExternalServiceInfo))
                {
                    wscommon.ExternalServiceInfo esi = new wscommon.ExternalServiceInfo(item.ExternalServiceInfo);
                    trans.flags = esi.Flags;
                    trans.serviceCode = esi.ServiceCode;
                    trans.sku = esi.SKU;
                    if ((trans.flags & wscommon.ServiceProductFlags.RollbackProhibited) != wscommon.ServiceProductFlags.RollbackProhibited)
                        trans.isRollbackAllowed = false;
                    if ((trans.flags & wscommon.ServiceProductFlags.ProcessOnClientSide) == wscommon.ServiceProductFlags.ProcessOnClientSide)
                        trans.processOnClientSide = true;
                }

                trans.rProducts.Add(item);
            }

            // Quitar items procesados
            foreach (WSSale.ReturnedProductsRow pitem in trans.rProducts)
            {
				items.Remove(pitem);
            }

            return trans;
        }

        public static TransBundle GetNextBundle(List<WSSale.SalesReceiptsItemsRow> items)
        {
            if (items.Count == 0)
                return null;

            // Primera bundle
            int firstBundle = items[0].BundleID;
            TransBundle trans = new TransBundle();
            trans.bundleId = firstBundle;

            // Buscar sus items
            foreach (WSSale.SalesReceiptsItemsRow item in items)
            {
                // Buscar dentro de la primera bundle
                if (item.BundleID != firstBundle)
                    continue;
                
                // Flags
                if (!item.IsFlagsNull())
                {
                	trans.flags = wscommon.Utils.ParseServiceProductFlags(item.Flags);
                }
                
                // ServiceCode
                if (!item.IsServiceCodeNull())
                {
                    trans.serviceCode = item.ServiceCode;
                }
                
                // Sku
                if (!item.IsSKUNull())
                {
                   trans.sku = item.SKU;
                }
                
                // Rollback prohibited?
                if ((trans.flags & wscommon.ServiceProductFlags.RollbackProhibited) != wscommon.ServiceProductFlags.RollbackProhibited)
                    trans.isRollbackAllowed = false;
                
                // Process product on client side?
                if ((trans.flags & wscommon.ServiceProductFlags.ProcessOnClientSide) == wscommon.ServiceProductFlags.ProcessOnClientSide)
                    trans.processOnClientSide = true;
                
                // Every row with the bundle's id is added, whatever its nullable columns hold.
                trans.Rows.Add(item);
            }

            // Quitar items procesados
            foreach (WSSale.SalesReceiptsItemsRow pitem in trans.Rows)
            {
				items.Remove(pitem);
            }

            return trans;
        }
    }
    
    /// <summary>
    /// Only the list matching the constructor used is created. That list is consumed into Bundles
    /// and left empty when the constructor returns.
    /// </summary>
    public class ItemsHelper
    {
        private List<SaleItem> items = null;
        private List<WSSale.SalesReceiptsItemsRow> rows = null;
        private List<WSSale.ReturnedProductsRow> rproducts = null;

        private List<TransBundle> bundles = new List<TransBundle>();
        public List<TransBundle> Bundles
        {
            get { return bundles; }
        }

        public ItemsHelper(Receipt receipt)
        {
            items = new List<SaleItem>();
            // Copies the receipt's items into a private list, so GetNextBundle removes from this
            // copy and not from receipt.SaleItems.
            foreach (SaleItem item in receipt.SaleItems)
                items.Add(item);
			
            // Each call removes at least the first element along with the rest of its bundle, so
            // the loop ends after one pass per distinct bundle id.
            while (items.Count != 0)
            {
                bundles.Add(TransBundle.GetNextBundle(items));
            }
        }

        public ItemsHelper(WSSale.ReturnedProductsDataTable dt_saleItems)
        {
			rproducts = new List<WSSale.ReturnedProductsRow>();
            foreach (WSSale.ReturnedProductsRow item in dt_saleItems)
                rproducts.Add(item);

            while (rproducts.Count != 0)
            {
                bundles.Add(TransBundle.GetNextBundle(rproducts));
            }
        }
        
        
        public ItemsHelper(WSSale.SalesReceiptsItemsDataTable dt_saleItems)
        {
			rows = new List<WSSale.SalesReceiptsItemsRow>();
            foreach (WSSale.SalesReceiptsItemsRow item in dt_saleItems)
                rows.Add(item);

            while (rows.Count != 0)
            {
                bundles.Add(TransBundle.GetNextBundle(rows));
            }
        }

        /// <summary>
        /// Stable partition in place: bundles with IsRollbackAllowed keep their relative order and
        /// move ahead of the others. For example, [A allowed, B not, C allowed] becomes [A, C, B].
        /// </summary>
        public static void SortBundles(List<TransBundle> bundles)
        {
            List<TransBundle> r = new List<TransBundle>();
            List<TransBundle> w = new List<TransBundle>();
            foreach (TransBundle t in bundles)
            {
                if (t.IsRollbackAllowed)
                    r.Add(t);
                else
                    w.Add(t);
            }
            // If every bundle is in one group, the order would not change, so the list is left as
            // it is.
            if (r.Count == 0 || w.Count == 0)
                return;
            bundles.Clear();
            bundles.AddRange(r);
            bundles.AddRange(w);
        }
    }
}
