using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Covers the cash register while it is being built in full-screen mode; the register removes
    /// it when its first page is shown.
    /// </summary>
    public class SplashPage : UserControl
    {
        private readonly Label labelLoading;

        public SplashPage()
        {
            this.labelLoading = new Label();
            this.SuspendLayout();
            // 
            // labelLoading
            // 
            this.labelLoading.Dock = DockStyle.Fill;
            this.labelLoading.Font = new Font("Tahoma", 14F, FontStyle.Bold);
            this.labelLoading.ForeColor = Color.White;
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Text = "Loading, please wait...";
            this.labelLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SplashPage
            // 
            this.BackColor = Color.FromArgb(0, 70, 130);
            this.Controls.Add(this.labelLoading);
            this.Name = "SplashPage";
            this.ResumeLayout(false);
        }
    }
}
