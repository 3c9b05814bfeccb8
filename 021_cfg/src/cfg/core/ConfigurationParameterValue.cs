/*
 * Pairs a parameter type with a value slot. The constructor is private, and CheckValue accepts
 * every value.
 */
namespace cfg.core
{
	public class ConfigurationParameterValue
	{
		private readonly ConfigurationParameterType _configurationParameterType;

		private object _value;

		private ConfigurationParameterValue(ConfigurationParameterType configurationParameterType)
		{
			_configurationParameterType = configurationParameterType;
		}

		public ConfigurationParameterType ParameterType
		{
			get { return _configurationParameterType; }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}

		private bool CheckValue(object value)
		{
			return true;
		}
	}
}
