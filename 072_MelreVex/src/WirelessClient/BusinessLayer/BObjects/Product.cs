/*
 * Holds one sale line's prices and keeps its per-unit price at or above a minimum sale price.
 * SetRowProduct loads the line from a grid row. After that, the SalePrice, Discount, TaxPercent
 * and ModeObject setters call Changed, which in Edit mode recomputes the extended price and then
 * either commits the change or rolls back to the last accepted values. Each outcome raises an
 * event, ChangedExtendedPrice or ExtendedPriceLessMinSalePrice, and ProductsCollection counts the
 * second. Turning TaxInclude on converts the tax-inclusive sale price to a pre-tax one and runs
 * the same check.
 */
using System;
using Infragistics.Win.UltraWinGrid;
using WirelessClient.BusinessLayer.Exceptions;

namespace WirelessClient.BusinessLayer.BObjects
{
    public class Product
    {
        /// <summary>
        /// Row key read from the grid's ID cell; Init does not reset it and no setter changes it.
        /// </summary>
        private int _id = 0;
        private decimal _salePrice;
        private decimal _minSalePrice;
        private decimal _discount;
        private decimal _tax;
        private decimal _DefaultTax;
        /// <summary>
        /// Sale price times the absolute quantity, less the discount once Changed has run in Edit
        /// mode; tax never enters it.
        /// </summary>
        private decimal _extendedPrice;
        private bool _taxInclude;

        /// <summary>
        /// The _old* fields hold the last accepted values, which Changed restores when a new value
        /// would put the unit price below MinSalePrice.
        /// </summary>
        private decimal _oldSalePrice;
        private decimal _oldExtendedPrice;
        private decimal _oldDiscount;

        private int _productID;

        public event EventHandler ChangedExtendedPrice;
        public event EventHandler ExtendedPriceLessMinSalePrice;

        /// <summary>
        /// Edit by default, so loads and setter calls are validated at once; in New mode Changed
        /// does nothing until ModeObject is set back to Edit.
        /// </summary>
        private Mode _mode = Mode.Edit;
        private int _quantity = 1;
        public enum Mode
        {
            New,
            Edit
        }
        public Product()
        {
            this.Init();
        }


        /// <summary>
        /// Resets every field except _id and _mode; the quantity returns to 1 so a fresh line
        /// counts one unit.
        /// </summary>
        private void Init()
        {
            _productID = -1;
            _salePrice = 0;
            _minSalePrice = 0;
            _discount = 0;
            _tax = 0;
            _DefaultTax=0;
            _extendedPrice = 0;
            _taxInclude = false;

            _oldSalePrice = 0;
            _oldExtendedPrice = 0;
            _oldDiscount = 0;
            _quantity = 1;
        }

        public Product(UltraGridRow ultraGridRow)
            : this()
        {
            this.SetRowProduct(ultraGridRow);
        }

        /// <summary>
        /// Does nothing while TaxInclude is on, so a tax-inclusive line keeps its converted prices.
        /// Null cells default to 0, except ProductID (-1) and Quantity (1), and the discount is
        /// stored as its absolute value.
        /// </summary>
        public void SetRowProduct(UltraGridRow ultraGridRow)
        {
            if (!_taxInclude)
            {
                this.Init();
                _id = (ultraGridRow.Cells["ID"].Value).GetType() != typeof(System.DBNull) ? Convert.ToInt32(ultraGridRow.Cells["ID"].Value) : 0;
                this.ProductID = (ultraGridRow.Cells["ProductID"].Value) is System.DBNull ? -1 : Convert.ToInt32(ultraGridRow.Cells["ProductID"].Value);
                _salePrice = (ultraGridRow.Cells["UnitPrice"].Value).GetType() != typeof(System.DBNull) ? Convert.ToDecimal(ultraGridRow.Cells["UnitPrice"].Value) : 0;
                _minSalePrice = (ultraGridRow.Cells["MinSalePrice"].Value).GetType() != typeof(System.DBNull) ? Convert.ToDecimal(ultraGridRow.Cells["MinSalePrice"].Value) : 0;
                _discount = (ultraGridRow.Cells["Discount"].Value).GetType() != typeof(System.DBNull) ? Math.Abs(Convert.ToDecimal(ultraGridRow.Cells["Discount"].Value)) : 0;
                _tax = (ultraGridRow.Cells["Tax"].Value).GetType() != typeof(System.DBNull) ? Convert.ToDecimal(ultraGridRow.Cells["Tax"].Value) : 0;
                _quantity = (ultraGridRow.Cells["Quantity"].Value).GetType() != typeof(System.DBNull) ? Convert.ToInt32(ultraGridRow.Cells["Quantity"].Value) : 1;

                // In Edit mode a unit price below the minimum is raised to it; for example,
                // UnitPrice 7 with MinSalePrice 8 loads as 8.
                if (_salePrice < _minSalePrice && this.ModeObject == Mode.Edit)
                {
                    _salePrice = _minSalePrice;
                }

                _oldSalePrice = _salePrice;
                // Gross amount before discount, e.g. 10.00 × |−2| = 20.00; in New mode it stays
                // this way because Changed returns without recalculating.
                _extendedPrice = _salePrice * Math.Abs(_quantity);

                // In Edit mode this subtracts the discount and checks the result. With a discount
                // of 4 on 2 × 10.00, the total is 16.00 and the unit price 8.00, which a minimum
                // of 8.00 accepts. With a discount of 6, the unit price is 7.00, so the line rolls
                // back to 20.00 with discount 0 and raises ExtendedPriceLessMinSalePrice.
                this.Changed();
            }
        }

        public int ID
        {
            get
            {
                return _id;
            }
        }

