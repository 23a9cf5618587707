using System.Globalization;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using QuaneNo.Records.Anlage.CalcHandler;
using SOLRITO.Engine.SolritoClients.CsvTypes;
using SOLRITO.Engine.SolritoChecker;

namespace SOLRITO.Engine.SolritoClients
{
    /// <summary>
    /// The MIS file of a South Tyrolean sweeping district: a header with district and firm, then one
    /// line per measurement (numbers with a decimal point).
    /// </summary>
    public static class HclItalien
    {
        public static string CreateHeader(Zugangsdaten zugangsdaten) =>
            new CsvRecord(CultureInfo.InvariantCulture).Add("MIS").Add(zugangsdaten.Kehrgebiet).Add(zugangsdaten.Firma).Add(DateTime.Today).ToString();

        /// <summary>An installation needs its number.</summary>
        public static bool CheckRecord(RecordKessel d) => !string.IsNullOrEmpty(d.VerwendeteAnlagenNummer) || HclCheck.Fail(d, "Anlagennummer fehlt");

        /// <summary>A measurement also needs its date.</summary>
        public static bool CheckRecord(RecordKessel d, RecordMessung messung) => CheckRecord(d) && (messung.Datum != null || HclCheck.Fail(d, "Messdatum fehlt"));

        public static string CreateRecord(RecordKessel d, RecordMessung m)
        {
            var line = new CsvRecord(CultureInfo.InvariantCulture).Add(d.VerwendeteAnlagenNummer).Add(d.Objekt).Add(d.Bezeichnung).Add(m.Datum).Add(d.Brennstofftyp)
                .Add(d.Nennleistung_max).Add(m.Em_abgastemp).Add(m.Em_heizraumtemp).Add(m.Em_o2).Add(m.Em_co2).Add(m.CalcValue.CoVerduennt.CoToMg())
                .Add(m.Verlust ?? m.CalcValue.Verlust).Add(m.Em_russzahl).Add(SolritoConvert.ConvertBooelan(m.Ok) ? "OK" : "KO").ToString();
            HclBgldAnlage.Uebertragen(m);
            return line;
        }
    }
}
