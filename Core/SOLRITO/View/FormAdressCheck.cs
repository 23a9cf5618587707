/*
 * Compares the local owner or Verfueger of the boiler record held in the shared sync state with
 * the matching contact from the database address, and records the user's choice in
 * data.SyncState.Ok. Both show methods call LoadValues first, which fills the labels and sets
 * personWc and personSolrito; the button handlers rely on those two fields. Each handler writes a
 * SolritoSyncResult, sets DialogResult itself and closes the form. Window position and size are
 * kept in the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SOLRITO.Engine;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using LorleVel;
using SharedViews;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.Helper;
using SOLRITO.View.Properties;
using SOLRITO.Engine.SolritoClients;

namespace SOLRITO.View;

/// <summary>
/// Maskenklasse zur Bestätigung einer Änderung durch die SOLRITO.
/// Vergleich werdende Person mit der Person in der WNR.
/// </summary>
public partial class FormAdressCheck : FormBase
{
    DataModuleSolrito data;
    EPersonendaten personWc;
    IKontaktType personSolrito;

    public FormAdressCheck()
    {
        InitializeComponent();
    }

    public FormAdressCheck(ControllerBase controller)
        : base(controller)
    {
        InitializeComponent();
        // The as cast leaves data null if the "SOLRITO" module has another type.
        data = controller.DataProvider.GetDataModul("SOLRITO") as DataModuleSolrito;
    }

    /// <summary>
    /// Zeigt die Maske im Modalmodus an.
    /// Die Bedienung des Hauptfensters ist dabei blockiert.
    /// </summary>
    public override bool ShowDlg()
    {
        LoadValues();

        return (ShowDialog() == DialogResult.OK);
    }

    public override void ShowForResult(object context, int request)
    {
        LoadValues();
        ShowDialog();
    }

    private void LoadValues()
    {
        // Reset first, so closing the window without a button leaves NoSync as the result.
        data.SyncState.Ok = SolritoSyncResult.NoSync;
        // With Message "Eigentümer" but no local Eigentuemer, the ?? falls back to Verfueger; any
        // other Message uses Verfueger directly.
        RecordKessel dataKessel = data.SyncState.Kessel;

        // Eigentümer vor Verfüger prüfen
        personWc = (data.SyncState.Message == "Eigentümer"
            ? dataKessel.Eigentuemer
            : dataKessel.Verfueger) ?? dataKessel.Verfueger;

        // A missing Hdbdatum yields null, which leaves the label empty.
        lbLastSync.Text = dataKessel.Hdbdatum?.ToString("dd.MM.yyyy HH:mm");
        lbChangeTyp.Text = data.SyncState.Message;

        LbObjekt.Text = dataKessel.Objekt;
        lbAnrede.Text = personWc.Anrede;
        lbName1.Text = personWc.Titelname;
        lbName2.Text = personWc.Name2;
        lbPlz.Text = personWc.Plz;
        lbOrt.Text = personWc.Ort;
        // House number and its suffix are joined without a space, e.g. "Hauptstr" + " " + "12" +
        // "a" gives "Hauptstr 12a".
        lbAdresse.Text = personWc.Strasse + " " + personWc.Hnr + personWc.Hnrtxt;

        // If the local owner is missing, the local Verfueger stands against the database owner,
        // as in the comparison that raised this check.
        personSolrito = data.SyncState.Message == "Eigentümer"
                ? data.SyncState.GisAdress.eigentuemer
                : data.SyncState.GisAdress.verfuegungsberechtigter;

        lbAktDatum.Text = personSolrito.aktualisierung?.zeitpunkt.ToString("dd.MM.yyyy HH:mm");
        // Without aktualisierung, both parts are null and the label shows " ()".
        lbAktName.Text = personSolrito.aktualisierung?.name + " (" + personSolrito.aktualisierung?.rolle + ")";

        lbSolritoAnrede.Text = personSolrito.anrede;
        lbSolritoName.Text = personSolrito.vorname + " " + personSolrito.nachname;
        lbSolritoName2.Text = personSolrito.firma;
        lbSolritoAdresse.Text = personSolrito.strasse + " " + personSolrito.hausnummer;
        lbSolritoPlz.Text = personSolrito.plz;
        lbSolritoOrt.Text = personSolrito.ort;

        // Comparisons with a null date are false, so neither icon shows if a date is missing or
        // both dates are equal.
        pictNewerSolrito.Visible = dataKessel.Hdbdatum < personSolrito.aktualisierung?.zeitpunkt;
        pictNewerWinchim.Visible = dataKessel.Hdbdatum > personSolrito.aktualisierung?.zeitpunkt;
    }

    private void btnTakeSolritoClick(object sender, EventArgs e)
    {
        // Copies the database contact into the local person before the result is set.
        StandortHandler.TakeSolritoAdresse(personWc, personSolrito);
        data.SyncState.Ok = SolritoSyncResult.ChangeAdress;

        DialogResult = DialogResult.OK;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        data.SyncState.Ok = SolritoSyncResult.NoSync;
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void btnTakeWinchimClick(object sender, EventArgs e)
    {
        data.SyncState.Ok = SolritoSyncResult.SetDataChanged;
        DialogResult = DialogResult.Ignore;

        if (personSolrito.aktualisierung != null)
            personSolrito.aktualisierung.rolle = "KEEP";
        Close();
    }

    protected override Point GetFormLocation()
    {
        return Settings.Default.AdrCheckLocation;
    }

    protected override Size GetFormSize()
    {
        return Settings.Default.AdrCheckSize;
    }

    protected override void SaveFormLocation()
    {
        Settings.Default.AdrCheckLocation = Location;

        // When maximized or minimized, RestoreBounds keeps the normal size, so that size is
        // stored.
        Settings.Default.AdrCheckSize =
            WindowState == FormWindowState.Normal
            ? Size
            : RestoreBounds.Size;

        Settings.Default.Save();
    }
}
