/*
 * Asks the user what to do with unsaved changes on a document and returns the choice as the form's
 * DialogResult: OK for Post, Yes for Save Draft, No for Don't Save and Cancel for Cancel. The
 * constructors decide which buttons are visible and build the explanation text from localized
 * pieces: one for each visible choice, plus the cancel line. On Load, the button panel is resized
 * to fit only the visible buttons and centered across the form. Button visibility must therefore
 * be set through a constructor before the form is shown.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ValnoLia.Documents.UI.Core;
using System.Drawing;

namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    /// <summary>
    /// This form gets confirmation of user whether the user wants to save the record he/she is modifying or not.
    /// </summary>
    public partial class SaveConfirmationForm : FormBase
    {
        /// <summary>
        /// This is default constructor.
        /// </summary>
        public SaveConfirmationForm()
        {
            InitializeComponent();
            if (DesignMode)
            {
                this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
                string msg = GetLocalizedString("CancelToGetBackToTheDocumentForm");
                labelExplanation.Text = msg;
            }
        }


        /// <summary>
        /// Construsctor if only Post Save draft or Cancel
        /// </summary>
        public SaveConfirmationForm(bool ShowPost, bool ShowSaveDraft)
        {
            // The explanation is rebuilt from empty. The localized pieces are appended with no
            // separator, in the order Post, Save Draft, Cancel. For example, with ShowPost false
            // and ShowSaveDraft true, the text is saveDraftMsg followed by cancelMsg. The Don't
            // Save button stays visible in this constructor.
            InitializeComponent();
            this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
            MdiParent = null;
            buttonPost.Visible = ShowPost;
            buttonSave.Visible = ShowSaveDraft;
            labelExplanation.Text = string.Empty;

            string postMsg = GetLocalizedString("PostToSaveChangesPermanentlyWords");
            string saveDraftMsg = GetLocalizedString("SaveDraftToSaveDocumentAsADraftWords");
            string cancelMsg = GetLocalizedString("CancelToGetBackToTheDocumentFormWords");

            if (ShowPost)
            {
                labelExplanation.Text += postMsg;
            }
            if (ShowSaveDraft)
            {
                labelExplanation.Text += saveDraftMsg;
            }

            labelExplanation.Text += cancelMsg;
        }


        /// <summary>
        /// Works like the two-flag constructor, but the caller's message comes first, on its own
        /// line. The Don't Save button is also hidden, so at most Post, Save Draft and Cancel
        /// remain.
        /// </summary>
        public SaveConfirmationForm(string msg, bool ShowPost, bool ShowSaveDraft)
        {
            InitializeComponent();
            this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
            this.MdiParent = null;
            buttonPost.Visible = ShowPost;
            buttonSave.Visible = ShowSaveDraft;
            buttonNotSave.Visible = false;
            labelExplanation.Text = msg + "\r\n";

            string postMsg = GetLocalizedString("PostToSaveChangesPermanentlyWords");
            string saveDraftMsg = GetLocalizedString("SaveDraftToSaveDocumentAsADraftWords");
            string cancelMsg = GetLocalizedString("CancelToGetBackToTheDocumentFormWords");

            if (ShowPost)
            {
                labelExplanation.Text += postMsg;
            }
            if (ShowSaveDraft)
            {
                labelExplanation.Text += saveDraftMsg;
            }

            labelExplanation.Text += cancelMsg;
        }


        private void SaveConfirmationForm_Load(object sender, EventArgs e)
        {
            pictureBoxIconQuestion.Image = System.Drawing.SystemIcons.Question.ToBitmap();
            // Turning AutoSize off and on again makes the panel recompute its size for only the
            // visible buttons, and the centering below uses that width. Each button is 94 wide
            // with a margin of 3 on each side. So with Don't Save hidden, the panel is 300 wide,
            // and on the fixed 500-wide form, Left = 250 - 150 = 100.
            flowLayoutPanel.AutoSize = false;
            flowLayoutPanel.AutoSize = true;
            flowLayoutPanel.Left = (this.Width / 2) - (flowLayoutPanel.Width / 2);
        }


        /// <summary>
        /// Returns DialogResult.OK
        /// </summary>
        private void buttonPost_Click(object sender, EventArgs e)
        {
            // Each click handler sets the form's result and then closes the form; the caller reads
            // DialogResult to act on the user's choice.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Returns DialogResult.Yes
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }


        /// <summary>
        /// Returns DialogResult.No
        /// </summary>
        private void buttonNotSave_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }


        /// <summary>
        /// Returns DialogResult.Cancel
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
