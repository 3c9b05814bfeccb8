using System;
using System.Data;
using System.Windows.Forms;

namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// Shows a log the bill payment service returned (dt_log) in a read-only grid.
    /// </summary>
    public partial class FrmLogViewer : Form
    {
        /// <summary>
        /// The log to show; set before the form is shown.
        /// </summary>
        public DataTable dt_log;

        private DataGridView gridLog;

        public FrmLogViewer()
        {
            InitializeComponent();
        }

        private void FrmLogViewer_Load(object sender, EventArgs e)
        {
            gridLog.DataSource = dt_log;
        }

        private void InitializeComponent()
        {
            this.gridLog = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLog
            // 
            this.gridLog.AllowUserToAddRows = false;
            this.gridLog.AllowUserToDeleteRows = false;
            this.gridLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.gridLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLog.Name = "gridLog";
            this.gridLog.ReadOnly = true;
            this.gridLog.TabIndex = 0;
            // 
            // FrmLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gridLog);
            this.Name = "FrmLogViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log";
            this.Load += new System.EventHandler(this.FrmLogViewer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridLog)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
