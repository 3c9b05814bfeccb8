/*
 * Pairs the UI control a validation error concerns with its message; the error collection's
 * AddError overloads build these, and use TableErrorInfo when the error also names a list item and
 * cell key.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	#region ErrorInfo class
	/// <summary>
	/// Represents an error with control reference in a UI.
	/// </summary>
	internal class ErrorInfo
	{
		private Control _control;

		public Control Control
		{
			get{ return this._control; }
			set{ this._control = value; }
		}

		private string _msg = string.Empty;

		public string Msg
		{
			get{ return this._msg; }
			set{ this._msg = value; }
		}

		#region Constructor

		public ErrorInfo()
		{
		}

		public ErrorInfo( Control control, string msg )
		{
			this._control = control;
			this._msg = msg;
		}
		#endregion
	}
	#endregion

	#region TableErrorInfo
	internal class TableErrorInfo : ErrorInfo
	{
		private object _listobject;

		public object ListObject
		{
			get{ return this._listobject; }
			set{ this._listobject = value; }
		}

		/// <summary>
		/// The cell key is a string, not a number, and like Msg it starts empty rather than null.
		/// </summary>
		private string _cellindex = string.Empty;

		public string CellIndex
		{
			get{ return this._cellindex; }
			set{ this._cellindex = value; }
		}
		public TableErrorInfo()
		{
		}	
	}
	#endregion
}
