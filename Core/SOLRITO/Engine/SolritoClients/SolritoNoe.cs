/*
 * Maps a local installation record (RecordKessel) and its flue-gas measurement (RecordMessung) to
 * the request types of the ServiceRefNoe service reference, and maps the service's answers back
 * into the record. CreateHcl builds the HclNoe client that the base class keeps, and the HclNoe
 * property casts it back. AbgasmessungImport, FillAnlagenDatenblatt and FillAnlage catch their own
 * exceptions. They report a failure by setting Hdbstatus and Hdberrmess or
 * WriteErrorMessageToRecord, calling NotifyStateChange with a negative code, and returning false
 * or null. CheckAgwr shares SolritoSyncState with whatever handles the notification it raises.
 */
using SOLRITO.Engine.SolritoInterfaces;
using SOLRITO.Engine.ServiceRefNoe;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.CalcHandler;
using QuaneNo.Records.Anlage.EntityEnhanced;

using LorleVel;


using RalbeDor;

using MeldaVex.DBConnection;

namespace SOLRITO.Engine.SolritoClients;

public class SolritoNoe : SolritoGizmo
{
    /// <summary>
    /// This is null when the base client is not an HclNoe. AbgasmessungImport checks for that
    /// before building anything, and CheckAgwr dereferences it with !.
    /// </summary>
    protected HclNoe? HclNoe => Hcl as HclNoe;

    internal SolritoNoe(ISolritoStamm hdbstamm, bool spielwiese) : base(hdbstamm, spielwiese)
    {
    }

    protected override IHclGizmo CreateHcl(ISolritoStamm hdbstamm)
    {
        // Passes this object's Spielwiese flag on, so the service client runs in the same mode as
        // the client that owns it.
        return new HclNoe(hdbstamm.Version, hdbstamm.DebugPath, Spielwiese);
    }


