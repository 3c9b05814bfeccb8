using System.Collections;

namespace MelreVex.Cashes
{
	/// <summary>
	/// Тут сохраняется список копий оригинальных объектов.
	/// Так же здесь есть возможность перенесения изменений из копий в 
	/// оригинальные obj (если он поддерживает интерфейс IDataObject)
	/// </summary>
	#region CopiedObjects

	public class CopiedObjects
	{
		/// <summary>
		/// Список <see cref="WeakCopyObjectInfo">wrappers</see> для копий объектов
		/// </summary>
		private MelreVex.Collections.ListBase _list;

		private static CopiedObjects _system;

		/// <summary>
		/// The static constructor creates the single shared registry that System exposes. The
		/// private constructor below keeps other instances from being made outside this class.
		/// </summary>
		static CopiedObjects()
		{
			_system = new CopiedObjects();
		}

		private CopiedObjects()
		{
			_list = new MelreVex.Collections.ListBase();
		}

		/// <summary>
		/// Общий CopiedObjects
		/// </summary>
		public static CopiedObjects System
		{
			get
			{
				return _system;
			}
		}

		#region объекты по переданому типу
		/// <summary>
		/// Возвращает массив обэктов определенного типа
		/// </summary>
		/// <param name="typeObject">тип обэкта</param>
		/// <returns></returns>
		public object[] GetChanged(System.Type typeObject)
		{
			return FindObjectType(typeObject);
		}
		/// <summary>
		/// Метод ищет объекты определенного типа
		/// </summary>
		/// <param name="type">Тип объекта в массиве объектов</param>
		/// <returns>массив объектов</returns>
		private object[] FindObjectType(System.Type type)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			// Only registrations whose copy differs from its original are returned. The type must
			// match exactly, so subclasses of the given type are not included.
			foreach (WeakCopyObjectInfo obj in _list)
			{
				object original = obj.OriginalObject;
				if ((original != null) && (original.GetType().Equals(type)))
					if (obj.IsHasChanges())
						temp.Add(obj.CopiedObject);
			}
			// The result array is typed as the given original type, so each changed copy must be
			// assignable to that type, or ToArray throws.
			return (object[])temp.ToArray(type);
		}
		#endregion

