using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>An emission measurement; its boiler is the record that loaded it (RecordKessel.Messungen).</summary>
public class RecordMessung : EEmission, IMessung
{
    public IKessel Kessel => OwnerRecord as IKessel ?? MasterRecord as IKessel;

    public BrennstoffKoeffizienten Koeffizienten => Kessel?.Koeffizienten;
}
