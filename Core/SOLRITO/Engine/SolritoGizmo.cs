/*
 * Synchronises local heating-appliance records and their exhaust measurements with the SOLRITO
 * service, through an IHclGizmo client that each subclass creates in CreateHcl. For each record,
 * SyncKesselAsync first runs WriteAnlageAsync, which looks the installation up, takes it over or
 * checks it, and saves it, with retries for GIS addresses and partner numbers. It then saves the
 * data sheet and imports each measurement. The record's status fields (Hdbstatus, Hdbdatum,
 * Hdberrmess, SolritoStartStatus, AnlageZuerstInSolritoErfasst, GisCheckOk, GisChanged) carry
 * state from one step to the next and decide which steps are skipped. The reverse path,
 * GetChanges, then GetAnlageDatenblatt, then WriteToWinchim, pulls remote changes into local
 * records. Calls that fall back to CurrentlyConnected for the district need a successful
 * ConnectToWebService first.
 */
using SOLRITO.Engine.SolritoClients;
using SOLRITO.Engine.SolritoInterfaces;
using BraneRa;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Base.Common;
using QuaneNo.Records.Anlage;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using static SOLRITO.Engine.SolritoClients.SolritoBase;
using SOLRITO.Engine.Helper;

namespace SOLRITO.Engine
{
    /// <summary>
    /// Subclasses provide the service-specific parts: building requests, searching, importing
    /// measurements and mapping the data sheet. The shared control flow and status handling live
    /// here.
    /// </summary>
    public abstract class SolritoGizmo : SOLRITO.Engine.SolritoClients.SolritoBase
    {
        /// <summary>
        /// Created once in the constructor by the subclass's CreateHcl and owned by this instance;
        /// Dispose(true) releases it.
        /// </summary>
        private readonly IHclGizmo? hcl;
        /// <summary>
        /// Credentials returned by the last successful Connect call. Their Kehrgebiet serves as the
        /// district for data-sheet calls when a record has no Hdbbetrieb of its own.
        /// </summary>
        private Zugangsdaten? currentlyConnected;

        protected IHclGizmo? Hcl => hcl;
        protected Zugangsdaten? CurrentlyConnected => currentlyConnected;
        /// <summary>
        /// CreateHcl is a virtual call made from the base constructor, so an override runs before
        /// the subclass's own constructor body and cannot rely on fields that body sets.
        /// </summary>
        internal SolritoGizmo(ISolritoStamm hdbstamm, bool spielwiese) : base(hdbstamm, spielwiese)
        {
            hcl = CreateHcl(hdbstamm);
        }

