using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using ValnoLia.Client.PhoneChooser;
using Xunit;

namespace Enterprise.Tests.Customers
{
    // J51: the phone chooser's running totals shown to the customer (CurrentItem, which its pages
    // bind to): the monthly charge is the plan's fee plus its options, in service plan mode only;
    // the total starts from the plan price (service plan mode) or the phone's retail price (phone
    // and accessories mode) and adds each accessory's price, or its MSRP when only accessories
    // are sold.
    public class PhoneChooserTests
    {
        private static void Set(object item, string name, object value)
        {
            var property = item.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (property.PropertyType.IsEnum)
                value = Enum.ToObject(property.PropertyType, value);
            property.SetValue(item, value);
        }

        private static ArrayListWithChangedEvent List(params PlanOption[] items)
        {
            var list = new ArrayListWithChangedEvent();
            list.AddRange(items);
            return list;
        }

        [Fact]
        public void MonthlyChargeAndTotalFollowTheChooserMode()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
            try
            {
                var item = (CurrentItem)Activator.CreateInstance(typeof(CurrentItem), true);
                Set(item, "MonthlyFee", 40m);
                Set(item, "ServicePlanPrice", 60m);
                Set(item, "RetailPrice", 200m);
                Set(item, "PlanOptions", List(new PlanOption { Price = 5m }, new PlanOption { Price = 10m }));
                Set(item, "Accessories", List(new Accessory { Price = 20m, MSRP = 25m }, new Accessory { Price = 30m, MSRP = 35m }));

                Set(item, "Mode", 3); // ServicePlan
                Assert.Equal("$55.00", item.MRCPrice);
                Assert.Equal("$110.00", item.TotalPrice);

                Set(item, "Mode", 1); // PhoneAccessories
                Assert.Equal("$0.00", item.MRCPrice);
                Assert.Equal("$250.00", item.TotalPrice);

                Set(item, "Mode", 2); // Accessories: MSRP, no phone
                Assert.Equal("$60.00", item.TotalPrice);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // Clear on the selection page resets the item: the fields bound to its sale price, plan,
        // term and contract type are told, so they do not keep showing the earlier phone's values.
        [Fact]
        public void ResettingTheItemTellsItsBoundFields()
        {
            var item = (CurrentItem)Activator.CreateInstance(typeof(CurrentItem), true);
            item.SalePrice = "$10.00";
            item.ServicePlan = item.Term = item.ContractType = "x";
            var told = new System.Collections.Generic.List<string>();
            item.PropertyChanged += (sender, e) => told.Add(e.PropertyName);
            item.Reset();
            foreach (var name in new[] { "SalePrice", "ServicePlan", "Term", "ContractType" })
                Assert.Contains(name, told);
        }

        // The results' page picker offers the pages of the last search only: after a search of
        // three pages, one that finds nothing leaves no page to pick.
        [Fact]
        public void ThePagePickerOffersNoPageWhenNothingIsFound()
        {
            using (var pager = new PagerControl())
            {
                Set(pager, "PageCount", 3);
                Set(pager, "PageCount", 0);
                var pages = (Infragistics.Win.UltraWinEditors.UltraComboEditor)typeof(PagerControl).GetField("cmbPages", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pager);
                Assert.Equal(0, pages.Items.Count);
            }
        }
    }
}
