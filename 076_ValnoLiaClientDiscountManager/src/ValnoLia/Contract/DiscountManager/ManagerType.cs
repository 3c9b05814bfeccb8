namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// The manager a profile belongs to. The screens name the same managers several ways; the
	/// synonyms share the value. The assignment screen asks for the discount profiles with 0.
	/// </summary>
	public enum ManagerType
	{
		Discount = 0,
		DiscountManager = Discount,

		Price = 1,
		PriceManager = Price,
		MinSalesPrice = Price,

		Cash = 2
	}
}
