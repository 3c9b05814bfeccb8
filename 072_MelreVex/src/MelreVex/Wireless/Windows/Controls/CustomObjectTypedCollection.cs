/*
 * Presents objects of one chosen type to Windows Forms data binding as a bindable list, storing
 * each item inside a CustomObjectWrapper. Binding reads the columns from a template wrapper built
 * when CustomObjectType is set, so that property should be set before the list is bound.
 * EntityPropertyDescriptor reads and writes those columns on the real objects by reflection. Each
 * stored wrapper reports edits through ItemChanged and cancelled new rows through
 * RemoveCustomObject. The collection subscribes to both events when it stores a wrapper, and turns
 * them into ListChanged notifications or removals.
 */
using System;
using System.ComponentModel;
using System.Collections;

namespace MelreVex.Wireless.Windows.Controls
{
	/// <summary>
	/// A strongly-typed collection of <see cref="object"/> instances.
	/// </summary>
	/// <formalname>CustomObjectTypedCollection</formalname>

	[DesignerCategory("Code")]
	public class CustomObjectTypedCollection : System.ComponentModel.Component, ITypedList,IBindingList,System.Collections.IList, System.Collections.ICollection, System.Collections.IEnumerable, System.ComponentModel.IListSource
	{
		/// <summary>
		///  Creates a new instance of the  <see cref="CustomObjectTypedCollection"/> class.
		/// </summary>
		/// <formalname>CustomObjectTypedCollection.CustomObjectTypedCollection</formalname>
		public CustomObjectTypedCollection()
		{
			// Until CustomObjectType is assigned, _etalonWrapper stays null, so there is no
			// template for GetItemProperties to describe.
			_customObjectType = typeof(object);
			_internalList=new ArrayList();
		}

		
		/// <summary>
		///  Gets or sets a custom object type of the <see cref="CustomObjectTypedCollection"/> class.
		/// </summary>
		/// <formalname>CustomObjectTypedCollection.CustomObjectType</formalname>
		public Type CustomObjectType
		{
			get
			{
				return _customObjectType;
			}
			// The type is stored and the search cache cleared before the template instance is
			// created. Activator.CreateInstance needs a public parameterless constructor; if it
			// throws, the new type stays set but the old template is kept.
			set
			{
				_customObjectType = value;
				_findersProperties=null;
				_etalonWrapper=new CustomObjectWrapper(System.Activator.CreateInstance(_customObjectType));
			}
		}
		
		#region Implementation of ITypedList
		/// <summary>
		/// listAccessors is ignored. The columns always come from the template wrapper's
		/// ICustomTypeDescriptor, which rebuilds each property of CustomObjectType as an
		/// EntityPropertyDescriptor.
		/// </summary>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return TypeDescriptor.GetProperties(_etalonWrapper);
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return _customObjectType.Name;
		}
		#endregion

