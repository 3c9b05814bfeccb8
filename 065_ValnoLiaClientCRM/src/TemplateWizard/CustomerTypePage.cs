/*
 * Customer type page of the template wizard. The constructor composes the extensions, builds the
 * designer controls, and then trims and relabels the options from those extensions. SetData and
 * GetData exchange the checked value with the Controller, mapping null to DBNull.Value and back.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.Contract.Extensions.DocumentFramework.CRM;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using Infragistics.Win;

namespace ValnoLia.Client.CRM.TemplateWizard
{
	partial class CustomerTypePage : WizardPageBase
	{
		public CustomerTypePage()
		{
            Compose();
		    
            InitializeComponent();

            bool activatedRemoved = false;

		    // Count > 3 means all four designer items are still present. With activation disabled,
		    // the Activated option at index 1 is removed, its description label is hidden, and the
		    // two labels below it move up one slot.
		    if (null != ActivationExtension && optionSetCustomerType.Items.Count > 3 && 
                !ActivationExtension.IsActivationEnabled)
		    {
                ultraLabel5.Location = ultraLabel4.Location;
                ultraLabel4.Location = ultraLabel3.Location;

                ultraLabel3.Visible = false;
                optionSetCustomerType.Items.RemoveAt(1);
                activatedRemoved = true;
            }

		    if (null != CRMExtension)
		    {
                labelAllCustomers.Text = CRMExtension.GetString(CustomerType.All);
                ultraLabel3.Text = CRMExtension.GetString(CustomerType.Activated);
                ultraLabel4.Text = CRMExtension.GetString(CustomerType.NonActivated);

                optionSetCustomerType.Items[0].DisplayText = CRMExtension.GetCustomerTypeCaption(CustomerType.All);
                // After the removal, index 1 holds Non-Activated and index 2 holds Prospects,
                // whose caption keeps its designed text; without the removal, indices 1 and 2 are
                // Activated and Non-Activated.
                if (activatedRemoved)
                {
                    optionSetCustomerType.Items[1].DisplayText = CRMExtension.GetCustomerTypeCaption(CustomerType.NonActivated);
                }
                else
                {
                    optionSetCustomerType.Items[1].DisplayText = CRMExtension.GetCustomerTypeCaption(CustomerType.Activated);
                    optionSetCustomerType.Items[2].DisplayText = CRMExtension.GetCustomerTypeCaption(CustomerType.NonActivated);
                }
		    }
		}

        #region Page Functions

        public override void SetData(object data)
        {
            optionSetCustomerType.Value = data == null ? DBNull.Value : data;
        }

        public override object GetData()
        {
            if (optionSetCustomerType.Value != DBNull.Value)
                return optionSetCustomerType.Value;
            return null;
        }

        #endregion

    }
}
