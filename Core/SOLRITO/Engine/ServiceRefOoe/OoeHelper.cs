namespace SOLRITO.Engine.ServiceRefOoe
{
    /// <summary>Fuel kinds between the OÖ service and the shared interfaces.</summary>
    internal static class OoeHelper
    {
        internal static SolritoInterfaces.BrstType GetBrstType(brennstoffType brennstoff) => brennstoff switch
        {
            brennstoffType.fluessig => SolritoInterfaces.BrstType.fluessig,
            brennstoffType.gasfoermig => SolritoInterfaces.BrstType.gasfoermig,
            _ => SolritoInterfaces.BrstType.fest,
        };

        internal static brennstoffType SetBrstType(SolritoInterfaces.BrstType brennstoff) => brennstoff switch
        {
            SolritoInterfaces.BrstType.fluessig => brennstoffType.fluessig,
            SolritoInterfaces.BrstType.gasfoermig => brennstoffType.gasfoermig,
            _ => brennstoffType.fest,
        };
    }

    /// <summary>Record values as the OÖ service names them.</summary>
    internal static class SolritoConvertOoe
    {
        /// <summary>The record's fuel kind F, Ö or G; anything else is not a valid fuel kind.</summary>
        internal static brennstoffType ConvertBrennstoffArt(string v) => v switch
        {
            "F" => brennstoffType.fest,
            "Ö" => brennstoffType.fluessig,
            "G" => brennstoffType.gasfoermig,
            _ => throw new SolritoException("Brennstoffangabe ungültig: " + v),
        };
    }
}
