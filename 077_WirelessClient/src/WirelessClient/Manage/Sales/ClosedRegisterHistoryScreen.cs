/*
 * Windows Forms dialog whose setup only creates the component container and sets font scaling, an
 * 800x450 client size and the title; both constructors run this same initialization, and Dispose
 * releases the container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WirelessClient.Manage.Sales
{
    public class ClosedRegisterHistoryScreen : Form
    {
        private System.ComponentModel.IContainer components;

        public ClosedRegisterHistoryScreen()
        {
            InitializeComponent();
        }

        public ClosedRegisterHistoryScreen(string batchId)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "ClosedRegisterHistoryScreen";
        }
    }
}
