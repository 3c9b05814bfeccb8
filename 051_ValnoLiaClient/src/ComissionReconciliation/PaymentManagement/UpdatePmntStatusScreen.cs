using System;
using System.Windows.Forms;
using WW.Common.Data;
using ValnoLia.Client.ComissionReconciliation.Controls;

namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    /// <summary>
    /// Asks for the new payment status and payment state of the selected payments. Each list
    /// starts at "(no change)", which leaves PmntStatusID or PmntStateID at -1; the note goes with
    /// a state change. OK is enabled once something is changed.
    /// </summary>
    public class UpdatePmntStatusScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        private const string NoChange = "(no change)";

        private ComboBox cmbStatus;
        private ComboBox cmbState;
        private TextBox txtNote;
        private Button btnOK;
        private Button btnCancel;

        private int pmntStatusID = -1;
        private string pmntStatus = string.Empty;
        private int pmntStateID = -1;
        private string pmntState = string.Empty;
        private string note = string.Empty;

        public UpdatePmntStatusScreen()
        {
            InitializeComponent();
            FillStatus();
            FillStates();
            UpdateOkState();
        }

        /// <summary>
        /// The chosen payment status (0 open, 1 closed), or -1 for no change.
        /// </summary>
        public int PmntStatusID
        {
            get { return pmntStatusID; }
        }

        /// <summary>
        /// The name of the chosen payment status.
        /// </summary>
        public string PmntStatus
        {
            get { return pmntStatus; }
        }

        /// <summary>
        /// The chosen payment state, or -1 for no change.
        /// </summary>
        public int PmntStateID
        {
            get { return pmntStateID; }
        }

        /// <summary>
        /// The name of the chosen payment state.
        /// </summary>
        public string PmntState
        {
            get { return pmntState; }
        }

        /// <summary>
        /// The note entered for the state change.
        /// </summary>
        public string Note
        {
            get { return note; }
        }

        private void FillStatus()
        {
            // The same ids as the payment manager's status filter: 0 open, 1 closed.
            cmbStatus.Items.Add(new ComboItem(-1, NoChange));
            cmbStatus.Items.Add(new ComboItem(0, "Open"));
            cmbStatus.Items.Add(new ComboItem(1, "Close"));
            cmbStatus.SelectedIndex = 0;
        }

        private void FillStates()
        {
            cmbState.Items.Add(new ComboItem(-1, NoChange));
            for (int i = 0; i < WirelessClient.ApplicationClient.dataset.crtPaymentStatesDictionary.Count; i++)
            {
                WirelessDataSet.crtPaymentStatesDictionaryRow item = WirelessClient.ApplicationClient.dataset.crtPaymentStatesDictionary[i];
                cmbState.Items.Add(new ComboItem(item.StateID, item.StateName));
            }
            cmbState.SelectedIndex = 0;
        }

        private void UpdateOkState()
        {
            ComboItem state = cmbState.SelectedItem as ComboItem;
            ComboItem status = cmbStatus.SelectedItem as ComboItem;
            txtNote.Enabled = null != state && -1 != state.ID;
            btnOK.Enabled = (null != status && -1 != status.ID) || (null != state && -1 != state.ID);
        }

        private void selection_Changed(object sender, EventArgs e)
        {
            UpdateOkState();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ComboItem status = (ComboItem)cmbStatus.SelectedItem;
            ComboItem state = (ComboItem)cmbState.SelectedItem;
            pmntStatusID = status.ID;
            pmntStatus = -1 == status.ID ? string.Empty : status.Name;
            pmntStateID = state.ID;
            pmntState = -1 == state.ID ? string.Empty : state.Name;
            note = -1 == state.ID ? string.Empty : txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            Label lblStatus = new Label();
            Label lblState = new Label();
            Label lblNote = new Label();
            cmbStatus = new ComboBox();
            cmbState = new ComboBox();
            txtNote = new TextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();

            lblStatus.Text = "Payment Status:";
            lblStatus.Location = new System.Drawing.Point(12, 15);
            lblStatus.Size = new System.Drawing.Size(100, 20);
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.Location = new System.Drawing.Point(115, 12);
            cmbStatus.Size = new System.Drawing.Size(220, 21);
            cmbStatus.SelectedIndexChanged += selection_Changed;

            lblState.Text = "Payment State:";
            lblState.Location = new System.Drawing.Point(12, 45);
            lblState.Size = new System.Drawing.Size(100, 20);
            cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbState.Location = new System.Drawing.Point(115, 42);
            cmbState.Size = new System.Drawing.Size(220, 21);
            cmbState.SelectedIndexChanged += selection_Changed;

            lblNote.Text = "Note:";
            lblNote.Location = new System.Drawing.Point(12, 75);
            lblNote.Size = new System.Drawing.Size(100, 20);
            txtNote.Multiline = true;
            txtNote.Location = new System.Drawing.Point(115, 72);
            txtNote.Size = new System.Drawing.Size(220, 60);

            btnOK.Text = "OK";
            btnOK.Location = new System.Drawing.Point(179, 145);
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(260, 145);
            btnCancel.Size = new System.Drawing.Size(75, 23);

            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(347, 180);
            Controls.AddRange(new Control[] { lblStatus, cmbStatus, lblState, cmbState, lblNote, txtNote, btnOK, btnCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Update Payment Status";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
