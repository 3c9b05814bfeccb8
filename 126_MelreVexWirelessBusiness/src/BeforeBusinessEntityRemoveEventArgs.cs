using System;
using System.ComponentModel;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// 业务实体删除之前事件参数
	/// </summary>
	public class BeforeBusinessEntityRemoveEventArgs : CancelEventArgs
	{
		private BusinessEntity _businessEntity;

		public BeforeBusinessEntityRemoveEventArgs(BusinessEntity businessEntity)
		{
			_businessEntity = businessEntity;
		}

		public BusinessEntity BusinessEntity
		{
			get { return _businessEntity; }
		}
	}
}
