/*
 * Translates the fuel-state enum in both directions between the service type brennstoffType and
 * SolritoInterfaces.BrstType, matching the three states fest, fluessig and gasfoermig by name.
 */
namespace SOLRITO.Engine.ServiceRefNoe
{
    /// <summary>
    /// Internal Helper-Methoden für Konvertierung
    /// </summary>
    public static class NoeHelper
    {
        internal static SOLRITO.Engine.SolritoInterfaces.BrstType GetBrstType(brennstoffType brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffType.fest: return SOLRITO.Engine.SolritoInterfaces.BrstType.fest;
                case brennstoffType.fluessig: return SOLRITO.Engine.SolritoInterfaces.BrstType.fluessig;
                case brennstoffType.gasfoermig: return SOLRITO.Engine.SolritoInterfaces.BrstType.gasfoermig;
            }
            // A value outside the three cases, such as an undefined number cast to the enum, falls
            // back to fest here and in SetBrstType, so a round trip never fails but may not keep
            // the input.
            return SOLRITO.Engine.SolritoInterfaces.BrstType.fest;
        }

        internal static brennstoffType SetBrstType(SOLRITO.Engine.SolritoInterfaces.BrstType brennstoff)
        {
            switch (brennstoff)
            {
                case SOLRITO.Engine.SolritoInterfaces.BrstType.fest: return brennstoffType.fest;
                case SOLRITO.Engine.SolritoInterfaces.BrstType.fluessig: return brennstoffType.fluessig;
                case SOLRITO.Engine.SolritoInterfaces.BrstType.gasfoermig: return brennstoffType.gasfoermig;
            }
            return brennstoffType.fest;
        }

    }
}
