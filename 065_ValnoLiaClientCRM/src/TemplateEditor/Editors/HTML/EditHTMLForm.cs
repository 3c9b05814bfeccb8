using System;
using System.Windows.Forms;
using mshtml;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML
{
	/// <summary>
	/// Edits the HTML inside the element selected in the e-mail editor: the element's inner HTML
	/// is shown as text, and OK writes the edited text back into the element.
	/// </summary>
	internal class EditHTMLForm : Form
	{
		private readonly IHTMLElement _element;
		private TextBox textBoxHTML;
		private FlowLayoutPanel panelButtons;
		private Button buttonOK;
		private Button buttonCancel;

		public EditHTMLForm(IHTMLElement element)
		{
			if (element == null)
				throw new ArgumentNullException("element");

			InitializeComponent();
			_element = element;
			Text = string.Format("<{0}>", element.tagName);
			textBoxHTML.Text = element.innerHTML;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				_element.innerHTML = textBoxHTML.Text;
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// Markup the element cannot hold keeps the form open with the text as typed.
				WorkspaceCore.HandleException(ex);
			}
		}

		private void InitializeComponent()
		{
			this.textBoxHTML = new System.Windows.Forms.TextBox();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxHTML
			// 
			this.textBoxHTML.AcceptsReturn = true;
			this.textBoxHTML.AcceptsTab = true;
			this.textBoxHTML.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxHTML.Font = new System.Drawing.Font("Courier New", 8.25F);
			this.textBoxHTML.Multiline = true;
			this.textBoxHTML.Name = "textBoxHTML";
			this.textBoxHTML.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBoxHTML.WordWrap = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(500, 36);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Text = "Cancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// EditHTMLForm
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(500, 350);
			this.Controls.Add(this.textBoxHTML);
			this.Controls.Add(this.panelButtons);
			this.MinimizeBox = false;
			this.Name = "EditHTMLForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
