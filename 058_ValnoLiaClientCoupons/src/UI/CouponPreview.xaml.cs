/*
 * Builds the coupon preview: one CouponRow is turned into labelled name/value rows, and the result
 * is bound to the dgProperties grid. The constructor does all the work. It appends PropertyItem
 * entries in a fixed order, with captions taken from resource strings. Optional rows are added
 * only when their source fields are set. Money is formatted as currency, dates and times in the
 * culture's short patterns, and flags as Y or N. Carrier-related rows appear only when the coupon
 * has a carrier, and the carrier's name is looked up through ServicePlanManager.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ValnoLia.Contract.Coupons;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace ValnoLia.Client.Coupons.UI
{
    using System.Collections.ObjectModel;
    using System.Linq;

    using MelreVex.Wireless.Business2.ServicePlanManagements;

    /// <summary>
    /// One row of the preview grid: Name holds a resource caption and Value the already formatted
    /// text.
    /// </summary>
    public class PropertyItem
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Interaction logic for CouponPreview.xaml
    /// </summary>
    public partial class CouponPreview : UserControl
    {
        private System.Windows.Forms.Form formOwner;
        private CouponDataSet.CouponRow couponRow;

        public CouponPreview(System.Windows.Forms.Form owner, CouponDataSet.CouponRow couponrow)
        {
            formOwner = owner;
            couponRow = couponrow;
            InitializeComponent();

            // The first four rows are always present and show the row's text fields as stored.
            var listItems = new ObservableCollection<PropertyItem>
                                {
                                    new PropertyItem { Name = Properties.Resources.CPF_SKU, Value = couponRow.SKU },
                                    new PropertyItem { Name = Properties.Resources.CPF_CouponName, Value = couponRow.CouponName },
                                    new PropertyItem { Name = Properties.Resources.CPF_Description, Value = couponRow.Description },
                                    new PropertyItem { Name = Properties.Resources.CPF_Type, Value = couponRow.Type },
                                };
            DateTime effDtFrom, effDtTo;
            // The date range row appears only when both ends are non-null and both strings parse
            // as dates. Otherwise it is left out instead of being shown half filled.
            if (!couponRow.IsEffectiveDateFromNull() && !couponRow.IsEffectiveDateToNull() && DateTime.TryParse(couponRow.EffectiveDateFrom, out effDtFrom) && DateTime.TryParse(couponRow.EffectiveDateTo, out effDtTo))
            {
                listItems.Add(
                    new PropertyItem
                        {
                            Name = Properties.Resources.CPF_EffectiveDays,
                            Value = string.Format("{0:d} until {1:d}", effDtFrom, effDtTo)
                        });
            }

            DateTime effTimeFrom, effTimeTo;
            // Times are stored as strings and shown with the short time pattern. If either end
            // fails to parse, the row is omitted.
            if (DateTime.TryParse(couponRow.EffectiveTimeFrom, out effTimeFrom) && DateTime.TryParse(couponRow.EffectiveTimeTo, out effTimeTo))
            {
                listItems.Add(
                    new PropertyItem
                        {
                            Name = Properties.Resources.CPF_EffectiveTime,
                            Value = string.Format("{0:t} until {1:t}", effTimeFrom, effTimeTo)
                        });
            }

            // Either end of the price range may be null. With only SalesPriceFrom = 10 the text is
            // "from $10.00 " (the currency symbol follows the culture). With 10 and 50 it is "from
            // $10.00 to $50.00". With neither, value stays empty and no row is added.
            string value = "";
            if (!couponRow.IsSalesPriceFromNull())
            {
                value = string.Format("from {0:C} ", couponRow.SalesPriceFrom);
            }

            if (!couponRow.IsSalesPriceToNull())
            {
                value += string.Format("to {0:C}", couponRow.SalesPriceTo);
            }

            if ("" != value)
            {
                listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ProductPriceRange, Value = value });
            }

            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_DiscountMethod, Value = couponRow.DiscountMethod });
            // DiscountValue is always shown as currency here, whatever the discount method is.
            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_DiscountValue, Value = string.Format("{0:C}", couponRow.DiscountValue) });

            // Limit shows Y for any positive limit type id, and N for zero or a negative id.
            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Limit, Value = (0 < couponRow.Coup_LimitTypeID) ? "Y" : "N" });
            // The caption for LimitValue depends on the limit type. Revenue and Cost get their own
            // captions, and every other id, including zero, falls through to the maximum discount
            // caption.
            switch (couponRow.Coup_LimitTypeID)
            {
                case (int)LimitTypes.Revenue:
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ValueDrivenLimit, Value = string.Format("{0:C}", couponRow.LimitValue) });
                    break;
                case (int)LimitTypes.Cost:
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_CostDrivenLimit, Value = string.Format("{0:C}", couponRow.LimitValue) });
                    break;
                default:
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_MaximumDiscount, Value = string.Format("{0:C}", couponRow.LimitValue) });
                    break;
            }

            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_CanBeCombined, Value = (couponRow.IsCanBeCombined) ? "Y" : "N" });
            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_AutoApplied, Value = (couponRow.IsAutomaticallyApplied) ? "Y" : "N" });
            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_PriceProfileApplied, Value = (couponRow.IsPriceProfileApplied) ? "Y" : "N" });
            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_PresentRequired, Value = (couponRow.IsCouponPresentReguired) ? "Y" : "N" });
            // The two multiple-applying limits are plain numbers with no currency formatting.
            listItems.Add(
                new PropertyItem
                    {
                        Name = Properties.Resources.CPF_MultipleApplying,
                        Value = string.Format("{0}", couponRow.MultipleLimit)
                    });
            listItems.Add(
                new PropertyItem
                    {
                        Name = Properties.Resources.CPF_MultipleApplyingPerProd,
                        Value = string.Format("{0}", couponRow.MultipleLimitPerProduct)
                    });

            // ID list fields are shown exactly as stored, and only when they are non-empty.
            if (!string.IsNullOrEmpty(couponRow.LocationIDs))
            {
                listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Location, Value = couponRow.LocationIDs });
            }

            if (!string.IsNullOrEmpty(couponRow.ProductIDs))
            {
                listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Product, Value = couponRow.ProductIDs });
            }

            if (!string.IsNullOrEmpty(couponRow.UserIDs))
            {
                listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_UserGroups, Value = couponRow.UserIDs });
            }

            if (!string.IsNullOrEmpty(couponRow.ManufacturerIDs))
            {
                listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Manufacturers, Value = couponRow.ManufacturerIDs });
            }

            // Every row in this block depends on a carrier. A null CarrierID or -1 skips the
            // carrier, department, category, contract and service plan rows.
            if (!couponRow.IsCarrierIDNull() && -1 != couponRow.CarrierID)
            {
                // The name is found by matching CarrierID against each carrier's Identity. If none
                // matches, only the name row is skipped and the other carrier rows still follow.
                var carrier = ServicePlanManager.Instance.GetCarriers().Where(c => couponRow.CarrierID == c.Identity).FirstOrDefault();
                if (null != carrier)
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Carrier, Value = carrier.Name });
                }

                if (!string.IsNullOrEmpty(couponRow.DepartmentIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Department, Value = couponRow.DepartmentIDs });
                }

                if (!string.IsNullOrEmpty(couponRow.CategoryIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_Category, Value = couponRow.CategoryIDs });
                }

                if (!string.IsNullOrEmpty(couponRow.ContractTypeIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ContractType, Value = couponRow.ContractTypeIDs });
                }

                if (!string.IsNullOrEmpty(couponRow.ContractTermIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ContractTerm, Value = couponRow.ContractTermIDs });
                }

                // With IsMRC the plan criterion is a monthly charge range instead of an ID list.
                // Here zero, not null, marks an unset end, so from 0 to 40 gives just "to $40.00".
                if (couponRow.IsMRC)
                {
                    // value still holds the price range text and must be reset, or that text would
                    // prefix this range.
                    value = "";
                    if (decimal.Zero != couponRow.MRCfrom)
                    {
                        value = string.Format("from {0:C} ", couponRow.MRCfrom);
                    }

                    if (decimal.Zero != couponRow.MRCto)
                    {
                        value += string.Format("to {0:C}", couponRow.MRCto);
                    }

                    if ("" != value)
                    {
                        listItems.Add(
                            new PropertyItem { Name = Properties.Resources.CPF_ServicePlanMRC, Value = value });
                    }
                }
                else if (!string.IsNullOrEmpty(couponRow.ServicePlansIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ServicePlan, Value = couponRow.ServicePlansIDs });
                }

                // Service plan options follow the same pattern: a TotalMRC range when IsTotalMRC
                // is set, else the options ID list.
                if (couponRow.IsTotalMRC)
                {
                    value = "";
                    if (decimal.Zero != couponRow.TotalMRCfrom)
                    {
                        value = string.Format("from {0:C} ", couponRow.TotalMRCfrom);
                    }

                    if (decimal.Zero != couponRow.TotalMRCto)
                    {
                        value += string.Format("to {0:C}", couponRow.TotalMRCto);
                    }

                    if ("" != value)
                    {
                        listItems.Add(
                            new PropertyItem
                                {
                                    Name = Properties.Resources.CPF_ServicePlanOptionsMRC,
                                    Value = value
                                });
                    }
                }
                else if (!string.IsNullOrEmpty(couponRow.ServicePlanOptionsIDs))
                {
                    listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_ServicePlanOptions, Value = couponRow.ServicePlanOptionsIDs });
                }
            }

            listItems.Add(new PropertyItem { Name = Properties.Resources.CPF_PrintWithSales, Value = (couponRow.IsPrintWithSalesRecept) ? "Y" : "N" });
            // Printing days are added only when printing with the receipt is on and both printing
            // dates are non-null.
            if (couponRow.IsPrintWithSalesRecept && !couponRow.IsPrintingDateFromNull() && !couponRow.IsPrintingDateToNull())
            {
                listItems.Add(
                    new PropertyItem
                    {
                        Name = Properties.Resources.CPF_PrintingDays,
                        Value = string.Format("{0:d} till {1:d}", couponRow.PrintingDateFrom, couponRow.PrintingDateTo)
                    });
            }

            // The collection is bound once, after every row has been added.
            dgProperties.ItemsSource = listItems;
        }
    }
}
