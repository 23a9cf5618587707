using LorleVel;

namespace FTPTransfer.View;

/// <summary>
/// This is the Viewgenerator class.
/// </summary>
public class ViewGeneratorFtpTransfer : ViewGeneratorBase
{
    protected override IViewBase InternalCreateView(ControllerBase contr, int viewType) => throw new System.NotSupportedException();

    // Application starten
    public override void RunApplication(object dm)
    {
        // Blocks until the form closes, which happens when the controller reports status 10.
        System.Windows.Forms.Application.Run(
            new Engine.FoFtpTransfer(Ctrl));
    }
}
