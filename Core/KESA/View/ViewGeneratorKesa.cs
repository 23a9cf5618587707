/*
 * Starts the KESA sync window as the application's form; this generator creates no other views.
 */
using LorleVel;

namespace KESA.View;

public class ViewGeneratorKesa : ViewGeneratorBase
{
	public override void RunApplication(object dm)
	{
		Application.Run(new FormKesaSync(Ctrl));
	}

	protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
	{
		return null;
	}
}
