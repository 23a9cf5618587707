/*
 * Gives a data module access to its current measurement and measurement data, plus device lookups
 * by id and chosen interface.
 */
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace QuaneNo.Records.Anlage.MessungHandler
{
  public interface IDataModulMessungen : IDataModul
  {
    RecordMessung Messung { get; }

    DatenMessungen DatenMessungen { get; set; }

    List<RecordMessgeraet> GetMessgeraetNachId(int id);
    List<int> GetMessgeraetSchnittstelle(int? chosen);

    string GetDeviceConstants(int? messgeraetId);
  }
}
