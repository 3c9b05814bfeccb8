/*
 * Serializable holder for one context's identity, scope, order and values, passed from
 * ConfigurationContext.GetChanges to PersistentBroker. PrepareToSave stores only the identity and
 * the values.
 */
using System;

namespace cfg.core
{
	[Serializable]
	public class TransportContext
	{
		private int _contextIdentity;
		private ScopeType _scope;
		private TransportValue[] _contextValues;
		private int _order;

		public TransportContext()
		{
		}

		public int ContextIdentity
		{
			get { return _contextIdentity; }
			set { _contextIdentity = value; }
		}

		public ScopeType Scope
		{
			get { return _scope; }
			set { _scope = value; }
		}

		public TransportValue[] ContextValues
		{
			get { return _contextValues; }
			set { _contextValues = value; }
		}

		public int Order
		{
			get { return _order; }
			set { _order = value; }
		}
	}
}
