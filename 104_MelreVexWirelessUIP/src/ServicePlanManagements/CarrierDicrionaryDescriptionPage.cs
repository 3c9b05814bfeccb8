/*
 * Shows a read-only rich text box that fills the control and, on load, is filled from the RTF file
 * carrierdescription.doc, or left empty when that file does not exist.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business2.ServicePlanManagements;

using WirelessClient;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	public class CarrierDicrionaryDescriptionPage : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox richTextBox1;

        private System.ComponentModel.Container components = null;

		public CarrierDicrionaryDescriptionPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(568, 296);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // CarrierDicrionaryDescriptionPage
            // 
            this.Controls.Add(this.richTextBox1);
            this.Name = "CarrierDicrionaryDescriptionPage";
            this.Size = new System.Drawing.Size(568, 296);
            this.Load += new System.EventHandler(this.CarrierDicrionaryDescriptionPage_Load);

            this.ResumeLayout(false);

        }
		#endregion

        private void CarrierDicrionaryDescriptionPage_Load(object sender, EventArgs e)
        {
            // The file name is relative, so it is looked up in the process's current working
            // directory rather than next to the executable.
            if(!File.Exists("carrierdescription.doc"))
            {
                return;
            }

            // LoadFile with RichTextBoxStreamType.RichText expects RTF content and raises
            // ArgumentException for a file that is not valid RTF.
            richTextBox1.LoadFile("carrierdescription.doc", RichTextBoxStreamType.RichText);
        }
	}
}
