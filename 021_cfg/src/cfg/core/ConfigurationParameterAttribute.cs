/*
 * Attribute that only carries a ScopeType value, set as a named argument.
 */
using System;

namespace cfg.core
{
	public class ConfigurationParameterAttribute : Attribute
	{
		private ScopeType _scope;

		public ConfigurationParameterAttribute() 
		{
		}

		public ScopeType Scope
		{
			get { return _scope; }
			set { _scope = value; }
		}
	}
}
