/*
 * Asks the user to confirm voiding or deleting a document. It returns OK when the Void/Delete
 * button is clicked and Cancel when Cancel is clicked. The constructor only stores the status and
 * the optional document number, and Load chooses all the texts from them. Both Enter and Escape
 * map to the Cancel button.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ValnoLia.Documents.UI.Core;
using System.Drawing;

namespace ValnoLia.Documents.UI.Components.Document.Forms
{
    public partial class VoidConfirmationForm : FormBase
    {
        private int _status = -1;
        private String _docNumber;

        public VoidConfirmationForm(int status, String docNumber = null)
        {
            InitializeComponent();
            this.MdiParent = null;
            this.Text = MelreVex.Wireless.Client.ResManager.DefaultMessageCaption;
            _status = status;
            _docNumber = docNumber;
        }


        private void VoidConfirmationForm_Load(object sender, EventArgs e)
        {
            pictureBoxIconQuestion.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoidConfirmationForm));
            // A status of 1 selects the delete wording, and any other value selects the void
            // wording. A non-empty document number replaces the explanation with the reservation
            // message whatever the status, while the caption and button text still follow the
            // status.
            if (string.IsNullOrEmpty(_docNumber))
            {
                labelExplanation.Text = resources.GetString(_status == 1 ? "labelExplanation.Delete" : "labelExplanation.Void");
            }
            else
            {
                labelExplanation.Text = string.Format("The reservation of all products that are in the document {0} will be canceled. Products will be returned to the stock", _docNumber);
            }

            if (_status == 1)
            {
                labelCaption.Text = GetLocalizedString("AreYouSureYouWantToDeleteThisDocumentWords");
                buttonVoid.Text = GetLocalizedString("DeleteWord");
            }
            else
            {
                labelCaption.Text = GetLocalizedString("AreYouSureYouWantToVoidThisDocumentWords");
                buttonVoid.Text = GetLocalizedString("VoidWord");
            }

        }

        /// <summary>
        /// Void/Delete closes the form with OK, the only result that confirms the action.
        /// </summary>
        private void buttonVoid_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

    }
}
