using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Forms
{
    /// <summary>
    /// Small modeless window shown while a file is imported into a document: a caption and a
    /// running (marquee) progress bar. The importer shows it before it starts and closes it when
    /// it ends; its own progress messages go to the form as its owner.
    /// </summary>
    public class LoadingProgressForm : Form
    {
        private Label labelLoading;
        private ProgressBar progressBar;

        public LoadingProgressForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelLoading = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            // 
            // labelLoading
            // 
            this.labelLoading.Location = new System.Drawing.Point(12, 12);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(296, 20);
            this.labelLoading.Text = "Loading, please wait...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 38);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(296, 18);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            // 
            // LoadingProgressForm
            // 
            this.ClientSize = new System.Drawing.Size(320, 70);
            this.ControlBox = false;
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "LoadingProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Loading";
            this.ResumeLayout(false);
        }
    }
}
