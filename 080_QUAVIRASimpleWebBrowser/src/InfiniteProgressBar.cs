using System.Windows.Forms;

namespace QUAVIRA.SimpleWebBrowser
{
	/// <summary>
	/// A progress bar that runs without end while a page loads, since the browser does not know
	/// how long loading takes.
	/// </summary>
	public class InfiniteProgressBar : ProgressBar
	{
		public InfiniteProgressBar()
		{
			Style = ProgressBarStyle.Marquee;
			MarqueeAnimationSpeed = 50;
		}
	}
}
