using System;
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;

namespace ValnoLia.Client.CRM
{
	/// <summary>
	/// Warns that a template was saved with a newer Word than the one installed
	/// (WordIncompatibleVersionMessage, {0} being that Word's name). OK goes on, Cancel stops.
	/// </summary>
	internal class WrongWordVersionMessageForm : Form
	{
		private Label labelMessage;
		private Button buttonOK;
		private Button buttonCancel;
		private FlowLayoutPanel panelButtons;

		public WrongWordVersionMessageForm(string wordVersion)
		{
			InitializeComponent();
			Text = Resources.WordIncompatibleVersionTitle;
			labelMessage.Text = string.Format(Resources.WordIncompatibleVersionMessage ?? "{0}", wordVersion);
		}

		/// <summary>
		/// Shows the warning for the given Word name and returns OK or Cancel.
		/// </summary>
		public static DialogResult ShowMessageBox(string wordVersion)
		{
			using (WrongWordVersionMessageForm form = new WrongWordVersionMessageForm(wordVersion))
			{
				return form.ShowDialog();
			}
		}

		private void InitializeComponent()
		{
			this.labelMessage = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Padding = new System.Windows.Forms.Padding(12);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(400, 36);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			// 
			// WrongWordVersionMessageForm
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 140);
			this.Controls.Add(this.labelMessage);
			this.Controls.Add(this.panelButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WrongWordVersionMessageForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
