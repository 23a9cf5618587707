/*
 * Selects dunning-stage invoices of one company through filter properties, sends them to a
 * collection service, and records the outcome of each invoice in the database. Every filter setter
 * clears the rechnungenGeladen flag, and the Rechnungen getter rebuilds the SQL condition and
 * reloads only when that flag is false. SyncToInk first checks the company's connector activation
 * and ICO customer. It then passes each invoice to SyncOneInvoice, which locks the record, calls
 * CreateInkInvoice (debtor, claim, invoice) and writes either the transfer result or the error
 * inside the same transaction. The service object is created lazily and dropped whenever
 * Spielwiese or the transfer mode changes, so its endpoint and dry-run flag follow the current
 * settings.
 */
using INK.Engine.Properties;
using LorleVel;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using RalbeDor;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace INK.Engine;

public class DataModuleInk : DataModulBase, IViewModel, IObserver
{
    private readonly IInkStamm inkStamm;
    /// <summary>
    /// Reused across loads: the Rechnungen getter clears it and changes its SQL condition and
    /// parameters in place.
    /// </summary>
    private readonly RecordList<RecordRechnung> rechnungen;
    private DateTime? bisDatum;
    private string bisKunde;
    private int? bisRechnr;
    private short firma;
    /// <summary>
    /// False means the current filter values have not been loaded yet; every filter setter that
    /// sees a changed value resets it.
    /// </summary>
    private bool rechnungenGeladen;
    private DateTime? vonDatum;
    private string vonKunde;
    private int? vonRechnr;
    /// <summary>
    /// Created on demand by CreateInkService; set to null to force a new instance built from the
    /// current Spielwiese and transfer mode.
    /// </summary>
    private InkService ink;
    private readonly ConsentStore consentStore;
    private bool spielwiese;
    private short jahr;
    /// <summary>
    /// Set by SyncToInk for the duration of a batch and cleared by StopSync; the loop checks it
    /// after each invoice.
    /// </summary>
    private bool running;
    private bool nurMitPdf;

    public bool Spielwiese
    {
        get { return spielwiese; }
        set
        {
            spielwiese = value;
            ink = null;                 // neu erzeugen mit geänderter Endpoint-Auflösung
        }
    }

    public bool Debug
    {
        // True only while inkStamm has debugging switched on (see ApplyTransferMode) and a debug
        // path could be resolved.
        get { return !string.IsNullOrEmpty(inkStamm?.DebugPath); }
    }

    /// <summary>Wes Geistes Kind die aktuelle Anbindung ist (nur Anzeige).</summary>
    public InkTransferMode TransferMode { get; private set; }

    /// <summary>Dreistufen-Zyklus Produktion → Debug → DryRun (Klick auf das Badge).</summary>
    public void CycleTransferMode()
    {
        // Cycle: Produktion becomes Debug, Debug becomes DryRun, and any other value goes back to
        // Produktion.
        TransferMode = TransferMode switch
        {
            InkTransferMode.Produktion => InkTransferMode.Debug,
            InkTransferMode.Debug => InkTransferMode.DryRun,
            _ => InkTransferMode.Produktion,
        };
        ApplyTransferMode();
    }

    /// <summary>Überträgt den Modus in Stamm-Debug/Endpoint und Dienst (neu erzeugen).</summary>
    private void ApplyTransferMode()
    {
        // Both Debug and DryRun switch the stamm module into debugging, so DebugPath becomes
        // available. Dropping ink makes the next CreateInkService read the new DryRun setting.
        inkStamm.SetDebug(TransferMode != InkTransferMode.Produktion);
        ink = null;
    }

    public short Jahr
    {
        set { jahr = value; }
        get { return jahr; }
    }

