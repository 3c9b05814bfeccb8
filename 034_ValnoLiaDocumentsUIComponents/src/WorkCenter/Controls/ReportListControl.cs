using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.Misc;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// Lists the reports of the selected process under a caption; clicking a report fires its
    /// action.
    /// </summary>
    public class ReportListControl : UserControl {
        private readonly UltraLabel labelCaption;
        private readonly FlowLayoutPanel flowLayoutPanel;

        public ReportListControl() {
            labelCaption = new UltraLabel();
            flowLayoutPanel = new FlowLayoutPanel();
            SuspendLayout();
            labelCaption.Dock = DockStyle.Top;
            labelCaption.Height = 30;
            labelCaption.Name = "labelCaption";
            labelCaption.Appearance.FontData.Name = "Tahoma";
            labelCaption.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            labelCaption.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            labelCaption.Text = "Reports";
            flowLayoutPanel.Dock = DockStyle.Fill;
            flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel.AutoScroll = true;
            flowLayoutPanel.WrapContents = false;
            flowLayoutPanel.Name = "flowLayoutPanel";
            Controls.Add(flowLayoutPanel);
            Controls.Add(labelCaption);
            ResumeLayout(false);
        }

        /// <summary>
        /// Caption above the list
        /// </summary>
        [Category("Wireless")]
        [DefaultValue("Reports")]
        public string Caption {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; }
        }

        /// <summary>
        /// Rebuilds the list: one clickable label per report, in the given order.
        /// </summary>
        public void LoadReports(Report[] Reports) {
            Reset();
            if (Reports == null) {
                return;
            }
            flowLayoutPanel.SuspendLayout();
            try {
                foreach (Report report in Reports) {
                    UltraLabel linkReport = new UltraLabel();
                    linkReport.Appearance.FontData.Name = "Tahoma";
                    linkReport.Appearance.FontData.UnderlineAsString = "True";
                    linkReport.Appearance.ForeColor = Color.Gray;
                    linkReport.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    linkReport.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    linkReport.Cursor = Cursors.Hand;
                    linkReport.Name = Guid.NewGuid().ToString();
                    linkReport.Text = report.Name;
                    // The click handler reads the report back from Tag.
                    linkReport.Tag = report;
                    linkReport.Click += new EventHandler(linkReport_Click);
                    linkReport.AutoSize = true;
                    flowLayoutPanel.Controls.Add(linkReport);
                }
            } catch (Exception ex) {
                WorkspaceCore.HandleException(ex);
            } finally {
                flowLayoutPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Removes every report from the list.
        /// </summary>
        public void Reset() {
            foreach (Control ctrl in flowLayoutPanel.Controls) {
                ctrl.Parent = null;
                ctrl.Dispose();
            }
            flowLayoutPanel.Controls.Clear();
        }

        private void linkReport_Click(object sender, EventArgs e) {
            Report report = (sender as Control) != null ? (sender as Control).Tag as Report : null;
            if (report == null || String.IsNullOrEmpty(report.Action)) {
                return;
            }
            ValnoLia.Documents.UI.Workspace.FireWirelessAction(report.Action);
        }
    }
}
