namespace ValnoLia.Common.Calculation.Entities
{
	#region Tax

	/// <summary> Структура Налога.</summary>
	public struct Tax
	{
		#region [Variables]

		/// <summary> Идентификатор в БД.</summary>
		public int Id;

		/// <summary>Начало диапазона, для которого работает налог.</summary>
		public decimal FromAmount;

		/// <summary>Конец диапазона, для которого работает налог.</summary>
		public decimal ToAmount;

		/// <summary>Ставка налога.</summary>
		public decimal Percent;

		/// <summary>Сумма налога.</summary>
		public decimal TaxAmount;

		#endregion
	}

	#endregion
}
