/*
 * WinForms view side of the Google sync: it runs FormGoogleSync as the program's main form and
 * shows messages through MHWinExtensions.
 */
using System.Windows.Forms;
using LorleVel;
using MeldaVex.PlattformExtensions;

namespace GOOGLESync.View {
    public class ViewGeneratorGoogleSync : ViewGeneratorBase {
        public override void RunApplication(object dm) {
            // Blocks until the main form closes.
            Application.Run(new FormGoogleSync(Ctrl));
        }

        protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) {
            // The program has no other views.
            return null;
        }

        public override bool ShowMessage(string message, string caption, UnitTypeDefs.MessageTyp messageTyp) {
            // True only when the user answers OK or Yes; any other answer, such as Cancel or No,
            // gives false.
            return MHWinExtensions.ShowMessage(message, caption, messageTyp) is UnitTypeDefs.DlgResult.OK or UnitTypeDefs.DlgResult.YES;
        }
    }
}
