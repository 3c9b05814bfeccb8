using System;
using System.ComponentModel;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Data of <see cref="BusinessEntityCollection.BeforeBusinessEntityRemove"/>: the entity about
	/// to be removed; a handler sets Cancel to keep it.
	/// </summary>
	public class BeforeBusinessEntityRemoveEventArgs : CancelEventArgs
	{
		private BusinessEntity _businessEntity;

		public BeforeBusinessEntityRemoveEventArgs(BusinessEntity businessEntity)
		{
			_businessEntity = businessEntity;
		}

		/// <summary>
		/// The entity about to be removed.
		/// </summary>
		public BusinessEntity BusinessEntity
		{
			get { return _businessEntity; }
		}
	}
}
