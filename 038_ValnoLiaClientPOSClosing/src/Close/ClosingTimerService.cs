/*
 * Keeps the closing operation time current by writing DateTime.Now into the document once a second
 * while the screen is open.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.POSClosing.Close
{
    class ClosingTimerService : CloseRegisterServiceBase
    {
        private Timer _timer = new Timer();
        protected override void OnInitialized()
        {
            _timer.Interval = 1000;
            _timer.Tick += Timer_Tick;
            _timer.Start();
            // Stopping the timer on FormClosed keeps ticks from writing to the document after the
            // screen has closed.
            Screen.FormClosed += (sender, e) => _timer.Stop();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            Document.PosClosing.OperationTime = DateTime.Now;
        }
    }
}
