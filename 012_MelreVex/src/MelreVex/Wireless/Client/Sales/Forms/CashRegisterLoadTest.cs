/*
 * Sends a user-entered request again and again while the window is visible, logging a timestamp
 * for each response. buttonGo_Click runs the send loop, and onResponseTender sets the shared
 * responded flag that ends each wait. Each "%1" in the request text is replaced by a new GUID on
 * every send.
 */
using System;
using System.Windows.Forms;
using WirelessClient;

namespace MelreVex.Wireless.Client.Sales.Forms
{
	public class CashRegisterLoadTest : WirelessBaseForm
	{


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textRequest;
        private System.Windows.Forms.Button buttonGo;
        private System.Windows.Forms.TextBox textLog;

        /// <summary>
        /// Cleared before each send and set by onResponseTender; the click loop spins until it is
        /// true.
        /// </summary>
        private bool responded = false;

        public CashRegisterLoadTest()
            : base()
      {
        InitializeComponent();
        base.applicationClient = ApplicationClient.Instance;
      }

    private void buttonGo_Click(object sender, EventArgs e)
    {
      string request = textRequest.Text;
      if (string.IsNullOrEmpty(request))
      {
        MessageBox.Show("Enter request to send");
        return;
      }

      while (this.Visible)
      {
        responded = false;
        textLog.Text = "Starting...";
        // Example: "ID=%1" becomes "ID=" followed by a fresh GUID on each pass, so every request
        // carries a different value.
        string r = request.Replace("%1", Guid.NewGuid().ToString());
        SendRequest(new onResponseFunctionPointer(this.onResponseTender), r);
        // Polling with DoEvents keeps the UI and the response callback running. The next request
        // is sent only after responded is set.
        while (!responded)
        {
          System.Threading.Thread.Sleep(50);
          Application.DoEvents();
        }

      }
    }

    private void CashRegisterLoadTest_Load(object sender, System.EventArgs e)
    {

    }

    public void onResponseTender(string response)
    {
      // When the form is hidden, the log is skipped but responded is still set, so the inner wait
      // ends and the outer loop sees Visible false and stops.
      if (!this.Visible) { responded = true; return; }
      textLog.Text = textLog.Text + System.DateTime.Now.ToLongTimeString() + ": OK\r\n";
        responded = true;

    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
            this.textRequest = new System.Windows.Forms.TextBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.textLog = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // textRequest
            // 
            this.textRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textRequest.Location = new System.Drawing.Point(5, 114);
            this.textRequest.Multiline = true;
            this.textRequest.Name = "textRequest";
            this.textRequest.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textRequest.Size = new System.Drawing.Size(932, 513);
            this.textRequest.TabIndex = 0;
            // 
            // buttonGo
            // 
            this.buttonGo.Location = new System.Drawing.Point(13, 13);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 1;
            this.buttonGo.Text = "Go!";
            this.buttonGo.UseVisualStyleBackColor = true;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // textLog
            // 
            this.textLog.Location = new System.Drawing.Point(112, 15);
            this.textLog.Multiline = true;
            this.textLog.Name = "textLog";
            this.textLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textLog.Size = new System.Drawing.Size(824, 89);
            this.textLog.TabIndex = 2;
            // 
            // CashRegisterLoadTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(943, 633);
            this.Controls.Add(this.textLog);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.textRequest);
            this.Name = "CashRegisterLoadTest";
            this.Text = "CashRegisterLoadTest";
            this.Load += new System.EventHandler(this.CashRegisterLoadTest_Load);
            this.Controls.SetChildIndex(this.textRequest, 0);
            this.Controls.SetChildIndex(this.buttonGo, 0);
            this.Controls.SetChildIndex(this.textLog, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}