        public int ProductID
        {
            get
            {
                return this._productID;
            }
            set
            {
                this._productID = value;
            }
        }

        public decimal SalePrice
        {
            get
            {
                return _salePrice;
            }
            set
            {
                // The previous price is kept so Changed can restore it if the new one fails the
                // minimum check; in that case the getter goes on returning the old price.
                _oldSalePrice = _salePrice;
                _salePrice = value;
                this.Changed();
            }
        }

        public decimal MinSalePrice
        {
            get
            {
                return _minSalePrice;
            }
        }

        public decimal Discount
        {
            get
            {
                return _discount;
            }
            set
            {
                _oldDiscount = _discount;
                // Stored as an absolute value, so -5 and 5 give the same discount; a rejected
                // discount is put back to the last accepted one.
                _discount = Math.Abs(value);
                this.Changed();
            }
        }

        public bool TaxInclude
        {
            set
            {
                // Turning tax-inclusive pricing on recalculates once; assigning false turns it
                // off.
                if (value && !_taxInclude)
                {
                    _taxInclude = true;
                    this.RecalcSalePrice();
                }
                else
                {
                    _taxInclude = value;
                }
            }
            get
            {
                return _taxInclude;
            }
        }

        public decimal TaxPercent
        {
            get
            {
                return _tax;
            }
            set
            {
                // Tax does not enter the extended price, but this setter still runs Changed, which
                // re-validates the line and raises one of the two events.
                _tax = Math.Abs(value);
                this.Changed();
            }
        }

        public decimal DefaultTaxPercent
        {
            get
            {
                return _DefaultTax;
            }
            set
            {
                // Only stored; unlike TaxPercent, setting it runs no recalculation.
                _DefaultTax = Math.Abs(value);
            }
        }


        public decimal TaxAmount
        {
            get
            {
                // ExtendedPrice is built from the absolute quantity, so the sign comes from here.
                // For example, 16.00 at 8.25% gives 1.32, or -1.32 when the quantity is -2.
                if (this.Quantity < 0)
                {
                    return this.ExtendedPrice * this.TaxPercent / 100 * -1;

                }

                return this.ExtendedPrice * this.TaxPercent / 100;
            }
        }

        public decimal SaledPrice
        {
            get
            {
                // Adds the tax as a positive amount whatever the sign of the quantity, e.g. 16.00
                // + 1.32 = 17.32.
                return this.ExtendedPrice + Math.Abs(this.TaxAmount);
            }
        }

        public decimal ExtendedPrice
        {
            get
            {
                return this._extendedPrice;
            }

        }

        public int Quantity
        {
            get
            {
                return _quantity;
            }
        }

        public Mode ModeObject
        {
            set
            {
                _mode = value;
                // Only the switch to Edit runs Changed, so values set while in New mode are
                // checked against the minimum at that point.
                if (_mode == Mode.Edit)
                {
                    this.Changed();
                }
            }
            get
            {
                return _mode;
            }
        }

        private void Changed()
        {
            // In New mode nothing is recomputed and no event is raised.
            if (this.ModeObject == Mode.Edit)
            {
                _oldExtendedPrice = _extendedPrice;
                decimal pSalePrice = 0;


                _extendedPrice = (this.SalePrice * Math.Abs(this.Quantity)) - this.Discount;
                if (this.TaxInclude)
                {
                    // In tax-inclusive mode the converted unit price is compared as it is, without
                    // spreading the discount over the quantity.
                    pSalePrice = this.SalePrice;
                }
                else
                {
                    // Per-unit price after discount; for example 10.00 - 4.00/2 = 8.00. With a
                    // quantity of 0 the unit price is checked as it is.
                    pSalePrice = this.Quantity == 0 ? this.SalePrice : this.SalePrice - Convert.ToDecimal(this.Discount) / Convert.ToInt32(Math.Abs(this.Quantity));
                }

                if (pSalePrice < this.MinSalePrice)
                {
                    // Rolls back to the values saved before this change; the discount is restored
                    // only outside tax-inclusive mode. TaxInclude reads false afterwards, which
                    // also lets SetRowProduct load the row again.
                    _extendedPrice = _oldExtendedPrice;
                    _salePrice = _oldSalePrice;
                    if (!this.TaxInclude)
                    {
                        _discount = _oldDiscount;
                    }
                    _taxInclude = false;

                    if (this.ExtendedPriceLessMinSalePrice != null)
                    {
                        // Raised with null event data, so handlers must not read the EventArgs.
                        this.ExtendedPriceLessMinSalePrice(this, null);
                    }
                }
                else
                {
                    // The accepted values become the new rollback point.
                    _oldSalePrice = _salePrice;
                    _oldDiscount = _discount;
                    if (this.ChangedExtendedPrice != null)
                    {
                        this.ChangedExtendedPrice(this, null);
                    }
                }
            }
        }

        /// <summary>
        /// Strips tax from the current price as (price − discount) / ((100 + tax) / 100), then adds
        /// the discount back. For example, 108.00 with no discount at 8% gives 100.00. TaxPercent
        /// is stored as an absolute value, so the divisor is at least 1.
        /// </summary>
        private void RecalcSalePrice()
        {
            _oldSalePrice = this.SalePrice;

            decimal pSalePrice = (_oldSalePrice - this.Discount) / ((100 + this.TaxPercent) / 100);

            if (_taxInclude)
            {
                // The TaxInclude setter sets the flag before calling here, so the discount is
                // added back.
                pSalePrice += this.Discount;
            }

            // Goes through the SalePrice setter, so Changed validates the converted price and may
            // roll it back to the tax-inclusive one.
            this.SalePrice = pSalePrice;
        }
    }
}
