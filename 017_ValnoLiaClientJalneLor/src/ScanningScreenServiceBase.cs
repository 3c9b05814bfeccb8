/*
 * Gives scanning-screen services typed access to their owner. Screen is null for any other owner.
 */
namespace ValnoLia.Client.JalneLor
{
	internal class ScanningScreenServiceBase : ServiceBase
	{
		#region Properties

		public MEIDScanningScreen Screen
		{
			get { return OwnerControl as MEIDScanningScreen; }
		}

		#endregion
	}
}
