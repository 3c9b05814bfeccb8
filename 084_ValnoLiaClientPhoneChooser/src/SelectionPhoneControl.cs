using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Contract.PhoneChooser;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// Raised when the user picks a phone tile.
    /// </summary>
    public delegate void PhoneSelectedHandler(SelectionPhoneControl phone);

    /// <summary>
    /// One phone of the search result page: its picture, short name and price. A click anywhere
    /// on the tile raises OnPhoneSelected with the tile, whose PhoneRow, PhoneImage and FullName
    /// the page copies into the current item.
    /// </summary>
    public class SelectionPhoneControl : UserControl
    {
        private PictureBox pictureBoxPhone;
        private Label labelName;
        private Label labelPrice;
        private string _fullName = string.Empty;

        public event PhoneSelectedHandler OnPhoneSelected;

        public SelectionPhoneControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The search result row of the phone.
        /// </summary>
        public PhoneChooserResultSchema.PhoneChooserResultRow PhoneRow { get; set; }

        /// <summary>
        /// The phone's picture; null shows none.
        /// </summary>
        public Image PhoneImage
        {
            get { return pictureBoxPhone.Image; }
            set { pictureBoxPhone.Image = value; }
        }

        /// <summary>
        /// The short name shown under the picture.
        /// </summary>
        public string ShortName
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        /// <summary>
        /// The long description of the phone, which the page shows once the phone is chosen.
        /// </summary>
        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value ?? string.Empty; }
        }

        /// <summary>
        /// The price text shown under the name.
        /// </summary>
        public string Price
        {
            get { return labelPrice.Text; }
            set { labelPrice.Text = value; }
        }

        private void Tile_Click(object sender, EventArgs e)
        {
            if (OnPhoneSelected != null)
                OnPhoneSelected(this);
        }

        private void InitializeComponent()
        {
            this.pictureBoxPhone = new System.Windows.Forms.PictureBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelPrice = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxPhone
            // 
            this.pictureBoxPhone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPhone.Name = "pictureBoxPhone";
            this.pictureBoxPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPhone.TabStop = false;
            this.pictureBoxPhone.Click += new System.EventHandler(this.Tile_Click);
            // 
            // labelName
            // 
            this.labelName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelName.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelName.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelName.ForeColor = System.Drawing.Color.FromArgb(41, 62, 96);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(150, 18);
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelName.Click += new System.EventHandler(this.Tile_Click);
            // 
            // labelPrice
            // 
            this.labelPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelPrice.Font = new System.Drawing.Font("Arial", 9F);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(150, 18);
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPrice.Click += new System.EventHandler(this.Tile_Click);
            // 
            // SelectionPhoneControl
            // 
            this.Controls.Add(this.pictureBoxPhone);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelPrice);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "SelectionPhoneControl";
            this.Size = new System.Drawing.Size(150, 160);
            this.Click += new System.EventHandler(this.Tile_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhone)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
