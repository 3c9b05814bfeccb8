namespace wscommon
{
    public static class Consts
    {
        /// <summary>
        /// The codes of the register's transaction (receipt) types, as held in the sale slip's
        /// ReceiptType.
        /// </summary>
        public static class TransactionTypes
        {
            public const string Sale = "S";
            public const string Return = "R";
            public const string Exchange = "E";
            public const string Refund = "F";
        }
    }
}
