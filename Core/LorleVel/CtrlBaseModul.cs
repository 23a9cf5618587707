/*
 * Base for data modules that keep the controller passed at construction.
 */
namespace LorleVel
{
    public abstract class CtrlBaseModul : IDataModul
    {
        protected CtrlBaseModul(ControllerBase cont)
        {
            Ctrl = cont;
        }
        protected ControllerBase Ctrl { get; }
    }


}
