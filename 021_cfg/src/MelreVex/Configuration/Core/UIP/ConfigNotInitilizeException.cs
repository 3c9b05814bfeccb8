/*
 * Exception with a fixed message telling callers to run ConfigurationExplorerConfig.Configure
 * before use.
 */
using System;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigNotInitilizeException: ApplicationException
	{
		public ConfigNotInitilizeException() 
			:base("ConfigurationExplorerConfig does't initilize. Please use ConfigurationExplorerConfig.Configure(config file name) method before.")
		{}
	}
}
