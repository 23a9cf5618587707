namespace PDF.Parser.Interfaces
{
    using ScriptEngine;
    using LorleVel;
    using MeldaVex.DBConnection;

    /// <summary>ISCParserData.
    /// </summary>
    public interface ISCParserData : IParserData, IDataModul, IScriptData
    {
        /// <summary>
        /// Get a Record.
        /// </summary>
        /// <param name="tablename">Tablename.</param>
        /// <param name="id">ID.</param>
        /// <returns>IRecBase.</returns>
        IRecBase? GetRecordWithID(string tablename, int? id);
    }
}
