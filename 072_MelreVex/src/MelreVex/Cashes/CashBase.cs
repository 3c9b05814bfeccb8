/*
 * Keeps objects of one declared type in a synchronized list. Push checks every element against
 * that type before a subclass can filter the batch in OnBeforePush; it then appends the surviving
 * elements and passes them to OnAfterPush. Pop removes only the elements that are already stored
 * and passes exactly those to OnAfterPop. These hooks let a subclass keep its own index in step
 * with the list.
 */
using System;
using System.Collections;

using MelreVex.Collections;

namespace MelreVex.Cashes
{
	/// <summary>
	/// Descrição resumida de CashBase.
	/// </summary>
	public  class CashBase
	{
		private ListBase _storage;
		private ListBase _syncStorage;

		private readonly Type _objectType;

		public CashBase(Type objectType)
		{
			_storage = new ListBase();
			_syncStorage = new ListBase();

			_objectType = objectType;
		}

		public Type ObjectType 
		{
			get 
			{
				return _objectType;
			}
		}


		#region metodos privados 

		private bool CheckObjectType(object obj) 
		{
			// Accepts the exact type or any subtype or implementer. For example, a cash built for
			// IList accepts an ArrayList, and one built for object accepts anything.
			return (this._objectType.Equals(obj.GetType()) ||
						this._objectType.IsAssignableFrom(obj.GetType()));
		}


		private ListBase SyncStorage 
		{
			get 
			{
				return _syncStorage;
			}
		}

		#endregion



		#region membros

		public void Push(object[] objects) 
		{
			// Every element is checked before the hook runs, so one mismatched element throws and
			// leaves the storage unchanged.
			for(int i=0; i <  objects.Length; i++)
			{
				if(!this.CheckObjectType(objects[i]))
				{
					throw new ObjectTypeNotValidForCashException(_objectType, objects[i].GetType());
				}
			}

			// The hook may return fewer objects than it was given. Only the returned ones are
			// stored and reported to OnAfterPush.
			object[] objectsToSave = this.OnBeforePush(objects);

			for(int i=0; i <  objectsToSave.Length; i++) 
			{
                    this.SyncStorage.Add(objectsToSave[i]);
			}

			this.OnAfterPush(objectsToSave);
		}


		public void Pop(object[] objects) 
		{
			ArrayList objectsToRemove = new ArrayList();

			// Collecting matches first means OnAfterPop receives only objects that were really
			// present. Absent ones are ignored without error.
			for(int i = 0; i < objects.Length; i++) 
			{
				if(this.SyncStorage.Contains(objects[i]))
				{
					objectsToRemove.Add(objects[i]);
				}
			}

			foreach(object obj in objectsToRemove) 
			{
				this.SyncStorage.Remove(obj);
			}
			

			this.OnAfterPop(objectsToRemove.ToArray());
		}


		/// <summary>
		/// Tratamento antes de salvar.
		/// </summary>
		/// <param name="objects"></param>
		/// <returns></returns>
		protected virtual object[] OnBeforePush(object[] objects)
		{
			return objects;
		}


		/// <summary>
		/// Tratamento depois de salvar.
		/// </summary>
		/// <param name="objects"></param>
		protected virtual void OnAfterPush(object[] objects) 
		{
		}

		protected virtual void OnAfterPop(object[] objects) 
		{
		}

		public int Count 
		{
			get 
			{
				return this.SyncStorage.Count;
			}
		}

		#endregion
	}

	/// <summary>
	/// Descrição resumida de ObjectTypeNotValidForCashException.
	/// </summary>
	public class ObjectTypeNotValidForCashException : ApplicationException
	{
		public ObjectTypeNotValidForCashException(Type cashObjectType, Type objectType) 
			: base(string.Format("object type [{0}] is not valid for cash. Cash created for [{1}] object type", objectType.FullName, cashObjectType.FullName) )
		{ 

		}
	}
}
