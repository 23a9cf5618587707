using LorleVel;

namespace PDF.Engine.Interfaces
{
    /// <summary>
    /// Price calculation module ("DataPreisberechnung"); the controller recalculates it with
    /// action 75 before TOTALBRUTTO is read.
    /// </summary>
    public interface IPreise : IDataModul
    {
        double? Brutto { get; }
    }
}
