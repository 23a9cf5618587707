/*
 * Specializes SolritoGizmo with an HclOoe service client. It validates the Anlagennummer format
 * before saving, searches for an Anlage either by that number or by address, and copies the
 * Nutzungseinheiten-Laufnummer back into the record. Failures are reported through
 * NotifyStateChange and written to the record as Hdbstatus "2" plus a message in Hdberrmess.
 */
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefOoe;
using System;
using System.Threading.Tasks;
using SolritoRecord = QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel;


namespace SOLRITO.Engine.SolritoClients
{
    public class SolritoOoe : SolritoGizmo
    {
        /// <summary>
        /// Uses an `as` cast, so this is null whenever Hcl is not an HclOoe.
        /// </summary>
        protected HclOoe HclOoe => Hcl as HclOoe;


        internal SolritoOoe(ISolritoStamm hdbstamm, bool spielwiese) : base(hdbstamm, spielwiese)
        { }

        protected  override IHclGizmo CreateHcl(ISolritoStamm hdbstamm)
        {
            // Builds the client from the stamm's Version and DebugPath and the Spielwiese flag
            // held by the base class.
            return new HclOoe(hdbstamm.Version, hdbstamm.DebugPath, Spielwiese);
        }


        protected  override async Task<bool> AbgasmessungImport(QuaneNo.Records.Anlage.EntityEnhanced.RecordMessung d, string anlagenNr)
        {
         
          return false;
        }


        protected override IAnlageDatenblattSpeichernRequest FillAnlagenDatenblatt(SolritoRecord d)
        {
            return null;

        }

        protected  override bool FillAnlage(SolritoRecord d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq)
        {


          // Example: "1234-5678" splits into two four-character parts and passes, while
          // "123-45678" and "1234-5678-9" fail. Only the lengths are checked, not which characters
          // are used.
          bool CheckAnlNr(string anlNr)
            {

                if (string.IsNullOrEmpty(anlNr)) {
                NotifyStateChange(ILoggerSolrito.MessType.error, -15, "FEHLER: Anlagennummer",
                   "Keine Anlagennummer angegeben", null, d);
                    d.Hdbstatus = "2";
                    d.Hdberrmess = "Keine Anlagennummer angegeben";
                    return false;
                }
                var teile = anlNr.Split('-');
                if (teile.Length != 2 || teile[0].Length != 4 || teile[1].Length != 4)
                {
                    NotifyStateChange(ILoggerSolrito.MessType.error, -15, "FEHLER: Anlagennummer",
                     "Ungültiges Format der Anlagennummer", null, d);
                    d.Hdbstatus = "2";
                    d.Hdberrmess = "Ungültiges Format der Anlagennummer  (XXXX-YYYY)";
                    return false;
                }
                return true;
            }




            // The out parameter must be assigned before any return, and it stays null on every
            // path; the result only says whether the number passed CheckAnlNr.
            rq = null;
            try
            {
                if (!CheckAnlNr(d.Anlnr))
                {
                        return false;
                }
                return true;
              
            }
            catch (Exception ex)
            {
                // Any exception is logged and its message is stored on the record, so the caller
                // just sees false.
                NotifyStateChange(ILoggerSolrito.MessType.error, -15, "Fehler beim Speichern der Feuerstaette", ex.Message, null, d);
                d.Hdbstatus = "2";
                d.Hdberrmess = ex.Message;
                return false;
            }
        }


        protected override async Task<SolritoSyncResult> CheckAgwr(SolritoRecord d,  IAnlageType anlage)
        {
            // Both branches return SolritoSyncState.Ok. The inner one first assigns
            // SolritoSyncResult.Ok to it when Agwrlfdnr is set and Agwrnutzflaeche or Z15 is
            // present.
            if (d.Agwrlfdnr != null)
            {
                if (d.Agwrnutzflaeche != null || d.Z15 != null)
                {
                    return SolritoSyncState.Ok = SolritoSyncResult.Ok;
                }
            }
            return SolritoSyncState.Ok;
            }

        protected override async Task<IAnlageResponse> AnlageSuchenAsync(SolritoRecord d)
        {

            if (d == null)
            {
                return null;
            }

            var rq = new anlageRequest();
            // A present Anlagennummer takes precedence, and the address fields are then ignored.
            if (!string.IsNullOrEmpty(d.Anlnr))
            {
                rq.anlagennummer = d.Anlnr;
                return await Hcl.SolritoAnlageSuchenAsync(rq);
            }



            rq.brennstoff = SolritoConvertOoe.ConvertBrennstoffArt(d.Brennstoffart);
            rq.strasse = d.Bewohner.Strasse;
            // Hnr 12 with Hnrtxt "a" gives "12a".
            rq.hausnummer = d.Bewohner.Hnr.ToString() + d.Bewohner.Hnrtxt;
            rq.plz = d.Bewohner.Plz; 
            // The PLZ is checked only on the address path; an invalid one returns null without
            // calling the service.
            if (!SolritoCheck.CheckPlz(rq.plz))
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Ungültige PLZ";
                NotifyStateChange(ILoggerSolrito.MessType.error, -15, "Fehler in der Adresse",
                    "Postleitzahl ist falsch", null, d);
                return null;
            }

            var anlageResponse = await Hcl.SolritoAnlageSuchenAsync(rq);

            // A successful response with no anlage is turned into a failure with an error
            // description, so callers do not treat it as a match.
            if (anlageResponse.anlage == null && anlageResponse.success)
            {
                anlageResponse.success = false;
                anlageResponse.error = new errorType();
                anlageResponse.error.description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung";
            }

            return anlageResponse;
        }

        protected  override void StoreSolritoInfo(SolritoRecord d, IAnlageType anlage)
        {
            // The base class stores its info first; the Laufnummer is then copied only for the
            // concrete anlageType.
            base.StoreSolritoInfo(d, anlage);
            if (anlage is anlageType anl)
            {
                d.Agwrlfdnr = anl.standort.nutzungseinheitenlaufnummer;
            }

        }
        protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, SolritoRecord d)
        {
            // Returns false without writing anything to the record.
            return false;
        }
    }
}
