/*
 * Converts between SOLRITO short codes and texts and the typed values of the service model. It
 * covers fuel codes, burner and boiler types, yes/no flags, operating status, measuring cause and
 * interval, and numeric measurements wrapped in unit objects. Many conversions exist in both
 * directions, but several fold more than one input onto one output, so a round trip can change a
 * value. The methods are independent static functions with no shared state. Every numeric
 * converter passes through ToDecimal, which rounds to two decimal places, and most of them return
 * null when the measured value is missing.
 */
using SOLRITO.Engine.SolritoInterfaces;
using System;
using System.Collections.Generic;
using System.Text;

namespace SOLRITO.Engine.ServiceRefNoe
{
    public static class SolritoConvertNoe
    {
        #region Überschreibung private Methoden mit internal methoden für NoeSolritoImport
        /// <summary>
        /// Only the exact uppercase codes F, G and Ö are accepted. Anything else, including null,
        /// lowercase letters or surrounding spaces, throws a SolritoException whose message carries
        /// the rejected value, so callers must catch it or check the input first.
        /// </summary>
        internal static brennstoffType ConvertBrennstoffArt(string v)
        {
            if (v == "F")
                return brennstoffType.fest;
            if (v == "G")
                return brennstoffType.gasfoermig;
            if (v == "Ö")
                return brennstoffType.fluessig;
            throw new SolritoException("Brennstoffangabe ungültig: " + v);
        }

        /// <summary>
        /// Both G and B map to geblaese, while A and every other input, including null, map to
        /// atmosphaerisch, so this method never fails. Reading B and writing it back through the
        /// overload below yields G.
        /// </summary>
        internal static anlageDatenblattTypeBrennerArt ConvertBrennerTyp(string v)
        {
            if (v == "G")
                return anlageDatenblattTypeBrennerArt.geblaese;
            if (v == "A")
                return anlageDatenblattTypeBrennerArt.atmosphaerisch;
            if (v == "B")
                return anlageDatenblattTypeBrennerArt.geblaese;
            return  anlageDatenblattTypeBrennerArt.atmosphaerisch;
           
        }

        /// <summary>
        /// Only the two known enum values get a code; any other value returns null.
        /// </summary>
        internal static string ConvertBrennerTyp(anlageDatenblattTypeBrennerArt v)
        {
            if (v == anlageDatenblattTypeBrennerArt.geblaese)
                return "G";
            if (v == anlageDatenblattTypeBrennerArt.atmosphaerisch)
                return "A";
            return null;
        }

        internal static boolean_nichtzutreffend ConvertSolritoBooelan(string v)
        {
            if (v == "J")
                return boolean_nichtzutreffend.@true;
            if (v == "N")
                return boolean_nichtzutreffend.@false;
            return boolean_nichtzutreffend.nichtzutreffend;
        }

