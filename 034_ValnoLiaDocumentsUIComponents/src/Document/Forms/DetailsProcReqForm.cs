using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    /// <summary>
    /// Asks the user, before the document's vendor, customer or store is changed, whether to go
    /// on although the document already has details. OK goes on, Cancel keeps the document.
    /// </summary>
    public class DetailsProcReqForm : FormBase
    {
        private Label labelMessage;
        private Button buttonOK;
        private Button buttonCancel;

        public DetailsProcReqForm()
        {
            InitializeComponent();
            MdiParent = null;
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelMessage.Location = new Point(12, 12);
            labelMessage.Size = new Size(336, 48);
            labelMessage.Name = "labelMessage";
            labelMessage.Text = "The document already has details. Do you want to proceed?";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(192, 70);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "OK";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(273, 70);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Text = "Cancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(360, 105);
            Controls.Add(labelMessage);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "DetailsProcReqForm";
            Text = "Details";
            ResumeLayout(false);
        }
    }
}