    public DataModuleInk(DbController cont) : base(cont)
    {
        // Options are read once and copied into the shared stamm module, so every user of that
        // module sees the version, discount days, flat-fee text and key set here.
        InkOptionen verz = new ((IDataOptionen)Controller.DataProvider.GetDataModul("Optionen"));
        inkStamm = (IInkStamm)Controller.DataProvider.GetDataModul("InkStamm");
        inkStamm.Version = verz.Programmversion;
        inkStamm.Skontotage = verz.Skontotage;
        inkStamm.PauschalText = verz.PauschalText;
        inkStamm.SerialKey = verz.SerialKey;
        jahr = verz.Jahr;
        rechnungen = new RecordList<RecordRechnung>(DbConn, TableFactoryINK.GetTableRechnungen(DevInfo.DbLoader.DbVersion));

        consentStore = new ConsentStore(DbConn);
    }

    public bool Running
    {
        get
        {
            return running;
        }
    }

    /// <summary>
    /// Selects the start date of operation.
    /// </summary>
    public DateTime? VonDatum 
    { 
        get => vonDatum; 
        set
        {
            if (vonDatum != value)
            {
                rechnungenGeladen = false;
            }
            vonDatum = value; 
        }
    }

    /// <summary>
    /// Selects the end date of operation.
    /// </summary>
    public DateTime? BisDatum
    {
        get => bisDatum;
        set
        {
            if (value == null)
            {
                bisDatum = null;
                return;
            }
            if (bisDatum != value)
            {
                rechnungenGeladen = false;
            }
            // Stores the end of the chosen day: AddHours(23.9) turns midnight into 23:54 (0.9 h =
            // 54 min), so R.Datum<=@Bisdatum includes that day. Assigning null clears the bound
            // without resetting the loaded flag.
            bisDatum = ((DateTime)value).AddHours(23.9);
        }
    }

    public string VonKunde
    {
        get { return vonKunde; }
        set
        {
            if (vonKunde != value)
            {
                rechnungenGeladen = false;
            }
            vonKunde = value;
        }
    }

    public string BisKunde
    {
        get { return bisKunde; }
        set
        {
            if (bisKunde != value)
            {
                rechnungenGeladen = false;
            }
            bisKunde = value;
        }
    }

    /// <summary>
    /// Selects the start invoice number of operation.
    /// </summary>
    public int? VonRechNr 
    { 
        get => vonRechnr;
        set
        {
            if (vonRechnr != value)
            {
                rechnungenGeladen = false;
            }
            vonRechnr = value; 
        }
    }
    /// <summary>
    /// Selects the end invoice number of operation.
    /// </summary>
    public int? BisRechNr
    {
        get => bisRechnr;
        set
        {
            if (bisRechnr != value)
            {
                rechnungenGeladen = false;
            }
            bisRechnr = value;
        }
    }

    public short Firma
    {
        set 
        {
            if (firma != value)
            {
                rechnungenGeladen = false;
            }
            firma = value; 
        }
        get { return firma; }
    }

    public bool NurMitPdf
    {
        set
        {
            if (nurMitPdf != value)
            {
                rechnungenGeladen = false;
            }
            nurMitPdf = value;
        }
        get { return nurMitPdf; }
    }

