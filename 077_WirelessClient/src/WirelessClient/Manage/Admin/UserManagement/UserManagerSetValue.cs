using System;
using System.Windows.Forms;
using WirelessClient.NewProduct.ProductBulkUpdateScreens;

namespace WirelessClient.Manage.Admin.UserManagement
{
	/// <summary>
	/// Asks how to change the selected users' advance amounts: set, add or subtract a value, in
	/// dollars ("$") or as a percent ("%"). OK hands the dialog to the handler given, as sender,
	/// and closes it.
	/// </summary>
	public class UserManagerSetValue : WirelessBaseForm
	{
		private readonly EventHandler _okPressed;
		private Label lblMode;
		private ComboBox cmbMode;
		private Label lblValue;
		private NumericUpDown numValue;
		private ComboBox cmbHowToUpdate;
		private Button btnOK;
		private Button btnCancel;

		public UserManagerSetValue(EventHandler okPressed)
		{
			_okPressed = okPressed;
			InitializeComponent();
			cmbMode.Items.Add(new ModeItem(TypeIncrement.SET, "Set to"));
			cmbMode.Items.Add(new ModeItem(TypeIncrement.ADD, "Add"));
			cmbMode.Items.Add(new ModeItem(TypeIncrement.SUB, "Subtract"));
			cmbMode.SelectedIndex = 0;
			cmbHowToUpdate.Items.Add("$");
			cmbHowToUpdate.Items.Add("%");
			cmbHowToUpdate.SelectedIndex = 0;
		}

		/// <summary>Set, add or subtract.</summary>
		public TypeIncrement SelectedMode
		{
			get { return ((ModeItem)cmbMode.SelectedItem).Mode; }
		}

		/// <summary>The amount or percent typed.</summary>
		public object ValueToModify
		{
			get { return numValue.Value; }
		}

		/// <summary>"$" for an amount, "%" for a percent of the current value.</summary>
		public string UpdateMode
		{
			get { return (string)cmbHowToUpdate.SelectedItem; }
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (_okPressed != null)
			{
				_okPressed(this, EventArgs.Empty);
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private sealed class ModeItem
		{
			public ModeItem(TypeIncrement mode, string text)
			{
				Mode = mode;
				Text = text;
			}

			public TypeIncrement Mode { get; private set; }

			public string Text { get; private set; }

			public override string ToString()
			{
				return Text;
			}
		}

		private void InitializeComponent()
		{
			this.lblMode = new Label();
			this.cmbMode = new ComboBox();
			this.lblValue = new Label();
			this.numValue = new NumericUpDown();
			this.cmbHowToUpdate = new ComboBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numValue)).BeginInit();
			this.SuspendLayout();
			//
			// lblMode
			//
			this.lblMode.Location = new System.Drawing.Point(12, 15);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(80, 17);
			this.lblMode.Text = "Advance:";
			//
			// cmbMode
			//
			this.cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMode.Location = new System.Drawing.Point(98, 12);
			this.cmbMode.Name = "cmbMode";
			this.cmbMode.Size = new System.Drawing.Size(150, 21);
			this.cmbMode.TabIndex = 0;
			//
			// lblValue
			//
			this.lblValue.Location = new System.Drawing.Point(12, 44);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(80, 17);
			this.lblValue.Text = "Value:";
			//
			// numValue
			//
			this.numValue.DecimalPlaces = 2;
			this.numValue.Location = new System.Drawing.Point(98, 41);
			this.numValue.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
			this.numValue.Name = "numValue";
			this.numValue.Size = new System.Drawing.Size(100, 20);
			this.numValue.TabIndex = 1;
			//
			// cmbHowToUpdate
			//
			this.cmbHowToUpdate.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHowToUpdate.Location = new System.Drawing.Point(204, 41);
			this.cmbHowToUpdate.Name = "cmbHowToUpdate";
			this.cmbHowToUpdate.Size = new System.Drawing.Size(44, 21);
			this.cmbHowToUpdate.TabIndex = 2;
			//
			// btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(92, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(173, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			//
			// UserManagerSetValue
			//
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(260, 111);
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.cmbMode);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.numValue);
			this.Controls.Add(this.cmbHowToUpdate);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserManagerSetValue";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Set Value";
			((System.ComponentModel.ISupportInitialize)(this.numValue)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
