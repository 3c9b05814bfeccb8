/*
 * Plain holder that keeps a connection string, a Session and a LogonResponse together; it has no
 * logic, and each member stays null until assigned.
 */
namespace Quavonix.Private.Contracts
{
    public class SessionInfo
    {
        private string connectionString;
        private Session session;
        private Contract.Logons.LogonResponse logonResponse;

        public string ConnectionString { get { return connectionString; } set { connectionString = value; } }
        public Session Session { get { return session; } set { session = value; } }
        public Contract.Logons.LogonResponse LogonResponse { get { return logonResponse; } set { logonResponse = value; } }
    }
}
