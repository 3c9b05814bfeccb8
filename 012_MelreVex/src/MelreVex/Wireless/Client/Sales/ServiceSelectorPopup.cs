using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// The small modal window that lists a service button's child services, one button under
    /// the other; the caller adds the buttons and sizes it. Escape closes it without a choice.
    /// </summary>
    public class ServiceSelectorPopup : Form
    {
        public ServiceSelectorPopup()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceSelectorPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
