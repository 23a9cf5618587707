namespace MeldaVex.DBConnection
{
    /// <summary>
    /// The open transaction a record's DoBeforePost / DoAfterPost writes through.
    /// </summary>
    public interface IWorkingDataTransaction : IDataTransaction
    {
    }
}
