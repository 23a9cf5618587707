/*
 * Shows and edits the address-book fields of the view model's person and keeps the usage
 * checkboxes as a bit mask. Initialize must run before StoreFields, which dereferences the model
 * without a check.
 */
using PDF.ViewModel;
using LorleVel;
using QuaneNo.Base;

namespace PDF.View.Enhanced;

public partial class UcAdressbuch : UserControl
{
	private VmAdressbuch? frmModel;
	ControllerBase? ctrl;
	public UcAdressbuch()
	{
		InitializeComponent();
	}

	public void Initialize(ControllerBase controller, int viewId)
	{
		ctrl = controller;
		frmModel = ctrl.GetViewModel(viewId) as VmAdressbuch;
		if (frmModel == null)
			return; // nur möglich wenn das ViewModel noch nicht angelegt ist

		LoadFormFields();
	}


	internal void StoreFields()
	{
		// Does nothing when the person is not an address-book entry.
		if (frmModel!.Person is EAdressbuch fAdressbuch)
		{
			fAdressbuch.Eintragstyp = tbKategorie.Text;
			fAdressbuch.Bezeichnung = tbKennung.Text;
			// Each checkbox adds its own bit, e.g. Mitarbeiter and Lieferant give 1 + 16 = 17.
			fAdressbuch.Verwendung =
				(cbMitarbeiter.Checked ? 1 : 0) +
				(cbPruefer.Checked ? 2 : 0) +
				(cbInstallateur.Checked ? 4 : 0) +
				(cbFanghersteller.Checked ? 8 : 0) +
				(cbLieferant.Checked ? 16 : 0) +
				(cbBehoerde.Checked ? 32 : 0) +
				(cbGasversorger.Checked ? 64 : 0);
		}
	}


	private void LoadFormFields()
	{
		// The category choices are filled even when the person is not an address-book entry.
		foreach (EEingabe kategorie in frmModel!.Adressbuchkategorien)
		{
			tbKategorie.Items.Add(kategorie.Wert);
		}

		if (frmModel!.Person is not EAdressbuch fAdressbuch)
			return;

		tbKategorie.Text = fAdressbuch.Eintragstyp;
		tbKennung.Text = fAdressbuch.Bezeichnung;
		// Reverses StoreFields: a stored 17 checks only Mitarbeiter and Lieferant.
		cbMitarbeiter.Checked = (fAdressbuch.Verwendung & 1) == 1;
		cbPruefer.Checked = (fAdressbuch.Verwendung & 2) == 2;
		cbInstallateur.Checked = (fAdressbuch.Verwendung & 4) == 4;
		cbFanghersteller.Checked = (fAdressbuch.Verwendung & 8) == 8;
		cbLieferant.Checked = (fAdressbuch.Verwendung & 16) == 16;
		cbBehoerde.Checked = (fAdressbuch.Verwendung & 32) == 32;
		cbGasversorger.Checked = (fAdressbuch.Verwendung & 64) == 64;
	}
}
