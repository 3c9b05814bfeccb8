using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The product of a sale line as the register found it: prices and limits, taxes, serials, and
	/// the activation or service data it carries. A looked-up product becomes the new line itself,
	/// so it is a <see cref="SaleItem"/> whose ProductDescription is itself.
	/// </summary>
	[Serializable]
	public partial class ProductDescription : SaleItem
	{
		/// <summary>
		/// System categories the register tests a product for.
		/// </summary>
		public static class ProductSystemCategory
		{
			/// <summary>Boost prepaid top-up.</summary>
			public const int BoostPrepaid = 12;
		}

		#region "private fields"
		private string _upc;
		private string _upcAlias;
		private string _sku;
		private string _shortDescription;
		private string _active = "Y";
		private int _storeID;
		private int _quantityInStore;
		private int _productLastVersionID;
		private decimal _salePrice;
		private decimal _realSalePrice;
		private decimal _minPrice;
		private decimal _realMinPrice;
		private decimal _maxPrice;
		private decimal _mrc;
		private int _taxCode;
		private double _taxValue;
		private double _originalTaxValue;
		private bool _isTaxable;
		private int _isAllowedTaxChange;
		private int _methodOfTax;
		private bool _valueOfTax;
		private string _serial2;
		private string _serial3;
		private string _serial4;
		private Guid _guidID = Guid.Empty;
		private Guid _guidLinkedID = Guid.Empty;
		private object _linkedSIMProductId;
		private string _extServiceinfo = "";
		private string _serviceinfo;
		private bool _isFinanced;
		private bool _isProfit;
		private string _contractTerms;
		private string _activationTypeName;
		private string _carrierName;
		private string _cellPhoneNumber;
		private string _esn;
		private string _sim;
		private string _phoneModel;
		private string _servicePlanName;
		private string _activationSpecialInstructString;
		private string _productInstructionsData;
		private string _productInstructionsDataProxy;
		private DateTime _activationCancelDate;
		private int _activationReasonCode;
		private string _activationReasonNote;
		#endregion

		public ProductDescription()
		{
		}

		public string UPC
		{
			get { return _upc; }
			set { SetField(ref _upc, value); }
		}

		public string UPCAlias
		{
			get { return _upcAlias; }
			set { SetField(ref _upcAlias, value); }
		}

		/// <summary>
		/// The vendor's stock keeping unit.
		/// </summary>
		public string SKU
		{
			get { return _sku; }
			set { SetField(ref _sku, value); }
		}

		public string ShortDescription
		{
			get { return _shortDescription; }
			set { SetField(ref _shortDescription, value); }
		}

		/// <summary>
		/// "Y" while the product is active.
		/// </summary>
		public string Active
		{
			get { return _active; }
			set { SetField(ref _active, value); }
		}

		/// <summary>
		/// The store the description was read for.
		/// </summary>
		public int StoreID
		{
			get { return _storeID; }
			set { SetField(ref _storeID, value); }
		}

		/// <summary>
		/// The store's stock of the product (of its serial, for a serial one) as the server answered it;
		/// the line the product becomes counts its own units (SaleItem's Quantity, one at first).
		/// </summary>
		public new int Quantity
		{
			get { return _quantityInStore; }
			set { SetField(ref _quantityInStore, value); }
		}

		/// <summary>
		/// The product's last version id in the catalog.
		/// </summary>
		public int ProductLastVersionID
		{
			get { return _productLastVersionID; }
			set { SetField(ref _productLastVersionID, value); }
		}

		/// <summary>
		/// The price the line is sold at: setting it sets the line's unit price and original unit
		/// price too (the register prices the lines it adds through it and checks a cashier's new
		/// unit price against the original).
		/// </summary>
		public decimal SalePrice
		{
			get { return _salePrice; }
			set { SetField(ref _salePrice, value); UnitPrice = UnitPriceOriginal = value; }
		}

		/// <summary>
		/// The sale price before an activation changed it.
		/// </summary>
		public decimal RealSalePrice
		{
			get { return _realSalePrice; }
			set { SetField(ref _realSalePrice, value); }
		}

		/// <summary>
		/// The lowest unit price the product may be sold at; zero when none.
		/// </summary>
		public decimal MinPrice
		{
			get { return _minPrice; }
			set { SetField(ref _minPrice, value); }
		}

		/// <summary>
		/// The minimum price before an activation changed it.
		/// </summary>
		public decimal RealMinPrice
		{
			get { return _realMinPrice; }
			set { SetField(ref _realMinPrice, value); }
		}

		/// <summary>
		/// The highest unit price the product may be sold at; zero when none.
		/// </summary>
		public decimal MaxPrice
		{
			get { return _maxPrice; }
			set { SetField(ref _maxPrice, value); }
		}

		/// <summary>
		/// The monthly recurring charge of an activation.
		/// </summary>
		public decimal MRC
		{
			get { return _mrc; }
			set { SetField(ref _mrc, value); }
		}

		public int TaxCode
		{
			get { return _taxCode; }
			set { SetField(ref _taxCode, value); }
		}

		/// <summary>
		/// The tax rate or amount the register computed for the product.
		/// </summary>
		public double TaxValue
		{
			get { return _taxValue; }
			set { SetField(ref _taxValue, value); }
		}

		/// <summary>
		/// The tax of the original sale, kept for a return.
		/// </summary>
		public double OriginalTaxValue
		{
			get { return _originalTaxValue; }
			set { SetField(ref _originalTaxValue, value); }
		}

		public bool IsTaxable
		{
			get { return _isTaxable; }
			set { SetField(ref _isTaxable, value); }
		}

		/// <summary>
		/// Greater than zero when the tax of the product may be changed (an activated phone).
		/// </summary>
		public int IsAllowedTaxChange
		{
			get { return _isAllowedTaxChange; }
			set { SetField(ref _isAllowedTaxChange, value); }
		}

		/// <summary>
		/// The method of tax calculation (SaleItem.MethodOfTaxCalculationType) as a number.
		/// </summary>
		public int MethodOfTax
		{
			get { return _methodOfTax; }
			set { SetField(ref _methodOfTax, value); }
		}

		/// <summary>
		/// The tax option.
		/// </summary>
		public bool valueOfTax
		{
			get { return _valueOfTax; }
			set { SetField(ref _valueOfTax, value); }
		}

		public string Serial2
		{
			get { return _serial2; }
			set { SetField(ref _serial2, value); }
		}

		public string Serial3
		{
			get { return _serial3; }
			set { SetField(ref _serial3, value); }
		}

		public string Serial4
		{
			get { return _serial4; }
			set { SetField(ref _serial4, value); }
		}

		public Guid GuidID
		{
			get { return _guidID; }
			set { SetField(ref _guidID, value); }
		}

		public Guid GuidLinkedID
		{
			get { return _guidLinkedID; }
			set { SetField(ref _guidLinkedID, value); }
		}

		/// <summary>
		/// The SIM product linked to a device, or null.
		/// </summary>
		public object LinkedSIMProductId
		{
			get { return _linkedSIMProductId; }
			set { SetField(ref _linkedSIMProductId, value); }
		}

		/// <summary>
		/// The external service of the product ("EXTSRVCODE:..."), empty when none.
		/// </summary>
		public string ExtServiceinfo
		{
			get { return _extServiceinfo; }
			set { SetField(ref _extServiceinfo, value); }
		}

		/// <summary>
		/// The service data of the line, fields separated by '^'.
		/// </summary>
		public string Serviceinfo
		{
			get { return _serviceinfo; }
			set { SetField(ref _serviceinfo, value); }
		}

		public bool IsFinanced
		{
			get { return _isFinanced; }
			set { SetField(ref _isFinanced, value); }
		}

		public bool IsProfit
		{
			get { return _isProfit; }
			set { SetField(ref _isProfit, value); }
		}

		public string ContractTerms
		{
			get { return _contractTerms; }
			set { SetField(ref _contractTerms, value); }
		}

		public string ActivationTypeName
		{
			get { return _activationTypeName; }
			set { SetField(ref _activationTypeName, value); }
		}

		public string CarrierName
		{
			get { return _carrierName; }
			set { SetField(ref _carrierName, value); }
		}

		public string CellPhoneNumber
		{
			get { return _cellPhoneNumber; }
			set { SetField(ref _cellPhoneNumber, value); }
		}

		public string ESN
		{
			get { return _esn; }
			set { SetField(ref _esn, value); }
		}

		public string SIM
		{
			get { return _sim; }
			set { SetField(ref _sim, value); }
		}

		public string PhoneModel
		{
			get { return _phoneModel; }
			set { SetField(ref _phoneModel, value); }
		}

		public string ServicePlanName
		{
			get { return _servicePlanName; }
			set { SetField(ref _servicePlanName, value); }
		}

		public string ActivationSpecialInstructString
		{
			get { return _activationSpecialInstructString; }
			set { SetField(ref _activationSpecialInstructString, value); }
		}

		/// <summary>
		/// The activation's instructions, fields separated by '^'.
		/// </summary>
		public string ProductInstructionsData
		{
			get { return _productInstructionsData; }
			set { SetField(ref _productInstructionsData, value); }
		}

		/// <summary>
		/// A saved copy of ProductInstructionsData.
		/// </summary>
		public string ProductInstructionsDataProxy
		{
			get { return _productInstructionsDataProxy; }
			set { SetField(ref _productInstructionsDataProxy, value); }
		}

		public DateTime ActivationCancelDate
		{
			get { return _activationCancelDate; }
			set { SetField(ref _activationCancelDate, value); }
		}

		public int ActivationReasonCode
		{
			get { return _activationReasonCode; }
			set { SetField(ref _activationReasonCode, value); }
		}

		public string ActivationReasonNote
		{
			get { return _activationReasonNote; }
			set { SetField(ref _activationReasonNote, value); }
		}

		/// <summary>
		/// A copy that belongs to no sale line.
		/// </summary>
		public override object Clone()
		{
			return base.Clone();
		}
	}
}
