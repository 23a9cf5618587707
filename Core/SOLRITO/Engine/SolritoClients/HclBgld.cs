/*
 * Builds the CSV lines of the Burgenland/Carinthia import: one header and one line per boiler, one
 * header and one line per measurement. Each CreateRecord fills a CsvRecord in the order of its
 * header's columns, then calls Uebertragen, which sets the written record to AbgleichOK, stamps
 * the current time and clears the error message. CreateRecord runs no check itself; CheckRecord
 * delegates to the common HclCheck.
 */
using System.Globalization;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using QuaneNo.Records.Anlage.CalcHandler;
using SOLRITO.Engine.SolritoClients.CsvTypes;
using SOLRITO.Engine.SolritoChecker;

namespace SOLRITO.Engine.SolritoClients
{
    /// <summary>
    /// Installation lines of the Burgenland/Carinthia heating database import (OBLIGO CSV). A line
    /// written counts as transferred: the boiler gets the status "Abgleich OK".
    /// </summary>
    public static class HclBgldAnlage
    {
        /// <summary>
        /// de-AT writes a decimal comma, so CsvRecord's "0.##" turns 12.5 into "12,5".
        /// </summary>
        internal static readonly CultureInfo Kultur = CultureInfo.GetCultureInfo("de-AT");

        public static string CreateHeader() =>
            "Anlagennummer;Kundennummer;Brennstoffart;Brennstoff;Hersteller;Type;Baujahr;Nennleistung kW;Betriebsstatus;Name;Strasse;Hausnummer;PLZ;Ort;Messintervall Monate;Stichtag";

        /// <summary>A boiler goes out with object and fireplace number, fuel kind and a valid postcode; else it is marked as faulty.</summary>
        public static bool CheckRecord(RecordKessel d) => new HclCheck().CheckRecord(d);

        public static string CreateRecord(RecordKessel d, Zugangsdaten zugangsdaten)
        {
            // The values follow CreateHeader's 16 columns one for one, so a column added or moved
            // must change in both places.
            var line = new CsvRecord(Kultur).Add(d.VerwendeteAnlagenNummer).Add(SolritoConvert.GetKundennummer(d)).Add(d.Brennstoffart).Add(d.Brennstofftyp)
                .Add(d.Kesselhersteller).Add(d.W_type).Add(d.W_baujahr).Add(d.Nennleistung_max).Add(d.Anlagenstatus)
                .Add(d.Bewohner?.Titelname).Add(d.Bewohner?.Strasse).Add((d.Bewohner?.Hnr + d.Bewohner?.Hnrtxt)).Add(d.Bewohner?.Plz).Add(d.Bewohner?.Ort)
                .Add(d.Aufgaben?.Periode).Add(SolritoConvert.GetStichtag(d.Aufgaben)).ToString();
            // Runs after the line is built, so building a line is what marks the boiler as
            // transferred.
            Uebertragen(d);
            return line;
        }

        /// <summary>
        /// The two overloads set the same three fields, one on a boiler and one on a measurement.
        /// </summary>
        internal static void Uebertragen(QuaneNo.Base.EFeuerstaette d)
        {
            d.Hdbstatus = SolritoStateInfo.AbgleichOK;
            d.Hdbdatum = DateTime.Now;
            d.Hdberrmess = null;
        }

        internal static void Uebertragen(QuaneNo.Base.EEmission m)
        {
            m.Hdbstatus = SolritoStateInfo.AbgleichOK;
            m.Hdbdatum = DateTime.Now;
            m.Hdberrmess = null;
        }
    }

    /// <summary>Inspection report lines (one per measurement) of the Burgenland/Carinthia import.</summary>
    public static class HclBgldPruefbericht
    {
        public static string CreateHeader() =>
            "Anlagennummer;Kundennummer;Prüfdatum;Anlass;Prüfer;Messgerät;Abgastemperatur;Verbrennungslufttemperatur;O2 %;CO2 %;CO mg/m3;NOx ppm;Abgasverlust %;Rußzahl;Ergebnis";

        public static string CreateRecord(RecordKessel d, RecordMessung m, ISolritoStamm stamm)
        {
            // The loss column prefers the measured Verlust and falls back to the calculated one.
            // The result column reads "in Ordnung" for J, JA or Ja, is empty for a null Ok, and
            // reads "Mängel" for anything else, e.g. "N".
            var line = new CsvRecord(HclBgldAnlage.Kultur).Add(d.VerwendeteAnlagenNummer).Add(SolritoConvert.GetKundennummer(d)).Add(m.Datum).Add(m.Anlass)
                .Add(m.AdrPruefer?.Titelname).Add(stamm?.GetMessgeraetNr(m.Messgeraet1)).Add(m.Em_abgastemp).Add(m.Em_heizraumtemp).Add(m.Em_o2).Add(m.Em_co2)
                .Add(m.CalcValue.CoVerduennt.CoToMg()).Add(m.Em_nox).Add(m.Verlust ?? m.CalcValue.Verlust).Add(m.Em_russzahl)
                .Add(SolritoConvert.ConvertBooelan(m.Ok) ? "in Ordnung" : m.Ok == null ? "" : "Mängel").ToString();
            // Only the measurement is marked here, not its boiler.
            HclBgldAnlage.Uebertragen(m);
            return line;
        }
    }
}
