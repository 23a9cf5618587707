/*
 * Maps local heating-plant records (RecordKessel, RecordMessung) onto the request types of
 * ServiceRefSbg, and maps datasheets from the service back onto the record. SolritoSbg overrides
 * hooks of SolritoGizmo and creates its own HclSbg client in CreateHcl. AnlageSuchenAsync queries
 * through that client, and AbgasmessungImport hands its finished request to the inherited
 * AbgasmessungSpeichernAsync. FillAnlage and FillAnlagenDatenblatt only build requests, and
 * StoreAnlageDatenblattToRecord writes returned data into the record. Every request's kehrgebiet
 * is the record's Hdbbetrieb, or CurrentlyConnected.Kehrgebiet when that is empty. Failures are
 * not rethrown: they go to NotifyStateChange and are usually written into the record's Hdbstatus
 * and Hdberrmess.
 */
using System;
using System.Threading.Tasks;
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefSbg;

namespace SOLRITO.Engine.SolritoHandler
{
    /// <summary>
    /// Schnittestelle für Anbindung an SOLRITO
    /// </summary>
    public class SolritoSbg : SolritoGizmo
    {

        /// <summary>
        /// The base Hcl cast to the SBG client type; it is null when Hcl is unset or of another
        /// type, which AbgasmessungImport checks before building anything.
        /// </summary>
        protected HclSbg? HclSbg => Hcl as HclSbg;

        /// <summary>
        /// Only forwards both arguments to the base constructor; spielwiese is read back later
        /// through the inherited Spielwiese property.
        /// </summary>
        internal SolritoSbg(ISolritoStamm hdbstamm, bool spielwiese)
            : base(hdbstamm, spielwiese)
        {
        }

        protected override IHclGizmo CreateHcl(ISolritoStamm hdbstamm)
        {
            // The client gets the version and debug path from the master data object together with
            // the instance's Spielwiese value.
            return new HclSbg(hdbstamm.Version, hdbstamm.DebugPath, Spielwiese);
        }