        /// <summary>
        /// The client is released only on explicit disposal (disposing true), not when called from
        /// a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                hcl?.Dispose();
            }
        }

        /// <summary>
        /// The debug mode is passed both to the base and to the client, so service calls and local
        /// state reporting log at the same level.
        /// </summary>
        public override void SetDebug(DebugModeType debugmode)
        {
            base.SetDebug(debugmode);
            Hcl?.SetDebugMode(debugmode);
        }

        /// <summary>
        /// Null credentials are reported as a missing client number and rejected before the base
        /// check runs. After the base accepts, the client's Connect decides the result: true only
        /// when it returns credentials. A thrown exception is reported as a login failure with the
        /// user name and gives false, so callers see a bool and never an exception from the client.
        /// </summary>
        public override bool ConnectToWebService(Zugangsdaten zugangsdaten, SyncModus syncMode)
        {
            if (zugangsdaten == null)
            {
                NotifyStateChange(Anfangspunkt.Anmeldung, Endpunkt.Mandantennummer_Fehlt, "Keine Firma angegeben!");
                return false;
            }

            if (!base.ConnectToWebService(zugangsdaten, syncMode))
            {
                return false;
            }

            try
            {

                // A null return from Connect makes the method return false and also clears the
                // stored connection, so later district fallbacks read a null CurrentlyConnected.
                currentlyConnected = hcl.Connect(zugangsdaten);
                return currentlyConnected != null; ;
            }
            catch (Exception)
            {
                NotifyStateChange(Anfangspunkt.Anmeldung, Endpunkt.Anmeldung_Nicht_Moeglich, "Anmeldung an der Heizungsdatenbank nicht möglich.",
                    $"Benutzer: {zugangsdaten.User}");
                return false;
            }
        }

        protected abstract IHclGizmo CreateHcl(ISolritoStamm hdbstamm);
        protected abstract bool FillAnlage(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest? rq);
        protected abstract IAnlageDatenblattSpeichernRequest FillAnlagenDatenblatt(RecordKessel d);
        protected abstract Task<bool> AbgasmessungImport(RecordMessung d, string anlagenNr);
        protected abstract Task<IAnlageResponse?> AnlageSuchenAsync(RecordKessel d);
        protected abstract bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType? anlagetype, RecordKessel d);

        /// <summary>
        /// Handles one record in a fixed order: installation, then data sheet, then measurements.
        /// Each later stage runs only if the earlier one returned true. Inside the measurement
        /// loop, ok is overwritten on every pass, so the result reflects only the last measurement.
        /// For example, with two measurements where the first fails and the second succeeds, the
        /// method returns true and AlleMessungenOk is true. With no measurements, ok stays at the
        /// data-sheet result.
        /// </summary>
        public override async Task<bool> SyncKesselAsync(RecordKessel d)
        {
            // The progress counter is advanced before any work, so it counts every record
            // attempted, including those that fail or are skipped.
            SolritoSyncState.CurrentPos++;
            NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Vorschub, "Kesseldaten vorbereiten", "", d: d);

            bool ok;
            ok = await WriteAnlageAsync(d);
            if (ok)
            {
                // Records without access to the SOLRITO entry skip the data sheet but still send
                // measurements.
                if (d.Hdbstatus != SolritoStateInfo.NichtVerbunden)
                {
                    ok = await WriteAnlageDatenblatt(d);
                }

                if (ok)
                {
                    foreach (var messung in d.Messungen)
                    {
                        // Measurements are imported under the record's Anlnr, which
                        // WriteAnlageAsync or the lookup may have just assigned.
                        ok = await AbgasmessungImport(messung, d.Anlnr!);
                        if (ok)
                        {
                            // After each successful import the record takes over that
                            // measurement's Frei15. When the import goes through
                            // AbgasmessungSpeichernAsync, that is the service URL, so the record
                            // ends up with the URL of the last successful measurement.
                            d.Frei15 = messung.Frei15;
                        }
                    }

                    // Set only when both the installation and the data sheet succeeded; otherwise
                    // the previous value is kept.
                    d.AlleMessungenOk = ok;
                }

            }

            return ok;
        }

        /// <summary>
        /// Passes straight through to the client; no status or notification handling happens here.
        /// </summary>
        public override Task<IAnlageType?> GetAnlage(string anlagennummer, string kehrgebiet)
        {
            return Hcl.GetAnlage(anlagennummer, kehrgebiet);
        }

        /// <summary>
        /// Empty hook: nothing runs after a sync unless a subclass overrides it.
        /// </summary>
        public override void FinishSync()
        {
        }

        /// <summary>
        /// The default false makes StoreSolritoInfo set AbgleichOK without looking at the giscode.
        /// Subclasses return true to hold records without a GIS code in GisUeberpruefung.
        /// </summary>
        protected virtual bool MakeGisCheck()
        {
            return false;
        }

        /// <summary>
        /// Saves the local data sheet. SOLRITO data are first merged in (only for installations
        /// taken over from the service), then FillAnlagenDatenblatt builds the request and the
        /// client sends it. Every failure writes a message to the record and sends a notification,
        /// except a null request, which returns false silently. Exceptions from merging, building
        /// or sending are caught here and reported as data-sheet errors.
        /// </summary>
        protected async Task<bool> AnlageDatenblattSpeichern(RecordKessel d)
        {
            try
            {

                await MergeSolritoAnlage(d);

                // A null request means the subclass could not build one. The method returns false
                // without changing status or message, and SyncKesselAsync then skips the
                // measurements.
                var rq = FillAnlagenDatenblatt(d);
                if (rq == null)
                {
                    return false;
                }
                IAnlageDatenblattSpeichernResponse response = await Hcl.AnlageDatenblattSpeichern(rq);

                if (!response.success)
                {
                    // Description and details are joined without a separator, in the same way as
                    // in the other error paths of this class.
                    WriteErrorMessageToRecord(d, response.error.description + response.error.details);
                    NotifyStateChange(Anfangspunkt.Datenblatt_Aktualisieren, Endpunkt.Datenblatt_Nicht_Aktualisiert, "Datenblatt speichern nicht möglich", response.error.description, response.error.details, d);
                    return false;
                }

                NotifyStateChange(Anfangspunkt.Datenblatt_Aktualisieren, Endpunkt.Datenblatt_Aktualisiert, "Datenblatt wurde gespeichert", d: d);
                d.Hdbdatum = DateTime.Now;
                // The status follows the GIS result of the installation step: GisCheckOk true
                // gives AbgleichOK, false gives GisUeberpruefung, even though the data sheet
                // itself was accepted.
                d.Hdbstatus = d.GisCheckOk ? SolritoStateInfo.AbgleichOK : SolritoStateInfo.GisUeberpruefung;
                d.Hdberrmess = null;

                return true;
            }
            catch (Exception e)
            {
                WriteErrorMessageToRecord(d, "FEHLER (Datenblatt speichern)" + e.Message);
                NotifyStateChange(Anfangspunkt.Datenblatt_Aktualisieren, Endpunkt.Datenblatt_Aktualisierung_Fehler, "FEHLER (Datenblatt speichern)", e.Message, d: d);
                return false;
            }
        }

        /// <summary>
        /// Only for installations first recorded in the SOLRITO: their data sheet is loaded into a
        /// temporary record and merged into the local one before the local data sheet is sent. A
        /// failure is only logged, and the send goes on with the unmerged local data.
        /// </summary>
        protected async Task MergeSolritoAnlage(RecordKessel d)
        {
            if (d.AnlageZuerstInSolritoErfasst)
            {
                try
                {
                    // The record's own district is preferred. When Hdbbetrieb is null or empty,
                    // the district of the current connection is used.
                    var solritoAnlage = await Hcl.AnlageDatenblatt(d.Anlnr!, string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb);

                    if (solritoAnlage.success)
                    {
                        // The remote data sheet is mapped into an empty temporary record so that
                        // only fields sent by the service are set before merging. The bool result
                        // of StoreAnlageDatenblattToRecord is not checked, so the merge runs even
                        // if the mapping reports failure.
                        RecordKessel solrito = new RecordKessel();
                        StoreAnlageDatenblattToRecord(solritoAnlage.anlagedatenblatt, solrito);
                        d.Merge(solrito);
                    }
                }
                catch (Exception e)
                {
                    // The exception is added to the shared ErrorList singleton instead of being
                    // sent as a state notification, and it does not set the record's error status.
                    SingletonProvider<ErrorList>.Instance.Add(e);
                }
            }
        }

        /// <summary>
        /// Only compares owner and authorised person with the SOLRITO and reports differences; local
        /// data are not changed. True means the record may be saved unless a state handler set
        /// NoSave.
        /// </summary>
        protected bool CheckPersonAktualisierung(RecordKessel d, IAnlageType? anlage)
        {
            if (anlage == null)
            {
                return true;
            }

            // GisAdress is set to the remote location even when no differences are found, so state
            // handlers reached from the notifications below can read it.
            SolritoSyncState.GisAdress = anlage?.Standort;

            // Reset to Ok before comparing, so that a NoSave left over from an earlier record
            // cannot block this one. Only a NoSave set during the two notifications below changes
            // the result.
            SolritoSyncState.Ok = SolritoSyncResult.Ok;
            // A comparison runs only when the service marks that person with a non-null
            // aktualisierung. Otherwise any difference is ignored.
            if (anlage?.Standort?.eigentuemer?.aktualisierung != null)
            {
                // With no local owner, the authorised person is compared against the SOLRITO owner.
                if (!AdressChecker.IsSame(anlage.Standort.eigentuemer, d.Eigentuemer ?? d.Verfueger))
                {
                    NotifyStateChange(Anfangspunkt.Daten_Uebernehmen, Endpunkt.Abweichung_Daten, "Eigentümer", d: d);
                }
            }

            if (anlage?.Standort?.verfuegungsberechtigter?.aktualisierung != null)
            {
                if (!AdressChecker.IsSame(anlage.Standort.verfuegungsberechtigter, d.Verfueger))
                {
                    NotifyStateChange(Anfangspunkt.Daten_Uebernehmen, Endpunkt.Abweichung_Daten, "Verfüger", d: d);
                }
            }

            return SolritoSyncState.Ok != SolritoSyncResult.NoSave;
        }

        /// <summary>
        /// The default reports Ok without any check. WriteAnlageAsync therefore never does its
        /// second save unless a subclass returns a result other than Ok or NoSave.
        /// </summary>
        protected virtual async Task<SolritoSyncResult> CheckAgwr(RecordKessel d, IAnlageType anlage)
        {
            return SolritoSyncResult.Ok;
        }


        /// <summary>
        /// Handles a gischeckFailed response from AnlageSpeichern. It picks a suggested GIS address
        /// from the response; if none fits, it falls back to the requested location and notifies
        /// that no address could be chosen. It then saves again and returns the new response for
        /// the caller to use. The else branch is reached only when req.Standort is itself null,
        /// because the fallback leaves GisAdress null only in that case.
        /// </summary>
        protected async Task<(bool result, IAnlageSpeichernResponse res)> AnlageGisCheck(IAnlageType req, RecordKessel d, IAnlageSpeichernResponse res)
        {
            SolritoSyncState.GisAdress = FindSuitableGisAdress(req.Standort, res.adresse);

            if (SolritoSyncState.GisAdress == null)
            {
                SolritoSyncState.GisAdress = req.Standort;
                NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Gis_Nicht_Auswaehlbar, "GisCheck", res.error.description, d, response: res);
            }
            

            if (SolritoSyncState.GisAdress != null)
            {
                // When the fallback was used, both arguments are the same object. Otherwise the
                // chosen suggestion and the request's location are combined before the save is
                // repeated.
                StandortHandler.CopyStandort(req.Standort, SolritoSyncState.GisAdress);

                // Either code is enough. For example, an empty giscode with a non-empty gwrcode
                // still gives GisCheckOk true, and StoreSolritoInfo will not downgrade it.
                d.GisCheckOk = !string.IsNullOrEmpty(SolritoSyncState.GisAdress.giscode) || !string.IsNullOrEmpty(SolritoSyncState.GisAdress.gwrcode);
                res = await Hcl.AnlageSpeichern(req);
                // Set whether or not the repeated save succeeds. StoreGisData only computes
                // GisChanged while it is false, so this value stays for the rest of the run.
                d.GisChanged = true;
                if (!res.success)
                {
                    d.Hdbstatus = SolritoStateInfo.Fehler;
                    d.Hdberrmess = "Die ausgewählte GIS-Adresse ist ungültig.";
                    NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Gis_Nicht_Gueltig, "GIS-Adresse ungültig", res.error.description, d: d);
                }

                // The caller replaces its original failed response with this one, so later checks
                // in AnlageSpeichern see the result of the repeated save.
                return (res.success, res);
            }
            else
            {
                d.GisCheckOk = false;
                return (false, res);
            }
        }

        /// <summary>
        /// Saves the installation request and turns the response into record state. The steps are:
        /// the client's CheckRecord gate, a null response, a GIS retry, a duplicate entry with an
        /// optional partner-number retry, a foreign installation with no access, and finally a
        /// generic error. Only success or the no-access case returns true. On success
        /// StoreSolritoInfo copies the service's view of the installation into the record.
        /// </summary>
        private async Task<bool> AnlageSpeichern(RecordKessel d, IAnlageSpeichernRequest req)
        {
            // A record rejected by the client is not sent. This method sends no notification and
            // changes no status here, so any message must come from CheckRecord itself.
            if (!Hcl.CheckRecord(d))
            {
                return false;
            }

            IAnlageSpeichernResponse? res = await Hcl.AnlageSpeichern(req);
            if (res == null)
            {
                NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Speicherung_Fehler, "Interner Fehler beim Speichern der Feuerstaette", "Request ungültig", d: d);
                return false;
            }

            // "gischeckFailed" means the SOLRITO did not accept the address. A GIS address is picked
            // from the suggestions in the response and the save is repeated with it.
            if (!res.success && res.error.code.Equals("gischeckFailed"))
            {
                var gisresult = await AnlageGisCheck(req, d, res);
                if (!gisresult.result)
                {
                    return false;
                }
                res = gisresult.res;
            }
            else
            {
                // Without a GIS failure the address counts as checked. StoreSolritoInfo may still look
                // at the giscode when MakeGisCheck is enabled.
                d.GisCheckOk = true;
            }

            if (!res.success)
            {
                // "existingEntry": the SOLRITO already holds this appliance. If another local record
                // owns that number (AnlageZuordnen set Partneranlage), the save is retried once
                // with the partner number. If no partner is known, the run fails with the existing
                // number in the message. Recursion ends because the retry either succeeds or gets
                // a different error, provided the SOLRITO accepts the partner number.
                if (res.error.code.Equals("existingEntry"))
                {
                    // The first existing entry is offered to AnlageZuordnen. Even if
                    // AnlageZuordnen adopts that number and its takeover saves, this attempt still
                    // returns false, with the existing number added to Hdberrmess.
                    String anlagennummer = res.bestand![0]?.anlagennummer;
                    if (await AnlageZuordnen(d, res.bestand[0]))
                    {
                        NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Speicherung_Fehler, "Feuerstaette vorhanden, kann aber nicht gespeichert werden. Anlagennummer: " + anlagennummer, res.error.description, res.error.details, d: d);
                        d.Hdberrmess = res.error.description + "Anlagennummer: " + anlagennummer;
                        return false;
                    }
                    else
                    {
                        if(string.IsNullOrEmpty(d.Partneranlage))
                        {
                            NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Speicherung_Fehler, "Feuerstaette bereits vorhanden. Anlagennummer: " + anlagennummer, res.error.description, res.error.details, d: d);
                            d.Hdberrmess = res.error.description + "Anlagennummer: " + anlagennummer;
                            return false;

                        }
                        // The same request object is reused with only partneranlagennummer
                        // changed, so the retry sends the same location and data as the first
                        // attempt.
                        req.partneranlagennummer = d.Partneranlage;
                        
                        // noch einmal speichern mit Partneranlagennummer
                        return await AnlageSpeichern(d, req);

                    }
                }
                else if (res.error.code.Equals("invalidRequest") && res.error.details != null && res.error.details.Contains("keinen Zugriff"))
                {
                    d.Hdbstatus = SolritoStateInfo.NichtVerbunden;
                    d.Hdberrmess = res.error.details;
                    NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Speicherung_Fehler, "Fremdanlage: Kein Zugriff auf diese Anlage", res.error.description, res.error.details, d: d);
                    // Returning true treats the foreign installation as handled. The
                    // NichtVerbunden status, not the return value, is what later steps check to
                    // skip the data sheet.
                    return true;
                }

                // Any remaining error marks the record as Fehler and keeps the service's
                // description and details as its message.
                NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Speicherung_Fehler, "Feuerstaette speichern nicht möglich", res.error.description, res.error.details, d: d);
                d.Hdberrmess = res.error.description + res.error.details;
                d.Hdbstatus = SolritoStateInfo.Fehler;
                
                return false;
            }

            NotifyStateChange(Anfangspunkt.Datensatzabgleich, Endpunkt.Anlage_Aktualisiert, "Feuerstaette wurde gespeichert", d: d);

            // When the response omits the property code, the requested one is kept so that
            // Objektkz in StoreSolritoInfo does not become empty.
            if (res.anlage.Standort.eigenschaftkennziffer == null)
            {
                res.anlage.Standort.eigenschaftkennziffer = req.Standort.eigenschaftkennziffer;
            }

            // Takes the number, district, status and GIS fields from the response's installation,
            // not from the request, so values the service corrected win over the local ones.
            StoreSolritoInfo(d, res.anlage);

            return true;
        }

        /// <summary>
        /// Sends one exhaust measurement and stores the result on the measurement record. A null
        /// response returns false with no status change or notification. On success, Frei14
        /// receives the PDF and Frei15 the URL returned by the service, and the error message is
        /// cleared.
        /// </summary>
        protected async Task<bool> AbgasmessungSpeichernAsync(RecordMessung d, IAbgasmessungRequest req)
        {
            IAbgasmessungResponse res = await Hcl.Abgasmessung(req);
            if (res == null)
                return false;

            if (!res.success)
            {
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = res.error.description + res.error.details;
                NotifyStateChange(Anfangspunkt.Messung_Uebernehmen, Endpunkt.Messum_Import_nicht_Moeglich, "Import Abgasmessung nicht möglich", res.error.description, res.error.details, d: d);
                return false;
            }

            d.Frei14 = res.pdf;
            d.Frei15 = res.url;
            d.Hdbdatum = DateTime.Now;
            d.Hdbstatus = SolritoStateInfo.AbgleichOK;
            d.Hdberrmess = null;

            NotifyStateChange(Anfangspunkt.Messung_Uebernehmen, Endpunkt.Messung_Import_Erfolgreich, "Messung wurde importiert", d: d);

            return true;
        }

        /// <summary>
        /// Copies the SOLRITO result into the record. With GIS checking enabled, a record without a GIS
        /// code stays in GisUeberpruefung instead of AbgleichOK.
        /// </summary>
        protected virtual void StoreSolritoInfo(RecordKessel d, IAnlageType? anlage)
        {
            if (anlage == null)
                return;

            // The local number is always replaced by the service's number, also when the record
            // already had one.
            d.Anlnr = anlage.anlagennummer;
            // The district is overwritten only when the service sends one, so an empty kehrgebiet
            // keeps the local Hdbbetrieb.
            if (!string.IsNullOrEmpty(anlage.kehrgebiet))
            {
                d.Hdbbetrieb = anlage.kehrgebiet;
            }
            d.Frei15 = anlage?.url;
            d.Hdbdatum = DateTime.Now;
            d.Anlagenstatus = SolritoConvert.ConcvertBetriebsstatus(anlage.status);
            if (MakeGisCheck())
            {
                if (!d.GisCheckOk)
                {
                    // This check can only raise GisCheckOk. A value set to true earlier, by
                    // AnlageGisCheck or by AnlageSpeichern, is never lowered here, even if giscode
                    // is empty.
                    d.GisCheckOk = !string.IsNullOrEmpty(anlage.Standort.giscode);
                }

                d.Hdbstatus = !d.GisCheckOk ? SolritoStateInfo.GisUeberpruefung : SolritoStateInfo.AbgleichOK;
            }
            else
            {
                d.Hdbstatus = SolritoStateInfo.AbgleichOK;
            }

            d.Hdberrmess = null;
            // The property code is converted with TryToInt and narrowed to short.
            d.Objektkz = (short?)anlage.Standort.eigenschaftkennziffer.TryToInt();

            // GIS fields are written last, so StoreGisData still compares against the GIS values
            // stored before this call.
            StoreGisData(d, anlage.Standort);
        }

        /// <summary>
        /// Copies the SOLRITO location into the GIS fields. GisChanged is set when the district split
        /// of the GIS code, municipality or GWR code differ from the stored values, or when
        /// location and occupant address differ. Once true it is never reset here. Local AGWR
        /// numbers are only filled when empty.
        /// </summary>
        private static void StoreGisData(RecordKessel d, IStandortType? standort)
        {
            if (standort != null)
            {
                if (!d.GisChanged)
                {
                    // This comparison is made before the assignments below overwrite the old
                    // values; moving it after them would always give false. For example, if only
                    // the gwrcode differs, GisChanged becomes true even though all three district
                    // parts match.
                    d.GisChanged = d.Gwz1 != SolritoConvert.GisCodeToGwz(standort.giscode, 1) ||
                                    d.Gwz2 != SolritoConvert.GisCodeToGwz(standort.giscode, 2) ||
                                    d.Gwz3 != SolritoConvert.GisCodeToGwz(standort.giscode, 3) ||
                                    d.Gemeinde?.Nr != standort.gemeindekennziffer.TryToInt() ||
                                    d.Gwrcode != standort.gwrcode;
                }

                // All GIS fields are overwritten from the location on every call, including with
                // nulls the service leaves out.
                d.GisBezirkskennziffer = standort.bezirkkennziffer.TryToInt();
                d.Gwz1 = SolritoConvert.GisCodeToGwz(standort.giscode, 1);
                d.Gwz2 = SolritoConvert.GisCodeToGwz(standort.giscode, 2);
                d.Gwz3 = SolritoConvert.GisCodeToGwz(standort.giscode, 3);
                d.GisGemeindenr = standort.gemeindekennziffer.TryToInt();
                d.GisGemeindename = standort.gemeinde;
                d.GisOrtkennziffer = standort.ortkennziffer.TryToInt();
                d.GisStrasse = standort.strasse;
                d.GisStrassenkennziffer = standort.strassekennziffer.TryToInt();
                d.GisPlz = standort.plz;
                d.GisOrt = standort.ort;
                d.Objektdaten.Gwrcode = standort.gwrcode;

                // The house number string is split into a numeric part (GisHnr) and a text part
                // (GisHnrtxt).
                Hausnummer? haus = new Hausnummer(standort.hausnummer);
                d.GisHnr = haus.Hnr;
                d.GisHnrtxt = haus.HnrTxt;
                if (d.Objektdaten.Agwrobjnr == null)
                {
                    d.Objektdaten.Agwrobjnr = standort.objektnummer;
                }

                if (d.Objektdaten.Agwrsubcode == null)
                {
                    d.Objektdaten.Agwrsubcode = standort.subcode;
                }

                if (d.Agwrlfdnr == null)
                {
                    // Agwrlfdnr is filled from the same subcode as Agwrsubcode, again only when it
                    // is empty.
                    d.Agwrlfdnr = standort.subcode;
                }
            }

            // This check also runs when standort is null. It then compares the GIS values already
            // stored on the record with the occupant's place and street codes, and it reads
            // d.Bewohner in either case.
            if (!d.GisChanged)
            {
                d.GisChanged = d.GisOrtkennziffer != d.Bewohner.Ortkennziffer || d.GisStrassenkennziffer != d.Bewohner.Strassenkennziffer;
            }
        }

        /// <summary>
        /// Returns a suggestion only when no suggestion has a house number different from the
        /// requested one, as compared by IsEqualString. Among those it takes the first whose
        /// eigenschaftkennziffer is one of the four listed literals. For example, with the request
        /// at number 5 and suggestions at 5 and 7, the result is null. With all suggestions at 5,
        /// the first with a listed code is taken. An empty array gives null.
        /// </summary>
        private static IStandortType? FindSuitableGisAdress(IStandortType? standort, IStandortType?[] adressen)
        {
            if(adressen.FirstOrDefault(p => !MhFunctions.IsEqualString(p.hausnummer, standort.hausnummer)) is null)
            {
                return adressen.FirstOrDefault(p => "01".Equals(p.eigenschaftkennziffer) ||
                                       "1".Equals(p.eigenschaftkennziffer) ||
                                       "02".Equals(p.eigenschaftkennziffer) ||
                                       "2".Equals(p.eigenschaftkennziffer));
            }

            return null;
        }

        /// <summary>
        /// Brings the installation in the service up to date for one record. Records already synced
        /// with a date are skipped. Otherwise the installation is searched first, then the result
        /// is checked (no access, taken over, error, location mismatch, AGWR), then a request is
        /// built and saved. For a newly created entry, a second AGWR pass may save again. Any
        /// exception marks the record as Fehler and returns false.
        /// </summary>
        private async Task<bool> WriteAnlageAsync(RecordKessel d)
        {
            try
            {
                // SolritoStartStatus keeps the status from before this sync so that later steps (here
                // and in WriteAnlageDatenblatt) can tell changes made during this run apart from
                // the stored state.
                d.SolritoStartStatus = d.Hdbstatus;

                // A record already in AbgleichOK with a sync date is not searched or saved again.
                // Because SolritoStartStatus was set just before, WriteAnlageDatenblatt can see
                // the same stored state.
                if (d.Hdbstatus == SolritoStateInfo.AbgleichOK && d.Hdbdatum != null)
                {
                    return true;
                }

                // The lookup may already change the record: it can assign an Anlnr, pull data from
                // the SOLRITO, or set Hdbstatus to Fehler or AbgleichOK. The checks below compare that
                // outcome with SolritoStartStatus to decide whether a save is still needed.
                var (anlageVorhanden, anlage) = await AnlageInSolritoSuchenAsync(d);
                if (anlageVorhanden)
                {
                    if (d.Hdbstatus == SolritoStateInfo.NichtVerbunden)
                    {
                        return true;
                    }

                    // The status turned to AbgleichOK during the lookup, meaning the installation
                    // was taken over from the SOLRITO and saved there, so a second save is skipped.
                    if (d.SolritoStartStatus != d.Hdbstatus && d.Hdbstatus == SolritoStateInfo.AbgleichOK)
                    {
                        return true;
                    }

                    // An error set by the lookup in this run stops the write. An error that was
                    // already stored before the run lets the code go on and try the save again.
                    if (d.Hdbstatus == SolritoStateInfo.Fehler)
                    {
                        if (d.SolritoStartStatus != d.Hdbstatus)
                        {
                            return false;
                        }
                    }

                    if (anlage != null)
                    {
                        // The SOLRITO entry found under this number must have the same location as the
                        // local record; otherwise the number belongs to a different heating
                        // appliance and nothing is written.
                        if (!AdressChecker.CheckStandortOk(anlage?.Standort, d))
                        {
                            d.Hdbstatus = SolritoStateInfo.Fehler;
                            d.Hdberrmess = "Fehler: Die Anlagennummer wurde bereits für eine andere Feuerstaette vergeben!";
                            NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, Endpunkt.Anlagenummer_Doppelt, $"Fehler: Anlagennummer für  {SolritoConvert.GetKundennummer(d)} bereits für andere Feuerstaette vergeben", "", d: d);
                            return false;
                        }
                        else
                        {
                            // GIS data of the found entry are stored before the save, which lets
                            // GisChanged reflect differences between the local record and the
                            // service's location.
                            StoreGisData(d, anlage.Standort);
                            if (await CheckAgwr(d, anlage) == SolritoSyncResult.NoSave)
                            {
                                return false;
                            }
                        }
                    }
                }

                // This also covers records whose stored status is NichtVerbunden when the lookup
                // found nothing, so they are never written.
                if (d.Hdbstatus == SolritoStateInfo.NichtVerbunden)
                {
                    return true;
                }

                // FillAnlage gets the entry found by the search, or null when none was found, and
                // may refuse to build a request.
                if (!FillAnlage(d, anlage, out IAnlageSpeichernRequest? req))
                {
                    return false;
                }

                if (!await AnlageSpeichern(d, req))
                {
                    return false;
                }

                // erster durchgang okay - zweite durchgang AGWR setzen
                if (!anlageVorhanden)
                {
                    
                    // The saved request is passed as the installation to check. A result other
                    // than Ok or NoSave rebuilds a request from the first one and saves a second
                    // time.
                    SolritoSyncResult check = await CheckAgwr(d, req);
                    if (check == SolritoSyncResult.NoSave)
                    {
                        return false;
                    }

                    if (check != SolritoSyncResult.Ok)
                    {
                        if (!FillAnlage(d, req, out IAnlageSpeichernRequest? req2))
                        {
                            return false;
                        }

                        if (!await AnlageSpeichern(d, req2))
                        {
                            return false;
                        }
                    }
                }

                // Reached only after all saves succeeded; the record state was already set by
                // StoreSolritoInfo inside AnlageSpeichern.
                NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, Endpunkt.Anlage_Aktualisiert, "Feuerstaette wurde aktualisiert.", d: d);
                return true;
            }
            catch (Exception exc)
            {
                NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, Endpunkt.Anlage_Ladefehler, "FEHLER(Feuerstaette laden): " + exc.Message, d: d);
                // Any exception in the lookup or the saves ends here, so the record is left as
                // Fehler with the exception text, and the sync of this record stops.
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = "FEHLER(Feuerstaette laden): " + exc.Message;

                // An authorisation failure ends the whole processing run, not just this record,
                // because every further request would fail the same way. Mono's http channel
                // reports it as "Status code 401(Unauthorized)".
                if (exc.Message.ToLower().Contains("nicht autorisiert") || exc.Message.Contains("401(Unauthorized)"))
                {
                    FinishProcessing();
                }

                return false;
            }
        }

        /// <summary>
        /// The data sheet is skipped only when the status at the start of this run was AbgleichOK
        /// and the last sync date is not before a fixed cutoff. A record that became AbgleichOK
        /// during this run, or one with no Hdbdatum, still sends its data sheet.
        /// </summary>
        private async Task<bool> WriteAnlageDatenblatt(RecordKessel d)
        {
            if (d.SolritoStartStatus == SolritoStateInfo.AbgleichOK && d.Hdbdatum >= new DateTime(2022, 10, 01))
                return true;

            return await AnlageDatenblattSpeichern(d);
        }


        /// <summary>
        /// Returns whether an installation was found and, if so, the entry. A null response or an
        /// unsuccessful one gives not found. Without a local number, a hit is offered to
        /// AnlageZuordnen. With a local number, exactly one hit is required; none or several mark
        /// the record as Fehler. A single hit on a never-synced record is taken over from the
        /// service.
        /// </summary>
        private async Task<(bool, IAnlageType?)> AnlageInSolritoSuchenAsync(RecordKessel d)
        {
            IAnlageResponse? res = await AnlageSuchenAsync(d);
            if (res == null)
                return (false, null);


            // The flag is reset only after a response arrives. A null response leaves the value
            // from earlier, while an unsuccessful response leaves it false.
            d.AnlageZuerstInSolritoErfasst = false;
            if (!res.success)
            {
                return (false, null);
            }

            // Without a local number the search presumably matched by customer/appliance number.
            // The first hit is offered for assignment, and if it is declined a new SOLRITO entry is
            // created instead of treating it as a duplicate.
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                if (await AnlageZuordnen(d, res.anlage[0]))
                {
                    // AnlageZuerstInSolritoErfasst is true only when the record has never been synced
                    // (no Hdbdatum), i.e. the SOLRITO entry predates the local one and its data take
                    // precedence in MergeSolritoAnlage.
                    d.AnlageZuerstInSolritoErfasst = d.Hdbdatum == null;
                    return (true, res.anlage[0]);
                }
                // When the hit is declined, the caller gets not found and goes on to create a new
                // installation for the customer and appliance number.
                NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, Endpunkt.Anlage_Neu_Erstellen, "Für die übergebene Kundennummer/Kesselnr wird eine weitere Feuerstaette angelegt", SolritoConvert.GetKundennummer(d), d: d);
                return (false, null);
            }
            // With a local number an empty hit list is treated as an internal error, not as a
            // missing installation, so no new entry is created.
            if (!res.anlage.Any())
            {
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = "Interner Fehler: Feuerstaette nicht gefunden";
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Interner_Fehler, "Interner Fehler: Feuerstaette nicht gefunden", "", d: d);
                return (false, null);
            }

            // Several installations under one number are refused; none is picked at random.
            if (res.anlage.Length > 1)
            {
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = "Fehler: Es gibt in der Heizungsdatenbank mehrere Anlagen mit dieser Objektnummer/Feuerstättennummer!";
                NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, Endpunkt.Anlagenummer_Doppelt, $"Fehler: Kundennummer {SolritoConvert.GetKundennummer(d)} mehrmals vorhanden", "", d: d);
                return (false, null);
            }

            IAnlageType anlage = res.anlage[0];

            d.AnlageZuerstInSolritoErfasst = d.Hdbdatum == null;
            // This notification is sent for every single hit, also when no takeover follows.
            NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Anlage_Bereits_Vorhanden, $"Feuerstaette {d.Anlnr} vorhanden.", d: d);
            if (d.AnlageZuerstInSolritoErfasst)
            {
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Anlage_Bereits_Vorhanden, $"Feuerstaette {d.Anlnr} wird im Winchim aktualisiert.", d: d);
                // The flag stays true only if the takeover from the SOLRITO (datasheet load, local
                // update and save) succeeded, so a failed takeover will not later merge SOLRITO data
                // over the record.
                d.AnlageZuerstInSolritoErfasst = await AnlageVonSolritoUebernehmen(d, anlage);
                if (d.AnlageZuerstInSolritoErfasst)
                    NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Anlage_Aktualisiert, $"Feuerstaette wurde aus der Heizungsdatenbank aktualisiert.", d: d);
            }

            return (true, anlage);
        }

        /// <summary>
        /// Asks the host through OnSearchAnlage whether another local record already holds this SOLRITO
        /// number. If so, this record is not taken over; the other record may become its partner
        /// installation, depending on its state. Otherwise the number is adopted and the SOLRITO data
        /// are taken over.
        /// </summary>
        private async Task<bool> AnlageZuordnen(RecordKessel d, IAnlageType anlage)
        {
            // OnSearchAnlage is raised synchronously. The host sets Success and Kessel on the
            // event args when another local record holds the number.
            AnlageSearchEventArgs e = new(anlage.anlagennummer) { Success = false };
            OnSearchAnlage(e);

            if (e.Success)
            {
                // If the local record found is this same number, true is returned without a
                // takeover.
                if (d.Anlnr == e.Kessel.Anlnr)
                {
                    return true;
                }

                // Any one of three separate conditions sets the partner number: this record's
                // Hdbstatus equals "4", the other record is an Altanlage, or its Anlagenstatus is
                // not "1". In every case false is returned, so AnlageSpeichern either retries with
                // the partner or reports the duplicate.
                if ("4".Equals(d.Hdbstatus))
                {
                    d.Partneranlage = e.Kessel.Anlnr;
                }
                if (e.Kessel.Altanlage)
                {
                    d.Partneranlage = e.Kessel.Anlnr;
                }
                if (!"1".Equals(e.Kessel.Anlagenstatus))
                {
                    d.Partneranlage = e.Kessel.Anlnr;
                }
                return false;
            }

            // The service's number is adopted only when the record has no number of its own.
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                d.Anlnr = anlage.anlagennummer;
            }

            NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Anlage_Bereits_Vorhanden, $"Feuerstaette {d.Anlnr} bereits in Heizungsdatenbank angelegt.", d: d);
            // Takeover only happens when the local number equals the SOLRITO number. A record that
            // already has a different Anlnr is left unchanged.
            bool ok = (d.Anlnr == anlage.anlagennummer);
            if(ok)
            {
                ok = await AnlageVonSolritoUebernehmen(d, anlage);
            }

            if (ok)
            {
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Anlage_Aktualisiert, $"Feuerstaette wurde aus der Heizungsdatenbank aktualisiert.", d: d);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Takes an installation over from the service into the local record. The steps are: a
        /// fuel-type check, loading the data sheet, applying newer dates, mapping the data sheet,
        /// then building and saving the installation request. It returns the result of that save,
        /// so a takeover counts only when the service accepted the rebuilt installation.
        /// </summary>
        private async Task<bool> AnlageVonSolritoUebernehmen(RecordKessel d, IAnlageType? anlage)
        {
            // "?" marks an unknown local fuel type, which is accepted and filled from the SOLRITO once
            // the datasheet is stored. Any other mismatch of wood/oil/gas blocks the takeover.
            if (SolritoConvert.ConvertBrennstoffArt(anlage.brennstoff) != d.Brennstoffart && d.Brennstoffart != "?")
            {
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = $"FEHLER (Abgleich): Brennstoffart F/Ö/G passt nicht überein!";
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Interner_Fehler, $"Brennstoffart F/Ö/G passt nicht überein!", "Brennstoffart F/Ö/G passt nicht überein!", d: d);
                return false;
            }

            IAnlageDatenblattResponse? response = await Hcl.AnlageDatenblatt(anlage.anlagennummer, string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb);

            if (response == null)
            {
                d.Hdbstatus = SolritoStateInfo.Fehler;
                d.Hdberrmess = "FEHLER (Abgleich): Fehler beim Abrufen des Anlagendatenblatts!";
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Interner_Fehler, $"Fehler beim Abrufen des Anlagendatenblatts", "Fehler beim Abrufen des Anlagendatenblatts", d: d);
                return false;
            }

            // An unsuccessful data-sheet response returns false without a status, message or
            // notification, unlike the null case above.
            if (!response.success)
            {
                return false;
            }

            // Dates are applied before the data sheet is mapped, so the mapping can overwrite the
            // tasks if it sets them.
            TermineVonSolritoUebernehmen(d, anlage);

            if (StoreAnlageDatenblattToRecord(response.anlagedatenblatt, d))
            {
                if (d.Brennstoffart == "?")
                {
                    // The fuel type is filled only when the mapping reported success; otherwise
                    // "?" stays.
                    d.Brennstoffart = SolritoConvert.ConvertBrennstoffArt(anlage.brennstoff);
                }
            }

            // The remote entry serves as the existing installation when the request is built.
            if (!FillAnlage(d, anlage, out IAnlageSpeichernRequest? req))
            {
                return false;
            }

            return await AnlageSpeichern(d, req);
        }

        /// <summary>
        /// Takes over inspection dates only when they are newer than the local ones. The first
        /// matching rule wins: a later due date, otherwise a later test date, otherwise a later
        /// reference date. A missing local task compares against 1 Jan 1950, so any SOLRITO date wins.
        /// AuxilaryData = 1 marks the task as updated from the SOLRITO. The measurement task and the
        /// heating-inspection task are handled in the same way, each on its own.
        /// </summary>
        private static void TermineVonSolritoUebernehmen(RecordKessel d, IAnlageType anlage)
        {
            if (anlage.termine != null && anlage.termine.faelligSpecified && anlage.termine.faellig > (d.Aufgaben?.Faelligbis ?? new DateTime(1950, 01, 01)))
            {
                if (d.Aufgaben == null)
                {
                    d.Aufgaben = new EAufgaben() { Termintyp = (int)Aufgabe.Messung, Text = "Messung" };
                }

                d.Aufgaben.Letztedurchfuehrung = anlage.termine.pruefdatum;
                d.Aufgaben.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.termine.messintervall);
                if (anlage.termine.faelligSpecified)
                {
                    d.Aufgaben.Faelligbis = anlage.termine.faellig;
                }

                d.Aufgaben.AuxilaryData = 1;
            }
            else if (anlage.termine != null && anlage.termine.pruefdatumSpecified && anlage.termine.pruefdatum > (d.Aufgaben?.Letztedurchfuehrung ?? new DateTime(1950, 01, 01)))
            {
                if (d.Aufgaben == null)
                {
                    d.Aufgaben = new EAufgaben() { Termintyp = (int)Aufgabe.Messung, Text = "Messung" };
                }

                // This branch takes the newer test date and period but keeps the local due date.
                // For example, a local due date later than the service's, together with a newer
                // service test date, updates only Letztedurchfuehrung and Periode.
                d.Aufgaben.Letztedurchfuehrung = anlage.termine.pruefdatum;
                d.Aufgaben.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.termine.messintervall);

                d.Aufgaben.AuxilaryData = 1;
            }
            else if (anlage.termine != null && anlage.termine.stichtagSpecified && d.Aufgaben?.Faelligbis != null && anlage.termine.stichtag > d.Aufgaben?.Faelligbis)
            {
                if (d.Aufgaben == null)
                {
                    d.Aufgaben = new EAufgaben() { Termintyp = (int)Aufgabe.Messung, Text = "Messung" };
                }

                d.Aufgaben.Letztedurchfuehrung = anlage.termine.pruefdatum;
                d.Aufgaben.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.termine.messintervall);
                if (anlage.termine.stichtagSpecified)
                {
                    d.Aufgaben.Faelligbis = anlage.termine.stichtag;
                }

                d.Aufgaben.AuxilaryData = 1;
            }
            
            // The heating-inspection task is checked separately from the measurement task, so both
            // can be updated in one call.
            if (anlage.heizanlageninspektiontermine != null && anlage.heizanlageninspektiontermine.faelligSpecified && anlage.heizanlageninspektiontermine.faellig > (d.HaInspektion?.Faelligbis ?? new DateTime(1950, 01, 01)))
            {
                if (d.HaInspektion == null)
                {
                    d.HaInspektion = new EAufgaben() { Termintyp = (int)Aufgabe.HaInspektion, Text = "Heizungsanlageninspektion" };
                }

                d.HaInspektion.Letztedurchfuehrung = anlage.heizanlageninspektiontermine.pruefdatum;
                d.HaInspektion.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.heizanlageninspektiontermine.messintervall);
                if (anlage.heizanlageninspektiontermine.faelligSpecified)
                {
                    d.HaInspektion.Faelligbis = anlage.heizanlageninspektiontermine.faellig;
                }

                d.HaInspektion.AuxilaryData = 1;
            }
            else if (anlage.heizanlageninspektiontermine != null && anlage.heizanlageninspektiontermine.pruefdatumSpecified && anlage.heizanlageninspektiontermine.pruefdatum > (d.HaInspektion?.Letztedurchfuehrung ?? new DateTime(1950, 01, 01)))
            {
                if (d.HaInspektion == null)
                {
                    d.HaInspektion = new EAufgaben() { Termintyp = (int)Aufgabe.HaInspektion, Text = "Heizungsanlageninspektion" };
                }

                d.HaInspektion.Letztedurchfuehrung = anlage.heizanlageninspektiontermine.pruefdatum;
                d.HaInspektion.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.heizanlageninspektiontermine.messintervall);

                d.HaInspektion.AuxilaryData = 1;
            }
            else if (anlage.heizanlageninspektiontermine != null && anlage.heizanlageninspektiontermine.stichtagSpecified && d.HaInspektion?.Faelligbis != null && anlage.heizanlageninspektiontermine.stichtag > d.HaInspektion?.Faelligbis)
            {
                if (d.HaInspektion == null)
                {
                    d.HaInspektion = new EAufgaben() { Termintyp = (int)Aufgabe.HaInspektion, Text = "Heizungsanlageninspektion" };
                }

                d.HaInspektion.Letztedurchfuehrung = anlage.heizanlageninspektiontermine.pruefdatum;
                d.HaInspektion.Periode = SolritoConvert.SolritoMessintervallToPeriode(anlage.heizanlageninspektiontermine.messintervall);
                if (anlage.heizanlageninspektiontermine.stichtagSpecified)
                {
                    d.HaInspektion.Faelligbis = anlage.heizanlageninspektiontermine.stichtag;
                }

                d.HaInspektion.AuxilaryData = 1;
            }

        }
        /// <summary>
        /// Lists installations changed in the SOLRITO since abDatum: with checkGis those without a GIS
        /// address, otherwise filtered by block, municipality, postcode and street. Any failure
        /// returns null, an empty list means no changes.
        /// </summary>
        public override async Task<List<SolritoChanges>?> GetChanges(bool checkGis, DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse)
        {
            try
            {
                IUpdatedAnlageType[]? updated;
                if (checkGis)
                {
                    // With checkGis only the date is sent. The block, municipality, postcode and
                    // street filters apply only to the other branch.
                    var response = await Hcl.NoGis(abDatum);
                    if (!response.success)
                    {
                        return null;
                    }
                    updated = response.updated;
                }
                else
                {
                    var response = await Hcl.Updates(abDatum, blockNr, gemeinde, plz, strasse);
                    if (!response.success)
                    {
                        return null;
                    }
                    updated = response.updated;
                }

                // A successful response without a list is treated like a failure and returns null,
                // not an empty list.
                if (updated == null)
                {
                    return null;
                }

                List<SolritoChanges> changes = new List<SolritoChanges>();
                foreach (var update in updated)
                {
                    // Each change keeps only the district, number and time. The installation data
                    // are loaded later by GetAnlageDatenblatt.
                    changes.Add(new SolritoChanges(update.kehrgebiet, update.anlagennummer, update.zeitpunkt));
                }

                return changes;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Prepares one change for import. The installation is loaded when missing, then its data
        /// sheet is fetched. True only when a data sheet is present afterwards. A missing
        /// installation returns false without setting Error.
        /// </summary>
        public override async Task<bool> GetAnlageDatenblatt(SolritoChanges change)
        {
            if (change.Anlage == null)
            {
                change.SetAnlageDaten(await GetAnlage(change.Anlagennummer, change.Kehrgebiet));
                if (change.Anlage == null)
                    return false;
            }

            var response = await Hcl.AnlageDatenblatt(change.Anlagennummer, change.Kehrgebiet);

            // The error is recorded, but the null response is still passed to SetAnlagedatenblatt,
            // and the check below decides the result.
            if (response == null)
            {
                change.Error = true;
                change.ErrorMess = "Fehler beim Abrufen des Anlagendatenblatts!";
                NotifyStateChange(Anfangspunkt.Anlage_Uebernahme, Endpunkt.Interner_Fehler, $"Fehler beim Abrufen des Anlagendatenblatts", "Fehler beim Abrufen des Anlagendatenblatts", d: change.Feuerstaette);
            }

            change.SetAnlagedatenblatt(response);
            // If no data sheet is present, this message replaces any earlier one.
            if (change.AnlageDatenblatt == null)
            {
                change.ErrorMess = "Anlagennummer nicht in der SOLRITO angelegt";
                change.Error = true;
            }

            return change.AnlageDatenblatt != null;
        }

        /// <summary>
        /// Sealed so every import runs the same checks: a local object number and a matching
        /// location are required before any SOLRITO data overwrite the record.
        /// </summary>
        public override sealed bool WriteToWinchim(SolritoChanges change)
        {
            try
            {
                if (string.IsNullOrEmpty(change.Objektnr))
                {
                    change.Error = true;
                    change.ErrorMess = "Anlage kann keinem Objekt im Winchim zugordnet werden. --> Legen sie zumindest die Anlagennummer im Winchim an";
                    return false;
                }

                if (!AdressChecker.CheckStandortOk(change.Anlage.Standort, change.Feuerstaette))
                {
                    change.Error = true;
                    change.ErrorMess = "Adresse stimmt nicht überein. Ist die Anlagennummer korrekt?";
                    return false;
                }

                // StoreSolritoInfo already runs inside this call and runs again below. The second
                // run sees the GisCheckOk and GisChanged values left by the first.
                if (!StoreSolritoAnlageToRecord(change.Anlage, change))
                {
                    return false;
                }

                StoreSolritoInfo(change.Feuerstaette, change.Anlage);

                // The import succeeds only if the subclass maps the data sheet into the local
                // record.
                return StoreAnlageDatenblattToRecord(change.AnlageDatenblatt, change.Feuerstaette);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies the installation part of a change into the local record: fuel type, URL, owner
        /// and authorised person, service status and GIS data, then newer dates. A local object
        /// number and appliance designation are required, and a missing one is reported through the
        /// change's error fields.
        /// </summary>
        protected bool StoreSolritoAnlageToRecord(IAnlageType anlage, SolritoChanges change)
        {
            RecordKessel? kessel = change.Feuerstaette;
            if (kessel == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(kessel.Objekt))
            {
                change.Error = true;
                change.ErrorMess = "Keine Objektnummer angegeben";
                return false;
            }
            if (string.IsNullOrEmpty(kessel.Bezeichnung))
            {
                change.Error = true;
                change.ErrorMess = "Keine Feuerstättennummer angegeben";
                return false;
            }

            // The fuel type is replaced from the service without the mismatch check used when
            // taking over during a sync.
            kessel.Brennstoffart = SolritoConvert.ConvertBrennstoffArt(anlage.brennstoff);
            kessel.Frei15 = anlage.url;
            StoreSolritoEigentuemerVerfueger(anlage.Standort, change);
            
            // StoreSolritoInfo runs before the dates are applied, so the dates are based on the
            // record as updated by it.
            StoreSolritoInfo(change.Feuerstaette, anlage);
            TermineVonSolritoUebernehmen(change.Feuerstaette, anlage);

            return true;
        }

        /// <summary>
        /// Overwrites the local owner and authorised person only when they differ from the SOLRITO.
        /// Names are always replaced, while other fields keep their local values when the SOLRITO sends
        /// none.
        /// </summary>
        private static void StoreSolritoEigentuemerVerfueger(IStandortType standort, SolritoChanges ch)
        {
            if (standort.verfuegungsberechtigter != null && !AdressChecker.IsSame(standort.verfuegungsberechtigter, ch.Feuerstaette.Verfueger))
            {
                if (ch.Feuerstaette.Verfueger == null)
                {
                    if (ch.Feuerstaette.Partei == null)
                    {
                        // When the local record has neither an authorised person nor a party, a
                        // new party is set on the change. It takes the stair and door from the
                        // authorised person, falling back to the location's door, plus the three
                        // GIS district parts.
                        ch.Partei = new EPartei
                        {
                            Stiege = standort.verfuegungsberechtigter.stiege,
                            Wgsnr = standort.verfuegungsberechtigter.tuer ?? standort.tuer,
                            Gwz1 = SolritoConvert.GisCodeToGwz(standort.giscode, 1),
                            Gwz2 = SolritoConvert.GisCodeToGwz(standort.giscode, 2),
                            Gwz3 = SolritoConvert.GisCodeToGwz(standort.giscode, 3)
                        };
                    }

                    ch.Feuerstaette.Benutzer = new EPersonendaten();
                }

                // For salutation, phone, e-mail, postcode, town and street, a missing value from
                // the service keeps the local value.
                ch.Feuerstaette.Verfueger.Anrede = standort.verfuegungsberechtigter.anrede ?? ch.Feuerstaette.Verfueger.Anrede;
                ch.Feuerstaette.Verfueger.Vorname = standort.verfuegungsberechtigter.vorname;
                ch.Feuerstaette.Verfueger.Name1 = standort.verfuegungsberechtigter.nachname;
                ch.Feuerstaette.Verfueger.Name2 = standort.verfuegungsberechtigter.firma;
                ch.Feuerstaette.Verfueger.Tel1 = standort.verfuegungsberechtigter.telefon ?? ch.Feuerstaette.Verfueger.Tel1;
                ch.Feuerstaette.Verfueger.Email = standort.verfuegungsberechtigter.email ?? ch.Feuerstaette.Verfueger.Email;
                ch.Feuerstaette.Verfueger.Plz = standort.verfuegungsberechtigter.plz ?? ch.Feuerstaette.Verfueger.Plz;
                ch.Feuerstaette.Verfueger.Ort = standort.verfuegungsberechtigter.ort ?? ch.Feuerstaette.Verfueger.Ort;
                ch.Feuerstaette.Verfueger.Strasse = standort.verfuegungsberechtigter.strasse ?? ch.Feuerstaette.Verfueger.Strasse;

                // Only the numeric part of the house number is kept, narrowed to short; the unit
                // part is discarded.
                standort.verfuegungsberechtigter.hausnummer.Str2NrUnit(out int? nr, out _);
                ch.Feuerstaette.Verfueger.Hnr = (short?)nr;
                // Updated marks the authorised person as changed by this import.
                ch.Feuerstaette.Verfueger.Updated = true;
            }

            if (standort.eigentuemer != null && !AdressChecker.IsSame(standort.eigentuemer, ch.Feuerstaette.Eigentuemer))
            {
                if (ch.Feuerstaette.Eigentuemer == null)
                {
                    // A missing local owner is created empty first and then filled from the
                    // service below.
                    ch.Feuerstaette.Eigentuemer = new EPersonendaten();
                }

                ch.Feuerstaette.Eigentuemer.Anrede = standort.eigentuemer.anrede ?? ch.Feuerstaette.Eigentuemer.Anrede;
                ch.Feuerstaette.Eigentuemer.Vorname = standort.eigentuemer.vorname;
                ch.Feuerstaette.Eigentuemer.Name1 = standort.eigentuemer.nachname;
                ch.Feuerstaette.Eigentuemer.Name2 = standort.eigentuemer.firma;
                ch.Feuerstaette.Eigentuemer.Tel1 = standort.eigentuemer.telefon ?? ch.Feuerstaette.Eigentuemer.Tel1;
                ch.Feuerstaette.Eigentuemer.Email = standort.eigentuemer.email ?? ch.Feuerstaette.Eigentuemer.Email;
                ch.Feuerstaette.Eigentuemer.Plz = standort.eigentuemer.plz ?? ch.Feuerstaette.Eigentuemer.Plz;
                ch.Feuerstaette.Eigentuemer.Ort = standort.eigentuemer.ort ?? ch.Feuerstaette.Eigentuemer.Ort;
                ch.Feuerstaette.Eigentuemer.Strasse = standort.eigentuemer.strasse ?? ch.Feuerstaette.Eigentuemer.Strasse;
                standort.eigentuemer.hausnummer.Str2NrUnit(out int? nr, out _);
                ch.Feuerstaette.Eigentuemer.Hnr = (short?)nr;
                // The owner gets the same field rules and Updated flag as the authorised person
                // above.
                ch.Feuerstaette.Eigentuemer.Updated = true;
            }
        }
    }
}
