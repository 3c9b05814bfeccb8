using System;
using System.Windows.Forms;

namespace WirelessClient.Manage.Admin.UserAccessControl
{
	/// <summary>
	/// Asked when an item's new access for all stores would overwrite access set on its child
	/// items: the user chooses whether the access also goes to all the children, or cancels.
	/// </summary>
	public class AddItemPermissionOptionsScreen : Form
	{
		private bool _actionCanceled = true;
		private Label lblMessage;
		public CheckBox chbAllChildren;
		private Button btnOK;
		private Button btnCancel;

		public AddItemPermissionOptionsScreen(wscommon.UserAccessControl.PermissionManager.ACCESS_LEVEL access, string itemName)
		{
			InitializeComponent();
			lblMessage.Text = string.Format(
				"Some items under \"{0}\" have their own access. Give {1} to \"{0}\" in all stores.",
				itemName, access);
		}

		/// <summary>
		/// True unless the dialog was closed with OK.
		/// </summary>
		public bool isActionCanceled()
		{
			return _actionCanceled;
		}

		/// <summary>
		/// True when the access is to go to all the item's children as well.
		/// </summary>
		public bool ApplyToAllChildren()
		{
			return !_actionCanceled && chbAllChildren.Checked;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			_actionCanceled = false;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_actionCanceled = true;
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblMessage = new Label();
			this.chbAllChildren = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			//
			// lblMessage
			//
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(344, 44);
			//
			// chbAllChildren
			//
			this.chbAllChildren.Location = new System.Drawing.Point(12, 60);
			this.chbAllChildren.Name = "chbAllChildren";
			this.chbAllChildren.Size = new System.Drawing.Size(344, 20);
			this.chbAllChildren.TabIndex = 0;
			this.chbAllChildren.Text = "Apply to all child items";
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(200, 90);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(281, 90);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// AddItemPermissionOptionsScreen
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 125);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.chbAllChildren);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddItemPermissionOptionsScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Item Permission Options";
			this.ResumeLayout(false);
		}
	}
}
