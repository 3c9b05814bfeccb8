using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// The Back / Next bar at the bottom of the register's wizard pages. Pages hide or disable
    /// the buttons their step does not offer and listen to OnBackPressed and OnNextPressed.
    /// </summary>
    public class NavigationControl : UserControl
    {
        private readonly Button buttonBack;
        private readonly Button buttonNext;

        public event EventHandler OnBackPressed;
        public event EventHandler OnNextPressed;

        public NavigationControl()
        {
            this.buttonBack = new Button();
            this.buttonNext = new Button();
            this.SuspendLayout();
            // Sized first: Next is placed from this width and keeps its distance to the right edge.
            this.Size = new Size(890, 60);
            // 
            // buttonBack
            // 
            this.buttonBack.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonBack.Location = new Point(12, 10);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(120, 40);
            this.buttonBack.TabIndex = 0;
            this.buttonBack.Text = "< Back";
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonNext.Location = new Point(this.Width - 132, 10);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new Size(120, 40);
            this.buttonNext.TabIndex = 1;
            this.buttonNext.Text = "Next >";
            this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
            // 
            // NavigationControl
            // 
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonNext);
            this.Name = "NavigationControl";
            this.ResumeLayout(false);
        }

        public void ShowBack(bool show)
        {
            buttonBack.Visible = show;
        }

        public void ShowNext(bool show)
        {
            buttonNext.Visible = show;
        }

        public void EnableNext(bool enable)
        {
            buttonNext.Enabled = enable;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            EventHandler handler = OnBackPressed;
            if (handler != null)
                handler(this, e);
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            EventHandler handler = OnNextPressed;
            if (handler != null)
                handler(this, e);
        }
    }
}