        /// <summary>
        /// Builds an abgasmessungRequest with a full pruefbericht and returns the save result.
        /// Missing mandatory data (defect deadline, valid O2 reference, date, tester) raises
        /// SolritoException. That exception and any other one ends in the outer catch, which marks
        /// the record and returns false, so the method never throws to its caller.
        /// </summary>
        protected override async Task<bool> AbgasmessungImport(QuaneNo.Records.Anlage.EntityEnhanced.RecordMessung d, string anlagenNr)
        {
            // Without an SBG client nothing is built, and the record is not marked as failed.
            if (HclSbg == null)
                return false;

            try
            {
                // Kessel may be null; then d.Kessel?.Hdbbetrieb is null and the connection's
                // Kehrgebiet is used.
                var pRequest = new ServiceRefSbg.abgasmessungRequest()
                {
                    anlagennummer = anlagenNr,
                    kehrgebiet = string.IsNullOrEmpty(d.Kessel?.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Kessel?.Hdbbetrieb,
                };

                //Prüfbericht füllen
                var pPruefbericht = new ServiceRefSbg.pruefberichtType()
                {
                    anlass = ServiceRefSbg.SolritoConvertSbg.ConvertMessAnlass(d.Anlass),
                    brennstoffe = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffVerbrauch(d.Frei1, d.Frei2, d.Frei3, d.Frei4),
                };

                //Funktionsüberprüfung
                var pFunktion = new ServiceRefSbg.funktionsueberpruefungType()
                {
                    abgasklappe = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Rauchgasklappe),
                    lagerung = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Stroemung),
                    luftzufuhr = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Belueftung),
                    rostfunktion = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Rost),
                    verbindungsstueck = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Verbindungsstkok),
                    zugregler = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Explklappe),
                    zulaessigerbrennstoff = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Brennstoffok),
                    abgasfuehrung = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Frei1),
                    waermedaemmung = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.B06),
                    waermedaemmungSpecified = d.B06 != null,
                    heizflaeche = ServiceRefSbg.SolritoConvertSbg.ConvertSolritoBooelan(d.Heizflaeche),
                };
                // The function check block is complete at this point and is attached before the
                // defect and measurement blocks are added.
                pPruefbericht.funktionsueberpruefung = pFunktion;

                //Mängelfeststellung
                if (d.Ok != null && !SolritoConvert.ConvertBooelan(d.Ok))
                {
                    // Defects are only reported when Ok is set and converts to false; such a
                    // report must carry a deadline, otherwise the whole import stops here.
                    if (d.Frist == null)
                        throw new SolritoException("'Mängelbehebung bis' nicht angegeben!");

                    // Description comes from the record's note, and the reporting-duty flag comes
                    // from B02.
                    pPruefbericht.maengel = new ServiceRefSbg.pruefberichtTypeMaengel()
                    {
                        beschreibung = d.Notiz,
                        frist = d.Frist.Value,
                        meldepflichtig = SolritoConvert.ConvertBooelan(d.B02),
                    };
                }
                else
                {
                    // Set explicitly so that a report with Ok unset or true carries no defect
                    // block.
                    pPruefbericht.maengel = null;
                }

                //Messgeräte
                pPruefbericht.messgeraetnummer = SolritoStamm.GetMessgeraetNr(d.Messgeraet1);

                //Messdaten
                var pMesswerte = new ServiceRefSbg.pruefberichtTypeMesswerte
                {
                    abgastemperatur = ServiceRefSbg.SolritoConvertSbg.ConvertTemperatur(d.Em_abgastemp),
                    kesseltemperatur = ServiceRefSbg.SolritoConvertSbg.ConvertTemperatur(d.Em_h2otemp),
                    verbrennungslufttemperatur = ServiceRefSbg.SolritoConvertSbg.ConvertTemperatur(d.Em_heizraumtemp),
                    abgasverlust = ServiceRefSbg.SolritoConvertSbg.ConvertAbgasverlust(
                    !SolritoConvert.ConvertBooelan(d.Verlustmanuell) ? d.Verlust ?? d.CalcValue.Verlust : d.Verlust,
                    d.Kessel?.GrenzValue?.Verlust),
                    co2gehalt = ServiceRefSbg.SolritoConvertSbg.ConvertProzent(d.Em_co2),
                    o2gehalt = ServiceRefSbg.SolritoConvertSbg.ConvertProzent(d.Em_o2),
                    cogehaltppm = ServiceRefSbg.SolritoConvertSbg.ConvertPpm(d.CalcValue.CoVerduennt),
                    cogehalt = ServiceRefSbg.SolritoConvertSbg.ConvertCoMmg(
                        d.CalcValue.COBezMg,
                        d.Kessel?.GrenzValue?.CoMg),
                };

                // O2Bezug decides which reference-oxygen CO field is filled, and only one of them
                // is set. For example, with O2Bezug 6 the value CoBezug(6) goes through CoToMg and
                // ConvertCoBezug6, checked against the boiler's CoMg limit, into cogehaltbei6o2.
                if (d.CalcValue.O2Bezug == 11)
                {
                    // Result of the 11 % case: CO referred to 11 % O2 in mg, converted together
                    // with the boiler's CoMg limit.
                    pMesswerte.cogehaltbei11o2 = ServiceRefSbg.SolritoConvertSbg.ConvertCoBezug11(
                            QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)),
                            d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 13)
                {
                    // An O2Bezug of 13 also fills cogehaltbei11o2 with the value referred to 11 %
                    // O2, exactly as the branch above.
                    pMesswerte.cogehaltbei11o2 = ServiceRefSbg.SolritoConvertSbg.ConvertCoBezug11(
                            QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(d.CalcValue.CoBezug(11)),
                            d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 6)
                {
                    // Result of the 6 % case, written to cogehaltbei6o2.
                    pMesswerte.cogehaltbei6o2 = ServiceRefSbg.SolritoConvertSbg.ConvertCoBezug6(
                            QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(d.CalcValue.CoBezug(6)),
                            d.Kessel?.GrenzValue?.CoMg);
                }
                else if (d.CalcValue.O2Bezug == 3)
                {
                    // Result of the 3 % case, written to cogehaltbei3o2.
                    pMesswerte.cogehaltbei3o2 = ServiceRefSbg.SolritoConvertSbg.ConvertCoBezug3(
                            QuaneNo.Records.Anlage.CalcHandler.EmissionConvert.CoToMg(d.CalcValue.CoBezug(3)),
                            d.Kessel?.GrenzValue?.CoMg);
                }
                else
                {
                    // Any other reference value, for example 0 when none was derived, aborts the
                    // import; the message points the user at the fuel.
                    throw new SolritoException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");
                }

                // Draught pressure, NOx and soot numbers are set after the CO branch so that an
                // invalid O2 reference aborts before they are computed.
                pMesswerte.foerderdruckfang = ServiceRefSbg.SolritoConvertSbg.ConvertDruck(d.Em_druck);
                pMesswerte.noxgehalt = ServiceRefSbg.SolritoConvertSbg.ConvertPpm(d.Em_nox);
                // All three soot readings are passed together, and the converter combines them
                // into the single russzahl value.
                pMesswerte.russzahl = ServiceRefSbg.SolritoConvertSbg.ConvertRusszahl(
                    d.Russ1,
                    d.Russ2,
                    d.Russ3);
                // Above, abgasverlust uses the stored Verlust, or the calculated one when none is
                // stored, unless Verlustmanuell is set; in that case Verlust is taken as entered,
                // even when null.
                pPruefbericht.messwerte = pMesswerte;

                //Messtatum vorhanden
                try
                {
                    // Datum is nullable; .Value throws when it is null, and the catch turns that
                    // into a readable SolritoException.
                    pPruefbericht.pruefdatum = d.Datum.Value;
                }
                catch
                {
                    // The original exception is dropped; only this message reaches Hdberrmess
                    // through the outer catch.
                    throw new SolritoException("Messdatum nicht angegeben!");
                }

                //Prüfernummer ist notwendig
                try
                {
                    // Tester number and body both come from the tester's address record. A null
                    // AdrPruefer, Bezeichnung or Titelname throws here and is reported as a
                    // missing tester number.
                    pPruefbericht.pruefnummer = d.AdrPruefer.Bezeichnung.Trim();
                    pPruefbericht.prueforgan = d.AdrPruefer.Titelname.Trim();
                }
                catch
                {
                    throw new SolritoException("Prüfernummer nicht angegeben!");
                }

                // The report is attached only after all mandatory checks have passed.
                pRequest.pruefbericht = pPruefbericht;

                // Sending is left to the inherited save method, whose result becomes this method's
                // result.
                return await AbgasmessungSpeichernAsync(d, pRequest);
            }
            catch (Exception e1)
            {
                // The record is stamped with the time of the failure together with status "2" and
                // the message. FillAnlage and AnlageSuchenAsync use the same status for their
                // failures.
                d.Hdbdatum = DateTime.Now;
                d.Hdbstatus = "2";
                d.Hdberrmess = e1.Message;

                // Error-level notification with code -17 carries the record, so the listener can
                // tell which measurement failed.
                NotifyStateChange(ESolritoState.NotifyError, -17, "FEHLER (Messung speichern)", e1.Message, null, d);
                return false;
            }
        }



        /// <summary>
        /// Builds the datasheet request, or returns null after writing a message to the record and
        /// raising a warning with code -16. The aenderung, bemerkungen, brenner and einbau blocks
        /// are optional and are only added when their source fields are filled; heizkessel and
        /// sonstigeanlagen are always sent.
        /// </summary>
        protected override IAnlageDatenblattSpeichernRequest? FillAnlagenDatenblatt(QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel d)
        {
            // Any exception from the converters is caught below, so a bad field yields null
            // instead of a throw.
            try
            {
                //standard Daten
                var rq = new ServiceRefSbg.anlageDatenblattSpeichernRequest()
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    stand = DateTime.Today,
                    anlagennummer = d.Anlnr,
                    kundennummer = SolritoConvert.GetKundennummer(d)
                };

                //Änderung
                if (d.Aenderungid != null)
                {
                    // The address is joined as "Anschrift, Plz Ort", for example "Hauptstr. 1,
                    // 5020 Ort". If Aenderung is null, only "," is left after Trim. The firm
                    // prefers Titelname over Bezeichnung.
                    var aenderung = new ServiceRefSbg.anlageDatenblattTypeAenderung()
                    {
                        anschrift = (d.Aenderung?.Anschrift + ", " + d.Aenderung?.Plz + " " + d.Aenderung?.Ort).Trim(),
                        firma = d.Aenderung?.Titelname ?? d.Aenderung?.Bezeichnung,
                        bemerkungen = d.Frei8
                    };
                    // The change date is kept as text in Frei7; when conversion yields null, datum
                    // keeps its default value.
                    var datum = SolritoConvert.ConvertDatum(d.Frei7);
                    if (datum != null)
                        aenderung.datum = datum.Value;
                    rq.aenderung = aenderung;
                }

                //Bemerkung
                if (!string.IsNullOrWhiteSpace(d.Notiz))
                {
                    // The remark block carries the firm and address of the current connection, not
                    // those of the record.
                    var bemerkungen = new ServiceRefSbg.anlageDatenblattTypeBemerkungen()
                    {
                        bemerkungen = d.Notiz,
                        firma = CurrentlyConnected.Firma,
                        anschrift = CurrentlyConnected.Adresse,
                    };
                    rq.bemerkungen = bemerkungen;
                }

                //Brenner
                if (!string.IsNullOrWhiteSpace(d.Brennerhersteller) || !string.IsNullOrWhiteSpace(d.V_type) || (d.V_baujahr ?? 0) > 1980)
                {
                    // The burner block is built when a manufacturer, a type, or a build year after
                    // 1980 is present. With only year 1995, fabrikat is empty and
                    // fabrikatnichtfeststellbar is true. Each Specified flag marks whether its
                    // paired value is present, so the 0 that Convert.ToDecimal gives for null is
                    // flagged as absent.
                    var brenner = new ServiceRefSbg.anlageDatenblattTypeBrenner()
                    {
                        art = ServiceRefSbg.SolritoConvertSbg.ConvertBrennerTyp(d.Brennertyp),
                        baujahr = d.V_baujahr?.ToString(),
                        fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                        fabrikatnichtfeststellbar = string.IsNullOrEmpty(d.Brennerhersteller) && string.IsNullOrEmpty(d.V_type),
                        fabrikatnichtfeststellbarSpecified = true,
                        betriebsweise = ServiceRefSbg.SolritoConvertSbg.ConvertBrennerBetriebsweise(d.B10),
                        betriebsweiseSpecified = !string.IsNullOrEmpty(d.B10),
                        leistungvon = Convert.ToDecimal(d.Z01),
                        leistungvonSpecified = d.Z01 != null,
                        leistungbis = Convert.ToDecimal(d.Z02),
                        leistungbisSpecified = d.Z02 != null,
                    };
                    // Frei2, when not blank, overrides Brennstofftyp as the source of the burner
                    // fuel list; the out value holds fuels that fall outside the list.
                    brenner.brennstoffe = string.IsNullOrWhiteSpace(d.Frei2)
                        ? ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(d.Brennstofftyp, out string sonstige_b)
                        : ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(d.Frei2, out sonstige_b);
                    brenner.brennstoffsonstige = sonstige_b;
                    rq.brenner = brenner;
                    // brennergetrennt tells the service whether a separate burner block exists; it
                    // is set explicitly in both branches.
                    rq.brennergetrennt = true;
                }
                else
                {
                    rq.brennergetrennt = false;
                }

                //evt. Einbau
                if (d.Installationsfirma != null)
                {
                    // Only built when an installer firm is referenced; the Installateur address
                    // fields are read null-safely and joined like the change address.
                    var einbau = new ServiceRefSbg.anlageDatenblattTypeEinbau
                    {
                        anschrift = (d.Installateur?.Anschrift + ", " + d.Installateur?.Plz + " " + d.Installateur?.Ort).Trim(),
                        firma = (d.Installateur?.Titelname ?? d.Installateur?.Bezeichnung)?.Trim(),
                        bemerkungen = d.Frei6,
                    };
                    // Installation date is text in Frei5; datumSpecified mirrors whether it could
                    // be converted.
                    var datum = SolritoConvert.ConvertDatum(d.Frei5);
                    einbau.datumSpecified = datum != null;
                    if (datum != null)
                        einbau.datum = datum.Value;
                    rq.einbau = einbau;
                }

                //Heizkessel
                var hk = new ServiceRefSbg.anlageDatenblattTypeHeizkessel
                {
                    fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim(),
                    typenschild = SolritoConvert.ConvertBooelan(d.B11),
                    art = ServiceRefSbg.SolritoConvertSbg.ConcvertHeizkesselType(d.Kesselart),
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
                    beheizbarenutzflaecheSpecified = d.Z15 != null,
                };

                //Eintragung Typenschild vorhanden ist Pflicht
                if (d.B11 == null)
                {
                    // Whether a type plate exists (B11) is mandatory. Without it, the method
                    // returns null through a warning instead of an exception, even though the
                    // heizkessel block is already built.
                    WriteErrorMessageToRecord(d, "Angabe Typenschild vorhanden fehlt");
                    // Same code -16 as the catch below; only the detail text "Typenschild" tells
                    // the two cases apart.
                    NotifyStateChange(ESolritoState.NotifyWarn, -16, "FEHLER (Datenblatt speichern)", "Typenschild", null, d);
                    return null;
                }

                // With manufacturer and type both empty, the concatenation trims to "", which is
                // replaced by the not-determinable flag.
                if (string.IsNullOrWhiteSpace(hk.fabrikat))
                {
                    hk.fabrikat = null;
                    hk.fabrikatnichtfeststellbar = true;
                }

                if (hk.art == ServiceRefSbg.heizkesselType.sonstiges)
                {
                    // For the catch-all kind, the raw Kesselart text is sent as the description.
                    hk.artsonstiges = d.Kesselart;
                }

                // Same rule as for the burner, but Frei1 overrides Brennstofftyp for the boiler
                // fuels.
                hk.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1)
                    ? ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(d.Brennstofftyp, out string sonstige_h)
                    : ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(d.Frei1, out sonstige_h);
                hk.brennstoffsonstige = sonstige_h;

                //Pufferspeicher
                var puffer = new ServiceRefSbg.anlageDatenblattTypeHeizkesselPufferspeicher()
                {
                    ausreichend = ServiceRefSbg.SolritoConvertSbg.ConvertXBoolean(d.B01),
                    volumenSpecified = d.Z03 != null,
                    volumen = d.Z03 == null ? 0 : Convert.ToDecimal(d.Z03),
                };
                // Volume is sent as 0 with volumenSpecified false when Z03 is null.
                hk.pufferspeicher = puffer;

                //Sonstiges
                rq.heizkessel = hk;
                // The other-heating block maps the B02–B08 flags and free texts Frei3/Frei4; it is
                // always sent, even when all flags are unset.
                var at = new ServiceRefSbg.anlageDatenblattTypeSonstigeanlagen
                {
                    beheiztenutzflaeche = Convert.ToDecimal(d.Z06),
                    beheiztenutzflaecheSpecified = d.Z06 != null,
                    einzelofen = SolritoConvert.ConvertBooelan(d.B05),
                    einzelofenbrennstoff = d.Frei3,
                    elektroheizung = SolritoConvert.ConvertBooelan(d.B02),
                    kachelofen = SolritoConvert.ConvertBooelan(d.B04),
                    reserveanlage = SolritoConvert.ConvertBooelan(d.B03),
                    solaranlage = SolritoConvert.ConvertBooelan(d.B06),
                    solaranlagekollektorflaeche = Convert.ToDecimal(d.Z05),
                    solaranlagekollektorflaecheSpecified = d.Z05 != null,
                    sonstigesheizsystem = SolritoConvert.ConvertBooelan(d.B08),
                    sonstigesheizsystembeschreibung = d.Frei4,
                };
                // B07 is not assigned directly; ConvertWaermepumpe receives it together with the
                // object, and StoreAnlageDatenblattToRecord reads B07 back from the same object.
                ServiceRefSbg.SolritoConvertSbg.ConvertWaermepumpe(d.B07, at);
                rq.sonstigeanlagen = at;

                return rq;
            }
            catch (Exception e1)
            {
                // The record gets the message with a prefix, while the notification carries only
                // the exception text.
                WriteErrorMessageToRecord(d, "FEHLER (Datenblatt speichern)" + e1.Message);
                NotifyStateChange(ESolritoState.NotifyWarn, -16, "FEHLER (Datenblatt speichern)", e1.Message, null, d);
                return null;
            }
        }



        /// <summary>
        /// Builds the plant request into rq and returns true on success. On an exception it
        /// notifies at info level with code -15, sets status "2" and the message on the record, and
        /// returns false. vorhandeneAnlage supplies the existing location data and, in one case,
        /// the status.
        /// </summary>
        protected override bool FillAnlage(QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel d,
            IAnlageType vorhandeneAnlage, out IAnlageSpeichernRequest? rq)
        {
            // Assigned first so that rq is defined on every path, including the catch.
            rq = null;
            // Null when no existing plant was passed or when it is not an SBG type; later steps
            // treat both cases alike.
            var vorhandeneAnlageSbg = vorhandeneAnlage as ServiceRefSbg.anlageType;

            try
            {
                // messintervall comes from Aufgaben.Periode, or 0 when there are no tasks, and is
                // always marked as specified. bhkw is true only when Kesselart converts to the
                // bhkw kind.
                var anlageRq = new ServiceRefSbg.anlageSpeichernRequest
                {
                    kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
                    kundennummer = SolritoConvert.GetKundennummer(d),
                    brennstoff = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffArt(d.Brennstoffart),
                    bhkw = ServiceRefSbg.SolritoConvertSbg.ConcvertHeizkesselType(d.Kesselart) == ServiceRefSbg.heizkesselType.bhkw,
                    status = ServiceRefSbg.SolritoConvertSbg.ConcvertBetriebsstatus(d.Anlagenstatus),
                    messintervall = ServiceRefSbg.SolritoConvertSbg.ConvertMessintervall(d.Aufgaben?.Periode ?? 0),
                    messintervallSpecified = true,
                    partneranlagennummer = d.Partneranlage,
                    anlagennummer = d.Anlnr,
                };

                // The reference date derived from the tasks is only flagged as specified when one
                // could be derived.
                var stichtag = ServiceRefSbg.SolritoConvertSbg.GetStichtag(d.Aufgaben);
                anlageRq.stichtagSpecified = stichtag != null;
                if (stichtag != null)
                    anlageRq.stichtag = stichtag.Value;
                // rq points to the request from here on, so after a later exception rq is not null
                // even though false is returned; callers must check the return value.
                rq = anlageRq;

                //Eigentümer setzen
                anlageRq.standort = Helper.StandortHandler.CreateStandort<ServiceRefSbg.standortType, ServiceRefSbg.kontaktType>(d, vorhandeneAnlageSbg?.standort);
                // When the location carries no party with right of disposal, the owner is moved
                // into that slot and eigentuemer is cleared.
                if (anlageRq.standort.verfuegungsberechtigter == null)
                {
                    anlageRq.standort.verfuegungsberechtigter = anlageRq.standort.eigentuemer;
                    anlageRq.standort.eigentuemer = null!;
                }

                //Termine für Schornsteinfeger
                if (d.Aufgaben != null && (d.Aufgaben.Periode ?? 0) > 0)
                    anlageRq.termine = CreateMessTermine(d.Aufgaben!);

                //Termine für Heizungsbauer
                if (d.HaInspektion != null && (d.HaInspektion.Periode ?? 0) > 0)
                    anlageRq.heizanlageninspektiontermine = CreateMessTermine(d.HaInspektion!);


                //wenn Anlage zuerst in SOLRITO erfasst, Status aus der SOLRITO übernehmen
                if (d.AnlageZuerstInSolritoErfasst
                    && vorhandeneAnlageSbg != null
                    && string.IsNullOrEmpty(d.Anlagenstatus))
                {
                    // Local status is taken over from the existing plant only when the plant was
                    // first captured there, an existing plant was found, and no local status is
                    // set. Because the plant request was already filled above, this only changes
                    // the record.
                    d.Anlagenstatus = SolritoConvert.ConcvertBetriebsstatus(vorhandeneAnlage.status);
                }

                return true;
            }
            catch (Exception e1)
            {
                // Unlike the measurement import, Hdbdatum is not touched here.
                NotifyStateChange(ESolritoState.NotifyInfo, -15, "Fehler beim Speichern der Feuerstaette", e1.Message, null, d);
                d.Hdbstatus = "2";
                d.Hdberrmess = e1.Message;
            }
            return false;
        }

        /// <summary>
        /// Builds a dates block from a task; FillAnlage uses it for the chimney-sweep tasks and for
        /// heating inspection, each only when Periode &gt; 0. stichtag falls back from Basisdatum
        /// to Letztedurchfuehrung to Faelligbis to today. With only Faelligbis set, stichtag and
        /// faellig are both that date, and pruefdatum stays unspecified.
        /// </summary>
        private static ServiceRefSbg.termineType? CreateMessTermine(QuaneNo.Base.EAufgaben aufgabe)
        {
            // Guards direct calls; FillAnlage already checks for null before calling.
            if (aufgabe == null)
                return null;

            var termin = new ServiceRefSbg.termineType()
            {
                messintervall = ServiceRefSbg.SolritoConvertSbg.ConvertMessIntervall(aufgabe.Periode),
                stichtag = aufgabe.Basisdatum ?? aufgabe.Letztedurchfuehrung ?? aufgabe.Faelligbis ?? DateTime.Today,
                stichtagSpecified = true,
            };

            if (aufgabe.Letztedurchfuehrung != null)
            {
                // Last execution becomes the inspection date and is marked as specified.
                termin.pruefdatum = aufgabe.Letztedurchfuehrung.Value;
                termin.pruefdatumSpecified = true;
            }

            if (aufgabe.Faelligbis != null)
            {
                // Due date is marked as specified only in this branch.
                termin.faellig = aufgabe.Faelligbis.Value;
                termin.faelligSpecified = aufgabe.Faelligbis != null;
            }

            return termin;
        }
        #region Anlage suchen


        /// <summary>
        /// Abfrage, ob die Anlage bereits im SOLRITO bekannt ist. Die Antwort kommt asynchron.
        /// </summary>
        /// <param name="d">Zu prüfender Feuerstätten-Record</param>
        protected override async Task<IAnlageResponse?> AnlageSuchenAsync(QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel? d)
        {
            // A null record returns null without querying.
            if (d == null)
                return null;

            // The first query goes by plant number and district.
            var req = new ServiceRefSbg.anlageRequest
            {
                //Standard-Felder
                anlagennummer = d.Anlnr,
                kehrgebiet = string.IsNullOrEmpty(d.Hdbbetrieb) ? CurrentlyConnected.Kehrgebiet : d.Hdbbetrieb,
            };

            // Without a plant number, customer number and fuel type identify the plant instead.
            if (string.IsNullOrEmpty(d.Anlnr))
            {
                req.kundennummer = SolritoConvert.GetKundennummer(d);
                req.brennstoff = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffArt(d.Brennstoffart);
                req.brennstoffSpecified = true;
            }

            // A successful first answer is returned as is, even when it contains no plant.
            var sr = await HclSbg!.SolritoAnlageSuchenAsync(req);
            if (sr.success)
                return sr;

            //oben nicht anlagennummer und versuchen über die adresse
            if (!string.IsNullOrEmpty(d.Anlnr))
                return sr;

            // Address fallback, reached only without a plant number: the customer number is
            // cleared, and street, house number and postcode of the resident are used instead.
            req.brennstoff = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffArt(d.Brennstoffart);
            req.brennstoffSpecified = true;
            req.kundennummer = null!;
            req.strasse = d.Bewohner!.Strasse;
            // House number is the numeric part followed by its suffix, for example 12 and "a" give
            // "12a".
            req.hausnummer = d.Bewohner!.Hnr.ToString() + d.Bewohner!.Hnrtxt;
            req.plz = d.Bewohner!.Plz;

            // The postcode is checked before the second query; an invalid one marks the record and
            // returns null instead of a response.
            if (!SolritoCheck.CheckPlz(req.plz))
            {
                d.Hdbstatus = "2";
                d.Hdberrmess = "Ungültige PLZ";
                NotifyStateChange(ESolritoState.NotifyInfo, -15, "Fehler in der Adresse", "Postleitzahl ist falsch", null, d);
                return null;
            }

            sr = await HclSbg!.SolritoAnlageSuchenAsync(req);

            // A successful answer without a plant is turned into a failure with a description, so
            // callers can rely on success meaning a plant was found.
            if (sr.anlage == null && sr.success)
            {//positive Rückmeldung, es gibt aber keine Anlage
                sr.success = false;
                sr.error = new ServiceRefSbg.errorType();
                sr.error.description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung";
            }

            return sr;
        }

        /// <summary>
        /// Writes the datasheet returned by SOLRITO into the local record; it returns false only when
        /// the type does not match. Unspecified numeric fields leave the local values unchanged.
        /// </summary>
        protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype,
            QuaneNo.Records.Anlage.EntityEnhanced.RecordKessel d)
        {
            // Any other datasheet type is rejected without changing the record.
            if (anlagetype is not ServiceRefSbg.anlageDatenblattType valType)
                return false;

            // Only a non-blank remark overwrites the local note.
            if (!string.IsNullOrWhiteSpace(valType.bemerkungen?.bemerkungen))
                d.Notiz = valType.bemerkungen.bemerkungen;

            //Brenner
            if (valType.brennergetrennt)
            {
                if (!string.IsNullOrWhiteSpace(valType.brenner.fabrikat))
                {
                    // The fabrikat text is split by KesselBez2Type; entry 0 becomes the
                    // manufacturer and entry 1 the type.
                    var t = ConvKesselType.KesselBez2Type(valType.brenner.fabrikat);
                    d.Brennerhersteller = t[0];
                    d.V_type = t[1];
                }
                // Build year arrives as text and is stored as a nullable short.
                d.V_baujahr = LorleVel.CommonExtensions.ToShortNull(valType.brenner.baujahr);
                d.B10 = ServiceRefSbg.SolritoConvertSbg.ConvertBrennerBetriebsweise(valType.brenner.betriebsweise);
                // Burner power values overwrite the record only when the service marks them as
                // specified.
                if (valType.brenner.leistungvonSpecified)
                    d.Z01 = (float)valType.brenner.leistungvon;
                if (valType.brenner.leistungbisSpecified)
                    d.Z02 = (float)valType.brenner.leistungbis;
                // Fuel list and the other-fuels text are combined into Frei2, which
                // FillAnlagenDatenblatt reads again as the burner fuel source.
                d.Frei2 = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(valType.brenner.brennstoffe, valType.brenner.brennstoffsonstige);
            }
            else
            {
                // "A" is set when there is no separate burner, but a non-null brenner object
                // overrides it right after.
                d.Brennertyp = "A";
            }
            if (valType.brenner != null)
                d.Brennertyp = ServiceRefSbg.SolritoConvertSbg.ConvertBrennerTyp(valType.brenner.art);

            //Heizkessel
            d.Kesselart = ServiceRefSbg.SolritoConvertSbg.ConcvertHeizkesselType(valType.heizkessel.art, valType.heizkessel.artsonstiges);
            // Boiler fields from here on are read without a null check on heizkessel.
            d.W_baujahr = LorleVel.CommonExtensions.ToShortNull(valType.heizkessel.baujahr);
            if (valType.heizkessel.brennstoffwaermeleistungSpecified)
                d.Z04 = (float)valType.heizkessel.brennstoffwaermeleistung;
            d.Herstellernr = valType.heizkessel.herstellernummer;

            if (valType.heizkessel.leistungvonSpecified)
                d.Nennleistung_min = (float)valType.heizkessel.leistungvon;

            if (valType.heizkessel.nennwaermeleistungSpecified)
                d.Nennleistung_max = (float)valType.heizkessel.nennwaermeleistung;

            // typenschild is a plain bool, so B11 is always written as "J" or "N" and the
            // mandatory check in FillAnlagenDatenblatt then passes.
            d.B11 = valType.heizkessel.typenschild ? "J" : "N";

            // Same split as for the burner; a blank fabrikat leaves manufacturer and type
            // unchanged.
            if (!string.IsNullOrWhiteSpace(valType.heizkessel.fabrikat))
            {
                var t = ConvKesselType.KesselBez2Type(valType.heizkessel.fabrikat);
                d.Kesselhersteller = t[0];
                d.W_type = t[1];
            }

            if (valType.heizkessel.elektronischessteuersystemSpecified)
                d.Regelung_man = SolritoConvert.BoolToStr(valType.heizkessel.elektronischessteuersystem);

            // Frei1 and Brennstofftyp are both taken from the boiler fuels; when sending, a
            // non-blank Frei1 takes precedence over Brennstofftyp.
            d.Frei1 = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffliste(valType.heizkessel.brennstoffe, valType.heizkessel.brennstoffsonstige);
            d.Brennstofftyp = ServiceRefSbg.SolritoConvertSbg.ConvertBrennstoffTyp(valType.heizkessel.brennstoffe);

            //Pufferspeicher
            if (valType.heizkessel.pufferspeicher != null && valType.heizkessel.pufferspeicher.volumen > 0)
            {
                // Buffer data is only taken over for a volume above 0; a zero volume leaves Z03
                // and B01 unchanged.
                d.Z03 = (float)valType.heizkessel.pufferspeicher.volumen;
                d.B01 = ServiceRefSbg.SolritoConvertSbg.XBooleanToStr(valType.heizkessel.pufferspeicher.ausreichend);
            }

            //Sonstiges
            if (valType.sonstigeanlagen != null)
            {
                // With a sonstigeanlagen block present, the J/N flags are always overwritten;
                // numeric areas only when specified.
                if (valType.sonstigeanlagen.beheiztenutzflaecheSpecified)
                    d.Z06 = (float)valType.sonstigeanlagen.beheiztenutzflaeche;
                d.B05 = valType.sonstigeanlagen.einzelofen ? "J" : "N";
                d.Frei3 = valType.sonstigeanlagen.einzelofenbrennstoff;
                d.B02 = valType.sonstigeanlagen.elektroheizung ? "J" : "N";
                d.B04 = valType.sonstigeanlagen.kachelofen ? "J" : "N";
                d.B03 = valType.sonstigeanlagen.reserveanlage ? "J" : "N";
                d.B06 = valType.sonstigeanlagen.solaranlage ? "J" : "N";
                if (valType.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
                    d.Z05 = (float)valType.sonstigeanlagen.solaranlagekollektorflaeche;
                d.B08 = valType.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
                d.Frei4 = valType.sonstigeanlagen.sonstigesheizsystembeschreibung;
                d.B07 = ServiceRefSbg.SolritoConvertSbg.ConvertWaermepumpe(valType.sonstigeanlagen);
                // Z15 comes from the heizkessel block but is only read when sonstigeanlagen is
                // present.
                if (valType.heizkessel.beheizbarenutzflaecheSpecified)
                    d.Z15 = (float)valType.heizkessel.beheizbarenutzflaeche;
            }

            //Installateur
            if (valType.einbau != null)
            {
                //Fachbetrieb neu laden/ modifizieren
                d.Installateur ??= new QuaneNo.Base.EVwAdrbuch();
                // The installer is created when missing; only firm and address are written, and
                // the address keeps the joined form the service returns.
                d.Installateur.Titelname = valType.einbau.firma;
                d.Installateur.Anschrift = valType.einbau.anschrift;
                d.Frei6 = valType.einbau.bemerkungen;
                if (valType.einbau.datumSpecified)
                    d.Frei5 = valType.einbau.datum.ToString("dd.MM.yyyy");
            }

            //Aenderung Bemerkungen in SOLRITO erfasst
            if (valType.aenderung != null)
            {
                // Change-address data is handled like the installer: created when missing, with
                // only firm and address written.
                d.Aenderung ??= new QuaneNo.Base.EVwAdrbuch();
                d.Aenderung.Titelname = valType.aenderung.firma;
                d.Aenderung.Anschrift = valType.aenderung.anschrift;
                d.Frei8 = valType.aenderung.bemerkungen;
                // An unset DateTime fails this check, so Frei7 keeps its previous value.
                if (valType.aenderung.datum > new DateTime(1970, 1, 1))
                    d.Frei7 = valType.aenderung.datum.ToString("dd.MM.yyyy");
            }

            // Returns true once the type matched, whatever fields were present.
            return true;
        }



        #endregion Anlage suchen
    }

}
