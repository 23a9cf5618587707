using QuaneNo.Records.Anlage.EntityEnhanced;

namespace SOLRITO.Engine.SolritoChecker
{
    /// <summary>
    /// Checks of a boiler before it is saved to a heating database: the fields every region needs.
    /// A failed check marks the record with status "2" and the reason.
    /// </summary>
    public class HclCheck
    {
        public virtual bool CheckRecord(RecordKessel d)
        {
            if (string.IsNullOrEmpty(d.Objekt) || string.IsNullOrEmpty(d.Bezeichnung))
                return Fail(d, "Objekt- oder Feuerstättennummer fehlt");
            if (d.Brennstoffart is not ("F" or "Ö" or "G"))
                return Fail(d, "Brennstoffart (F/Ö/G) fehlt");
            if (!SolritoCheck.CheckPlz(d.Bewohner?.Plz))
                return Fail(d, "Ungültige PLZ");
            return true;
        }

        internal static bool Fail(RecordKessel d, string message)
        {
            d.Hdbstatus = SolritoStateInfo.Fehler;
            d.Hdberrmess = message;
            return false;
        }
    }

    /// <summary>Niederösterreich: installation numbers have the form XXXX-YYYY; a new installation has none yet.</summary>
    public class HclCheckNoe : HclCheck
    {
        public override bool CheckRecord(RecordKessel d) => CheckAnlNr(d) && base.CheckRecord(d);

        public static bool CheckAnlNr(RecordKessel d)
        {
            if (string.IsNullOrEmpty(d.Anlnr))
                return true;
            var teile = d.Anlnr.Split('-');
            return teile.Length == 2 && teile[0].Length > 0 && teile[1].Length > 0 || Fail(d, "Ungültiges Format der Anlagennummer (XXXX-YYYY)");
        }
    }

    /// <summary>Salzburg: the common checks.</summary>
    public class HclCheckSbg : HclCheck
    {
    }

    /// <summary>Steiermark: the common checks.</summary>
    public class HclCheckStmk : HclCheck
    {
    }
}
