/*
 * Edits person data alone with the same flow as the party dialog: the constructor loads the person
 * into the view model for its view id and initializes the single user control. Ok copies the
 * control into the model and saves, and only a successful save closes the form and notifies the
 * global result listener with null.
 */
using BraneRa;
using PDF.ViewModel;
using PDF.ViewModel.ViewModels;
using SharedViews;
using LorleVel;
using MeldaVex.DBConnection;

namespace PDF.View.Enhanced;

public partial class FormPerson : FormBase
{
	private VmPerson? frmModel;

	public FormPerson()
	{
	}

	public FormPerson(ControllerBase controller)
		: base(controller)
	{
		InitializeComponent();
		frmModel = controller.GetViewModel(GetViewId()) as VmPerson;
		frmModel?.LoadPerson();

		ucPerson.Initialize(controller, GetViewId());
	}

	protected sealed override int GetViewId()
	{
		return 10021;
	}

	private void btnOk_Click(object sender, EventArgs e)
	{
		// Copies the inputs into the model first, so WriteData saves the edited values.
		ucPerson.StoreFields();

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
		return PDF.View.Enhanced.Properties.Settings.Default.PersonLocation;
	}

	protected override Size GetFormSize()
	{
		return PDF.View.Enhanced.Properties.Settings.Default.PersonSize;
	}

	protected override void SaveFormLocation()
	{
		PDF.View.Enhanced.Properties.Settings.Default.PersonLocation = this.Location;
		// Stores the normal-state size even when the window is maximized or minimized.
		PDF.View.Enhanced.Properties.Settings.Default.PersonSize = this.WindowState == FormWindowState.Normal ? this.Size : this.RestoreBounds.Size;
		PDF.View.Enhanced.Properties.Settings.Default.Save();
	}
}
