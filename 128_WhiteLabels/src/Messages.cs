namespace WhiteLabels
{
    /// <summary>
    /// The texts that name the product, which a white-label build replaces. ResManager returns them for
    /// their ResourceMessage keys.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// The product's name: window captions and the bug report's product.
        /// </summary>
        public static string WIRELESS_STANDARD
        {
            get { return "Wireless Standard"; }
        }

        /// <summary>
        /// The About item of the Help menu.
        /// </summary>
        public static string AboutWirelessStandardItem
        {
            get { return "About Wireless Standard"; }
        }

        /// <summary>
        /// Whom to contact, put into other messages.
        /// </summary>
        public static string SUPPORT
        {
            get { return "Wireless Standard Support"; }
        }

        /// <summary>
        /// Caption of the lock screen.
        /// </summary>
        public static string LockScreen_Title
        {
            get { return "Wireless Standard - Locked"; }
        }

        /// <summary>
        /// Note of the lock screen.
        /// </summary>
        public static string LockScreen_Note
        {
            get { return "This workstation is locked. Log on again to unlock it."; }
        }

        public static string MFF_APP_EXIT_CONFIRM
        {
            get { return "Are you sure you want to exit Wireless Standard?"; }
        }

        public static string ACTPROC_NOUPDATE
        {
            get { return "Wireless Standard is up to date. No update is available."; }
        }

        public static string ACTPROC_UPDATECANCEL
        {
            get { return "The Wireless Standard update was cancelled."; }
        }

        public static string PINPAD_UNAVAILABLE
        {
            get { return "The pin pad is unavailable.\nCheck that it is connected and try again."; }
        }

        public static string PINPADISINACTIVENOW
        {
            get { return "The pin pad is inactive now."; }
        }

        public static string CELLUPHONE_LOGIN_NEEDS_LINKING
        {
            get { return "This Celluphone login is not linked to a Wireless Standard user.\nLink it before logging on."; }
        }

        public static string MMW_ERR_GENERAL
        {
            get { return "An error occurred in Wireless Standard.\nTry again or contact support."; }
        }

        public static string CRZRS_ERR_EXCEL
        {
            get { return "The report could not be exported to Microsoft Excel.\nCheck that Excel is installed."; }
        }

        public static string MFF_ERR_CONFIG_NOT_FOUND
        {
            get { return "The Wireless Standard configuration file was not found."; }
        }

        public static string EH_ERR_EXCEL
        {
            get { return "Microsoft Excel could not be started.\nCheck that it is installed."; }
        }

        public static string AUM_ERR_UPDATE
        {
            get { return "Wireless Standard could not be updated."; }
        }

        public static string AUM_ERR
        {
            get { return "An error occurred while checking for Wireless Standard updates."; }
        }

        public static string STORE_MANAGER_ENDED_LICENSES
        {
            get { return "All store licenses are in use.\nContact Wireless Standard to add licenses."; }
        }

        public static string SMAN_YOU_CANT_ADD_MORE_RETAILS
        {
            get { return "You cannot add more retail stores than your license allows."; }
        }

        public static string REM_ADD_SUCCES
        {
            get { return "The remark was added successfully."; }
        }

        public static string CT_SAVE_FAILED
        {
            get { return "The changes could not be saved."; }
        }

        public static string SALE_CASHREGISTER_REMOTECALL_TIMEOUTEXCEPTION
        {
            get { return "The server did not answer in time.\nThe sale may not have been saved; check it before trying again."; }
        }

        public static string DOC_DATA_PROCESSING_INFO_ERROR
        {
            get { return "An error occurred while processing the document data."; }
        }

        public static string WordMailMergeError
        {
            get { return "The Microsoft Word mail merge failed."; }
        }

        public static string WordMailMerge_CantDeleteTempFile
        {
            get { return "The temporary mail merge file could not be deleted."; }
        }

        public static string CREDITCARD_SWIPE_ERROR
        {
            get { return "The credit card could not be read. Swipe it again."; }
        }

        public static string CREDITCARDVOIDERROR
        {
            get { return "The credit card transaction could not be voided."; }
        }

        public static string STORELICENCEVIOLATION
        {
            get { return "This store is not covered by your Wireless Standard license."; }
        }

        public static string SOSCFGPage_AutoOrderPaimentDisableTooltip
        {
            get { return "Automatic payment of suggested orders is not available."; }
        }

        public static string SCHEDULE_ACTIVATION
        {
            get { return "Schedule Activation"; }
        }

        public static string BillPaymentProcessingMessage
        {
            get { return "The bill payment is being processed. Please wait..."; }
        }
    }
}
