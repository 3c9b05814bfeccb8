/*
 * Dialog that asks which data set to export and passes the choice to MyEventExcel subscribers as a
 * code string, then closes; it does no exporting itself. Bill List, checked by default, maps to
 * "1" and Payment History to "2", so handlers must switch on those two strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WirelessClient.Manage.BillPayment
{
	public class BillPaymentHistoryExcelExport :  WirelessBaseForm
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.RadioButton _rbtnBillList;
		protected System.Windows.Forms.RadioButton _rbtnPaymentHistory;
		private System.Windows.Forms.Button _btnOK;
		private System.Windows.Forms.Button _btnCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public delegate void MyExcel2Handler(string strDatatype);
        public event MyExcel2Handler MyEventExcel;


		/// <summary>
		/// Sets the inherited applicationClient and makes the form an MDI child of that window
		/// before the controls are built.
		/// </summary>
		public BillPaymentHistoryExcelExport(ApplicationClient applicationClient)
		{
            this.applicationClient = applicationClient;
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
            this._rbtnBillList = new System.Windows.Forms.RadioButton();
            this._rbtnPaymentHistory = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            // 
            // _rbtnBillList
            // 
            this._rbtnBillList.Checked = true;
            this._rbtnBillList.Location = new System.Drawing.Point(16, 24);
            this._rbtnBillList.Name = "_rbtnBillList";
            this._rbtnBillList.Size = new System.Drawing.Size(112, 16);
            this._rbtnBillList.TabIndex = 0;
            this._rbtnBillList.TabStop = true;
            this._rbtnBillList.Text = "&Bill List";
            // 
            // _rbtnPaymentHistory
            // 
            this._rbtnPaymentHistory.Location = new System.Drawing.Point(16, 48);
            this._rbtnPaymentHistory.Name = "_rbtnPaymentHistory";
            this._rbtnPaymentHistory.Size = new System.Drawing.Size(112, 16);
            this._rbtnPaymentHistory.TabIndex = 1;
            this._rbtnPaymentHistory.Text = "&Payment History";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._btnOK);
            this.panel1.Controls.Add(this._btnCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 40);
            this.panel1.TabIndex = 1;
            // 
            // _btnOK
            // 
            this._btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnOK.Location = new System.Drawing.Point(10, 8);
            this._btnOK.Name = "_btnOK";
            this._btnOK.TabIndex = 0;
            this._btnOK.Text = "Ok";
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(90, 8);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.TabIndex = 1;
            this._btnCancel.Text = "Cancel";
            this._btnCancel.Click += new System.EventHandler(this._btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._rbtnPaymentHistory);
            this.groupBox1.Controls.Add(this._rbtnBillList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Choose Data type";
            // 
            // BillPaymentHistoryExcelExport
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(170, 119);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(176, 144);
            this.Name = "BillPaymentHistoryExcelExport";
            this.Text = "Excel Export";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// With no subscribers nothing is raised, but the form still closes. Any state other than
		/// Bill List checked, which here can only be Payment History, sends "2".
		/// </summary>
		private void _btnOK_Click(object sender, System.EventArgs e)
		{
            if (MyEventExcel != null)
            {
                if (this._rbtnBillList.Checked)
                {
                    MyEventExcel("1");
                }
                else
                {
                    MyEventExcel("2");
                }
            }
            this.Close();
		}

		private void _btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
