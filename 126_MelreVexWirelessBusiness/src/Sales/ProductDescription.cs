using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// The product of a sale line as the register found it: identity, prices and limits, taxes,
	/// serials, the device and SIM it is linked to, and the activation or service data it carries.
	/// </summary>
	[Serializable]
	public class ProductDescription : BusinessEntity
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
		private int _productID;
		private string _upc;
		private string _upcAlias;
		private string _sku;
		private string _shortDescription;
		private string _active = "Y";
		private int _storeID;
		private int _departmentId;
		private int _systemCategory;
		private int _productLastVersionID;
		private int _quantity;
		private decimal _salePrice;
		private decimal _realSalePrice;
		private decimal _minPrice;
		private decimal _realMinPrice;
		private decimal _maxPrice;
		private decimal _productCost;
		private decimal _discount;
		private string _discounts;
		private decimal _equipmentRebate;
		private decimal _mrc;
		private int _taxCode;
		private double _taxValue;
		private double _originalTaxValue;
		private bool _isTaxable;
		private int _isAllowedTaxChange;
		private int _methodOfTax;
		private bool _valueOfTax;
		private Tuple<int, decimal, decimal>[] _taxList;
		private string _serial;
		private string _serial2;
		private string _serial3;
		private string _serial4;
		private Guid _guidID = Guid.Empty;
		private Guid _guidLinkedID = Guid.Empty;
		private int _bundleID;
		private object _masterProductID;
		private string _masterProductSerial;
		private object _linkedSIM;
		private object _linkedSIMProductId;
		private string _linkedSIMSerial;
		private bool _linkSimFreeSell;
		private bool _linkSimFreeReceive;
		private string _extServiceinfo = "";
		private string _serviceinfo;
		private bool _isFinanced;
		private bool _isProfit;
		private bool _isTradeInProduct;
		private string _reasonCodeName;
		private string _tradeInGradeCodeName;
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

		public int ProductID
		{
			get { return _productID; }
			set { SetField(ref _productID, value); }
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

		public int DepartmentId
		{
			get { return _departmentId; }
			set { SetField(ref _departmentId, value); }
		}

		/// <summary>
		/// The product's system category (1 cell phone, 2 SIM, ...).
		/// </summary>
		public int SystemCategory
		{
			get { return _systemCategory; }
			set { SetField(ref _systemCategory, value); }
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
		/// Units; negative on a return.
		/// </summary>
		public int Quantity
		{
			get { return _quantity; }
			set { SetField(ref _quantity, value); }
		}

		public decimal SalePrice
		{
			get { return _salePrice; }
			set { SetField(ref _salePrice, value); }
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

		public decimal ProductCost
		{
			get { return _productCost; }
			set { SetField(ref _productCost, value); }
		}

		public decimal Discount
		{
			get { return _discount; }
			set { SetField(ref _discount, value); }
		}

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

		/// <summary>
		/// The taxes: tax id, percent, amount.
		/// </summary>
		public Tuple<int, decimal, decimal>[] TaxList
		{
			get { return _taxList; }
			set { SetField(ref _taxList, value); }
		}

		public string Serial
		{
			get { return _serial; }
			set { SetField(ref _serial, value); }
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

		public int BundleID
		{
			get { return _bundleID; }
			set { SetField(ref _bundleID, value); }
		}

		/// <summary>
		/// The device a SIM is linked to, or null.
		/// </summary>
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

		/// <summary>
		/// The SIM product linked to a device, or null.
		/// </summary>
		public object LinkedSIM
		{
			get { return _linkedSIM; }
			set { SetField(ref _linkedSIM, value); }
		}

		/// <summary>
		/// The SIM product linked to a device, or null.
		/// </summary>
		public object LinkedSIMProductId
		{
			get { return _linkedSIMProductId; }
			set { SetField(ref _linkedSIMProductId, value); }
		}

		public string LinkedSIMSerial
		{
			get { return _linkedSIMSerial; }
			set { SetField(ref _linkedSIMSerial, value); }
		}

		/// <summary>
		/// The linked SIM is sold free with the device.
		/// </summary>
		public bool LinkSimFreeSell
		{
			get { return _linkSimFreeSell; }
			set { SetField(ref _linkSimFreeSell, value); }
		}

		/// <summary>
		/// The linked SIM is received free with the device.
		/// </summary>
		public bool LinkSimFreeReceive
		{
			get { return _linkSimFreeReceive; }
			set { SetField(ref _linkSimFreeReceive, value); }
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

		public bool IsTradeInProduct
		{
			get { return _isTradeInProduct; }
			set { SetField(ref _isTradeInProduct, value); }
		}

		public string ReasonCodeName
		{
			get { return _reasonCodeName; }
			set { SetField(ref _reasonCodeName, value); }
		}

		public string TradeInGradeCodeName
		{
			get { return _tradeInGradeCodeName; }
			set { SetField(ref _tradeInGradeCodeName, value); }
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
