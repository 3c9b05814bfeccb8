using System;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.DialogBox
{
	/// <summary>
	/// Asks for the name of a new dictionary item (a market, a type...): DoDialog shows the caption
	/// and the prompt and returns how the dialog closed; ItemName holds the name typed, trimmed.
	/// OK is enabled only while a name is typed.
	/// </summary>
	public class CreateNewItemDialog : System.Windows.Forms.Form
	{
		#region Members

		private Label lblPrompt;
		private TextBox txtName;
		private Button btnOK;
		private Button btnCancel;

		#endregion

		#region Constructors

		public CreateNewItemDialog()
		{
			InitializeComponent();
			btnOK.Enabled = false;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The name typed, trimmed.
		/// </summary>
		public string ItemName
		{
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value ?? string.Empty; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Shows the dialog over the main window with the caption and the prompt given.
		/// </summary>
		public DialogResult DoDialog(string caption, string prompt)
		{
			Text = caption;
			lblPrompt.Text = prompt;
			return ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = ItemName.Length > 0;
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblPrompt = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.Location = new System.Drawing.Point(12, 12);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(344, 17);
			this.lblPrompt.TabIndex = 0;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(12, 34);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(344, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(200, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(281, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// CreateNewItemDialog
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 103);
			this.Controls.Add(this.lblPrompt);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewItemDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New ...";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
