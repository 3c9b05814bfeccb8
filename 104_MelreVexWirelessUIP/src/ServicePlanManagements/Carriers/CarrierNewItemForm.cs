using System;
using System.Collections;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Carriers
{
	/// <summary>
	/// Asks for the name and reference number of a new (or modified) carrier or market. The caller
	/// sets the labels' texts. A market of a carrier whose markets the dealer does not manage is
	/// picked from the carrier's region markets (dropDownMarketsList) instead of typed in edit1;
	/// OK closes the form only with a name typed or a market picked.
	/// </summary>
	public class CarrierNewItemForm : System.Windows.Forms.Form
	{
		#region Members

		public Infragistics.Win.Misc.UltraLabel ultraLabel1;
		public Infragistics.Win.Misc.UltraLabel ultraLabel2;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor edit1;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor edit2;
		public ComboBox dropDownMarketsList;
		private Button btnOK;
		private Button btnCancel;
		private bool _nameTyped = true;

		#endregion

		#region Constructors

		/// <summary>
		/// The name is typed.
		/// </summary>
		public CarrierNewItemForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The name is typed when nameTyped is true (markets managed by the dealer); otherwise it
		/// is picked from the markets given (none when null).
		/// </summary>
		public CarrierNewItemForm(bool nameTyped, IEnumerable markets)
			: this()
		{
			_nameTyped = nameTyped;
			if (!_nameTyped && markets != null)
			{
				foreach (object market in markets)
				{
					dropDownMarketsList.Items.Add(market);
				}
			}
			edit1.Visible = _nameTyped;
			dropDownMarketsList.Visible = !_nameTyped;
		}

		#endregion

		#region Methods

		private bool HasName
		{
			get
			{
				return _nameTyped
					? edit1.Text.Trim().Length > 0
					: dropDownMarketsList.SelectedItem != null;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!HasName)
			{
				if (_nameTyped)
				{
					edit1.Focus();
				}
				else
				{
					dropDownMarketsList.Focus();
				}
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.edit1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.edit2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.dropDownMarketsList = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.Location = new System.Drawing.Point(12, 15);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(110, 17);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Name:";
			// 
			// edit1
			// 
			this.edit1.Location = new System.Drawing.Point(128, 12);
			this.edit1.Name = "edit1";
			this.edit1.Size = new System.Drawing.Size(228, 21);
			this.edit1.TabIndex = 1;
			// 
			// dropDownMarketsList
			// 
			this.dropDownMarketsList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dropDownMarketsList.Location = new System.Drawing.Point(128, 12);
			this.dropDownMarketsList.Name = "dropDownMarketsList";
			this.dropDownMarketsList.Size = new System.Drawing.Size(228, 21);
			this.dropDownMarketsList.TabIndex = 2;
			this.dropDownMarketsList.Visible = false;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.Location = new System.Drawing.Point(12, 44);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(110, 17);
			this.ultraLabel2.TabIndex = 3;
			this.ultraLabel2.Text = "Reference number:";
			// 
			// edit2
			// 
			this.edit2.Location = new System.Drawing.Point(128, 41);
			this.edit2.Name = "edit2";
			this.edit2.Size = new System.Drawing.Size(228, 21);
			this.edit2.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(200, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(281, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// CarrierNewItemForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 111);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.edit1);
			this.Controls.Add(this.dropDownMarketsList);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.edit2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CarrierNewItemForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New ...";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
