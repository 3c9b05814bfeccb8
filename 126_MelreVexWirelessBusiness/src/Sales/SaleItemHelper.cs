using System;
using System.Collections.Generic;
using System.Linq;
using ValnoLia.Common.Calculation.Tax;
using CalcEntities = ValnoLia.Common.Calculation.Entities;

namespace MelreVex.Wireless.Business.Sales
{
	/// <summary>
	/// Tax and price computations of receipt lines that the register, the totals and the coupon
	/// page share.
	/// </summary>
	public static class SaleItemHelper
	{
		/// <summary>
		/// Rounds an amount to cents, halves away from zero.
		/// </summary>
		public static decimal RoundValue(decimal value)
		{
			return SaleItem.RoundValue(value);
		}

		/// <summary>
		/// The receipt line id (RealID) of an item as a number; null when the item has none.
		/// </summary>
		public static int? GetRealID(SaleItem item)
		{
			if (item == null || item.RealID == null)
				return null;
			int id;
			if (int.TryParse(Convert.ToString(item.RealID, System.Globalization.CultureInfo.InvariantCulture), out id))
				return id;
			return null;
		}

		/// <summary>
		/// The extended price of a line taken without its sign: the absolute quantity times the
		/// unit price, less the discount and the equipment rebate, rounded to cents.
		/// </summary>
		public static decimal CalculatingAbsoluteExtendedPrice(int quantity, decimal unitPrice, decimal discount, decimal equipmentRebate)
		{
			return RoundValue(Math.Abs(quantity) * unitPrice - discount - equipmentRebate);
		}

		/// <summary>
		/// The tax of one line, rounded to cents. The line's coupon discounts (discounts) are taken
		/// off its price first. A line with capped taxes is computed against the lines before it
		/// in the receipt (prevSaleItems, with their coupon discounts in prevDiscounts) and the
		/// whole receipt (fullSaleItems, fullCountSaleItems items); isTaxWithCapForReceiptExists
		/// tells whether a returned receipt line was taxed under a cap. With includeTax the price
		/// is taken as tax included. No line or no calculator gives 0.
		/// </summary>
		public static decimal CalculateTax(SaleItemCollection prevSaleItems, SaleItemCollection fullSaleItems, List<decimal> prevDiscounts,
			int fullCountSaleItems, SaleItem saleItem, TaxCalculator taxCalculator, bool includeTax,
			Func<int, int, int, bool> isTaxWithCapForReceiptExists, decimal discounts)
		{
			if (saleItem == null || taxCalculator == null)
				return decimal.Zero;

			CalcEntities.ProductItem product = saleItem.ToProductItem();
			product.DiscountAmount += discounts;

			CalcEntities.Tax[] result;
			Tuple<int, decimal, decimal, decimal, decimal>[] capTaxes = saleItem.CapTaxList;
			if (capTaxes != null && capTaxes.Length > 0 && prevSaleItems != null)
			{
				List<CalcEntities.ProductItem> prev = new List<CalcEntities.ProductItem>();
				int index = 0;
				foreach (SaleItem item in prevSaleItems)
				{
					CalcEntities.ProductItem prevProduct = item.ToProductItem();
					if (prevDiscounts != null && index < prevDiscounts.Count)
						prevProduct.DiscountAmount += prevDiscounts[index];
					prev.Add(prevProduct);
					index++;
				}
				List<CalcEntities.ProductItem> full = new List<CalcEntities.ProductItem>();
				if (fullSaleItems != null)
				{
					foreach (SaleItem item in fullSaleItems)
						full.Add(item.ToProductItem());
				}
				List<CalcEntities.Tax> taxes = capTaxes
					.Where(t => t.Item1 >= 0)
					.Select(t => new CalcEntities.Tax { Id = t.Item1, Percent = t.Item2, FromAmount = t.Item4, ToAmount = t.Item5 })
					.ToList();
				result = taxCalculator.CalculateCaps(prev.ToArray(), full.ToArray(), fullCountSaleItems, product, taxes, null,
					isTaxWithCapForReceiptExists ?? ((transactionID, productID, taxID) => false), includeTax);
			}
			else
			{
				Tuple<int, decimal, decimal>[] taxList = saleItem.TaxList;
				if (taxList == null || taxList.Length == 0)
					return decimal.Zero;
				List<CalcEntities.Tax> taxes = taxList
					.Where(t => t.Item1 >= 0)
					.Select(t => new CalcEntities.Tax { Id = t.Item1, Percent = t.Item2 })
					.ToList();
				if (taxes.Count == 0)
					return decimal.Zero;
				result = taxCalculator.Calculate(product, taxes, includeTax);
			}

			decimal total = decimal.Zero;
			foreach (CalcEntities.Tax tax in result)
				total += TaxCalculator.RoundValue(tax.TaxAmount);
			// The line keeps each tax's amount: the register's totals sum them from its lists.
			for (int i = 0; saleItem.TaxList != null && i < saleItem.TaxList.Length; i++)
				foreach (CalcEntities.Tax tax in result.Where(t => t.Id == saleItem.TaxList[i].Item1))
					saleItem.TaxList[i] = Tuple.Create(saleItem.TaxList[i].Item1, saleItem.TaxList[i].Item2, tax.TaxAmount);
			for (int i = 0; capTaxes != null && i < capTaxes.Length; i++)
				foreach (CalcEntities.Tax tax in result.Where(t => t.Id == capTaxes[i].Item1))
					capTaxes[i] = Tuple.Create(capTaxes[i].Item1, capTaxes[i].Item2, tax.TaxAmount, capTaxes[i].Item4, capTaxes[i].Item5);
			return total;
		}
	}
}
