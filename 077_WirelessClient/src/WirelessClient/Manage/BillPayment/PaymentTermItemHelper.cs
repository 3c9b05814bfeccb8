/*
 * Static lookups of payment terms through the transport service. Each method builds a
 * ServiceMessage with a PaymentTermItem template under the "PaymentTermItem" key, sends it with
 * TransportFacade.GetItems and reads the reply's FLCollection from that same key. The fields set
 * on the template act as the filter: none for all terms, IsInactive false for active ones, ID for
 * one term. The list methods copy the reply into a new List, and the ID lookup returns a single
 * item or null.
 */
using System;
using System.Collections.Generic;
using BusinessBase;
using MelreVex.Wireless.Business.Entities.BillPayment;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;

namespace WirelessClient.Manage.BillPayment
{
    public class PaymentTermItemHelper
    {
        public static List<PaymentTermItem> GetAllPaymentTerm()
        {
            ServiceMessage message = new ServiceMessage();
            // A template with no fields set asks for every payment term.
            message.AddQuery("PaymentTermItem", new PaymentTermItem());
            ServiceMessage retMessage = TransportFacade.GetItems(message, null);
            FLCollection fl = retMessage.GetValue("PaymentTermItem") as FLCollection;
            List<PaymentTermItem> lstPaymentTerm = new List<PaymentTermItem>();
            foreach (PaymentTermItem item in fl)
            {
                lstPaymentTerm.Add(item);
            }
            return lstPaymentTerm;
        }

        public static List<PaymentTermItem> GetActivePaymentTerm()
        {
            ServiceMessage message = new ServiceMessage();
            PaymentTermItem paItem = new PaymentTermItem();
            // Only terms with IsInactive false are asked for.
            paItem.IsInactive = false;
            message.AddQuery("PaymentTermItem", paItem);
            ServiceMessage retMessage = TransportFacade.GetItems(message, null);
            FLCollection fl = retMessage.GetValue("PaymentTermItem") as FLCollection;
            List<PaymentTermItem> lstPaymentTerm = new List<PaymentTermItem>();
            foreach (PaymentTermItem item in fl)
            {
                lstPaymentTerm.Add(item);
            }
            return lstPaymentTerm;
        }

        public static PaymentTermItem GetPaymentTermByID(int id)
        {
            ServiceMessage message = new ServiceMessage();
            PaymentTermItem paItem = new PaymentTermItem();
            paItem.ID = id;
            message.AddQuery("PaymentTermItem", paItem);
            ServiceMessage retMessage = TransportFacade.GetItems(message, null);
            FLCollection fl = retMessage.GetValue("PaymentTermItem") as FLCollection;
            PaymentTermItem paymentTerm = null;
            // An empty reply returns null; when several items match, only the first is returned.
            if (0 < fl.Count)
            {
                paymentTerm = fl[0] as PaymentTermItem;
            }
            return paymentTerm;
        }
    }
}
