using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// One accessory of the chosen item in the left panel: its name, the price it is sold at
    /// and a delete button that hands this row to the OnDeleteItem callback.
    /// </summary>
	public class ItemDetailForLeftPanel : System.Windows.Forms.UserControl
	{
        private readonly Accessory _Accessory;
        private OnDeleteItem DeleteItem;

        private IContainer components;
        private TableLayoutPanel pnlLayout;
        internal Label lInfo;
        private Label lPrice;
        private PictureBox pbDelete;

        /// <summary>
        /// The accessory this row shows.
        /// </summary>
        public Accessory CurrentItem
        {
            get { return _Accessory; }
        }

        /// <summary>
        /// Shows the accessory with the given price (the caller picks Price or MSRP).
        /// </summary>
        public ItemDetailForLeftPanel(Accessory a, decimal price, OnDeleteItem OnDeleteItem)
        {
            InitializeComponent();

            _Accessory = a;
            // a must not be null, or reading its Name throws here.
            lInfo.Text = _Accessory.Name;
            lPrice.Text = price.ToString("C");
            this.DeleteItem = OnDeleteItem;
        }

        private void pbDelete_Click(object sender, EventArgs e)
        {
            if (this.DeleteItem != null)
                this.DeleteItem(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlLayout = new TableLayoutPanel();
            this.lInfo = new Label();
            this.lPrice = new Label();
            this.pbDelete = new PictureBox();
            this.pnlLayout.SuspendLayout();
            ((ISupportInitialize)(this.pbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLayout
            // 
            this.pnlLayout.ColumnCount = 3;
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            this.pnlLayout.Controls.Add(this.lInfo, 0, 0);
            this.pnlLayout.Controls.Add(this.lPrice, 1, 0);
            this.pnlLayout.Controls.Add(this.pbDelete, 2, 0);
            this.pnlLayout.Dock = DockStyle.Fill;
            this.pnlLayout.Location = new Point(0, 0);
            this.pnlLayout.Name = "pnlLayout";
            this.pnlLayout.RowCount = 1;
            this.pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.pnlLayout.Size = new Size(242, 91);
            this.pnlLayout.TabIndex = 0;
            // 
            // lInfo
            // 
            this.lInfo.AutoSize = true;
            this.lInfo.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.lInfo.ForeColor = Color.FromArgb(41, 62, 96);
            this.lInfo.Location = new Point(3, 0);
            this.lInfo.Name = "lInfo";
            this.lInfo.Size = new Size(55, 16);
            this.lInfo.TabIndex = 3;
            // 
            // lPrice
            // 
            this.lPrice.AutoSize = true;
            this.lPrice.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.lPrice.ForeColor = Color.FromArgb(41, 62, 96);
            this.lPrice.Name = "lPrice";
            this.lPrice.TabIndex = 4;
            this.lPrice.TextAlign = ContentAlignment.TopRight;
            // 
            // pbDelete
            // 
            this.pbDelete.Dock = DockStyle.Top;
            this.pbDelete.Image = ValnoLia.Client.PhoneChooser.Properties.Resources.x;
            this.pbDelete.Margin = new Padding(3, 1, 3, 3);
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.Size = new Size(20, 16);
            this.pbDelete.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbDelete.TabIndex = 5;
            this.pbDelete.TabStop = false;
            this.pbDelete.Click += new EventHandler(this.pbDelete_Click);
            // 
            // ItemDetailForLeftPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlLayout);
            this.Name = "ItemDetailForLeftPanel";
            this.Padding = new Padding(0, 0, 0, 10);
            this.Size = new Size(242, 101);
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            ((ISupportInitialize)(this.pbDelete)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
