using System;
using System.Data;
using System.Windows.Forms;
using wscommon;

namespace WirelessClient.Manage.Sales.WirelessPrePaid
{
    /// <summary>
    /// Edits the note of one wireless prepaid (ePIN) transaction of the transaction history. Save
    /// writes the note to the transaction on the server and, when the server accepts it, into the
    /// history's row, then closes the form.
    /// </summary>
    public class EditNote : WirelessBaseForm
    {
        private const string TransactionsTable = "es_WirelessPrePaidTransactions";

        private readonly int _transactionId;

        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The form for the transaction with that ID, showing its current note.
        /// </summary>
        public EditNote(ApplicationClient applicationClient, string notes, int id)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            _transactionId = id;

            InitializeComponent();

            txtNotes.Text = notes ?? string.Empty;
        }

        private void InitializeComponent()
        {
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(384, 40);
            this.pnlButtons.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSave.Location = new System.Drawing.Point(200, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.Location = new System.Drawing.Point(292, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EditNote
            // 
            this.ClientSize = new System.Drawing.Size(384, 201);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.pnlButtons);
            this.Name = "EditNote";
            this.Text = "Edit Note";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            UpdateMessage update = new UpdateMessage(TransactionsTable);
            update.setParameter("Notes", txtNotes.Text);
            update.Where = "ID=" + _transactionId.ToString();

            // The button stays disabled until the server answers, so the note is sent once.
            if (this.SendRequest(new onResponseFunctionPointer(onSaveResponse), update.ToString()))
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// The server's answer to the update: on success the note is set in the history's row of
        /// the transaction and the form closes; otherwise TryResponse has told the user and the
        /// form stays open.
        /// </summary>
        public void onSaveResponse(string response)
        {
            btnSave.Enabled = true;
            if (!TryResponse(response))
                return;

            DataTable transactions = ApplicationClient.dataset.es_WirelessPrePaidTransactions;
            if (transactions.Columns.Contains("ID") && transactions.Columns.Contains("Notes"))
            {
                foreach (DataRow row in transactions.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && row["ID"] != DBNull.Value && Convert.ToInt32(row["ID"]) == _transactionId)
                    {
                        row["Notes"] = txtNotes.Text;
                        row.AcceptChanges();
                    }
                }
            }

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
