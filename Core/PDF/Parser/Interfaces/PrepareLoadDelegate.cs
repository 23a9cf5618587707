namespace PDF.Parser.Interfaces
{
    using MeldaVex.DBConnection;

    /// <summary>
    /// PrepareLoadEventHandler.
    /// </summary>
    /// <param name="recList">RecordList.</param>
    /// <param name="trans">IDataTransaction.</param>
    public delegate void PrepareLoadDelegate(IRecordList recList, IDataTransaction trans);
}
