using System;
using System.Collections;
using System.ComponentModel;
using MelreVex.Cashes;

namespace MelreVex.Collections
{
	/// <summary>
	/// Descrição resumida de ListBase.
	/// </summary>
	public class ListBase : IList, ICloneable
	{
		/// <summary>
		/// All access goes through the synchronized wrapper below; the raw list is kept only to
		/// create it.
		/// </summary>
		private ArrayList _internalList;
		private ArrayList _syncInternalList;

		/// <summary>
		/// While true, no ListChanged events are raised; changes made in between are not replayed
		/// on EndLoad.
		/// </summary>
		private bool _isLoadMode;


		public ListBase()
		{
			_internalList = new ArrayList();
			_syncInternalList = ArrayList.Synchronized(_internalList);
		}
		
		#region Infrastructure

		private ArrayList InternalList 
		{
			get 
			{
				return _syncInternalList;
			}
		}

		#endregion

		/// <summary>
		/// The internal indexer sets without raising ItemChanged, unlike the IList one.
		/// </summary>
		internal object this[int index]
		{
			set
			{
				this.InternalList[index] = value;
			}
			get
			{
				return this.InternalList[index];
			}
		}

		#region Implementation of IList

		bool IList.IsReadOnly
		{
			get
			{
				return this.InternalList.IsReadOnly;
			}
		}
		
		object IList.this[int index]
		{
			set
			{
				this.InternalList[index] = value;
				OnUpdate(index);
			}
			get
			{
				return this.InternalList[index];
			}
		}
		
		void IList.RemoveAt(int index)
		{
			this.InternalList.RemoveAt(index);
			OnRemoved(index);
		}
		
		internal void InternalRemoveAt(int index)
		{
			this.InternalList.RemoveAt(index);
		}

		void IList.Insert(int index, object value)
		{
			this.InternalList.Insert(index, value);
			OnInsert(index);
		}

		internal void InternalInsert(int index, object value)
		{
			this.InternalList.Insert(index, value);
		}

		/// <summary>
		/// If the value is absent, nothing is removed and no event is raised.
		/// </summary>
		public void Remove(object value)
		{
			int index = this.InternalList.IndexOf(value);
			if (index < 0)
				return;
			this.InternalList.RemoveAt(index);
			OnRemoved(index);
		}

		internal void InternalRemove(object value)
		{
			this.InternalList.Remove(value);
		}

		public bool Contains(object value)
		{
			return this.InternalList.Contains(value);
		}

		public void Clear()
		{
			this.InternalList.Clear();
			OnClear();
		}

		internal void InternalClear()
		{
			this.InternalList.Clear();
		}

		int IList.IndexOf(object value)
		{
			return this.InternalList.IndexOf(value);
		}

		public int Add(object value)
		{
			int index = this.InternalList.Add(value);
			OnInsert(index);
			return index;
		}

		internal int InternalAdd(object value)
		{
			return this.InternalList.Add(value);
		}
	
		#endregion IList

		internal void BeginLoad()
		{
			_isLoadMode = true;
		}

		internal void EndLoad()
		{
			_isLoadMode = false;
		}

		/// <summary>
		/// Raises a single ItemAdded for the last index only, for example adding 3 items to 2
		/// reports index 4. An empty array raises no event.
		/// </summary>
		protected internal void AddRange(object[] values)
		{
			this.InternalList.AddRange(values);
			if (values.Length > 0)
				OnInsert(this.InternalList.Count - 1);
		}

		#region Implementation of ICollection
		
		bool IList.IsFixedSize
		{
			get
			{
				return this.InternalList.IsFixedSize;
			}
		}
		
		bool ICollection.IsSynchronized
		{
			get
			{
				return this.InternalList.IsSynchronized;
			}
		}
		
		public int Count
		{
			get
			{
				return this.InternalList.Count;
			}
		}
		
		void ICollection.CopyTo(Array array, int index)
		{
			this.InternalList.CopyTo(array, index);
		}
		
		object ICollection.SyncRoot
		{
			get
			{
				return this.InternalList.SyncRoot;
			}
		}
				
		#endregion ICollection

		#region Implementation of IEnumerable

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.InternalList.GetEnumerator();
		}

		#endregion IEnumerable
	
		#region ListChangedEvents

		public event ListChangedEventHandler ListChanged;

