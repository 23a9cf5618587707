using System.Collections.Generic;

namespace MeldaVex.DBConnection;

/// <summary>
/// Represents a queue of SQL commands, with optional parameter assignment to all
/// commands in the queue.
/// </summary>
/// <remarks>All commands managed by the queue can receive the same parameters.</remarks>
public class SqlCommandQueue
{
    public SqlCommandQueue()
    {
        SqlCommands = new List<SqlCommand>();
    }

    /// <summary>
    /// Commands of the queue
    /// </summary>
    public List<SqlCommand> SqlCommands { get; }

    /// <summary>
    /// Add a parameter to all commands of the queue
    /// </summary>
    /// <param name="param"></param>
    public void AddParam(SqlParameterData param)
    {
        // Only commands already in the queue get the parameter, so add the commands first. All of
        // them share the same parameter instance.
        foreach (var command in SqlCommands)
        {
            command.Parameters.Add(param);
        }
    }

}
