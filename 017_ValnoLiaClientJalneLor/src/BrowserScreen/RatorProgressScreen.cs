using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.JalneLor.BrowserScreen
{
	/// <summary>
	/// Shown over the browser while the bill amount of the received account is asked from the
	/// server; the caller closes it when the answer is in.
	/// </summary>
	public partial class RatorProgressScreen : FormBase
	{
		public RatorProgressScreen()
		{
			InitializeComponent();
		}
	}
}
