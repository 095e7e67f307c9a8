/*
 * Wraps one connection and one reusable command for running SQL, with the provider name and
 * connection string read from app settings in the constructor. Open must be called first. It hands
 * the settings to DataBaseConnect on the current thread, opens the connection and creates the
 * shared command and adapter. Callers then set CommandText, add named parameters and call GetData,
 * GetDataSet, ExecuteScalar or ExecuteNonQuery. Each of these copies the text and parameters into
 * the command and logs them. A transaction started with BeginTransaction is attached to the
 * command by the execute methods, and Close disposes the command and the connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Configuration;

namespace TORSAREL.DBUtility
{
    public class DataBaseTool
    {
        private IDbConnection dbConnection;
        private IDbCommand cmd;
        private IDataReader dataReader;
        private IDbTransaction dbTransaction;
        private IDbDataAdapter adapter;

        /// <summary>
        /// Holds the raw config value. A missing "DataBaseType" key leaves it null, and Open then
        /// throws on ToUpper.
        /// </summary>
        private string DataBaseType;
        private string ConnectionString;
        private CommandType _commandType;

        static private log4net.ILog logPrint = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DataBaseTool));

        protected string _VariablePrefix = "@";
        private string _CommandText = string.Empty;
        private string _TableText = string.Empty;
        private string _SequenceText = string.Empty;
        private ArrayList ParameterList = new ArrayList();
        public string CommandText
        {
            get { return _CommandText; }
            set
            {
                // Calling ToString on the value means assigning null throws a
                // NullReferenceException.
                _CommandText = value.ToString();
            }
        }
        public string TableText
        {
            get { return _TableText; }
            set
            {
                _TableText = value.ToString();
            }
        }
        public string SequenceText
        {
            get { return _SequenceText; }
            set
            {
                _SequenceText = value.ToString();
            }
        }

        /// <summary>
        /// Copied to the command only inside Open, so a change made after Open does not reach the
        /// current command.
        /// </summary>
        public CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        public DataBaseTool()
        {
            DataBaseType = System.Configuration.ConfigurationSettings.AppSettings["DataBaseType"];
            // A missing "ConnectionString" key passes null, which makes NormalizePath throw.
            ConnectionString = this.NormalizePath(System.Configuration.ConfigurationSettings.AppSettings["ConnectionString"]);
        }

        /// <summary>
        /// Parameters build up across executions until ParameterClear is called. Names are given
        /// without a prefix, because SqlVariable adds "@" when the parameters are bound.
        /// </summary>
        public void ParameterAdd(
        object argName, object argValue)
        {
            ParameterItem item = new ParameterItem();
            item.ParameterName = argName;
            item.PrameterValue = argValue;
            this.ParameterList.Add(item);
        }

        public void ParameterClear()
        {
            this.ParameterList.Clear();
        }

        public void Open()
        {
            // Upper-casing makes the config value case-insensitive. This must run on the thread
            // that calls the factories below, because their inputs are thread-static.
            DataBaseConnect.DataBaseType = DataBaseType.ToUpper();
            DataBaseConnect.ConnectionString = ConnectionString;
            dbConnection = DataBaseConnect.DataBaseConnection();
            dbConnection.Open();
            cmd = dbConnection.CreateCommand();
            // This is the only place the configured CommandType is applied to the command.
            cmd.CommandType = this.CommandType;
            adapter = DataBaseConnect.DataAdapterType();
        }
        public void Close()
        {
            try
            {
                cmd.Dispose();
                dbConnection.Close();
                dbConnection.Dispose();
            }
            catch (Exception ex)
            {
                logPrint.Error(ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// The transaction is kept in a field and is only attached to the command by ExecuteScalar,
        /// ExecuteNonQuery and GetDataSetInTransaction. It needs an open connection, so call Open
        /// first.
        /// </summary>
        public void BeginTransaction()
        {
            dbTransaction = dbConnection.BeginTransaction();
        }
        public void Commit()
        {
            dbTransaction.Commit();
        }
        public void Rollback()
        {
            dbTransaction.Rollback();
        }
        public IDataReader GetData()
        {
            cmd.CommandText = this.CommandText;
            this.PrepareCommandParameters(ref cmd);
            this.outSQL(CommandText, ParameterList);

            // The reader is returned open and is not closed by this class, so the caller owns it.
            dataReader = cmd.ExecuteReader();
            return dataReader;
        }
        /// <summary>
        /// This method does not set cmd.Transaction itself. Because the command is shared, any
        /// transaction assigned by an earlier call stays attached to it.
        /// </summary>
        public DataSet GetDataSet()
        {
            DataSet ds = new DataSet();
            try
            {
                cmd.CommandText = this.CommandText;
                this.PrepareCommandParameters(ref cmd);
                this.outSQL(CommandText, ParameterList);

                adapter.SelectCommand = cmd;
                // Fill adds one table per result set, named Table, Table1 and so on. A
                // two-statement query such as the one Pagination produces therefore yields a page
                // table and a count table.
                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                logPrint.Error(ex.ToString());
                throw ex;
            }
            return ds;
        }

        public DataSet GetDataSetInTransaction()
        {
            DataSet ds = new DataSet();
            try
            {
                cmd.CommandText = this.CommandText;
                this.PrepareCommandParameters(ref cmd);
                this.outSQL(CommandText, ParameterList);
                cmd.Transaction = dbTransaction;

                adapter.SelectCommand = cmd;
                adapter.Fill(ds);
            }
            catch (Exception ex)
            {
                logPrint.Error(ex.ToString());
                throw ex;
            }
            return ds;
        }
        public object ExecuteScalar()
        {
            object Result;
            try
            {
                cmd.CommandText = this.CommandText;
                // The identity query is appended when either TableText or SequenceText is
                // non-empty. ExecuteScalar returns the first column of the first row of the first
                // result set, and the INSERT itself returns no rows, so the appended SELECT
                // supplies that value. OLEDB and unknown provider names append nothing.
                if (TableText == String.Empty && SequenceText == String.Empty) { }
                else
                {
                    switch (DataBaseType.ToUpper())
                    {
                        case "SQLSERVER":
                            cmd.CommandText = cmd.CommandText + ";SELECT SCOPE_IDENTITY()";
                            break;
                        case "OLEDB":
                            break;
                        case "ORACLE":
                            // For example, SequenceText "S" appends ";SELECT S.currval FROM dual".
                            // The name is inserted unquoted.
                            cmd.CommandText = cmd.CommandText + ";SELECT " + SequenceText + ".currval FROM dual";
                            break;
                        case "POSTGRE":
                            // Single quotes are doubled to keep the name inside a SQL string
                            // literal. For example, a'b becomes currval('a''b').
                            cmd.CommandText = cmd.CommandText + ";SELECT currval('" + SequenceText.Replace("'", "''") + "')";
                            break;
                        case "MYSQL":
                            cmd.CommandText = cmd.CommandText + ";SELECT LAST_INSERT_ID()";
                            break;
                    }
                }

                this.PrepareCommandParameters(ref cmd);
                // The log shows the property text, not the command text with the appended identity
                // query.
                this.outSQL(CommandText, ParameterList);
                cmd.Transaction = dbTransaction;

                Result = cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                logPrint.Error(ex.ToString());
                throw ex;
            }
            return Result;
        }
        public void ExecuteNonQuery()
        {
            try
            {
                cmd.CommandText = this.CommandText;
                this.PrepareCommandParameters(ref cmd);
                this.outSQL(CommandText, ParameterList);
                cmd.Transaction = dbTransaction;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                logPrint.Error(ex.ToString());
                throw ex;
            }
        }
        public ArrayList GetParameters()
        {
            return ParameterList;
        }

        private void outSQL(string argSQL, ArrayList argParameters)
        {
            int iParameterCount = argParameters.Count;
            ParameterItem item;
            string sParameterString = string.Empty;

            int j = 0;

            while (j < iParameterCount)
            {
                item = (ParameterItem)argParameters[j];
                sParameterString = sParameterString + " " + item.ParameterName + " = " + item.PrameterValue;
                j = j + 1;
            }

            string sSQL = argSQL + sParameterString;

            log.Debug(sSQL);

        }

        #region create parameters

        public virtual string SqlVariable(string objectName)
        {
            if (objectName == null)
                objectName = string.Empty;

            return _VariablePrefix + objectName;
        }

        protected virtual void PrepareCommandParameters(ref IDbCommand cmd)
        {
            // With an empty list, the command keeps whatever parameters an earlier call added.
            if (ParameterList.Count > 0)
            {
                cmd.Parameters.Clear();

                for (int i = 0; i <= ParameterList.Count - 1; i++)
                {
                    ParameterItem pm = (ParameterItem)ParameterList[i];
                    IDbDataParameter parameter = cmd.CreateParameter();
                    // A null ParameterName throws here when it is converted with ToString.
                    parameter.ParameterName = this.SqlVariable(pm.ParameterName.ToString());
                    parameter.Value = pm.PrameterValue;                  
                    cmd.Parameters.Add(parameter);
                }
            }
        }

        /// <summary>
        /// Rewrites every separator in the whole string, not only the parts that are paths. On
        /// Unix, "Data Source=.\SQLEXPRESS" becomes "Data Source=./SQLEXPRESS", and on other
        /// platforms slashes become backslashes.
        /// </summary>
        protected string NormalizePath(string connectionString)
        {
            char sqlServerPathSeparator = '\\';
            char otherPathSeparator = '/';

            return Environment.OSVersion.Platform == PlatformID.Unix ? connectionString.Replace(sqlServerPathSeparator, otherPathSeparator) : connectionString.Replace(otherPathSeparator, sqlServerPathSeparator);
        }

        #endregion
    }
    /// <summary>
    /// Holds an untyped name and value pair. The name is converted with ToString only when it is
    /// bound to the command.
    /// </summary>
    public class ParameterItem
    {
        public object ParameterName;
        public object PrameterValue;
    }
}
