using System;

namespace MelreVex.Wireless.Business
{
	
	#region "delegate"
	/// <summary>
	/// 业务实体修改后的委托
	/// </summary>
	public delegate void BusinessEntityAfterEditEventHandler(BusinessEntity sender);

	/// <summary>
	/// 业务实体进入新状态事件
	/// </summary>
	public delegate void BusinessEntityEnterNewItemEventHandler(BusinessEntity sender);

	/// <summary>
	/// 业务实体发生改变事件
	/// </summary>
	public delegate void BusinessEntityChangedEventHandler(BusinessEntity sender);

	/// <summary>
	/// 业务实体修改前的委托
	/// </summary>
	[Serializable]
	public delegate void BusinessEntityBeforeEditEventHandler(BusinessEntity sender,BusinessEntityBeforeEditEventArgs e);

	/// <summary>
	/// 验证业务实体完成的委托
	/// </summary>
	public delegate bool CheckCompletedDelegate(BusinessEntity entity);


	/// <summary>
	/// 业务实体删除之前委托
	/// </summary>
	public delegate void BeforeBusinessEntityRemoveEventHandler(BusinessEntityCollection sender,BeforeBusinessEntityRemoveEventArgs e);	

	/// <summary>
	/// 业务实体删除事件
	/// </summary>
	internal delegate void BusinessEntityRemoveEventHandler(BusinessEntity sender);
	#endregion	
}