        /// <summary>
        /// Both nichtzutreffend and undefined values return null, so an X read through
        /// ConvertXBoolean comes back as null, not X.
        /// </summary>
        public static string XBooleanToStr(boolean_nichtzutreffend wert)
        {
            switch (wert)
            {
                case boolean_nichtzutreffend.@true: return "J";
                case boolean_nichtzutreffend.@false: return "N";
                case boolean_nichtzutreffend.nichtzutreffend: return null;
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Matches the full German boiler names exactly. Both BHKW and Blockheizkraftwerk give
        /// bhkw, and any other text, including null, gives sonstiges without keeping the original
        /// text in the result.
        /// </summary>
        internal static heizkesselType ConcvertHeizkesselType(string kesselart)
        {
            if (kesselart == "BHKW") return heizkesselType.bhkw;
            if (kesselart == "Blockheizkraftwerk") return heizkesselType.bhkw;
            if (kesselart == "Brennwertkessel") return heizkesselType.brennwert;
            if (kesselart == "Niedertemperaturkessel") return heizkesselType.niedertemperatur;
            if (kesselart == "Standardkessel") return heizkesselType.standardkessel;
            if (kesselart == "Wechsel od. Umstellbrandkessel") return heizkesselType.wechselbrand;
            if (kesselart == "Zweikammerkessel") return heizkesselType.zweikammer;
            return heizkesselType.sonstiges;
        }

        /// <summary>
        /// Writes one fixed German name per known type, so a BHKW that was read in comes back as
        /// Blockheizkraftwerk. For sonstiges it returns the caller's artSonstiges unchanged, which
        /// may be null, and undefined values return null.
        /// </summary>
        internal static string ConcvertHeizkesselType(heizkesselType kesselart, string artSonstiges)
        {
            switch (kesselart)
            {
                case heizkesselType.bhkw: return "Blockheizkraftwerk";
                case heizkesselType.brennwert: return "Brennwertkessel";
                case heizkesselType.niedertemperatur: return "Niedertemperaturkessel";
                case heizkesselType.standardkessel: return "Standardkessel";
                case heizkesselType.wechselbrand: return "Wechsel od. Umstellbrandkessel";
                case heizkesselType.zweikammer: return "Zweikammerkessel";
                case heizkesselType.sonstiges: return artSonstiges;
                default: break;
            }
            return null;
        }
        #endregion Überschreibung private Methoden mit internal methoden für NoeSolritoImport

        /// <summary>
        /// Konvertiert Brennstoffliste 
        /// </summary>
        /// <param name="brennstoffliste">SOLRITO Brennstoffliste</param>
        /// <param name="sonstigerBrennstoff">Liste der sonstigen Brennstoffe</param>
        public static energietraegerType[] ConvertBrennstoffliste(string brennstoffliste, out string sonstigerBrennstoff)
        {
            // The out value is reset first, so every path, including the early null return, leaves
            // it set.
            sonstigerBrennstoff = null;
            if (string.IsNullOrEmpty(brennstoffliste))
                return null;

            List<energietraegerType> l = new List<energietraegerType>();
            // Splitting drops empty parts, so a trailing or doubled semicolon adds no entry. Parts
            // are not trimmed, so " EG" with a leading space does not match EG and counts as
            // sonstiges.
            foreach (string s in brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (!string.IsNullOrEmpty(s))
                {
                    energietraegerType e = ConvertBrennstoffTyp(s);
                    // Each part that maps to sonstiges, whether the literal SO or an unknown code,
                    // overwrites the out value, so only the last one survives. For example,
                    // "SH;XY;EG" yields scheitholz, sonstiges, erdgas, with XY as the other fuel.
                    if (e == energietraegerType.sonstiges)
                        sonstigerBrennstoff = s;
                    l.Add(e);
                }
            return l.ToArray();
        }
        /// <summary>
        /// Konvertiert Brennstoffliste
        /// </summary>
        public static string ConvertBrennstoffliste(energietraegerType[] brennstoffliste, string sonstigerBrennstoff)
        {
            if (brennstoffliste == null) //Übertragung bisheriger Brennstoff
                return sonstigerBrennstoff;

            // Each entry is written as its two-letter code followed by a semicolon, so a non-empty
            // result always ends with one; an empty array gives an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (energietraegerType e in brennstoffliste)
                switch (e)
                {
                    case energietraegerType.scheitholz: sb.Append("SH;"); break;
                    case energietraegerType.hackschnitzel: sb.Append("HS;"); break;
                    case energietraegerType.kohle: sb.Append("KK;"); break;
                    case energietraegerType.pellets: sb.Append("PL;"); break;
                    case energietraegerType.heizoelextraleichtschwefelfrei: sb.Append("OS;"); break;
                    case energietraegerType.heizoelleicht: sb.Append("HL;"); break;
                    case energietraegerType.erdgas: sb.Append("EG;"); break;
                    case energietraegerType.fluessiggas: sb.Append("FL;"); break;
                    // The free text replaces SO when present, so scheitholz plus sonstiges with XY
                    // gives "SH;XY;", which the string overload splits back into the same array
                    // and XY. Every sonstiges entry receives the same text.
                    case energietraegerType.sonstiges: sb.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";"); break;
                    // Enum values without a code add nothing to the result.
                    default: break;
                }
            return sb.ToString();
        }

        public static string ConvertBrennstoffTyp(energietraegerType[] brennstoffliste)
        {
            if (brennstoffliste == null)
                return null;

            // Only the first entry counts, because the loop returns on its first pass. An empty
            // array falls through to SO, and a null array returns null.
            foreach (energietraegerType energietraegerType in brennstoffliste)
                return ConvertBrennstoffTyp(energietraegerType);

            return "SO";
        }

        /// <summary>
        /// Gives the same two-letter codes that ConvertBrennstoffliste writes, without the
        /// semicolon.
        /// </summary>
        public static string ConvertBrennstoffTyp(energietraegerType energietraegerType)
        {
            switch (energietraegerType)
            {
                case energietraegerType.scheitholz: return "SH";
                case energietraegerType.hackschnitzel: return "HS";
                case energietraegerType.kohle: return "KK";
                case energietraegerType.pellets: return "PL";
                case energietraegerType.heizoelextraleichtschwefelfrei: return "OS";
                case energietraegerType.heizoelleicht: return "HL";
                case energietraegerType.erdgas: return "EG";
                case energietraegerType.fluessiggas: return "FL";
                case energietraegerType.sonstiges: return "SO";
                default:
                    break;
            }
            return "SO"; //weil so oft verwendet
        }

        /// <summary>
        /// The match is exact and case-sensitive. Null, lowercase or unknown codes all give
        /// sonstiges, so this never fails, but it loses the unknown code unless the caller keeps
        /// it, as the list overload does through its out parameter.
        /// </summary>
        public static energietraegerType ConvertBrennstoffTyp(string brennstofftyp)
        {
            switch (brennstofftyp)
            {
                case "SH": return energietraegerType.scheitholz;
                case "HS": return energietraegerType.hackschnitzel;
                case "KK": return energietraegerType.kohle;
                case "PL": return energietraegerType.pellets;
                case "OS": return energietraegerType.heizoelextraleichtschwefelfrei;
                case "HL": return energietraegerType.heizoelleicht;
                case "EG": return energietraegerType.erdgas;
                case "FL": return energietraegerType.fluessiggas;
                case "SO": return energietraegerType.sonstiges;
                default:
                    break;
            }
            return energietraegerType.sonstiges; 
        }

        /// <summary>
        /// Uses the same code table as ConvertBrennstoffTyp(string) but produces the consumption
        /// enum, which ConvertVerbrauch then uses to pick a unit. Unknown codes again become
        /// sonstiges, whose unit is *.
        /// </summary>
        public static brennstoffverbrauchTypeBrennstoff ConvertBrennstoffVerbrauchTyp(string brennstofftyp)
        {
            switch (brennstofftyp)
            {
                case "SH": return brennstoffverbrauchTypeBrennstoff.scheitholz;
                case "HS": return brennstoffverbrauchTypeBrennstoff.hackschnitzel;
                case "KK": return brennstoffverbrauchTypeBrennstoff.kohle;
                case "PL": return brennstoffverbrauchTypeBrennstoff.pellets;
                case "OS": return brennstoffverbrauchTypeBrennstoff.heizoelextraleichtschwefelfrei;
                case "HL": return brennstoffverbrauchTypeBrennstoff.heizoelleicht;
                case "EG": return brennstoffverbrauchTypeBrennstoff.erdgas;
                case "FL": return brennstoffverbrauchTypeBrennstoff.fluessiggas;
                case "SO": return brennstoffverbrauchTypeBrennstoff.sonstiges;
                default:
                    break;
            }
            return brennstoffverbrauchTypeBrennstoff.sonstiges;
        }

        public static string ConvertWarmwasser(anlageDatenblattTypeHeizkesselWarmwasserbereitungsanlagen warmwasser)
        {
            // A null block gives null, while a block with nothing set gives an empty string, so
            // callers can tell absent from empty.
            if (warmwasser == null)
                return null;
            else
            {
                StringBuilder sb = new StringBuilder();
                // Each flag counts only when its Specified companion is also true. Parts are
                // appended with no separator, so solar plus heat pump gives
                // SolaranlageBrauchwasserwärmepumpe.
                if (warmwasser.thermischesolaranlageSpecified && warmwasser.thermischesolaranlage) sb.Append("Solaranlage");
                if (warmwasser.brauchwasserwaermepumpeSpecified && warmwasser.brauchwasserwaermepumpe) sb.Append("Brauchwasserwärmepumpe");
                if (warmwasser.eheizpatroneSpecified && warmwasser.eheizpatrone) sb.Append("E - Heizpatrone");
                if (!string.IsNullOrEmpty(warmwasser.sonstiges)) sb.Append(warmwasser.sonstiges);

                return sb.ToString();
            }
        }

        public static bool ConvertBooelan(string b)
        {
            if (string.IsNullOrEmpty(b))
                return false;
            // Only J, JA and Ja count as true, compared case-sensitively; ja, j, N and any other
            // text give false.
            return b.Equals("J") || b.Equals("JA") || b.Equals("Ja"); // oder N
        }

        public static anlassType ConvertMessAnlass(string anlass)
        {
            // A missing cause is treated as the recurring case.
            if (string.IsNullOrEmpty(anlass)) return anlassType.wiederkehrend;

            // Each test lowercases the text with the current culture and checks a prefix, in this
            // order. For example, Erstprüfung gives inbetriebnahme and Nachkontrolle 2 gives
            // maengel, while unmatched text falls through to wiederkehrend.
            if (anlass.ToLower().StartsWith("außerordentlich")) return anlassType.ausserordentlich;
            if (anlass.ToLower().StartsWith("erst")) return anlassType.inbetriebnahme;
            if (anlass.ToLower().StartsWith("inbetrieb")) return anlassType.inbetriebnahme;
            if (anlass.ToLower().StartsWith("nachkontrolle")) return anlassType.maengel;
            if (anlass.ToLower().StartsWith("mängel")) return anlassType.maengel;
            if (anlass.ToLower().StartsWith("mangel")) return anlassType.maengel;

            return anlassType.wiederkehrend;
        }

        /// <summary>
        /// Called only by ConvertVerbrauch to label the consumption value; sonstiges and any
        /// undefined value get the placeholder *.
        /// </summary>
        private static string ConvertEinheit(brennstoffverbrauchTypeBrennstoff brennstoff)
        {
            switch (brennstoff)
            {
                case brennstoffverbrauchTypeBrennstoff.erdgas: return "m3";
                case brennstoffverbrauchTypeBrennstoff.fluessiggas: return "kg";
                case brennstoffverbrauchTypeBrennstoff.kohle: return "kg";
                case brennstoffverbrauchTypeBrennstoff.pellets: return "kg";
                case brennstoffverbrauchTypeBrennstoff.sonstiges: return "*";
                case brennstoffverbrauchTypeBrennstoff.heizoelextraleichtschwefelfrei: return "l";
                case brennstoffverbrauchTypeBrennstoff.heizoelleicht: return "l";
                case brennstoffverbrauchTypeBrennstoff.scheitholz: return "rm";
                // Hackgut muss als Masse kg angegeben werden
                case brennstoffverbrauchTypeBrennstoff.hackschnitzel: return "kg";
                default:
                    break;
            }
            return "*";
        }

        public static einheit_gradcelsius ConvertTemperatur(float? temperatur)
        {
            if (!temperatur.HasValue)
                return null;

            // The float widens to double first, so 21.7f arrives as 21.7000007629395 and ToDecimal
            // rounds it back to 21.7.
            return new einheit_gradcelsius() { Value = ToDecimal(temperatur) };
        }

        public static pruefberichtTypeMesswerteAbgasverlust ConvertAbgasverlust(double? verlust, double? grenzwert)
        {
            // Only the measured value decides whether a result exists. A missing limit still
            // yields an object, and because Convert.ToDecimal gives 0 for null, its grenzwert
            // reads 0.
            if (!verlust.HasValue)
                return null;

            return new pruefberichtTypeMesswerteAbgasverlust()
            {
                beurteilungswert = new einheit_prozent() { Value = ToDecimal(verlust) },
                grenzwert = new einheit_prozent() { Value = ToDecimal(grenzwert) }
            };
        }

        public static einheit_prozent ConvertProzent(float? proz)
        {
            if (!proz.HasValue)
                return null;

            return new einheit_prozent()
            {
                Value = ToDecimal(proz)
            };
        }

        public static pruefberichtTypeMesswerteNoxgehalt ConvertNoxmmg(float? noXWert, float? noXGrenzwert)
        {
            // As in the other paired converters, a null limit becomes 0, while a null measurement
            // gives null.
            if (!noXWert.HasValue)
                return null;

            return new pruefberichtTypeMesswerteNoxgehalt()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(noXWert) },
                grenzwert = new einheit_mg_m3() { Value = ToDecimal(noXGrenzwert) }
            };
        }

