/*
 * Maps local boiler and measurement records to the request types of the Stmk service reference,
 * and maps service datasheets back onto the records. Exhaust measurements are built into an
 * abgasmessungRequest and handed to AbgasmessungSpeichernAsync. Installation master data goes into
 * an anlageSpeichernRequest, and datasheet data goes into an anlageDatenblattSpeichernRequest.
 * Lookup sends up to two searches through the HclStmk client: first by plant or customer number,
 * then by address. On failure, each method writes status "2" and the message onto the record, or
 * reports via NotifyStateChange, and returns false or null instead of throwing.
 */
using System;
using System.Threading.Tasks;
using SOLRITO.Engine.Helper;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefStmk;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace SOLRITO.Engine.SolritoClients;


/// <summary>
/// Stmk-specific client that fills in the mapping hooks of SolritoGizmo for this service reference;
/// most of its field conversions go through SolritoConvertStmk and SolritoConvert.
/// </summary>
public class SolritoStmk : SolritoGizmo
{

    /// <summary>
    /// An as-cast, so this is null when the base Hcl is not an HclStmk; AbgasmessungImport checks
    /// for that and returns false, while AnlageSuchenAsync calls through it without checking.
    /// </summary>
    protected HclStmk HclStmk => Hcl as HclStmk;

    internal SolritoStmk(ISolritoStamm hdbstamm, bool spielwiese) : base(hdbstamm, spielwiese)
    {
    }


    protected override IHclGizmo CreateHcl(ISolritoStamm hdbstamm)
    {
        // Passes the Spielwiese flag set by the base constructor, so the client is created with
        // the same sandbox setting as this instance.
        return new HclStmk(hdbstamm.Version, hdbstamm.DebugPath, Spielwiese);
    }

    /// <summary>
    /// Always reports the GIS check as passed for this client.
    /// </summary>
    protected override bool MakeGisCheck()
    {
        return true;
    }


