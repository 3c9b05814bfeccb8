namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// Service whose owner control is expected to be a wizard page.
    /// </summary>
    class ServiceBaseWizard : ServiceBase
    {
        /// <summary>
        /// Initialize object by params given
        /// </summary>
        /// <param name="key"></param>
        /// <param name="collection"></param>
        /// <param name="page"></param>
        public void Init(string key, ServiceCollection collection, WizardPageBase page)
        {
            base.Init(key, collection, page);
        }


        /// <summary>
        /// It will return a Wizard Page object connected with this object.
        /// </summary>
        public WizardPageBase Page
        {
            get
            {
                // ServiceCollection.Add calls the base Init with the collection's owner. This is
                // non-null only when that owner is a WizardPageBase; otherwise Document throws.
                return this.OwnerControl as WizardPageBase;
            }
        }

        /// <summary>
        /// Document of the Wizard object.
        /// </summary>
        public object Document
        {
            get
            {
                return this.Page.Document;
            }
        }
    }
}
