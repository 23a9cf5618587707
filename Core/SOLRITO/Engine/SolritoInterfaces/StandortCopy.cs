namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>What the regions' location types (standortType) share: copying, the address line, a fresh start.</summary>
    public static class StandortCopy
    {
        /// <summary>Copies every value of the location interface; persons are taken over as they are.</summary>
        public static void Copy(IStandortType source, IStandortType dest)
        {
            if (source == null || dest == null)
                return;
            foreach (var p in typeof(IStandortType).GetProperties())
                if (p.CanWrite)
                    p.SetValue(dest, p.GetValue(source));
        }

        /// <summary>Street and house number, postcode and place.</summary>
        public static string Adresse(IStandortType s) => ($"{s.strasse} {s.hausnummer}".Trim() + ", " + $"{s.plz} {s.ort}".Trim()).Trim(',', ' ');

        /// <summary>A new location is the main address of its building.</summary>
        public static void Initialize(IStandortType s)
        {
            s.hauptadresse = true;
            s.hauptadresseSpecified = true;
        }
    }
}
