using LorleVel;

namespace EIB.View;

public class ViewGeneratorEib : ViewGeneratorBase
{
	public override void RunApplication(object dm)
	{
		Application.Run(new FormEibSync(Ctrl));
	}

	/// <summary>View 1 (ControllerEib.SETTINGS) is the settings dialog; there is no other view.</summary>
	protected override IViewBase InternalCreateView(ControllerBase contr, int viewType)
	{
		return viewType == EIB.Controller.ControllerEib.SETTINGS ? new FormEibSettings(contr) : null;
	}
}
