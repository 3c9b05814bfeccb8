using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms
{
	/// <summary>
	/// Asks for the name and reference number of a new (or modified) carrier, market, contract type,
	/// commission type or plan group. The name is limited by MaxLength or by the field constraint
	/// of the business object; OK is enabled only while the name is long enough.
	/// </summary>
	public class CreateNewForm : System.Windows.Forms.Form
	{
		#region Members

		private Label lblName;
		private TextBox txtName;
		private ReferenceNumberControl referenceNumberControl1;
		private Button btnAction;
		private Button btnCancel;
		private System.ComponentModel.Container components = null;
		private FieldConstraintAttribute _fieldConstraint;

		#endregion

		#region Constructors

		public CreateNewForm()
		{
			InitializeComponent();
			UpdateActionButton();
		}

		/// <summary>
		/// A form whose name takes at most maxLength characters.
		/// </summary>
		public CreateNewForm(int maxLength) : this()
		{
			MaxLength = maxLength;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The window caption, e.g. "Create New Market ...".
		/// </summary>
		public string DialogCaption
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>
		/// The text of the action button ("Create" by default, "Modify" when editing).
		/// </summary>
		public string ActionButtonText
		{
			get { return btnAction.Text; }
			set { btnAction.Text = value; }
		}

		/// <summary>
		/// The name typed, trimmed.
		/// </summary>
		public string ObjectName
		{
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value ?? string.Empty; }
		}

		public string ReferenceNumber
		{
			get { return referenceNumberControl1.ReferenceNumber; }
			set { referenceNumberControl1.ReferenceNumber = value; }
		}

		/// <summary>
		/// The longest name accepted; 0 or less leaves the box's own limit.
		/// </summary>
		public int MaxLength
		{
			get { return txtName.MaxLength; }
			set
			{
				if (value > 0)
				{
					txtName.MaxLength = value;
				}
			}
		}

		/// <summary>
		/// The constraint of the name field: its maximum and minimum length and the characters
		/// allowed (empty for any).
		/// </summary>
		public FieldConstraintAttribute FieldConstraint
		{
			get { return _fieldConstraint; }
			set
			{
				_fieldConstraint = value;
				if (_fieldConstraint != null)
				{
					MaxLength = _fieldConstraint.MaxLength;
				}
				UpdateActionButton();
			}
		}

		#endregion

		#region Methods

		private int MinLength
		{
			get
			{
				int min = _fieldConstraint != null ? _fieldConstraint.MinLength : 0;
				return min > 1 ? min : 1;
			}
		}

		private void UpdateActionButton()
		{
			btnAction.Enabled = ObjectName.Length >= MinLength;
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			UpdateActionButton();
		}

		private void txtName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Control keys (backspace, copy, paste) always pass; other characters must be in
			// AllowedChars when the constraint names any.
			if (_fieldConstraint == null || string.IsNullOrEmpty(_fieldConstraint.AllowedChars) || char.IsControl(e.KeyChar))
			{
				return;
			}
			if (_fieldConstraint.AllowedChars.IndexOf(e.KeyChar) < 0)
			{
				e.Handled = true;
			}
		}

		private void btnAction_Click(object sender, EventArgs e)
		{
			if (ObjectName.Length < MinLength)
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
			this.btnAction = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 17);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(116, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(240, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
			// 
			// referenceNumberControl1
			// 
			this.referenceNumberControl1.Location = new System.Drawing.Point(12, 40);
			this.referenceNumberControl1.Name = "referenceNumberControl1";
			this.referenceNumberControl1.Size = new System.Drawing.Size(344, 22);
			this.referenceNumberControl1.TabIndex = 2;
			// 
			// btnAction
			// 
			this.btnAction.Location = new System.Drawing.Point(200, 76);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(75, 23);
			this.btnAction.TabIndex = 3;
			this.btnAction.Text = "Create";
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(281, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CreateNewForm
			// 
			this.AcceptButton = this.btnAction;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 111);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.referenceNumberControl1);
			this.Controls.Add(this.btnAction);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New ...";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
