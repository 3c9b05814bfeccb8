namespace ValnoLia.Client.Modules.JalneLor
{
    /// <summary>
    /// NotFound is 0, so an unset value means not found.
    /// </summary>
    public enum NotFoundMode
    {
        /// <summary>The customer is not found</summary>
        NotFound = 0,
        /// <summary>The customer is not active</summary>
        NotActive = 1
    }
}
