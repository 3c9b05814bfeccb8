using System;
using MelreVex.Wireless.Exceptions;

namespace MelreVex.BUGReport.Wireless.General
{
    /// <summary>
    /// Xử lý lỗi trên Wireless Server
    /// </summary>
    public class WirelessServerExceptionHandler : ICustomEventHandler
    {
        #region ICustomEventHandler Members

        /// <summary>
        /// Xử lý các lỗi theo yêu cầu chuẩn của Wireless
		/// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        ProcessResult ICustomEventHandler.Process(object obj)
        {
            // A non-Exception obj makes this cast throw.
            Exception ex = (Exception)obj;
            if (ex is SQLWirelessException)
            {
                // Same inclusive range 50001 to 60000 as the client handler, but no message box is
                // shown here.
                if (((SQLWirelessException)(ex)).Number >= 50001 && ((SQLWirelessException)(ex)).Number <= 60000)
                {
                    return ProcessResult.Handled;
                }
            }

            // Permission errors are not checked here, so they stay unhandled.
            return ProcessResult.Unhandled;
        }

        #endregion
    }
}
