namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Values start at 1, so a default zero is neither state.
    /// </summary>
    public enum LoginState
    {
        Login = 1,
        Logoff = 2,
        BeginLogin = 3,
        Success = Login,
        /// <summary>Logged in with a store chosen (SetDefaultStoreScreen): the logged-in state.</summary>
        LoginStoreSet = Login,
        Initialized = Login,
        OffLine = Logoff
    }
}
