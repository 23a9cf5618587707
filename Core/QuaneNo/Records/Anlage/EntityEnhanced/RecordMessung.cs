using MeldaVex.DBConnection;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;

namespace QuaneNo.Records.Anlage.EntityEnhanced;

/// <summary>An emission measurement; its boiler is the record that loaded it (RecordKessel.Messungen).</summary>
public partial class RecordMessung : EEmission, IMessung
{
    public IKessel Kessel => OwnerRecord as IKessel ?? MasterRecord as IKessel;

    public BrennstoffKoeffizienten Koeffizienten => Kessel?.Koeffizienten;

    public EmissionCalc CalcValue => new(this);

    /// <summary>A CO value in ppm as mg/m³.</summary>
    public float? EinheitenUmrechner(float ppm) => ((float?)ppm).CoToMg();

    /// <summary>The measured CO in mg/m³, related to the given reference oxygen.</summary>
    public float? GetCo(float o2Bezug) => CalcValue.CoBezug((int)o2Bezug).CoToMg();
}
