// The coupon page's tax cap and financing helpers that the register's totals use too: they need
// no WPF, so they sit apart from the coupon page (CouponPageControl), whose WPF base type can't
// load where WPF is missing.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using ValnoLia.Common.Calculation.Tax;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Client;
using wscommon;

namespace WirelessClient.Coupons.UI
{
    using MelreVex.Wireless.Client.Sales;

    public static class CouponTaxes
    {
        /// <summary>
        /// Кеш налогов с ограничениями для першедшей груп/изи чеков 
        /// Одна транзакция - это одна строка в базе - один набор лимитов для налогов
        /// Если службы лимиты по данным чекав после оплаты уже "оттянуты"
        /// Если касса на лимиты не рассчитана - лимиты по данным чека могут возвратить старые данные
        /// Кешируем пока идет рассчет касса
        /// </summary>
        private static Dictionary<string, List<Tuple<int, decimal, decimal, decimal, decimal>>> _isTaxWithCapForReceiptExistsCache = new Dictionary<string, List<Tuple<int, decimal, decimal, decimal, decimal>>>();

        /// <summary>
        /// Проверяет есть ли в базе лимит с таким TaxID
        /// Если нет - возвращает false
        /// </summary>
        /// <returns>Есть ли хоть один такой TaxID</returns>
        public static bool IsTaxWithCapForReceiptExists(int transactionID, int productID, int taxID)
        {
            string cacheKey = string.Format("{0}_{1}", transactionID, productID);
            List<Tuple<int, decimal, decimal, decimal, decimal>> caps;
            if (!_isTaxWithCapForReceiptExistsCache.ContainsKey(cacheKey))
            {
                caps = GetTaxWithCapForReceipt(transactionID, productID);
                _isTaxWithCapForReceiptExistsCache.Add(cacheKey, caps);
            }
            else
            {
                caps = _isTaxWithCapForReceiptExistsCache[cacheKey];
            }

            foreach (var item in caps)
            {
                // Only the tax id is compared. Percent and bounds are ignored here.
                if (item.Item1 == taxID)
                {
                    return true;
                }
            }

            return false;
        }

