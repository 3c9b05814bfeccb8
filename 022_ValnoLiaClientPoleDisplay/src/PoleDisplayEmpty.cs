/*
 * Do-nothing display used when no supported model is configured; its members are reachable only
 * through IPoleDisplay.
 */
namespace ValnoLia.Client.PoleDisplay
{
	public class PoleDisplayEmpty : IPoleDisplay
	{
		void IPoleDisplay.AddMessage(string[] Message)
		{
		}

		void IPoleDisplay.PrintInfo(string[] Lines)
		{
		}

		void IPoleDisplay.ClearTable()
		{
		}

		void IPoleDisplay.Lock()
		{
		}

		void IPoleDisplay.UnLock()
		{
		}
	}
}
