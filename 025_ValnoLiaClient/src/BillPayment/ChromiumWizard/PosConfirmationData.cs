namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// Where the confirmation of a sale line by its web POS stands.
    /// </summary>
    public enum ConfirmationStatus
    {
        /// <summary>Not confirmed yet.</summary>
        Pending = 0,
        /// <summary>The POS confirmed the line.</summary>
        Success = 1,
        /// <summary>The POS reported that the line failed.</summary>
        Fail = 2,
        /// <summary>The POS was closed before it confirmed the line.</summary>
        PosTerminated = 3,
    }

    /// <summary>
    /// The confirmation state of one sale line sold through a web POS, kept with the line's
    /// external service info: the POS's address, the bundle the line belongs to, the status,
    /// the error when it failed and the POS's own data.
    /// </summary>
    public class PosConfirmationData<T>
    {
        /// <summary>The address of the POS that sold the line.</summary>
        public string Url { get; set; }

        /// <summary>The POS's bundle id; blank when the line is in no bundle.</summary>
        public string BundleId { get; set; }

        public ConfirmationStatus Status { get; set; }

        public string Error { get; set; }

        /// <summary>The POS's own data of the line.</summary>
        public T Data { get; set; }
    }

    /// <summary>
    /// What the POS hands to Confirm when the sale went through.
    /// </summary>
    public class SuccessConfirmationData
    {
    }

    /// <summary>
    /// What the POS hands to ConfirmFailed: the error it reports.
    /// </summary>
    public class FailedConfirmationData
    {
        public string Error { get; set; }

        /// <summary>The reported error, or the given message when the POS reported none.</summary>
        public string GetErrorMessage(string defaultMessage)
        {
            return string.IsNullOrWhiteSpace(Error) ? defaultMessage : Error;
        }
    }
}
