/*
 * Selects option 0, store inventory, when the scanning screen starts.
 */
namespace ValnoLia.Client.JalneLor
{
	internal class InitializerService : ScanningScreenServiceBase
	{
		#region Methods

		public override void Invoke(params object[] argsobject)
		{
			Screen.optionSetEqupment.CheckedIndex = 0;
		}

		#endregion
	}
}
