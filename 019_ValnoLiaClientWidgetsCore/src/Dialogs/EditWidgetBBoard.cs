using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    /// <summary>
    /// Dialog for a new message of the bulletin board widget: its title (up to 50 characters) and
    /// text (up to 350). Save closes it with OK only when both are filled in and within the limits.
    /// </summary>
    public class EditWidgetBBoard : Form
    {
        /// <summary>
        /// Longest title, as the WBB_TitleTooLong message states.
        /// </summary>
        const int MaxTitleLength = 50;

        /// <summary>
        /// Longest text, as the WBB_TextTooLong message states.
        /// </summary>
        const int MaxContentLength = 350;

        private readonly TextBox edTitle;
        private readonly TextBox edContent;

        public EditWidgetBBoard()
        {
            var lbTitle = new Label { AutoSize = true, Location = new Point(12, 15), Text = Messages.LB_Title };
            edTitle = new TextBox { Location = new Point(80, 12), Size = new Size(300, 20), MaxLength = MaxTitleLength };
            var lbText = new Label { AutoSize = true, Location = new Point(12, 45), Text = Messages.LB_Text };
            edContent = new TextBox { Location = new Point(80, 42), Size = new Size(300, 140), Multiline = true, ScrollBars = ScrollBars.Vertical, MaxLength = MaxContentLength };
            var btOK = new UltraButton { Location = new Point(224, 195), Size = new Size(75, 25) };
            var btCancel = new UltraButton { Location = new Point(305, 195), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            WidgetUIHelper.FormatStdButton(btOK, Messages.BT_Save);
            WidgetUIHelper.FormatStdButton(btCancel, Messages.BT_Cancel);
            btOK.Click += btOK_Click;

            Text = Messages.WBB_NewMessage;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(392, 232);
            Controls.AddRange(new Control[] { lbTitle, edTitle, lbText, edContent, btOK, btCancel });
            CancelButton = btCancel;
        }

        public string Title
        {
            get { return edTitle.Text; }
            set { edTitle.Text = value; }
        }

        public string Content
        {
            get { return edContent.Text; }
            set { edContent.Text = value; }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string error = null;
            if (Title.Trim().Length == 0)
                error = Messages.WBB_TitleRequired;
            else if (Title.Length > MaxTitleLength)
                error = Messages.WBB_TitleTooLong;
            else if (Content.Trim().Length == 0)
                error = Messages.WBB_TextRequired;
            else if (Content.Length > MaxContentLength)
                error = Messages.WBB_TextTooLong;

            if (error != null)
            {
                MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
