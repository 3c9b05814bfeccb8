/*
 * Appends a tab-separated cash-register activity line to pos.log under the user's Personal folder,
 * but only when the first row of the database info table enables it; that flag is read once and
 * then cached.
 */
using System;

namespace WirelessClient.Manage.Sales
{
    class CashRegisterLogger
    {

        static bool _isenabled;
        static bool _isloaded = false;
        public static bool IsEnabled
        {
            get {
              // Loaded lazily on first access and never reread, so a changed database setting
              // takes effect only after restart.
              if (!_isloaded)
                {
                    _isenabled = (bool)(ApplicationClient.dataset.ww_DBInfo).Rows[0]["IsCashRegisterLogEnable"];
                    _isloaded = true;
                }
               return _isenabled;
            }
        }
        public static void Log(string operation, string username, string pos, string hash)
        {
            try
            {
                if (!IsEnabled)
                {
                    return;
                }

                var logrecord = string.Format("{0} {1}\t #{2}#\tuser:{3}\tpos: {4}\thash: {5}\r\n", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), operation, username, pos, hash);
                System.IO.File.AppendAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal)+ "\\ExampleVendor\\pos.log", logrecord);
            }
            catch (Exception ex)
            {
                // Any failure, including reading the flag, goes to the application exception log
                // instead of reaching the caller.
                ApplicationClient.WriteExceptionToLog(ex);
            }

        }
    }
}
