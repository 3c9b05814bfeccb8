using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WirelessClient.Manage.Commissions
{
	/// <summary>
	/// Chooser of the commission reconciliation data to export: reports the chosen data type
	/// through MyEventExcel and then closes itself.
	/// </summary>
	public class CommissionExcelExport : WirelessBaseForm
	{
		/// <summary>Data type of the expected (matched) commissions grid.</summary>
		public const string MatchedDataType = "1";
		/// <summary>Data type of the unmatched statement lines grid.</summary>
		public const string UnmatchedDataType = "2";

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton _rbtnMatched;
		private System.Windows.Forms.RadioButton _rbtnUnmatched;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The handler receives MatchedDataType ("1") for the commissions or UnmatchedDataType
		/// ("2") for the unmatched statement lines.
		/// </summary>
		public delegate void MyExcelHandler(string strDatatype);
		public event MyExcelHandler MyEventExcel;

		public CommissionExcelExport(ApplicationClient applicationClient)
		{
			this.applicationClient = applicationClient;
			// The form opens as an MDI child of the client window.
			this.MdiParent = applicationClient;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this._rbtnMatched = new System.Windows.Forms.RadioButton();
			this._rbtnUnmatched = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this._btnOK = new System.Windows.Forms.Button();
			this._btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _rbtnMatched
			// 
			this._rbtnMatched.Checked = true;
			this._rbtnMatched.Location = new System.Drawing.Point(16, 24);
			this._rbtnMatched.Name = "_rbtnMatched";
			this._rbtnMatched.Size = new System.Drawing.Size(160, 16);
			this._rbtnMatched.TabIndex = 0;
			this._rbtnMatched.TabStop = true;
			this._rbtnMatched.Text = "&Commissions";
			// 
			// _rbtnUnmatched
			// 
			this._rbtnUnmatched.Location = new System.Drawing.Point(16, 48);
			this._rbtnUnmatched.Name = "_rbtnUnmatched";
			this._rbtnUnmatched.Size = new System.Drawing.Size(160, 16);
			this._rbtnUnmatched.TabIndex = 1;
			this._rbtnUnmatched.Text = "&Unmatched Records";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this._btnOK);
			this.panel1.Controls.Add(this._btnCancel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 79);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 40);
			this.panel1.TabIndex = 1;
			// 
			// _btnOK
			// 
			this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnOK.Location = new System.Drawing.Point(40, 8);
			this._btnOK.Name = "_btnOK";
			this._btnOK.TabIndex = 0;
			this._btnOK.Text = "Ok";
			this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
			// 
			// _btnCancel
			// 
			this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new System.Drawing.Point(120, 8);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.TabIndex = 1;
			this._btnCancel.Text = "Cancel";
			this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this._rbtnUnmatched);
			this.groupBox1.Controls.Add(this._rbtnMatched);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 79);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Choose Data type";
			// 
			// CommissionExcelExport
			// 
			this.AcceptButton = this._btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._btnCancel;
			this.ClientSize = new System.Drawing.Size(200, 119);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimumSize = new System.Drawing.Size(206, 144);
			this.Name = "CommissionExcelExport";
			this.Text = "Excel Export";
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void _btnOK_Click(object sender, System.EventArgs e)
		{
			// The form closes first, so the export runs with the chooser gone; with no subscriber
			// the choice is dropped.
			string dataType = this._rbtnMatched.Checked ? MatchedDataType : UnmatchedDataType;
			this.Close();
			if (MyEventExcel != null)
			{
				MyEventExcel(dataType);
			}
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
