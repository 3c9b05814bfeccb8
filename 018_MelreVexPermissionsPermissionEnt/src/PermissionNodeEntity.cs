/*
 * Builds trees of permissions, each node holding a PermissionEntity and an inheritance state, and
 * merges two trees of the same shape into a new tree. The three SumWith methods choose the merge
 * rule and which tree comes first; a null argument just deep-copies this tree. Results are new
 * nodes with copied PermissionEntity objects, so the input trees are not modified. Setting
 * AccessState writes the permission's access value as well.
 */
using System;
using System.Runtime.Serialization;

namespace MelreVex.Permissions.PermissionEntitys
{
	#region InheritState enum
	/// <summary>
	/// Only the first five members have distinct values, 0 to 4; every later name equals one of
	/// them, so comparisons and switches cannot tell an alias from its base state.
	/// </summary>
	[Serializable]
	public enum InheritState
	{
		OverrideEnable,
		OverrideDisable,
		InheritEnable,
		InheritDisable,
		Stub,

		// The names the permission screens use for the same states; the value also indexes the
		// screens' state images (Yes, No, InheritYes, InheritNo, and InheritNo again for Stub).
		Enable = OverrideEnable,
		Allow = OverrideEnable,
		Disable = OverrideDisable,
		Disallow = OverrideDisable,
		Deny = OverrideDisable,
		InheritedAllow = InheritEnable,
		Parent = InheritEnable,
		InheritedDisallow = InheritDisable,
		NoInherit = InheritDisable,
		/// <summary>Disabled here although inherited as enabled; shown as an inherited No.</summary>
		InheritPartialDisable = InheritDisable,
		UnDefined = Stub,
		None = Stub
	}
	#endregion InheritState enum
	/// <summary>
	/// Summary description for PermissionNodeEntity.
	/// </summary>
	[DataContract]
	public class PermissionNodeEntity : NodeEntity
	{
		[DataMember]
		private PermissionEntity _permission;
		/// <summary>
		/// New nodes start as Stub; the constructors replace it for actionable permissions or while
		/// merging.
		/// </summary>
		[DataMember]
		private InheritState _accessState = InheritState.Stub;

		private PermissionNodeEntity()
		{
		}

		public PermissionNodeEntity(PermissionNodeEntity parent, PermissionEntity permission) : base(parent)
		{
			_permission = permission;
			// Non-actionable permissions stay Stub whatever their access value; for actionable
			// ones null gives Stub, true OverrideEnable and false OverrideDisable.
			if(_permission.Actionable)
			{
				if(_permission.IsAccessible == null)
				{
					_accessState = InheritState.Stub;
				}
				else
				{
					if(_permission.Accessible)
					{
						_accessState = InheritState.OverrideEnable;
					}
					else
					{
						_accessState = InheritState.OverrideDisable;
					}
				}
			}
			// Attaching sets ParentGUID from the parent and appends this node, so children keep
			// the order in which they are constructed.
			if(_parent != null)
			{
				Permission.ParentGUID = parent.Permission.GUID;
				parent.ChildList.Add(this);
			}
		}

		/// <summary>
		/// Deep copy: the permission is cloned, the state copied as is, and each child is rebuilt
		/// recursively under this node, where the child's constructor attaches it.
		/// </summary>
		public PermissionNodeEntity(PermissionNodeEntity parent, PermissionNodeEntity permissionNode) : base(parent)
		{
			_permission = new PermissionEntity(permissionNode.Permission);
			_accessState = permissionNode.AccessState;
			if(_parent != null)
			{
				Permission.ParentGUID = parent.Permission.GUID;
				parent.ChildList.Add(this);
			}

			foreach(PermissionNodeEntity node in permissionNode.ChildList)
			{
				new PermissionNodeEntity(this,node);
			}
		}

