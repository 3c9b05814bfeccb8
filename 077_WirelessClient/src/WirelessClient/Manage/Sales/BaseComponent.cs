using System;
using System.Collections.Generic;
using wscommon;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.UI.Dictionaries;

namespace WirelessClient.Manage.Sales
{
    /// <summary>
    /// Shared part of the card components (VoidComponent, CompletionComponent): the codes of the
    /// server's credit card transaction log, the user version read for the posts and the error
    /// response the components hand back when a step fails on the client side.
    /// </summary>
    public abstract class BaseComponent
    {
        /// <summary>
        /// Codes of spCreditCardTransactionLogUpdateStatus and of the gateway rows of
        /// SalesSpec.ExternalVoidSale / SalesSpec.ExternalCapture.
        /// </summary>
        public static class CreditCardTransactionLog
        {
            /// <summary>StatusID of the log (the numbers the pin pads report as statusForLog).</summary>
            public enum CreditCardTransactionLogStatuses
            {
                Open = 1,
                Approved = 3,
                Voided = 4,
                Error = 19
            }

            /// <summary>ProcessStepID of the log.</summary>
            public enum CreditCardTransactionLogProcessSteps
            {
                Open = 1,
                Close = 2,
                Void = 3,
                Update = 4,
                Paragon = 5
            }

            /// <summary>IsManualEntered of a gateway row.</summary>
            public enum CreditCardTransactionLogIsManualEntered
            {
                Swiped = 0,
                ManualEnter = 1
            }
        }

        /// <summary>
        /// The LastVersionID of the SysUsers dictionary entry of the user with this login name;
        /// -1 when the dictionary holds no such user.
        /// </summary>
        protected int GetUserLastVersionId(string userName)
        {
            List<DictionaryItem> users = DictionarySource.GetDictionary("SysUsers");
            if (users != null)
            {
                foreach (DictionaryItem item in users)
                {
                    SYS_usersItem user = DictionarySource.LookupDictionaryObject("SysUsers", item.ID, false) as SYS_usersItem;
                    if (user != null && string.Equals(user.username, userName, StringComparison.OrdinalIgnoreCase))
                        return user.LastVersionID;
                }
            }
            return -1;
        }
    }
}
