namespace ValnoLia.Client.IngenicoApi.Rba
{
    /// <summary>
    /// Prompt numbers of the device's prompt table (TPROMPT), as sent by SendPrompt.
    /// </summary>
    public enum MessageForm
    {
        /// <summary>
        /// The card entry prompt ("Insert, Swipe or Tap Card"); IngenicoECR sends it as 312.
        /// </summary>
        PrempFormA = 312
    }
}
