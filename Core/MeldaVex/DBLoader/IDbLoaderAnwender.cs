/*
 * Loader exposing one current RecordAnwender and a RecordList of RecordAnwender entries.
 */
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader;
public interface IDbLoaderAnwender : IDbLoader
{
  RecordAnwender DieserAnwender { get; }
  RecordList<RecordAnwender> Anwender { get; }
}
