/*
 * Builds provider-specific ADO.NET connection and data adapter objects, choosing the provider from
 * a string name. Both factories read the thread-static DataBaseType and ConnectionString, so a
 * caller must set them on the same thread before calling. Each call creates a new object, stores
 * it in a thread-static field and returns it. Any name that is not recognized, null included,
 * falls back to the SQL Server types.
 */
using System.Data;

namespace TORSAREL.DBUtility
{
    public static class DataBaseConnect
    {
        /// <summary>
        /// Compared case-sensitively against upper-case names such as "SQLSERVER". Because the
        /// field is thread-static, each thread has its own copy, and it starts as null on a thread
        /// that has not set it.
        /// </summary>
        [System.ThreadStatic] public static string DataBaseType;
        [System.ThreadStatic] public static string ConnectionString;

        /// <summary>
        /// Holds the object most recently created on this thread and is overwritten by every call.
        /// </summary>
        [System.ThreadStatic] static private IDbConnection DataConnection;
        [System.ThreadStatic] static private IDbDataAdapter DataAdapter;

        public static IDbConnection DataBaseConnection()
        {

            // A null DataBaseType does not throw here, because a switch on a null string goes to
            // the default branch.
            switch (DataBaseType)
            {
                case "SQLSERVER":
                    DataConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
                    break;
                case "OLEDB":
                    DataConnection = new System.Data.OleDb.OleDbConnection(ConnectionString);
                    break;
                case "ORACLE":
                    DataConnection = new System.Data.OracleClient.OracleConnection(ConnectionString);
                    break;
                case "POSTGRE":
                    DataConnection = new Npgsql.NpgsqlConnection(ConnectionString);
                    break;
                case "MYSQL":
                    DataConnection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
                    break;
                default:
                    DataConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
                    break;
            }
            return DataConnection;
        }
        /// <summary>
        /// The adapter is returned with no commands, so the caller must assign SelectCommand before
        /// calling Fill.
        /// </summary>
        public static IDbDataAdapter DataAdapterType()
        {
            switch (DataBaseType)
            {
                case "SQLSERVER":
                    DataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    break;
                case "OLEDB":
                    DataAdapter = new System.Data.OleDb.OleDbDataAdapter();
                    break;
                case "ORACLE":
                    DataAdapter = new System.Data.OracleClient.OracleDataAdapter();
                    break;
                case "POSTGRE":
                    DataAdapter = new Npgsql.NpgsqlDataAdapter();
                    break;
                case "MYSQL":
                    DataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter();
                    break;
                default:
                    DataAdapter = new System.Data.SqlClient.SqlDataAdapter();
                    break;
            }
            return DataAdapter;
        }
    }
}
