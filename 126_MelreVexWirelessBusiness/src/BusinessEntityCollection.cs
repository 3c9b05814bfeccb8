/*
 * Holds business entities of one type in an ArrayList and exposes them to data binding through
 * IBindingList, ITypedList and ICustomTypeDescriptor. Its columns come from a prototype entity
 * that the constructor creates. Entities that enter through Insert (used by Add and AddNew) or
 * through the indexer are hooked to their remove and change events. Entities that leave through
 * RemoveAt (used by Remove), the indexer or Clear are unhooked and disposed, and each of these
 * changes raises ListChanged. An entity that raises its own remove event is taken out by the same
 * RemoveAt path, so BeforeBusinessEntityRemove can veto it. Sorting and IBindingList searching
 * throw NotSupportedException, while Find does a linear search by property name.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.ComponentModel;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// BusinessEntityCollection 的摘要说明。(按照MS的标准,还应该继承CollectionBase,但是由于版式考虑,我自己,未依标准实现)
	/// </summary>
	[Serializable]
	public class BusinessEntityCollection :IBindingList,ITypedList,ICustomTypeDescriptor,IDisposable,ICloneable
	{
		#region "private fields
		/// <summary>
		/// 内部集合.
		/// </summary>
		private ArrayList _internalEntities;

		/// <summary>
		/// Data-binding clients read these flags through AllowNew, AllowRemove and AllowEdit to
		/// decide whether to offer add, remove and edit.
		/// </summary>
		private bool _AllowNew = true;
		private bool _AllowRemove = true;
		private bool _AllowEdit = true;

		/// <summary>
		/// Entity type the collection holds; set once by the public constructor and used to create
		/// entities and to name the list.
		/// </summary>
		private Type _businessEntityType;
		/// <summary>
		/// Prototype instance made at construction; its TypeDescriptor properties serve as the
		/// collection's columns for binding, for designers and for Find, and Dispose disposes it.
		/// </summary>
		private BusinessEntity _emptyBusinessEntity;

		#endregion

		#region "private constructors"
		/// <summary>
		/// 初始化 BusinessEntityCollection 类的新实例。
		/// </summary>
		private BusinessEntityCollection()
		{
			_internalEntities = new ArrayList();
		}
		/// <summary>
		/// 初始化 BusinessEntityCollection 类的新实例。
		/// </summary>
		public BusinessEntityCollection(Type businessEntityType)
			:this()
		{
			this._businessEntityType = businessEntityType;
			// The type needs a public parameterless constructor for Activator.CreateInstance, and
			// a type that does not derive from BusinessEntity makes construction fail with
			// ArgumentException.
			CreateEmptyBusinessEntity();
		}
		#endregion

		#region "public properties
		/// <summary>
		/// 获取该集合组织的空业务实体
		/// </summary>
		internal BusinessEntity EmptyBusinessEntity
		{
			get
			{
				return _emptyBusinessEntity;
			}
		}

		/// <summary>
		/// 获取集合对象的显示名称. 默认返回该集合组织的实体对象的名称
		/// </summary>
		internal string Name
		{
			get
			{
				return _businessEntityType.Name;
			}
		}

		#endregion

		#region "public events"

		/// <summary>
		/// 在业务实体被移除之前发生.
		/// </summary>
		public event BeforeBusinessEntityRemoveEventHandler BeforeBusinessEntityRemove;
		#endregion

		#region "private methods
		/// <summary>
		/// 创建空的业务实体
		/// </summary>
		private void CreateEmptyBusinessEntity()
		{
			// The as-cast yields null for a type outside BusinessEntity, and that null is turned
			// into the ArgumentException naming businessEntityType.
			_emptyBusinessEntity = Activator.CreateInstance(_businessEntityType) as BusinessEntity;
			if (_emptyBusinessEntity == null)
				throw new ArgumentException(string.Format("type {0} does't inherited from BusinessEntity",_businessEntityType.FullName),"businessEntityType");
		}
		/// <summary>
		/// 创建空的业务实体
		/// </summary>
		private BusinessEntity CreateNew()
		{
			// A hard cast is enough here because the constructor has already checked the type.
			return (BusinessEntity)Activator.CreateInstance(this._businessEntityType);
		}

		/// <summary>
		/// InternalList, InternalCollection and InternalEnumerable all return the same ArrayList
		/// and bypass hooking and events.
		/// </summary>
		private IList InternalList
		{
			get
			{
				return _internalEntities;
			}
		}
		private ICollection InternalCollection
		{
			get
			{
				return _internalEntities;
			}
		}
		private IEnumerable InternalEnumerable
		{
			get
			{
				return _internalEntities;
			}
		}
        /// <summary>
        /// Returns the collection itself, so calls made through List run the explicit IList members
        /// below, with hooking, disposal and ListChanged.
        /// </summary>
        protected IList List 
		{
			get
			{
				return this;
			}
		}

		#endregion

		#region "foreach IBindingList

		/// <summary>
		/// SupportsSorting and SupportsSearching report false, which tells binding clients not to
		/// call this member or the other sorting and searching members that throw.
		/// </summary>
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}

		public bool AllowNew
		{
			get
			{
				return _AllowNew;
			}
			set
			{
				if(this._AllowNew == value)return;
				this._AllowNew = value;
			}
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException();
		}

		public PropertyDescriptor SortProperty
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}

		bool IBindingList.SupportsSorting
		{
			get
			{
				return false;
			}
		}

		bool IBindingList.IsSorted
		{
			get
			{
				return false;
			}
		}

		public bool AllowRemove
		{
			get
			{
				return _AllowRemove;
			}
			set
			{
				if(this._AllowRemove == value)return;
				this._AllowRemove = value;
			}
		}

		bool IBindingList.SupportsSearching
		{
			get
			{
				return false;
			}
		}

		ListSortDirection IBindingList.SortDirection
		{
			get
			{
				throw new NotSupportedException();
			}
		}


		/// <summary>
		/// Raised for every insert, delete, item replacement, entity change and clear; because
		/// SupportsChangeNotification returns true, binding clients subscribe to it.
		/// </summary>
		public event ListChangedEventHandler ListChanged;
		bool IBindingList.SupportsChangeNotification
		{
			get
			{
				return true;
			}
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException();
		}

		object IBindingList.AddNew()
		{
			// The new entity goes through List.Add and so through Insert, which means it is hooked
			// and ItemAdded fires before it is returned.
			BusinessEntity entity = CreateNew();
			List.Add(entity);
			return entity;
		}

		public bool AllowEdit
		{
			get
			{
				return _AllowEdit;
			}
			set
			{
				if(this._AllowEdit == value)return;
				this._AllowEdit = value;
			}
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}


		#endregion
		#region IList Members

		bool System.Collections.IList.IsReadOnly
		{
			get
			{
				// IsReadOnly and IsFixedSize come from the ArrayList, which is neither read-only
				// nor fixed-size, so binding clients treat the list as growable.
				return this.InternalList.IsReadOnly;
			}
		}

		object System.Collections.IList.this[int index]
		{
			get
			{
				return this.InternalList[index];
			}
			set
			{
				// A value that is not a BusinessEntity fails this cast with InvalidCastException
				// before the list changes.
				BusinessEntity entity = (BusinessEntity)value;
				BusinessEntity replaced = (BusinessEntity)this.InternalList[index];
				// Only a newcomer is hooked; an entity already present somewhere in the list is
				// hooked already.
				if(!List.Contains(entity))
					AssignBusinessEntity(entity);
				this.InternalList[index] = entity;
				// The replaced entity is unhooked, which also disposes it, once it stands nowhere
				// else in the list, so callers must not keep using it afterwards.
				if(!List.Contains(replaced))
					UnsignBusinessEntity(replaced);
				// A replacement is reported as a single ItemChanged at the same index, not as a
				// delete followed by an add.
				this.OnRaiseChangedItem(index);
			}
		}
		/// <summary>
		/// 移除指定索引处的元素
		/// </summary>
		/// <param name="index">元素的索引.</param>
		public void RemoveAt(int index)
		{
			// A BeforeBusinessEntityRemove handler may cancel, and the entity then stays. Otherwise
			// it is unhooked and disposed before it leaves the list, so a removed entity cannot be
			// reused.
			if(OnBeforeBusinessEntityRemove((BusinessEntity)this.InternalList[index]))
				return;
			UnsignBusinessEntity((BusinessEntity)this.InternalList[index]);
			this.InternalList.RemoveAt(index);
			// ItemDeleted carries the index the entity held, and it is raised after the later
			// entities have already shifted down.
			this.OnRaiseRemoveItem(index);
		}

		void System.Collections.IList.Insert(int index, object value)
		{			
			// Hooking runs before the insert, so a non-entity value throws InvalidCastException,
			// or a null one NullReferenceException, and the list stays unchanged.
			this.AssignBusinessEntity((BusinessEntity)value);
			this.InternalList.Insert(index,value);
			OnRaiseInsertItem(index);
		}		

		void System.Collections.IList.Remove(object value)
		{
			// Goes through RemoveAt, so the cancel event and disposal apply. A value that is not
			// in the list gives index -1, and the ArrayList indexer then throws
			// ArgumentOutOfRangeException.
			this.RemoveAt(List.IndexOf(value));
		}

		bool System.Collections.IList.Contains(object value)
		{
			return this.InternalList.Contains(value);
		}

		public void Clear()
		{
			// Every entity is unhooked and disposed without BeforeBusinessEntityRemove being
			// raised, so no handler can veto a clear.
			foreach(BusinessEntity entity in this.InternalCollection)
			{
				this.UnsignBusinessEntity(entity);			
			}
			this.InternalList.Clear();
			// A single Reset notification, with both indexes at -1, stands for the whole clear.
			OnRaiseResetList();		
		}

		int System.Collections.IList.IndexOf(object value)
		{
			return this.InternalList.IndexOf(value);
		}

		int System.Collections.IList.Add(object value)
		{
			// Appending is an insert at the current Count; with three entities the new one lands
			// at index 3 and 3 is returned.
			int index = this.Count;
			List.Insert(index,value);
			return index;
		}

		bool System.Collections.IList.IsFixedSize
		{
			get
			{
				return this.InternalList.IsFixedSize;
			}
		}
		#endregion
		#region #region ICollection Members

		public bool IsSynchronized
		{
			get
			{
				return this.InternalCollection.IsSynchronized;
			}
		}

		public int Count
		{
			get
			{
				return this.InternalCollection.Count;
			}
		}

		public void CopyTo(System.Array array, int index)
		{
			this.InternalCollection.CopyTo(array,index);
		}

		public object SyncRoot
		{
			get
			{
				return this.InternalCollection.SyncRoot;
			}
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// The ArrayList enumerator is handed out directly, so changing the collection during a
		/// foreach makes the enumerator throw InvalidOperationException.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return this.InternalEnumerable.GetEnumerator();
		}
		#endregion

		#region focus on Event member

		/// <summary>
		/// 引发 ListChanged 事件
		/// </summary>
		private void OnRaiseRemoveItem(int index)
		{
			// 引发 ListChanged 事件。
			this.OnListChanged(ListChangedType.ItemDeleted,index,-1);
		}

		/// <summary>
		/// 引发 ListChanged 事件
		/// </summary>
		private void OnRaiseInsertItem(int index)
		{
			// 引发 ListChanged 事件。
			this.OnListChanged(ListChangedType.ItemAdded,index,-1);
		}

		private void OnRaiseChangedItem(int index)
		{
			// 引发 ListChanged 事件。
			this.OnListChanged(ListChangedType.ItemChanged,index,-1);
		}

		private void OnRaiseResetList()
		{
			// 引发 ListChanged 事件。
			this.OnListChanged(ListChangedType.Reset,-1,-1);
		}

		/// <summary>
		/// 引发 ListChanged 事件。
		/// </summary>
		private void OnListChanged(ListChangedType listChangedType,int newIndex,int oldIndex)
		{
			// 复制以确保线程安全。
			ListChangedEventHandler listChanged = this.ListChanged;
			// Every notification raised in this class passes -1 as oldIndex, because no operation
			// here reports a move.
			if(listChanged != null)
				listChanged(this,new ListChangedEventArgs(listChangedType,newIndex,oldIndex));
		}

		private void AssignBusinessEntity(BusinessEntity entity)
		{
			// Removing each handler before adding it keeps exactly one subscription, so hooking an
			// entity twice does not double its notifications.
			entity.BusinessEntityRemove -= new BusinessEntityRemoveEventHandler(BusinessEntityCollection_BusinessEntityRemove);
			entity.BusinessEntityRemove += new BusinessEntityRemoveEventHandler(BusinessEntityCollection_BusinessEntityRemove);

			entity.BusinessEntityChanged -= new BusinessEntityChangedEventHandler(BusinessEntityCollection_BusinessEntityChanged);
			entity.BusinessEntityChanged += new BusinessEntityChangedEventHandler(BusinessEntityCollection_BusinessEntityChanged);
		}

		private void UnsignBusinessEntity(BusinessEntity entity)
		{
			entity.BusinessEntityRemove -= new BusinessEntityRemoveEventHandler(BusinessEntityCollection_BusinessEntityRemove);
			entity.BusinessEntityChanged -= new BusinessEntityChangedEventHandler(BusinessEntityCollection_BusinessEntityChanged);			
			// Disposal is part of unhooking, so every path that unhooks an entity also disposes
			// it.
			entity.Dispose();
		}

		private void BusinessEntityCollection_BusinessEntityRemove(BusinessEntity sender)
		{
			// An entity asking to be removed is routed through IList.Remove and then RemoveAt, so
			// BeforeBusinessEntityRemove can still cancel it.
			List.Remove(sender);
		}

		private void BusinessEntityCollection_BusinessEntityChanged(BusinessEntity sender)
		{
			lock(this)
			{
				// An entity no longer in the list gives -1 and raises nothing; an entity held at
				// several indexes is reported only at the first.
				int index = this.InternalList.IndexOf(sender);
				if(index != -1)
					this.OnRaiseChangedItem(index);
			}
		}

		private bool OnBeforeBusinessEntityRemove(BusinessEntity businessEntity)
		{
			BeforeBusinessEntityRemoveEventHandler handler = this.BeforeBusinessEntityRemove;
			if(handler != null)
			{
				// One args object is shared by every handler in the invocation list, so a later
				// handler can overwrite the Cancel value an earlier one set.
				BeforeBusinessEntityRemoveEventArgs e = new BeforeBusinessEntityRemoveEventArgs(businessEntity);				
				handler(this,e);
				// Returns the Cancel flag set by the handlers; with no handlers attached the
				// result is false.
				return e.Cancel;
			}
			return false;
		}
		#endregion		

		#region FindProperties

		Hashtable _findersProperties;

		/// <summary>
		/// Created on first use; maps property names to the descriptors found on the prototype
		/// entity.
		/// </summary>
		private Hashtable SearchProperies
		{
			get
			{
				if(this._findersProperties == null)
					_findersProperties = new Hashtable();
				return _findersProperties;
			}
		}

		private PropertyDescriptor GetSearchProperty(string propertyName)
		{
			// The Hashtable returns null for an unknown name, which triggers the lookup; a name
			// the entity type lacks throws ArgumentNullException and nothing is cached.
			if(SearchProperies[propertyName] == null)
			{
				PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(this.EmptyBusinessEntity)[propertyName];
				if(propertyDescriptor == null)
					throw new ArgumentNullException("propertyName",string.Format("can't find property {0} in type {1}",propertyName,_businessEntityType.FullName));
				SearchProperies[propertyName] = propertyDescriptor;
			}
			return (PropertyDescriptor)SearchProperies[propertyName];
		}
		#endregion
		#region "find"

		/// <summary>
		/// 查找指定属性匹配的其中对象
		/// </summary>
		/// <param name="propertyName">属性名</param>
		/// <param name="key">属性</param>
		/// <returns>返回匹配的从0开始的索引集合</returns>
		public int[] Find(string propertyName,object key)
		{
			ArrayList list = new ArrayList();						
			// Locks on the collection itself, the same monitor that the entity-change handler
			// takes.
			lock(this)
			{
				for(int i=0;i < this.Count;i++)
				{
					if(this.GetSearchProperty(propertyName) == null)
					{
						continue;
					}
					object value = this.GetSearchProperty(propertyName).GetValue(this.InternalList[i]);
					// Null and DBNull property values never match any key.
					if(value == null || value == DBNull.Value)
					{
						continue;
					}					
					try
					{
						// Each row's value is converted to the key's type before comparing. With
						// key 5 (an int) and the string "5", ChangeType gives 5 and the index is
						// added, while "abc" fails to convert and the row is skipped. A null key
						// throws inside the try, so every row is skipped.
						value = Convert.ChangeType(value,key.GetType());
						if(key.Equals(value))
							list.Add(i);
					}
					catch(Exception){}
				}
			}
			// Indexes come out in ascending order, and no match gives an empty array.
			return (int[])list.ToArray(typeof(int));		
		}
		#endregion
		#region ITypedList 成员
	
		public System.ComponentModel.PropertyDescriptorCollection GetItemProperties(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// With no accessors, the columns are the prototype entity's properties.
			if(listAccessors != null && listAccessors.Length > 0)
			{
				object businessEntity = null; 

				foreach(PropertyDescriptor p in listAccessors)
				{
					// An accessor from another component type is read from a fresh instance of
					// that type, and the properties of its value are returned at once, which ends
					// the loop.
					if(p.ComponentType != _businessEntityType)
					{
						object dummyBelonginsObject = System.Activator.CreateInstance(p.ComponentType);
						return TypeDescriptor.GetProperties(p.GetValue(dummyBelonginsObject));
					}
					else
					{
						businessEntity = p.GetValue(this.EmptyBusinessEntity);
					}
				}
				// Accessors on the entity type are read from the prototype, and the value from the
				// last one decides the result; a null value falls back to the prototype's
				// properties.
				if(businessEntity != null)
					return System.ComponentModel.TypeDescriptor.GetProperties(businessEntity);
			}
			return System.ComponentModel.TypeDescriptor.GetProperties(EmptyBusinessEntity);
		}

		public string GetListName(System.ComponentModel.PropertyDescriptor[] listAccessors)
		{
			// The name is the entity type's full name, whatever accessors are passed.
			return _businessEntityType.FullName;
		}

		#endregion
		#region ICustomTypeDescriptor 成员

		/// <summary>
		/// Apart from the two GetProperties methods, every ICustomTypeDescriptor member here
		/// returns null.
		/// </summary>
		public System.ComponentModel.TypeConverter GetConverter()
		{
			return null;
		}

		public System.ComponentModel.EventDescriptorCollection GetEvents(System.Attribute[] attributes)
		{
			return null;
		}

		System.ComponentModel.EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return null;
		}

		public string GetComponentName()
		{
			return null;
		}

		public object GetPropertyOwner(System.ComponentModel.PropertyDescriptor pd)
		{
			return null;
		}

		public System.ComponentModel.AttributeCollection GetAttributes()
		{
			return null;
		}

		public System.ComponentModel.PropertyDescriptorCollection GetProperties(System.Attribute[] attributes)
		{
			// Describing the collection with the prototype's properties makes it present the
			// entity's columns, optionally filtered by attributes.
			return TypeDescriptor.GetProperties(this.EmptyBusinessEntity,attributes);
		}

		System.ComponentModel.PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return TypeDescriptor.GetProperties(this.EmptyBusinessEntity);
		}

		public object GetEditor(System.Type editorBaseType)
		{
			return null;
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		public EventDescriptor GetDefaultEvent()
		{
			return null;
		}

		public string GetClassName()
		{
			return null;
		}

		#endregion
		#region IDisposable 成员

		public void Dispose()
		{
			Clear();
			// After Clear has unhooked and disposed the entities, the prototype entity is disposed
			// as well.
			EmptyBusinessEntity.Dispose();
		}

		#endregion
		#region ICloneable 成员

		object ICloneable.Clone()
		{
			return Clone();
		}

		protected virtual object Clone()
		{
			// A subclass needs a public constructor with no parameters; a plain collection is made
			// for the same entity type.
			BusinessEntityCollection newOne = GetType() == typeof(BusinessEntityCollection) ? new BusinessEntityCollection(_businessEntityType) : (BusinessEntityCollection)Activator.CreateInstance(this.GetType());
			// Each entity is cloned through ICloneable and added through IList.Add, so the copies
			// are hooked to the new collection. Handlers attached to the original's events are not
			// carried over. An entity that does not implement ICloneable makes the cast throw
			// InvalidCastException.
			foreach(BusinessEntity entity in InternalList)
			{
				((IList)(newOne)).Add(((ICloneable)(entity)).Clone());
			}
			return newOne;
		}

		#endregion
	}
}
