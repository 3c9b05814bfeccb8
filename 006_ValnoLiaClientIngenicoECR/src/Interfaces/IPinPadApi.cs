namespace ValnoLia.Client.IngenicoECR.Interfaces
{
    /// <summary>
    /// Transaction type
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// The numeric values are part of the API, so they must not be renumbered.
        /// </summary>
        Sale = 1,             // продажа
        Void = 2,			// отмена продажи
        Return = 3,			// возврат
        VoidReturn = 4,	    // отмена возврата
        Undefined = 5,      // не определен
        SplitReturn = 6		// SplitReturn
    };

    /// <summary>
    /// Payment Type
    /// </summary>
    public enum PaymentType
    {
        Debit = 1,		    // Debit
        Credit = 2,			// Credit
        EBT = 3,			// EBT
        FoodStamps = 4,	    // FoodSTamps
        Store = 5,		    // Store
        Undefined = 10,     // не определен
        Unknown = Undefined
    };

    /// <summary>
    /// Transaction response from the payment processor
    /// </summary>
    public enum TransactionResponse
    {
        Approved = 1,	                // (Approved)
        Declined,		                // (Declined)
        BadPIN,			                // (Bad PIN; try again)
        /// <summary>
        /// The values run on from Approved = 1, so inserting a member renumbers the ones after it.
        /// </summary>
        UnableToGoOnline	            // Unable to go online, insert card to process payment.
                                        // Картоводе не нашло хост, если аппарат онлайновый, то значит нет коннекта с сервером картовода.
    };

    /// <summary>
    /// Reason of cancel
    /// </summary>
    public enum CancelReasons
    {
        UserAction = 1,
        UnexpectedData = 2,
        UnexpectedError = 3,
        DeviceIsDisconnected = 4,
        CardRemoved = 5,
        CardBlocked = 6,
        FallbackIsNotSupported = 7,
        EmvCardNotAllowed = 8,
        FailedDevice = 9,
    }

    /// <summary>
    /// Device status
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>
        /// Offline is 0, so it is the default value; Undefined sits apart at 111.
        /// </summary>
        Offline = 0,
        SlideCard = 1,
        TransactionType = 2,
        EnterPIN = 3,
        Amount = 4,
        Processing = 5,
        ApprovedDeclined = 6,
        Error = 7,
        LoadingLR = 8,
        Loading = 9,
        SignatureCapture = 10,
        SignatureAvailable = 11,
        CardInputCapture = 12,
        CardInputDataAvailable = 13,
        SelectLanguage = 14,
        Undefined = 111,
    }
}
