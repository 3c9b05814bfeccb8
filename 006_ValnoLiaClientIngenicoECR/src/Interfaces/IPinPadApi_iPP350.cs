namespace ValnoLia.Client.IngenicoECR.Interfaces
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Signature received event handler
    /// </summary>
    /// <param name="signatureImage">Signature image</param>
    /// <param name="bigSignatureImage">Big signature image</param>
    public delegate void SignatureReceived(byte[] signatureImage, byte[] bigSignatureImage);

    /// <summary>
    /// Card data received event handler
    /// </summary>
    /// <param name="swipeString">Card number</param>
    /// <param name="pin">PIN</param>
    /// <param name="ksi">Key Serial number (KSN)</param>
    /// <param name="deviceID">Device ID</param>
    /// <param name="encryptCounter">Encrypt counter</param>
    /// <param name="contactlessPayment">Payment by contactless card</param>
    /// <param name="emvPayment">Payment by EMV chip</param>
    /// <param name="emvData">EMV data</param>
    public delegate void CardDataReceived(string swipeString, string pin, string ksi, string deviceID, string encryptCounter, 
        bool contactlessPayment, bool emvPayment, string emvData);

    /// <summary>
    /// SNN received event handler
    /// </summary>
    /// <param name="ssn">SSN</param>
    public delegate void SsnReceived(string ssn);

    /// <summary>
    /// Device Status Changed event handler
    /// </summary>
    /// <param name="currentStatus">Current device status</param>
    /// <param name="textOnTheScreen">Test on the device screen (not implemented in all firmwares)</param>
    public delegate void DeviceStatusChanged(DeviceStatus currentStatus, string textOnTheScreen);

    /// <summary>
    /// Device Command Received event handler (not implemented)
    /// </summary>
    /// <param name="command">Command code</param>
    /// <param name="args">Command args</param>
    public delegate void DeviceCommandReceived(int command, string[] args);

    /// <summary>
    /// Variable Changed event handler
    /// </summary>
    /// <param name="variableID">Variable ID</param>
    /// <param name="variableValue">Variable value</param>
    public delegate void VariableChanged(int variableID, string variableValue);

    /// <summary>
    /// Transaction is canceled event handler
    /// </summary>
    /// <param name="reason">Reason of transaction canceling</param>
    /// <param name="comment">Comment</param>
    public delegate void TransactionCanceled(CancelReasons reason, string comment);

    /// <summary>
    /// Emv fallback event handler
    /// </summary>
    /// <param name="accountNumber">Account number</param>
    /// <param name="cancel">True - cancel, False - not cancel</param>
    public delegate void EmvFallback(string accountNumber, out bool cancel);

    /// <summary>
    /// Plugin API
    /// </summary>
    public interface IPinPadApi
    {
        /// <summary>
        /// Card data received event
        /// </summary>
        event CardDataReceived OnCardDataReceived;

        /// <summary>
        /// Signature received event event
        /// </summary>
        event SignatureReceived OnSignatureReceived;

        /// <summary>
        /// Device Status Changed event event
        /// </summary>
        event DeviceStatusChanged OnDeviceStatusChange;

        /// <summary>
        /// Transaction is canceled event
        /// </summary>
        event TransactionCanceled OnCancel;

        /// <summary>
        /// Variable Changed event
        /// </summary>
        event VariableChanged OnVariableChanged;

        /// <summary>
        /// Device Command Received event (not implemented)
        /// </summary>
        event DeviceCommandReceived OnDeviceCommandReceived;

        /// <summary>
        /// Emv fallback event
        /// </summary>
        event EmvFallback OnEmvFallback;

        /// <summary>
        /// SNN received event
        /// </summary>
        event SsnReceived OnSsnReceived;

        /// <summary>
        /// True - transaction in processing
        /// </summary>
        bool DeviceIsInOperation { get; set; }

        /// <summary>
        /// True - required signature capture
        /// </summary>
        bool IsRequiredSignatureCapture { get; }

        /// <summary>
        /// True - EMV flow started
        /// </summary>
        bool EmvFlowStarted { get; }

        /// <summary>
        /// Transaction type
        /// </summary>
        TransactionType TransactionType { get; }

        /// <summary>
        /// Transaction response
        /// </summary>
        TransactionResponse CardResponse { get; }

        /// <summary>
        /// Payment type
        /// </summary>
        PaymentType PaymentType { get; set; }


        bool NeedRemoveCard { get; }

        /// <summary>
        /// True - is processing
        /// </summary>
        bool Processing { get; set; }


        bool IsPortOpen { get; }

        /// <summary>
        /// True - device support signature capture
        /// </summary>
        bool SupportsSignatureCapture { get; }

        /// <summary>
        /// Terminal capabilities
        /// </summary>
        Dictionary<string, string> EmvTerminalCapabilities { get; }

        /// <summary>
        /// Connect to pinpad device
        /// </summary>
        /// <returns>True - connected</returns>
        bool Connect();

        /// <summary>
        /// Disconnect
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Start payment
        /// </summary>
        /// <param name="pType"></param>
        /// <param name="tType"></param>
        /// <param name="amount"></param>
        /// <param name="enableEmv"></param>
        /// <param name="allowEmvCards"></param>
        /// <param name="sendConfig"></param>
        void StartPayment(PaymentType pType, TransactionType tType, decimal amount, bool enableEmv, bool allowEmvCards, bool sendConfig);

        /// <summary>
        /// Send online cmd
        /// </summary>
        void SendOnline();

        /// <summary>
        /// Send reset cmd
        /// </summary>
        void SendReset();

        /// <summary>
        /// Send offline cmd
        /// </summary>
        void SendOffline();
        
        /// <summary>
        /// Send offline mode with delay
        /// </summary>
        /// <param name="delayInSeconds">Delay in seconds</param>
        void SendOffline(int delayInSeconds);

        /// <summary>
        /// Send amount to pinpad
        /// </summary>
        /// <param name="amount">Amount</param>
        void SendAmount(decimal amount);

        /// <summary>
        /// Send total sale amount to pinpad
        /// </summary>
        /// <param name="amount">Amount</param>
        void SendTotalAmount(decimal amount);

        /// <summary>
        /// Send transaction response
        /// </summary>
        /// <param name="tranResponce">Transaction response</param>
        void SendTransactionResponse(TransactionResponse tranResponce);

        /// <summary>
        /// Send emv transaction response
        /// </summary>
        /// <param name="tranResponce">Transaction response</param>
        /// <param name="emvData">Emv response</param>
        void SendEmvTransactionResponse(TransactionResponse tranResponce, string emvData);


        /// <summary>
        /// Send signature capture request
        /// </summary>
        /// <param name="sigwidth">Signature width</param>
        /// <param name="sigheight">Signature height</param>
        /// <param name="scaleratio">Signature scale ratio</param>
        void SendSignatureRequest(int sigwidth, int sigheight, float scaleratio);

        void SendSignatureRequestIfRequired(int sigwidth, int sigheight, float scaleratio);
        

        /// <summary>
        /// Stop signature process
        /// </summary>
        void SendStopSignatureCaptureProcess();

        /// <summary>
        /// Send command to pinpad device
        /// </summary>
        /// <param name="code">Command code</param>
        void SendCommand(decimal code);

        /// <summary>
        /// Send command to pinpad device
        /// </summary>
        /// <param name="strCommand">Command string</param>
        void SendCommand(string strCommand);

        /// <summary>
        /// Send command to pinpad device
        /// </summary>
        /// <param name="commandData">Command data</param>
        void SendCommand(byte[] commandData);

        /// <summary>
        /// Send display custom form request to device
        /// </summary>
        /// <param name="formName">Form name</param>
        void SendDisplayCustomFormRequest(string formName);

        /// <summary>
        /// Send ssn request to device
        /// </summary>
        void SendSsnInputRequest();

        /// <summary>
        /// Wait response
        /// </summary>
        void WaitResponse();

        /// <summary>
        /// Cancel current operation
        /// </summary>
        /// <param name="stop">True - stop transaction</param>
        void CancelOperation(bool stop);
    }
}
