namespace ValnoLia.Client.Widgets.Core.Forms
{
    partial class UserWelcomeScreen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserWelcomeScreen));
            this.UserWelcomeScreen_Fill_Panel = new System.Windows.Forms.Panel();
            this.widgetScreen1 = new ValnoLia.Client.Widgets.Core.Controls.WidgetScreen();
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.UserWelcomeScreen_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserWelcomeScreen_Fill_Panel
            // 
            this.UserWelcomeScreen_Fill_Panel.Controls.Add(this.widgetScreen1);
            this.UserWelcomeScreen_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UserWelcomeScreen_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserWelcomeScreen_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.UserWelcomeScreen_Fill_Panel.Name = "UserWelcomeScreen_Fill_Panel";
            this.UserWelcomeScreen_Fill_Panel.Size = new System.Drawing.Size(651, 445);
            this.UserWelcomeScreen_Fill_Panel.TabIndex = 0;
            // 
            // widgetScreen1
            // 
            this.widgetScreen1.BackColor = System.Drawing.Color.Silver;
            this.widgetScreen1.Color1 = System.Drawing.Color.FromArgb(22, 135, 193);
            this.widgetScreen1.Color2 = System.Drawing.Color.FromArgb(0, 10, 22);
            this.widgetScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.widgetScreen1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.widgetScreen1.HatchMode = System.Drawing.Drawing2D.HatchStyle.DiagonalBrick;
            this.widgetScreen1.IsHatch = false;
            this.widgetScreen1.Location = new System.Drawing.Point(0, 0);
            this.widgetScreen1.Name = "widgetScreen1";
            this.widgetScreen1.ScreenMode = ValnoLia.Client.Widgets.Core.Controls.WidgetScreen.WidgetScreenMode.AdminMode;
            this.widgetScreen1.Size = new System.Drawing.Size(651, 445);
            this.widgetScreen1.TabIndex = 0;
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Tick += new System.EventHandler(this.RefreshTimer_Tick);
            // 
            // UserWelcomeScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(651, 445);
            this.Controls.Add(this.UserWelcomeScreen_Fill_Panel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserWelcomeScreen";
            this.Text = "UserWelcomeScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserWelcomeScreen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UserWelcomeScreen_FormClosed);
            this.Load += new System.EventHandler(this.UserWelcomeScreen_Load);
            this.UserWelcomeScreen_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ValnoLia.Client.Widgets.Core.Controls.WidgetScreen widgetScreen1;
        private System.Windows.Forms.Panel UserWelcomeScreen_Fill_Panel;
        private System.Windows.Forms.Timer RefreshTimer;
    }
}
