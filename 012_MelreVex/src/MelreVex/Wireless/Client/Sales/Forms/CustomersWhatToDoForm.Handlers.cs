/*
 * Question dialog about products tied to a different customer; the caller reads DialogResult: No
 * for open-in-new-POS, Yes for clear-values, Cancel otherwise.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using MelreVex.Wireless.Business.Sales;

#endregion

namespace MelreVex.Wireless.Client.Sales.Forms
{
	public partial class CustomersWhatToDoForm : Form
	{
		public CustomersWhatToDoForm()
		{
			InitializeComponent();
			this.Text = WhiteLabels.Messages.WIRELESS_STANDARD;
		}


		private void CustomersWhatToDoForm_Load(object sender, EventArgs e)
		{
			pictureBoxIcon.Image = SystemIcons.Question.ToBitmap();
		}
	}
}
