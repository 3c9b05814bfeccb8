using System;
using System.Windows.Forms;

namespace ValnoLia.Client.TradeIn.UI.FRU
{
    /// <summary>
    /// Asks what to do with the SIM linked to the new phone: OK sells the SIM with the phone,
    /// Ignore unlinks it, Cancel drops the new phone. labelModel's text is a format string that
    /// takes the SIM's serial ({0}) and model ({1}).
    /// </summary>
    internal class FRUUnlinkDialog : Form
    {
        public Label labelModel;
        private Button buttonSellTogether;
        private Button buttonUnlink;
        private Button buttonCancel;

        public FRUUnlinkDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelModel = new Label();
            this.buttonSellTogether = new Button();
            this.buttonUnlink = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelModel
            //
            this.labelModel.Location = new System.Drawing.Point(12, 12);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(360, 48);
            this.labelModel.Text = "The new phone is linked to SIM {0} ({1}). Sell the SIM with the phone or unlink it?";
            //
            // buttonSellTogether
            //
            this.buttonSellTogether.DialogResult = DialogResult.OK;
            this.buttonSellTogether.Location = new System.Drawing.Point(12, 70);
            this.buttonSellTogether.Name = "buttonSellTogether";
            this.buttonSellTogether.Size = new System.Drawing.Size(110, 25);
            this.buttonSellTogether.TabIndex = 0;
            this.buttonSellTogether.Text = "&Sell together";
            //
            // buttonUnlink
            //
            this.buttonUnlink.DialogResult = DialogResult.Ignore;
            this.buttonUnlink.Location = new System.Drawing.Point(137, 70);
            this.buttonUnlink.Name = "buttonUnlink";
            this.buttonUnlink.Size = new System.Drawing.Size(110, 25);
            this.buttonUnlink.TabIndex = 1;
            this.buttonUnlink.Text = "&Unlink SIM";
            //
            // buttonCancel
            //
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(262, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 25);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            //
            // FRUUnlinkDialog
            //
            this.AcceptButton = this.buttonSellTogether;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 107);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.buttonSellTogether);
            this.Controls.Add(this.buttonUnlink);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRUUnlinkDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Linked SIM";
            this.ResumeLayout(false);
        }
    }
}
