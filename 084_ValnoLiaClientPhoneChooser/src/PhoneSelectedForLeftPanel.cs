/*
 * Shows one selected phone as a bold name label and a price label in a two-column table split
 * 65/35. The price is kept in its own field, and setting it rewrites the label as a currency
 * string. Setting the name also resizes the control to the name label's height. The price label
 * can be shown or hidden on its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// Telefon ile ilgili bilgilerin yazıldığı user control
    /// </summary>
	public class PhoneSelectedForLeftPanel : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Holds the exact price, so the getter returns the decimal instead of reading back the
        /// formatted label text.
        /// </summary>
        private decimal _price;

        private IContainer components;
        private TableLayoutPanel pnlLayout;
        internal Label lPrice;
        internal Label lInfo;

        /// <summary>
        /// seçilen telefonların isimlerini tutan property
        /// </summary>
        [Browsable(true)]
        internal string PhoneName
        {
            get { return lInfo.Text; }
            // The label auto-sizes to its new text first, so this height follows the text.
            set { lInfo.Text = value; this.Height = this.lInfo.Height; }
        }

        /// <summary>
        /// seçilen telefonların fiyatlarını tutan property
        /// </summary>
        [Browsable(true)]
        internal decimal Price
        {
            get { return _price; }
            // The "C" format uses the current thread culture, so the symbol and separators depend
            // on the machine's settings.
            set { _price = value; lPrice.Text = _price.ToString("C"); }
        }

        /// <summary>
        /// fiyat bilgisi seçilmeliyse
        /// </summary>
        [Browsable(true)]
        internal bool PriceVisible
        {
            get { return lPrice.Visible; }
            set { lPrice.Visible = value; }
        }

		public PhoneSelectedForLeftPanel()
        {
            InitializeComponent();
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
            this.lPrice = new Label();
            this.lInfo = new Label();
            this.pnlLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLayout
            // 
            this.pnlLayout.ColumnCount = 2;
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65F));
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35F));
            this.pnlLayout.Controls.Add(this.lPrice, 1, 0);
            this.pnlLayout.Controls.Add(this.lInfo, 0, 0);
            this.pnlLayout.Dock = DockStyle.Fill;
            this.pnlLayout.Location = new Point(0, 0);
            this.pnlLayout.Margin = new Padding(0);
            this.pnlLayout.Name = "pnlLayout";
            this.pnlLayout.RowCount = 1;
            this.pnlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.pnlLayout.Size = new Size(242, 101);
            this.pnlLayout.TabIndex = 0;
            // 
            // lPrice
            // 
            this.lPrice.AutoSize = true;
            this.lPrice.Dock = DockStyle.Top;
            this.lPrice.Font = new Font("Arial", 10F);
            this.lPrice.ForeColor = Color.FromArgb(41, 62, 96);
            this.lPrice.Location = new Point(160, 0);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new Size(79, 16);
            this.lPrice.TabIndex = 4;
            this.lPrice.Text = "lprice";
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
            this.lInfo.Text = "lInfo    ";
            // 
            // PhoneSelectedForLeftPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlLayout);
            this.Name = "PhoneSelectedForLeftPanel";
            this.Size = new Size(242, 101);
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
