/*
 * Shows one plan option or one accessory as a name label with a delete icon. Each constructor
 * records which kind it holds, stores that item, writes its name into the label and keeps the
 * delete callback. Clicking the icon passes this control to that callback, so the owner can decide
 * how to remove it. CurrentItem picks the stored item by mode and returns it as a PlanOption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// Plan detayının gösterildiği user control'dur.
    /// Paket opsiyon yada aksesuar ise kullanılır
    /// </summary>
	public class PlanDetailForLeftPanel : System.Windows.Forms.UserControl
	{
        private DetailItemMode _Mode;
        /// <summary>
        /// The owner's handler, called with this control when the delete icon is clicked.
        /// </summary>
        private OnPlanDeleteItem DeleteItem;
        
        private PlanOption _PlanOption;
        private Accessory _Accessory;

        private IContainer components;
        private TableLayoutPanel pnlLayout;
        internal Label lInfo;
        private PictureBox pbDelete;

        /// <summary>
        /// gösterilen detayın paket opsiyon mu aksesuar mı olduğunu tutan property
        /// </summary>
        public DetailItemMode Mode
        {
            get { return _Mode; }
        }

        /// <summary>
        /// seçilen planın paket yada aksesuar bilgisini tutan property
        /// </summary>
        public PlanOption CurrentItem
        {
            // Only the field matching the mode is ever set; the other stays null. The accessory is
            // cast to PlanOption so both kinds share one return type.
            get { return Mode == DetailItemMode.PlanOption ? (PlanOption)_PlanOption : (PlanOption)_Accessory; }
        }

        /// <summary>
        /// constructor, seçilen plana paket opsiyonlarını yazdırır
        /// </summary>
        public PlanDetailForLeftPanel(PlanOption po, OnPlanDeleteItem OnDeleteItem)
        {
            InitializeComponent();

            _Mode = DetailItemMode.PlanOption;
            _PlanOption = po;
            lInfo.Text = _PlanOption.Name;
            this.DeleteItem = OnDeleteItem;
        }

        /// <summary>
        /// constructor, seçilen plana aksesuarları yazdırır
        /// </summary>
        public PlanDetailForLeftPanel(Accessory a, decimal price, OnPlanDeleteItem OnDeleteItem)
        {
            InitializeComponent();
            
            _Mode = DetailItemMode.Accessory;
            _Accessory = a;
            lInfo.Text = _Accessory.Name;
            this.DeleteItem = OnDeleteItem;
        }

        private void pbDelete_Click(object sender, EventArgs e)
        {
            // With a null callback, a click does nothing.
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

        /// <summary>
        /// The table has three columns: the 25-pixel absolute column holds the icon, and 90% and
        /// 10% split what is left. Only the label (column 0) and the icon (column 2) are placed, so
        /// column 1 stays empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLayout = new TableLayoutPanel();
            this.lInfo = new Label();
            this.pbDelete = new PictureBox();
            this.pnlLayout.SuspendLayout();
            ((ISupportInitialize)(this.pbDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLayout
            // 
            this.pnlLayout.ColumnCount = 3;
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 90F));
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.pnlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 25F));
            this.pnlLayout.Controls.Add(this.lInfo, 0, 0);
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
            this.lInfo.Text = "lInfo    ";
            // 
            // pbDelete
            // 
            this.pbDelete.Dock = DockStyle.Top;
            this.pbDelete.Image = ValnoLia.Client.PhoneChooser.Properties.Resources.x;
            this.pbDelete.Location = new Point(219, 1);
            this.pbDelete.Margin = new Padding(3, 1, 3, 3);
            this.pbDelete.Name = "pbDelete";
            this.pbDelete.Size = new Size(20, 16);
            this.pbDelete.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbDelete.TabIndex = 5;
            this.pbDelete.TabStop = false;
            this.pbDelete.Click += new EventHandler(this.pbDelete_Click);
            // 
            // PlanDetailForLeftPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlLayout);
            this.Name = "PlanDetailForLeftPanel";
            this.Padding = new Padding(0, 0, 0, 10);
            this.Size = new Size(242, 101);
            this.pnlLayout.ResumeLayout(false);
            this.pnlLayout.PerformLayout();
            ((ISupportInitialize)(this.pbDelete)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
