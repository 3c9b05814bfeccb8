using System;

namespace Quavonix.Svc.Api.Data
{
    /// <summary>
    /// The database connection of a session (or of the reporting database): its connection string.
    /// </summary>
    public class ConnectionManager
    {
        public ConnectionManager(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException("The session has no connection string.", "connectionString");
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }
}
