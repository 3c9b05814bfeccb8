using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    /// <summary>
    /// Dialog for the reporting widget: its title and report address, as for a web widget. Save
    /// is accepted only with an address that UriBuilder can read, because the widget stores the
    /// address UriBuilder gives for it.
    /// </summary>
    public class EditWidgetReporting : EditWidgetWeb
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && !IsValidUrl(Url))
            {
                MessageBox.Show(this, "Please enter a valid report address.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                e.Cancel = true;
                return;
            }
            base.OnFormClosing(e);
        }

        private static bool IsValidUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return false;
            try
            {
                new UriBuilder(url);
                return true;
            }
            catch (UriFormatException)
            {
                return false;
            }
        }
    }
}
