namespace ValnoLia.Modules.Contract.TIO
{
    /// <summary>
    /// The rows the TIO wizard works on: TIOServiceController.Invoke adds one row to each request
    /// table, and the pages read and fill row 0.
    /// </summary>
    public partial class TIOServiceSchema
    {
        /// <summary>
        /// True when the wizard runs for one service only, so the service page is not offered
        /// again (no Prev on the customer page). Held by the schema for the wizard's run; it is
        /// not part of the data sent to the server.
        /// </summary>
        public bool IsSingleWizardService { get; set; }

        public CustomerRequestRow WizardCustomerRequest
        {
            get { return CustomerRequest[0]; }
        }

        public CustomerResponseRow WizardCustomerResponse
        {
            get { return CustomerResponse[0]; }
        }

        /// <summary>
        /// The payment to publish. Setting it replaces the publish request with the given row.
        /// </summary>
        public PublishRequestRow WizardPublishRequest
        {
            get { return PublishRequest[0]; }
            set
            {
                if (PublishRequest.Count > 0 && ReferenceEquals(PublishRequest[0], value))
                {
                    return;
                }
                PublishRequest.Clear();
                PublishRequest.AddPublishRequestRow(value);
            }
        }

        /// <summary>The service the wizard runs for (row 0 of Services).</summary>
        public ServicesRow GetWizardService()
        {
            return Services[0];
        }

        /// <summary>
        /// A new publish request (not yet added) for the customer of the given response, with
        /// the amount the customer is prompted to pay.
        /// </summary>
        public PublishRequestRow MakePublishRequest(CustomerResponseRow response)
        {
            PublishRequestRow row = PublishRequest.NewPublishRequestRow();
            row.FirstName = response.IsFirstNameNull() ? string.Empty : response.FirstName;
            row.LastName = response.IsLastNameNull() ? string.Empty : response.LastName;
            row.AccountNumber = response.IsAccountNumberNull() ? string.Empty : response.AccountNumber;
            row.MobilePhoneNumber = response.IsMobilePhoneNumberNull() ? string.Empty : response.MobilePhoneNumber;
            row.Amount = response.IsCustomerPromptAmountNull() ? 0m : response.CustomerPromptAmount;
            return row;
        }

        /// <summary>The publish context (store) of the request, added on first use.</summary>
        public PublishContextRow GetPublishContext()
        {
            if (PublishContext.Count == 0)
            {
                PublishContext.AddPublishContextRow(PublishContext.NewPublishContextRow());
            }
            return PublishContext[0];
        }
    }
}