    /// <summary>
    /// Builds an abgasmessungRequest for installation anlagenNr from measurement d and returns the
    /// result of AbgasmessungSpeichernAsync. Every exception ends in the outer catch, including the
    /// SolritoExceptions raised for a missing date, a missing examiner or an unknown O2 reference.
    /// That catch sets status "2" and the message on d, notifies with code -17 and returns false.
    /// </summary>
    protected override async Task<bool> AbgasmessungImport(RecordMessung d, string anlagenNr)
    {
        if (HclNoe == null)
        {
            // Returns without writing any error to the record or sending a notification.
            return false;
        }

        try
        {
            var rq = new abgasmessungRequest() { anlagennummer = anlagenNr };
            var pb = new pruefberichtType()
            {
                anlass = SolritoConvertNoe.ConvertMessAnlass(d.Anlass),
                messgeraetnummer = SolritoStamm.GetMessgeraetNr(d.Messgeraet1),
            };

            try
            {
                // The null-forgiving Datum!.Value throws when no measuring date is set. The catch
                // turns that into a readable SolritoException, which the outer handler then writes to
                // the record.
                pb.pruefdatum = d.Datum!.Value;
            }
            catch (Exception)
            {
                throw new SolritoException("Messdatum nicht angegeben!");
            }

            try
            {
                // Titelname.Trim() also throws when the examiner exists but has no title name.
                // Either case becomes the same readable message.
                pb.prueforgan = d.AdrPruefer!.Titelname.Trim();
            }
            catch  (Exception)
            {
                throw new SolritoException("Prüfernummer nicht angegeben!");               
            }
            
            rq.pruefbericht = pb;

            var messWerte = new pruefberichtTypeMesswerte
            {
                abgastemperatur = SolritoConvertNoe.ConvertTemperatur(d.Em_abgastemp),
                verbrennungslufttemperatur = SolritoConvertNoe.ConvertTemperatur(d.Em_heizraumtemp),
                kesseltemperatur = SolritoConvertNoe.ConvertTemperatur(d.Em_h2otemp),
                foerderdruckfang = SolritoConvertNoe.ConvertDruck(d.Em_druck),
            };
            // Only one of the two gas contents is sent. O2 is used when B04 is "O" or when no CO2
            // value exists, and CO2 otherwise. Example: B04 = "O" with Em_co2 = 5 still sends the
            // O2 value.
            if (d.B04 == "O" || d.Em_co2 == null) 
            { 
                messWerte.o2gehalt = SolritoConvertNoe.ConvertProzent(d.Em_o2);
            }
            else
            {
                messWerte.co2gehalt= SolritoConvertNoe.ConvertProzent(d.Em_co2);
            }

            // The calculated O2 reference decides which CO field is filled. 11 and 13 both fill
            // cogehaltbei11o2 from CoBezug(11), 6 fills cogehaltbei6o2 and 3 fills cogehaltbei3o2.
            // Any other value aborts the import with a message that points at the fuel.
            if (d.CalcValue.O2Bezug == 11)
            {
                messWerte.cogehaltbei11o2 =
                    SolritoConvertNoe.ConvertCoBezug11(
                        d.CalcValue.CoBezug(11).CoToMg(),
                        d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 13)
            {
                messWerte.cogehaltbei11o2 =
                    SolritoConvertNoe.ConvertCoBezug11(
                        d.CalcValue.CoBezug(11).CoToMg(),
                        d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 6)
            {
                messWerte.cogehaltbei6o2 =
                    SolritoConvertNoe.ConvertCoBezug6(
                        d.CalcValue.CoBezug(6).CoToMg(),
                        d.Kessel?.GrenzValue?.CoMg);
            }
            else if (d.CalcValue.O2Bezug == 3)
            {
                messWerte.cogehaltbei3o2 =
                    SolritoConvertNoe.ConvertCoBezug3(
                        d.CalcValue.CoBezug(3).CoToMg(),
                        d.Kessel?.GrenzValue?.CoMg);
            }
            else
            {
                throw new SolritoException("Bezugssauerstoff nicht korrekt angegeben! - Brennstoff kontrollieren!");
            }

            // Each concentration is converted together with the matching boiler limit. The ?.
            // chains pass null when the boiler or its limits are missing.
            messWerte.cogehalt = SolritoConvertNoe.ConvertCoMmg(
                d.CalcValue.CoVerduennt.CoToMg(),
                d.Kessel?.GrenzValue?.CoMg);

            messWerte.noxgehalt =
                SolritoConvertNoe.ConvertNoxmmg(
                    d.Em_nox.NoxToMg(),
                    d.Kessel?.GrenzValue?.NoxMg);
            messWerte.staubgehalt = SolritoConvertNoe.ConvertStaub(d.Em_staubgehalt);
            // The calculated loss is used only when Verlustmanuell does not convert to true and no
            // stored Verlust exists. Otherwise d.Verlust is sent. Example: not manual, Verlust
            // null, CalcValue.Verlust 7.2 sends 7.2.
            messWerte.abgasverlust = SolritoConvertNoe.ConvertAbgasverlust(
                (!SolritoConvertNoe.ConvertBooelan(d.Verlustmanuell)
                 && d.Verlust == null
                    ? d.CalcValue.Verlust
                    : d.Verlust),
                d.Kessel?.GrenzValue?.Verlust);
            messWerte.russzahl = SolritoConvertNoe.ConvertRusszahl(d.Em_russzahl);
            pb.messwerte = messWerte;

            var verbrennung = new brennstoffverbrauchType();
            // d.Kessel is dereferenced directly from here on. A measurement without a boiler
            // therefore raises a NullReferenceException and fails in the outer catch.
            verbrennung.brennstoff = SolritoConvertNoe.ConvertBrennstoffVerbrauchTyp(d.Kessel.Brennstofftyp);
            // The "not determinable" flag is always sent. It is true exactly when no consumption
            // is stored, and in that case verbrauch stays unset.
            verbrennung.verbrauchnichtfeststellbar = d.Verbrauch == null;
            verbrennung.verbrauchnichtfeststellbarSpecified = true;
            if (!verbrennung.verbrauchnichtfeststellbar)
            {
                verbrennung.verbrauch = SolritoConvertNoe.ConvertVerbrauch(d.Verbrauch, verbrennung.brennstoff);
            }

            pb.brennstoffe = new[] { verbrennung };

            // The *Specified members tell the XML serializer whether an optional element is
            // written. abgasklappe goes out only when Rauchgasklappe has text.
            var fu = new funktionsueberpruefungType
            {
                luftzufuhr = d.Belueftung.ConvertBooelan(),
                abgasklappe = SolritoConvertNoe.ConvertSolritoBooelan(d.Rauchgasklappe),
                abgasklappeSpecified = !string.IsNullOrEmpty(d.Rauchgasklappe),
                zugregler = SolritoConvertNoe.ConvertSolritoBooelan(d.Stroemung),
                verpuffungsklappe = SolritoConvertNoe.ConvertSolritoBooelan(d.Explklappe),
                verbindungsstueck = SolritoConvertNoe.ConvertSolritoBooelan(d.Verbindungsstkok),
            };

            // The condition of the heating surface is reported only for Brennstoffart "F".
            if (d.Kessel.Brennstoffart == "F")
            {
                fu.zustand = SolritoConvertNoe.ConvertBooelan(d.Heizflaeche);
            }

            pb.funktionsueberpruefung = fu;

            // A defect block is built only when Ok is set and converts to false. A null Ok sends
            // no defects, the same as a passed check. Comparisons with a null operand on nullable
            // values give false, so a missing measured value never sets a flag.
            if (d.Ok != null && !SolritoConvertNoe.ConvertBooelan(d.Ok))
            {
                pb.maengel = new pruefberichtTypeMaengel();
                pb.maengel.luftreinhaltung = new pruefberichtTypeMaengelLuftreinhaltung();
                // Both fuel defects come from the same Brennstoffok value, so they are always
                // equal.
                pb.maengel.luftreinhaltung.brennstoffbtvo = !d.Brennstoffok.ConvertBooelan();
                pb.maengel.luftreinhaltung.brennstoffnichtgeeignet = !d.Brennstoffok.ConvertBooelan();
                // GrenzValue is dereferenced without a null check. A boiler without limits throws
                // here and fails in the outer catch.
                if (d.Verlust > d.Kessel.GrenzValue.Verlust)
                {
                    pb.maengel.luftreinhaltung.abgasverlust = true;
                }

                if (d.Em_russzahl > d.Kessel.GrenzValue.Russ)
                {
                    pb.maengel.luftreinhaltung.russzahl = true;
                }

                // The CO value is recomputed for the limit's own O2 reference. A null O2Bezug
                // throws InvalidOperationException, which lands in the outer catch.
                if (d.CalcValue.CoBezug((int)d.Kessel.GrenzValue.O2Bezug!.Value) >d.Kessel.GrenzValue.CoMg)
                {
                    pb.maengel.luftreinhaltung.coemission = true;
                }
            }
            else
            {
                pb.maengel = null;
            }

            // This is reached only after every mapping step has succeeded.
            return await AbgasmessungSpeichernAsync(d, rq);
        }
        catch (Exception ex)
        {
            d.Hdbstatus = "2";
            d.Hdberrmess = ex.Message;
           NotifyStateChange(Anfangspunkt.Messung_Uebernehmen, -17, "FEHLER (Messung speichern)", ex.Message, null, d);
            return false;
        }
    }

    /// <summary>
    /// Builds the data-sheet request for boiler d, stamped with today's date as stand. On any
    /// exception it writes the error to the record, notifies with code -16 and returns null.
    /// </summary>
    protected override IAnlageDatenblattSpeichernRequest? FillAnlagenDatenblatt(RecordKessel d)
    {
        try
        {
            var rq = new anlageDatenblattSpeichernRequest()
            {
                stand = DateTime.Today,
                anlagennummer = d.Anlnr
            };

            var ha = new anlageDatenblattTypeHeizkessel();

            ha.beschickungSpecified = d.Brennstoffart == "F" && string.IsNullOrEmpty(d.Beschickungsart) == false;
            if (ha.beschickungSpecified)
            {
                ha.beschickung = SolritoConvertNoe.ConvertBeschickung(d.Beschickungsart!);
            }

            ha.fabrikat = (d.Kesselhersteller + " " + d.W_type).Trim();
            // The construction type "BHKW" overrides the converter. When the converter yields
            // sonstiges, the raw Kesselart text is sent as the description.
            ha.art = d.W_bauart == "BHKW" ? heizkesselType.bhkw : SolritoConvertNoe.ConcvertHeizkesselType(d.Kesselart);
            if (ha.art == heizkesselType.sonstiges)
            {
                ha.artsonstiges = d.Kesselart;
            }

            // A buffer tank is sent only for a positive Z03. Example: Z03 = 800 sends volumen 800
            // with volumenSpecified true.
            if (d.Z03 > 0f)
            {
                ha.pufferspeicher = new anlageDatenblattTypeHeizkesselPufferspeicher()
                {
                    volumen = d.Z03 == null
                        ? 0.0m
                        : Convert.ToDecimal(d.Z03),
                    volumenSpecified = d.Z03 != null
                };
            }

            // An empty B10 omits the element, "3" sends true and any other text sends false.
            ha.modulierendSpecified = string.IsNullOrEmpty(d.B10) == false;
            if (ha.modulierendSpecified)
            {
                ha.modulierend = d.B10 == "3"; // stufenlos
            }

            ha.leistungvonSpecified = d.Nennleistung_min != null;
            if (ha.leistungvonSpecified)
            {
                ha.leistungvon = Convert.ToDecimal(d.Nennleistung_min);
            }

            // Nennleistung_max fills both the upper output and the nominal heat output.
            ha.leistungbisSpecified = d.Nennleistung_max != null;
            if (ha.leistungbisSpecified)
            {
                ha.leistungbis = Convert.ToDecimal(d.Nennleistung_max);
            }

            ha.nennwaermeleistungSpecified = d.Nennleistung_max != null;
            if (ha.nennwaermeleistungSpecified)
            {
                ha.nennwaermeleistung = Convert.ToDecimal(d.Nennleistung_max);
            }

            ha.baujahr = d.W_baujahr.ToString();
            // The area from the building-unit register is preferred over Z15. Convert.ToDecimal
            // turns a null value into 0, but the Specified flag below is false when both are null,
            // so that 0 is not written.
            ha.beheizbarenutzflaeche = d.Agwrnutzflaeche == null
                ? Convert.ToDecimal(d.Z15)
                : Convert.ToDecimal(d.Agwrnutzflaeche.Value);
            ha.beheizbarenutzflaecheSpecified = d.Agwrnutzflaeche != null
                                                || d.Z15 != null;
            // Frei1 wins over Brennstofftyp when it has text. sonstige comes from whichever of the
            // two calls ran.
            ha.brennstoffe = string.IsNullOrWhiteSpace(d.Frei1)
                ? SolritoConvertNoe.ConvertBrennstoffliste(d.Brennstofftyp, out var sonstige)
                : SolritoConvertNoe.ConvertBrennstoffliste(d.Frei1, out sonstige);

            ha.brennstoffsonstige = sonstige;
            
            var ww = d.FieldHandler.GetValue("Warmwasserbereitung")?.ToString();
            // The flag is sent as the stored field says. An empty local value sends false, the same
            // as "N".
            if (String.IsNullOrEmpty(ww))
            {
                ha.warmwasserbereitung = false;
            }
            else
            {
                ha.warmwasserbereitung = ww.ConvertBooelan();
            }

            // The hot-water flag is always written. The system details below are added only when
            // it is true and the "Warmwasser" field has text.
            ha.warmwasserbereitungSpecified = true;
            if (ha.warmwasserbereitung)
            {
                var wwanl = d.FieldHandler.GetValue("Warmwasser")?.ToString();
                if (String.IsNullOrEmpty(wwanl) == false)
                {
                    ha.warmwasserbereitungsanlagen = new anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen();
                    // Each system name is searched for on its own and ignoring case, so several
                    // flags can be set from one text.
                    if (wwanl.Contains("Solaranlage", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ha.warmwasserbereitungsanlagen.thermischesolaranlage = true;
                        ha.warmwasserbereitungsanlagen.thermischesolaranlageSpecified = true;
                    }

                    if (wwanl.Contains("Brauchwasserwärmepumpe", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ha.warmwasserbereitungsanlagen.brauchwasserwaermepumpe = true;
                        ha.warmwasserbereitungsanlagen.brauchwasserwaermepumpeSpecified = true;
                    }

                    if (wwanl.Contains("E-Heizpatrone", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ha.warmwasserbereitungsanlagen.eheizpatrone = true;
                        ha.warmwasserbereitungsanlagen.eheizpatroneSpecified = true;
                    }

                    if (wwanl.Contains("Sonstiges", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // The description is taken from the text after the marker "Sonstiges;".
                        // Contains above uses the current culture, while this call uses the
                        // invariant culture.
                        var sonst  = wwanl.After(
                            "Sonstiges;", 
                            StringComparison.InvariantCultureIgnoreCase);
                        ha.warmwasserbereitungsanlagen.sonstiges = sonst;
                    }
                }
            }

            rq.heizkessel = ha;
            // A burner block is sent when there is maker or type text, or when V_baujahr is after
            // 1980. brennergetrennt records whether the block was sent. Example: V_baujahr 1975
            // and no text gives no burner and false. A null V_baujahr compares false.
            if (!string.IsNullOrWhiteSpace(d.Brennerhersteller)
                || !string.IsNullOrWhiteSpace(d.V_type)
                || d.V_baujahr > 1980)
            {
                rq.brenner = new anlageDatenblattTypeBrenner
                {
                    art = SolritoConvertNoe.ConvertBrennerTyp(d.Brennertyp),
                    fabrikat = (d.Brennerhersteller + " " + d.V_type).Trim(),
                    baujahr = d.V_baujahr?.ToString()
                };
                rq.brennergetrennt = true;
            }
            else
            {
                rq.brennergetrennt = false;
            }

            // The block is keyed on Installationsfirma, but its content is read from the
            // Installateur address entry. The company name falls back from Titelname to
            // Bezeichnung.
            if (d.Installationsfirma != null)
            {
                var einbau = new anlageDatenblattTypeEinbau();
                einbau.anschrift =
                    (d.Installateur?.Anschrift
                     + ", " +
                     d.Installateur?.Plz
                     + " " +
                     d.Installateur?.Ort).Trim();
                einbau.firma = (d.Installateur?.Titelname
                                ?? d.Installateur?.Bezeichnung)?.Trim();
                einbau.bemerkungen = d.Frei6;
                // The installation date is stored as text in Frei5. It is sent only when
                // ConvertDatum can read it.
                var dt = SolritoConvert.ConvertDatum(d.Frei5);
                einbau.datumSpecified = dt != null;
                if (dt != null)
                {
                    einbau.datum = (DateTime)dt;
                }

                rq.einbau = einbau;
            }

            // Most Specified flags follow whether the source field has text. The flags for
            // zweitheizkessel and kachelofen equal the converted value itself, so a "no" is not
            // written for either.
            var sonstige1 = new anlageDatenblattTypeSonstigeanlagen()
            {
                elektroheizung = SolritoConvertNoe.ConvertBooelan(d.B02),
                elektroheizungSpecified = !string.IsNullOrEmpty(d.B02),
            };

            sonstige1.zweitheizkessel = SolritoConvert.ConvertBooelan(d.GetValue("#Zweitkessel")?.ToString());
            sonstige1.zweitheizkesselSpecified
                = SolritoConvert.ConvertBooelan(d.GetValue("#Zweitkessel")?.ToString());
            sonstige1.kachelofen = SolritoConvertNoe.ConvertBooelan(d.B04);
            sonstige1.kachelofenSpecified = SolritoConvertNoe.ConvertBooelan(d.B04);
            sonstige1.solaranlage = SolritoConvertNoe.ConvertBooelan(d.B06);
            

            // A null Z05 converts to 0, and the Specified flag keeps that 0 out of the request.
            sonstige1.solaranlagekollektorflaeche = Convert.ToDecimal(d.Z05);
            sonstige1.solaranlagekollektorflaecheSpecified = d.Z05 != null;
            sonstige1.waermepumpe = SolritoConvertNoe.ConvertBooelan(d.B07);
            
            sonstige1.sonstigesheizsystem = SolritoConvertNoe.ConvertBooelan(d.B08);
            
            
            sonstige1.sonstigesheizsystembeschreibung = d.Frei4;
            sonstige1.fernwaerme =
                SolritoConvert.ConvertBooelan(d.GetValue("#Fernwärme")?.ToString());
            sonstige1.fernwaermeSpecified =
                !String.IsNullOrEmpty(d.GetValue("#Fernwärme")?.ToString());
            rq.sonstigeanlagen = sonstige1;

            // The change block is sent only when Aenderungid is set. Its date has no Specified
            // flag and is filled only when Frei7 converts.
            if (d.Aenderungid != null)
            {
                var aenderung = new anlageDatenblattTypeAenderung() {
                    anschrift =
                        (d.Aenderung?.Anschrift
                        + ", " +
                        d.Aenderung?.Plz
                        + " " +
                        d.Aenderung?.Ort).Trim(),
                    firma = d.Aenderung?.Titelname
                            ?? d.Aenderung?.Bezeichnung,
                    bemerkungen = d.Frei8,
                };

                var aendmd = SolritoConvert.ConvertDatum(d.Frei7);
                if (aendmd != null)
                {
                    aenderung.datum = (DateTime)aendmd;
                }

                rq.aenderung = aenderung;
            }

            return rq;
        }
        catch (Exception ex)
        {
            WriteErrorMessageToRecord(d, "FEHLER (Datenblatt befüllen)" + ex.Message);
           NotifyStateChange(Anfangspunkt.Datenblatt_Aktualisieren, -16, "FEHLER (Datenblatt befüllen)", ex.Message, null, d);
            return null;
        }
    }

    /// <summary>
    /// Fills rq with an anlageSpeichernRequest and returns whether the caller should go on. It
    /// returns false after a failed number check, a failed person check or any exception. rq is
    /// assigned before the later steps, so a false return can still leave a partly filled request
    /// in rq.
    /// </summary>
    protected override bool FillAnlage(RecordKessel d, IAnlageType? vorhandeneAnlage,
        out IAnlageSpeichernRequest? rq)
    {
        rq = null;
        try
        {
            if (!SolritoChecker.HclCheckNoe.CheckAnlNr(d))
            {
                // The detail text of the notification is whatever d.Hdberrmess holds after the
                // check.
                NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, -15, "FEHLER: Anlagennummer", d.Hdberrmess, null, d);
                return false;
            }

            var anlage = vorhandeneAnlage as anlageType;
            var rqAnlage = new anlageSpeichernRequest()
            {
                anlagennummer = d.Anlnr,
                partneranlagennummer = d.Partneranlage,
                brennstoff = SolritoConvertNoe.ConvertBrennstoffArt(d.Brennstoffart),
                inbetriebnahme_jahr = SolritoConvert.FloatToStr(d.Z08),
                status = SolritoConvertNoe.ConcvertBetriebsstatus(d.Anlagenstatus),
                nennleistung = SolritoConvertNoe.ConvertToLeistung(d.Nennleistung_max),
            };
            // The reference date is sent only when GetStichtag finds one in the tasks.
            var stichtag = SolritoConvert.GetStichtag(d.Aufgaben);
            rqAnlage.stichtagSpecified = stichtag != null;
            if (stichtag != null)
            {
                rqAnlage.stichtag = (DateTime)stichtag;
            }

            rq = rqAnlage;

            
            
            var erneuer = SolritoConvert.GetErneuerbar(d);
            if (erneuer != null)
            {
                rqAnlage.erneuerbar = (bool)erneuer;
                rqAnlage.erneuerbarSpecified = true;
            }

            // Date lists are sent only for tasks with a positive period. Heating inspections
            // follow the same rule below.
            if (d.Aufgaben != null)
            {
                if (d.Aufgaben.Periode > 0)
                {
                    rqAnlage.termine = CreateMessTermine(d.Aufgaben);
                }
            }

            if (d.HaInspektion != null)
            {
                if (d.HaInspektion.Periode > 0)
                {
                    rqAnlage.heizanlageninspektiontermine = CreateMessTermine(d.HaInspektion);
                }
            }

            // Applies only when the installation was first recorded in Solrito and the service
            // returned it. In that case missing local values are filled from the service copy, and
            // a parsable commissioning year is also written back to Z08.
            if (d.AnlageZuerstInSolritoErfasst && anlage != null)
            {
                if (String.IsNullOrEmpty(rqAnlage.inbetriebnahme_jahr))
                {
                    rqAnlage.inbetriebnahme_jahr = anlage.inbetriebnahme_jahr;
                    if (float.TryParse(anlage.inbetriebnahme_jahr, out var ibnjhr))
                    {
                        d.Z08 = ibnjhr;
                    }
                }

                if (String.IsNullOrEmpty(d.Anlagenstatus))
                {
                    // This changes only the record. rqAnlage.status was already converted from the
                    // empty value above.
                    d.Anlagenstatus = SolritoConvert.ConcvertBetriebsstatus(vorhandeneAnlage!.status);
                }

                if (d.Nennleistung_max == null)
                {
                    // The service output is written to Nennbelastung_max. If the service has no
                    // nennleistung, the ! access throws and the method fails in the catch.
                    d.Nennbelastung_max = Convert.ToSingle(anlage.nennleistung!.Value);
                }
            }

            if (!CheckPersonAktualisierung(d, anlage))
            {
                return false;
            }

            // The location is built from the record, and from the existing location too when an
            // installation was found.
            rqAnlage.standort = Helper.StandortHandler
                .CreateStandort<standortType, kontaktType>(d,
                    anlage?.standort);

            return true;
        }
        catch (Exception ex)
        {
           // Exceptions are reported with code -15 and leave status "2" and the message on the
           // record.
           NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, -15, "Fehler beim Speichern der Feuerstaette", ex.Message, null, d);
            d.Hdbstatus = "2";
            d.Hdberrmess =ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Builds the date entry for one task. stichtag is the first non-null of Basisdatum,
    /// Letztedurchfuehrung, Faelligbis and today. It is marked specified only when
    /// Letztedurchfuehrung exists, so a task with only Basisdatum set fills stichtag without
    /// writing it.
    /// </summary>
    private static termineType? CreateMessTermine(EAufgaben? aufgabe)
    {
        if (aufgabe == null)
        {
            return null;
        }

        var termin = new termineType()
        {
            messintervall = SolritoConvertNoe.ConvertMessIntervall(aufgabe.Periode),
            stichtag = aufgabe.Basisdatum
                       ?? aufgabe.Letztedurchfuehrung
                       ?? aufgabe.Faelligbis
                       ?? DateTime.Today,
            stichtagSpecified = aufgabe.Letztedurchfuehrung != null,
            faelligSpecified = aufgabe.Faelligbis != null
        };

        // The due date is sent only when Faelligbis exists.
        if (termin.faelligSpecified)
        {
            termin.faellig = (DateTime)aufgabe.Faelligbis!;
        }

        return termin;
    }


    /// <summary>
    /// Skips the building-unit query when the unit number and an area are already known. Otherwise
    /// it queries the service and lets the UI handler decide through SolritoSyncState.
    /// </summary>
    protected override async Task<SolritoSyncResult> CheckAgwr(RecordKessel d, IAnlageType anlage)
    {
        // Example: Agwrlfdnr is set and Z15 holds an area, so Ok is returned without a service
        // call. The assignment also leaves Ok in SolritoSyncState.
        if (d.Agwrlfdnr != null && (d.Agwrnutzflaeche != null || d.Z15 != null))
        {
            return SolritoSyncState.Ok = SolritoSyncResult.Ok;
        }

        var response = await HclNoe!.Agwr(d.Anlnr);
        if (!response.success)
        {
           // A failed query sets status "5" and the error text, yet still returns Ok, so the
           // caller's sync carries on.
           NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, -15, "AWGR-Abfrage nicht erfolgreich!", response.error.description,
                response.error.details, d);
            d.Hdbstatus = "5";
            d.Hdberrmess = response.error.description;
            return SolritoSyncResult.Ok;
        }

        // The response is stored and Cancel is preset before the notification. The handler reads
        // Response and may change Ok. If it leaves Cancel, the check cancels.
        SolritoSyncState.Response = response;
        SolritoSyncState.Ok = SolritoSyncResult.Cancel;
        NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, (int)Notification.HeizungssystemHasChanged, "AgwrCheck", null, null, d);

        if (SolritoSyncState.Ok == SolritoSyncResult.Cancel)
        {
            return SolritoSyncResult.Cancel;
        }

        // A unit number that matches the installation's location counts as Ok whatever the handler
        // chose. Otherwise the handler's choice is returned.
        if (MhFunctions.IsEqual(d.Agwrlfdnr,
                (anlage as anlageType)?.standort.nutzungseinheitenlaufnummer))
        {
            return SolritoSyncResult.Ok;
        }

        return SolritoSyncState.Ok;
    }

    /// <summary>
    /// Searches by installation number when one is known. Otherwise it searches by fuel and the
    /// resident's address. Bewohner is dereferenced with !, so a record without a resident throws
    /// to the caller.
    /// </summary>
    protected override async Task<IAnlageResponse?> AnlageSuchenAsync(RecordKessel? d)
    {
        if (d is null ) return null;

        var rq = new anlageRequest();

        if (!string.IsNullOrEmpty(d.Anlnr))
        {
            rq.anlagennummer = d.Anlnr;
            return await Hcl.SolritoAnlageSuchenAsync(rq);
        }

        rq.brennstoff = SolritoConvertNoe.ConvertBrennstoffArt(d.Brennstoffart);
        rq.strasse = d.Bewohner!.Strasse;
        rq.hausnummer = d.Bewohner.Hnr + d.Bewohner.Hnrtxt;
        rq.plz = d.Bewohner.Plz;

        // An invalid postal code stops the search before any service call, with status "2" and a
        // null result.
        if (!SolritoCheck.CheckPlz(rq.plz))
        {
            d.Hdbstatus = "2";
            d.Hdberrmess = "Ungültige PLZ";
            NotifyStateChange(Anfangspunkt.Anlage_Aktualisieren, -15, "Fehler in der Adresse", "Postleitzahl ist falsch", null, d);
            return null;
        }

        var rsp = await Hcl.SolritoAnlageSuchenAsync(rq);

        // A successful answer without an installation is turned into a failure with its own
        // description, so callers only need to check success.
        if (rsp.anlage == null && rsp.success)
        {
            rsp.success = false;
            rsp.error = new errorType();
            rsp.error.description = "Feuerstaette nicht gefunden jedoch positive Rückmeldung";
        }

        return rsp;
    }

    /// <summary>
    /// After the base copy, a parsable commissioning year goes to Z08 and the unit number goes to
    /// Agwrlfdnr. This runs only when the answer is an anlageType.
    /// </summary>
    protected override void StoreSolritoInfo(RecordKessel d, IAnlageType anlage)
    {
        base.StoreSolritoInfo(d, anlage);

        if (anlage is anlageType ha)
        {
            if (float.TryParse(ha.inbetriebnahme_jahr, out var ibnjhr))
            {
                d.Z08 = ibnjhr;
            }

            d.Agwrlfdnr = ha.standort.nutzungseinheitenlaufnummer;
        }
    }

    /// <summary>
    /// Copies a data sheet into record d. It returns false for a foreign type or a different
    /// installation number. An empty local number is adopted first, so that check then passes. Most
    /// fields change only when the service marks them specified or non-empty. Kesselart, Frei1,
    /// Brennstofftyp, Brennertyp, B06, B07, B08 and Frei4 are always overwritten.
    /// </summary>
    protected override bool StoreAnlageDatenblattToRecord(IAnlageDatenblattType anlagetype, RecordKessel d)
    {
        if (anlagetype is not anlageDatenblattType at)
        {
            return false;
        }

        if (String.IsNullOrEmpty(d.Anlnr))
        {
            d.Anlnr = at.anlagennummer;
        }

        if (d.Anlnr != at.anlagennummer)
        {
            return false;
        }

        if (!string.IsNullOrWhiteSpace(at.heizkessel.fabrikat))
        {
            // The converter's first element becomes the maker and its second becomes the type.
            var fabrikat = ConvKesselType.KesselBez2Type(at.heizkessel.fabrikat);
            d.Kesselhersteller = fabrikat[0];
            d.W_type = fabrikat[1];
        }

        d.Kesselart = SolritoConvertNoe.ConcvertHeizkesselType(at.heizkessel.art, at.heizkessel.artsonstiges);
        if (at.heizkessel.pufferspeicher != null && at.heizkessel.pufferspeicher.volumen > 0.0m)
        {
            d.Z03 = (float)at.heizkessel.pufferspeicher.volumen;
        }

        // B10 is only set to "3" here. A non-modulating answer leaves the local value as it is.
        if (at.heizkessel.modulierendSpecified && at.heizkessel.modulierend)
        {
            d.B10 = "3";
        }

        if (at.heizkessel.leistungvonSpecified)
        {
            d.Nennleistung_min = (float)at.heizkessel.leistungvon;
        }

        if (at.heizkessel.nennwaermeleistungSpecified)
        {
            d.Nennleistung_max = (float)at.heizkessel.nennwaermeleistung;
        }

        if (!String.IsNullOrEmpty(at.heizkessel.baujahr))
        {
            d.W_baujahr = at.heizkessel.baujahr.ToShortNull();
        }

        if (at.heizkessel.beheizbarenutzflaecheSpecified)
        {
            d.Z15 = (float)at.heizkessel.beheizbarenutzflaeche;
        }


        d.Frei1 = SolritoConvertNoe.ConvertBrennstoffliste(at.heizkessel.brennstoffe,
            at.heizkessel.brennstoffsonstige);
        d.Brennstofftyp = SolritoConvertNoe.ConvertBrennstoffTyp(at.heizkessel.brennstoffe);

        // Only a true hot-water flag is stored. A false or absent flag leaves both local fields
        // unchanged.
        if (at.heizkessel.warmwasserbereitungSpecified && at.heizkessel.warmwasserbereitung)
        {
            d.FieldHandler.SetValue("Warmwasserbereitung", "J");
            d.FieldHandler.SetValue("Warmwasser",
                SolritoConvertNoe.ConvertWarmwasser(at.heizkessel.warmwasserbereitungsanlagen));
        }

        // The burner is taken over when it is separate; its maker only when there is a maker
        // text. Otherwise the burner type is set to "A".
        if (at.brennergetrennt)
        {
            if (!string.IsNullOrWhiteSpace(at.brenner.fabrikat))
            {
                var fabrikat = ConvKesselType.KesselBez2Type(at.brenner.fabrikat);
                d.Brennerhersteller = fabrikat[0];
                d.V_type = fabrikat[1];
            }

            d.Brennertyp = SolritoConvertNoe.ConvertBrennerTyp(at.brenner.art);
            // The burner year is replaced whenever the burner is separate, through ToShortNull on
            // the service text.
            d.V_baujahr = at.brenner.baujahr.ToShortNull();
            if (at.heizkessel.modulierendSpecified && at.heizkessel.modulierend)
            {
                d.B10 = "3";
            }
        }
        else
        {
            d.Brennertyp = "A";
        }


        if (at.einbau != null)
        {
            // The address entry is created when missing. Its title name is overwritten and
            // AnschriftToAdr splits the address into it.
            d.Installateur ??= new EVwAdrbuch();
            d.Installateur.Titelname = at.einbau.firma;
            SolritoConvert.AnschriftToAdr(at.einbau.anschrift, d.Installateur);
            d.Frei6 = at.einbau.bemerkungen;
            if (at.einbau.datumSpecified)
            {
                // The date is stored in the "dd.MM.yyyy" text form that FillAnlagenDatenblatt
                // reads back with ConvertDatum.
                d.Frei5 = at.einbau.datum.ToString("dd.MM.yyyy");
            }
        }

        if (at.sonstigeanlagen != null)
        {
            if (at.sonstigeanlagen.elektroheizungSpecified)
            {
                d.B02 = at.sonstigeanlagen.elektroheizung ? "J" : "N";
            }

            // The second boiler is only ever set to "J" here and never cleared.
            if (at.sonstigeanlagen.zweitheizkesselSpecified && at.sonstigeanlagen.zweitheizkessel)
            {
                d.SetValue("#Zweitkessel", "J");
            }

            if (at.sonstigeanlagen.kachelofenSpecified)
            {
                d.B04 = at.sonstigeanlagen.kachelofen ? "J" : "N";
            }

            d.B06 = at.sonstigeanlagen.solaranlage ? "J" : "N";
            if (at.sonstigeanlagen.solaranlagekollektorflaecheSpecified)
            {
                d.Z05 = (float)at.sonstigeanlagen.solaranlagekollektorflaeche;
            }

            d.B07 = at.sonstigeanlagen.waermepumpe ? "J" : "N";
            d.B08 = at.sonstigeanlagen.sonstigesheizsystem ? "J" : "N";
            d.Frei4 = at.sonstigeanlagen.sonstigesheizsystembeschreibung;
        }

        if (at.aenderung != null)
        {
            d.Aenderung ??= new EVwAdrbuch();
            d.Aenderung.Titelname = at.aenderung.firma;
            SolritoConvert.AnschriftToAdr(at.aenderung.anschrift, d.Aenderung);
            d.Frei8 = at.aenderung.bemerkungen;
            // aenderung.datum has no Specified flag. Dates not after the cutoff, which include the
            // unset DateTime default, are therefore treated as no date.
            if (at.aenderung.datum > new DateTime(1970, 1, 1))
            {
                d.Frei7 = at.aenderung.datum.ToString("dd.MM.yyyy");
            }
        }


        // The note is replaced only by non-blank service text.
        if (!string.IsNullOrWhiteSpace(at.bemerkungen?.bemerkungen))
        {
            d.Notiz = at.bemerkungen.bemerkungen;
        }


        return true;
    }
}
