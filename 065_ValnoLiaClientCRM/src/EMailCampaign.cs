/*
 * Runs an e-mail campaign by checking the slip and handing it to CRMManager.CreateCampaign. Any
 * failure is passed to WorkspaceCore.HandleException and turned into a Failed return code, and the
 * message is kept for GetMessage.
 */
using System;
using MelreVex.Wireless;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM
{
    class EMailCampaign : ICampaign
    {
        private string _errmessage = string.Empty;

        #region ICampaign Members

        public CampaignReturnCode Run(CampaignSlip slip)
        {
            #region Validation

            if (slip == null) throw new ArgumentNullException("slip can not be null. Provide valid spil object.");
            // The cast to object makes this a plain reference null test, so an overloaded == on
            // the template type is not used.
            if ((object)slip.Template == null)
                throw new ArgumentException("slip.Template must be provided.");
            if ((object)slip.Filter == null)
                throw new ArgumentException("slip.Filter must be provided.");
            #endregion Validation

            // A WirelessException keeps its own message, while any other exception stores the
            // generic resource text; neither path rethrows.
            try { CRMManager.CreateCampaign(slip); }
            catch(WirelessException wex) 
            {
                _errmessage = wex.Message;
                WorkspaceCore.HandleException(wex);
                return CampaignReturnCode.Failed;
            }
            catch (Exception ex)
            {
                _errmessage = Properties.Resources.CampaignRunErrorMessage;
                WorkspaceCore.HandleException(ex);
                return CampaignReturnCode.Failed;
            }

            return CampaignReturnCode.Successfully;
        }

        public string GetMessage()
        {
            return _errmessage;
        }

        #endregion
    }
}
