using System;

namespace MelreVex.Wireless.Security.Client
{
    #region Other Delegates

    /// <summary>
    /// Represent the delegate that called when the active communication channel
    /// is changed. 
    /// </summary>
    /// <param name="sender">the sender of the event</param>
    /// <param name="e">the ActiveChannelChangedEventArgs object</param>
    public delegate void ActiveChannelChangedEventHandler(object sender, ActiveChannelChangedEventArgs e);

    /// <summary>
    /// Represent the delegate that called whenever TimeoutException have been raised before a previous call to the server component will be repeated.
    /// </summary>
    /// <param name="sender">the sender of the event</param>
    /// <param name="e">the BeforeTimeoutExceptionEventArgs object</param>
    public delegate void BeforeTimeoutExceptionHandler(object sender, BeforeTimeoutExceptionEventArgs e);

    /// <summary>
    /// Represents the delegate that called to apply the configuration changes
    /// </summary>
    public delegate void SaveConfigurationHandler();

    /// <summary>
    /// Represent the delegate that called whenever TimeoutException have been raised during the call to the server component.
    /// </summary>
    /// <param name="sender">the sender of the event</param>
    /// <param name="e">the TimeoutExceptionEventArgs object</param>
    public delegate void TimeoutExceptionHandler(object sender, TimeoutExceptionEventArgs e);

    /// <summary>
    /// Represent the delegate that called whenever Exception have been raised during indirect invoking of session operation.
    /// </summary>
    /// <param name="sender">the sender of the event</param>
    /// <param name="e">the ExceptionEventArgs object</param>
    public delegate void ExceptionHandler(object sender, ExceptionEventArgs e);

    /// <summary>
    /// Represents the delegate that called when the continue of session work
    /// will be impossible.
    /// </summary>
    public delegate void SessionManagerStateChangedEventHandler(object sender, SessionManagerStateChangedEventArgs e);

    /// <summary>
    /// Represent the delegate that called whenever connection state to server is changed.
    /// </summary>
    /// <param name="sender">the ClientCommunicationServices object that raised the event</param>
    /// <param name="e">the ConnectionStateChangedEventArgs object</param>
    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);

    /// <summary>
    /// Carries a parameter by name with an untyped value, and no scope is given. The receiver
    /// resolves the name and casts the value.
    /// </summary>
    public delegate void SetConfigurationParameterHandler(string parameterName, object value);

    /// <summary>
    /// Passes an option as a raw string; any parsing is left to the handler.
    /// </summary>
    public delegate void SystemOptionHandler(string value);

    #endregion Other Delegates
}
