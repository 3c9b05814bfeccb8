using System;
using MelreVex.Wireless.Exceptions;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Exceptions;

namespace MelreVex.BUGReport.Wireless.General
{
	/// <summary>
	/// Xử lý các lỗi theo yêu cầu chuẩn của Wireless
	/// </summary>
	public class WirelessExceptionHandler : ICustomEventHandler
	{
		/// <summary>
		/// Xử lý các lỗi theo yêu cầu chuẩn của Wireless
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		ProcessResult ICustomEventHandler.Process(object obj)
		{
			// The cast throws InvalidCastException if obj is not an Exception; a null obj passes
			// the cast, matches no branch and returns Unhandled.
			Exception ex = (Exception)obj;
			if (ex is SQLWirelessException)
			{
				// Only database errors numbered 50001 to 60000 inclusive count as business errors;
				// 50000 or 60001 fall through to later checks.
				if (((SQLWirelessException)(ex)).Number >= 50001 && ((SQLWirelessException)(ex)).Number <= 60000)
				{
					MessageBox.Show(ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return ProcessResult.Handled;
				}
			}
			// Permission errors are marked handled without showing anything to the user.
			if (ex is UserHasNotPermissionForThisObject)
			{
				return ProcessResult.Handled;
			}

			return ProcessResult.Unhandled;
		}
	}
}
