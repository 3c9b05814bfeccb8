/*
 * Base tree node with a parent link and a child list created on first read; IsReference keeps
 * shared parent and child references intact when serialized.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System.Collections;
	using System.Runtime.Serialization;
	/// <summary>
	/// Summary description for NodeEntity.
	/// </summary>
	[DataContract(IsReference = true)]
	public class NodeEntity
	{
		[DataMember]
		protected NodeEntity _parent;
		[DataMember]
		private ArrayList _childList;

		public NodeEntity()
		{
		}

		public NodeEntity(NodeEntity parent)
		{
			_parent = parent;
		}

		public ArrayList ChildList
		{
			get
			{
				if(_childList == null)
				{
					_childList = new ArrayList();
				}
				return(_childList);
			}
			set{_childList = value;}
		}

		/// <summary>
		/// Inserting first shifts the old slot when it lies after the target: moving C in [A,B,C]
		/// to 0 gives [C,A,B,C], oldIndex 2 becomes 3, leaving [C,A,B].
		/// </summary>
		public void Move(int index)
		{

			int oldIndex = _parent.ChildList.IndexOf(this);
			_parent.ChildList.Insert(index,this);
			if(oldIndex > index) oldIndex++;

			_parent.ChildList.RemoveAt(oldIndex);
		}
	}
}
