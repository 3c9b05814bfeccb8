using System;

namespace ValnoLia.Common.Calculation.Entities
{
	#region Options

	/// <summary>Структура опции калькуляции.</summary>
	public struct Options
	{
		#region [Constants]

		#region BundleWithServiceEquipment

		/// <summary> Тип продаваемого товара при активационной услуге.</summary>
		public enum BundleWithServiceEquipment
		{
			/// <summary> Тип отключен.</summary>
			Disabled = 0,

			/// <summary> Тип MSRP.</summary>
			Msrp = 1,

			/// <summary> Тип Product Cost.</summary>
			ProductCost = 2
		}

		#endregion

		#endregion

		#region [Variables]

		/// <summary>Продажа с заданием покупателя.</summary>
		public bool CustomerSpecified;

		/// <summary>Покупатель не на облажает НДС.</summary>
		public bool CustomerTaxExempt;

		/// <summary>Тип продаваемого товара при активационной услуге.</summary>
		public int BundledWithServiceEquipment;

		/// <summary>НДС считается после применения скидки.</summary>
		public bool PriceIncludeDiscount;

		/// <summary>НДС считается после применения Equipment Rebate.</summary>
		public bool PriceIncludeER;

		/// <summary>Принцип применения продажных налогов.</summary>
		public bool CostBased;

		/// <summary>Признак использования MSRP для расчета продажных налогов.</summary>
		public bool FinancingDealerMSRP;

		/// <summary>Параметр для Epay Promo Installment</summary>
		public bool IsEpayPromoEnabled;

		/// <summary>Тип продаваемого товара при активационной услуге выключен.</summary>
		public bool IsBundledWithServiceEquipmentDisabled
		{
			// Only the Disabled value counts as disabled; any other number, including one outside
			// the enum, reads as enabled, which in the Epay promo branch sends activation lines to
			// the bundle switch.
			get { return (BundledWithServiceEquipment == (int)BundleWithServiceEquipment.Disabled); }
		}

		#endregion
	}

	#endregion

	#region ProductItem

	/// <summary> Структура калькулируемого товара.</summary>
	public struct ProductItem
	{
		#region [Variables]

		/// <summary> Количество.</summary>
		public decimal Quantity;

		/// <summary> Цена.</summary>
		public decimal UnitPrice;

		/// <summary> Рекомендуемая цена.</summary>
		public decimal RetailPrice;

		/// <summary> Себестоимость.</summary>
		public decimal ProductCost;

		/// <summary> Сумма скидки.</summary>
		public decimal DiscountAmount;

		/// <summary> Сумма Equipment rebate.</summary>
		public decimal EquipmentRebateAmount;

		/// <summary> Идентификатор в БД.</summary>
		public int Id;

		/// <summary> Серийный номер.</summary>
		public string Serial;

		/// <summary> Пометка налогооблагаемости.</summary>
		public bool Taxable;

		/// <summary> Пометка, является ли активационной услугой.</summary>
		public bool IsActivation;

		/// <summary>Пометка, поставляется ли устройство фин. инструментами.</summary>
		public bool IsFinanced;

		/// <summary> Пометка, является ли EDLP прайс-листом.</summary>
		public bool EdlpPrice;

		/// <summary>Id - категория прудукта</summary>
		public int SystemCategory;

		/// <summary>Список налогов с переданной суммой налога.</summary>
		public Tuple<int, decimal, decimal>[] TaxList;

		#region Calculable

		/// <summary> Сумма Recommended retail amount.</summary>
		public decimal RetailAmount
		{
			// Sign follows Quantity, so a return line with negative quantity gives a negative
			// retail amount; callers that need a magnitude wrap it in Math.Abs.
			get { return (RetailPrice * Quantity); }
		}

		/// <summary> Сумма себестоимости.</summary>
		public decimal CostAmount
		{
			// Same sign rule as RetailAmount: 10.00 cost times quantity -2 gives -20.00.
			get { return (ProductCost * Quantity); }
		}

		#endregion

		#endregion
	}

	#endregion
}
