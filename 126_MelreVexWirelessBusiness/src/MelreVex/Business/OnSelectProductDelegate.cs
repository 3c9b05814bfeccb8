namespace MelreVex.Business
{
	/// <summary>
	/// Called when the user picks a catalog product in a product chooser.
	/// </summary>
	public delegate void OnSelectProductDelegate(Ps_ProductsItem product);
}
