/*
 * Holds one error entry as three strings: row, title and message; the message starts empty, while
 * row and title stay null unless set.
 */
namespace ValnoLia.Client.QBIntegration
{
	internal class ErrorInfo
	{
		private string _row; 
		private string _title;
		private string _msg = string.Empty;

		public string Row
		{
			get { return _row; }
			set { _row = value; }
		}

		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		public string Msg
		{
			get { return _msg; }
			set { _msg = value; }
		}

		public ErrorInfo()
		{
		}

		public ErrorInfo(string row, string title, string msg)
		{
			_row = row;
			_title = title;
			_msg = msg;
		}

		/// <summary>
		/// Row stays null here; AddError uses this form with a control's name as the title.
		/// </summary>
		public ErrorInfo(string title, string msg)
		{
			_title = title;
			_msg = msg;
		}
	}
}
