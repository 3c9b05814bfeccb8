namespace ValnoLia.Client.IngenicoApi.Uia
{
    public static partial class IngenicoPa
    {
        /// <summary>
        /// Completion codes for EndEftTransaction.
        /// </summary>
        public static class TransactionResult
        {
            /// <summary>
            /// No completion code: the transaction ends without an outcome (the 0 the UIA API
            /// passes when it ends a transaction).
            /// </summary>
            public const int UNDEFINED = 0;
        }
    }
}
