using System;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// How a product was last sold (the product manager's answer for the ESN or SIM of a line
	/// being exchanged): price, discounts, cost and taxes, so that the return gives back the same.
	/// </summary>
	[Serializable]
	public class SoldProductInfo
	{
		private bool _valid;
		private int _productID;
		private decimal _unitPrice;
		private decimal _discount;
		private decimal _equipmentRebate;
		private decimal _productCost;
		private decimal _tax;
		private decimal _taxValue;
		private int _taxMethod;
		private bool _isSalesTaxOption;

		public SoldProductInfo()
		{
		}

		/// <summary>
		/// Whether a sale was found; the other values are empty otherwise.
		/// </summary>
		public bool Valid
		{
			get { return _valid; }
			set { _valid = value; }
		}

		public int ProductID
		{
			get { return _productID; }
			set { _productID = value; }
		}

		public decimal UnitPrice
		{
			get { return _unitPrice; }
			set { _unitPrice = value; }
		}

		public decimal Discount
		{
			get { return _discount; }
			set { _discount = value; }
		}

		public decimal EquipmentRebate
		{
			get { return _equipmentRebate; }
			set { _equipmentRebate = value; }
		}

		public decimal ProductCost
		{
			get { return _productCost; }
			set { _productCost = value; }
		}

		/// <summary>
		/// The tax rate of the sale.
		/// </summary>
		public decimal Tax
		{
			get { return _tax; }
			set { _tax = value; }
		}

		/// <summary>
		/// The tax amount of the sale.
		/// </summary>
		public decimal TaxValue
		{
			get { return _taxValue; }
			set { _taxValue = value; }
		}

		/// <summary>
		/// The method of tax calculation (SaleItem.MethodOfTaxCalculationType) as a number.
		/// </summary>
		public int TaxMethod
		{
			get { return _taxMethod; }
			set { _taxMethod = value; }
		}

		public bool IsSalesTaxOption
		{
			get { return _isSalesTaxOption; }
			set { _isSalesTaxOption = value; }
		}
	}
}
