namespace ValnoLia.Client.PhoneChooser
{
    partial class PhChoiserAccessories
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.TLPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lUnavailable = new System.Windows.Forms.Label();
            this.pager = new PagerControl();
            this.SuspendLayout();
            // 
            // TLPanel
            // 
            this.TLPanel.BackColor = System.Drawing.Color.White;
            this.TLPanel.ColumnCount = 3;
            this.TLPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPanel.Location = new System.Drawing.Point(0, 0);
            this.TLPanel.Margin = new System.Windows.Forms.Padding(5);
            this.TLPanel.Name = "TLPanel";
            this.TLPanel.RowCount = 2;
            this.TLPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPanel.Size = new System.Drawing.Size(504, 468);
            this.TLPanel.TabIndex = 0;
            this.TLPanel.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.TLPanel_CellPaint);
            // 
            // lUnavailable
            // 
            this.lUnavailable.BackColor = System.Drawing.Color.White;
            this.lUnavailable.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lUnavailable.ForeColor = System.Drawing.Color.FromArgb(71, 71, 71);
            this.lUnavailable.Location = new System.Drawing.Point(22, 361);
            this.lUnavailable.Name = "lUnavailable";
            this.lUnavailable.Size = new System.Drawing.Size(437, 88);
            this.lUnavailable.TabIndex = 2;
            this.lUnavailable.Text = "0 items found";
            this.lUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lUnavailable.Visible = false;
            // 
            // pager
            // 
            this.pager.BackColor = System.Drawing.Color.White;
            this.pager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pager.Location = new System.Drawing.Point(0, 468);
            this.pager.Name = "pager";
            this.pager.Size = new System.Drawing.Size(504, 36);
            this.pager.TabIndex = 1;
            this.pager.OnPageChanged += new PagerControl.PageChanged(this.PageChanged);
            this.pager.OnSortChanged += new PagerControl.SortChanged(this.SortChanged);
            // 
            // PhChoiserAccessories
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this.lUnavailable);
            this.Controls.Add(this.TLPanel);
            this.Controls.Add(this.pager);
            this.Name = "PhChoiserAccessories";
            this.Size = new System.Drawing.Size(504, 504);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel TLPanel;
        private PagerControl pager;
        private System.Windows.Forms.Label lUnavailable;
    }
}
