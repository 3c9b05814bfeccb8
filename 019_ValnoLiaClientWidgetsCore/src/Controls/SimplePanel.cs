/*
 * A plain panel that skips its own foreground painting and draws only its background; the
 * container it creates in InitializeComponent is disposed with it.
 */
using System.Windows.Forms;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    public class SimplePanel : Panel
    {
        private System.ComponentModel.IContainer components;

        public SimplePanel()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// Leaving this empty skips Panel's foreground painting, including the Paint event it would
        /// raise.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            //Do nothing
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);            
        }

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
        }
    }
}
