namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Layout of the register screen, read from the setting CashRegister.GuiPOSMode (0 by default).
	/// 0 is the embedded button design (CashRegisterInfoControlNewButtons); other values keep the
	/// designer panels.
	/// </summary>
	public enum GuiPosMode
	{
		/// <summary>The default layout: the embedded new-button panels.</summary>
		Default = 0,
		EnableNewEmbedded = Default,
		/// <summary>The page-driven default layout: a splash page covers the form while it builds, until the first page replaces it.</summary>
		Full = Default,
		/// <summary>Dashboard layout.</summary>
		Dashboard = 2,
	}
}
