/*
 * Base view model holding the controller it was constructed with.
 */
namespace LorleVel
{
    public class ViewModelBase : IViewModel
    {
        public ViewModelBase(ControllerBase ctrl)
        {
            Ctrl = ctrl;
        }

        protected ControllerBase Ctrl { get; }
    }
}
