using System.Windows.Forms;

namespace RSKiller
{
	/// <summary>
	/// Shows the full text of one listed message or exception.
	/// </summary>
	public class ExceptionViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox messageTextBox;

		public ExceptionViewer(string messageText)
		{
			InitializeComponent();
			this.messageTextBox.Text = messageText;
			this.messageTextBox.Select(0, 0);
		}

		private void InitializeComponent()
		{
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// messageTextBox
			// 
			this.messageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.ReadOnly = true;
			this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.messageTextBox.WordWrap = false;
			// 
			// ExceptionViewer
			// 
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.messageTextBox);
			this.Name = "ExceptionViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Message";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
