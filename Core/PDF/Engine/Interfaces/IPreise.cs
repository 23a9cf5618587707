using LorleVel;

namespace PDF.Engine.Interfaces
{
    /// <summary>
    /// Price calculation module ("DataPreisberechnung"); the controller recalculates it with
    /// action VIEW_PREISE before TOTALBRUTTO is read.
    /// </summary>
    public interface IPreise : IDataModul
    {
        double? Brutto { get; }
    }
}
