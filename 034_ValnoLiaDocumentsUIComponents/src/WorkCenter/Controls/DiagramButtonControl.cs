using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// A diagram button: the action's image and caption, and below it a link with the number of
    /// the action's drafts.
    /// </summary>
    [ToolboxBitmap(typeof(Button))]
    public class DiagramButtonControl : UserControl {
        /// <summary>
        /// Height, from the top of the button, at which the diagram's arrows join it.
        /// </summary>
        public const int VertLinePosition = 30;

        private readonly Button button;
        private readonly LinkLabel linkDrafts;
        private readonly ToolTip toolTip;
        private ClientAction action;
        private int draftsCount;
        private string tooltip = String.Empty;

        /// <summary>
        /// Constructs an empty button; the designer sets its action later.
        /// </summary>
        public DiagramButtonControl() {
            button = new Button();
            linkDrafts = new LinkLabel();
            toolTip = new ToolTip();
            SuspendLayout();
            button.Dock = DockStyle.Fill;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            button.TextImageRelation = TextImageRelation.ImageAboveText;
            button.Name = "button";
            button.Click += new EventHandler(button_Click);
            linkDrafts.Dock = DockStyle.Bottom;
            linkDrafts.Height = 16;
            linkDrafts.TextAlign = ContentAlignment.MiddleCenter;
            linkDrafts.Name = "linkDrafts";
            linkDrafts.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDrafts_LinkClicked);
            Controls.Add(button);
            Controls.Add(linkDrafts);
            BackColor = SystemColors.Window;
            Size = new Size(150, 90);
            ResumeLayout(false);
            UpdateDrafts();
        }

        /// <summary>
        /// Constructs the button for the given action.
        /// </summary>
        public DiagramButtonControl(ClientAction Action) : this() {
            this.Action = Action;
        }

        /// <summary>
        /// Occurs when the user clicks the button
        /// </summary>
        public event EventHandler ButtonClick;

        /// <summary>
        /// Occurs when the user clicks the drafts link
        /// </summary>
        public event EventHandler DraftsClick;

        /// <summary>
        /// The action the button stands for. Setting it takes the action's caption, image,
        /// tooltip, place, size and drafts count.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public ClientAction Action {
            get { return action; }
            set {
                action = value;
                if (action == null) {
                    return;
                }
                button.Text = action.ToString();
                if (!String.IsNullOrEmpty(action.Image)) {
                    try {
                        Icon icon = ImageHelper.GetImage32(action.Image);
                        if (icon != null) {
                            button.Image = icon.ToBitmap();
                        }
                    } catch (Exception ex) {
                        WorkspaceCore.HandleException(ex);
                    }
                }
                Tooltip = action.Tooltip;
                if (!String.IsNullOrEmpty(action.Position)) {
                    Location = action.Location;
                }
                if (action.Width > 0) {
                    Width = action.Width;
                }
                if (action.Height > 0) {
                    Height = action.Height;
                }
                DraftsCount = action.DraftsCount;
            }
        }

        /// <summary>
        /// Number of drafts shown on the drafts link; the link is hidden when there are none.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(0)]
        public int DraftsCount {
            get { return draftsCount; }
            set {
                draftsCount = value;
                if (action != null) {
                    action.DraftsCount = value;
                }
                UpdateDrafts();
            }
        }

        /// <summary>
        /// Image shown on the button.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue(null)]
        public Image Image {
            get { return button.Image; }
            set { button.Image = value; }
        }

        /// <summary>
        /// Tooltip of the button.
        /// </summary>
        [Category("Wireless")]
        [DefaultValue("")]
        public string Tooltip {
            get { return tooltip; }
            set {
                tooltip = value ?? String.Empty;
                toolTip.SetToolTip(button, tooltip);
            }
        }

        private void UpdateDrafts() {
            linkDrafts.Text = String.Format("Drafts ({0})", draftsCount);
            linkDrafts.Visible = draftsCount > 0;
        }

        private void button_Click(object sender, EventArgs e) {
            if (ButtonClick != null) {
                ButtonClick(this, e);
            }
        }

        private void linkDrafts_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (DraftsClick != null) {
                DraftsClick(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
