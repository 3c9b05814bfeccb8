/*
 * Works out sales-tax amounts for one product line from calculator options held on the instance.
 * CalculateTaxableAmount turns a ProductItem into a signed taxable base, and both Calculate and
 * CalculateCaps start from that base. Calculate splits one combined-rate tax over the given taxes.
 * CalculateCaps instead adds up the earlier lines' taxable amounts for each tax Id (and, for
 * returns, amounts from a receipt table) and passes that running total to DoTaxCalculationCaps,
 * which writes bracket-limited amounts into the returned array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ValnoLia.Common.Calculation.Entities;

namespace ValnoLia.Common.Calculation.Tax
{
	#region TaxCalculator

	/// <summary>Класс калькулятора налогов.</summary>
	public sealed class TaxCalculator
	{
		#region [Constants]

		/// <summary>
		/// These mirror the 0, 1 and 2 values of Options.BundleWithServiceEquipment and are
		/// compared with _options.BundledWithServiceEquipment.
		/// </summary>
		private const int NO_BUNDLE_ACTIVATION = 0;
		private const int BUNDLE_ACTIVATION_MSRP = 1;
		private const int BUNDLE_ACTIVATION_PRODUCTCOST = 2;

		/// <summary>Категория товара из Таблицы SystemServiceTypes для телефонов.</summary>
		public const int CELL_PHONE = 1;

		#endregion //[Constants]

		#region [Variables]

		/// <summary>Настройки калькулятора.</summary>
		public Options _options;

		#endregion //[Variables]

		#region [Methods]

		/// <summary>Вывод в лог сообщений калькулятора.</summary>
		/// <param name="method">Имя метода-источника.</param>
		/// <param name="objs">Имя и значение передаваемых параметров.</param>
		public static void Print(string method, params object[] objs)
		{
			StringBuilder sb = new StringBuilder(method);
			sb.Append("(");
			// The first half of objs holds names and the second half holds values, so the call
			// with "product", "taxes", "includeTax", product, taxes, includeTax gives three
			// name=value pairs.
			int len = objs.Length/2;
			for (int i = 0; i < len; i++)
			{
				sb.Append(objs[i].ToString());
				sb.Append("=");
				sb.Append(objs[i + len].ToString());
				sb.Append(", ");
			}
			sb.Append(")");
		}

		/// <summary>Конструктор калькулятора.</summary>
		/// <param name="options">Опции калькулятора.</param>
		public TaxCalculator(Options options)
		{
			_options = options;
		}

		/// <summary>Обработка Percent в prevProductItems.</summary>
		/// <param name="prevProductItems">Продукты чека.</param>
		/// <param name="product">Продукт.</param>
		/// <param name="taxes">Список установленных налогов.</param>
		/// <param name="receiptProducts">Возвраты из таблицы клиентов.</param>
		/// <param name="isTaxWithCapForReceiptExistsMethod">>Нужно, чтобы работала функция плагина NOSALE_AND_BALANCE, потому что транзакций нет. </param>
		/// <param name="includeTax"> Расчет сумм налогов включая сумму продукта.</param>
		/// <returns> Список налогов с расчитанной суммой налога</returns>
		public Entities.Tax[] CalculateCaps(Entities.ProductItem[] prevProductItems, Entities.ProductItem[] fullProductItems, int fullCountProductItems,
			Entities.ProductItem product, IEnumerable<Entities.Tax> taxes, DataTable receiptProducts, Func<int, int, int, bool> isTaxWithCapForReceiptExistsMethod,
			bool includeTax)
		{
			Entities.Tax[] taxList = taxes.ToArray();
			decimal sum = taxList.Sum(n => n.Percent);

			if (!product.Taxable || product.Quantity == 0 || taxList.Length == 0 || sum <= 0)
				return taxList;

			decimal taxable = CalculateTaxableAmount(product);

			if (taxable == 0)
				return taxList;
			else if (taxable > 0)
			{
				Dictionary<int, TaxValue> taxSums = new Dictionary<int, TaxValue>();
				foreach (var tax in taxes)
				{
					// Several bracket rows can share one Id, and they collapse into a single
					// accumulator here; DoTaxCalculationCaps later goes through every row with
					// that Id.
					taxSums[tax.Id] = new TaxValue();
				}

				foreach (var curTax in taxSums)
				{
					foreach (var prevProduct in prevProductItems)
					{
						if (prevProduct.TaxList == null || prevProduct.TaxList.Length == 0)
							continue;

						if (prevProduct.TaxList.Any(tl => tl.Item1 == curTax.Key))
						{
							decimal ct = CalculateTaxableAmount(prevProduct);

							// When the current line is a sale, only positive earlier taxable
							// amounts for this tax count toward the running total.
							if (ct > 0)
								curTax.Value.Value += ct;
						}
					}

					if (!includeTax)
						DoTaxCalculationCaps(taxSums[curTax.Key].Value, curTax.Key, taxable, taxList);
				}
			}
			else if (taxable < 0)
			{
				Dictionary<int, TaxValue> taxSums = new Dictionary<int, TaxValue>();
				foreach (var tax in taxes)
				{
					taxSums[tax.Id] = new TaxValue();
				}

				foreach (var curTax in taxSums)
				{
					foreach (var prevProduct in prevProductItems)
					{
						if (prevProduct.TaxList == null || prevProduct.TaxList.Length == 0)
							continue;

						if (prevProduct.TaxList.Any(tl => tl.Item1 == curTax.Key))
						{
							decimal ct = CalculateTaxableAmount(prevProduct);

							// When the current line is a return, only negative earlier amounts are
							// added, so the total stays negative like the current line.
							if (ct < 0)
								curTax.Value.Value += ct;
						}
					}

					if (receiptProducts != null)
					{
						string cols = string.Empty;
						foreach (DataColumn col in receiptProducts.Columns)
						{
							cols += col.ColumnName + ", ";
						}

						foreach (DataRow row in receiptProducts.Rows)
						{
							// These casts throw if a column is missing, is DBNull or has a
							// different type.
							int transactionID = (int)row["TransactionID"];
							int realID = (int)row["ID"];
							int productID = (int)row["ProductID"];
							int quantity = (int)row["Quantity"];
							decimal prevAmount = (decimal)row["ExtendedPrice"];
							bool isCanReturn = (bool)row["IsCanReturn"];

							bool isExist = fullProductItems.Any(p => p.Id == realID);

							int currentQuantity;

							if (isExist)
							{
								// The matching line in fullProductItems has a negative quantity
								// for a return, so negating it gives a positive count that can be
								// compared with the receipt quantity.
								currentQuantity = (int)(fullProductItems.First(p => p.Id == realID).Quantity * -1);
							}
							else
							{
								currentQuantity = quantity;
							}

							// Так как Quantity в QueryReceipt всегда равен -1 или 1, за Quantity буду брать просто значение, которое приходит
							int prevQuantity = quantity;

							if (isCanReturn)
							{
								// && binds tighter than ||, so the test reads (another receipt
								// line that is not in the current items) or (fewer units returned
								// than were sold).
								if (product.Id != realID && !isExist || currentQuantity < prevQuantity)
								{
									if (isTaxWithCapForReceiptExistsMethod(transactionID, productID, curTax.Key))
									{
										//Сумма, которая учавствовала для рассчета налога, если одна штука то вся сумма, если несколько то кол-во * цену за шт.

										decimal cost;
										if (currentQuantity < prevQuantity)
										{
											// Only the units that are not yet returned count. For
											// example, 30.00 for 3 units with 1 unit returned
											// gives (30/3)*(3-1)*-1 = -20.
											cost = (prevAmount / prevQuantity) * (prevQuantity - currentQuantity) * -1;
										}
										else
										{
											cost = prevAmount * -1;
										}

										if (cost < 0)
											curTax.Value.Value += cost;
									}
								}
							}
						}
					}

					if (!includeTax)
						DoTaxCalculationCaps(taxSums[curTax.Key].Value, curTax.Key, taxable, taxList);
				}
			}

			return taxList;
		}

		/// <summary>Метод расчета продажных налогов.</summary>
		/// <param name="product">Информация о продукте.</param>
		/// <param name="taxes">Список установленных налогов.</param>
		/// <param name="includeTax"> Расчет сумм налогов включая сумму продукта.</param>
		/// <returns>Список налогов с расчитанной суммой налога.</returns>
		public Entities.Tax[] Calculate(Entities.ProductItem product, IEnumerable<Entities.Tax> taxes, bool includeTax)
		{
			Print("TaxCalculator.Calculate", "product", "taxes", "includeTax", product, taxes, includeTax);
			// The list is sorted by descending rate, and every amount is reset, so that taxes
			// skipped by the loop below stay at zero.
			Entities.Tax[] taxList = OrderPercents(taxes);
			for (int i = 0; i < taxList.Length; i++)
			{
				taxList[i].TaxAmount = 0.00M;
			}

			decimal sum = taxList.Sum(n => n.Percent);

			if (!product.Taxable || product.Quantity == 0 || taxList.Length == 0 || sum <= 0)
				return taxList;

			decimal taxable = CalculateTaxableAmount(product);

			if (taxable == 0)
				return taxList;

			// isCost is true when the total cost is below the taxable base. DoTaxCalculation needs
			// this to decide whether it may treat the price as tax-inclusive.
			bool isCost = (Math.Abs(product.ProductCost * product.Quantity) < Math.Abs(taxable));
			int sign = Math.Sign(taxable);

			// val is the tax at the combined rate. The loop gives each tax its own share and gives
			// the last tax the remainder, so the amounts always add up to val.
			decimal val = Math.Abs(DoTaxCalculation(taxable, sum, includeTax, product, isCost));

			for (int i = 0; i < taxList.Length; i++)
			{
				// Example: base 108 with rates 6 and 2, tax-inclusive. val = 8*108/108 = 8. The
				// first tax gets 6*108/106 ≈ 6.11 and the last tax gets the remaining ≈ 1.89.
				decimal tax = Math.Abs(DoTaxCalculation(taxable, taxList[i].Percent, includeTax, product, isCost));
				// If the remainder drops below a tax's own amount, that tax takes the remainder
				// and the taxes after it keep zero.
				if (val < tax || i == taxList.Length - 1)
				{
					taxList[i].TaxAmount = sign * val;
					break;
				}

				taxList[i].TaxAmount = sign * tax;
				val -= tax;
			}

			return taxList;
		}

		private decimal DoTaxCalculation(decimal taxableAmount, decimal percent, bool includeTax, Entities.ProductItem product,
			bool isProductCostLessThanAmount)
		{
			// Обработка транзакций EDLP-продаж.
			if (product.EdlpPrice && (product.SystemCategory == CELL_PHONE))
			{
				// An EDLP cell phone always gets the exclusive formula, whatever includeTax is.
				return ((taxableAmount*percent)/100);
			}

			if (includeTax)
			{
				if ((_options.BundledWithServiceEquipment != BUNDLE_ACTIVATION_MSRP || !product.IsActivation)
					&& (_options.BundledWithServiceEquipment != BUNDLE_ACTIVATION_PRODUCTCOST || !product.IsActivation || isProductCostLessThanAmount)
					&& (!_options.CostBased || isProductCostLessThanAmount)
					&& (!_options.FinancingDealerMSRP || !product.IsFinanced))
				{
					// Takes the tax out of an amount that already includes it. For example, 108 at
					// 8% gives 8*108/108 = 8. This formula is used only when none of the MSRP,
					// product-cost, cost-based or financing substitutions applied to the base.
					return ((percent*taxableAmount)/(100 + percent));
				}
			}
			return ((taxableAmount*percent)/100);
		}

		private decimal DoTaxCalculationCaps(decimal prevTaxableAmount, int filterTaxID, decimal taxableAmount, Entities.Tax[] taxes)
		{
			// The sign makes both amounts positive, so that sales and returns both go through the
			// same ascending bracket ranges.
			int sign = (taxableAmount > 0 ? 1 : -1);

			prevTaxableAmount = prevTaxableAmount * sign;
			taxableAmount = taxableAmount * sign;

			decimal sum = 0;

			// taxableAmount now means the running total including the current line, and
			// prevTaxableAmount means the part that earlier lines already used.
			taxableAmount += prevTaxableAmount;

			for (int i = 0; i < taxes.Length; i++)
			{
				if (taxes[i].Id != filterTaxID)
					continue;

				// Skips a bracket when the earlier total has already passed it or the new total
				// has not yet reached it.
				if (prevTaxableAmount > taxes[i].ToAmount || taxableAmount < taxes[i].FromAmount)
					continue;

				decimal prevAmount = 0;

				if ((taxes[i].FromAmount <= prevTaxableAmount) && (prevTaxableAmount <= taxes[i].ToAmount))
				{
					// The +0.01 values treat the bounds as inclusive cents. Example: bracket
					// 0.01–100.00 at 5%, previous total 40, new total 120 gives prevAmount 40, and
					// the tax is 5*(99.99-40+0.01)/100 = 3.
					prevAmount = (prevTaxableAmount + 0.01M) - taxes[i].FromAmount;
				}

				if (taxableAmount >= taxes[i].ToAmount)
				{
					// The result is written straight into the caller's array element. Rows that
					// are skipped keep the TaxAmount they came in with.
					taxes[i].TaxAmount = (taxes[i].Percent * ((taxes[i].ToAmount - taxes[i].FromAmount) - prevAmount + 0.01M)) / 100 * sign;
				}
				else
				{
					taxes[i].TaxAmount = (taxes[i].Percent * ((taxableAmount - taxes[i].FromAmount) - prevAmount + 0.01M)) / 100 * sign;
				}

				sum += taxes[i].TaxAmount;
			}
			return sum * sign;
		}

		/// <summary>Упорядочивает налоги по убыванию ставки.</summary>
		/// <param name="taxes">Список установленных налогов.</param>
		/// <returns>Налоги, упорядоченные по убыванию ставки.</returns>
		private static Entities.Tax[] OrderPercents(IEnumerable<Entities.Tax> taxes)
		{
			Print("TaxCalculator.OrderPercents", "taxes", taxes);
			var list = new List<Entities.Tax>(taxes);
			IEnumerable<Entities.Tax> result = list.OrderByDescending(n => n.Percent);
			return result.ToArray();
		}

		/// <summary> Метод расчета налогооблогаемой суммы.</summary>
		/// <param name="product">Информация о продукте.</param>
		/// <param name="toTable">Пометка.</param>
		/// <returns>Сумма налогооблогаемой цены.</returns>
		public decimal CalculateTaxableAmount(ProductItem product, bool toTable = false)
		{
			Print("TaxCalculator.CalculateTaxableAmount", "product", product);
			// A customer that is both specified and tax-exempt gets a zero base before any other
			// rule is applied.
			if (_options.CustomerSpecified && _options.CustomerTaxExempt)
			{
				return 0;
			}
			// Magnitudes are used here, and the sign of Quantity is put back at the end, so a
			// return gives a negative base.
			decimal amount = Math.Abs(product.UnitPrice*product.Quantity);
			decimal cost = Math.Abs(product.ProductCost*product.Quantity);

			// Если это не EDLP-продажа.
			if (!product.EdlpPrice)
			{
				if (_options.PriceIncludeDiscount)
				{
					// То есть, если скидка указывается как продажная цена.
					//!!! Если скидка - это ER, то вычитаем ER тут же.
					amount -= Math.Abs(product.DiscountAmount - product.EquipmentRebateAmount);
				}

				if (_options.PriceIncludeER)
				{
					amount -= Math.Abs(product.EquipmentRebateAmount);
				}

				if (_options.CostBased)
				{
					// With CostBased, the total cost is a lower limit for the base.
					if (amount < cost)
					{
						amount = cost;
					}
				}

				if (_options.BundledWithServiceEquipment == BUNDLE_ACTIVATION_MSRP)
				{
					if (product.IsActivation)
					{
						amount = Math.Abs(product.RetailPrice*product.Quantity);
					}
				}
				else if (_options.BundledWithServiceEquipment == BUNDLE_ACTIVATION_PRODUCTCOST)
				{
					if (product.IsActivation)
					{
						if (amount < cost)
						{
							amount = cost;
						}
					}
				}

				if (_options.FinancingDealerMSRP)
				{
					if (product.IsFinanced)
					{
						amount = Math.Abs(product.RetailPrice*product.Quantity);
					}
				}

				// With toTable, a line that has no tax list gets a zero base.
				if (toTable)
				{
					if (product.TaxList == null || !product.TaxList.Any())
					{
						amount = 0;
					}
				}
			}

			// Epay Promo Installment
			if (_options.IsEpayPromoEnabled)
			{
				// The Epay rule starts again from the retail amount and replaces every earlier
				// result, including the EDLP path.
				amount = Math.Abs(product.RetailAmount);
				if (_options.IsBundledWithServiceEquipmentDisabled || !product.IsActivation)
				{
					if (_options.PriceIncludeDiscount)
					{
						// The base is not allowed to go below zero after the discount.
						amount = Math.Max(amount - Math.Abs(product.DiscountAmount), 0);
					}

					if (_options.CostBased)
					{
						if (amount < cost)
						{
							amount = cost;
						}
					}
				}
				else
				{
					// There is no default case, so any other bundle value keeps the retail amount.
					switch (_options.BundledWithServiceEquipment)
					{
						case BUNDLE_ACTIVATION_MSRP:
							amount = Math.Abs(product.RetailAmount);
							break;
						case BUNDLE_ACTIVATION_PRODUCTCOST:
							amount = Math.Abs(product.CostAmount);
							break;
					}
				}
			}

			// A zero quantity gives zero.
			return (amount * Math.Sign(product.Quantity));
		}

		/// <summary>Округляет сумму до 2-х символов после запятой.</summary>
		/// <param name="value">Значение.</param>
		/// <returns>Cумма с заокругленной дробной частью.</returns>
		public static decimal RoundValue(decimal value)
		{
			// Midpoints round away from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35.
			return Math.Round(value, 2, MidpointRounding.AwayFromZero);
		}

		/// <summary>Изменение опций калькулятора, относящихся к клиентам.</summary>
		/// <param name="customerSpecified">Продажа с заданием покупателя.</param>
		/// <param name="customerTaxExempt">Покупатель не облагается НДС.</param>
		public void ChangeCustomersOptions(bool customerSpecified, bool customerTaxExempt)
		{
			Print("TaxCalculator.ChangeCustomersOptions", "customerSpecified", "customerTaxExempt", customerSpecified, customerTaxExempt);
			_options.CustomerSpecified = customerSpecified;
			_options.CustomerTaxExempt = customerTaxExempt;
		}

		#endregion //[Methods]

		#region TaxValue

		/// <summary>
		/// TaxValue is a reference type, so the CalculateCaps loops can add to the stored value
		/// through the dictionary enumerator's KeyValuePair. The stored value is a reference that
		/// the loop does not replace, so the dictionary itself is not changed while it is being
		/// enumerated.
		/// </summary>
		private class TaxValue
		{
			public decimal Value;
		}

		#endregion
	}

	#endregion
}
