/*
 * Maps fuel state between the generated brennstoffType and SolritoInterfaces.BrstType in both
 * directions, each member going to the member of the same name, and neither method throws.
 */
namespace SOLRITO.Engine.ServiceRefSbg
{
  internal static class SbgHelper
  {
    internal static SolritoInterfaces.BrstType GetBrstType(brennstoffType brennstoff)
    {
      switch (brennstoff)
      {
        case brennstoffType.fest:
          return SolritoInterfaces.BrstType.fest;
        case brennstoffType.fluessig:
          return SolritoInterfaces.BrstType.fluessig;
        case brennstoffType.gasfoermig:
          return SolritoInterfaces.BrstType.gasfoermig;
      }
      // Any value outside the three named members, such as an out-of-range cast, falls back to
      // fest, and SetBrstType below does the same.
      return SolritoInterfaces.BrstType.fest;
    }

    internal static brennstoffType SetBrstType(SolritoInterfaces.BrstType brennstoff)
    {
      switch (brennstoff)
      {
        case SolritoInterfaces.BrstType.fest:
          return brennstoffType.fest;
        case SolritoInterfaces.BrstType.fluessig:
          return brennstoffType.fluessig;
        case SolritoInterfaces.BrstType.gasfoermig:
          return brennstoffType.gasfoermig;
      }
      return brennstoffType.fest;
    }
  }
}
