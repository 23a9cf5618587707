using System;
using System.Globalization;
using System.Linq;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using SOLRITO.Engine.SolritoInterfaces;

namespace SOLRITO.Engine
{
    /// <summary>Conversions between the boiler records and the values all heating databases share.</summary>
    public static class SolritoConvert
    {
        /// <summary>"J", "JA" and "Ja" are true; anything else, null included, is false.</summary>
        public static bool ConvertBooelan(this string b) => b == "J" || b == "JA" || b == "Ja";

        public static string BoolToStr(bool b) => b ? "J" : "N";

        /// <summary>Operating status of the heating database as the record's code (1, 2, 4-7, 9, A-C).</summary>
        public static string ConcvertBetriebsstatus(StatType status) => status switch
        {
            StatType.Item10 => "A",
            StatType.Item11 => "B",
            StatType.Item12 => "C",
            _ => status.ToString().Substring(4),
        };

        /// <summary>Fuel kind as the record's code: F (solid), Ö (liquid), G (gaseous).</summary>
        public static string ConvertBrennstoffArt(BrstType brennstoff) => brennstoff switch
        {
            BrstType.fluessig => "Ö",
            BrstType.gasfoermig => "G",
            _ => "F",
        };

        /// <summary>A date kept as text (dd.MM.yyyy) in a free field; null when it is none.</summary>
        public static DateTime? ConvertDatum(string datum) =>
            DateTime.TryParseExact(datum?.Trim(), new[] { "dd.MM.yyyy", "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d : null;

        /// <summary>Inspection interval in whole years from the task's period in months.</summary>
        public static string ConvertInspektionPeriode(short? periode) => periode == null ? null : (periode.Value / 12).ToString(CultureInfo.InvariantCulture);

        public static string FloatToStr(float? wert) => wert?.ToString("0", CultureInfo.InvariantCulture);

        /// <summary>Renewable unless the fuel is fossil; unknown (null) when the fuel kind is not F, Ö or G.</summary>
        public static bool? GetErneuerbar(RecordKessel d) => d.Brennstoffart is "F" or "Ö" or "G" ? !d.Fossil : null;

        /// <summary>The GIS code of a location: its three register numbers joined by '-'.</summary>
        public static string GetGisCode(int? gwz1, int? gwz2, int? gwz3) =>
            gwz1 == null && gwz2 == null && gwz3 == null ? null : $"{gwz1}-{gwz2}-{gwz3}";

        /// <summary>Part 1-3 of a GIS code; null when it is missing or not a number.</summary>
        public static int? GisCodeToGwz(string giscode, int teil)
        {
            var teile = giscode?.Split('-');
            return teile != null && teile.Length >= teil && int.TryParse(teile[teil - 1], out var n) ? n : null;
        }

        /// <summary>The customer number of an installation in the heating database: object/fireplace.</summary>
        public static string GetKundennummer(RecordKessel d) => d.Objekt + "/" + d.Bezeichnung;

        /// <summary>Reference date of a task: base date, else last execution, else due date.</summary>
        public static DateTime? GetStichtag(EAufgaben aufgabe) => aufgabe?.Basisdatum ?? aufgabe?.Letztedurchfuehrung ?? aufgabe?.Faelligbis;

        /// <summary>Measuring interval in years (heating database) as the task's period in months.</summary>
        public static short? SolritoMessintervallToPeriode(string messintervall) =>
            short.TryParse(messintervall, out var jahre) ? (short)(jahre * 12) : null;

        /// <summary>Rounded to two places; null is 0.</summary>
        public static decimal ToDecimal(double? value) => Math.Round(Convert.ToDecimal(value ?? 0), 2);

        /// <summary>Splits "Strasse 12, 1010 Wien" into the address book entry's address, postcode and place.</summary>
        public static void AnschriftToAdr(string anschrift, EVwAdrbuch adr)
        {
            if (string.IsNullOrWhiteSpace(anschrift) || adr == null)
                return;
            int komma = anschrift.LastIndexOf(',');
            adr.Anschrift = (komma < 0 ? anschrift : anschrift.Substring(0, komma)).Trim();
            if (komma < 0)
                return;
            var ort = anschrift.Substring(komma + 1).Trim().Split(new[] { ' ' }, 2);
            adr.Plz = ort[0];
            adr.Ort = ort.Length > 1 ? ort[1].Trim() : null;
        }

        /// <summary>Splits a house number like "12a" into 12 and "a".</summary>
        public static void Str2NrUnit(this string text, out int? nr, out string unit)
        {
            var ziffern = new string((text ?? "").Trim().TakeWhile(char.IsDigit).ToArray());
            nr = int.TryParse(ziffern, out var n) ? n : null;
            unit = (text ?? "").Trim().Substring(ziffern.Length).Trim();
        }
    }

    /// <summary>Plausibility checks of values sent to the heating databases.</summary>
    public static class SolritoCheck
    {
        /// <summary>An Austrian postcode: four digits, 1000 to 9999.</summary>
        public static bool CheckPlz(string plz) => plz != null && plz.Trim().Length == 4 && int.TryParse(plz.Trim(), out var n) && n >= 1000;
    }

    /// <summary>Task types of the tasks (Aufgaben.Termintyp) the sync takes over.</summary>
    public enum Aufgabe
    {
        Messung = 3,
        HaInspektion = 112,
    }

    /// <summary>Compares the heating database's persons and locations with the local ones.</summary>
    public static class AdressChecker
    {
        /// <summary>Same person: surname, first name, company, postcode and street agree (case and blanks ignored).</summary>
        public static bool IsSame(IKontaktType solrito, EPersonendaten person)
        {
            if (solrito == null || person == null)
                return solrito == null && person == null;
            return Eq(solrito.nachname, person.Name1) && Eq(solrito.vorname, person.Vorname) && Eq(solrito.firma, person.Name2)
                && Eq(solrito.plz, person.Plz) && Eq(Strasse(solrito.strasse), Strasse(person.Strasse));
        }

        /// <summary>
        /// The heating database's location is the boiler's: postcode, street and house number agree
        /// where both sides have them. Without a location or resident there is nothing to contradict.
        /// </summary>
        public static bool CheckStandortOk(IStandortType standort, RecordKessel d)
        {
            var bewohner = d?.Bewohner;
            if (standort == null || bewohner == null)
                return true;
            standort.hausnummer.Str2NrUnit(out int? nr, out _);
            return Fits(standort.plz, bewohner.Plz) && Fits(Strasse(standort.strasse), Strasse(bewohner.Strasse))
                && (nr == null || bewohner.Hnr == null || nr == bewohner.Hnr);
        }

        private static bool Fits(string a, string b) => string.IsNullOrWhiteSpace(a) || string.IsNullOrWhiteSpace(b) || Eq(a, b);

        private static bool Eq(string a, string b) => string.Equals((a ?? "").Trim(), (b ?? "").Trim(), StringComparison.OrdinalIgnoreCase);

        private static string Strasse(string s) => s?.Trim().ToLowerInvariant().Replace("straße", "str").Replace("strasse", "str").Replace("str.", "str");
    }
}
