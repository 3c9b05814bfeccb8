namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// The kind of products the product manager's search offers when the register opens it
	/// (passed as its third positional argument).
	/// </summary>
	public enum ProductTypeEnum
	{
		/// <summary>
		/// Single products sold as sale lines; the same value the register passes for a sale search
		/// (CashRegisterForm.Methods: 4 for a sale, 18 for an exchange).
		/// </summary>
		LowLevelProducts = 4
	}
}
