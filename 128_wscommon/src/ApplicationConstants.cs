namespace wscommon
{
    public static class ApplicationConstants
    {
        /// <summary>
        /// Account name of the built-in super user, who has every permission in every active
        /// store; upper case, as callers compare it with the upper-cased user name.
        /// </summary>
        public const string SUPER_USER = "SUPERUSER";

        /// <summary>The customer id of a sale without a customer.</summary>
        public const long NO_CUSTOMER = -1;
    }
}
