/*
 * Model classes for a coupon flow display. A DomainFlow holds products, each product holds sale or
 * return coupons, and the competitor info holds an amount, a coupon and a list of competitors. The
 * ObservableCollection properties are read-only and are created with their owner, so bindings see
 * items being added and removed without the collection ever being replaced.
 * ProductToColorConverter colors a product by whether its first coupon is a sale, and its static
 * helpers turn hex text into a WPF color.
 */
namespace WirelessClient.Coupons.UI
{
    using MelreVex.Wireless.Client.Sales;
    using MelreVex.Wireless.Client.Sales.Renovated.Coupons.Flow;
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class CompetitorFlowBase
    {
        private bool _isSelected;

        public string Name { get; set; }
        public bool IsChecked { get; set; }
    }

    public class CompetitorFlowCouponInfo
    {
        public CompetitorFlowCouponInfo()
        {
        }

        public decimal Amount
        {
            get; set;
        }

        public CouponFlowBase Coupon { get; set; }
        private System.Collections.ObjectModel.ObservableCollection<CompetitorFlowBase> _competitors = new System.Collections.ObjectModel.ObservableCollection<CompetitorFlowBase>();
        public System.Collections.ObjectModel.ObservableCollection<CompetitorFlowBase> Competitors
        {
            get
            {
                return this._competitors;
            }
        }
    }

    public class CompetitorFlowExisting : CompetitorFlowBase
    {
        public CompetitorFlowExisting()
        {
        }
    }

    public class CompetitorFlowNew : CompetitorFlowBase
    {
        public CompetitorFlowNew()
        {
        }
    }

    public class CouponFlowBase
    {
        public string Name { get; set; }
        public int Qty { get; set; }
        public decimal Sum { get; set; }
    }

    public class CouponFlowProduct
    {
        private System.Collections.ObjectModel.ObservableCollection<CouponFlowBase> _coupons = new System.Collections.ObjectModel.ObservableCollection<CouponFlowBase>();
        public CouponFlowProduct()
        {
        }

        public string ProductName { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<CouponFlowBase> Coupons
        {
            get
            {
                return this._coupons;
            }
        }
    }

    [System.Windows.Data.ValueConversion(typeof(CouponFlowProduct), typeof(System.Windows.Media.Color))]
    public class ProductToColorConverter : System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members

        /// <summary>
        /// The parameter holds two hex colors separated by '|', the first for sale products and the
        /// second for all others. A parameter of any other shape leaves both at the default Color,
        /// which is all zero and therefore transparent.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            CouponFlowProduct product = value as CouponFlowProduct;
            if (product == null)
            {
                return null;
            }

            System.Windows.Media.Color colorDiscount = new System.Windows.Media.Color();
            System.Windows.Media.Color colorReturn = new System.Windows.Media.Color();

            string parameterTmp = System.Convert.ToString(parameter);
            if (!string.IsNullOrEmpty(parameterTmp))
            {
                string[] parameters = parameterTmp.Split('|');
                if (2 == parameters.Length)
                {
                    colorDiscount = HexStringToColor(parameters[0]);
                    colorReturn = HexStringToColor(parameters[1]);
                }
            }


            // Only the first coupon decides: a product whose first coupon is a CouponSale gets the
            // discount color, and a product with an empty coupon list gets the return color.
            if ((product.Coupons != null) && (0 < product.Coupons.Count) && (product.Coupons[0] is CouponSale))
            {
                return colorDiscount;
            }
            else
            {
                return colorReturn;
            }
        }

        /// <summary>
        /// Conversion works one way only; ConvertBack returns null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Hex digits are extracted first and exactly six are required. So '#FF8000' gives red 255,
        /// green 128 and blue 0 at full opacity, while three-digit or eight-digit forms fall back
        /// to the default Color.
        /// </summary>
        public static System.Windows.Media.Color HexStringToColor(string hexColor)
        {
            string hc = ExtractHexDigits(hexColor);
            if (6 != hc.Length)
            {
                return new System.Windows.Media.Color();
            }

            string rs = hc.Substring(0, 2);
            string gs = hc.Substring(2, 2);
            string bs = hc.Substring(4, 2);

            System.Windows.Media.Color c = new System.Windows.Media.Color();
            // The pattern's \d also matches non-ASCII decimal digits, which byte.Parse with
            // HexNumber rejects; the catch turns that failure into the default Color.
            try
            {
                byte r = byte.Parse(rs, System.Globalization.NumberStyles.HexNumber);
                byte g = byte.Parse(gs, System.Globalization.NumberStyles.HexNumber);
                byte b = byte.Parse(bs, System.Globalization.NumberStyles.HexNumber);
                c = System.Windows.Media.Color.FromRgb(r, g, b);
            }
            catch
            {
                return new System.Windows.Media.Color();
            }

            return c;
        }

        /// <summary>
        /// Tests each character on its own against the hex-digit pattern and keeps only the
        /// matches. For example, '0x1A2B3C' becomes '01A2B3C' because only the x is dropped; that
        /// is seven digits, so it fails the length check in HexStringToColor.
        /// </summary>
        public static string ExtractHexDigits(string input)
        {
            // remove any characters that are not hex digits (like #)
            System.Text.RegularExpressions.Regex isHexDigit =
               new System.Text.RegularExpressions.Regex("[abcdefABCDEF\\d]+", System.Text.RegularExpressions.RegexOptions.Compiled);


            string newNum = "";
            foreach (char c in input)
            {
                if (isHexDigit.IsMatch(c.ToString()))
                    newNum += c.ToString();
            }
            return newNum;
        }
    }

    #region CouponFlow
    public class CouponFlowReturn : CouponFlowBase
    {
    }

    /// <summary>
    /// Being a CouponSale is what the converter tests to choose the discount color.
    /// </summary>
    public class CouponSale : CouponFlowBase
    {
        public bool IsChecked { get; set; }
    }

    public class DomainFlow
    {
        public System.Collections.ObjectModel.ObservableCollection<CouponFlowProduct> Products
        {
            get { return _products; }
        }

        public string Name { get; set; }
        public decimal Total { get => _total; }

        public DomainFlow()
        {
            _products.CollectionChanged += _products_CollectionChanged;
        }

        private void _products_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        private System.Collections.ObjectModel.ObservableCollection<CouponFlowProduct> _products = new System.Collections.ObjectModel.ObservableCollection<CouponFlowProduct>();
        private decimal _total;
    }
    #endregion
}