		private void OnListChanged(ListChangedType listChangedType, int index )
		{
			if (_isLoadMode)
				return;

			ListChangedEventHandler handles = ListChanged;
			if (handles != null)
				handles(this, new ListChangedEventArgs(listChangedType, index, -1));	
		}

		private void OnInsert(int index)
		{
			this.OnListChanged(ListChangedType.ItemAdded, index);
		}
		
		private void OnUpdate(int index)
		{
			this.OnListChanged(ListChangedType.ItemChanged, index);
		}

		private void OnRemoved(int index)
		{
			this.OnListChanged(ListChangedType.ItemDeleted, index);
		}

		private void OnClear()
		{
			this.OnListChanged(ListChangedType.Reset, -1);
		}

		#endregion

		public Array ToArray(Type listItemType)
		{
			return this.InternalList.ToArray(listItemType);
		}

		#region Assinatura de notificação de alteração na lista na visão da base de dados.
		/// <summary>
		/// Rotina para assinar published de alteração no listBase fonte (base de dados) para
		/// o listBase recebende os itens. 
		/// </summary>
		/// <param name="source"></param>
		/// <param name="child"></param>
		public static void AssignListBase(ListBase source, ListBase child)
		{
			// The child is filled with the source's current items right away and then follows the
			// source's later changes.
			source.ListChanged += new ListChangedEventHandler(child.OnParentCollectionChanged);
			child.Sincronize(source);
		}


		/// <summary>
		/// Rotina para desassinar published de alteração da base de dados.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="child"></param>
		public static void UnsignListBase(ListBase source, ListBase child)
		{
			source.ListChanged -= new ListChangedEventHandler(child.OnParentCollectionChanged);
		}

		/// <summary>
		/// Rotina para sincronizar IList verifica se existe instancia
		/// base de dados o listBase atual e faz a sincronização e replica
		/// o adicionamento dos itens na linha.
		/// </summary>
		/// <param name="source"></param>
		protected virtual void Sincronize(ListBase source)
		{
			// Clears without an event, then AddRange reports one ItemAdded, so listeners never see
			// a Reset here.
			this.InternalClear();

			object[] arrayToCopy = new object[source.Count];
			source.InternalList.CopyTo(arrayToCopy, 0);
			
			this.AddRange(arrayToCopy);
		}

		/// <summary>
		/// Atualiza o estado da lista disparando o evento ListChanged
		/// do tipo Reset.
		/// </summary> 
		/// <remarks>Implementado e utilizado para fazer o controle de atualização
		/// da Datalist.</remarks>
		internal void Refresh()
		{
			this.OnListChanged(ListChangedType.Reset, -1);
		}


		/// <summary>
		/// Swaps a clone into the source slot and registers the pair, so the child receives the
		/// original item while the source holds the copy.
		/// </summary>
		private void InternalAddNew(IList source, int index)
		{
			object item = source[index];

			if(item is ICloneable)
			{
				item = ((ICloneable)item).Clone();
				object itemFromSource = source[index];
				source[index] = item;

				CopiedObjects.System.RegisterCopy(source[index], itemFromSource);
			}

			this.AddRange(new object[]{item});
		}

		private void Add2CopiedObjects(IList source, int index)
		{
			object item = source[index];

			if(item is ICloneable)
			{
				item = ((ICloneable)item).Clone();
				object itemFromSource = source[index];
				source[index] = item;

				CopiedObjects.System.RegisterCopy(source[index], itemFromSource);
			}
		}

		/// <summary>
		/// An added item in the source is only cloned and registered, not copied into this list,
		/// while updates and deletes resync everything. A source Reset clears this list and raises
		/// Reset.
		/// </summary>
		public void OnParentCollectionChanged(object source, ListChangedEventArgs e)
		{
			switch(e.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					
					this.Add2CopiedObjects((IList)source, e.NewIndex);
					break;

				case ListChangedType.ItemChanged:
					this.Sincronize((ListBase)source);
					break;

				case ListChangedType.ItemDeleted:
					this.Sincronize((ListBase)source);
					break;

				case ListChangedType.Reset:
					this.Clear();
					break;
			}
		}

		#endregion


		#region ICloneable Members

		/// <summary>
		/// Always returns null.
		/// </summary>
		public object Clone()
		{
			return null;
		}

		#endregion

	}
}
