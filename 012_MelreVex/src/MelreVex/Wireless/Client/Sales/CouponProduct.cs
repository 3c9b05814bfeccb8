/*
 * Models one sale product together with the coupons it can take and those applied to it, and
 * raises change notifications so bindings refresh. _coupons holds one copy of each offered coupon
 * per unit of Quantity. SelectedCoupons is derived from that list until isLoaded turns true; after
 * that it returns _modifiedSelectedCoupons, which adds and removals edit directly. isLoaded goes
 * back to false when the modified list becomes empty. Removing a serial coupon also rolls back its
 * serial usage through the coupon service and strips the serial from the product name and the
 * sale-item description. CouponProductComparer treats products as equal when their UIDs match.
 */
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Business.Sales;
using ValnoLia.Contract.Coupons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace MelreVex.Wireless.Client.Sales
{
    public class CouponProductComparer : IEqualityComparer<CouponProduct>
    {
        /// <summary>
        /// Only UID is compared and every other field is ignored; both arguments must be non-null.
        /// </summary>
        public bool Equals(CouponProduct x, CouponProduct y)
        {
            return x.UID == y.UID;
        }

        public int GetHashCode(CouponProduct obj)
        {
            return obj.UID.GetHashCode();
        }
    }

    public class CouponProduct : INotifyPropertyChanged
    {
        #region Private Fields

        // list of coupons that product can take
        private List<Coupon> _coupons = new List<Coupon>();

        // list of coupons that are actually applied to the product
        private List<Coupon> _selectedCoupons = new List<Coupon>();

        /// <summary>
        /// This is the edited list that SelectedCoupons returns once isLoaded is true.
        /// AddPromoCoupon can make it the very same list instance as _selectedCoupons.
        /// </summary>
        private List<Coupon> _modifiedSelectedCoupons = new List<Coupon>();

        private decimal _unitPrice = 0;

        private const string _promoCode = " (Promo Code:";
        /// <summary>
        /// While false, SelectedCoupons is recomputed from _coupons. The first AddSelectedCoupon
        /// sets it true, and it returns to false when the modified list empties.
        /// </summary>
        private bool isLoaded = false;



        #endregion Private Fields

        #region Constructors

        public CouponProduct()
        {
            // Each product gets a fresh UID, so two separately built products never compare equal
            // unless UID is reassigned.
            this.UID = Guid.NewGuid();
            this._unitPrice = 0;
        }

        #endregion Constructors

        #region Public Methods

        public void AddCoupon(Coupon coupon)
        {
            // Adds one copy per unit, so a Quantity of 3 adds three copies and zero or negative
            // adds none. Set Quantity before calling this.
            for (int i = 0; i < Quantity; i++)
            {
                var c = new Coupon(coupon);
                c.PropertyChanged += CouponChanged;
                _coupons.Add(c);
            }
            NotifyPropertyChanged("SelectedCoupons");
            NotifyPropertyChanged("Coupons");
        }

        public void AddSelectedCoupon(Coupon coupon)
        {
            // Starts from a copy. The checks below may swap in the caller's original coupon, and
            // only while not loaded can the discount checks do so.
            var c = new Coupon(coupon);

            // discount now per product, selected highest percent coupon
            if (!isLoaded && coupon.IsDiscountPercent && coupon.DiscountValue > c.DiscountValue && _modifiedSelectedCoupons.Count == 0)
            {
                // if quatity is greater then 1 then discount value will be from coupon, else from product level  
                if (c.Product.Quantity > 1) //now this sharing between all products  
                    c.DiscountValue = coupon.DiscountValue;
                else
                   c = coupon;
            }

            if (!isLoaded && coupon.IsDiscountAmount && coupon.DiscountValue > c.DiscountValue && _modifiedSelectedCoupons.Count == 0)
            {
                c = coupon;
            }

            // Coupons with the bundled limit type keep the original even after loading.
            if (coupon.LimitType == CouponLimitEnum.Z)  //COUPON_LIMIT_BUNDLED
            {
                c = coupon;
            }

            // With an empty modified list OnlyAutoApplyIn returns true, so before loading the
            // original coupon is kept in that case.
            if (!isLoaded && OnlyAutoApplyIn())
            {
                c = coupon;
            }

            // Coupons with zero ApplyingQuantity are skipped, but isLoaded still turns true, so
            // SelectedCoupons switches to the modified list even if nothing was added.
            if (c.ApplyingQuantity != 0)
            {
                c.PropertyChanged += CouponChanged;
                _modifiedSelectedCoupons.Add(c);
            }
            isLoaded = true;

            NotifyPropertyChanged("SelectedCoupons");
            NotifyPropertyChanged("Coupons");

        }

        /// <summary>
        /// Returns true when every coupon in the modified list is automatically applied, and also
        /// when the list is empty.
        /// </summary>
        public bool OnlyAutoApplyIn()
        {
            foreach (var c in _modifiedSelectedCoupons)
            {
                if (!c.IsAutomaticallyApplied)
                {
                    return false;
                }
            }
            return true;
        }
        public void AddPromoCoupon(Coupon coupon)
        {
            // Acts only before loading; once isLoaded is true, the call changes nothing.
            if (!isLoaded)
            {
                foreach (var c in _selectedCoupons.ToList())
                {
                    if (c.IsBundledCoupon || c.IsBundledPlanCoupon)
                    {
                        // This assigns the list itself, not a copy, so later edits to either field
                        // show in both.
                        _modifiedSelectedCoupons = _selectedCoupons;
                    }

                    // Once the two lists are one, c is already in it.
                    if (!c.IsBundledCoupon && !c.IsBundledPlanCoupon && !_modifiedSelectedCoupons.Contains(c))
                    {
                        _modifiedSelectedCoupons.Add(c);
                        this.NotifyPropertyChanged("SelectedCoupons");
                        this.NotifyPropertyChanged("Coupons");
                    }
                }
            }
        }

        public void RemoveCoupon(Coupon coupon)
        {
            // Remove takes out a single matching entry, so when AddCoupon added several copies,
            // the others stay.
            _coupons.Remove(coupon);
            coupon.PropertyChanged -= CouponChanged;

            NotifyPropertyChanged("SelectedCoupons");
            NotifyPropertyChanged("Coupons");
        }

        public void RemoveSelectedCoupon(Coupon coupon)
        {
            if (!isLoaded)
            {
                // Sweep and Payout.
                _selectedCoupons.Remove(coupon);
            }
            else
            {
                // WO193658
                if (coupon.Product.AllCoupons.Where(c => coupon.UID == c.UID).Count() > 1)
                {
                    // If we remove a Free or Offer coupon we don't have to calculate the Coupons because the others Coupons shouldn't  be applied.
                    _modifiedSelectedCoupons.RemoveAll(c => c.UID == coupon.UID);
                }
                else
                {
                    // Remove and calculate the Coupons.
                    _modifiedSelectedCoupons.Remove(coupon);
                }

                // After any removal while loaded, every remaining coupon is marked as applying
                // again.
                _modifiedSelectedCoupons.ForEach(c => c.IsApplying = true);

                // An emptied list resets isLoaded, so the next read of SelectedCoupons rebuilds
                // the list from _coupons.
                if (_modifiedSelectedCoupons.Count() == 0)
                {
                    isLoaded = false;
                }
            }
            
            if (coupon.SerialCoupon != null)
            {
                // WO153348
                WirelessSystemDomain.CurrentWirelessDomain
                    .SessionManager.GetWirelessSvcClient<ICouponService>()
                    .ServiceOperation(o => o.RollBackSerialUsage(coupon.SerialCoupon.Id));

                // The description is edited before SerialCoupon is cleared, because
                // ModifyDescription reads the serial from it.
                ModifyDescription(coupon);
                coupon.SerialCoupon = null;
            }
            

            coupon.PropertyChanged -= CouponChanged;

            NotifyPropertyChanged("SelectedCoupons");
            NotifyPropertyChanged("Coupons");
        }

        private void ModifyDescription(Coupon coupon)
        {
            coupon.Product.Name = RemoveCouponSerialFromDescription(coupon.Product.Name, coupon.SerialCoupon.Serial);
            coupon.Product.SaleItem.Description = RemoveCouponSerialFromDescription(coupon.Product.SaleItem.Description, coupon.SerialCoupon.Serial);
        }

        private string RemoveCouponSerialFromDescription(string description, string serial)
        {
            // Cuts the serial together with a ", " before it or a "," after it. For example,
            // "Phone (Promo Code: A1, B2)" without B2 becomes "Phone (Promo Code: A1)". Without A1
            // that leaves "Phone (Promo Code: )", whose two characters after the marker are three
            // or fewer, so the whole suffix from promoPosition is cut and only "Phone" remains.
            var promoPosition = description.IndexOf(_promoCode);
            var serialPosition = description.IndexOf(serial ?? "");
            var quantity = serial.Length;
            var startPosition = serialPosition;
            if (description[startPosition - 2] == ',')
            {
                startPosition -= 2;
                quantity += 2;
            }
            if (description[startPosition + quantity] == ',')
            {
                quantity += 1;
            }
            description = description.Remove(startPosition, quantity);
            if (description.Contains(_promoCode))
            {
                if (description.Length - (promoPosition + _promoCode.Length) <= 3)
                    description = description.Remove(promoPosition);
            }
            return description;
        }

        /// <summary>
        /// Any change to a coupon is re-announced as SelectedCoupons and Products, and Domain
        /// passes those on to its own listeners.
        /// </summary>
        private void CouponChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("SelectedCoupons");
            NotifyPropertyChanged("Products");
        }

        #endregion Private Methods

        #region Public Properties

        public System.Guid UID { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public decimal Cost { get; set; }

        public decimal UnitPrice
        {
            get { return this._unitPrice; }
            set
            {
                this._unitPrice = value;
                this.NotifyPropertyChanged("UnitPrice");
            }
        }

        public decimal UnitPrice2 { get; set; }

        public decimal ExtendedPrice { get; set; }

        public int Quantity { get; set; }

        public decimal Discount { get; set; }

        public decimal Discount2 { get; set; }

        /// <summary>
        /// AllCoupons keeps every per-unit copy, while Coupons collapses them through
        /// CouponComparer. Each getter builds a new collection, so editing the result doesn't
        /// change the product.
        /// </summary>
        public ObservableCollection<Coupon> AllCoupons
        {
            get
            {
                return new ObservableCollection<Coupon>(_coupons);
            }
        }

        public ObservableCollection<Coupon> Coupons
        {
            get
            {
                return new ObservableCollection<Coupon>(_coupons.Distinct(new CouponComparer()));
            }
        }

        public ObservableCollection<Coupon> SelectedCoupons
        {
            get
            {
                if (!isLoaded)
                {
                    // While not loaded, each read rebuilds _selectedCoupons from the coupons that
                    // are processed, applying and not flagged for deletion.
                    _selectedCoupons = _coupons.Where(c => c.IsProcessed && c.IsApplying && !c.IsMustBeDeleted).ToList();
                    return new ObservableCollection<Coupon>(_selectedCoupons);
                }
                return new ObservableCollection<Coupon>(_modifiedSelectedCoupons);
            }
        }

        #endregion Public Properties

        public SaleItem SaleItem { get; set; }

        /// <summary>
        /// A negative quantity is a return: -2 formats as "-2", which contains a minus sign.
        /// </summary>
        public bool IsReturnProduct { get { return Quantity.ToString().Contains("-"); } }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
