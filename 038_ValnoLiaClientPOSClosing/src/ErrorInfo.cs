/*
 * Pairs a control with the message describing what is wrong with its value. ErrorHighlighter uses
 * the control to locate and focus the error, and the message defaults to an empty string rather
 * than null.
 */
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace ValnoLia.Client.POSClosing
{
    internal class ErrorInfo
    {
        #region Properties

        Control _control;
        public Control Control
        {
            get { return _control; }
            set { _control = value; }
        }
        string _msg = string.Empty;

        public string Msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        
        #endregion

        public ErrorInfo()
        {
        }

        public ErrorInfo(Control control, string msg)
        {
            _control = control;
            _msg = msg;
        }
    }
}
