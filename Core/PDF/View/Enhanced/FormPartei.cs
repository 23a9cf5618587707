/*
 * Edits party and person data in one dialog: the constructor loads the person into the view model
 * for its view id and passes the same controller and id to both user controls. Ok copies both
 * controls into the model before saving, and a failed save keeps the form open. Window position
 * and size persist in user settings.
 */
using BraneRa;
using PDF.ViewModel;
using PDF.ViewModel.ViewModels;
using SharedViews;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.View.Enhanced;

public partial class FormPartei : FormBase
{
	private VmPartei? frmModel;

	public FormPartei()
	{
	}


	public FormPartei(ControllerBase controller)
		: base(controller)
	{
		InitializeComponent();
		frmModel = controller.GetViewModel(GetViewId()) as VmPartei;
		frmModel?.LoadPerson();

		ucPerson.Initialize(controller, GetViewId());
		ucPartei.Initialize(controller, GetViewId());
	}

	protected sealed override int GetViewId()
	{
		return 10018;
	}


	private void btnOk_Click(object sender, EventArgs e)
	{
		// Both controls must write into the model before WriteData, or the loaded values would be
		// saved unchanged.
		ucPerson.StoreFields();
		ucPartei.StoreFields();

		if (frmModel!.WriteData() == false)
		{
			Ctrl.DisplayMessage("Fehler beim Speichern der Adressdaten:\n" + frmModel.ErrorMessage, "Fehler", LorleVel.UnitTypeDefs.MessageTyp.Fehler);
			return; // modless => lässt sich nicht schließen wenn die Daten nicht gespeichert werden konnten	...
		}

		Close();
		SingletonProvider<GlobalContentHolder>.Instance.ResultListener?.DoOnResult(null);
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
	}


	protected override Point GetFormLocation()
	{
		return PDF.View.Enhanced.Properties.Settings.Default.ParteiLocation;
	}

	protected override Size GetFormSize()
	{
		return PDF.View.Enhanced.Properties.Settings.Default.ParteiSize;
	}

	protected override void SaveFormLocation()
	{
		PDF.View.Enhanced.Properties.Settings.Default.ParteiLocation = this.Location;
		// RestoreBounds gives the normal size while the window is maximized or minimized.
		PDF.View.Enhanced.Properties.Settings.Default.ParteiSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
		PDF.View.Enhanced.Properties.Settings.Default.Save();
	}
}
