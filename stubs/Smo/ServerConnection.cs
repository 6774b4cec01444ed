// Stands in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common.ServerConnection):
// a SQL login connection to the server over System.Data.SqlClient.
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private SqlConnection _connection;

        public ServerConnection(string serverInstance, string userName, string password)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = serverInstance,
                UserID = userName,
                Password = password,
                IntegratedSecurity = false
            };
            ConnectionString = builder.ConnectionString;
        }

        public string ConnectionString { get; }

        /// <summary>
        /// The open connection; opened on first use, as SMO does.
        /// </summary>
        public SqlConnection SqlConnectionObject
        {
            get
            {
                if (_connection == null)
                {
                    _connection = new SqlConnection(ConnectionString);
                }
                if (_connection.State != System.Data.ConnectionState.Open)
                {
                    _connection.Open();
                }
                return _connection;
            }
        }

        public void Disconnect()
        {
            if (_connection != null)
            {
                _connection.Close();
            }
        }
    }
}
