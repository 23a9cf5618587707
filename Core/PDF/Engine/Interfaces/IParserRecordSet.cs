/*
 * Declares what the parser data object needs from each named record set: creating and cloning
 * records, tracking and resetting changes, saving them within a given data transaction, and
 * exposing the loaded list.
 */
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace PDF.Engine.Interfaces
{
    public interface IParserRecordSet : INamedItem
    {
        IRecBase GetNewRecord(int recNr, string parameter, bool createNew = false);
        IRecordList GetDbList { get; }
        bool DeleteNewRecords();
        Type GetRecordType();
        bool IsChanged { get; }
        void Reset();
        void AddClonedRecord(IRecBase recBase);
        bool Update(IDataTransaction trans);
        void SetChanged(IRec item);
        void HandleEvents();
    }
}
