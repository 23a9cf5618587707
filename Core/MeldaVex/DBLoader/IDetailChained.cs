/*
 * Detail source that also holds one chained record, set from a foreign record and saved inside a
 * transaction.
 */
using System;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public interface IDetailChained<T> : IDetail<T>
{
  T ChainedRecord { get; }
  void SetChainedRecord(IRecBase foreignRec, Int16? termintyp);
  void SaveChainedRecord(IRecBase foreignRec, IDataTransaction transaction);
}
