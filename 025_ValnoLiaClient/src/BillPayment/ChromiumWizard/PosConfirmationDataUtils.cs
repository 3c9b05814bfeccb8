using System;
using System.Collections.Generic;
using System.Linq;

using MelreVex.Wireless.Business.Sales;
using wscommon;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// Reads and writes the POS confirmation data of sale lines. The data is kept as camelCase
    /// JSON in the service's own part of the line's external service info.
    /// </summary>
    public static class PosConfirmationDataUtils
    {
        /// <summary>
        /// One tuple for each line whose external service info holds POS confirmation data: the
        /// line, its external service info and the data. Lines without such data are skipped.
        /// </summary>
        public static (SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] CreatePosConfirmationDataTuples(IEnumerable<SaleItem> saleItems)
        {
            List<(SaleItem, ExternalServiceInfo, PosConfirmationData<object>)> result = new List<(SaleItem, ExternalServiceInfo, PosConfirmationData<object>)>();

            foreach (SaleItem saleItem in saleItems)
            {
                if (saleItem == null || saleItem.ProductDescription == null)
                {
                    continue;
                }

                string extServiceInfo = saleItem.ProductDescription.ExtServiceinfo;
                if (!ExternalServiceInfo.IsValidExternalServiceInfoFormat(extServiceInfo))
                {
                    continue;
                }

                ExternalServiceInfo info = new ExternalServiceInfo(extServiceInfo);
                PosConfirmationData<object> data = ReadConfirmationData(info.ServiceInfo);
                if (data != null)
                {
                    result.Add((saleItem, info, data));
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Whether the tuple's line was sold by the POS at the given address (compared without
        /// regard to case).
        /// </summary>
        public static bool IsEqualUrlInSaleItem((SaleItem, ExternalServiceInfo, PosConfirmationData<object>) tuple, string url)
        {
            return tuple.Item3 != null
                && !string.IsNullOrEmpty(url)
                && string.Equals(tuple.Item3.Url, url, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Whether the tuple is the empty one (no line found).</summary>
        public static bool IsDefaultTuple((SaleItem, ExternalServiceInfo, PosConfirmationData<object>) tuple)
        {
            return tuple.Item1 == null;
        }

        /// <summary>The tuples whose lines belong to the given POS bundle.</summary>
        public static (SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] GetSameBundleIdPosConfirmationDataTuple(
            (SaleItem, ExternalServiceInfo, PosConfirmationData<object>)[] tuples, string bundleId)
        {
            return tuples.Where(x => x.Item3 != null && x.Item3.BundleId == bundleId).ToArray();
        }

        /// <summary>
        /// Writes the confirmation data back into the line's external service info, keeping the
        /// service code, SKU and flags.
        /// </summary>
        public static void UpdateSaleItemConfirmationData(SaleItem saleItem, PosConfirmationData<object> confirmation)
        {
            ExternalServiceInfo info = new ExternalServiceInfo(saleItem.ProductDescription.ExtServiceinfo);
            string data = CamelCaseJsonSerializer.SerializeObjectToCamelCase(confirmation, AppUtils.JsonSerializerSettings);

            saleItem.ProductDescription.ExtServiceinfo = new ExternalServiceInfo(info.ServiceCode, info.SKU, info.Flags, data).ToString();
        }

        /// <summary>
        /// The confirmation data in the service's part, or null when that part is no such JSON
        /// object (or names no POS).
        /// </summary>
        private static PosConfirmationData<object> ReadConfirmationData(string serviceInfo)
        {
            if (string.IsNullOrWhiteSpace(serviceInfo) || !serviceInfo.TrimStart().StartsWith("{"))
            {
                return null;
            }

            try
            {
                PosConfirmationData<object> data = CamelCaseJsonSerializer.DeserializeObjectFromCamelCase<PosConfirmationData<object>>(serviceInfo, AppUtils.JsonSerializerSettings);
                return (data == null || string.IsNullOrEmpty(data.Url)) ? null : data;
            }
            catch (Newtonsoft.Json.JsonException)
            {
                return null;
            }
        }
    }
}
