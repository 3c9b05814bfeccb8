/*
 * Modal dialog that asks whether to post reconciliation data and collects a payment date.
 * AskForPost shows it, the OK and Cancel handlers set DialogResult before closing, and the Load
 * handler replaces the question text and icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	internal partial class ReconcilePostForm : Form
	{
		#region Public Static Methods

		public static bool AskForPost(Form parent, out DateTime paymentdate)
		{
			// Out parameters must be set before any return, so the cancel path reports today's
			// date.
			paymentdate = DateTime.Today;
			using (ReconcilePostForm form = new ReconcilePostForm())
			{
				// Closing the window with its close box also yields Cancel, so only OK posts.
				if (form.ShowDialog(parent) == DialogResult.Cancel)
				{
					return false;
				}
				paymentdate = form.DatePayment.DateTime;
				return true;
			}
		}
		#endregion

		#region Form Events

		private void ReconcilePostForm_Load(object sender, EventArgs e)
		{
			labelQuestion.Text = CommissionReconciliationManager.Properties.Resources.PostReconciliationQuestion;
			pictureLabel.Image = SystemIcons.Question.ToBitmap();
		}
		#endregion

		#region Constructor
		public ReconcilePostForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Control Events

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion
	}
}
