using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.SMS
{
	/// <summary>
	/// The preview tab of the SMS editor: the message as the customer reads it, in a read-only
	/// box on the control's background.
	/// </summary>
	internal class SMSPreviewControl : UserControl
	{
		private TextBox textBoxMessage;

		public SMSPreviewControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the given message text.
		/// </summary>
		public void SetText(string text)
		{
			textBoxMessage.Text = text ?? string.Empty;
			textBoxMessage.SelectionLength = 0;
		}

		private void InitializeComponent()
		{
			this.textBoxMessage = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBoxMessage
			// 
			this.textBoxMessage.BackColor = System.Drawing.Color.White;
			this.textBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxMessage.Multiline = true;
			this.textBoxMessage.Name = "textBoxMessage";
			this.textBoxMessage.ReadOnly = true;
			this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxMessage.TabIndex = 0;
			// 
			// SMSPreviewControl
			// 
			this.Controls.Add(this.textBoxMessage);
			this.Name = "SMSPreviewControl";
			this.Size = new System.Drawing.Size(300, 200);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