        public static pruefberichtTypeMesswerteStaubgehalt ConvertStaub(float? staubWert)
        {
            // Only the measured value is carried; no limit is set on this result.
            if (!staubWert.HasValue)
                return null;

            return new pruefberichtTypeMesswerteStaubgehalt()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(staubWert) }
            };
        }

        public static pruefberichtTypeMesswerteCogehalt ConvertCoMmg(double? comg, double? comgGrenz)
        {
            if (!comg.HasValue)
                return null;

            return new pruefberichtTypeMesswerteCogehalt()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(comg) },
                grenzwert = new einheit_mg_m3() { Value = ToDecimal(comgGrenz) }
            };
        }

        /// <summary>
        /// ConvertCoBezug3, ConvertCoBezug6 and ConvertCoBezug11 share this shape and differ only
        /// in their result type. Each gives null without a measurement and a limit of 0 when none
        /// is given.
        /// </summary>
        public static pruefberichtTypeMesswerteCogehaltbei3o2 ConvertCoBezug3(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
                return null;
            return new pruefberichtTypeMesswerteCogehaltbei3o2()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(coBezug) },
                grenzwert = new einheit_mg_m3() { Value = ToDecimal(grenzwert) }
            };
        }

        public static pruefberichtTypeMesswerteCogehaltbei6o2 ConvertCoBezug6(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
                return null;
            return new pruefberichtTypeMesswerteCogehaltbei6o2()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(coBezug) },
                grenzwert = new einheit_mg_m3() { Value = ToDecimal(grenzwert) }
            };
        }

        public static pruefberichtTypeMesswerteCogehaltbei11o2 ConvertCoBezug11(double? coBezug, double? grenzwert)
        {
            if (!coBezug.HasValue)
                return null;
            return new pruefberichtTypeMesswerteCogehaltbei11o2()
            {
                beurteilungswert = new einheit_mg_m3() { Value = ToDecimal(coBezug) },
                grenzwert = new einheit_mg_m3() { Value = ToDecimal(grenzwert) }
            };
        }

        public static einheit_pascal ConvertDruck(float? emDruck)
        {
            if (!emDruck.HasValue)
                return null;
            else
                return new einheit_pascal() { Value = ToDecimal(emDruck) };
        }

        /// <summary>
        /// Umwandeln in eine Dezimalzahl mit 2 Nachkommastellen
        /// </summary>
        /// <param name="value"></param>
        private static decimal ToDecimal(double? value)
        {
            // Float and Int16 arguments widen to double? on the way in. Convert.ToDecimal keeps at
            // most 15 significant digits and gives 0 for null. Math.Round uses banker's rounding,
            // so 12.345 becomes 12.34 and 12.355 becomes 12.36.
            return Math.Round(Convert.ToDecimal(value), 2);
        }

        public static pruefberichtTypeMesswerteRusszahl ConvertRusszahl(Int16? russ1)
        {
            if (!russ1.HasValue)
                return null;

            // The value is stored as a bare decimal rather than in a unit object like the other
            // measurements.
            var russwert = new pruefberichtTypeMesswerteRusszahl();
            russwert.beurteilungswert = ToDecimal(russ1);
            return russwert;
        }

        public static einheit_string ConvertVerbrauch(float? dVerbrauch, brennstoffverbrauchTypeBrennstoff brstTyp)
        {
            // There is no null check here: a missing consumption still produces an object with
            // Value 0 and the unit for its fuel. For example, about 1500.456 with erdgas gives
            // 1500.46 with unit m3.
            return new einheit_string()
            {
                Value = ToDecimal(dVerbrauch),
                einheit = ConvertEinheit(brstTyp)
            };
        }

        /// <summary>
        /// Konvertiert den Betriebsstatus (statusType) in das SOLRITO-Kurzzeichen
        /// </summary>
        /// <param name="status"></param>
        /// <returns>Null oder Kurzzeichen des Betriebsstatus</returns>
        public static string ConvertBetriebsstatusFromSolrito(statusType status)
        {
            // Item9 is written as 4, not 9, and any statusType value not listed here returns null,
            // so only six statuses have a code on the way out.
            switch (status)
            {
                case statusType.Item1: 
                    return "1";
                case statusType.Item6:
                    return "6";
                case statusType.Item9:
                    return "4";
                case statusType.Item7:
                    return "7";
                case statusType.Item10:
                    return "A";
                case statusType.Item12:
                    return "C";
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Konvertiert das SOLRITO-Kurzzeichen des Betriebsstatus in statusType
        /// </summary>
        /// <param name="betrieb"></param>
        public static statusType ConcvertBetriebsstatus(string betrieb)
        {
            // Null and any unknown code map to Item1 (in Betrieb). The mapping cannot be reversed:
            // "2" and "5" come back as "1", and "9" and "B" come back as "4" through
            // ConvertBetriebsstatusFromSolrito.
            if (betrieb == null) return statusType.Item1; //immer in betrieb - Kunde benutzt sieht selber nicht welcher Status gedacht ist.
            // The match is exact, so lowercase a, b or c and padded strings fall to the Item1
            // default.
            switch (betrieb)
            {
                case "1": return statusType.Item1;      //Betrieb
                case "2": return statusType.Item1;      //Notbetrieb
                case "4": return statusType.Item9;      //Leerstand
                case "5": return statusType.Item1;      //Überdruck
                case "6": return statusType.Item6;      //Nie in Betrieb gewesen
                case "7": return statusType.Item7;      //Stillegen
                case "9": return statusType.Item9;      //Leerstand ?
                case "A": return statusType.Item10;     //Neubau nicht in Betrieb
                case "B": return statusType.Item9;      //Fernkollege TU
                case "C": return statusType.Item12;     //Neubau in Betrieb
                default: break;
            }
            return statusType.Item1; //immer in betrieb - Kunde benutzt sieht selber nicht welcher Status gedacht ist.
        }

        /// <summary>
        /// Convertiert Startwert von Einstelltemperaturen
        /// </summary>
        /// <param name="wert">X - nichtzutreffend, J - Ja, N - Nein</param>
        /// <returns>nichtzutreffend bei X oder null, true - Ja, false - Nein</returns>
        public static boolean_nichtzutreffend ConvertXBoolean(string wert)
        {
            // X, null, empty and any unknown text all give nichtzutreffend, so an explicit X
            // cannot be told apart from missing input afterwards.
            if (string.IsNullOrEmpty(wert)) return boolean_nichtzutreffend.nichtzutreffend;
            if ("X".Equals(wert)) return boolean_nichtzutreffend.nichtzutreffend;
            if ("J".Equals(wert)) return boolean_nichtzutreffend.@true;
            if ("N".Equals(wert)) return boolean_nichtzutreffend.@false;
            return boolean_nichtzutreffend.nichtzutreffend;
        }

        public static einheit_kw ConvertToLeistung(float? leistung)
        {
            // Like ConvertVerbrauch, this always builds an object, so a missing power reads as 0
            // with the fixed unit text kW.
            return new einheit_kw()
            {
                Value = ToDecimal(leistung),
                einheit = "kW"
            };
        }

        public static string ConvertMessIntervall(Int16? aufgabePeriode)
        {
            // The value is divided by 12. The listed cases 12, 24 and 36 give 1, 2 and 3, and any
            // other value uses integer division, so 60 gives 5, 18 gives 1 and 6 gives 0.
            if (!aufgabePeriode.HasValue)
                return null;
            else if (aufgabePeriode.Value == 12)
                return "1";
            else if (aufgabePeriode.Value == 24)
                return "2";
            else if (aufgabePeriode.Value == 36)
                return "3";
            else
                return (aufgabePeriode.Value / 12).ToString("D");
        }

        public static beschickungType ConvertBeschickung(string dBeschickung)
        {
            // A => AUTOMATISCH
            // H => von HAND
            if (dBeschickung == "A")
                return beschickungType.Item1;
            else //H
                return beschickungType.Item2;
        }
    }
}
