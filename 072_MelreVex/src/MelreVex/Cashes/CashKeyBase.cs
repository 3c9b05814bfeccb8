/*
 * Adds a key index to the cash. The key is read from a named property through TypeDescriptor and
 * maps to the stored object. Before a push, objects whose key is already indexed are dropped.
 * After the push the stored objects are indexed, and after a pop their keys are removed, so
 * Contains answers by key rather than by reference.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace MelreVex.Cashes
{
	#region CashKeyBase

	/// <summary>
	/// Descrição resumida de CashKeyBase.
	/// </summary>
	public class CashKeyBase : CashBase
	{
		private Hashtable _indexByKey;
		private Hashtable _syncIndexByKey;

		private readonly PropertyDescriptor _keyProperty;

		public CashKeyBase(Type objectType, string keyPropertyName) 
			: base(objectType)
		{
			this._indexByKey = new Hashtable();
			// All index access goes through this synchronized wrapper over _indexByKey.
			this._syncIndexByKey = Hashtable.Synchronized(this._indexByKey);

			// The descriptor is looked up once. TypeDescriptor returns null for an unknown
			// property name, so such a name fails only when a key is first read.
			this._keyProperty = CashKeyBase.GetPropertyDescriptorByName(this.ObjectType, keyPropertyName);
		}

		private Hashtable SyncIndexByKey 
		{
			get 
			{
				return this._syncIndexByKey;
			}
		}


		#region estaticas

		private static PropertyDescriptor GetPropertyDescriptorByName(Type objectType, string propertyName) 
		{
			return TypeDescriptor.GetProperties(objectType)[propertyName];
		}

		#endregion


		#region metodos privados

		private object GetObjectKeyValue(object obj) 
		{
			return this._keyProperty.GetValue(obj);
		}
		#endregion

		#region implementando métodos de CashBase

		protected override object[] OnBeforePush(object[] objects)
		{
			ArrayList list	= new ArrayList();

			for(int i = 0; i <  objects.Length; i ++) 
			{
				object key	= this.GetObjectKeyValue(objects[i]);

				// Filters against keys already indexed. For example, pushing an object with key 5
				// when key 5 exists drops the new object and keeps the old one.
				if(!this.SyncIndexByKey.ContainsKey(key))
				{
					list.Add(objects[i]);
				}
			}

			return list.ToArray();
		}


		protected override void OnAfterPush(object[] objects) 
		{
			for(int i = 0; i <  objects.Length; i ++)
			{
				this.SyncIndexByKey[this.GetObjectKeyValue(objects[i])] = objects[i];
			}
		}

		protected override void OnAfterPop(object[] objects) 
		{
			for(int i= 0; i <  objects.Length; i ++)
			{
				object key = this.GetObjectKeyValue(objects[i]);

				// A key that is absent from the index is ignored by Hashtable.Remove.
				this.SyncIndexByKey.Remove(key);
			}
		}

		#endregion

		public bool Contains(object key) 
		{
			return this.SyncIndexByKey.ContainsKey(key);
		}
	}
	#endregion
}
