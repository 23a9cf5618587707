/*
 * Runs a FormInkSync as the main window; view creation always returns null.
 */
using System.Windows.Forms;
using LorleVel;

namespace INK.View {
    public class ViewGeneratorINK : ViewGeneratorBase {
        public override void RunApplication(object dm) {
            // Application.Run blocks until this form closes.
            Application.Run(new FormInkSync(Ctrl));
        }

        protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) {
            return null;
        }
    }
}