    public IList<short> GetFirmenliste
    {
        get 
        { 
            return inkStamm.GetFirmenliste; 
        }
    }
    /// <summary>
    /// Gets the invoices selected by the current filter.
    /// </summary>
    public RecordList<RecordRechnung> Rechnungen
    {
        get
        {
            // Filter priority: a non-null VonKunde wins, then a set BisDatum, then a set
            // BisRechNr, and only one range is applied. Every variant keeps Mahnstufe P or E, the
            // selected Firma and Uebernommen='J'.
            if (!rechnungenGeladen)
            {
                rechnungen.Clear();
                if (vonKunde != null)
                {
                    rechnungen.Table.SqlCondition = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Kunde>=@Vonkunde AND R.Kunde<=@Biskunde AND R.Uebernommen='J')";
                    rechnungen.Table.GetParameterByName("@Vonkunde").Value = vonKunde;
                    rechnungen.Table.GetParameterByName("@Biskunde").Value = bisKunde;
                }
                else if (BisDatum.HasValue)
                {
                    rechnungen.Table.SqlCondition = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Datum>=@Vondatum AND R.Datum<=@Bisdatum AND R.Uebernommen='J')";
                    rechnungen.Table.GetParameterByName("@Vondatum").Value = vonDatum;
                    rechnungen.Table.GetParameterByName("@Bisdatum").Value = bisDatum;
                }
                else if (BisRechNr.HasValue)
                {
                    rechnungen.Table.SqlCondition = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Rechnr>=@Vonrechnr AND R.Rechnr<=@Bisrechnr AND R.Uebernommen='J')";
                    rechnungen.Table.GetParameterByName("@Vonrechnr").Value = vonRechnr;
                    rechnungen.Table.GetParameterByName("@Bisrechnr").Value = bisRechnr;
                }
                else
                {
                    rechnungen.Table.SqlCondition = "WHERE ((M.Mahnstufe='P' OR M.Mahnstufe='E') AND R.Firma=@Firma AND R.Uebernommen='J')";
                }
                // A Jahr of 0 drops the year restriction; any other value appends AND R.JAHR=@Jahr
                // to whichever condition was chosen.
                if (Jahr != 0)
                {
                    rechnungen.Table.SqlCondition = rechnungen.Table.SqlCondition + " AND R.JAHR=@Jahr";
                    rechnungen.Table.GetParameterByName("@Jahr").Value = Jahr;
                }
                // The company parameter is set on every load because all four conditions reference
                // it.
                rechnungen.Table.GetParameterByName("@Firma").Value = firma;
                rechnungen.Load();
                if (NurMitPdf)
                {
                    RemoveRechnungenOhnePdf();                    
                }
                // Set only after loading and the optional PDF filtering, so an exception during
                // Load leaves the flag false and the next access retries.
                rechnungenGeladen = true;
            }
            return rechnungen;
        }
    }

    private void RemoveRechnungenOhnePdf()
    {
        // Without a configured PDF directory no file can be found, so every invoice is dropped
        // when NurMitPdf is on.
        if (string.IsNullOrEmpty(inkStamm.PdfPath))
        {
            rechnungen.Clear();
            return;
        }
        // Iterates a snapshot, so removing records does not disturb the enumeration.
        foreach (RecordRechnung r in rechnungen.ToList())
        {
            if (!File.Exists(InkHelper.GetPdfFileName(inkStamm, r)))
            {
                rechnungen.Remove(r);
            }
        }
    }

    public void Clear()
    {
        // Resets only the range filters; Firma, Jahr and NurMitPdf keep their values, and the next
        // Rechnungen access reloads.
        rechnungenGeladen = false;
        rechnungen.Clear();
        VonKunde = null;
        BisKunde = null;
        VonDatum = null;
        BisDatum = null;
        VonRechNr = null;
        BisRechNr = null;
    }

    public void NotifyStateChange(IPublisher sender)
    {
        // Called by the service instance, which CreateInkService registers with this object as
        // observer; the state is passed on unchanged under code 40002.
        object state = sender.GetState();
        InvokeDataChange(40002, state);
    }

    /// <summary>
    /// Synchronisiert einen einzelnen Datensatz mit dem Inkasso-Dienst.
    /// </summary>
    /// <param name="recRechnung">Die zu übermittelnde Rechnung</param>
    public void SyncToInk(RecordRechnung recRechnung)
    {
        if (!CheckLicence())
        {
            return;
        }
        // A.1: ohne aktivierten Connector wird nichts übermittelt.
        if (!CheckConsentActivated())
        {
            return;
        }
        // Single-invoice variant: it neither sets the running flag nor sends the start and end
        // notifications.
        SyncOneInvoice(recRechnung);
    }

    public void SyncToInk()
    {
        if (!CheckLicence())
        {
            return;
        }
        // A.1: ohne aktivierten Connector wird nichts übermittelt.
        if (!CheckConsentActivated())
        {
            return;
        }
        // Set before the loop so StopSync can end the batch. The finally block resets it and sends
        // 40004 even after an exception.
        running = true;
        try
        {
            InvokeDataChange(40003, null);
            InvokeDataChange(40002, rechnungen.Count + Resources.OK_01);
            // Iterates the list as last loaded and does not call the Rechnungen getter, so a
            // changed filter takes effect only after the list is read again.
            foreach (RecordRechnung r in rechnungen)
            {
                SyncOneInvoice(r);
                // Stops after the current invoice when StopSync has cleared running or the service
                // has set StopProcessing, for example after a failed debtor update in
                // CreateInkInvoice.
                if (!Running || (ink != null && ink.StopProcessing))
                {
                    InvokeDataChange(40002, Resources.PR_CANCEL);
                    break;
                }
            }
            // The ready message appears only when the loop ran to its end without either stop
            // condition.
            if (Running && !(ink != null && ink.StopProcessing))
            {
                InvokeDataChange(40002, Resources.PR_READY);
            }
            InvokeDataChange(10001, this);
        }
        finally
        {
            running = false;
            InvokeDataChange(40004, null);
        }
    }

    public void StopSync()
    {
        running = false;
    }   

    /// <summary>
    /// Prüft vor der Übermittlung, dass die aktuelle Firma aktiviert ist (Nachweis A.1)
    /// und einen ICO-Customer besitzt. Andernfalls wird keine Übermittlung durchgeführt.
    /// </summary>
    private bool CheckConsentActivated()
    {
        if (!IsConnectorActivated())
        {
            InvokeDataChange(-40002, "ICO-Connector für Firma " + Firma + " nicht aktiviert (A.1) – Übermittlung abgebrochen.");
            return false;
        }
        // ICO-Customer-Id der Firma sicherstellen. Idempotent.
        string info = EnsureIcoCustomer();
        // A non-null result is an error message; it is reported and nothing is transmitted.
        if (info != null)
        {
            InvokeDataChange(-40002, info);
            return false;
        }
        return true;
    }

    /// <summary>Aktivierungsstatus der gewählten Firma.</summary>
    public bool IsConnectorActivated()
    {
        // Checked for the currently selected Firma, so changing Firma between activation and sync
        // checks the new company.
        return consentStore.IsActivated(Firma);
    }

    /// <summary>Schreibt das Ergebnis der gemeinsamen Aktivierung in Stamm-Firma-Record.</summary>
    public bool StoreActivation(ConsentActivationResult result)
    {
        return consentStore.WriteActivation(Firma, result);
    }

    /// <summary>Firmennummer mit vollem Titelnamen, z.B. „Firma 34 – …“ (für die Anzeige).</summary>
    public string GetFirmaText()
    {
        QuaneNo.Records.RecPerson firma = inkStamm.GetFirma(Firma);
        string name = firma?.Titelname;
        // A name padded with spaces is trimmed after the dash; a null or blank name gives only
        // "Firma " plus the number.
        return string.IsNullOrWhiteSpace(name) ? ("Firma " + Firma) : ("Firma " + Firma + " – " + name.Trim());
    }

    /// <summary>
    /// Legt den ICO-Customer für die gewählte Firma an und speichert
    /// die Kundendaten (Customerid, Organizationid, Partnerid). Idempotent.
    /// Rückgabe null ohne Fehler, sonst die Fehlermeldung.
    /// </summary>
    public string EnsureIcoCustomer()
    {
        QuaneNo.Records.RecordFirma firma = inkStamm.GetFirma(Firma);
        if (firma == null)
        {
            return "Firma " + Firma + " wurde nicht gefunden.";
        }
        // An existing customer id ends the method with success, so repeated calls create nothing
        // new.
        if (!string.IsNullOrEmpty(firma.Ico_customer_id))
        {
            return null;
        }
        if (!CreateInkService())
        {
            return Resources.ERR_02;
        }
        // In dry-run mode a failed connection is tolerated, because nothing is actually sent.
        if (!ConnectToInkService() && !ink.DryRun)
        {
            return Resources.ERR_03;
        }
        CustomerRequest request = InkMapper.BuildCustomer(firma, inkStamm);
        if (string.IsNullOrEmpty(request.Email))
        {
            return Resources.ERR_04;
        }
        InkResult<CustomerResponse> resp = ink.CreateCustomer(request);
        // The dry-run check follows CreateCustomer, so the request still reaches the service. The
        // company stays without an id, so the next call goes through this path again.
        if (ink.DryRun)
        {
            // Testmodus: keinen Customer erzeugt → Firmendaten nicht anfassen.
            InvokeDataChange(40002, Resources.ERR_DRYRUN);
            return null;
        }
        if (!resp.Success || string.IsNullOrEmpty(resp.Data?.Id))
        {
            return resp.ErrorMessage ?? Resources.ERR_CREATECUSTOMER;
        }
        firma.Ico_customer_id = resp.Data.Id;
        firma.Ico_organization_id = resp.Data.OrganizationId;
        firma.Ico_partner_id = resp.Data.PartnerId;
        // StoreFirmaSettings also reloads the company list, so GetFirmaText below reads the
        // refreshed record.
        if (!inkStamm.StoreFirmaSettings(firma))
        {
            return Resources.ERR_STORE_ICO_DATA;
        }
        InvokeDataChange(40002, "ICO-Customer für " + GetFirmaText() + " angelegt (Id " + resp.Data.Id + ").");
        return null;
    }

    /// <summary>Speichert die CB-Case-Warranty zu einer Rechnung.</summary>
    public bool StoreCaseWarranty(RecordRechnung rechnung, DateTime? verzugSeit)
    {
        // Warranties are keyed by the invoice's payment reference via GetClaimId; CreateInkInvoice
        // later checks HasWarranty with the same key.
        return consentStore.WriteWarranty("CB_CASE_WARRANTY", GetClaimId(rechnung), verzugSeit);
    }

    /// <summary>Speichert die CB-Bulk-Warranty zu einer Rechnung.</summary>
    public bool StoreBulkWarranty(RecordRechnung rechnung, DateTime? verzugSeit)
    {
        return consentStore.WriteWarranty("CB_BULK_WARRANTY", GetClaimId(rechnung), verzugSeit);
    }

    /// <summary>Vorschlag „Verzug seit": die Fälligkeit der Rechnung.</summary>
    public DateTime? GetDefaultVerzugSeit(RecordRechnung rechnung)
    {
        return rechnung.Faellig;
    }

    /// <summary>
    /// ICO-Zahlungsreferenz der Rechnung.
    /// </summary>
    public static string GetClaimId(RecordRechnung rechnung)
    {
        return rechnung.Zahlungsreferenz;
    }

    /// <summary>
    /// Kapselt den Schreibzugriff pro Datensatz in einer Transaktion.
    /// Nur nach erfolgreicher Übermittlung wird das Ergebnis gespeichert, sonst der Fehler;
    /// eine bereits übermittelte Rechnung bleibt unverändert.
    /// </summary>
    private void SyncOneInvoice(RecordRechnung recRechnung)
    {
        using (IDataConnection dataCon = DbConn.OpenDataConnection())
        {
            using (IDataTransaction trans = dataCon.GetDataTransaction(false))
            {
                // If the lock fails, the error is set only on the in-memory record and nothing is
                // written to the database.
                if (!trans.LockRecord(recRechnung))
                {
                    SetSendError(recRechnung, Resources.ERR_LOCKED);
                    return;
                }
                bool result = CreateInkInvoice(recRechnung);
                // In dry-run mode the method returns before any write, whatever CreateInkInvoice
                // returned.
                if (ink != null && ink.DryRun)
                {
                    return;   // Dry-Run: nichts geschrieben → nichts zu speichern
                }
                if (result)
                {
                    StoreToDatabase(trans, recRechnung);
                }
                else if (string.IsNullOrEmpty(recRechnung.Ico_claim_id))
                {
                    StoreErrorToDb(trans, recRechnung);
                }
            }
        }
    }

    /// <summary>
    /// Sendet eine einzelne Rechnung an den Inkasso-Dienst: Debtor (Kunde) → Claim (Rechnung)
    /// → Rechnung (PDF-Upload bzw. manuell). Setzt im Erfolgsfall die
    /// Debtor-/Claim-Id im Datensatz.
    /// </summary>
    private bool CreateInkInvoice(RecordRechnung recRechnung)
    {
        // Announces the current record before any check, so listeners learn which invoice is being
        // processed.
        InvokeDataChange(40005, recRechnung);
        // An invoice that already has a claim id is skipped; it returns false, and the caller
        // writes nothing for it.
        if (!string.IsNullOrEmpty(recRechnung.Ico_claim_id))
        {
            InvokeDataChange(40002, "Bereits an ICO übermittelt (Claim " + recRechnung.Ico_claim_id + ") – übersprungen.");
            return false;   // abgeschlossener Eintrag, nicht doppelt übertragen
        }
        // Vollständig bezahlte Rechnung: kein Inkasso → nicht an ICO übergeben
        if (InkMapper.GetZahlungsstand(recRechnung).VollstaendigBezahlt)
        {
            SetSendError(recRechnung, "Rechnung ist bereits vollständig bezahlt – wird nicht an ICO übergeben.");
            return false;
        }
        // Requires a warranty stored under the invoice's payment reference (see StoreCaseWarranty
        // and StoreBulkWarranty).
        if (!consentStore.HasWarranty(GetClaimId(recRechnung)))
        {
            SetSendError(recRechnung, Resources.ERR_NOCONSENT);
            return false;
        }
        if (!CreateInkService())
        {
            SetSendError(recRechnung, Resources.ERR_02);
            return false;
        }
        if (!ConnectToInkService())
        {
            SetSendError(recRechnung, Resources.ERR_03);
        }
        // Whether this file exists decides later between a PDF upload and a manual invoice.
        FileInfo fileInfo = new FileInfo(InkHelper.GetPdfFileName(inkStamm, recRechnung));
        QuaneNo.Records.RecordFirma firmaRec = inkStamm.GetFirma(Firma);
        // Without a customer id the debtor keeps its mapped CustomerId and the claim is built with
        // null.
        string customerId = firmaRec?.Ico_customer_id;   // Sender/Creditor optional

        DebtorRequest debtor = InkMapper.BuildDebtor(recRechnung);
        if (!string.IsNullOrEmpty(customerId))
        {
            debtor.CustomerId = customerId;
        }
        // Vorhandene Debtor-Id zuerst nachschlagen → dann PATCH statt neuem POST
        string existingDebtorId = FindExistingDebtorId(recRechnung);

        // Dry-Run (Transfermodus DryRun): nur Payloads mitschneiden, nichts senden
        if (ink.DryRun)
        {
            if (string.IsNullOrEmpty(existingDebtorId))
            {
                ink.CreateDebtor(debtor);
            }
            else
            {
                ink.UpdateDebtor(existingDebtorId, InkMapper.BuildDebtorPatch(recRechnung));
            }
            // With no known debtor the claim uses the placeholder "DRYRUN", and so do the invoice
            // calls, because no real ids exist in this mode.
            ink.CreateClaim(InkMapper.BuildClaim(existingDebtorId ?? "DRYRUN", customerId));
            if (fileInfo.Exists)
            {
                ink.UploadInvoice("DRYRUN", fileInfo, InkMapper.BuildInvoice(recRechnung, firmaRec));
            }
            else
            {
                ink.CreateInvoiceManual("DRYRUN", InkMapper.BuildInvoice(recRechnung, firmaRec));
            }
            InvokeDataChange(40002, Resources.ERR_DRYRUN);
            return false;   // keine Speicherung, lokale Kopie unverändert
        }

        string debtorId;
        if (!string.IsNullOrEmpty(existingDebtorId))
        {
            debtorId = existingDebtorId;
            // A failed update is only reported; processing continues with the existing id unless
            // the service has set StopProcessing.
            InkResult<DebtorResponse> patched = ink.UpdateDebtor(debtorId, InkMapper.BuildDebtorPatch(recRechnung));
            if (!patched.Success)
            {
                InvokeDataChange(-40002, "Schuldner " + debtorId + " konnte nicht aktualisiert werden: " + patched.ErrorMessage);
                if (ink.StopProcessing)
                {
                    return false;   // fataler Verbindungsfehler: abbrechen statt gegen toten Dienst weiterzusenden
                }
            }
        }
        else
        {
            InkResult<DebtorResponse> debResp = ink.CreateDebtor(debtor);
            // A new debtor must come back with an id; otherwise the invoice fails before any claim
            // is created.
            if (!debResp.Success || string.IsNullOrEmpty(debResp.Data?.Id))
            {
                SetSendError(recRechnung, debResp.ErrorMessage ?? Resources.ERR_CREATE_DEBTOR);
                return false;
            }
            debtorId = debResp.Data.Id;
        }
        InkResult<ClaimResponse> claimResp = ink.CreateClaim(InkMapper.BuildClaim(debtorId, customerId));
        if (!claimResp.Success || string.IsNullOrEmpty(claimResp.Data?.Id))
        {
            SetSendError(recRechnung, claimResp.ErrorMessage ?? Resources.ERR_CREATE_CLAIM);
            return false;
        }
        // With the PDF present it is uploaded; otherwise the invoice data are sent without a file.
        InkResult<InvoiceResponse> invResp = fileInfo.Exists
            ? ink.UploadInvoice(claimResp.Data.Id, fileInfo, InkMapper.BuildInvoice(recRechnung, firmaRec))
            : ink.CreateInvoiceManual(claimResp.Data.Id, InkMapper.BuildInvoice(recRechnung, firmaRec));
        if (!invResp.Success)
        {
            SetSendError(recRechnung, invResp.ErrorMessage ?? Resources.ERR_UPLOAD_CLAIM);
            return false;
        }
        // The ids are set only in memory here; SyncOneInvoice persists them through
        // StoreToDatabase.
        recRechnung.Ico_debtor_id = debtorId;
        recRechnung.Ico_claim_id = claimResp.Data.Id;
        InvokeDataChange(40002, Resources.OK_01);
        // Übermitteltes PDF wird nicht mehr benötigt
        if (fileInfo.Exists)
        {
            // The file is deleted as soon as the service has accepted the invoice, before
            // SyncOneInvoice writes to the database.
            fileInfo.Delete();
        }
        return true;
    }

    private void SetSendError(RecordRechnung recRechnung, string message)
    {
        // Status and message live on the record; they reach the database only through
        // StoreErrorToDb.
        recRechnung.Eibstatus = 2;                  // eib.SenderError
        recRechnung.Eibmessage = message;
        InvokeDataChange(-40002, message);
    }

    /// <summary>
    /// Verbindet die gewählte Firma zum Inkasso-Dienst.
    /// </summary>
    /// <returns>True wenn erfolgreich, sonst false</returns>
    private bool ConnectToInkService()
    {
        // GetZugangsdaten throws for a company that has no entry in the stamm dictionary.
        Zugangsdaten zugangsdaten = inkStamm.GetZugangsdaten(Firma);
        return ink.ConnectToWebService(zugangsdaten);
    }

    private string FindExistingDebtorId(RecordRechnung recRechnung)
    {
        TableDescription td = TableFactoryINK.GetTableDebtorId();
        td.GetParameterByName("@Firma").Value = Firma;
        td.GetParameterByName("@Kunde").Value = recRechnung.Kunde;
        // The as-cast turns a missing row or a DBNull result into null.
        return DbConn.ExecuteScalar(td) as string;
    }

    private bool CheckLicence()
    {
        return true;
    }
    /// <summary>
    /// Stores the transfer result in the database.
    /// </summary>
    /// <param name="trans">The transaction object.</param>
    /// <param name="d">The invoice record.</param>
    private void StoreToDatabase(IDataTransaction trans, RecordRechnung d)
    {
        // Writes both ids and marks the invoice 'C'; null ids are sent as DBNull.
        var cmd = new SqlCommand("UPDATE Rechnung SET ICO_DEBTOR_ID=@deb, ICO_CLAIM_ID=@claim, Rechnungart='C' WHERE ID=@Id");
        cmd.Parameters.Add(new SqlParameterData("@deb", System.Data.DbType.String, d.Ico_debtor_id ?? (object)DBNull.Value));
        cmd.Parameters.Add(new SqlParameterData("@claim", System.Data.DbType.String, d.Ico_claim_id ?? (object)DBNull.Value));
        cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, d.Id));
        bool result = trans.ExecuteCommand(cmd);

        // Inkasso-Betrag/-Spesen für die übergebene Rechnung setzen
        if (result)
        {
            InkZahlungsstand stand = InkMapper.GetZahlungsstand(d);
            // Runs only after the first update succeeded; amount and charges come from the
            // invoice's current open balance as computed by InkMapper.
            string sql = "EXECUTE PROCEDURE SETINKASSO (@Id, @Betrag, @Spesen, 195)";
            SqlCommand cmdInkasso = new SqlCommand(sql);
            cmdInkasso.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, d.Id));
            cmdInkasso.Parameters.Add(new SqlParameterData("@Betrag", System.Data.DbType.Decimal, stand.OffenerBetrag));
            cmdInkasso.Parameters.Add(new SqlParameterData("@Spesen", System.Data.DbType.Decimal, stand.OffeneSpesen));
            result = trans.ExecuteCommand(cmdInkasso);
        }

        if (!result)
        {
            // If either command fails, the transaction is rolled back and Rechnungart stays
            // unchanged in memory, while the ids set by CreateInkInvoice remain on the record.
            trans.Rollback();
            return;
        }
        d.Rechnungart = "C";
    }

    private void StoreErrorToDb(IDataTransaction trans, RecordRechnung d)
    {
        var cmd = new SqlCommand("UPDATE Rechnung SET Rechnungart='E', Eibstatus=@Eibstatus, Eibmessage=@Eibmessage WHERE ID=@Id");
        // A null Eibstatus is sent as 0; the message parameter is declared with size 255.
        cmd.Parameters.Add(new SqlParameterData("@Eibstatus", System.Data.DbType.Int16, 0, d.Eibstatus.GetValueOrDefault()));
        cmd.Parameters.Add(new SqlParameterData("@Eibmessage", System.Data.DbType.String, 255, d.Eibmessage));
        cmd.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, d.Id));
        if(!trans.ExecuteCommand(cmd))
        {
            trans.Rollback();
            return;
        }
        d.Rechnungart = "E";
    }

    /// <summary>
    /// Erzeugt die Dienstinstanz (Produktiv-Endpoint bzw. Testumgebung je nach Spielwiese).
    /// </summary>
    private bool CreateInkService()
    {
        if (ink == null)
        {
            // DryRun is fixed when the service is created from TransferMode. Registering this
            // object as observer routes service state to NotifyStateChange.
            ink = InkMaker.CreateInkService(inkStamm, Spielwiese);
            ink.DryRun = TransferMode == InkTransferMode.DryRun;
            ink.RegisterObserver(this);
        }
        return ink != null;
    }
    class InkOptionen
    {
        public InkOptionen(IDataOptionen dmOptionen)
        {
            Programmversion = dmOptionen.GetStrOption("UPD_VERSION");
            // Falls back to 7 when the option is missing or not an integer: "10" gives 10, "abc"
            // gives 7.
            Skontotage = int.TryParse(dmOptionen.GetStrOption("SKONTO_TAGE"), out int tage) ? tage : 7;
            // Falls back to the current year; a parsed int is narrowed to short by an unchecked
            // cast.
            Jahr = (short)(int.TryParse(dmOptionen.GetStrOption("JAHR"), out int jahr) ? jahr : DateTime.Today.Year);
            PauschalText = dmOptionen.GetStrOption("BEZPAUSCHALE");
            SerialKey = dmOptionen.GetStrOption("SERIALKEY");
        }
        public string SerialKey { get; }
        public string Programmversion { get; }
        public int Skontotage { get; }
        public short Jahr { get; }
        public string PauschalText { get; }
    }
}
