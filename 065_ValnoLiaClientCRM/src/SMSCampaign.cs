/*
 * Runs an SMS campaign by checking the slip and passing it to CRMManager.CreateCampaign. Failures
 * are reported to WorkspaceCore.HandleException and returned as Failed, with the message kept for
 * GetMessage.
 */
using System;
using MelreVex.Wireless;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM
{
    class SMSCampaign : ICampaign
    {
        /// <summary>
        /// Starts empty and is written only on failure; a successful Run leaves it unchanged.
        /// </summary>
        private string _errmessage = string.Empty;

        #region ICampaign Members

        public CampaignReturnCode Run(CampaignSlip slip)
        {
            #region Validation

            if (slip == null) throw new ArgumentNullException("slip can not be null. Provide valid spil object.");
            // Casting to object makes the null test a reference check that ignores any overloaded
            // == operator.
            if ((object)slip.Template == null)
                throw new ArgumentException("slip.Template must be provided.");
            if ((object)slip.Filter == null)
                throw new ArgumentException("slip.Filter must be provided.");
            #endregion Validation

            // A WirelessException's own text is kept, and any other exception stores the generic
            // resource message; both return Failed instead of rethrowing.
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
