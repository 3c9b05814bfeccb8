/*
 * Carries a promotion lookup request and turns it into a Hashtable of parameters through
 * GetAsDBHashtableLookup. Carrier, product and unit price are always included, formatted as
 * strings. For a cell phone, the contract type, term and plan ids are added. Caller-supplied
 * entries are merged last.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ValnoLia.Client.Modules.BillPayment.QTool.Models
{
    [ComVisible(true)]
    [DataContract(Name = "promoModelsRequestData")]
    [Serializable]
    public class PromoModelsRequestData
    {
        public PromoModelsRequestData()
        { }

        [DataMember(Name = "carrierId")]
        public int CarrierId { get; set; }

        [DataMember(Name = "contractTypeId")]
        public int? ContractTypeId { get; set; }

        [DataMember(Name = "contractTermId")]
        public int? ContractTermId { get; set; }

        [DataMember(Name = "servicePlanId")]
        public int? ServicePlanId { get; set; }

        [DataMember(Name = "productId")]
        public int ProductId { get; set; }

        [DataMember(Name = "unitPrice")]
        public decimal UnitPrice { get; set; }

        [DataMember(Name = "isCellPhone")]
        public bool IsCellPhone { get; set; }

        public Hashtable GetAsDBHashtableLookup(Hashtable additionalParams)
        {
            // UnitPrice.ToString uses the current culture, so the decimal separator follows the
            // thread's culture.
            var hashtable = new Hashtable()
            {
                {"carrier", CarrierId.ToString()},
                {"productID", ProductId.ToString()},
                {"unitPrice", UnitPrice.ToString()}
            };

            if (IsCellPhone && ContractTypeId != null && ContractTermId != null && ServicePlanId != null)
            {
                // productID and unitPrice get a ^ suffix only when all three ids are present. For
                // example, product 12 at 9.99 becomes 12^ and 9.99^.
                hashtable["productID"] = hashtable["productID"]?.ToString() + "^";
                hashtable["unitPrice"] = hashtable["unitPrice"]?.ToString() + "^";
            }

            if (IsCellPhone)
            {
                // These keys are added whenever IsCellPhone is true, even when some of the ids are
                // null.
                hashtable.Add("contractType", ContractTypeId.ToString());
                hashtable.Add("contractTerm", ContractTermId.ToString());
                hashtable.Add("planID", ServicePlanId.ToString());
            }

            if (additionalParams != null)
            {
                foreach (DictionaryEntry additionalParam in additionalParams)
                {
                    // Entries from additionalParams override any key set above, including the
                    // ^-suffixed values. Keys compare by default equality, so carrier and Carrier
                    // remain separate entries.
                    if (hashtable.ContainsKey(additionalParam.Key))
                    {
                        hashtable[additionalParam.Key] = additionalParam.Value;
                    }
                    else
                    {
                        hashtable.Add(additionalParam.Key, additionalParam.Value);
                    }
                }
            }

            return hashtable;
        }
    }
}
