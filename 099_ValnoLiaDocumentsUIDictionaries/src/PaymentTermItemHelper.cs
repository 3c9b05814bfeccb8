/*
 * Loads payment term items through one pattern: build a ServiceMessage with a PaymentTermItem
 * query under the "PaymentTermItem" key, send it with TransportFacade.GetItems, and read the
 * FLCollection back under that same key. The list methods copy every returned item into a new
 * List, while the ID lookup keeps only the first.
 */
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;
using BusinessBase;
using System.Collections.Generic;

namespace ValnoLia.Documents.UI.Dictionaries
{

    public class PaymentTermItemHelper
    {
        public static List<PaymentTermItem> GetAllPaymentTerm()
        {
            ServiceMessage Request = new ServiceMessage();
            PaymentTermItem PaymentTerm = new PaymentTermItem();
            Request.AddQuery("PaymentTermItem", PaymentTerm);
            // The result key has to match the key used in AddQuery for the collection to be found.
            FLCollection items = TransportFacade.GetItems(Request, null).GetValue("PaymentTermItem") as FLCollection;
            List<PaymentTermItem> list = new List<PaymentTermItem>();
            foreach (PaymentTermItem item in items)
            {
                list.Add(item);
            }
            return list;
        }

        public static List<PaymentTermItem> GetActivePaymentTerm()
        {
            ServiceMessage Request = new ServiceMessage();
            PaymentTermItem PaymentTerm = new PaymentTermItem();
            // Setting IsInactive to false on the query item is the only difference from
            // GetAllPaymentTerm.
            PaymentTerm.IsInactive = false;
            Request.AddQuery("PaymentTermItem", PaymentTerm);
            FLCollection items = TransportFacade.GetItems(Request, null).GetValue("PaymentTermItem") as FLCollection;
            List<PaymentTermItem> list = new List<PaymentTermItem>();
            foreach (PaymentTermItem item in items)
            {
                list.Add(item);
            }
            return list;
        }

        public static PaymentTermItem GetPaymentTermByID(int id)
        {
            ServiceMessage Request = new ServiceMessage();
            PaymentTermItem PaymentTerm = new PaymentTermItem();
            PaymentTerm.ID = id;
            Request.AddQuery("PaymentTermItem", PaymentTerm);
            FLCollection items = TransportFacade.GetItems(Request, null).GetValue("PaymentTermItem") as FLCollection;
            PaymentTermItem selectedPaymentTerm = null;

            // An empty result yields null, and with several matches every item after the first is
            // ignored.
            if (items.Count > 0)
                selectedPaymentTerm = items[0] as PaymentTermItem;
            return selectedPaymentTerm;
        }
    }
}
