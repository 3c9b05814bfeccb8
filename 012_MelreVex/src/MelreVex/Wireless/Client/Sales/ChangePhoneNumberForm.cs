using System;
using System.Windows.Forms;

using ValnoLia.Client.Branding;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Summary description for ChangePhoneNumberForm.
    /// </summary>
    public partial class ChangePhoneNumberForm : Form
    {
        public ChangePhoneNumberForm(string productDescription, string productSerial)
        {
            InitializeComponent();

            lblText.Text = string.Format(lblText.Text, productDescription, productSerial);
        }

        /// <summary>
        /// Phone number for the new SMS card entered in the form;
        /// </summary>
        public string PhoneNumber
        {
            get { return this.tbPhoneNumber.Text; }
            set { this.tbPhoneNumber.Text = value; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void ChangePhoneNumberForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The mask fixes the first three characters, so this value means nothing was typed
            // after them. That close is turned into Cancel instead of being blocked.
            if (PhoneNumber == "907")
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            // This runs on every close except Cancel, so a partly typed number keeps the dialog
            // open.
            if (DialogResult != DialogResult.Cancel && PhoneNumber.Length < 10)
            {
                MessageBox.Show("Incorrect phone number format.", BrandingManager.BrandModel.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
        }

        private void ChangePhoneNumberForm_Load(object sender, EventArgs e)
        {
            // Deferred with BeginInvoke so focus and caret are set after Load has finished.
            this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.tbPhoneNumber.Focus();
                    // Caret goes just past the three fixed mask characters.
                    this.tbPhoneNumber.SelectionStart = 3;
                    this.tbPhoneNumber.SelectionLength = 0;
                }
            ));
        }
    }
}