		#region Implementation of IBindingList
		public void AddIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}
		public bool AllowNew
		{
			get
			{
				return true;
			}
		}
		public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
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
		public int Find(PropertyDescriptor property, object key)
		{
			throw new NotSupportedException();
		}
		
		private Hashtable _findersProperties;

		private Hashtable SearchProperies
		{
			get
			{
				if (_findersProperties==null)
				{
					_findersProperties=new Hashtable();
				}
				return _findersProperties;
			}
		}
		/// <summary>
		/// Descriptors come from the declared element type and are cached by name; the cache is
		/// emptied whenever CustomObjectType changes.
		/// </summary>
		private PropertyDescriptor GetSearchProperty(string propertyName)
		{
			if (SearchProperies[propertyName]==null)
			{
				PropertyDescriptor fProp=TypeDescriptor.GetProperties(_customObjectType)[propertyName];
				if (fProp==null)
				{
					throw new ArgumentNullException("propertyName",string.Format("can't find property {0} in type {1}",propertyName,_customObjectType.FullName));
				}
				SearchProperies[propertyName]=fProp;
			}
			return (PropertyDescriptor)SearchProperies[propertyName];
		}
		/// <summary>
		/// Separate from IBindingList.Find, which throws NotSupportedException. This returns every
		/// matching index rather than the first. For example, with key 30 (int), an item whose
		/// property holds 30 matches, one holding "abc" fails conversion and is skipped, and null
		/// or DBNull values are skipped. An empty collection returns an empty array without
		/// checking that propertyName exists.
		/// </summary>
		public int[] Find(string propertyName, object key)
		{
			ArrayList resultAL=new ArrayList();
			// The lock covers only this scan. No other member of this class takes it.
			lock (this)
			{
				for(int i=0;i<Count;i++)
				{
					// A missing property name makes GetSearchProperty throw ArgumentNullException
					// here, outside the try, so it reaches the caller.
					if (GetSearchProperty(propertyName)!=null)
					{
						object propertyValue=GetSearchProperty(propertyName).GetValue(((CustomObjectWrapper)this[i]).RealObject);
						if (propertyValue!=null && propertyValue!=DBNull.Value)
						{
							try
							{
								// The stored value is converted to the key's type before
								// comparing, so 30L stored against an int key still matches. A
								// null key throws inside the try, and the exception is swallowed,
								// so that item never matches.
								propertyValue=Convert.ChangeType(propertyValue,key.GetType());
								if (key.Equals(propertyValue))
								{
									resultAL.Add(i);
								}
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
			return (int[])resultAL.ToArray(typeof(int));
		}
		public bool SupportsSorting
		{
			get
			{
				return false;
			}
		}
		public bool IsSorted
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
				return true;
			}
		}
		public bool SupportsSearching
		{
			get
			{
				return false;
			}
		}
		public ListSortDirection SortDirection
		{
			get
			{
				throw new NotSupportedException();
			}
		}
		public event ListChangedEventHandler ListChanged;
		public bool SupportsChangeNotification
		{
			get
			{
				return true;
			}
		}
		public void RemoveSort()
		{
			throw new NotSupportedException();
		}
		/// <summary>
		///  создает новый объект в коллекции.
		/// </summary>
		/// <returns>созданный объект</returns>
		/// <formalname>CustomObjectTypedCollection.AddNew</formalname>
		public object AddNew()
		{
			object newObject=Activator.CreateInstance(_customObjectType);
			CustomObjectWrapper temp = new CustomObjectWrapper(newObject);
			Add(temp);
			return newObject;
		}
		public bool AllowEdit
		{
			get
			{
				return true;
			}
		}
		public void RemoveIndex(PropertyDescriptor property)
		{
			throw new NotSupportedException();
		}
		#endregion

		#region Implementation of IList
		public bool IsReadOnly
		{
			get
			{
				return _internalList.IsReadOnly;
			}
		}
		/// <summary>
		/// The getter returns the stored wrapper, not the real object. The setter keeps the same
		/// wrapper and its event subscriptions, swaps only RealObject, and reports ItemChanged at
		/// that index.
		/// </summary>
		public object this[int index]
		{
			get
			{
				return (CustomObjectWrapper)_internalList[index];
			}
			set
			{
				((CustomObjectWrapper) _internalList[index]).RealObject = value;
				OnListChanged(ListChangedType.ItemChanged, index);
			}
		}
		/// <summary>
		/// The handlers are detached and RealObject is cleared before the wrapper leaves the list,
		/// so the dropped wrapper raises nothing back into this collection. ItemDeleted carries the
		/// same index as both new and old index.
		/// </summary>
		public void RemoveAt(int index)
		{
			((CustomObjectWrapper) _internalList[index]).RemoveCustomObject-=  new EventHandler(wrapper_RemoveCustomObject);
			((CustomObjectWrapper) _internalList[index]).RealObject = null;
			((CustomObjectWrapper) _internalList[index]).ItemChanged-=  new EventHandler(wrapper_ItemChanged);
			_internalList.RemoveAt(index);
			OnListChanged(ListChangedType.ItemDeleted, index, index);
		}
		/// <summary>
		/// Unlike Add, Insert wraps value every time, even when it is already a wrapper, and leaves
		/// _IsNew true, so a later CancelEdit on it removes it.
		/// </summary>
		public void Insert(int index, object value)
		{
			CustomObjectWrapper myObj = new CustomObjectWrapper(value);
			myObj.RemoveCustomObject+=  new EventHandler(wrapper_RemoveCustomObject);
			myObj.ItemChanged+=  new EventHandler(wrapper_ItemChanged);
			_internalList.Insert(index,myObj);
			OnListChanged(ListChangedType.ItemAdded, index);
		}
		/// <summary>
		/// IndexOf compares against stored wrappers, so the argument must be the wrapper itself, as
		/// wrapper_RemoveCustomObject passes.
		/// </summary>
		public void Remove(object value)
		{
			RemoveAt(IndexOf(value));
		}
		/// <summary>
		/// Items are stored as wrappers and CustomObjectWrapper shows no Equals override, so
		/// Contains and IndexOf match by wrapper reference, not by the real object.
		/// </summary>
		public bool Contains(object value)
		{
			return _internalList.Contains(value);
		}
		/// <summary>
		/// The loop changes only the wrappers, not _internalList, so enumerating while detaching is
		/// safe. The single Reset notification uses -1 because no position applies.
		/// </summary>
		public void Clear()
		{
			foreach (CustomObjectWrapper item in this)
			{
				item.RemoveCustomObject-=  new EventHandler(wrapper_RemoveCustomObject);
				item.ItemChanged-=  new EventHandler(wrapper_ItemChanged);
				item.RealObject = null;
			}
			_internalList.Clear();
			OnListChanged(ListChangedType.Reset, -1);
		}
		public int IndexOf(object value)
		{
			return _internalList.IndexOf(value);
		}
		/// <summary>
		/// A plain object is wrapped and marked not new, so CancelEdit on that row does nothing. A
		/// wrapper passed in, as from AddNew, keeps its own _IsNew flag. The notification reports
		/// the position ArrayList.Add returned.
		/// </summary>
		public int Add(object value)
		{
			CustomObjectWrapper myObj = null;
			if (!(value is CustomObjectWrapper))
			{
				myObj = new CustomObjectWrapper(value);
				myObj._IsNew = false;
			}
			else
			{
				myObj = (CustomObjectWrapper)value;
			}
			myObj.RemoveCustomObject+=  new EventHandler(wrapper_RemoveCustomObject);
			myObj.ItemChanged+=  new EventHandler(wrapper_ItemChanged);
			int position = _internalList.Add(myObj);
			OnListChanged(ListChangedType.ItemAdded, position);
			return position;
		}
		public bool IsFixedSize
		{
			get
			{
				return _internalList.IsFixedSize;
			}
		}
		#endregion

		#region Implementation of ICollection
		public bool IsSynchronized
		{
			get
			{
				return _internalList.IsSynchronized;
			}
		}
		public int Count
		{
			get
			{
				return _internalList.Count;
			}
		}
		public void CopyTo(Array array, int index)
		{
			_internalList.CopyTo(array, index);
		}
		public object SyncRoot
		{
			get
			{
				return _internalList.SyncRoot;
			}
		}
		#endregion

		#region Implementation of IEnumerable
		public System.Collections.IEnumerator GetEnumerator()
		{ 
			return _internalList.GetEnumerator();
		}
		/// <summary>
		/// IListSource hands binding this same instance, so binding sees the wrapper-based list and
		/// its typed properties.
		/// </summary>
		public System.Collections.IList GetList()
		{
			return this;
		}
		public bool ContainsListCollection
		{
			get
			{
				return true;
			}
		}
		#endregion
		
		#region privates events

		private void OnListChanged(ListChangedType listChangedType, int position)
		{

			if (ListChanged!=null)
			{
				ListChanged(this, new ListChangedEventArgs(listChangedType, position));
			}
		}
		private void OnListChanged(ListChangedType listChangedType, int newIndex, int oldIndex)
		{

			if (ListChanged!=null)
			{
				ListChanged(this, new ListChangedEventArgs(listChangedType, newIndex, oldIndex));
			}
		}
		/// <summary>
		/// The sender is the wrapper, so Remove finds it by reference. RemoveAt detaches the
		/// handler again; removing a delegate that is not subscribed has no effect.
		/// </summary>
		private void wrapper_RemoveCustomObject(object sender, System.EventArgs e)
		{
			((CustomObjectWrapper)sender).RemoveCustomObject-=  new EventHandler(wrapper_RemoveCustomObject);
			Remove(sender);
		}
		/// <summary>
		/// Raised from CustomObjectWrapper.EndEdit. The index is looked up on each call, so it
		/// stays correct after earlier inserts or removals.
		/// </summary>
		private void wrapper_ItemChanged(object sender, System.EventArgs e)
		{
			OnListChanged(ListChangedType.ItemChanged, IndexOf(sender));
		}

		#endregion

		#region Private Fields
		
		/// <summary>
		/// Starts as typeof(object) and decides both the template columns and the type that AddNew
		/// and GetSearchProperty use.
		/// </summary>
		private Type _customObjectType;
		private readonly ArrayList _internalList;
		/// <summary>
		/// A template instance used only to describe columns. It is never added to _internalList.
		/// </summary>
		private CustomObjectWrapper _etalonWrapper;
		#endregion

	}

	#region CustomObjectWrapper
	/// <summary>
	/// Общий враппер для ICustomExpDescriptor , TypeConverter, IEditableObject
	/// </summary>
	[Serializable]
	public class CustomObjectWrapper : IEditableObject, ICustomTypeDescriptor,IConvertible
	{
		/// <summary>
		/// создать враппер, вокруг других объектов
		/// </summary>
		/// <param name="realObject">другой объект</param>
		/// <formalname>CustomObjectWrapper.CustomObjectWrapper</formalname>
		public CustomObjectWrapper(object realObject)
		{
			// A new wrapper counts as new, so CancelEdit removes it unless EndEdit has run or Add
			// has cleared the flag.
			_realObject=realObject;
			_IsNew=true;
			_IsEdit=false;
		}
		#region IEditableObject Members
		/// <summary>
		/// окончание редактирования
		/// </summary>
		/// <formalname>CustomObjectWrapper.EndEdit</formalname>
		public void EndEdit()
		{
			_IsNew=false;
			_IsEdit=false;
			if(ItemChanged!=null)
			{
				ItemChanged(this,new EventArgs());
			}
		}
		/// <summary>
		/// Отмена редактирования объекта
		/// </summary>
		/// <formalname>CustomObjectWrapper.CancelEdit</formalname>
		public void CancelEdit()
		{
			_IsEdit=false;
			if (_IsNew)
			{
				if(RemoveCustomObject!=null)
				{
					RemoveCustomObject(this,new EventArgs());
				}
			}
		}
		/// <summary>
		/// Начать редактирование объекта
		/// </summary>
		/// <formalname>CustomObjectWrapper.BeginEdit</formalname>
		public void BeginEdit()
		{
			_IsEdit=true;
		}
		public event EventHandler RemoveCustomObject;
		public event EventHandler ItemChanged;
		
		/// <summary>
		/// Internal so that CustomObjectTypedCollection.Add can mark wrapped existing objects as
		/// not new.
		/// </summary>
		internal bool _IsNew;
		internal bool _IsEdit;

		#endregion
		
		#region ICustom Members
		/// <summary>
		/// Вернуть объект обернутый в враппер
		/// </summary>
		/// <formalname>CustomObjectWrapper.RealObject</formalname>
		public object RealObject
		{
			get
			{
				return _realObject;
			}
			set
			{
				_realObject=value;
			}
		}

		private object _realObject;
		
		#endregion

		#region ICustomTypeDescriptor Members

		/// <summary>
		/// Every descriptor member below calls _realObject.GetType(), so it needs a non-null
		/// RealObject. RemoveAt and Clear set RealObject to null on the wrappers they drop.
		/// </summary>
		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(_realObject.GetType());
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(_realObject.GetType(),attributes);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			return TypeDescriptor.GetEvents(_realObject.GetType());
		}
		

		public string GetComponentName()
		{
			return _realObject.GetType().Name;
		}
		public object GetPropertyOwner(PropertyDescriptor pd)
		{
			throw new NotSupportedException();
		}
		public AttributeCollection GetAttributes()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Filters the real type's properties by attributes, then rebuilds each survivor as an
		/// EntityPropertyDescriptor with the same name, type and read-only flag.
		/// </summary>
		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			PropertyDescriptorCollection properties=TypeDescriptor.GetProperties(_realObject.GetType(),attributes);
			PropertyDescriptor[] result=new PropertyDescriptor[properties.Count];
			for(int i=0;i<properties.Count;i++)
			{
				result[i]=new EntityPropertyDescriptor(properties[i].Name,properties[i].PropertyType,properties[i].IsReadOnly);
			}
			return new PropertyDescriptorCollection(result);
		}

		/// <summary>
		/// Every property is rebuilt as an EntityPropertyDescriptor that keeps its read-only flag,
		/// but attributes on the wrapped type do not reach the grid; values are read and written by
		/// reflection on each call.
		/// </summary>
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			ArrayList propertyArray=new ArrayList();
			PropertyDescriptorCollection properties=TypeDescriptor.GetProperties(_realObject.GetType());
			foreach(PropertyDescriptor item in properties)
			{
				propertyArray.Add(new EntityPropertyDescriptor(item.Name,item.PropertyType,item.IsReadOnly));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])propertyArray.ToArray(typeof(PropertyDescriptor)));
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(_realObject.GetType(),editorBaseType);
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
			return _realObject.GetType().Name;
		}

		#endregion
		#region IConvertible Members

		/// <summary>
		/// The numeric, boolean, date, character and string conversions return fixed defaults and
		/// never read RealObject. Only ToType returns the wrapped object, and it ignores the
		/// requested type.
		/// </summary>
		public ulong ToUInt64(IFormatProvider provider)
		{
			return 0;
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return 0;
		}

		public double ToDouble(IFormatProvider provider)
		{
			return 0;
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			return new DateTime();
		}

		public float ToSingle(IFormatProvider provider)
		{
			return 0;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			return false;
		}

		public int ToInt32(IFormatProvider provider)
		{
			return 0;
		}

		public UInt16 ToUInt16(IFormatProvider provider)
		{
			return 0;
		}

		public short ToInt16(IFormatProvider provider)
		{
			return 0;
		}

		public string ToString(IFormatProvider provider)
		{
			return null;
		}

		public Byte ToByte(IFormatProvider provider)
		{
			return 0;
		}

		public char ToChar(IFormatProvider provider)
		{
			return new char();
		}

		public Int64 ToInt64(IFormatProvider provider)
		{
			return 0;
		}

		/// <summary>
		/// TypeCode.Empty reports no value type to code that checks the type code.
		/// </summary>
		public TypeCode GetTypeCode()
		{
			return TypeCode.Empty;
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			return 0;
		}

		public object ToType(Type conversionType, IFormatProvider provider)
		{
			return RealObject;
		}

		public UInt32 ToUInt32(IFormatProvider provider)
		{
			return 0;
		}

		#endregion
	}
	#endregion

	#region EntityPropertyDescriptor
	/// <summary>
	/// Враппер над свойством
	/// </summary>
	/// <formalname>EntityPropertyDescriptor</formalname>
	public class EntityPropertyDescriptor : PropertyDescriptor
	{
		/// <summary>
		/// создать свойство коллекции
		/// </summary>
		/// <param name="properyName">имя свойства</param>
		/// <param name="propertyType">тип свойства</param>
		/// <param name="propertyIsReadOnly">только для чтения</param>
		/// <formalname>EntityPropertyDescriptor.EntityPropertyDescriptor</formalname>
		public EntityPropertyDescriptor(string properyName, Type propertyType, bool propertyIsReadOnly):base(properyName,null)
		{
			_propertyType=propertyType;
			_propertyIsReadOnly=propertyIsReadOnly;
		}
		/// <summary>
		/// Вернуть значение свойства
		/// </summary>
		/// <param name="component">значение свойства</param>
		/// <returns>значение</returns>
		/// <formalname>EntityPropertyDescriptor.GetValue</formalname>
		public override object GetValue(object component)
		{
			if (component is CustomObjectWrapper)
			{
				object realObj=((CustomObjectWrapper)component).RealObject;
				return realObj.GetType().GetProperty(this.Name).GetValue(realObj,null);
			}
			else
			{
				return component.GetType().GetProperty(this.Name).GetValue(component,null);
			}
		}
		/// <summary>
		/// Сохранить значение свойства
		/// </summary>
		/// <param name="component">объект-родиль свойства</param>
		/// <param name="value">значение</param>
		/// <formalname>EntityPropertyDescriptor.SetValue</formalname>
		public override void SetValue(object component, object value)
		{
			if (component is CustomObjectWrapper)
			{
				object realObj=((CustomObjectWrapper)component).RealObject;
				realObj.GetType().GetProperty(this.Name).SetValue(realObj,value,null);
			}
			else
			{
				component.GetType().GetProperty(this.Name).SetValue(component,value,null);
			}
		}

		/// <summary>
		/// Тип свойства
		/// </summary>
		/// <formalname>EntityPropertyDescriptor.PropertyType</formalname>
		public override Type PropertyType
		{
			get
			{
				return _propertyType;
			}
		}

		/// <summary>
		/// Тип объекта-родителя
		/// </summary>
		/// <formalname>EntityPropertyDescriptor.ComponentType</formalname>
		public override Type ComponentType
		{
			get
			{
				return typeof(BusinessBase.Entity);
			}
		}

		/// <summary>
		/// Reset is unsupported: ResetValue does nothing and CanResetValue is always false.
		/// </summary>
		public override void ResetValue(object component)
		{
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}
		/// <summary>
		/// Признак, что свойство только для чтения
		/// </summary>
		/// <formalname>EntityPropertyDescriptor.IsReadOnly</formalname>
		public override bool IsReadOnly
		{
			get
			{
				return _propertyIsReadOnly;
			}
		}
		#region Private fields
		
		private Type _propertyType;
		private bool _propertyIsReadOnly;
		#endregion
	}
	#endregion
}
