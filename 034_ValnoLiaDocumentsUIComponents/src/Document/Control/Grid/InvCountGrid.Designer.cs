using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid
{
    partial class InvCountGrid
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var appearance1 = new Appearance();
            var appearance2 = new Appearance();
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            DisplayLayout.Override.ActiveCellAppearance = appearance1;

            appearance2.BackColor = System.Drawing.SystemColors.Highlight;
            appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
            DisplayLayout.Override.ActiveRowAppearance = appearance2;
            DisplayLayout.Override.SelectTypeRow = SelectType.ExtendedAutoDrag;
        }
    }
}
