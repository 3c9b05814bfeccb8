/*
 * Holds the products shown on the coupon page and serves them as bindable, paged views. There are
 * two independent pagers. PageIndex pages through all products' distinct coupons at 12 per page.
 * PageProductIndex pages through the Items rows, with PageProductSize rows per page. Every view
 * property builds a new collection on each read, and change notifications name the property to
 * re-read. Set replaces the products and subscribes to each one's PropertyChanged, which is passed
 * on as Products and ItemsPaged changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace MelreVex.Wireless.Client.Sales
{
    public class Domain : INotifyPropertyChanged
    {
        private int pageProductIndex;
        private int pageProductSize;
        private int pageIndex;

        private List<Coupon> _coupons = new List<Coupon>();
        private List<CouponProduct> _products = new List<CouponProduct>();

        public Domain()
        {
            // The order matters. The PageProductSize setter may move pageProductIndex, so
            // PageProductIndex is assigned last and resets it to 1. With no products PageCount is
            // 1, so PageIndex becomes 1.
            PageIndex = 1;
            PageProductSize = 20;
            PageProductIndex = 1;
        }

        public ObservableCollection<Coupon> CouponsPage
        {
            get 
            {
                const int _countCouponOnPage = 12;
                // For example, a PageIndex of 2 skips the first 12 coupons and takes the next 12.
                return new ObservableCollection<Coupon>(_products.SelectMany(p => p.Coupons).Skip((PageIndex - 1) * _countCouponOnPage).Take(_countCouponOnPage));
            }
        }

        public ObservableCollection<CouponProduct> Products
        {
            get
            {
                return new ObservableCollection<CouponProduct>(_products);
            }
        }

        public ObservableCollection<Item> Items
        {
            get
            {
                List<Item> items = new List<Item>();
                // Each product row is followed by rows for its selected coupons. Product rows
                // carry the product's discount, and coupon rows carry the coupon's value as
                // Amount.
                foreach (CouponProduct product in _products)
                {
                    items.Add(new Item()
                    {
                        Tag = product,
                        Quantity = product.Quantity,
                        Amount = product.ExtendedPrice,
                        Discount = product.Discount,
                        Name = product.Name
                    });

                    items.AddRange(
                        product.SelectedCoupons.Select(
                            coupon => new Item()
                                {
                                    Tag = coupon,
                                    Quantity = coupon.ApplyingQuantity,
                                    Amount = coupon.DiscountValue,
                                    Name = coupon.CouponName
                                }
                        )
                    );
                }
                return new ObservableCollection<Item>(items);
            }
        }

        public ObservableCollection<Item> ItemsPaged
        {
            get 
            {
                // With a PageProductSize of 20, a PageProductIndex of 2 gives rows 21 to 40.
                return new ObservableCollection<Item>(Items.Skip((PageProductIndex - 1) * PageProductSize).Take(PageProductSize));
            }
        }

        public void Set(IList<CouponProduct> lstProducts)
        {
            // Clear unsubscribes the old products first, so they stop passing their changes on to
            // this domain.
            Clear();
            _products.AddRange(lstProducts);
            foreach (var product in _products)
            {
                product.PropertyChanged += ProductChanged;
            }
            NotifyPropertyChanged("Coupons");
            NotifyPropertyChanged("CouponsPage");
            NotifyPropertyChanged("Products");
            // The page indexes are not reset here, so the views reopen at the current pages.
            NotifyPropertyChanged("ItemsPaged");
        }

        public void Clear()
        {
            foreach (var product in _products)
            {
                product.PropertyChanged -= ProductChanged;
            }
            // Clear raises no notifications of its own; Set raises them after refilling the list.
            _products.Clear();
        }

        private void ProductChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Products");
            NotifyPropertyChanged("ItemsPaged");
        }


        public int PageProductIndex
        {
            get
            {
                return this.pageProductIndex;
            }
            set
            {
                // Clamped to the range 1 to PageProductCount. With 25 rows at size 20 the count is
                // 2, so 0 becomes 1, 5 becomes 2 and 2 stays 2.
                if (1 > value || PageProductCount == 0)
                {
                    this.pageProductIndex = 1;
                }
                else
                {
                    if (PageProductCount < value)
                    {
                        this.pageProductIndex = PageProductCount;
                    }
                    else
                    {
                        this.pageProductIndex = value;
                    }
                }
                this.NotifyPropertyChanged("ItemsPaged");
            }
        }

        public int PageProductSize
        {
            get
            {
                return this.pageProductSize;
            }
            set
            {
                this.pageProductSize = value;
                // Setting the size recomputes ItemsPaged at the current index. If that page is
                // empty, the index drops by one and is not clamped here.
                if (ItemsPaged.Count == 0) 
                {
                    this.pageProductIndex--; 
                }
                this.NotifyPropertyChanged("ItemsPaged");
            }
        }

        public int PageProductCount
        {
            get
            {
                // Integer division plus one: 25 rows at size 20 give 25/20+1 = 2 pages. A size of
                // 0 is counted as 20.
                return (this.Items.Count() / (PageProductSize == 0 ? 20 : PageProductSize) + 1);
            }
            
        }

        public int PageIndex
        {
            get
            {
                return this.pageIndex;
            }
            set
            {
                // Same clamping rule as PageProductIndex, but checked against PageCount.
                if (1 > value || PageCount == 0)
                {
                    this.pageIndex = 1;
                }
                else
                {
                    if (PageCount < value)
                    {
                        this.pageIndex = PageCount;
                    }
                    else
                    {
                        this.pageIndex = value;
                    }
                }
                this.NotifyPropertyChanged("CouponsPage");
            }
        }

        public int PageCount
        {
            get 
            {
                const int _countCouponOnPage = 12;
                // Counts the distinct coupons of each product, so 30 coupons give 30/12+1 = 3
                // pages.
                return (_products.SelectMany(p => p.Coupons).Count() / _countCouponOnPage + 1);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    public class Item
    {
        public string Name { get; set; }

        public int Quantity { get; set; }

        public decimal Amount { get; set; }

        public decimal Discount { get; set; }

        public bool IsCanBeDeleted
        {
            get
            {
                // Product rows can always be deleted; coupon rows use the coupon's own flag.
                return (IsCoupon == false) || ((Tag as Coupon).IsCanBeDeleted);
            }
        }

        public bool IsProduct
        {
            get
            {
                return Tag is CouponProduct;
            }
        }

        public bool IsCoupon
        {
            get
            {
                return Tag is Coupon;
            }
        }

        /// <summary>
        /// Holds the CouponProduct or Coupon that the row was built from in Items.
        /// </summary>
        public object Tag { get; set; }
    }
}
