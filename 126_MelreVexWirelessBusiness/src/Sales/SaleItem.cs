using System;
using System.Collections.Generic;
using System.Data;
using ValnoLia.Common.Calculation.Tax;
using CalcEntities = ValnoLia.Common.Calculation.Entities;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// One line of a receipt: the product sold or returned, its quantity, price, discounts and
	/// taxes, and the bundle, activation and trade-in data the register keeps with it.
	/// </summary>
	[Serializable]
	public class SaleItem : BusinessEntity
	{
		#region "tax configuration"
		/// <summary>
		/// How the store computes sales tax (the "Sales.MethodOfTaxCalculation" setting):
		/// First and Third take the price after discount, First and Second after equipment rebate.
		/// </summary>
		public enum MethodOfTaxCalculationType
		{
			None = 0,
			First = 1,
			Second = 2,
			Third = 3,
			EachLine = 4
		}

		/// <summary>
		/// Reads the store's method of tax calculation.
		/// </summary>
		public delegate MethodOfTaxCalculationType GetValueMethodOfTaxCalculationDelegate();

		/// <summary>
		/// Reads the store's tax option (the "Sales.TaxOption" setting).
		/// </summary>
		public delegate bool GetValueTaxOptionDelegate();

		/// <summary>
		/// Set once by the register (CashRegisterProcessComponent) to its configuration reader.
		/// </summary>
		public static GetValueMethodOfTaxCalculationDelegate GetValueMethodOfTaxCalculation;

		/// <summary>
		/// Set once by the register (CashRegisterProcessComponent) to its configuration reader.
		/// </summary>
		public static GetValueTaxOptionDelegate GetValueTaxOption;

		/// <summary>
		/// The method of tax calculation from the register's reader; EachLine while none is set.
		/// </summary>
		public static MethodOfTaxCalculationType Internal_GetValueMethodOfTaxCalculation()
		{
			GetValueMethodOfTaxCalculationDelegate reader = GetValueMethodOfTaxCalculation;
			return reader == null ? MethodOfTaxCalculationType.EachLine : reader();
		}

		/// <summary>
		/// The tax option from the register's reader; false while none is set.
		/// </summary>
		public static bool Internal_GetValueTaxOption()
		{
			GetValueTaxOptionDelegate reader = GetValueTaxOption;
			return reader != null && reader();
		}

		/// <summary>
		/// Rounds an amount to cents, halves away from zero.
		/// </summary>
		public static decimal RoundValue(decimal value)
		{
			return Math.Round(value, 2, MidpointRounding.AwayFromZero);
		}
		#endregion

		#region "private fields"
		private ProductDescription _productDescription;
		private ProductDescription _productDescriptionActivation;
		private ProductDescription _productDescriptionProductManager;
		private int _saleItemID;
		private int _productID;
		private string _productType = string.Empty;
		private string _description = string.Empty;
		private string _lookUp = string.Empty;
		private string _serial;
		private int _quantity = 1;
		private decimal _unitPrice;
		private decimal _unitPriceOriginal;
		private decimal? _extendedPrice;
		private decimal _discount;
		private decimal _couponDiscount;
		private string _discounts;
		private decimal _equipmentRebate;
		private decimal _productCost;
		private decimal _financedAmount;
		private decimal _activatedPhoneRetailPrice;
		private double _tax;
		private double _activatedReturnPhoneTaxValue;
		private Tuple<int, decimal, decimal>[] _taxList;
		private Tuple<int, decimal, decimal, decimal, decimal>[] _capTaxList;
		private bool _isTaxInclude;
		private bool _isTaxUsed = true;
		private MethodOfTaxCalculationType _valueMethodOfTaxCalculation;
		private bool _valueTaxOption;
		private int _bundleID;
		private int _bundleIDInternal;
		private int _cartBundleId = -1;
		private Guid _siBundleID = Guid.Empty;
		private Guid _fruBundle = Guid.Empty;
		private bool _allowRemoveFromBundle = true;
		private Guid _reasonCode = Guid.Empty;
		private string _reasonCodeName;
		private object _realID;
		private int _transactionID;
		private int _departmentId;
		private int _systemCategory;
		private bool _isCompleted;
		private bool _isReturnItem;
		private bool _isActivatedPhone;
		private int _isActivatedPhoneReturn;
		private bool _isPhoneActivatedforCoupons;
		private bool _isCarrierCompensated;
		private bool _isTradeInProduct;
		private int _tradeInGradeCode = -1;
		private string _tradeInGradeCodeName;
		private bool _edlpPrice;
		private bool _withSuggestItems = true;
		private object _suggestItemMasterProductID;
		private object _masterProductID;
		private string _masterProductSerial;
		private object _linkedSIM;
		private string _linkedSIMSerial;
		private bool _linkSimFreeSell;
		private bool _linkSimFreeReceive;
		private string _phoneNumber;
		private string _activationInfo;
		private string _quavonixId;
		private DataTable _receiptProducts;
		private List<int> _couponSerialIds;
		#endregion

		/// <summary>
		/// Raised after <see cref="TaxList"/> or <see cref="CapTaxList"/> changed.
		/// </summary>
		[field: NonSerialized]
		internal event EventHandler TaxListChanged;

		#region "constructors"
		public SaleItem()
		{
			// A new line takes the store's tax settings as they are now.
			_valueMethodOfTaxCalculation = Internal_GetValueMethodOfTaxCalculation();
			_valueTaxOption = Internal_GetValueTaxOption();
		}

		/// <summary>
		/// A new line; in an exchange the line starts as a returned item.
		/// </summary>
		public SaleItem(bool isReturnItem)
			: this()
		{
			_isReturnItem = isReturnItem;
		}
		#endregion

		#region "product"
		/// <summary>
		/// The product sold on this line; a <see cref="Sales.ProductDescription"/> used as the line
		/// is its own product until another is set.
		/// </summary>
		public ProductDescription ProductDescription
		{
			get { return _productDescription ?? (this as ProductDescription); }
			set { SetField(ref _productDescription, value); }
		}

		/// <summary>
		/// The product as the activation priced it (kept to restore prices after an activation).
		/// </summary>
		public ProductDescription GetProductDescriptionActivation()
		{
			return _productDescriptionActivation;
		}

		public void SetProductDescriptionActivation(ProductDescription productDescription)
		{
			_productDescriptionActivation = productDescription;
		}

		/// <summary>
		/// The product as the product manager priced it (the regular sale and minimum prices).
		/// </summary>
		public ProductDescription GetProductDescriptionProductManager()
		{
			return _productDescriptionProductManager;
		}

		public void SetProductDescriptionProductManager(ProductDescription productDescription)
		{
			_productDescriptionProductManager = productDescription;
		}

		/// <summary>
		/// The line's number on the receipt.
		/// </summary>
		public int SaleItemID
		{
			get { return _saleItemID; }
			set { SetField(ref _saleItemID, value); }
		}

		public int ProductID
		{
			get { return _productID; }
			set { SetField(ref _productID, value); }
		}

		/// <summary>
		/// The kind of line: "PRD" a product, "ACT" an activation.
		/// </summary>
		public string ProductType
		{
			get { return _productType; }
			set { SetField(ref _productType, value); }
		}

		public string Description
		{
			get { return _description; }
			set { SetField(ref _description, value); }
		}

		/// <summary>
		/// What the cashier typed or scanned to find the product.
		/// </summary>
		public string LookUp
		{
			get { return _lookUp; }
			set { SetField(ref _lookUp, value); }
		}

		public string Serial
		{
			get { return _serial; }
			set { SetField(ref _serial, value); }
		}

		public int DepartmentId
		{
			get { return _departmentId; }
			set { SetField(ref _departmentId, value); }
		}

		public int SystemCategory
		{
			get { return _systemCategory; }
			set { SetField(ref _systemCategory, value); }
		}
		#endregion

		#region "amounts"
		/// <summary>
		/// Units sold; negative on a return.
		/// </summary>
		public int Quantity
		{
			get { return _quantity; }
			set
			{
				if (SetField(ref _quantity, value))
					_extendedPrice = null;
			}
		}

		public decimal UnitPrice
		{
			get { return _unitPrice; }
			set
			{
				if (SetField(ref _unitPrice, value))
					_extendedPrice = null;
			}
		}

		/// <summary>
		/// The unit price the line had before the cashier changed it (its product's price where
		/// none was set: the register copies a looked-up product's fields to its line).
		/// </summary>
		public decimal UnitPriceOriginal
		{
			get { return _unitPriceOriginal != 0 || _productDescription == null ? _unitPriceOriginal : _productDescription.UnitPriceOriginal; }
			set { SetField(ref _unitPriceOriginal, value); }
		}

		/// <summary>
		/// The line amount before discounts: unit price times quantity, unless a stored amount
		/// (from a receipt being returned) was set; a new price or quantity computes it again.
		/// </summary>
		public decimal ExtendedPrice
		{
			get { return _extendedPrice ?? RoundValue(_unitPrice * _quantity); }
			set
			{
				_extendedPrice = value;
				OnBusinessEntityChanged();
			}
		}

		public decimal Discount
		{
			get { return _discount; }
			set { SetField(ref _discount, value); }
		}

		public decimal CouponDiscount
		{
			get { return _couponDiscount; }
			set { SetField(ref _couponDiscount, value); }
		}

		/// <summary>
		/// The discounts applied to the line, as the register lists them.
		/// </summary>
		public string Discounts
		{
			get { return _discounts; }
			set { SetField(ref _discounts, value); }
		}

		public decimal EquipmentRebate
		{
			get { return _equipmentRebate; }
			set { SetField(ref _equipmentRebate, value); }
		}

		/// <summary>
		/// What the line costs the customer before tax: the extended price less the discount, the
		/// discount taking the sign of the quantity (a return gives it back).
		/// </summary>
		public decimal Cost
		{
			get { return ExtendedPrice - _discount * Math.Sign(_quantity); }
		}

		public decimal ProductCost
		{
			get { return _productCost; }
			set { SetField(ref _productCost, value); }
		}

		public decimal FinancedAmount
		{
			get { return _financedAmount; }
			set { SetField(ref _financedAmount, value); }
		}

		public decimal ActivatedPhoneRetailPrice
		{
			get { return _activatedPhoneRetailPrice; }
			set { SetField(ref _activatedPhoneRetailPrice, value); }
		}

		/// <summary>
		/// Whether the discount may be set: not negative, not more than the line amount, and not
		/// bringing the unit price below the product's minimum price.
		/// </summary>
		public bool CanSetDiscont(decimal discount)
		{
			if (discount < 0)
				return false;
			if (discount > Math.Abs(ExtendedPrice))
				return false;
			decimal minPrice = ProductDescription == null ? 0 : ProductDescription.MinPrice;
			if (minPrice > 0 && _quantity != 0)
				return _unitPrice - discount / Math.Abs(_quantity) >= minPrice;
			return true;
		}

		/// <summary>
		/// Whether the unit price may be set: not negative and within the product's minimum and
		/// maximum prices (a limit of zero or less is none).
		/// </summary>
		public bool CanSetUnitPrice(decimal unitPrice)
		{
			if (unitPrice < 0)
				return false;
			if (ProductDescription == null)
				return true;
			if (ProductDescription.MinPrice > 0 && unitPrice < ProductDescription.MinPrice)
				return false;
			if (ProductDescription.MaxPrice > 0 && unitPrice > ProductDescription.MaxPrice)
				return false;
			return true;
		}
		#endregion

		#region "taxes"
		/// <summary>
		/// The line's tax.
		/// </summary>
		public double Tax
		{
			get { return _tax; }
			set { SetField(ref _tax, value); }
		}

		/// <summary>
		/// The tax of an activated phone being returned (negative).
		/// </summary>
		public double ActivatedReturnPhoneTaxValue
		{
			get { return _activatedReturnPhoneTaxValue; }
			set { SetField(ref _activatedReturnPhoneTaxValue, value); }
		}

		/// <summary>
		/// The taxes of the line: tax id, percent, amount.
		/// </summary>
		public Tuple<int, decimal, decimal>[] TaxList
		{
			get { return _taxList; }
			set
			{
				if (SetField(ref _taxList, value))
					OnTaxListChanged();
			}
		}

		/// <summary>
		/// The capped taxes of the line: tax id, percent, amount, from amount, to amount.
		/// </summary>
		public Tuple<int, decimal, decimal, decimal, decimal>[] CapTaxList
		{
			get { return _capTaxList; }
			set
			{
				if (SetField(ref _capTaxList, value))
					OnTaxListChanged();
			}
		}

		private void OnTaxListChanged()
		{
			EventHandler handler = this.TaxListChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Whether the price includes the tax.
		/// </summary>
		public bool IsTaxInclude
		{
			get { return _isTaxInclude; }
			set { SetField(ref _isTaxInclude, value); }
		}

		/// <summary>
		/// Whether the line is taxed.
		/// </summary>
		public bool IsTaxUsed
		{
			get { return _isTaxUsed; }
			set { SetField(ref _isTaxUsed, value); }
		}

		public MethodOfTaxCalculationType valueMethodOfTaxCalculation
		{
			get { return _valueMethodOfTaxCalculation; }
			set { SetField(ref _valueMethodOfTaxCalculation, value); }
		}

		public bool valueTaxOption
		{
			get { return _valueTaxOption; }
			set { SetField(ref _valueTaxOption, value); }
		}

		/// <summary>
		/// Computes the line's taxes again from its tax rates, with the price taken as tax
		/// included when <see cref="IsTaxInclude"/> is set, and stores the amounts in
		/// <see cref="TaxList"/> and their sum in <see cref="Tax"/>.
		/// </summary>
		/// <returns>True when the tax changed.</returns>
		public bool DoIncludeTax(TaxCalculator taxCalculator)
		{
			if (taxCalculator == null || _taxList == null || _taxList.Length == 0)
				return false;

			List<CalcEntities.Tax> taxes = new List<CalcEntities.Tax>();
			foreach (Tuple<int, decimal, decimal> tax in _taxList)
			{
				// The placeholder with id -1 only marks the taxes as computed.
				if (tax.Item1 < 0)
					continue;
				CalcEntities.Tax entry = new CalcEntities.Tax();
				entry.Id = tax.Item1;
				entry.Percent = tax.Item2;
				taxes.Add(entry);
			}
			if (taxes.Count == 0)
				return false;

			CalcEntities.Tax[] result = taxCalculator.Calculate(ToProductItem(), taxes, _isTaxInclude);
			Tuple<int, decimal, decimal>[] newList = new Tuple<int, decimal, decimal>[result.Length];
			decimal total = 0;
			for (int i = 0; i < result.Length; i++)
			{
				decimal amount = TaxCalculator.RoundValue(result[i].TaxAmount);
				newList[i] = Tuple.Create(result[i].Id, result[i].Percent, amount);
				total += amount;
			}

			double newTax = (double)total;
			bool changed = newTax != _tax;
			TaxList = newList;
			Tax = newTax;
			return changed;
		}

		/// <summary>
		/// The line as the tax calculator takes it (as the register builds it for the receipt).
		/// </summary>
		internal CalcEntities.ProductItem ToProductItem()
		{
			CalcEntities.ProductItem item = new CalcEntities.ProductItem();
			int realID;
			item.Id = _realID != null && int.TryParse(Convert.ToString(_realID), out realID) ? realID : _productID;
			item.Quantity = _quantity;
			item.UnitPrice = _unitPrice;
			item.RetailPrice = _activatedPhoneRetailPrice;
			item.ProductCost = _productCost;
			item.DiscountAmount = _discount + _couponDiscount;
			item.EquipmentRebateAmount = _equipmentRebate;
			item.Serial = _serial;
			item.Taxable = _isTaxUsed;
			item.IsActivation = _isActivatedPhone || _isActivatedPhoneReturn > 0;
			item.IsFinanced = ProductDescription != null && ProductDescription.IsFinanced;
			item.EdlpPrice = _edlpPrice;
			item.SystemCategory = ProductDescription != null && !ReferenceEquals(ProductDescription, this) ? ProductDescription.SystemCategory : _systemCategory;
			item.TaxList = _taxList;
			return item;
		}
		#endregion

		#region "bundles"
		public int BundleID
		{
			get { return _bundleID; }
			set { SetField(ref _bundleID, value); }
		}

		/// <summary>
		/// The bundle the register made of lines sold together (phone and SIM, warranty).
		/// </summary>
		public int BundleIDInternal
		{
			get { return _bundleIDInternal; }
			set { SetField(ref _bundleIDInternal, value); }
		}

		/// <summary>
		/// The web cart bundle of the line; -1 when none.
		/// </summary>
		public int CartBundleId
		{
			get { return _cartBundleId; }
			set { SetField(ref _cartBundleId, value); }
		}

		public Guid SI_BundleID
		{
			get { return _siBundleID; }
			set { SetField(ref _siBundleID, value); }
		}

		/// <summary>
		/// The FRU (trade-in swap) bundle of the line.
		/// </summary>
		public Guid FruBundle
		{
			get { return _fruBundle; }
			set { SetField(ref _fruBundle, value); }
		}

		public bool AllowRemoveFromBundle
		{
			get { return _allowRemoveFromBundle; }
			set { SetField(ref _allowRemoveFromBundle, value); }
		}

		public bool WithSuggestItems
		{
			get { return _withSuggestItems; }
			set { SetField(ref _withSuggestItems, value); }
		}

		/// <summary>
		/// The product whose suggested item this line is, or null.
		/// </summary>
		public object SuggestItemMasterProductID
		{
			get { return _suggestItemMasterProductID; }
			set { SetField(ref _suggestItemMasterProductID, value); }
		}

		public object MasterProductID
		{
			get { return _masterProductID; }
			set { SetField(ref _masterProductID, value); }
		}

		public string MasterProductSerial
		{
			get { return _masterProductSerial; }
			set { SetField(ref _masterProductSerial, value); }
		}

		public object LinkedSIM
		{
			get { return _linkedSIM; }
			set { SetField(ref _linkedSIM, value); }
		}

		public string LinkedSIMSerial
		{
			get { return _linkedSIMSerial; }
			set { SetField(ref _linkedSIMSerial, value); }
		}

		public bool LinkSimFreeSell
		{
			get { return _linkSimFreeSell; }
			set { SetField(ref _linkSimFreeSell, value); }
		}

		public bool LinkSimFreeReceive
		{
			get { return _linkSimFreeReceive; }
			set { SetField(ref _linkSimFreeReceive, value); }
		}
		#endregion

		#region "state"
		/// <summary>
		/// Whether the cashier finished entering the line.
		/// </summary>
		public bool IsCompleted
		{
			get { return _isCompleted; }
			set { SetField(ref _isCompleted, value); }
		}

		/// <summary>
		/// Whether the line has a product and a quantity.
		/// </summary>
		public bool IsValidProperties
		{
			get { return ProductDescription != null && _quantity != 0; }
		}

		public bool IsReturnItem
		{
			get { return _isReturnItem; }
			set { SetField(ref _isReturnItem, value); }
		}

		public Guid ReasonCode
		{
			get { return _reasonCode; }
			set { SetField(ref _reasonCode, value); }
		}

		public string ReasonCodeName
		{
			get { return _reasonCodeName; }
			set { SetField(ref _reasonCodeName, value); }
		}

		/// <summary>
		/// The id of the sold line this line returns, or null.
		/// </summary>
		public object RealID
		{
			get { return _realID; }
			set { SetField(ref _realID, value); }
		}

		public int TransactionID
		{
			get { return _transactionID; }
			set { SetField(ref _transactionID, value); }
		}

		/// <summary>
		/// The products of the receipt being returned.
		/// </summary>
		public DataTable ReceiptProducts
		{
			get { return _receiptProducts; }
			set { SetField(ref _receiptProducts, value); }
		}

		public List<int> CouponSerialIds
		{
			get { return _couponSerialIds; }
			set { SetField(ref _couponSerialIds, value); }
		}

		/// <summary>
		/// Checks the line against its product's rules before tender.
		/// </summary>
		/// <param name="isNewDiscountMode">Discounts come from coupons and are checked with them,
		/// so only the unit price is held to the minimum price.</param>
		/// <exception cref="ProductValidationError">The line breaks a rule.</exception>
		public void CheckValidateSaleItem(bool isNewDiscountMode)
		{
			if (ProductDescription == null)
				throw new ProductValidationError(string.Format("Line {0}: no product is selected.", _saleItemID));
			string name = !string.IsNullOrEmpty(_description) ? _description
				: !string.IsNullOrEmpty(ProductDescription.ShortDescription) ? ProductDescription.ShortDescription
				: string.Format("Product {0}", _productID);
			if (_quantity == 0)
				throw new ProductValidationError(string.Format("{0}: the quantity is zero.", name));
			if (_unitPrice < 0)
				throw new ProductValidationError(string.Format("{0}: the price is negative.", name));
			if (ProductDescription.MaxPrice > 0 && _unitPrice > ProductDescription.MaxPrice)
				throw new ProductValidationError(string.Format("{0}: the price {1:C} is above the maximum price {2:C}.", name, _unitPrice, ProductDescription.MaxPrice));
			if (_quantity > 0 && ProductDescription.MinPrice > 0)
			{
				decimal netPrice = isNewDiscountMode ? _unitPrice : _unitPrice - _discount / _quantity;
				if (netPrice < ProductDescription.MinPrice)
					throw new ProductValidationError(string.Format("{0}: the price {1:C} is below the minimum price {2:C}.", name, netPrice, ProductDescription.MinPrice));
			}
			if (!isNewDiscountMode && Math.Abs(_discount) > Math.Abs(ExtendedPrice))
				throw new ProductValidationError(string.Format("{0}: the discount is greater than the amount.", name));
		}
		#endregion

		#region "activation and trade-in"
		public bool IsActivatedPhone
		{
			get { return _isActivatedPhone; }
			set { SetField(ref _isActivatedPhone, value); }
		}

		/// <summary>
		/// Greater than zero when the line returns an activated phone.
		/// </summary>
		public int IsActivatedPhoneReturn
		{
			get { return _isActivatedPhoneReturn; }
			set { SetField(ref _isActivatedPhoneReturn, value); }
		}

		public bool IsPhoneActivatedforCoupons
		{
			get { return _isPhoneActivatedforCoupons; }
			set { SetField(ref _isPhoneActivatedforCoupons, value); }
		}

		public bool IsCarrierCompensated
		{
			get { return _isCarrierCompensated; }
			set { SetField(ref _isCarrierCompensated, value); }
		}

		public bool IsTradeInProduct
		{
			get { return _isTradeInProduct; }
			set { SetField(ref _isTradeInProduct, value); }
		}

		/// <summary>
		/// The trade-in grade of the line; -1 (undefined) when none.
		/// </summary>
		public int TradeInGradeCode
		{
			get { return _tradeInGradeCode; }
			set { SetField(ref _tradeInGradeCode, value); }
		}

		public string TradeInGradeCodeName
		{
			get { return _tradeInGradeCodeName; }
			set { SetField(ref _tradeInGradeCodeName, value); }
		}

		/// <summary>
		/// Whether the price comes from an EDLP (every-day-low-price) list.
		/// </summary>
		public bool EdlpPrice
		{
			get { return _edlpPrice; }
			set { SetField(ref _edlpPrice, value); }
		}

		public string PhoneNumber
		{
			get { return _phoneNumber; }
			set { SetField(ref _phoneNumber, value); }
		}

		/// <summary>
		/// The activation's data, fields separated by '|'.
		/// </summary>
		public string ActivationInfo
		{
			get { return _activationInfo; }
			set { SetField(ref _activationInfo, value); }
		}

		public string QUAVONIXId
		{
			get { return _quavonixId; }
			set { SetField(ref _quavonixId, value); }
		}
		#endregion

		/// <summary>
		/// A copy of the line with copies of its products.
		/// </summary>
		public override object Clone()
		{
			SaleItem copy = (SaleItem)base.Clone();
			copy.TaxListChanged = null;
			if (_productDescription != null && !ReferenceEquals(_productDescription, this))
				copy._productDescription = (ProductDescription)_productDescription.Clone();
			return copy;
		}

		/// <summary>
		/// Detaches every listener; the line must not be used afterwards.
		/// </summary>
		public override void Dispose()
		{
			this.TaxListChanged = null;
			base.Dispose();
		}
	}
}
