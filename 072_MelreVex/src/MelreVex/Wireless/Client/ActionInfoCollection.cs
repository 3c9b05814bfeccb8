using System;
using System.Collections;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Chứa thông tin có cấu trúc của các thao tác
	/// </summary>
	public class ActionInfoCollection : CollectionBase
	{
		/// <summary>
		/// Static index shared by every ActionInfoCollection and keyed by ActionID, so FindAction
		/// sees actions from all modules. An ActionID can be indexed only once across all
		/// collections, because Hashtable.Add throws on a duplicate key.
		/// </summary>
		private static Hashtable _indexAction;
		private ModuleInfo _parentModuleInfo;
		static ActionInfoCollection()
		{
			_indexAction = new Hashtable();
		}

		/// <summary>
		/// Returns a snapshot array in Hashtable order, not in module or insertion order. It is
		/// empty when nothing is registered.
		/// </summary>
		internal static ActionInfo[] GetAllRegistertActions()
		{
			ActionInfo[] arrActionInfo = new ActionInfo[_indexAction.Count];
			_indexAction.Values.CopyTo(arrActionInfo, 0);
			return arrActionInfo;
		}

		/// <summary>
		/// Khởi tạo một đối tượng tập hợp ActionInfoCollection mới.
		/// </summary>
		public ActionInfoCollection()
		{
		}

		/// <summary>
		/// Khởi tạo một đối tượng tập hợp ActionInfoCollection mới.
		/// </summary>
		/// <param name="parentModuleInfo"></param>
		public ActionInfoCollection(ModuleInfo parentModuleInfo)
		{
			this._parentModuleInfo = parentModuleInfo;
		}

		/// <summary>
		/// Lấy hoặc đặt đối tượng ActionInfo tại một vị trí nhất định.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public ActionInfo this[int index]
		{	
			get{return ((ActionInfo)(List[index]));}
			set{List[index] = value;}
		}

		/// <summary>
		/// Thêm một ActionInfo vào tập hợp.
		/// </summary>
		/// <param name="value"></param>
		public int Add(ActionInfo value)
		{
			return List.Add(value);
		}

		/// <summary>
		/// Xác định chỉ mục của giá trị trong INC.
		/// </summary>
		/// <param name="value"></param>
		public int IndexOf(ActionInfo value)
		{
			return List.IndexOf(value);
		}

		/// <summary>
		/// Chèn một ActionInfo vào tập hợp tại một vị trí nhất định.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, ActionInfo value)
		{
			List.Insert(index, value);
		}

		/// <summary>
		/// Loại bỏ một ActionInfo khỏi tập hợp.
		/// </summary>
		/// <param name="value"></param>
		public void Remove(ActionInfo value)
		{
			List.Remove(value);
		}

		/// <summary>
		/// Xác định nếu tập hợp có chứa ActionInfo nhất định.
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool Contains(ActionInfo value)
		{
			return List.Contains(value);
		}

		/// <summary>
		/// Update dữ liệu Collection
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnInsert(int index, Object value)
		{
			((ActionInfo)value).ParentModuleInfo = _parentModuleInfo;
			// Runs before the item enters the list, so a duplicate ActionID throws here and the
			// insert does not happen.
			_indexAction.Add(((ActionInfo)value).ActionID, value);
			base.OnInsert(index, value);
		}

		/// <summary>
		/// Update dữ liệu khi ta Set 1 phần tử màng thay đổi =)
		/// </summary>
		/// <param name="index"></param>
		/// <param name="oldValue"></param>
		/// <param name="newValue"></param>
		protected override void OnSetComplete(int index, Object oldValue, Object newValue)
		{
			_indexAction.Remove(((ActionInfo)oldValue).ActionID);
			try
			{
				_indexAction.Add(((ActionInfo)newValue).ActionID, newValue);
			}
			catch
			{
				_indexAction[((ActionInfo)oldValue).ActionID] = oldValue;
				throw;
			}
			((ActionInfo)oldValue).ParentModuleInfo = null;
			((ActionInfo)newValue).ParentModuleInfo = _parentModuleInfo;
			base.OnSetComplete (index, oldValue, newValue);
		}
 
		/// <summary>
		/// Update dữ liệu khi ta thực hiện hàm xóa 1 đối tượng ActionInfo
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		protected override void OnRemove(int index, Object value)
		{
			((ActionInfo)value).ParentModuleInfo = null;
			// Removing the ID from the shared index makes FindAction stop returning this action.
			_indexAction.Remove(((ActionInfo)value).ActionID);
			base.OnRemove(index, value);
		}

		/// <summary>
		/// Update dữ liệu Collection
		/// </summary>
		protected override void OnClear()
		{
			// OnClear runs while the items are still in the list, so they can be enumerated here
			// and taken out of the shared index before base.OnClear empties it.
			foreach(ActionInfo action in this)
			{
				_indexAction.Remove(action.ActionID);
				action.ParentModuleInfo = null;
			}
			base.OnClear ();
		}

		/// <summary>
		/// Tìm kiếm ActionInfo với actionID, nếu tìm thấy thì trả về kết quả
		/// không thì trả vè null
		/// </summary>
		/// <param name="actionID"></param>
		/// <returns></returns>
		internal static ActionInfo FindAction(string actionID)
		{
			// A missing key gives null, and 'as' gives null for a value that is not an ActionInfo,
			// so callers must check for null. A null actionID throws from the Hashtable indexer,
			// so ActionManager.FindAction filters out null and empty IDs first.
			return _indexAction[actionID] as ActionInfo;
		}
	}
}
