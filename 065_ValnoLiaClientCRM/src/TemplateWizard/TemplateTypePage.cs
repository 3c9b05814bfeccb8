/*
 * Template type page: SetData and GetData pass the option set's value straight through. The
 * designer items hold that value as 0, 1 and 2, and the Controller casts it to TemplateTypes.
 */
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;
using Infragistics.Win;

namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class TemplateTypePage : WizardPageBase
	{
        #region Page Functions

        public override void SetData(object data)
        {
            optionSetType.Value = data;
        }

        public override object GetData()
        {
            return optionSetType.Value;
        }

        #endregion

        #region Constructors

        public TemplateTypePage()
		{
		    InitializeComponent();
		}

        #endregion
	
    }
}
