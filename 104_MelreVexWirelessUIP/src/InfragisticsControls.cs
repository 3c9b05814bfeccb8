/*
 * Static styling helpers that write fixed colours, gradients and borders onto the Infragistics
 * grid or toolbar manager passed in, keeping no state of their own. The two grid methods set
 * overlapping properties, such as row and cell border colours, so whichever runs last decides
 * those.
 */
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;


namespace MelreVex.Wireless.UIP
{
    public class InfragisticsControls
    {
		/// <summary>
		/// Clears the grid caption and gives the layout a diagonal WhiteSmoke-to-Gainsboro
		/// gradient, with ivory rows alternating with AliceBlue ones.
		/// </summary>
		public static void ApplyDefaultGridSettings(UltraGrid grid)
		{
			grid.Text=string.Empty;
			grid.DisplayLayout.Appearance.BackColor=Color.WhiteSmoke;
			grid.DisplayLayout.Appearance.BackColor2=Color.Gainsboro;
			grid.DisplayLayout.Appearance.BackGradientStyle=Infragistics.Win.GradientStyle.BackwardDiagonal; 
			grid.DisplayLayout.Override.CellAppearance.BorderColor=Color.Silver;
			grid.DisplayLayout.Override.RowAppearance.BorderColor=Color.Silver;
			grid.DisplayLayout.Override.RowAppearance.BackColor=Color.Ivory;
			grid.DisplayLayout.Override.RowAlternateAppearance.BackColor=Color.AliceBlue;
		}

        /// <summary>
        /// Unlike the default scheme this sets no gradient style, adds layout border colours and
        /// gives both normal and alternate rows the same dark blue fore colour.
        /// </summary>
        public static void ApplyProductPricingGridSettings(UltraGrid grid)
        {
            grid.Text=string.Empty;
            grid.DisplayLayout.Appearance.BackColor=Color.White;
            grid.DisplayLayout.Appearance.BackColor2=Color.LightGray;
            grid.DisplayLayout.Appearance.BorderColor=Color.LightGray;
			grid.DisplayLayout.Appearance.BorderColor3DBase=Color.SlateGray;
			grid.DisplayLayout.Override.CellAppearance.BorderColor=Color.Silver;
			grid.DisplayLayout.Override.RowAppearance.BorderColor=Color.Silver;
			grid.DisplayLayout.Override.RowAppearance.BackColor=Color.Ivory;
			grid.DisplayLayout.Override.RowAppearance.ForeColor=Color.FromArgb(9,40,102);
			grid.DisplayLayout.Override.RowAlternateAppearance.BackColor=Color.AliceBlue;
            grid.DisplayLayout.Override.RowAlternateAppearance.ForeColor = Color.FromArgb(9, 40, 102);
        }
        


		public static void ApplyDefaultToolbarsManagerAppereance(UltraToolbarsManager toolManager)
		{
			toolManager.Appearance.BackColor=Color.WhiteSmoke;
			toolManager.Appearance.BackColor2=Color.Gainsboro;
			toolManager.Appearance.BackGradientStyle=Infragistics.Win.GradientStyle.BackwardDiagonal; 
		}
    }

}
