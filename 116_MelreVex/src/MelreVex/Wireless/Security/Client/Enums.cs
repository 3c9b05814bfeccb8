namespace MelreVex.Wireless.Security.Client
{
	/// <summary>
	/// Represents the possible connection's states to the server.
	/// </summary>
	public enum ConnectionStateType
	{
		/// <summary>
		/// Represents the disconnected state
		/// </summary>
		Disconnected = 0,
		/// <summary>
		/// Represents the established state
		/// </summary>
		Establish = 1,
	}

	/// <summary>
	/// Represents the possible states of a session.
	/// </summary>
	public enum SessionStateType
	{
		/// <summary>
		/// The default state of the session, represents an not initialized session client. Empty enum, is used for default initialize session.
		/// </summary>
		Default = 0,

		/// <summary>
		/// Represent that session was closed
		/// </summary>
		Close = 0,

		/// <summary>
		/// Represents the authenticating state
		/// </summary>
		Authenticating = 1 << 0,

		/// <summary>
		/// Represents the authenticated state
		/// </summary>
		Authenticated = 1 << 1,

		/// <summary>
		/// Represents the prepared2start state
		/// </summary>
		Preparing2Start = (1 << 2) | Authenticated,

		/// <summary>
		/// Represents the prepared state
		/// </summary>
		Prepared = (1 << 3) | Authenticated,

		/// <summary>
		/// Represents the department selection state
		/// </summary>
		DepartmentEntering = (1 << 4) | Authenticated,

		/// <summary>
		/// Represents the loggoned state
		/// </summary>
		Loggoned = (1 << 5) | Authenticated,

		/// <summary>
		/// Represents the closing state
		/// </summary>
		Closing = 1 << 6,
	}
}
