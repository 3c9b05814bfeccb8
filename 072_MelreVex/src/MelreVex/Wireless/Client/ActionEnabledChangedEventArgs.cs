using System;

namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// Chứa thông tin về thao tác và trạng thái của nó
	/// </summary>
	public class ActionEnabledChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are fixed in the constructor and exposed read-only, so one handler cannot
		/// change what later subscribers see.
		/// </summary>
		private string _actionID;
		private bool _enabled;
		/// <summary>
		/// Khởi tạo đối tượng <see cref="ActionEnabledChangedEventArgs"/> mới
		/// </summary>
		/// <param name="actionID"></param>
		/// <param name="enabledState"></param>
		public ActionEnabledChangedEventArgs (string actionID, bool enabledState)
		{
			_actionID = actionID;
			_enabled = enabledState;
		}

		/// <summary>
		/// Lấy mã thao tác mà thay đổi trạng thái sử dụng
		/// </summary>
		public string ActionID
		{
			get { return _actionID; }
		}

		/// <summary>
		/// Lấy thuộc tính gí trị mà nếu giá trị này là true thì trạng thái sử dụngnn được
		/// </summary>
		public bool IsEnable
		{
			get { return _enabled; }
		}
	}
}
