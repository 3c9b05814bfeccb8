namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class WidgetScreen
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.pnScreen = new Infragistics.Win.Misc.UltraPanel();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.pnScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnScreen
            // 
            appearance1.BackColor = System.Drawing.Color.SteelBlue;
            appearance1.BackColor2 = System.Drawing.Color.MidnightBlue;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.pnScreen.Appearance = appearance1;
            this.pnScreen.AutoScroll = true;
            this.pnScreen.Location = new System.Drawing.Point(0, 0);
            this.pnScreen.Name = "pnScreen";
            this.pnScreen.Size = new System.Drawing.Size(392, 273);
            this.pnScreen.TabIndex = 0;
            this.pnScreen.Visible = false;
            this.pnScreen.DoubleClickClient += new System.EventHandler(this.pnScreen_DoubleClickClient);
            this.pnScreen.DoubleClick += new System.EventHandler(this.pnScreen_DoubleClick);
            // 
            // ultraLabel1
            //
            this.ultraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom)));
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.FontData.UnderlineAsString = "True";
            appearance8.ForeColor = System.Drawing.Color.White;
            appearance8.TextHAlignAsString = "Right";
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraLabel1.Location = new System.Drawing.Point(335, 439);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(260, 23);
            this.ultraLabel1.TabIndex = 1;
            this.ultraLabel1.Text = "Click to refresh";
            this.ultraLabel1.Click += new System.EventHandler(this.ultraLabel1_Click_1);

            // 
            // WidgetScreen
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.pnScreen);
            this.DoubleBuffered = true;
            this.Name = "WidgetScreen";
            this.Size = new System.Drawing.Size(595, 465);
            this.DoubleClick += new System.EventHandler(this.WidgetScreen_DoubleClick);
            this.pnScreen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.Misc.UltraPanel pnScreen;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