		/// <summary>
		/// Существует ли уже копия для данного объекта
		/// </summary>
		/// <param name="originalObject">оригинальный ничего не подёзревающий объект</param>
		/// <returns>Результат проверки</returns>
		public bool IsHasCopy(object originalObject)
		{
			// The list is searched in order and duplicates are never rejected, so with several
			// registrations for one original only the first one counts.
			foreach (object rule in _list)
			{
				if (((WeakCopyObjectInfo)rule).OriginalObject == originalObject)
					return true;
			}
			return false;
		}
		/// <summary>
		/// Определяет, зарегистрирован ли объект как оригинал или как копия
		/// </summary>
		/// <param name="originalObject">Объект</param>
		/// <returns>true - ссылка существует</returns>
		public bool IsHas(object originalObject)
		{
			foreach (WeakCopyObjectInfo info in _list)
			{
				if ( (info.OriginalObject == originalObject) || (info.CopiedObject == originalObject) )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Удаление объекта и его копии из списка
		/// </summary>
		/// <param name="originalObject">оригинальный объект</param>
		public void RemoveObject(object originalObject)
		{
			WeakCopyObjectInfo[] temp = (WeakCopyObjectInfo[])_list.ToArray(typeof(WeakCopyObjectInfo));
			System.Collections.ArrayList tempColl = new System.Collections.ArrayList();
			// Matches are collected first and removed in a second loop, because removing from the
			// list while enumerating it would break the enumeration.
			foreach (WeakCopyObjectInfo info in _list)
			{
				if (info.OriginalObject == originalObject || info.CopiedObject == originalObject)
					tempColl.Add(info);
			}

			foreach (WeakCopyObjectInfo info in tempColl)
			{
				_list.Remove(info);
			}
		}

		/// <summary>
		/// Возвращает копию объекта из списка
		/// </summary>
		/// <param name="originalObject">оригинал к возвращаемой копии</param>
		/// <returns>копия объекта (null если в списке отсутствует копия для данного объекта)</returns>
		public object GetObjectCopy(object originalObject)
		{
			foreach (WeakCopyObjectInfo info in _list)
			{
				if (info.OriginalObject == originalObject)
					return info.CopiedObject;
			}
			return null;
		}

		/// <summary>
		/// Существует ли оригинал для данной копии
		/// </summary>
		/// <param name="copiedObject">копия объекта</param>
		/// <returns>Результат проверки</returns>
		public bool IsHasOriginal(object copiedObject)
		{
			foreach (object rule in _list)
			{
				if (((WeakCopyObjectInfo)rule).CopiedObject == copiedObject)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Возвращает оригинальный объект к копии
		/// </summary>
		/// <param name="copiedObject">Копия объекта</param>
		/// <returns>Оригинальный объект или null если для данного объекта нет копии</returns>
		public object GetObjectOriginal(object copiedObject)
		{
			foreach (WeakCopyObjectInfo info in _list)
			{
				if (info.CopiedObject == copiedObject)
					return info.OriginalObject;
			}
			return null;
		}

		/// <summary>
		/// Очищает список
		/// </summary>
		public void Reset()
		{
			_list.Clear();
		}

		/// <summary>
		/// регистрация пары объектов (оригинал и копия)
		/// </summary>
		/// <param name="source">оригинал</param>
		/// <param name="copy">копия оригинального объекта</param>
		public void RegisterCopy(object source, object copy)
		{
			// The pair is put in the shared general context. No check is made for an existing copy
			// of the same original.
			_list.InternalAdd(new WeakCopyObjectInfo(source, copy));
		}
		/// <summary>
		/// регистрация пары объектов (оригинал и копия)
		/// </summary>
		/// <param name="source">оригинал</param>
		/// <param name="copy">копия оригинального объекта</param>
		/// <param name="context">Ссылка для создания группы копий оригинального объекта</param>
		public void RegisterCopy(object source, object copy, object context)
		{
			_list.Add(new WeakCopyObjectInfo(source, copy, context));
		}

		/// <summary>
		/// Из коллекции в списке объектов нужно убрать объекты, которые имеют отсутствующую 
		/// ссылку на объект (т.е. один из слабых указателей потерял ссылку на объект)
		/// </summary>
		private void CheckDieObject()
		{
			// Dead entries are collected first and removed afterwards, for the same enumeration
			// reason as in RemoveObject.
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (WeakCopyObjectInfo info in _list)
			{
				if (info.OriginalObject == null || info.CopiedObject == null)
					list.Add(info);
			}

			foreach (WeakCopyObjectInfo info in list)
			{
				_list.Remove(info);
			}
		}

		/// <summary>
		/// возвращает информацию о том, имеются ли изменения в объектах,
		/// зарегистрированных в CopiedObjects
		/// </summary>
		/// <returns>true - изменения имеются</returns>
		public bool IsHasChanges()
		{
			// Entries whose original or copy has been collected are pruned first. Such entries
			// would report no changes anyway.
			CheckDieObject();
			WeakCopyObjectInfo[] temp = (WeakCopyObjectInfo[])_list.ToArray(typeof(WeakCopyObjectInfo));
			foreach (WeakCopyObjectInfo info in temp)
			{
				if (info.IsHasChanges())
					return true;
			}
			return false;
		}

		/// <summary>
		/// Объединение изменений из копий в оригинальных объектах (требование - реализация IDataObject).
		/// </summary>
		/// <returns>Результат операции</returns>
		public bool Merge()
		{
			// A snapshot array is iterated, so a merge that registers or removes entries cannot
			// disturb the loop. The result is always true, whatever each merge returned.
			WeakCopyObjectInfo[] temp = (WeakCopyObjectInfo[])_list.ToArray(typeof(WeakCopyObjectInfo));
			foreach (WeakCopyObjectInfo info in temp)
			{
				info.Merge();
			}
			return true;
		}

		/// <summary>
		/// Объединение изменений из копий в оригинальных объектах (требование - реализация IDataObject).
		/// </summary>
		/// <param name="copiedObjects">массив объектов к merge</param>
		/// <returns>Результат операции</returns>
		public bool Merge(object[] copiedObjects)
		{
			foreach (object obj in copiedObjects)
			{
				// This loop runs over the live list, so a merge here must not add or remove
				// registrations. Every registration of a copy is merged, not just the first.
				foreach (WeakCopyObjectInfo info in _list)
				{
					if (info.CopiedObject == obj)
					{
						info.Merge();
					}
				}
			}
			return true;
		}

		/// <summary>
		/// возвращает копий оригинальных объектов одного и того же типа
		/// </summary>
		/// <param name="originalObjectType">Тип оригинального объекта</param>
		/// <returns>Массив копий оригинального объекта</returns>
		public object[] GetCopies(System.Type originalObjectType)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			WeakCopyObjectInfo[] copies = (WeakCopyObjectInfo[])_list.ToArray(typeof(WeakCopyObjectInfo));

			//выбираем из зарегистрированных копий объекты одного и того же типа
			foreach (WeakCopyObjectInfo copy in copies)
			{
				// Dead originals are skipped. The copy added may still be null if only the copy
				// has been collected.
				if ((copy.OriginalObject != null) && (copy.OriginalObject.GetType().Equals(originalObjectType)))
					temp.Add(copy.CopiedObject);
			}

			return temp.ToArray();
		}


		/// <summary>
		/// Применяет изменения в коллекциях имеющих синхронизированные копии
		/// </summary>
		/// <param name="originalObjectType">Тип оригинального объекта</param>
		/// <returns>Результат операции</returns>
		public bool MergeCollection(System.Type originalObjectType)
		{
			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			WeakCopyObjectInfo[] copies = (WeakCopyObjectInfo[])_list.ToArray(typeof(WeakCopyObjectInfo));

			//выбираем из зарегистрированных копий объекты одного и того же типа
			foreach (WeakCopyObjectInfo copy in copies)
			{
				if ((copy.OriginalObject != null) && (copy.OriginalObject.GetType().Equals(originalObjectType)))
					temp.Add(copy);
			}

			//для каждого обэкта((колекции обэктов)) нужно удалить те обэкты которых нетак в копии
			// так как они были ищменены в оригинале
			// и в копию добавить елеменьы из оригинала привязанные к копии

			foreach (WeakCopyObjectInfo copy in temp)
			{
				// Only list originals are synchronized, and the copy is assumed to be an IList as
				// well.
				if (copy.OriginalObject is IList)
				{
					IList original = (IList)copy.OriginalObject;
					IList copyobj = (IList)copy.CopiedObject;
					if (copyobj == null)
						continue;

					foreach (object obj in original)
					{
						// System carrier items from the original are never carried into the copy
						// list.
						if ((obj is MelreVex.Wireless.Business2.ServicePlanManagements.CarrierItemBase) &&
							(((MelreVex.Wireless.Business2.ServicePlanManagements.CarrierItemBase)obj).IsSystem))
							continue;

						object cabobj = null;

						if (IsHasCopy(obj))
							cabobj = GetObjectCopy(obj);

						if (cabobj == null)
						{//нужно добавить объект и глобально зарегистрировать его
							// An item new to the original list has no copy, so the item itself
							// goes in. It is registered as its own copy so later passes and the
							// removal loop below can find its original.
							copyobj.Add(obj);
							RegisterCopy(obj, obj);
						}
						else if (!copyobj.Contains(cabobj))
							copyobj.Add(cabobj);
					}

					System.Collections.ArrayList removeItems = new System.Collections.ArrayList();

					foreach (object obj in copyobj)
					{
						object originalItem = null;

						if (IsHasOriginal(obj))
							originalItem = GetObjectOriginal(obj);

						// A copy item with no registered original is always kept. It is removed
						// only when neither its original nor the item itself is still in the
						// original list.
						if (originalItem != null)
							if (!original.Contains(originalItem) && !original.Contains(obj))
								removeItems.Add(obj);
					}

					foreach (object obj in removeItems)
					{
						copyobj.Remove(obj);
					}
				}
			}

			return true;
		}


	}

	#endregion

	/// <summary>
	/// sync callback and weak reference
	/// </summary>
	#region WeakCopyObjectInfo

	public class WeakCopyObjectInfo
	{
		/// <summary>
		/// weak references
		/// </summary>
		private System.WeakReference _context;

		private System.WeakReference _original;
		private System.WeakReference _copy;

		/// <summary>
		/// static global context
		/// </summary>
		private static object general_context = new object();

		/// <summary>
		/// Registrations without a user context share general_context. That context is held by a
		/// static field, so its weak reference stays alive for the life of the process.
		/// </summary>
		private WeakCopyObjectInfo(object original, object copy, bool createInGeneralContect)
		{
			_original = new System.WeakReference(original);
			_copy = new System.WeakReference(copy);
			if (createInGeneralContect)
				_context = new System.WeakReference(general_context);
		}

		/// <summary>
		/// create new info (copy and original objects register in generic context)
		/// </summary>
		/// <param name="original">original</param>
		/// <param name="copy">copy</param>
		public WeakCopyObjectInfo(object original, object copy) :
			this(original, copy, true)
		{
		}
		/// <summary>
		/// create new info (copy and original objects register in user context)
		/// </summary>
		/// <param name="original">original</param>
		/// <param name="copy">copy</param>
		/// <param name="context">context</param>
		public WeakCopyObjectInfo(object original, object copy, object context) :
			this(original, copy, false)
		{
			_context = new System.WeakReference(context);
		}

		/// <summary>
		/// reference to original object
		/// </summary>
		public object OriginalObject
		{
			get
			{
				if (!_original.IsAlive)
					return null;
				return _original.Target;
			}
		}

		/// <summary>
		/// reference to copy of original object
		/// </summary>
		public object CopiedObject
		{
			get
			{
				if (!_copy.IsAlive)
					return null;
				return _copy.Target;
			}
		}

		/// <summary>
		/// does copy isn't equal to original version of copy
		/// </summary>
		/// <returns>true - object isn't equal (for coleections result is false)</returns>
		public bool IsHasChanges()
		{
			object original = this.OriginalObject;
			object copyobj = this.CopiedObject;
			if (copyobj == null || original == null)
				return false;
			// Lists always report no changes here. Their differences are handled by
			// MergeCollection instead.
			if (original is IList || copyobj is IList)
				return false;
			// This relies on the type's Equals. With reference equality, any distinct copy counts
			// as changed.
			return !original.Equals(copyobj);
		}
		/// <summary>
		/// merge copy of obj to original obj
		/// </summary>
		/// <param name="mergeType">type of operation clone (copy to original; original to copy)</param>
		/// <returns>merge operation result</returns>
		public bool Merge(MergeType mergeType)
		{
			switch (mergeType)
			{
				case MergeType.CopyToOriginal: //from copy to original object
					if (OriginalObject is MelreVex.Data.IDataObject)
					{
						// The original decides how the copy is applied. The result is false when
						// the original is dead or does not implement IDataObject.
						return ((MelreVex.Data.IDataObject)OriginalObject).Merge(CopiedObject);
					}
					break;
				case MergeType.OriginalToCopy: //from original to copy
					throw new System.NotSupportedException("this option is not using.");
			}
			return false;
		}
		/// <summary>
		/// merge copy of obj to original obj
		/// </summary>
		/// <returns>merge operation result</returns>
		public bool Merge()
		{
			return Merge(MergeType.CopyToOriginal);
		}
	}

	#endregion
}
