/*
 * Starts the mail sender's main form, builds settings and preview dialogs by view type, and turns
 * message types into message boxes. View types other than the three handled ones yield null.
 */
using System.Windows.Forms;
using MAILController;
using MAILTypes;
using LorleVel;
using static LorleVel.UnitTypeDefs;

namespace MAIL.View;

public class ViewGeneratorMail : ViewGeneratorBase
{
  /// <summary>
  /// The dm argument is not used; Ctrl passes through an as cast, so it arrives as null if it is
  /// not a ControllerMailSender.
  /// </summary>
  public override void RunApplication(object dm) => Application.Run(new FormMailSender(Ctrl as ControllerMailSender));

  protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
  {
    switch (viewType)
    {
      // The config view opens the settings; both previews open a FormPreview, fed by the mail
      // handler or by Dms respectively as the PDF source.
      case UnitMailDefs.MAIL_OPEN_CONFIG:
        return new FormMailSettings(contr);
      case UnitMailDefs.MAIL_PREVIEW:
        // Both preview cases cast contr directly, which throws InvalidCastException if contr is
        // not a ControllerMailSender.
        return new FormPreview(contr as ControllerMailSender, ((ControllerMailSender)contr).MailHandler);
      case UnitMailDefs.MAIL_DMSPREVIEW:
        return new FormPreview(contr as ControllerMailSender, ((ControllerMailSender)contr).Dms);
      default:
        return null;
    }
  }

  public override bool ShowMessage(string message, string caption, MessageTyp messageTyp)
  {
    // Only YesNo reports a choice: true for OK, false for Cancel or closing the box; every other
    // type, unknown ones included, returns true.
    switch (messageTyp)
    {
      case MessageTyp.Warning:
        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return true;
      case MessageTyp.Information:
        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return true;
      case MessageTyp.YesNo:
        return MessageBox.Show(message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
      case MessageTyp.Error:
        MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return true;
      default:
        return true;
    }
  }
}
