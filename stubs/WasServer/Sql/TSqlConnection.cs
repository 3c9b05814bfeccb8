// Part of the WAS server stand-in (stubs/WasServer): the DbConnection that 088's data layer gets
// from DalHelper.ConnectionFactory. It is a MariaDB connection (MySqlConnector) whose commands
// take T-SQL and run it as TSql turns it into MariaDB's, when they execute.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace WasServer.Sql
{
    public sealed class TSqlConnection : DbConnection
    {
        public TSqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public MySqlConnection Inner { get; }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Close() => Inner.Close();
        public override void Open() => Inner.Open();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new TSqlCommand(Inner.CreateCommand(), this);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class TSqlCommand : DbCommand
    {
        readonly MySqlCommand inner;
        DbConnection connection;

        public TSqlCommand(MySqlCommand inner, DbConnection connection)
        {
            this.inner = inner;
            this.connection = connection;
        }

        /// <summary>The T-SQL text or procedure name as the caller gave it.</summary>
        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get => inner.UpdatedRowSource; set => inner.UpdatedRowSource = value; }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (MySqlTransaction)value; }

        protected override DbConnection DbConnection
        {
            get => connection;
            set
            {
                connection = value;
                inner.Connection = value is TSqlConnection t ? t.Inner : (MySqlConnection)value;
            }
        }

        public override void Cancel() => inner.Cancel();
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();

        public override int ExecuteNonQuery() { Translate(); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { Translate(); return inner.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Translate(); return inner.ExecuteReader(behavior); }

        void Translate()
        {
            inner.CommandText = CommandType == CommandType.StoredProcedure ? TSql.ProcedureName(CommandText) : TSql.ToMariaDb(CommandText);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
