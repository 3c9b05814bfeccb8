namespace ValnoLia.Client.SOS.Controls
{
	using System;

	/// <summary>
	/// Делегат изменения состояния элемента бина
	/// </summary>
	public delegate void ItemCheckedHandler(object sender, EventArgs e);
}
