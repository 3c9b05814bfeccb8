using System.Data;

namespace MelreVex.Business
{
	/// <summary>
	/// Called when the user picks a serialized product (its row of the serial product list).
	/// </summary>
	public delegate void OnSelectSerialProductDelegate(DataRow drSerialProduct);
}
