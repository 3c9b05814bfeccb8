using System.Data;

namespace MelreVex.Business
{
	/// <summary>
	/// Called when the user picks serial items in an inventory viewer (their inventory rows).
	/// </summary>
	public delegate void OnSelectSerialItemDelegate(DataRow[] v_DataRow);
}
