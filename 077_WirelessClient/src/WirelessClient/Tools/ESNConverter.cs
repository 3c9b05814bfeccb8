/*
 * Converts an ESN between an 11-digit decimal form and an 8-digit hexadecimal form in a small MDI
 * child window. Each direction reads one text box and splits it into a high part (the first 2 hex
 * or 3 decimal digits) and a low part (the last 6 hex or 8 decimal digits). It converts each part
 * on its own and writes the joined, zero-padded result into the other box. Bad input leaves the
 * target box unchanged and shows a resource message instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using MelreVex.Wireless.Client;

namespace WirelessClient.Tools
{
	public class ESNConverter : WirelessBaseForm
	{
		private System.Windows.Forms.TextBox txtESNDecimal;
		private System.Windows.Forms.TextBox txtESNHex;
		private System.Windows.Forms.Button btnClearDecimal;
		private System.Windows.Forms.Button btnConvertToHex;
		private System.Windows.Forms.Button btnConvertToDecimal;
		private System.Windows.Forms.Button btnClearHex;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The owning client becomes the MDI parent, so this form opens inside its window.
		/// </summary>
		public ESNConverter(ApplicationClient applicationClient)
		{
			InitializeComponent();
			this.MdiParent = applicationClient;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ESNConverter));
            this.txtESNDecimal = new System.Windows.Forms.TextBox();
            this.txtESNHex = new System.Windows.Forms.TextBox();
            this.btnClearDecimal = new System.Windows.Forms.Button();
            this.btnConvertToHex = new System.Windows.Forms.Button();
            this.btnConvertToDecimal = new System.Windows.Forms.Button();
            this.btnClearHex = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtESNDecimal
            // 
            this.txtESNDecimal.Location = new System.Drawing.Point(40, 8);
            this.txtESNDecimal.Name = "txtESNDecimal";
            this.txtESNDecimal.Size = new System.Drawing.Size(112, 20);
            this.txtESNDecimal.TabIndex = 1;
            this.txtESNDecimal.Text = "";
            // 
            // txtESNHex
            // 
            this.txtESNHex.Location = new System.Drawing.Point(240, 8);
            this.txtESNHex.Name = "txtESNHex";
            this.txtESNHex.Size = new System.Drawing.Size(128, 20);
            this.txtESNHex.TabIndex = 4;
            this.txtESNHex.Text = "";
            // 
            // btnClearDecimal
            // 
            this.btnClearDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnClearDecimal.Location = new System.Drawing.Point(8, 8);
            this.btnClearDecimal.Name = "btnClearDecimal";
            this.btnClearDecimal.Size = new System.Drawing.Size(24, 23);
            this.btnClearDecimal.TabIndex = 0;
            this.btnClearDecimal.Text = "X";
            this.btnClearDecimal.Click += new System.EventHandler(this.btnClearDecimal_Click);
            // 
            // btnConvertToHex
            // 
            this.btnConvertToHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnConvertToHex.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertToHex.Image")));
            this.btnConvertToHex.Location = new System.Drawing.Point(160, 8);
            this.btnConvertToHex.Name = "btnConvertToHex";
            this.btnConvertToHex.Size = new System.Drawing.Size(32, 23);
            this.btnConvertToHex.TabIndex = 2;
            this.btnConvertToHex.Click += new System.EventHandler(this.btnConvertToHex_Click);
            // 
            // btnConvertToDecimal
            // 
            this.btnConvertToDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnConvertToDecimal.Image = ((System.Drawing.Image)(resources.GetObject("btnConvertToDecimal.Image")));
            this.btnConvertToDecimal.Location = new System.Drawing.Point(200, 8);
            this.btnConvertToDecimal.Name = "btnConvertToDecimal";
            this.btnConvertToDecimal.Size = new System.Drawing.Size(32, 23);
            this.btnConvertToDecimal.TabIndex = 3;
            this.btnConvertToDecimal.Click += new System.EventHandler(this.btnConvertToDecimal_Click);
            // 
            // btnClearHex
            // 
            this.btnClearHex.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.btnClearHex.Location = new System.Drawing.Point(376, 8);
            this.btnClearHex.Name = "btnClearHex";
            this.btnClearHex.Size = new System.Drawing.Size(24, 23);
            this.btnClearHex.TabIndex = 5;
            this.btnClearHex.Text = "X";
            this.btnClearHex.Click += new System.EventHandler(this.btnClearHex_Click);
            // 
            // ESNConverter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(410, 39);
            this.Controls.Add(this.btnClearHex);
            this.Controls.Add(this.btnConvertToDecimal);
            this.Controls.Add(this.btnConvertToHex);
            this.Controls.Add(this.btnClearDecimal);
            this.Controls.Add(this.txtESNHex);
            this.Controls.Add(this.txtESNDecimal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ESNConverter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ESN Converter";
            this.ResumeLayout(false);

		}
		#endregion

        
        private void btnClearDecimal_Click(object sender, System.EventArgs e) { txtESNDecimal.Clear(); }
        private void btnClearHex_Click(object sender, System.EventArgs e) { txtESNHex.Clear(); }

        /// <summary>
        /// Example: 'FF000001' splits into 'FF' = 255 and '000001' = 1, giving '255' + '00000001' =
        /// '25500000001'; a trimmed length other than 8 shows MSG_6016.
        /// </summary>
        private void btnConvertToDecimal_Click(object sender, System.EventArgs e)
        {
			if (txtESNHex.Text.Trim().Length == 8)
			{
				try
				{
					string upperOct = System.Convert.ToString(System.Convert.ToUInt64(txtESNHex.Text.ToString().Trim().Substring(0, 2), 16));
					string lowerOct = System.Convert.ToString(System.Convert.ToUInt64(txtESNHex.Text.ToString().Trim().Substring(2, 6), 16));
					// Padding keeps the split fixed at 3 + 8 digits, and both parts fit because
					// two hex digits reach at most 255 and six reach at most 16777215.
					txtESNDecimal.Text = upperOct.PadLeft(3, '0') + lowerOct.PadLeft(8, '0');
				}
				catch (FormatException)
				{
					MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6016));
				}
			}
			else
				MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6016));
        }

        /// <summary>
        /// Reverses the other conversion: '25500000001' gives 255 -&gt; 'FF' and 1 -&gt; '000001',
        /// so the result is 'FF000001'.
        /// </summary>
        private void btnConvertToHex_Click(object sender, System.EventArgs e)
        {
			if (txtESNDecimal.Text.Trim().Length ==11)
			{
				try
				{
					UInt64 upperOct = System.Convert.ToUInt64(txtESNDecimal.Text.ToString().Trim().Substring(0, 3)); 
					UInt64 lowerOct = System.Convert.ToUInt64(txtESNDecimal.Text.ToString().Trim().Substring(3, 8));
					// Eight decimal digits can exceed what six hex digits hold, so values above
					// 255 or 16777215 (hex FFFFFF) are rejected rather than widening the output.
					if (upperOct > 255 || lowerOct > 16777215)
						MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6015));
					else
						txtESNHex.Text = string.Format("{0:x}", upperOct).ToUpper().PadLeft(2, '0') + string.Format("{0:x}", lowerOct).ToUpper().PadLeft(6, '0');
				}
				catch (FormatException)
				{
					MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6015));
				}
				catch (OverflowException)
				{
					// A minus sign inside a part, as in '-12', makes the unsigned parse throw this
					// exception.
					MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6015));
				}
			}
			else
				MessageBox.Show( MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.MSG_6015));
        
		}
	}
}
