/*
 * Chooses how a transfer runs: Produktion, Debug or DryRun.
 */
namespace INK.Engine
{
    public enum InkTransferMode
    {
        Produktion,
        Debug,
        DryRun
    }
}
