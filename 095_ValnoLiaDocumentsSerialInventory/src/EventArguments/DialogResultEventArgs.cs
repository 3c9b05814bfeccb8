using System;
using System.Windows.Forms;

namespace ValnoLia.Documents.SerialInventoryScanner.EventArguments
{
    /// <summary>
    /// Event data that lets a handler set the result the raising dialog closes with, for example
    /// Cancel to keep the scanner screen open.
    /// </summary>
    public class DialogResultEventArgs : EventArgs
    {
        public DialogResultEventArgs()
            : this(DialogResult.None)
        {
        }

        public DialogResultEventArgs(DialogResult dialogResult)
        {
            DialogResult = dialogResult;
        }

        /// <summary>
        /// The result the dialog closes with; handlers may change it.
        /// </summary>
        public DialogResult DialogResult { get; set; }
    }
}
