namespace MelreVex.Wireless.Client
{
	/// <summary>
	/// The credentials of the last successful logon: the account and password of the session's
	/// user and the swipe card data (empty for a manual logon). The login and lock screens store
	/// them with two separate calls.
	/// </summary>
	public class LoginedUserInfo
	{
		private readonly object so_info = new object();
		private string _accountName = string.Empty;
		private string _password = string.Empty;
		private string _swipeCardData = string.Empty;

		public string AccountName
		{
			get { lock (so_info) return _accountName; }
		}

		public string Password
		{
			get { lock (so_info) return _password; }
		}

		public string SwipeCardData
		{
			get { lock (so_info) return _swipeCardData; }
		}

		public void SetLoginInfo(string accountName, string password)
		{
			lock (so_info)
			{
				_accountName = accountName ?? string.Empty;
				_password = password ?? string.Empty;
			}
		}

		public void SetLoginInfo(string swipeCardData)
		{
			lock (so_info)
			{
				_swipeCardData = swipeCardData ?? string.Empty;
			}
		}
	}
}
