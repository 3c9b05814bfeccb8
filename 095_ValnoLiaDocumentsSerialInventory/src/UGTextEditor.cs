/*
 * Wraps an Infragistics text editor so it always reports string as its expected type and lets
 * callers hide, show or re-show its TextBox.
 */
using System.Windows.Forms;
using Infragistics.Win;

namespace ValnoLia.Documents.SerialInventoryScanner
{
    internal class UGTextEditor : EditorWithText
    {
        public override System.Type ExpectedType
        {
            get
            {
                return typeof(string);
            }
            // Assignments are discarded, so the getter keeps returning string.
            set
            {
            }
        }

        /// <summary>
        /// Hides and then shows the TextBox in one call.
        /// </summary>
        public void ReshowTextBox()
        {
            this.TextBox.Hide();
            this.TextBox.Show();
        }

        public void Hide()
        {
            this.TextBox.Hide();
        }

        public void Show()
        {
            this.TextBox.Show();
        }
    }
}
