using System;

namespace ValnoLia.Documents.UI.Components.Document
{
    public partial class BaseReportViewer : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Raised on the screen's thread each time a report request has ended (shown, empty or
        /// failed).
        /// </summary>
        public event EventHandler GetReportFinished;

        /// <summary>
        /// Starts the report once the filters are checked. Screens override it to take their
        /// filter values first and then call the base.
        /// </summary>
        protected virtual void GetReport()
        {
            this.GenerateReport();
        }

        /// <summary>
        /// The name of the report, by default the screen's title.
        /// </summary>
        protected virtual string GetReportName()
        {
            return this.Text;
        }

        /// <summary>
        /// Ends the report request and tells the GetReportFinished handlers.
        /// </summary>
        protected void FinishReport()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.FinishReport));
                return;
            }

            this.FinishGenerated();

            EventHandler handler = GetReportFinished;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
