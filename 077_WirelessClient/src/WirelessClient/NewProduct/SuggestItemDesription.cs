using System;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.NewProduct
{
	/// <summary>
	/// The legend under the suggested items grid of the product editor: a "Show Info" / "Hide
	/// Info" link that opens or closes the panel explaining the grid.
	/// </summary>
	public class SuggestItemDesription : UserControl
	{
		private readonly Panel pnlInfoBase;
		private readonly Panel pnlInfo;
		private readonly Label lbShowInfo;
		private readonly Label lblInfo;
		private readonly Label label1;
		private readonly Label label2;
		private readonly Label label3;

		public SuggestItemDesription()
		{
			lbShowInfo = new Label
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Right,
				ForeColor = Color.DimGray,
				Location = new Point(579, 8),
				Name = "lbShowInfo",
				Size = new Size(72, 16),
				Text = "Show Info",
				TextAlign = ContentAlignment.MiddleRight,
				Cursor = Cursors.Hand
			};
			lblInfo = new Label
			{
				Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold),
				Location = new Point(8, 8),
				Name = "lblInfo",
				Size = new Size(72, 16),
				Text = "Info :"
			};
			label1 = new Label
			{
				Location = new Point(32, 32),
				Name = "label1",
				Size = new Size(528, 16),
				Text = "If a checkbox in the \"Selected\" column is checked and disabled, it indicates that the item is mandatory."
			};
			label2 = new Label
			{
				Location = new Point(32, 56),
				Name = "label2",
				Size = new Size(520, 16),
				Text = "You can not sell the product without this item. You may cancel out of this screen,"
			};
			label3 = new Label
			{
				Location = new Point(32, 72),
				Name = "label3",
				Size = new Size(528, 16),
				Text = "which will result in cancelling this product purchase all together."
			};

			pnlInfo = new Panel
			{
				Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
				Location = new Point(0, 0),
				Name = "pnlInfo",
				Size = new Size(651, 104)
			};
			pnlInfo.Controls.Add(label1);
			pnlInfo.Controls.Add(lblInfo);
			pnlInfo.Controls.Add(label2);
			pnlInfo.Controls.Add(label3);

			pnlInfoBase = new Panel
			{
				BackColor = SystemColors.Info,
				Dock = DockStyle.Top,
				Name = "pnlInfoBase",
				Size = new Size(657, 104)
			};
			pnlInfoBase.Controls.Add(lbShowInfo);
			pnlInfoBase.Controls.Add(pnlInfo);

			Controls.Add(pnlInfoBase);
			Name = "SuggestItemDesription";
			Size = new Size(657, 104);

			lbShowInfo.Click += new EventHandler(lbShowInfo_Click);
		}

		/// <summary>
		/// With the legend hidden, the panel shrinks to just below the toggle label.
		/// </summary>
		public void ShowLegend(bool show)
		{
			if (show)
			{
				lbShowInfo.Text = "Hide Info";
				pnlInfo.Visible = true;
				pnlInfoBase.Height = pnlInfo.Height;
			}
			else
			{
				lbShowInfo.Text = "Show Info";
				pnlInfo.Visible = false;
				pnlInfoBase.Height = lbShowInfo.Bottom + 5;
			}
		}

		private void lbShowInfo_Click(object sender, EventArgs e)
		{
			ShowLegend(!pnlInfo.Visible);
		}
	}
}
