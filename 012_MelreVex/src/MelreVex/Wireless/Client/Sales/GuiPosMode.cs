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
		/// <summary>Full-screen layout, with a splash page while the form builds.</summary>
		Full = 1,
		/// <summary>Dashboard layout.</summary>
		Dashboard = 2,
	}
}
