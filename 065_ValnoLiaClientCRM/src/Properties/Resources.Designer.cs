namespace ValnoLia.Client.CRM.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValnoLia.Client.CRM.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string AccountsWord {
            get {
                return ResourceManager.GetString("AccountsWord", resourceCulture);
            }
        }
        internal static string ActivatedWord {
            get {
                return ResourceManager.GetString("ActivatedWord", resourceCulture);
            }
        }
        internal static string ActivationDateAfterWords {
            get {
                return ResourceManager.GetString("ActivationDateAfterWords", resourceCulture);
            }
        }
        internal static string ActivationDateBeforeWords {
            get {
                return ResourceManager.GetString("ActivationDateBeforeWords", resourceCulture);
            }
        }
        internal static string ActivationDateBetweenWords {
            get {
                return ResourceManager.GetString("ActivationDateBetweenWords", resourceCulture);
            }
        }
        internal static string AllWord {
            get {
                return ResourceManager.GetString("AllWord", resourceCulture);
            }
        }
        internal static string AndWord {
            get {
                return ResourceManager.GetString("AndWord", resourceCulture);
            }
        }
        internal static string AskToExit {
            get {
                return ResourceManager.GetString("AskToExit", resourceCulture);
            }
        }
        internal static string BeCitizensOfWords {
            get {
                return ResourceManager.GetString("BeCitizensOfWords", resourceCulture);
            }
        }
        internal static string BeClientsOfWords {
            get {
                return ResourceManager.GetString("BeClientsOfWords", resourceCulture);
            }
        }
        internal static string BeCustomersOfWords {
            get {
                return ResourceManager.GetString("BeCustomersOfWords", resourceCulture);
            }
        }
        internal static string BornAfterWords {
            get {
                return ResourceManager.GetString("BornAfterWords", resourceCulture);
            }
        }
        internal static string BornBeforeWords {
            get {
                return ResourceManager.GetString("BornBeforeWords", resourceCulture);
            }
        }
        internal static string BornBetweenWords {
            get {
                return ResourceManager.GetString("BornBetweenWords", resourceCulture);
            }
        }
        internal static string BusinessWord {
            get {
                return ResourceManager.GetString("BusinessWord", resourceCulture);
            }
        }
        internal static string BuyProductsWords {
            get {
                return ResourceManager.GetString("BuyProductsWords", resourceCulture);
            }
        }
        internal static string CampaignResumedMessage {
            get {
                return ResourceManager.GetString("CampaignResumedMessage", resourceCulture);
            }
        }
        internal static string CampaignResumedNoRecordMessage {
            get {
                return ResourceManager.GetString("CampaignResumedNoRecordMessage", resourceCulture);
            }
        }
        internal static string CampaignResumeErrorMessage {
            get {
                return ResourceManager.GetString("CampaignResumeErrorMessage", resourceCulture);
            }
        }
        internal static string CampaignRunErrorMessage {
            get {
                return ResourceManager.GetString("CampaignRunErrorMessage", resourceCulture);
            }
        }
        internal static string CampaignRunErrorPageMessage {
            get {
                return ResourceManager.GetString("CampaignRunErrorPageMessage", resourceCulture);
            }
        }
        internal static string CampaignSelectErrorPageMessage {
            get {
                return ResourceManager.GetString("CampaignSelectErrorPageMessage", resourceCulture);
            }
        }
        internal static string ContractTermsWords {
            get {
                return ResourceManager.GetString("ContractTermsWords", resourceCulture);
            }
        }
        internal static string ContractTypesWords {
            get {
                return ResourceManager.GetString("ContractTypesWords", resourceCulture);
            }
        }
        internal static string CRMWizardHasNoPermissions {
            get {
                return ResourceManager.GetString("CRMWizardHasNoPermissions", resourceCulture);
            }
        }
        internal static string CSVExportAccessDenied {
            get {
                return ResourceManager.GetString("CSVExportAccessDenied", resourceCulture);
            }
        }
        internal static string CSVExportCancelled {
            get {
                return ResourceManager.GetString("CSVExportCancelled", resourceCulture);
            }
        }
        internal static string CSVExportOK {
            get {
                return ResourceManager.GetString("CSVExportOK", resourceCulture);
            }
        }
        internal static string CustomerListPageDeleteFilterConfirmation {
            get {
                return ResourceManager.GetString("CustomerListPageDeleteFilterConfirmation", resourceCulture);
            }
        }
        internal static string CustomersWord {
            get {
                return ResourceManager.GetString("CustomersWord", resourceCulture);
            }
        }
        internal static string DoNotHaveKidsWords {
            get {
                return ResourceManager.GetString("DoNotHaveKidsWords", resourceCulture);
            }
        }
        internal static string EthnicityWord {
            get {
                return ResourceManager.GetString("EthnicityWord", resourceCulture);
            }
        }
        internal static string FilterWizardActivatedPhonePageSubTitle {
            get {
                return ResourceManager.GetString("FilterWizardActivatedPhonePageSubTitle", resourceCulture);
            }
        }
        internal static string FilterWizardActivatedPhonePageTitle {
            get {
                return ResourceManager.GetString("FilterWizardActivatedPhonePageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardCaption {
            get {
                return ResourceManager.GetString("FilterWizardCaption", resourceCulture);
            }
        }
        internal static string FilterWizardCarrierPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardCarrierPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardCarrierPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardCarrierPageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardCommonPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardCommonPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardCommonPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardCommonPageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardErrorPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardErrorPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardErrorPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardErrorPageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardFinishPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardFinishPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardFinishPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardFinishPageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardFirstPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardFirstPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardFirstPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardFirstPageTitle", resourceCulture);
            }
        }
        internal static string FilterWizardPreviewPage {
            get {
                return ResourceManager.GetString("FilterWizardPreviewPage", resourceCulture);
            }
        }
        internal static string FilterWizardProspectPageSubtitle {
            get {
                return ResourceManager.GetString("FilterWizardProspectPageSubtitle", resourceCulture);
            }
        }
        internal static string FilterWizardProspectPageTitle {
            get {
                return ResourceManager.GetString("FilterWizardProspectPageTitle", resourceCulture);
            }
        }
        internal static string FilterWord {
            get {
                return ResourceManager.GetString("FilterWord", resourceCulture);
            }
        }
        internal static string HasReferalsWords {
            get {
                return ResourceManager.GetString("HasReferalsWords", resourceCulture);
            }
        }
        internal static string HaveActivatedPhonesWithFeatutesWords {
            get {
                return ResourceManager.GetString("HaveActivatedPhonesWithFeatutesWords", resourceCulture);
            }
        }
        internal static string HaveActivatedPhonesWords {
            get {
                return ResourceManager.GetString("HaveActivatedPhonesWords", resourceCulture);
            }
        }
        internal static string HaveKidsWords {
            get {
                return ResourceManager.GetString("HaveKidsWords", resourceCulture);
            }
        }
        internal static string HavePhonesWithFeatutesWords {
            get {
                return ResourceManager.GetString("HavePhonesWithFeatutesWords", resourceCulture);
            }
        }
        internal static string HavePhonesWords {
            get {
                return ResourceManager.GetString("HavePhonesWords", resourceCulture);
            }
        }
        internal static string HaveZipsOfWords {
            get {
                return ResourceManager.GetString("HaveZipsOfWords", resourceCulture);
            }
        }
        internal static string HTMLSaveFileMessageFailed {
            get {
                return ResourceManager.GetString("HTMLSaveFileMessageFailed", resourceCulture);
            }
        }
        internal static string HTMLSaveFileMessageOK {
            get {
                return ResourceManager.GetString("HTMLSaveFileMessageOK", resourceCulture);
            }
        }
        internal static string izardHasNoPermissions {
            get {
                return ResourceManager.GetString("izardHasNoPermissions", resourceCulture);
            }
        }
        internal static string LiveInWords {
            get {
                return ResourceManager.GetString("LiveInWords", resourceCulture);
            }
        }
        internal static string MainWizardCampaignFinishSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignFinishSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignFinishTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignFinishTitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignLoadErrorSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignLoadErrorSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignLoadErrorTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignLoadErrorTitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignNoTemplatesFiltersFoundSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignNoTemplatesFiltersFoundSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignNoTemplatesFiltersFoundTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignNoTemplatesFiltersFoundTitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignPreviewSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignPreviewSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignPreviewTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignPreviewTitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignProgressSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignProgressSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignProgressTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignProgressTitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignRunErrorSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignRunErrorSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCampaignRunErrorTitle {
            get {
                return ResourceManager.GetString("MainWizardCampaignRunErrorTitle", resourceCulture);
            }
        }
        internal static string MainWizardCustomerListsSubTitle {
            get {
                return ResourceManager.GetString("MainWizardCustomerListsSubTitle", resourceCulture);
            }
        }
        internal static string MainWizardCustomerTypeSubtitle {
            get {
                return ResourceManager.GetString("MainWizardCustomerTypeSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardCustomerTypeTitle {
            get {
                return ResourceManager.GetString("MainWizardCustomerTypeTitle", resourceCulture);
            }
        }
        internal static string MainWizardFilterSubTitle {
            get {
                return ResourceManager.GetString("MainWizardFilterSubTitle", resourceCulture);
            }
        }
        internal static string MainWizardFilterTitle {
            get {
                return ResourceManager.GetString("MainWizardFilterTitle", resourceCulture);
            }
        }
        internal static string MainWizardFrontPageSubtitle {
            get {
                return ResourceManager.GetString("MainWizardFrontPageSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardFrontPageTitle {
            get {
                return ResourceManager.GetString("MainWizardFrontPageTitle", resourceCulture);
            }
        }
        internal static string MainWizardHeader {
            get {
                return ResourceManager.GetString("MainWizardHeader", resourceCulture);
            }
        }
        internal static string MainWizardSelectTemplateSubtitle {
            get {
                return ResourceManager.GetString("MainWizardSelectTemplateSubtitle", resourceCulture);
            }
        }
        internal static string MainWizardSelectTemplateTitle {
            get {
                return ResourceManager.GetString("MainWizardSelectTemplateTitle", resourceCulture);
            }
        }
        internal static string MainWizardTemplatesSubTitle {
            get {
                return ResourceManager.GetString("MainWizardTemplatesSubTitle", resourceCulture);
            }
        }
        internal static string MainWizardTemplatesTitle {
            get {
                return ResourceManager.GetString("MainWizardTemplatesTitle", resourceCulture);
            }
        }
        internal static string MarriedWord {
            get {
                return ResourceManager.GetString("MarriedWord", resourceCulture);
            }
        }
        internal static string MartialStatusWord {
            get {
                return ResourceManager.GetString("MartialStatusWord", resourceCulture);
            }
        }
        internal static string MultiSelectEditControlDeleteAllPrompt {
            get {
                return ResourceManager.GetString("MultiSelectEditControlDeleteAllPrompt", resourceCulture);
            }
        }
        internal static string NonActivatedWord {
            get {
                return ResourceManager.GetString("NonActivatedWord", resourceCulture);
            }
        }
        internal static string OrLateWords {
            get {
                return ResourceManager.GetString("OrLateWords", resourceCulture);
            }
        }
        internal static string PersonalWord {
            get {
                return ResourceManager.GetString("PersonalWord", resourceCulture);
            }
        }
        internal static string ProspectsWord {
            get {
                return ResourceManager.GetString("ProspectsWord", resourceCulture);
            }
        }
        internal static string SaleRepresentativesThatSoldTheActivationsWords {
            get {
                return ResourceManager.GetString("SaleRepresentativesThatSoldTheActivationsWords", resourceCulture);
            }
        }
        internal static string SaleRepresentativesWords {
            get {
                return ResourceManager.GetString("SaleRepresentativesWords", resourceCulture);
            }
        }
        internal static string SingleWord {
            get {
                return ResourceManager.GetString("SingleWord", resourceCulture);
            }
        }
        internal static string TemplateEditorClosingConfirmation {
            get {
                return ResourceManager.GetString("TemplateEditorClosingConfirmation", resourceCulture);
            }
        }
        internal static string TemplateEditorShutdownMessage {
            get {
                return ResourceManager.GetString("TemplateEditorShutdownMessage", resourceCulture);
            }
        }
        internal static string TemplatePageDeleteTemplateConfirmation {
            get {
                return ResourceManager.GetString("TemplatePageDeleteTemplateConfirmation", resourceCulture);
            }
        }
        internal static string TemplateSavedSuccessfully {
            get {
                return ResourceManager.GetString("TemplateSavedSuccessfully", resourceCulture);
            }
        }
        internal static string TemplateSavingFailed {
            get {
                return ResourceManager.GetString("TemplateSavingFailed", resourceCulture);
            }
        }
        internal static string UseCarrierPlansWords {
            get {
                return ResourceManager.GetString("UseCarrierPlansWords", resourceCulture);
            }
        }
        internal static string UsePlanCharacteristicsWords {
            get {
                return ResourceManager.GetString("UsePlanCharacteristicsWords", resourceCulture);
            }
        }
        internal static string UsePlanOptionsWords {
            get {
                return ResourceManager.GetString("UsePlanOptionsWords", resourceCulture);
            }
        }
        internal static string WordIncompatibleVersionCampaignMessage {
            get {
                return ResourceManager.GetString("WordIncompatibleVersionCampaignMessage", resourceCulture);
            }
        }
        internal static string WordIncompatibleVersionMessage {
            get {
                return ResourceManager.GetString("WordIncompatibleVersionMessage", resourceCulture);
            }
        }
        internal static string WordIncompatibleVersionTitle {
            get {
                return ResourceManager.GetString("WordIncompatibleVersionTitle", resourceCulture);
            }
        }
        internal static string WordLowVersionCampaignMessage {
            get {
                return ResourceManager.GetString("WordLowVersionCampaignMessage", resourceCulture);
            }
        }
        internal static string WordNotInstalledMessage {
            get {
                return ResourceManager.GetString("WordNotInstalledMessage", resourceCulture);
            }
        }
    }
}
