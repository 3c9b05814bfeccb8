/*
 * Provides a diagnostic window that times DocumentFactory.AddParentDocument for the document
 * handed to the form, plus an event-argument type that carries an application ID and a text
 * payload. Clicking the button reopens the stored document by its ID as a
 * CommodityWirelessDocument, attaches the stored document to it as parent, and writes the elapsed
 * milliseconds to the label. The button works only on a form built with the one-argument
 * constructor, since the parameterless one leaves the document null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.Processes.PurchaseOrder;

namespace ValnoLia.Documents.UI.Forms
{
    public sealed class DebugForm : FormBase
    {
        /// <summary>
        /// Document being timed. It is set only by the one-argument constructor, and the click
        /// handler reads its ID, so it must be non-null before the button is pressed.
        /// </summary>
        private ValnoLia.Documents.WirelessDocument doc;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Infragistics.Win.Misc.UltraLabel ultraLabelInterval;
        private Infragistics.Win.Misc.UltraButton ultraButton1;

        public DebugForm()
        {
            InitializeComponent();
        }
        public DebugForm(ValnoLia.Documents.WirelessDocument Doc)
        {
            InitializeComponent();
            doc = Doc;
        }
        private void ultraButton1_Click(object sender, System.EventArgs e)
        {
            // The as cast gives null instead of throwing when the reopened document is not a
            // CommodityWirelessDocument; the same applies to the stored document passed as parent
            // below.
            ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument dv = 
                    ValnoLia.Documents.UI.Components.Document.DocumentFactory.OpenDocument(doc.ID)
                    as ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument;
            // The timing brackets only AddParentDocument, not the OpenDocument call above.
            // Example: a start at 10:00:00.250 and an end at 10:00:00.400 shows "150 msec".
            DateTime d1 = DateTime.Now;
            // dv is passed by reference, so AddParentDocument may replace the variable itself, not
            // just change the object.
            ValnoLia.Documents.UI.Components.Document.DocumentFactory.AddParentDocument(ref dv, doc as ValnoLia.Documents.Processes.PurchaseOrder.CommodityWirelessDocument);
            DateTime d2 = DateTime.Now;
            TimeSpan ts = d2.Subtract(d1);
            ultraLabelInterval.Text = string.Format("{0} msec", ts.TotalMilliseconds);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraLabelInterval = new Infragistics.Win.Misc.UltraLabel();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.SuspendLayout();
            // 
            // ultraLabelInterval
            // 
            this.ultraLabelInterval.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabelInterval.Location = new System.Drawing.Point(206, 87);
            this.ultraLabelInterval.Name = "ultraLabelInterval";
            this.ultraLabelInterval.Size = new System.Drawing.Size(214, 23);
            this.ultraLabelInterval.TabIndex = 0;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(88, 87);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(94, 24);
            this.ultraButton1.TabIndex = 1;
            this.ultraButton1.Text = "&Load Document";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // DebugForm
            // 
            this.ClientSize = new System.Drawing.Size(712, 326);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ultraLabelInterval);
            this.Name = "DebugForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
    /// <summary>
    /// Holds two values set once in the constructor and exposed only through read-only properties.
    /// </summary>
    public class DebugDataEventArgs : System.EventArgs
    {
        private uint applicationID;
        private string message;
        public DebugDataEventArgs(uint nApplicationID, string szData)
        {
            applicationID = nApplicationID;
            message = szData;
        }
        public uint ApplicationID
        {
            get { return applicationID; }
        }
        public string Data
        {
            get { return message; }
        }
    }
}
