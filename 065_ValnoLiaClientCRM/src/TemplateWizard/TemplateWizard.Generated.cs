/*
 * Template wizard form logic: Load adds the customer type and template type pages. Every
 * FormClosing reads both pages' data into one reused slip, which GetWizardSlip returns. Before the
 * first closing there is no slip, and GetWizardSlip throws.
 */
using System.ComponentModel;

namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class TemplateWizard
	{
        private TemplateWizardSlip _slip;
        private IContainer components;

		#region Event Handlers

		private void TemplateWizard_Load(object sender, System.EventArgs e)
		{
			AddPage(new CustomerTypePage());
			AddPage(new TemplateTypePage());
		}

		#endregion

		#region Public Functions

		public TemplateWizardSlip GetWizardSlip()
		{
			if(_slip == null)
				throw new System.InvalidOperationException("The wizard is not completed yet.");
			return _slip;
		}
		#endregion

		#region Private Functions

		private void TemplateWizard_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            if (this._slip == null)
                this._slip = new TemplateWizardSlip();
            try
            {
                object templateType = this.GetPageData("TemplateType");
                object customerType = this.GetPageData("CustomerType");
                // Only a boxed int is cast; any other page value, including null from
                // CustomerTypePage.GetData, sets the field to null.
                if (templateType is int)
                {
                    this._slip.TemplateType = (TemplateTypes)templateType;
                }
                else
                {
                    this._slip.TemplateType = null;
                }
                if (customerType is int)
                {
                    this._slip.CustomerType = (CustomerTypes)customerType;
                }
                else
                {
                    this._slip.CustomerType = null;
                }
            }
            catch (System.Exception ex)
            {
                // A failure here is reported but does not cancel closing, and the slip keeps
                // whatever fields were set before it.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
		}
		#endregion

		#region Constructors

		public TemplateWizard()
		{
			InitializeComponent();

			//hide top panel
			this.PanelTop.Visible = false;
		}

	#endregion
    
    }
}
