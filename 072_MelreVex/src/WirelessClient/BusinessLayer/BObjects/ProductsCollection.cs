/*
 * Keeps a typed list of Product lines and sums their amounts on demand from each line's own
 * values. This collection subscribes to every added product's ExtendedPriceLessMinSalePrice event,
 * so every rejected price change raises a counter, including rejections caused by turning
 * TaxInclude on. Assigning TaxInclude resets that counter. Removing products through this class
 * unsubscribes them first.
 */
using System;
using System.Collections;

namespace WirelessClient.BusinessLayer.BObjects
{
    public class ProductsCollection : CollectionBase
    {
        private bool _taxInclude;
        private int _countProdectPriceLessMinAfterTaxInclude;
        /// <summary>
        /// Stored and returned only; nothing in this class reads it.
        /// </summary>
        private string _cashMode = "S";

        public ProductsCollection()
            : base()
        {
        }

        public string CashMode
        {
            set { this._cashMode = value; }
            get { return this._cashMode; }
        }

        public Product this[int index]
        {
            get
            {
                return List[index] as Product;
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Removing before adding keeps a single subscription from this collection even when the
        /// same product is added twice.
        /// </summary>
        public int Add(Product product)
        {
            product.ExtendedPriceLessMinSalePrice -= new EventHandler(ExtendedPriceLessMinSalePrice);
            product.ExtendedPriceLessMinSalePrice += new EventHandler(ExtendedPriceLessMinSalePrice);
            return List.Add(product);
        }

        /// <summary>
        /// RemoveAt and Clear hide the CollectionBase members, so they unsubscribe only when called
        /// through a ProductsCollection reference.
        /// </summary>
        public void RemoveAt(int index)
        {
            this[index].ExtendedPriceLessMinSalePrice -= new EventHandler(ExtendedPriceLessMinSalePrice);
            List.RemoveAt(index);
        }

        public void Clear()
        {
            foreach (Product product in this)
            {
                product.ExtendedPriceLessMinSalePrice -= new EventHandler(ExtendedPriceLessMinSalePrice);
            }
            List.Clear();
        }

        public decimal ExtendedPrice
        {
            get
            {
                decimal extendedPrice = 0;
                foreach (Product product in this)
                {
                    extendedPrice += product.ExtendedPrice;
                }
                return extendedPrice;
            }
        }

        /// <summary>
        /// Sums the absolute discounts stored on each line.
        /// </summary>
        public decimal Discount
        {
            get
            {
                decimal discount = 0;
                foreach (Product product in this)
                {
                    discount += product.Discount;
                }
                return discount;
            }
        }

        /// <summary>
        /// Lines with a negative quantity contribute negative tax and lower the sum.
        /// </summary>
        public decimal TaxAmount
        {
            get
            {
                decimal TaxAmount = 0;
                foreach (Product product in this)
                {
                    TaxAmount += product.TaxAmount;
                }
                return TaxAmount;
            }
        }

        /// <summary>
        /// Gross price before discount: each unit price times the absolute quantity, e.g. 10.00 × 2
        /// plus 5.00 × 1 gives 25.00.
        /// </summary>
        public decimal SalePrice
        {
            get
            {
                decimal salePrice = 0;
                foreach (Product product in this)
                {
                    salePrice += (product.SalePrice * Math.Abs(product.Quantity));
                }
                return salePrice;
            }
        }

        /// <summary>
        /// Sums SaledPrice, which always adds tax as a positive amount. When negative-quantity
        /// lines are present it therefore differs from ExtendedPrice plus TaxAmount.
        /// </summary>
        public decimal Total
        {
            get
            {
                decimal total = 0;

                foreach (Product product in this)
                {
                    total += product.SaledPrice;
                }
                return total; 
            }
        }
  
        public bool TaxInclude
        {
            set
            {
                // The counter restarts on every assignment. After setting true it holds how many
                // lines failed the minimum check during the conversion, and it keeps counting
                // later rejections until the next assignment.
                _countProdectPriceLessMinAfterTaxInclude = 0;

                _taxInclude = value;
                if (!_taxInclude)
                {
                    this._countProdectPriceLessMinAfterTaxInclude = 0;
                }
                foreach (Product product in this)
                {
                    // Lines whose ProductID is not positive, such as rows loaded with a null
                    // ProductID, are skipped.
                    if (product.ProductID > 0)
                    {
                        // Setting Product.TaxInclude to false turns tax-inclusive pricing off.
                        product.TaxInclude = value;
                    }
                }
    
            }
            get
            {
                return _taxInclude;
            }
        }

        private void ExtendedPriceLessMinSalePrice(object sender, EventArgs e)
        {
            this._countProdectPriceLessMinAfterTaxInclude += 1;
        }

        public int CountProdectPriceLessMinAfterTaxInclude
        {
            get
            {
                return this._countProdectPriceLessMinAfterTaxInclude;
            }
        }
    }
}
