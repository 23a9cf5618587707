using System.Collections.Generic;

namespace MeldaVex.DBConnection;

/// <summary>
/// Represents an SQL command with its associated parameters and execution options.
/// </summary>
/// <remarks>Use this class to encapsulate SQL statements along with their parameter values and control how the
/// command is executed, especially in scenarios involving command queues. Properties such as Skip, IgnoreError,
/// and OmitCommandQueue provide fine-grained control over command execution behavior. This class is not thread-safe; if
/// used in a multi-threaded environment, synchronize access to its members to prevent data races.</remarks>
public class SqlCommand
{
    private bool skip;
    private string sql;
    private bool ignoreError;

    /// <summary>
    /// This instance is an empty command and would not be sent to database but could fill with parameter for following Commands
    /// </summary>
    public bool Skip
    {
        get { return skip; }
    }

    public string Sql
    {
        get { return sql; }
    }
    public SqlCommand()
    {

        Parameters = new List<SqlParameterData>();
        skip = false;
    }
    public SqlCommand(string sqlString)
    {
        Parameters = new List<SqlParameterData>();
        sql = sqlString;
        // Null or empty SQL marks the command as Skip. It then only carries parameters for
        // following commands and is not sent.
        skip = string.IsNullOrEmpty(sql);
    }
    public SqlCommand(string sqlString, bool ignoreErrors)
    {
        Parameters = new List<SqlParameterData>();
        sql = sqlString;
        ignoreError = ignoreErrors;
        skip = string.IsNullOrEmpty(sql);
    }

    /// <summary>
    /// True if an error was caused on executing on database
    /// </summary>
    public bool CausedError
    {
        get;
        set;
    }

    /// <summary>
    /// Ommit writing this comand in command queue
    /// </summary>
    public bool OmitCommandQueue
    {
        get;
        set;
    }

    /// <summary>
    /// Any error occured on executing database, write error to log but go on without aborting transaction
    /// </summary>
    public bool IgnoreError
    {
        get { return ignoreError; }
    }
    /// <summary>
    /// List of Parameter exchange data between code and database
    /// </summary>
    public List<SqlParameterData> Parameters
    {
        get;
    }

    /// <summary>
    /// Changed the sql string
    /// </summary>
    /// <param name="newSql"></param>
    public void ChangeSql(string newSql)
    {
        // Skip is not recomputed. A command built with empty SQL stays skipped after ChangeSql,
        // and one built with SQL is still not skipped if the new SQL is empty.
        sql = newSql;
    }
}
