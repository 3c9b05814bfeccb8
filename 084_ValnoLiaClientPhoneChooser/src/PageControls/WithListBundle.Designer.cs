namespace ValnoLia.Client.PhoneChooser.PageControls
{
    public class WithListBundle : System.Windows.Forms.UserControl
    {
        private object _WishListStructure;
        private System.ComponentModel.IContainer components = null;

        public object WishListStructure{
            get{
                return this._WishListStructure;
            }
        }

        public WithListBundle()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private Infragistics.Win.Misc.UltraPanel upBundleContrainer;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.upBundleContrainer = new Infragistics.Win.Misc.UltraPanel();
            this.upBundleContrainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // upBundleContrainer
            // 
            this.upBundleContrainer.Location = new System.Drawing.Point(56, 47);
            this.upBundleContrainer.Name = "upBundleContrainer";
            this.upBundleContrainer.Size = new System.Drawing.Size(200, 100);
            this.upBundleContrainer.TabIndex = 0;
            // 
            // WithListBundle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.upBundleContrainer);
            this.Name = "WithListBundle";
            this.Size = new System.Drawing.Size(633, 273);
            this.upBundleContrainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
