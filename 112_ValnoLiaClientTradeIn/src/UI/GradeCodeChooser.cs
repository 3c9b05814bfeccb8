using System;
using System.Windows.Forms;
using ValnoLia.Contract.TradeIn;

namespace ValnoLia.Client.TradeIn.UI
{
	/// <summary>
	/// Lists the grades of a traded-in product with their values; OK sets the grade chosen as the
	/// collection's SelectedCode. A double click chooses too.
	/// </summary>
	internal class GradeCodeChooser : Form
	{
		private readonly GradeCodeCollection _codes;
		private Label labelProduct;
		private ListBox listGrades;
		private Button buttonOK;
		private Button buttonCancel;

		public GradeCodeChooser(GradeCodeCollection codes, string productDescription)
		{
			_codes = codes;
			InitializeComponent();
			labelProduct.Text = productDescription;
			foreach (GradeCode code in codes)
			{
				listGrades.Items.Add(new GradeItem(code));
			}
			if (codes.SelectedCode != null)
			{
				listGrades.SelectedIndex = codes.IndexOf(codes.SelectedCode);
			}
			buttonOK.Enabled = listGrades.SelectedIndex >= 0;
		}

		private void listGrades_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonOK.Enabled = listGrades.SelectedIndex >= 0;
		}

		private void listGrades_DoubleClick(object sender, EventArgs e)
		{
			if (listGrades.SelectedIndex >= 0)
			{
				buttonOK.PerformClick();
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			GradeItem item = listGrades.SelectedItem as GradeItem;
			if (item == null)
			{
				return;
			}
			_codes.SelectedCode = item.Code;
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>A grade as the list shows it: "Name : value".</summary>
		private sealed class GradeItem
		{
			public GradeItem(GradeCode code)
			{
				Code = code;
			}

			public GradeCode Code { get; private set; }

			public override string ToString()
			{
				return string.Format("{0} : {1:C}", Code.Name, Code.Value);
			}
		}

		private void InitializeComponent()
		{
			this.labelProduct = new Label();
			this.listGrades = new ListBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			//
			// labelProduct
			//
			this.labelProduct.Location = new System.Drawing.Point(12, 9);
			this.labelProduct.Name = "labelProduct";
			this.labelProduct.Size = new System.Drawing.Size(296, 17);
			//
			// listGrades
			//
			this.listGrades.Location = new System.Drawing.Point(12, 30);
			this.listGrades.Name = "listGrades";
			this.listGrades.Size = new System.Drawing.Size(296, 134);
			this.listGrades.TabIndex = 0;
			this.listGrades.SelectedIndexChanged += new EventHandler(this.listGrades_SelectedIndexChanged);
			this.listGrades.DoubleClick += new EventHandler(this.listGrades_DoubleClick);
			//
			// buttonOK
			//
			this.buttonOK.Location = new System.Drawing.Point(152, 174);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			//
			// buttonCancel
			//
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(233, 174);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			//
			// GradeCodeChooser
			//
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(320, 209);
			this.Controls.Add(this.labelProduct);
			this.Controls.Add(this.listGrades);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GradeCodeChooser";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Choose the grade";
			this.ResumeLayout(false);
		}
	}
}
