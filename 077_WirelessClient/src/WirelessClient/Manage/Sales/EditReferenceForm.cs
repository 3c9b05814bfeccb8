using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Edits the reference number of a sales receipt (Sales Log Viewer, Edit Reference); the
    /// viewer saves Reference when the dialog closes with OK.
    /// </summary>
    public class EditReferenceForm : Form
    {
        private Label lblReference;
        private TextBox txtReference;
        private Button btnOK;
        private Button btnCancel;

        public EditReferenceForm()
        {
            InitializeComponent();
        }

        /// <summary>The reference number shown and edited.</summary>
        public string Reference
        {
            get { return txtReference.Text.Trim(); }
            set { txtReference.Text = value ?? string.Empty; }
        }

        private void InitializeComponent()
        {
            this.lblReference = new Label();
            this.txtReference = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblReference.Location = new Point(12, 15);
            this.lblReference.Size = new Size(75, 20);
            this.lblReference.Text = "Reference #:";

            this.txtReference.Location = new Point(90, 12);
            this.txtReference.Size = new Size(218, 20);
            this.txtReference.MaxLength = 50;
            this.txtReference.TabIndex = 0;

            this.btnOK.Location = new Point(152, 45);
            this.btnOK.Size = new Size(75, 24);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.TabIndex = 1;

            this.btnCancel.Location = new Point(233, 45);
            this.btnCancel.Size = new Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.TabIndex = 2;

            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(320, 81);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "EditReferenceForm";
            this.Text = "Edit Reference";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
