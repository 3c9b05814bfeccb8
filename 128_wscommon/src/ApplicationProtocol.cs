namespace wscommon
{
    /// <summary>
    /// The codes shared with the server: the errors a ResponseMessage.Status reports and the codes
    /// of the external services (the Code of ww_ExternalServices, read through
    /// WorkingWithExternalServices).
    /// </summary>
    public static class ApplicationProtocol
    {
        /// <summary>The request failed; StatusDetails (or the ww_ErrorMessage table) says why.</summary>
        public static readonly ApplicationError GENERAL_ERROR =
            new ApplicationError(-1, "The operation could not be completed.");

        /// <summary>
        /// The database refused a change that breaks a reference between tables, e.g. deleting a
        /// row that others still use (SQL Server error 547).
        /// </summary>
        public static readonly ApplicationError DATABASE_REFERENCIAL_INTEGRITY_ERROR =
            new ApplicationError(547, "The record is used by other records and cannot be changed or deleted.");

        private static readonly ApplicationError[] KnownErrors = new ApplicationError[]
        {
            GENERAL_ERROR,
            DATABASE_REFERENCIAL_INTEGRITY_ERROR
        };

        /// <summary>
        /// The error of that status code; an unknown non-zero code gives an error with that code
        /// and the general description.
        /// </summary>
        public static ApplicationError getErrorbyCode(long errorCode)
        {
            foreach (ApplicationError error in KnownErrors)
            {
                if (error.ErrorCode == errorCode)
                {
                    return error;
                }
            }
            return new ApplicationError(errorCode, GENERAL_ERROR.ErrorDescription);
        }

        // External service codes.
        public const string SERVICE_BILLPAYMENT = "BILLPAYMENT";
        public const string SERVICE_REPAIR = "BILLPAYMENT_REPAIR";
        public const string SERVICE_LONGDISTANCE = "LONGDISTANCE";
        public const string SERVICE_PROMOTIONS = "PROMOTIONS";
        public const string SERVICE_TIMEANDATTENDANCE = "TIMEANDATTENDANCE";
        public const string SERVICE_REPORTING = "REPORTING";
        public const string SERVICE_MARKETING_CLM = "MARKETING_CLM";
        public const string SERVICE_DASHBOARD = "DASHBOARD";
        public const string SERVICE_ZTEL = "ZTEL";
        public const string SERVICE_PRECASH = "PRECASH";
        public const string SERVICE_ALREREN = "ALREREN";
        public const string SERVICE_CARRIERIDENTIFIER = "CarrierIdentifier";
        public const string SERVICE_CONTRACTGENERATION = "CONTRACTGENERATION";
        public const string SERVICE_ICAM = "ICAM";
        public const string SERVICE_NEXTEL = "NEXTEL";
        public const string SERVICE_NEXTEL_PERTNERS = "NEXTEL_PERTNERS";
        public const string SERVICE_CINGULAR_ONLINE = "CINGULAR_ONLINE";
        public const string SERVICE_SPRINT_ONLINE = "SPRINT_ONLINE";
        public const string SERVICE_TMOBILE = "TMOBILE";
        public const string SERVICE_USCELLULAR = "USCELLULAR";
        public const string SERVICE_CRICKET = "CRICKET";
        public const string SERVICE_CELLUPHONE = "CELLUPHONE";
        public const string SERVICE_VERIZONEAST = "VERIZONEAST";
        public const string SERVICE_VERIZONWEST = "VERIZONWEST";
        public const string SERVICE_VERIZONSOUTH = "VERIZONSOUTH";
        public const string SERVICE_VERIZONMIDWEST = "VERIZONMIDWEST";
    }
}
