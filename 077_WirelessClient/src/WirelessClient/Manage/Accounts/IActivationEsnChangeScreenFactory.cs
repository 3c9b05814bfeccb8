using MelreVex.DataValidation.Interfaces;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Chooses the screen that serves the ESN change of an activation.
	/// </summary>
	public interface IActivationEsnChangeScreenFactory
	{
		/// <summary>
		/// The base (default) screen, without any suitability check.
		/// </summary>
		ActivationESNChangeScreen CreateDefault(ActivationScreen activationScreen,
			IDataValidator esnValidator, IDataValidator simValidator);

		/// <summary>
		/// The screen suited to the activation; null when none is.
		/// </summary>
		ActivationESNChangeScreen CreateSuitable(ActivationScreen activationScreen,
			IDataValidator esnValidator, IDataValidator simValidator);
	}
}
