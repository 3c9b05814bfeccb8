/*
 * Shows a selected process's help links as clickable labels in a panel with a caption and optional
 * one-pixel side borders. LoadHelp first empties the panel through Reset, then adds an underlined
 * label for each help link and stores that link's URL in the label's Tag. Clicking a label reads
 * the URL back and sends it with an "OpenHelpCenter" action. The border and caption properties map
 * straight to the visibility or text of the designer-created labels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.Misc;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls
{
    public partial class HelpPanelControl : UserControl
    {
        #region Constructor

        public HelpPanelControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Public methods

        public void LoadHelp(Process selectedProcess)
        {
            Reset();
            // Layout is suspended while labels are added so the panel arranges them once, and the
            // finally block resumes it even when adding a link fails.
            flowLayoutPanel.SuspendLayout();

            try
            {
                foreach (HelpLink helpLink in selectedProcess.HelpLinks)
                {
                    UltraLabel linkHelp = new UltraLabel();
                    linkHelp.Appearance.FontData.Name = "Tahoma";
                    linkHelp.Appearance.FontData.UnderlineAsString = "True";
                    linkHelp.Appearance.ForeColor = Color.Gray;
                    linkHelp.Appearance.Image = ImageHelper.GetImage16("HelpLink").ToBitmap();
                    linkHelp.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
                    linkHelp.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                    linkHelp.Cursor = Cursors.Hand;
                    // A new GUID gives each label a distinct Name across repeated loads.
                    linkHelp.Name = Guid.NewGuid().ToString();
                    linkHelp.Text = helpLink.Title;
                    linkHelp.Tag = helpLink.URL;
                    linkHelp.Click += new System.EventHandler(this.linkHelp_Click);
                    linkHelp.AutoSize = true;

                    flowLayoutPanel.Controls.Add(linkHelp);
                }
            }
            catch (Exception ex)
            {
                // An exception stops adding further links, but labels already added stay in the
                // panel.
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                flowLayoutPanel.ResumeLayout();
            }
        }

        public void Reset()
        {
            // Walks backward because clearing Parent removes the control from this collection,
            // which leaves the lower indices still valid.
            for (int i = flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = flowLayoutPanel.Controls[i];//UltraLabel
                ctrl.Parent = null;
                ctrl.Dispose();
            }

            flowLayoutPanel.Controls.Clear();
        }

        #endregion
        
        #region Public properties

        [Category("Wireless")]
        [Description("Left border")]
        [DefaultValue(typeof(bool), "false")]
        public bool BorderLeft
        {
            get { return labelBorderLeft.Visible; }
            set { labelBorderLeft.Visible = value; }
        }

        [Category("Wireless")]
        [Description("Right border")]
        [DefaultValue(typeof(bool), "false")]
        public bool BorderRight
        {
            get { return labelBorderRight.Visible; }
            set { labelBorderRight.Visible = value; }
        }

        [Category("Wireless")]
        [Description("")]
        [DefaultValue(typeof(string), "")]
        public string Caption
        {
            get { return labelCaption.Text; }
            set { labelCaption.Text = value; }
        }

        #endregion

        #region Event Handlers

        private void linkHelp_Click(object sender, EventArgs e)
        {
            // Returns without acting when the sender is not an UltraLabel.
            UltraLabel linkHelp = sender as UltraLabel;

            if (linkHelp == null)
            {
                return;
            }

            // Tag holds the URL string that LoadHelp stored for this label.
            string url = linkHelp.Tag.ToString();

            // Passes the page name "HelpPanelPage" and the URL as the action's arguments.
            MelreVex.Wireless.Client.ActionManager.Instance.FireAction("OpenHelpCenter",
                new object[] { "HelpPanelPage", url });
        }

        #endregion
    }
}