    /// <summary>
    /// Builds a measurement report from the record and saves it through AbgasmessungSpeichernAsync,
    /// returning that call's result. Any exception, including the SolritoExceptions raised for
    /// missing data, is caught at the end, so a failure is stored on the record and reported rather
    /// than thrown.
    /// </summary>
    protected override async Task<bool> AbgasmessungImport(RecordMessung d, string anlagenNr)
    {
        if (HclStmk == null)
            return false;
        try
        {
            // The area (kehrgebiet) comes from the boiler's Hdbbetrieb, and the connected
            // account's Kehrgebiet is used when that is empty or the boiler is missing.
            var rq = new abgasmessungRequest
            {
                anlagennummer = anlagenNr,
                kehrgebiet = string.IsNullOrEmpty(d.Kessel?.Hdbbetrieb)? CurrentlyConnected.Kehrgebiet : d.Kessel?.Hdbbetrieb
            };
            var pb = new pruefberichtType
            {
                anlass = SolritoConvertStmk.ConvertMessAnlass(d.Anlass),
                brennstoffe = SolritoConvertStmk.ConvertBrennstoffVerbrauch(d.Frei1, d.Frei2, d.Frei3,d.Frei4)
            };
            // Every check flag in the functional test passes through the same boolean converter;
            // each maps one record field onto one service field.
            var funktion = new funktionsueberpruefungType
            {
                abgasklappe = SolritoConvertStmk.ConvertSolritoBooelan(d.Rauchgasklappe),
                lagerung = SolritoConvertStmk.ConvertSolritoBooelan(d.Stroemung),
                luftzufuhr = SolritoConvertStmk.ConvertSolritoBooelan(d.Belueftung),
                rostfunktion = SolritoConvertStmk.ConvertSolritoBooelan(d.Rost),
                verbindungsstueck = SolritoConvertStmk.ConvertSolritoBooelan(d.Verbindungsstkok),
                zugregler = SolritoConvertStmk.ConvertSolritoBooelan(d.Explklappe),
                zulaessigerbrennstoff = SolritoConvertStmk.ConvertSolritoBooelan(d.Brennstoffok),
                abgasfuehrung = SolritoConvertStmk.ConvertSolritoBooelan(d.Frei1)
            };
            pb.funktionsueberpruefung = funktion;
            // A defect block is only sent when Ok is set and converts to false; if Ok is null or
            // true, maengel stays null. A deadline is then mandatory, and without one the import
            // aborts with a message.
            if (d.Ok != null && !SolritoConvert.ConvertBooelan(d.Ok))
            {
                if (d.Frist == null)
                    throw new SolritoException("'Mängelbehebung bis' nicht angegeben!");
                pb.maengel = new pruefberichtTypeMaengel
                {
                    beschreibung = d.Notiz,
                    frist = d.Frist.Value,
                    meldepflichtig = SolritoConvert.ConvertBooelan(d.B02)
                };

            }
            else
                pb.maengel = null; 
            pb.messgeraetnummer = SolritoStamm.GetMessgeraetNr(d.Messgeraet1);
            // If Verlustmanuell is set, the manual Verlust is used as is, even when it is null.
            // Otherwise Verlust is used and falls back to the calculated CalcValue.Verlust. The
            // boiler's limit values are passed along with the loss and CO values when a boiler and
            // limits exist.
            var messwerte = new pruefberichtTypeMesswerte
            {
                abgastemperatur = SolritoConvertStmk.ConvertTemperatur(d.Em_abgastemp),
                kesseltemperatur = SolritoConvertStmk.ConvertTemperatur(d.Em_h2otemp),
               verbrennungslufttemperatur = SolritoConvertStmk.ConvertTemperatur(d.Em_heizraumtemp),
                abgasverlust =
                    SolritoConvertStmk.ConvertAbgasverlust(
                        SolritoConvert.ConvertBooelan(d.Verlustmanuell) ? d.Verlust : d.Verlust ?? d.CalcValue.Verlust,
                        d.Kessel?.GrenzValue?.Verlust),
                co2gehalt = SolritoConvertStmk.ConvertProzent(d.Em_co2),
                o2gehalt = SolritoConvertStmk.ConvertProzent(d.Em_o2),
                cogehaltppm = SolritoConvertStmk.ConvertPpm(d.CalcValue.CoVerduennt),
                cogehalt = SolritoConvertStmk.ConvertCoMmg(EmissionConvert.CoToMg(d.CalcValue.CoVerduennt),
                    d.Kessel?.GrenzValue?.CoMg),
            };
            // The reference oxygen value decides which single CO-at-reference field is filled. Any
            // value other than 11, 13, 6 or 3 aborts the import and asks the user to check the
            // fuel.
            if (d.CalcValue.O2Bezug == 11)
            {
                messwerte.cogehaltbei11o2 = SolritoConvertStmk.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)),
                    d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 13)
            {
                messwerte.cogehaltbei11o2 = SolritoConvertStmk.ConvertCoBezug11(EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)),
                    d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 6)
            {
                messwerte.cogehaltbei6o2 = SolritoConvertStmk.ConvertCoBezug6(EmissionConvert.CoToMg(d.CalcValue.CoBezug(6)),
                    d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 3)
            {
                messwerte.cogehaltbei3o2 = SolritoConvertStmk.ConvertCoBezug3(EmissionConvert.CoToMg(d.CalcValue.CoBezug(3)),
                    d.Kessel?.GrenzValue?.CoMg);
            }
            else throw new SolritoException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");
            messwerte.foerderdruckfang = SolritoConvertStmk.ConvertDruck(d.Em_druck);
            messwerte.noxgehalt = SolritoConvertStmk.ConvertPpm(d.Em_nox);
            // The three soot readings are handed over together, and the converter combines them
            // into one value.
            messwerte.russzahl = SolritoConvertStmk.ConvertRusszahl(d.Russ1, d.Russ2, d.Russ3);
            pb.messwerte = messwerte;
            // Reading Value on a null DateTime? throws, and that exception is turned into a
            // readable "date missing" message.
            try
            {
                pb.pruefdatum = d.Datum.Value;
            }
            catch
            {
                throw new SolritoException("Messdatum nicht angegeben!");
            }
            // A missing examiner, or a null name on the examiner, throws here and becomes the
            // examiner-number message. Both names are trimmed before sending.
            try
            {
                pb.pruefnummer = d.AdrPruefer.Bezeichnung.Trim();
                pb.prueforgan = d.AdrPruefer.Titelname.Trim();
            }
            catch
            {
                throw new SolritoException("Prüfernummer nicht angegeben!");
            }
            rq.pruefbericht = pb;
            return await AbgasmessungSpeichernAsync(d, rq);
        }
        catch (Exception e)
        {
            // Failure path: stamps the current time, sets status "2" and stores the error text on
            // the measurement, then reports code -17.
            d.Hdbdatum = DateTime.Now;
            d.Hdbstatus = "2";
            d.Hdberrmess = e.Message;
            NotifyStateChange(MessageTyp.Message, -17, "FEHLER (Messung speichern)", e.Message, null, d);
            return false;
        }
    }

    /// <summary>
    /// Builds the datasheet request. It returns null when the Typenschild answer is missing or when
    /// any exception occurs, and in both cases it first writes the error onto the record.
    /// </summary>
    protected override IAnlageDatenblattSpeichernRequest FillAnlagenDatenblatt(RecordKessel d)
    {
        try
        {
            var rq = new anlageDatenblattSpeichernRequest
            {
                kehrgebiet =
                    string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                stand = DateTime.Today,
                anlagennummer = d.Anlnr
            };
            // The change block (aenderung) is only sent when the record references a change entry.
            // Its date comes from the text in Frei7 and is left unset if that text does not
            // convert.
            if (d.Aenderungid != null)
            {
                var aenderung = new anlageDatenblattTypeAenderung
                {
                    anschrift = (d.Aenderung?.Anschrift + d.Aenderung?.Plz + " " + d.Aenderung?.Ort).Trim(),
                    firma = d.Aenderung?.Titelname ?? d.Aenderung?.Bezeichnung,
                    bemerkungen = d.Frei8,
                };
                var date = SolritoConvert.ConvertDatum(d.Frei7);
                if (date != null)
                    aenderung.datum = date.Value;
                rq.aenderung = aenderung;
            }

            // Remarks are sent with the connected account's company and address, not with the
            // plant owner's.
            if (!string.IsNullOrWhiteSpace(d.Notiz))
            {
                var bemerkungen = new anlageDatenblattTypeBemerkungen
                {
                    bemerkungen = d.Notiz,
                    firma = CurrentlyConnected.Firma,
                    anschrift = CurrentlyConnected.Adresse
                };
                rq.bemerkungen = bemerkungen;
            }
            // The burner block is skipped only when the manufacturer and type are both blank and
            // the burner year is 1980 or earlier (a missing year counts as 0). Example: a year of
            // 1975 with no maker gives brennergetrennt false. A year of 1990 with no maker sends
            // the block with fabrikatnichtfeststellbar true.
            if (!(string.IsNullOrWhiteSpace(d.Brennerhersteller) && string.IsNullOrWhiteSpace(d.V_type) 
                  && (d.V_baujahr??0) <= 1980))
            {
                // Each optional numeric field has a matching Specified flag set from the record's
                // null check, so a null Z01 or Z02 is not sent even though Convert.ToDecimal fills
                // the value.
                var brenner =
                    new anlageDatenblattTypeBrenner
                    {
                        art = SolritoConvertStmk.ConvertBrennerTyp(d.Brennertyp),
                        baujahr = d.V_baujahr?.ToString(),
                        fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                        fabrikatnichtfeststellbar =
                            string.IsNullOrEmpty(d.Brennerhersteller) && string.IsNullOrEmpty(d.V_type),
                        fabrikatnichtfeststellbarSpecified = true,
                        betriebsweise = SolritoConvertStmk.ConvertBrennerBetriebsweise(d.B10),
                        betriebsweiseSpecified = !string.IsNullOrEmpty(d.B10),
                        leistungvon = Convert.ToDecimal(d.Z01),
                        leistungvonSpecified = d.Z01 != null,
                        leistungbis = Convert.ToDecimal(d.Z02),
                        leistungbisSpecified = d.Z02 != null
                    };
                // Frei2 holds the burner's own fuel list and takes precedence. Only when it is
                // blank is the general Brennstofftyp used. Both branches write to the same out
                // variable for the "other fuels" text.
                brenner.brennstoffe = string.IsNullOrWhiteSpace(d.Frei2)
                    ? SolritoConvertStmk.ConvertBrennstoffliste(d.Brennstofftyp, out var brennstoffsonstige)
                    : SolritoConvertStmk.ConvertBrennstoffliste(d.Frei2, out brennstoffsonstige);
                brenner.brennstoffsonstige = brennstoffsonstige;
                rq.brenner = brenner;
                rq.brennergetrennt = true;
            }
            else
                rq.brennergetrennt = false;

            // The installation block depends on Installationsfirma being set, but its firm and
            // address are read from Installateur. Its date is taken from the text in Frei5 and
            // flagged only when that text converts.
            if (d.Installationsfirma != null)
            {
                var einbau = new anlageDatenblattTypeEinbau()
                {
                    anschrift = (d.Installateur?.Anschrift + ", " + d.Installateur?.Plz + " " +
                                 d.Installateur?.Ort).Trim(),
                    firma =(d.Installateur?.Titelname ?? d.Installateur?.Bezeichnung)?.Trim(),
                    bemerkungen = d.Frei6
                };
                var date = SolritoConvert.ConvertDatum(d.Frei5);
                einbau.datumSpecified = date != null;
                if (date != null)
                    einbau.datum = date.Value;
                rq.einbau = einbau;
            }
            var heizkessel = new anlageDatenblattTypeHeizkessel
            {
                art = SolritoConvertStmk.ConcvertHeizkesselType(d.Kesselart),
                baujahr = d.W_baujahr.ToString(),
                brennstoffwaermeleistung = Convert.ToDecimal(d.Z04),
                brennstoffwaermeleistungSpecified = d.Z04 != null,
                herstellernummer = d.Herstellernr,
                leistungvon = Convert.ToDecimal(d.Nennleistung_min),
                leistungvonSpecified = d.Nennleistung_min != null,
                nennwaermeleistung = Convert.ToDecimal(d.Nennleistung_max),
                nennwaermeleistungSpecified = d.Nennleistung_max != null,
                elektronischessteuersystem = SolritoConvert.ConvertBooelan(d.Regelung_man),
                elektronischessteuersystemSpecified = d.Regelung_man != null,
                beheizbarenutzflaeche = Convert.ToDecimal(d.Z15),
                beheizbarenutzflaecheSpecified = d.Z15 != null
            };
            // The nameplate answer is mandatory. Without it, an error is written to the record,
            // reported with code -16, and no request is returned.
            if (d.B11==null)
            {
                WriteErrorMessageToRecord(d, "Angabe Typenschild vorhanden fehlt");
                NotifyStateChange(MessageTyp.Error, -16, "FEHLER (Datenblatt speichern)", "Typenschild", null, d);
                return null;
            }
            heizkessel.typenschild = SolritoConvert.ConvertBooelan(d.B11);
            heizkessel.typenschildSpecified = true;
            // The maker and type are joined and trimmed. If both are blank the result is empty, so
            // fabrikat is cleared and marked as not determinable instead of sending an empty
            // string.
            heizkessel.fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim();
            if (string.IsNullOrWhiteSpace(heizkessel.fabrikat))
            {
                heizkessel.fabrikat = null;
                heizkessel.fabrikatnichtfeststellbar = true;
            }

            // When the boiler type maps to sonstiges, the raw Kesselart text is sent as the
            // free-text description.
            if (heizkessel.art == heizkesselType.sonstiges)
            {
                heizkessel.artsonstiges = d.Kesselart;
            }

          
            // Same precedence as for the burner: the boiler's own list in Frei1 wins over
            // Brennstofftyp.
            heizkessel.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1)
                ? SolritoConvertStmk.ConvertBrennstoffliste(d.Brennstofftyp, out var kesselbrennstoffsonstige)
                : SolritoConvertStmk.ConvertBrennstoffliste(d.Frei1, out kesselbrennstoffsonstige);

            heizkessel.brennstoffsonstige = kesselbrennstoffsonstige;
            // The buffer block is always sent with ausreichend specified. When Z03 is null, the
            // volume is set to 0 and marked as not specified.
            heizkessel.pufferspeicher = new anlageDatenblattTypeHeizkesselPufferspeicher
            {
                ausreichend = SolritoConvertStmk.ConvertXBoolean(d.B01),
                ausreichendSpecified = true,
                volumen = d.Z03 == null? 0 : Convert.ToDecimal(d.Z03),
                volumenSpecified = d.Z03 != null
            };
            rq.heizkessel = heizkessel;
            var sonstigeAnlagen = new anlageDatenblattTypeSonstigeanlagen
            {
                beheiztenutzflaeche = Convert.ToDecimal(d.Z06),
                beheiztenutzflaecheSpecified = d.Z06 != null,
                einzelofen = SolritoConvert.ConvertBooelan(d.B05),
                einzelofenSpecified = d.B05 != null,
                einzelofenbrennstoff = d.Frei3,
                elektroheizung = SolritoConvert.ConvertBooelan(d.B02),
                elektroheizungSpecified = d.B02 != null,
                kachelofen = SolritoConvert.ConvertBooelan(d.B04),
                kachelofenSpecified = d.B04 != null,
                reserveanlage = SolritoConvert.ConvertBooelan(d.B03),
                reserveanlageSpecified = d.B03 != null,
                solaranlage = SolritoConvert.ConvertBooelan(d.B06),
                solaranlagekollektorflaeche = Convert.ToDecimal(d.Z05),
                solaranlagekollektorflaecheSpecified = d.Z05 != null,
                sonstigesheizsystem = SolritoConvert.ConvertBooelan(d.B08),
                sonstigesheizsystembeschreibung = d.Frei4
            };
            // The heat-pump flag in B07 is applied by the converter directly onto the
            // sonstigeAnlagen object instead of through an initializer field.
            SolritoConvertStmk.ConvertWaermepumpe(d.B07, sonstigeAnlagen);
            rq.sonstigeanlagen = sonstigeAnlagen;
            return rq;
        }
        catch (Exception e)
        {
            WriteErrorMessageToRecord(d, "FEHLER (Datenblatt befüllen)"+e.Message);
            NotifyStateChange(MessageTyp.Error, -16, "FEHLER (Datenblatt befüllen)", e.Message, null, d);
            return null;
        }

    }


    /// <summary>
    /// Fills the installation save request into the out parameter and returns true on success. rq
    /// is cleared first and assigned before the location is built, so if building the location
    /// throws, the method returns false while rq still holds the partly filled request.
    /// </summary>
    protected override bool FillAnlage(RecordKessel d, IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest rq)
    {
        rq = null;
        var va = vorhandeneAnlage as ServiceRefStmk.anlageType;
        try
        {
            // bhkw is true only when the boiler type converts to heizkesselType.bhkw. A missing
            // task entry gives a period of 0 for the measurement interval.
            var req = new anlageSpeichernRequest
            {
                kehrgebiet = 
                    string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                kundennummer = SolritoConvert.GetKundennummer(d),
               
                brennstoff = SolritoConvertStmk.ConvertBrennstoffArt(d.Brennstoffart),
                bhkw = SolritoConvertStmk.ConcvertHeizkesselType(d.Kesselart) == heizkesselType.bhkw,
                status = SolritoConvertStmk.ConcvertBetriebsstatus(d.Anlagenstatus),
                messintervall = SolritoConvertStmk.ConvertMessintervall(d.Aufgaben?.Periode ?? 0),
                messintervallSpecified = true,
                partneranlagennummer = d.Partneranlage,
                anlagennummer = d.Anlnr,

            };
            // The due date (stichtag) is sent only when one can be derived from the tasks.
            var date = SolritoConvert.GetStichtag(d.Aufgaben);
            req.stichtagSpecified = date != null;
            if (date != null)
                req.stichtag = date.Value;
            rq = req;
            // The location is built from the record and merged with the existing plant's location
            // when one was found.
            req.standort = StandortHandler.CreateStandort<standortType, kontaktType>(d, va?.standort);
            // When no authorised person is set, the owner is moved into that slot and the owner
            // field is cleared, so the person appears only once.
            if (req.standort.verfuegungsberechtigter == null)
            {
                req.standort.verfuegungsberechtigter = req.standort.eigentuemer;
                req.standort.eigentuemer = null;
            }
            // The heating-system inspection is only described when its period is set and positive.
            // Otherwise the interval is sent as "0" with no due date.
            if (d.HaInspektion != null && d.HaInspektion.Periode != null && d.HaInspektion.Periode > 0)
            {
                req.heizanlageninspektionstichtagSpecified = d.HaInspektion.Faelligbis != null;
                if (d.HaInspektion.Faelligbis != null)
                    req.heizanlageninspektionstichtag = d.HaInspektion.Faelligbis.Value;
                req.heizanlageninspektionmessintervall = SolritoConvert.ConvertInspektionPeriode(d.HaInspektion.Periode);
            }
            else
            {
                req.heizanlageninspektionmessintervall = "0";
                req.heizanlageninspektionstichtagSpecified = false;
            }
            return true;
        }
        catch (Exception ex)
        {
            // Failure is reported as a warning with code -15, and status "2" plus the message are
            // stored on the record.
            NotifyStateChange(MessageTyp.Warning, -15, "Fehler beim Speichern der Feuerstaette", ex.Message, null, d);
            d.Hdbstatus = "2";
            d.Hdberrmess = ex.Message;
        }
        return false;
    }

    /// <summary>
    /// Searches for the plant in up to two steps. The first search uses the plant number, or the
    /// customer number plus fuel when there is no plant number. A successful response is returned
    /// at once. A plant-number search is never retried. Otherwise a second search by address is
    /// tried.
    /// </summary>
    protected override async Task<IAnlageResponse> AnlageSuchenAsync(RecordKessel d)
    {
        if (d == null)
            return null;
        var req = new anlageRequest { anlagennummer = d.Anlnr, 
            kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb };
        if (string.IsNullOrEmpty(d.Anlnr))
        {
            req.kundennummer = SolritoConvert.GetKundennummer(d);
            req.brennstoff = SolritoConvertStmk.ConvertBrennstoffArt(d.Brennstoffart);
            req.brennstoffSpecified = true;
        }

        var response = await HclStmk.SolritoAnlageSuchenAsync(req);
        if (response.success)
        {
            return response;
        }
        // A failed search by an explicit plant number is returned unchanged, without an address
        // fallback.
        if (!string.IsNullOrEmpty(d.Anlnr))
            return response;
        
        // The address search drops the customer number and relies on fuel type plus address.
        req.brennstoff = SolritoConvertStmk.ConvertBrennstoffArt(d.Brennstoffart);
        req.brennstoffSpecified = true;
        req.kundennummer = null;
        // When there is no separate house number, the street text is split at the position
        // returned by GetFirstNumber. The text before it becomes the street and the rest the house
        // number, but only when that position is above 5. Otherwise the whole text is the street
        // and no house number is set.
        if (d.Bewohner.Hnr==null && !string.IsNullOrEmpty(d.Bewohner.Strasse))
        {
            var pos=d.Bewohner.Strasse.GetFirstNumber();
            if (pos > 5)
            {
                req.strasse = d.Bewohner.Strasse.Substring(0, pos).Trim();
                req.hausnummer = d.Bewohner.Strasse.Substring(pos);
            }
            else   req.strasse = d.Bewohner.Strasse;
        }
        else
        {
            req.strasse = d.Bewohner.Strasse;
            req.hausnummer = d.Bewohner.Hnr.ToString() + d.Bewohner.Hnrtxt;
        }
        
        req.plz = d.Bewohner.Plz;
        // An invalid postcode stops the lookup with status "2", a warning and a null result
        // instead of a response.
        if (!SolritoCheck.CheckPlz(req.plz))
        {
            d.Hdbstatus = "2";
            d.Hdberrmess = "Ungültige PLZ";
            NotifyStateChange(MessageTyp.Warning, -15, "Fehler in der Adresse","Postleitzahl ist falsch", null, d);
            return null;
        }
        // Without a house number the address search is not sent, and the failed first response is
        // returned.
        if (req.hausnummer == null)
            return response;
        response = await HclStmk.SolritoAnlageSuchenAsync(req);
        // A reply marked as successful but carrying no plant is turned into a failure with its own
        // description, so callers can rely on success meaning a plant is present.
        if (response.anlage == null && response.success)
        {
            response.success = false;
            response.error = new errorType {description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung"};
        }
        return response;
    }

    /// <summary>
    /// Copies a datasheet from the service onto the record, roughly mirroring
    /// FillAnlagenDatenblatt. It returns false only when the argument is not this service's
    /// datasheet type. Values whose Specified flag is false leave the record field unchanged.
    /// </summary>
    protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d)
    {
        if (anlagetype is not anlageDatenblattType ad)
            return false;

        if (!string.IsNullOrWhiteSpace(ad.bemerkungen?.bemerkungen))
        {
            d.Notiz = ad.bemerkungen.bemerkungen;
        }

        if (ad.brennergetrennt)
        {
            // Fabrikat text is split by KesselBez2Type into maker (element 0) and type (element
            // 1).
            if (!string.IsNullOrWhiteSpace(ad.brenner.fabrikat))
            {
                var fabrikat = ConvKesselType.KesselBez2Type(ad.brenner.fabrikat);
                d.Brennerhersteller = fabrikat[0];
                d.V_type = fabrikat[1];
            }
            d.Brennertyp = SolritoConvertStmk.ConvertBrennerTyp(ad.brenner.art);
            d.V_baujahr = ad.brenner.baujahr.ToShortNull();
            d.B10 = SolritoConvertStmk.ConvertBrennerBetriebsweise(ad.brenner.betriebsweise);
            if (ad.brenner.leistungvonSpecified)
            {
                d.Z01 = Convert.ToSingle(ad.brenner.leistungvon);
            }
            if (ad.brenner.leistungbisSpecified)
            {
                d.Z02 = Convert.ToSingle(ad.brenner.leistungbis);
            }
            d.Frei2 = SolritoConvertStmk.ConvertBrennstoffliste(ad.brenner.brennstoffe, ad.brenner.brennstoffsonstige);
        }
        else
            d.Brennertyp = "A";

        d.Kesselart = SolritoConvertStmk.ConcvertHeizkesselType(ad.heizkessel.art, ad.heizkessel.artsonstiges);
        d.W_baujahr = ad.heizkessel.baujahr.ToShortNull();
        if (ad.heizkessel.brennstoffwaermeleistungSpecified)
        {
            d.Z04 = Convert.ToSingle(ad.heizkessel.brennstoffwaermeleistung);
        }
        d.Herstellernr = ad.heizkessel.herstellernummer;
        if (ad.heizkessel.leistungvonSpecified)
        {
            d.Nennleistung_min = Convert.ToSingle(ad.heizkessel.leistungvon);
        }
        if (ad.heizkessel.nennwaermeleistungSpecified)
        {
            d.Nennleistung_max = Convert.ToSingle(ad.heizkessel.nennwaermeleistung);
        }
        // Boolean service values are stored as "J" or "N" strings, the same form the record uses
        // for its B fields.
        d.B11= ad.heizkessel.typenschild ? "J":"N";
        if (!string.IsNullOrWhiteSpace(ad.heizkessel.fabrikat))
        {
            var fabrikat = ConvKesselType.KesselBez2Type(ad.heizkessel.fabrikat);
            d.Kesselhersteller = fabrikat[0];
            d.W_type = fabrikat[1];
        }
        if (ad.heizkessel.elektronischessteuersystemSpecified)
        {
            d.Regelung_man = SolritoConvert.BoolToStr(ad.heizkessel.elektronischessteuersystem);
        }
        // The full fuel list, including the "other" text, goes to Frei1, and Brennstofftyp is also
        // derived from the same list.
        d.Frei1 = SolritoConvertStmk.ConvertBrennstoffliste(ad.heizkessel.brennstoffe, ad.heizkessel.brennstoffsonstige);
        d.Brennstofftyp = SolritoConvertStmk.ConvertBrennstoffTyp(ad.heizkessel.brennstoffe);
        // Buffer data is taken only when a buffer exists with a positive volume, so the 0 volume
        // FillAnlagenDatenblatt sends for a missing Z03 is not copied back.
        if (ad.heizkessel.pufferspeicher != null && ad.heizkessel.pufferspeicher.volumen > 0)
        {
            d.Z03 = Convert.ToSingle(ad.heizkessel.pufferspeicher.volumen);
            d.B01 = SolritoConvertStmk.XBooleanToStr(ad.heizkessel.pufferspeicher.ausreichend);
        }
        if (ad.sonstigeanlagen != null)
        {
            if (ad.sonstigeanlagen.beheiztenutzflaecheSpecified)
            {
                d.Z06 = Convert.ToSingle(ad.sonstigeanlagen.beheiztenutzflaeche);
            }
            d.B05 = ad.sonstigeanlagen.einzelofen ? "J" : "N";
            d.Frei3 = ad.sonstigeanlagen.einzelofenbrennstoff;
            d.B02 = ad.sonstigeanlagen.elektroheizung ? "J" : "N";
            d.B04 = ad.sonstigeanlagen.kachelofen ? "J" : "N";
            d.B03 = ad.sonstigeanlagen.reserveanlage ? "J" : "N";
            d.B06 = ad.sonstigeanlagen.solaranlage ? "J" : "N";
            if (ad.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
            {
                d.Z05 = Convert.ToSingle(ad.sonstigeanlagen.solaranlagekollektorflaeche);
            }
            d.B08 = ad.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
            d.Frei4 = ad.sonstigeanlagen.sonstigesheizsystembeschreibung;
            d.B07 = SolritoConvertStmk.ConvertWaermepumpe(ad.sonstigeanlagen);
            // The usable heatable area comes from the boiler block, but it is only copied when the
            // other-systems block is present.
            if (ad.heizkessel.beheizbarenutzflaecheSpecified)
            {
                d.Z15 = Convert.ToSingle(ad.heizkessel.beheizbarenutzflaeche);
            }
        }
        if (ad.einbau!=null)
        {
            // An address-book entry is created if the record has none, and the installer's firm
            // name is stored in Titelname. The date is written in dd.MM.yyyy form.
            d.Installateur ??= new EVwAdrbuch();
            d.Installateur.Titelname = ad.einbau.firma;
            d.Installateur.Anschrift = ad.einbau.anschrift;
            d.Frei6 = ad.einbau.bemerkungen;
            if (ad.einbau.datumSpecified)
                d.Frei5 = ad.einbau.datum.ToString("dd.MM.yyyy");            
        }

        if (ad.aenderung != null)
        {
            d.Aenderung ??= new EVwAdrbuch();
            d.Aenderung.Titelname = ad.aenderung.firma;
            d.Aenderung.Anschrift = ad.aenderung.anschrift;
            d.Frei8 = ad.aenderung.bemerkungen;
            // Dates on or before 1970-01-01, including an unset DateTime, are not written into
            // Frei7.
            if (ad.aenderung.datum > new DateTime(1970,1,1))
            d.Frei7 = ad.aenderung.datum.ToString("dd.MM.yyyy");
        }
        return true;
    }
}
