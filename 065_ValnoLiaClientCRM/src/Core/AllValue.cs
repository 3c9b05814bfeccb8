namespace ValnoLia.Client.CRM.Core
{
    /// <summary>
    /// A container to hold "ALL" for multiple select filters
    /// </summary>
    class AllValue
    {
        /// <summary>
        /// A null constant, so an ALL choice compares equal to an unset value.
        /// </summary>
        public const object All = null;
    }
}