		public PermissionNodeEntity(PermissionNodeEntity parent, 
			PermissionNodeEntity permissionNode1, 
			PermissionNodeEntity permissionNode2, 
			bool withPriority) : base(parent)
		{
			// The result takes node1's permission data; node2 contributes only its state.
			_permission = new PermissionEntity(permissionNode1.Permission);
			// With priority node1 wins: its state is kept unless Stub, and then node2's state is
			// taken as inherited, so node1 Stub with node2 OverrideDisable gives InheritDisable.
			// These assignments bypass the AccessState setter, so the copied permission keeps
			// node1's access value.
			if(withPriority)
			{
				if(!permissionNode1.Permission.Actionable)
				{
					_accessState = InheritState.Stub;
				}
				else
				{
					if(InheritState.Stub != permissionNode1.AccessState)
					{
						_accessState = permissionNode1.AccessState;
					}
					else
					{
						if(InheritState.Stub != permissionNode2.AccessState)
						{
							if((InheritState.OverrideEnable == permissionNode2.AccessState) || (InheritState.InheritEnable == permissionNode2.AccessState))
							{
								_accessState = InheritState.InheritEnable;
							}
							else
							{
								_accessState = InheritState.InheritDisable;
							}
						}
						else
						{
							_accessState = InheritState.Stub;
						}
					}
				}
			}
			else
			{
				// Without priority, enable beats disable and override beats inherit in this order:
				// OverrideEnable, InheritEnable, OverrideDisable, then InheritDisable. Two Stubs
				// merge to InheritDisable, except on non-actionable nodes, which stay Stub.
				if((InheritState.OverrideEnable == permissionNode1.AccessState) || 
					(InheritState.OverrideEnable == permissionNode2.AccessState))
				{
					// Example: InheritDisable merged with OverrideEnable gives OverrideEnable;
					// InheritDisable with OverrideDisable gives OverrideDisable.
					AccessState = InheritState.OverrideEnable;
				}
				else
				{
					if((InheritState.InheritEnable == permissionNode1.AccessState) || 
						(InheritState.InheritEnable == permissionNode2.AccessState))
					{
						AccessState = InheritState.InheritEnable;
					}
					else
					{
						if((InheritState.OverrideDisable == permissionNode1.AccessState) ||
							(InheritState.OverrideDisable == permissionNode2.AccessState))
						{
							AccessState = InheritState.OverrideDisable;
						}
						else if(permissionNode1.Permission.Actionable)
						{
							AccessState = InheritState.InheritDisable;
						}
					}
				}
			}
			if(_parent != null)
			{
				Permission.ParentGUID = parent.Permission.GUID;
				parent.ChildList.Add(this);
			}

			// Children are paired by index, so node2 needs at least as many children as node1 at
			// every level; extra children of node2 are ignored.
			for(int i = 0; i < permissionNode1.ChildList.Count; ++i)
			{
				new PermissionNodeEntity(this,
					(PermissionNodeEntity)(permissionNode1.ChildList[i]),
					(PermissionNodeEntity)(permissionNode2.ChildList[i]), 
					withPriority);
			}
		}

		[DataMember]
		public PermissionNodeEntity Parent
		{
			get{ return((PermissionNodeEntity)_parent);}
			set
			{
				// Requires a current parent and a non-null value, since both are dereferenced.
				if(value != _parent)
				{
					_parent.ChildList.Remove(this);
					_parent = value;
					Permission.ParentGUID = value.Permission.GUID;
					_parent.ChildList.Add(this);
				}
			}
		}

		public PermissionEntity Permission
		{
			get{ return(_permission);}
			set{_permission = value;}
		}

		/// <summary>
		/// OverrideEnable stores true in the permission, OverrideDisable false, and every inherited
		/// or Stub state null, after which Accessible cannot be read.
		/// </summary>
		public InheritState AccessState
		{
			set
			{
				_accessState = value;
				switch(_accessState)
				{
					case InheritState.OverrideEnable:
						_permission.Accessible = true;
						break;
					case InheritState.OverrideDisable:
						_permission.Accessible = false;
						break;
					default:
						_permission.IsAccessible = null;
						break;
				}
			}

			get{ return(_accessState);}
		}

		/// <summary>
		/// Merges without priority, so the stronger state of the two trees wins at each node;
		/// UserLocationEntity uses it to fold role trees together.
		/// </summary>
		public PermissionNodeEntity SumWithPriorityGreater(PermissionNodeEntity node)
		{

			if(node == null)
			{
				return(new PermissionNodeEntity(null, this));
			}
			else
			{
				return(new PermissionNodeEntity(null, this, node,false));
			}
		}

		/// <summary>
		/// This tree has priority; node only fills this tree's Stub nodes, and does so as inherited
		/// states.
		/// </summary>
		public PermissionNodeEntity SumWithPriorityCurrent(PermissionNodeEntity node)
		{
			if(node == null)
			{
				return(new PermissionNodeEntity(null, this));
			}
			else
			{
				return(new PermissionNodeEntity(null, this, node,true));
			}
		}

		/// <summary>
		/// Gives node priority instead of this tree, and the result takes node's permission data;
		/// with a null node this tree is copied.
		/// </summary>
		public PermissionNodeEntity SumWithPriorityOther(PermissionNodeEntity node)
		{
			if(node == null)
			{
				return(new PermissionNodeEntity(null, this));
			}
			else
			{
				return(new PermissionNodeEntity(null, node, this,true));
			}
		}

		/// <summary>
		/// Depth-first search in child order that returns the first node whose permission GUID
		/// matches, or null when none does.
		/// </summary>
		public PermissionNodeEntity FindNodeByID(Guid nodeID)
		{
			if(Permission.GUID == nodeID)
			{
				return(this);
			}
			else
			{
				PermissionNodeEntity node;
				foreach(object obj in this.ChildList)
				{
					node = ((PermissionNodeEntity)obj).FindNodeByID(nodeID);
					if(node != null)
					{
						return(node);
					}
				}
				return(null);
			}
		}

		/// <summary>
		/// Sets every non-Stub node in the subtree to defaultState and leaves Stub nodes unchanged.
		/// </summary>
		public static void Reset(PermissionNodeEntity rootNode, InheritState defaultState)
		{
			if(InheritState.Stub != rootNode.AccessState)
			{
				rootNode.AccessState = defaultState;
			}
			foreach(object node in rootNode.ChildList)
			{
				Reset((PermissionNodeEntity)node,defaultState);
			}
		}
	}
}
