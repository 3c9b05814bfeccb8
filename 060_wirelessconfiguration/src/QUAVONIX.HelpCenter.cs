/*
 * Area-scoped help center address, empty until it is set.
 */
using cfg.core;

namespace wireless.configuration
{
	[ConfigurationParameter(Scope = ScopeType.Area)]
	public class QUAVONIXHelpCenter
	{
		public string URL = string.Empty;
	}
}