        private static List<Tuple<int, decimal, decimal, decimal, decimal>> GetTaxWithCapForReceipt(int transactionID, int productID)
        {
            List<Tuple<int, decimal, decimal, decimal, decimal>> res = new List<Tuple<int, decimal, decimal, decimal, decimal>>();
            RequestMessage request = new RequestMessage("sp_execute", "spGetTaxWithCapForReceipt");
            request.addParameter("TransactionID", transactionID);
            request.addReturnTable("TaxCaps");
            ResponseMessage response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString()));
            DataSet dataset = new DataSet();
            dataset.ReadXml(new StringReader(response.Data));
            if (dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dataset.Tables[0].Rows)
                {
                    var rowProductID = (int)row["ProductID"];                    
                    var rowTaxID = (int)row["TaxID"];
                    var rowFromAmount = (decimal)row["FromAmount"];
                    var rowToAmount = (decimal)row["ToAmount"];
                    var rowTaxPercent = decimal.Parse(row["TaxPercent"].ToString());                    

                    // Only rows for the requested product are kept. Duplicate rows with the same
                    // tax, percent and bounds are added only once. Item3 starts at 0 and is filled
                    // in later.
                    if (productID == rowProductID && !IsTaxCapExists(res, rowTaxID, rowFromAmount, rowToAmount, rowTaxPercent))
                    {
                        res.Add(Tuple.Create(rowTaxID, rowTaxPercent, 0m, rowFromAmount, rowToAmount));
                    }
                }
            }

            return res;
        }

        private static bool IsTaxCapExists(List<Tuple<int, decimal, decimal, decimal, decimal>> list, int taxID, decimal fromAmount, decimal toAmount, decimal taxPercent)
        {
            foreach (var tupple in list)
            {
                if (tupple.Item1 == taxID && tupple.Item2 == taxPercent && tupple.Item4 == fromAmount && tupple.Item5 == toAmount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Загружает налоговые ограничения для айтема
        /// </summary>
        /// <param name="si">продажа для которой надо загрузить налоги</param>
        /// <param name="disableControl">дизеблит контрол из gui, должен быть зависимым от изменения налогов и их сумм</param>
        public static void LoadTaxCaps(SaleItem si, Action disableControl)
        {
            // Caps load only once, after the taxes are known. A non-null CapTaxList, even an empty
            // array, stops any reload.
            if (si.TaxList != null && si.CapTaxList == null) // надо грузить лимиты на налоги только потом когда известны налоги, но еще не загружены лимиты, налоги могут меняться извне
            {
                List<Tuple<int, decimal, decimal, decimal, decimal>> result = new List<Tuple<int, decimal, decimal, decimal, decimal>>();
                // Sales, and returns without a receipt, use the store caps. Returns against a
                // transaction use the caps saved for that receipt.
                if (si.Quantity >= 0 || si.TransactionID == 0) // не возврат, или возврат без чека, урезаем налоги в соответствии ограничениями
                {
                    if ((bool)Config.GetConfigurationParameter("Sales.EnableTaxCap") && (bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
                    {
                        int location = ApplicationClient.GetCurrentStoreIdentity();
                        foreach (var tax in si.TaxList)
                        {
                            RequestMessage request = new RequestMessage("sp_execute", "spTaxByStoreCap_Get");
                            request.addParameter("LocationID", location);
                            request.addParameter("TaxID", tax.Item1);
                            request.addReturnTable("TaxCaps");
                            ResponseMessage response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString()));
                            DataSet dataset = new DataSet();
                            dataset.ReadXml(new StringReader(response.Data));
                            if (dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow row in dataset.Tables[0].Rows)
                                {
                                    var taxID = tax.Item1;
                                    var fromAmount = (decimal)row["FromAmount"];
                                    var toAmount = (decimal)row["ToAmount"];
                                    var taxValue = decimal.Parse(row["TaxValue"].ToString());                                    

                                    result.Add(Tuple.Create(taxID, taxValue, 0m, fromAmount, toAmount));
                                }
                            }
                        }

                        // The result is set even when no rows came back, which leaves an empty
                        // array that blocks any reload. The tax button is disabled whenever caps
                        // are loaded this way.
                        si.CapTaxList = result.ToArray();
                        if (disableControl != null)
                        {
                            disableControl();
                        }
                    }
                    else
                    {
                        si.CapTaxList = null;
                    }
                }
                else // просмотр транзакции
                {
                    result = GetTaxWithCapForReceipt(si.TransactionID, si.ProductID);
                    // A receipt with no caps leaves CapTaxList null, so the next refresh queries
                    // again. The cache in IsTaxWithCapForReceiptExists is separate from this path.
                    if (result.Count > 0)
                    {
                        si.CapTaxList = result.ToArray();
                        if (disableControl != null)
                        {
                            disableControl();
                        }
                    }
                    else
                    {
                        si.CapTaxList = null;
                    }
                }
            }
        }

        public static void CorrectTaxAccordingToTotal(SaleItemCollection saleItems, ref decimal totalTaxes)
        {
            List<Tuple<int, decimal, decimal>> allTaxes = new List<Tuple<int, decimal, decimal>>();
            foreach (SaleItem item in saleItems)
            {
                if (item.TaxList != null)
                foreach (var tax in item.TaxList)
                    {
                        if (allTaxes.FirstOrDefault(x => x.Item1 == tax.Item1) == null)
                        {
                            allTaxes.Add(tax);
                        }
                    }
                }

            foreach (var tax in allTaxes)
            {
                decimal totalTax = 0;
                decimal calculatedTotal = 0;
                foreach (SaleItem item in saleItems)
                {
                    if (item.TaxList != null)
                    {
                        // Items with a non-empty CapTaxList are left out here. Their tax is
                        // counted by CorrectTaxCapsAccordingToTotal, so each item is counted only
                        // once across the two calls.
                        if (item.CapTaxList == null || item.CapTaxList.Length == 0) // 28.07.2016 перестроить calculatedTotal, если используются лимиты, totalTax иначе некрасиво
                        {
                            for (int i = 0; i < item.TaxList.Length; i++)
                            {
                                if (item.TaxList[i].Item1 == tax.Item1)
                                {
                                    totalTax += item.TaxList[i].Item3;
                                    // Each matching tax entry is rounded in place, and the rounded
                                    // value is what gets summed. Calling this twice over the same
                                    // items adds the already rounded amounts again into whatever
                                    // total is passed in.
                                    item.TaxList[i] = Tuple.Create(item.TaxList[i].Item1, item.TaxList[i].Item2, TaxCalculator.RoundValue(item.TaxList[i].Item3));
                                    calculatedTotal += item.TaxList[i].Item3;
                                }
                            }
                        }
                    }
                }

                totalTaxes += calculatedTotal;
            }
        }

        public static void CorrectTaxCapsAccordingToTotal(SaleItemCollection saleItems, ref decimal totalTaxes)
        {
            List<Tuple<int, decimal, decimal, decimal, decimal>> allTaxes = new List<Tuple<int, decimal, decimal, decimal, decimal>>();
            foreach (SaleItem item in saleItems)
            {
                if (item.CapTaxList != null)
                {
                    foreach (var tax in item.CapTaxList) // взятие уникальных идешников налогов
                    {
                        if (allTaxes.FirstOrDefault(x => x.Item1 == tax.Item1) == null)
                        {
                            allTaxes.Add(tax);
                        }
                    }
                }
            }

            foreach (var tax in allTaxes)
            {
                decimal totalTax = 0;
                decimal calculatedTotal = 0;
                foreach (SaleItem item in saleItems)
                {
                    if (item.CapTaxList != null)
                    {
                        for (int i = 0; i < item.CapTaxList.Length; i++)
                        {
                            if (item.CapTaxList[i].Item1 == tax.Item1)
                            {
                                totalTax += item.CapTaxList[i].Item3;
                                // Same rounding as the plain tax list, keeping the percent and the
                                // from/to bounds of the cap.
                                item.CapTaxList[i] = Tuple.Create(item.CapTaxList[i].Item1, item.CapTaxList[i].Item2, TaxCalculator.RoundValue(item.CapTaxList[i].Item3), item.CapTaxList[i].Item4, item.CapTaxList[i].Item5);
                                calculatedTotal += item.CapTaxList[i].Item3;
                            }
                        }
                    }
                }

                totalTaxes += calculatedTotal;
            }
        }

        public static void ClearTaxesForReturnWithoutReceiptForVELTADEX(SaleItem si)
        {
            // если возврат и нет чека зануляем налоги
            if (si.TaxList != null || si.CapTaxList != null)
            {
                if (si.Quantity < 0 && si.ReceiptProducts == null && si.ProductDescription != null)
                {
                    // Non-category-1 items are cleared. Category-1 items are cleared only when
                    // RealID is 0 and the original tax value is 0.
                    if ((si.ProductDescription.SystemCategory != 1 || 
                        ((Convert.ToInt32(si.RealID) == 0) && (si.ProductDescription.OriginalTaxValue == 0))))
                    {
                        if ((bool)ApplicationClient.dataset.ww_DBInfo.Rows[0]["IsVELTADEXCustomizationEnabled"])
                        {
                            si.Tax = 0;
                            // A placeholder entry with TaxID -1, so code that checks TaxList for
                            // null still treats the taxes as calculated.
                            si.TaxList = new[] { Tuple.Create(-1, 0m, 0m) }; // пустая запись с TaxID = -1 просто в случае если SalItems.TaxList исспользуется как индикатор рассчитаности налогов
                            si.CapTaxList = null;
                        }
                    }
                }
            }
        }

        public static bool CalcFinancedValue(SaleItem item, out decimal productInstallment, out FinancingProgram financingProgram, FinancingManager finManager)
        {
            productInstallment = 0;
            financingProgram = null;

            if (item.ProductDescription.IsFinanced)
            {
                var financeProgram = finManager.SearchProgram(item.ProductID, item.BundleID, item.QUAVONIXId);
                if (financeProgram != null)
                {
                    financingProgram = financeProgram;
                    // Only programs priced by "Retail Price" report a financed value. Any other
                    // setting returns false even when a program is found.
                    if (financeProgram.FinancingPOSUnitPrice == "Retail Price")
                    {
                        if (financeProgram.FinancingInitialInstallment == 0)
                        {
                            // With no initial installment, a percentage of the extended price is
                            // taken off. For example, 200.00 with 25 gives 200 - 50 = 150.00.
                            productInstallment = item.ExtendedPrice - ((item.ExtendedPrice/100)*financeProgram.FinancingCalculatedInstallment);
                        }
                        else
                        {
                            // A fixed initial installment is subtracted, and the result never goes
                            // below 0.
                            productInstallment = item.ExtendedPrice - financeProgram.FinancingInitialInstallmentValue;
                            if (productInstallment < 0)
                            {
                                productInstallment = 0;
                            }
                        }
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
