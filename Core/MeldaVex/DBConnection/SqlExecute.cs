using LorleVel;

namespace MeldaVex.DBConnection;

/// <summary>
/// Represents an executable SQL command with additional metadata for controlling execution state, order, and conditional
/// logic.
/// </summary>
/// <remarks>Use the SqlExecute class to manage how SQL commands are executed, particularly when orchestrating
/// migrations or dependent updates. The properties allow control over when and how a command runs.</remarks>
public class SqlExecute
{
    /// <summary>
    /// For object initializers. Command stays null, Order is 0 and there is no condition until they
    /// are set.
    /// </summary>
    public SqlExecute()
    { }

    /// <summary>
    /// Initializes a new instance of the SqlExecute class with the specified SQL command, update state, and execution
    /// order.
    /// </summary>
    /// <param name="command">The SQL command to be executed. This string should contain the complete SQL statement intended for execution.</param>
    /// <param name="state">The update state that indicates how the command should be processed.</param>
    /// <param name="order">The execution order value that determines the sequence in which multiple commands are run.</param>
    public SqlExecute(string command, UpdateStates state) : this(command, state, 0)
    { }

    public SqlExecute(string command, UpdateStates state, int order)
    {
        Command = command;
        State = state;
        Order = order;
    }

    /// <summary>
    /// Initializes a new instance of the SqlExecute class with the specified SQL command, update state, execution order,
    /// and conditional execution delegate.
    /// </summary>
    /// <param name="command">The SQL command to be executed as part of this instance.</param>
    /// <param name="state">The update state that determines how the command affects the target data.</param>
    /// <param name="order">The execution order value that determines the sequence in which this command is executed relative to other
    /// commands.</param>
    /// <param name="conditionDelegate">A delegate that evaluates whether the command should be executed, based on the current execution context.</param>
    public SqlExecute(string command, UpdateStates state, int order, SqlExecuteCondition conditionDelegate)
    {
        Command = command;
        State = state;
        Order = order;
        // The condition is only stored here. It is not evaluated by this class and may be null.
        ConditionDelegate = conditionDelegate;
    }

    public UpdateStates State
    {
        get;
        set;
    }

    public string Command
    {
        get;
        set;
    }

    /// <summary>
    /// Lower and higher values carry meaning only for code that sorts by them; this class does not
    /// sort.
    /// </summary>
    public int Order
    {
        get;
        set;
    }


    public SqlExecuteCondition ConditionDelegate
    {
        get;
        set;

    }
}
