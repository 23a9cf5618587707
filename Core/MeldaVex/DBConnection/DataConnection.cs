/*
 * Wraps an open database connection together with the module that created it, and defines plain
 * snapshot types for recorded SQL commands. DataConnection forwards transaction start and schema
 * queries to the module, passing its own connection each time. When the module derives from
 * DbConnectionModulBase, construction reports an opened connection, and disposal or finalization
 * reports it closed once. DataCommand copies the SQL text and the referenced parameters of an
 * executed IDbCommand. DataCommandQueue collects such copies in the order they are added.
 */
using System;
using System.Data;
using LorleVel;

namespace MeldaVex.DBConnection
{
    public class DataParameter
    {

        public DataParameter()
        {
            
        }
        
        /// <summary>
        /// Takes the name, DbType and value from the command parameter as they are at construction.
        /// </summary>
        public DataParameter(IDataParameter cmdParameter)
        {
            Name = cmdParameter.ParameterName;
            DbType = cmdParameter.DbType;
            Value = cmdParameter.Value;
        }
        
        public string Name
        {
            get; 
            set;
        }
        
        public DbType DbType
        {
            get;
            set;
        }
        
        public object Value
        {
            get;
            set;
        }
    }
    
    
    public class DataCommand
    {
        public DataCommand()
        {
            
        }
        
        
        public DataCommand(IDbCommand cmd)
        {
            Sql = cmd.CommandText;

            Parameter = new System.Collections.Generic.List<DataParameter>();
            for (int i = 0; i < cmd.Parameters.Count; i++)
            {
                var par = (IDataParameter)cmd.Parameters[i];
                // Only parameters whose name occurs in the SQL text, ignoring case, are kept. This
                // is a substring test, so @ID is also kept when the text contains only @IDRANGE.
                if (Sql.IndexOf(par.ParameterName,StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    Parameter.Add(new DataParameter(par));
                }
                
            }
        }


        public string Sql
        {
            get;
            set;
        }


        public System.Collections.Generic.List<DataParameter> Parameter
        {
            get;
            set;
        }
    }

    public class DataCommandQueue
    {
        public DataCommandQueue()
        {
            Commmands = new System.Collections.Generic.List<DataCommand>();
        }
        
        public System.Collections.Generic.List<DataCommand> Commmands
        {
            get;
            set;
        }
    }
    



    public class DataConnection : IDataConnection, IDisposable
    {
        private readonly IDbConnectionModul dbConnectionModul;
        private IDbConnection dbConn;
        private bool closedRegistered;



        public DataConnection(IDbConnection dbConn, IDbConnectionModul dbConnectionModul) 
        { 
            this.dbConn = dbConn;
            this.dbConnectionModul = dbConnectionModul;

            (dbConnectionModul as DbConnectionModulBase)?.RegisterConnectionOpened();
        }

        private void RegisterClosed()
        {
            // The flag makes the closed report happen at most once per instance, whether it is
            // reached from Dispose or from the finalizer.
            if (closedRegistered)
                return;

            closedRegistered = true;
            (dbConnectionModul as DbConnectionModulBase)?.RegisterConnectionClosed();
        }

        /// <summary>
        /// writeCmdQueue is passed on to the module unchanged, together with this instance's
        /// connection.
        /// </summary>
        public IDataTransaction GetDataTransaction(bool writeCmdQueue=false)
        {
            return dbConnectionModul.StartTransaction(dbConn, writeCmdQueue);
        }

        public DataTable GetSchema(string collectionName)
        {
            return dbConnectionModul.GetSchema(dbConn, collectionName);
        }


        public void Dispose()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        ~DataConnection()
        {
            // Do not change this code. Put clean-up code in 'Dispose(bool disposing)' method
            Dispose(disposing: false);
        }


        /// <summary>
        /// On the finalizer path only the closed report runs. The connection object is disposed and
        /// cleared only on an explicit Dispose, so a second Dispose finds it null and skips it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            RegisterClosed();
            if (disposing)
            {
                if (dbConn != null)
                {
                    dbConn.Dispose();
                    dbConn = null;
                }
            }
        }

    }
}
