/*
 * A small wait window with an endlessly animating marquee progress bar, centred on screen and kept
 * above other windows, with no control box so the user cannot close it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WirelessClient.Manage.Sales
{
	public class VoidBusyScreen : System.Windows.Forms.Form
	{
        #region Controls

        /// <summary>
        /// Marquee style shows ongoing activity without a percentage, so nothing needs to update
        /// its value.
        /// </summary>
        private ProgressBar progressBar1;

        #endregion

        #region Fields
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #endregion

        #region Constructors / Deconstructors

        public VoidBusyScreen()
		{
			InitializeComponent();
		}

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                // InitializeComponent never assigns components, so it stays null here and the
                // check avoids a null dereference.
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(51, 21);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(201, 23);
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar1.TabIndex = 0;
			// 
			// VoidBusyScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(299, 67);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VoidBusyScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Please Wait...";
			this.TopMost = true;
			this.ResumeLayout(false);

		}


		#endregion


	}
}
