/*
 * Builds the sync program's windows and message boxes: RunApplication starts the message loop on
 * the main window, InternalCreateView builds the address and register check dialogs by view type,
 * and ShowMessage maps message kinds to WinForms message boxes.
 */
using System.Windows.Forms;
using LorleVel;
using SOLRITO.Controller;
using static LorleVel.UnitTypeDefs;

namespace SOLRITO.View
{
    /// <summary>Windows of the heating database sync: the main window and the two check dialogs.</summary>
    public class ViewGeneratorSOLRITO : ViewGeneratorBase
    {
        public override void RunApplication(object dm) => Application.Run(new FormSolritoSync(Ctrl));

        /// <summary>
        /// Any view type other than the two check dialogs yields null.
        /// </summary>
        protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) => viewType switch
        {
            ControllerSOLRITO.ViewAdressCheck => new FormAdressCheck(contr),
            ControllerSOLRITO.ViewAgwrCheck => new FormAgwrCheck(contr),
            _ => null,
        };

        public override bool ShowMessage(string message, string caption, MessageTyp messageTyp)
        {
            // Only a Yes/No question passes the user's answer back; every other kind returns true
            // once closed.
            if (messageTyp == MessageTyp.YesNo)
                return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            MessageBox.Show(message, caption, MessageBoxButtons.OK, messageTyp == MessageTyp.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
            return true;
        }
    }
}
