/*
 * Converts between short text codes, labels and nullable numbers on one side and generated enum
 * and unit types (brennstoffType, heizkesselType, energietraegerType, the einheit_* wrappers) on
 * the other, in both directions. The methods hold no shared state and can be called in any order.
 * Code lookups fall back to a default for unknown input, except Brennstoffart, Messintervall and
 * Brennerbetriebsweise, which throw SolritoException. Fuel consumption runs through a chain:
 * ConvertBrennstoffVerbrauch splits the fuel list, ConvertBrennstoff picks each fuel,
 * SetBrennstoffVerbrauch parses the amount and ConvertEinheit attaches that fuel's unit. A round
 * trip can change a value, since several codes or labels share one enum member.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using QuaneNo.Base;

namespace SOLRITO.Engine.ServiceRefSbg
{
  internal static class SolritoConvertSbg
  {
    /// <summary>
    /// Accepts only the single-letter codes F, G and Ö. Any other value, including null or empty,
    /// throws an SolritoException.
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
    /// "G" and "B" both map to geblaese, and every other value, null included, maps to
    /// atmosphaerisch. The reverse ConvertBrennerTyp therefore writes "G" for a value that was read
    /// as "B".
    /// </summary>
    internal static anlageDatenblattTypeBrennerArt ConvertBrennerTyp(string v)
    {
      if (v == "G")
        return anlageDatenblattTypeBrennerArt.geblaese;
      if (v == "A")
        return anlageDatenblattTypeBrennerArt.atmosphaerisch;
      if (v == "B")
        return anlageDatenblattTypeBrennerArt.geblaese;
      return anlageDatenblattTypeBrennerArt.atmosphaerisch;
    }

    /// <summary>
    /// "J" gives true and "N" gives false; anything else, null or empty included, gives
    /// nichtzutreffend, and the comparison is exact and case-sensitive.
    /// </summary>
    internal static boolean_nichtzutreffend ConvertSolritoBooelan(string v)
    {
      if (v == "J")
        return boolean_nichtzutreffend.@true;
      if (v == "N")
        return boolean_nichtzutreffend.@false;
      return boolean_nichtzutreffend.nichtzutreffend;
    }

    /// <summary>
    /// Matches the full label exactly: both "BHKW" and "Blockheizkraftwerk" give bhkw. Any other
    /// label gives sonstiges without keeping its text, which the reverse overload takes as a
    /// separate argument.
    /// </summary>
    internal static heizkesselType ConcvertHeizkesselType(string kesselart)
    {
      if (kesselart == "BHKW")
        return heizkesselType.bhkw;
      if (kesselart == "Blockheizkraftwerk")
        return heizkesselType.bhkw;
      if (kesselart == "Brennwertkessel")
        return heizkesselType.brennwert;
      if (kesselart == "Niedertemperaturkessel")
        return heizkesselType.niedertemperatur;
      if (kesselart == "Standardkessel")
        return heizkesselType.standardkessel;
      if (kesselart == "Wechsel od. Umstellbrandkessel")
        return heizkesselType.wechselbrand;
      if (kesselart == "Zweikammerkessel")
        return heizkesselType.zweikammer;
      return heizkesselType.sonstiges;
    }

    /// <summary>
    /// Accepts only the periods 0, 12, 24 and 36, mapping them to Item0 through Item3 in that
    /// order. Null or any other number, such as 6 or 48, throws SolritoException.
    /// </summary>
    public static anlageTypeMessintervall ConvertMessintervall(short? aufgabenPeriode)
    {
      if (aufgabenPeriode.HasValue)
      {
        switch (aufgabenPeriode.Value)
        {
          case 0:
            return anlageTypeMessintervall.Item0;
          case 12:
            return anlageTypeMessintervall.Item1;
          case 24:
            return anlageTypeMessintervall.Item2;
          case 36:
            return anlageTypeMessintervall.Item3;
        }
      }
      throw new SolritoException("Messintervall ungültig: " + aufgabenPeriode);
    }

    /// <summary>
    /// "1", "2" and "3" map to einstufig, mehrstufig and modulierend; anything else, null included,
    /// throws SolritoException.
    /// </summary>
    public static anlageDatenblattTypeBrennerBetriebsweise ConvertBrennerBetriebsweise(string betriebsweise)
    {
      switch (betriebsweise)
      {
        case "1":
          return anlageDatenblattTypeBrennerBetriebsweise.einstufig;
        case "2":
          return anlageDatenblattTypeBrennerBetriebsweise.mehrstufig;
        case "3":
          return anlageDatenblattTypeBrennerBetriebsweise.modulierend;
      }
      throw new SolritoException("Brennerbetriebsweise ist ungültig: " + betriebsweise);
    }

    /// <summary>
    /// Reads a ";"-separated list of fuel codes. Null or empty input returns null, while a list of
    /// separators only, such as ";;", returns an empty array.
    /// </summary>
    public static energietraegerType[]? ConvertBrennstoffliste(string brennstoffliste, out string? sonstigerBrennstoff)
    {
      sonstigerBrennstoff = null;
      if (string.IsNullOrEmpty(brennstoffliste))
        return null;

      var result = new List<energietraegerType>();
      // The split drops empty pieces, so "EG;;OH" yields two entries, and a known code is added
      // again each time it occurs.
      foreach (var s in brennstoffliste.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        if (!string.IsNullOrEmpty(s))
        {
          switch (s)
          {
            case "SH":
              result.Add(energietraegerType.scheitholz);
              break;
            case "HS":
              result.Add(energietraegerType.hackschnitzel);
              break;
            case "KK":
              result.Add(energietraegerType.kohle);
              break;
            case "PL":
              result.Add(energietraegerType.pellets);
              break;
            case "OH":
              result.Add(energietraegerType.heizoelextraleicht);
              break;
            case "OS":
              result.Add(energietraegerType.heizoelextraleichtschwefelfrei);
              break;
            case "HL":
              result.Add(energietraegerType.heizoelleicht);
              break;
            case "EG":
              result.Add(energietraegerType.erdgas);
              break;
            case "FL":
              result.Add(energietraegerType.fluessiggas);
              break;
            case "SO":
              result.Add(energietraegerType.sonstiges);
              break;
            // An unknown code adds sonstiges only once and keeps its text in sonstigerBrennstoff,
            // where a later unknown code overwrites an earlier one: "EG;XY;ZZ" gives [erdgas,
            // sonstiges] and "ZZ". An explicit "SO" adds sonstiges without that check, so "XY;SO"
            // holds sonstiges twice.
            default:
              if (!result.Contains(energietraegerType.sonstiges))
                result.Add(energietraegerType.sonstiges);
              sonstigerBrennstoff = s;
              break;
          }
        }
      }
      return result.ToArray();
    }

    /// <summary>
    /// Resets waermepumpe to false first. Null, empty or an unknown code therefore leaves the heat
    /// pump marked absent, while the two detail flags and their Specified flags keep whatever
    /// values they had before.
    /// </summary>
    public static void ConvertWaermepumpe(string waermePumpeKennung, anlageDatenblattTypeSonstigeanlagen sonstige)
    {
      sonstige.waermepumpe = false;
      if (string.IsNullOrEmpty(waermePumpeKennung))
        return;

      // "B" sets both heating and hot water, "H" heating only and "W" hot water only. Each case
      // also sets both Specified flags, so a detail is written even when it is false.
      if (waermePumpeKennung.Equals("B"))
      {
        sonstige.waermepumpe = true;
        sonstige.waermepumpewarmwasser = true;
        sonstige.waermepumpewarmwasserSpecified = true;
        sonstige.waermepumpeheizung = true;
        sonstige.waermepumpeheizungSpecified = true;
      }
      else if (waermePumpeKennung.Equals("H"))
      {
        sonstige.waermepumpe = true;
        sonstige.waermepumpewarmwasser = false;
        sonstige.waermepumpewarmwasserSpecified = true;
        sonstige.waermepumpeheizung = true;
        sonstige.waermepumpeheizungSpecified = true;
      }
      else if (waermePumpeKennung.Equals("W"))
      {
        sonstige.waermepumpe = true;
        sonstige.waermepumpewarmwasser = true;
        sonstige.waermepumpewarmwasserSpecified = true;
        sonstige.waermepumpeheizung = false;
        sonstige.waermepumpeheizungSpecified = true;
      }
      // "J" is tested on its own rather than in the else chain and marks a heat pump with neither
      // detail set; the reverse ConvertWaermepumpe gives "J" for exactly that state.
      if (waermePumpeKennung.Equals("J"))
      {
        sonstige.waermepumpe = true;
        sonstige.waermepumpewarmwasser = false;
        sonstige.waermepumpewarmwasserSpecified = true;
        sonstige.waermepumpeheizung = false;
        sonstige.waermepumpeheizungSpecified = true;
      }
    }

    /// <summary>
    /// Matches by prefix on the lower-cased text, so "Erstprüfung" gives erstmalig and both
    /// "Nachkontrolle…" and "Mängel…" give maengel. Null, empty and unmatched text all give
    /// wiederkehrend.
    /// </summary>
    public static anlassType ConvertMessAnlass(string? anlass)
    {
      if (string.IsNullOrEmpty(anlass))
        return anlassType.wiederkehrend;

      if (anlass.ToLower().StartsWith("wiederkehrend"))
        return anlassType.wiederkehrend;

      if (anlass.ToLower().StartsWith("außerordentlich"))
        return anlassType.ausserordentlich;

      if (anlass.ToLower().StartsWith("erst"))
        return anlassType.erstmalig;

      if (anlass.ToLower().StartsWith("nachkontrolle"))
        return anlassType.maengel;

      if (anlass.ToLower().StartsWith("mängel"))
        return anlassType.maengel;

      return anlassType.wiederkehrend;
    }

    /// <summary>
    /// Pairs the first three fuel codes with verbrauch1 to verbrauch3 by position and ignores any
    /// further codes, so "EG;OH;PL;SH" gives three entries. Null or empty input gives null, and a
    /// list such as ";" gives an empty array.
    /// </summary>
    public static brennstoffverbrauchType[]? ConvertBrennstoffVerbrauch(string? brennstoffliste, string? verbrauch1, string? verbrauch2, string? verbrauch3)
    {
      if (string.IsNullOrEmpty(brennstoffliste))
        return null;

      var brennstoffliste1 = brennstoffliste.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
      // Math.Min caps the array at three, which matches the three fixed slots filled below.
      int laenge = Math.Min(brennstoffliste1.Length, 3);
      var result = new brennstoffverbrauchType[laenge];

      if (brennstoffliste1.Length >= 1)
      {
        // The fuel is assigned before the amount is parsed. An amount that fails to parse
        // therefore leaves the entry with its fuel, keeps any verbrauch assigned before the
        // failure, and the exception is swallowed so the remaining entries are still built.
        result[0] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(brennstoffliste1[0]) };
        try
        {
          SetBrennstoffVerbrauch(result[0], verbrauch1);
        }
        catch
        {
        }
      }
      if (brennstoffliste1.Length >= 2)
      {
        result[1] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(brennstoffliste1[1]) };
        try
        {
          SetBrennstoffVerbrauch(result[1], verbrauch2);
        }
        catch
        {
        }
      }
      if (brennstoffliste1.Length >= 3)
      {
        result[2] = new brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(brennstoffliste1[2]) };
        try
        {
          SetBrennstoffVerbrauch(result[2], verbrauch3);
        }
        catch
        {
        }
      }
      return result;
    }

    /// <summary>
    /// Null or empty amounts leave verbrauch unset. Numbers go through decimal.Parse with the
    /// current culture, and the unit comes from the entry's fuel, never from the text.
    /// </summary>
    private static void SetBrennstoffVerbrauch(brennstoffverbrauchType brennstoff, string? verbrauch)
    {
      if (string.IsNullOrEmpty(verbrauch))
        return;
      // A value without any letter, such as "1500", is read as a whole.
      if (!verbrauch.Any(char.IsLetter))
        brennstoff.verbrauch = new einheit_string() { Value = decimal.Parse(verbrauch), einheit = ConvertEinheit(brennstoff.brennstoff) };
      // Each letter position parses the text before it and overwrites the previous result, so for
      // "1500l" the letter at index 4 gives 1500. A parse that throws keeps earlier assignments
      // and passes the exception to the caller.
      for (int i = 0; i < verbrauch.Length; i++)
      {
        if (char.IsLetter(verbrauch[i]))
          brennstoff.verbrauch = new einheit_string() { Value = decimal.Parse(verbrauch.Substring(0, i)), einheit = ConvertEinheit(brennstoff.brennstoff) };
      }
    }

    /// <summary>
    /// The unit depends only on the fuel: oils and diesel in "l", gases in "m3", Flüssiggas, Kohle
    /// and Pellets in "kg", Hackgut in "srm" and Stückholz in "rm". Sonstiges and any unlisted
    /// value give "*".
    /// </summary>
    private static string? ConvertEinheit(brennstoffverbrauchTypeBrennstoff brennstoff)
    {
      switch (brennstoff)
      {
        case brennstoffverbrauchTypeBrennstoff.biodiesel:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.biogas:
          return "m3";
        case brennstoffverbrauchTypeBrennstoff.deponiegas:
          return "m3";
        case brennstoffverbrauchTypeBrennstoff.diesel:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.erdgas:
          return "m3";
        case brennstoffverbrauchTypeBrennstoff.fluessiggas:
          return "kg";
        case brennstoffverbrauchTypeBrennstoff.hackgut:
          return "srm";
        case brennstoffverbrauchTypeBrennstoff.hel:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.helschwefelarm:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.hl:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.holzgas:
          return "m3";
        case brennstoffverbrauchTypeBrennstoff.klaergas:
          return "m3";
        case brennstoffverbrauchTypeBrennstoff.kohle:
          return "kg";
        case brennstoffverbrauchTypeBrennstoff.pellets:
          return "kg";
        case brennstoffverbrauchTypeBrennstoff.pflanzenoel:
          return "l";
        case brennstoffverbrauchTypeBrennstoff.stueckholz:
          return "rm";
        case brennstoffverbrauchTypeBrennstoff.sonstiges:
          return "*";
      }
      return "*";
    }

    /// <summary>
    /// Accepts a wider set of codes than the energietraeger list, adding codes such as "BD", "DI"
    /// and "PÖ". "OH" becomes hel and "OS" becomes helschwefelarm, and unknown codes, null
    /// included, give sonstiges.
    /// </summary>
    public static brennstoffverbrauchTypeBrennstoff ConvertBrennstoff(string brst)
    {
      switch (brst)
      {
        case "OH":
          return brennstoffverbrauchTypeBrennstoff.hel;
        case "PL":
          return brennstoffverbrauchTypeBrennstoff.pellets;
        case "BD":
          return brennstoffverbrauchTypeBrennstoff.biodiesel;
        case "BG":
          return brennstoffverbrauchTypeBrennstoff.biogas;
        case "DG":
          return brennstoffverbrauchTypeBrennstoff.deponiegas;
        case "DI":
          return brennstoffverbrauchTypeBrennstoff.diesel;
        case "EG":
          return brennstoffverbrauchTypeBrennstoff.erdgas;
        case "FL":
          return brennstoffverbrauchTypeBrennstoff.fluessiggas;
        case "HS":
          return brennstoffverbrauchTypeBrennstoff.hackgut;
        case "OS":
          return brennstoffverbrauchTypeBrennstoff.helschwefelarm;
        case "HL":
          return brennstoffverbrauchTypeBrennstoff.hl;
        case "HG":
          return brennstoffverbrauchTypeBrennstoff.holzgas;
        case "KG":
          return brennstoffverbrauchTypeBrennstoff.klaergas;
        case "KK":
          return brennstoffverbrauchTypeBrennstoff.kohle;
        case "PÖ":
          return brennstoffverbrauchTypeBrennstoff.pflanzenoel;
        case "SO":
          return brennstoffverbrauchTypeBrennstoff.sonstiges;
        case "SH":
          return brennstoffverbrauchTypeBrennstoff.stueckholz;
      }
      return brennstoffverbrauchTypeBrennstoff.sonstiges;
    }

    /// <summary>
    /// Null in gives null out; otherwise the value is wrapped after conversion through
    /// SolritoConvert.ToDecimal. ConvertProzent, ConvertPpm and ConvertDruck below follow the same
    /// pattern.
    /// </summary>
    public static einheit_gradcelsius? ConvertTemperatur(float? temperatur)
    {
      if (!temperatur.HasValue)
        return null;
      return new einheit_gradcelsius() { Value = SolritoConvert.ToDecimal(temperatur) };
    }

    /// <summary>
    /// The limit is converted even when it is null. What happens then depends on
    /// SolritoConvert.ToDecimal.
    /// </summary>
    public static pruefberichtTypeMesswerteAbgasverlust? ConvertAbgasverlust(double? verlust, double? grenzwert)
    {
      if (!verlust.HasValue)
        return null;
      return new pruefberichtTypeMesswerteAbgasverlust()
      {
        beurteilungswert = new einheit_prozent() { Value = SolritoConvert.ToDecimal(verlust) },
        grenzwert = new einheit_prozent() { Value = SolritoConvert.ToDecimal(grenzwert) }
      };
    }

    public static einheit_prozent? ConvertProzent(float? proz)
    {
      if (!proz.HasValue)
        return null;
      return new einheit_prozent() { Value = SolritoConvert.ToDecimal(proz) };
    }

    public static einheit_ppm? ConvertPpm(float? coWert)
    {
      if (!coWert.HasValue)
        return null;
      return new einheit_ppm() { Value = SolritoConvert.ToDecimal(coWert) };
    }

    /// <summary>
    /// Only the measured value decides whether a result is built. The limit is converted even when
    /// null, as in ConvertAbgasverlust, and the three ConvertCoBezug variants below work the same
    /// way.
    /// </summary>
    public static pruefberichtTypeMesswerteCogehalt? ConvertCoMmg(double? comg, double? comgGrenz)
    {
      if (!comg.HasValue)
        return null;

      var commg = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(comg) };
      var comggrenzw = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(comgGrenz) };
      return new pruefberichtTypeMesswerteCogehalt() { beurteilungswert = commg, grenzwert = comggrenzw };
    }

    public static pruefberichtTypeMesswerteCogehaltbei3o2? ConvertCoBezug3(double? coBezug, double? grenzwert)
    {
      if (!coBezug.HasValue)
        return null;

      var co3 = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
      var co3grenzw = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
      return new pruefberichtTypeMesswerteCogehaltbei3o2() { beurteilungswert = co3, grenzwert = co3grenzw };
    }

    public static pruefberichtTypeMesswerteCogehaltbei6o2? ConvertCoBezug6(double? coBezug, double? grenzwert)
    {
      if (!coBezug.HasValue)
        return null;

      var co6 = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
      var co6grenzw = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
      return new pruefberichtTypeMesswerteCogehaltbei6o2() { beurteilungswert = co6, grenzwert = co6grenzw };
    }

    public static pruefberichtTypeMesswerteCogehaltbei11o2? ConvertCoBezug11(double? coBezug, double? grenzwert)
    {
      if (!coBezug.HasValue)
        return null;

      var co11 = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
      var co11grenzw = new einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
      return new pruefberichtTypeMesswerteCogehaltbei11o2() { beurteilungswert = co11, grenzwert = co11grenzw };
    }

    public static einheit_pascal? ConvertDruck(float? emDruck)
    {
      if (!emDruck.HasValue)
        return null;
      return new einheit_pascal() { Value = SolritoConvert.ToDecimal(emDruck) };
    }

    /// <summary>
    /// Returns null only when all three readings are missing; otherwise all three, missing ones
    /// included, pass through SolritoConvert.ToDecimal.
    /// </summary>
    public static pruefberichtTypeMesswerteRusszahl? ConvertRusszahl(short? russ1, short? russ2, short? russ3)
    {
      if (!russ1.HasValue && !russ2.HasValue && !russ3.HasValue)
        return null;

      var result = new pruefberichtTypeMesswerteRusszahl();
      result.messung1 = SolritoConvert.ToDecimal(russ1);
      result.messung2 = SolritoConvert.ToDecimal(russ2);
      result.messung3 = SolritoConvert.ToDecimal(russ3);
      // The mean always divides by 3, not by the number of readings given; for example, 1, 2 and 3
      // give 2.
      result.mittelwert = (SolritoConvert.ToDecimal(russ1) + SolritoConvert.ToDecimal(russ2) + SolritoConvert.ToDecimal(russ3)) / 3m;
      return result;
    }

    /// <summary>
    /// "A" and "B" map to Item10 and Item11. Codes not listed, such as "3", "8" or null, give
    /// Item1.
    /// </summary>
    public static statusType ConcvertBetriebsstatus(string betrieb)
    {
      switch (betrieb)
      {
        case "1":
          return statusType.Item1;
        case "2":
          return statusType.Item2;
        case "4":
          return statusType.Item4;
        case "5":
          return statusType.Item5;
        case "6":
          return statusType.Item6;
        case "7":
          return statusType.Item7;
        case "9":
          return statusType.Item9;
        case "A":
          return statusType.Item10;
        case "B":
          return statusType.Item11;
      }
      return statusType.Item1;
    }

    /// <summary>
    /// Gives the same results as ConvertSolritoBooelan, with "X" handled as an explicit case of
    /// nichtzutreffend.
    /// </summary>
    public static boolean_nichtzutreffend ConvertXBoolean(string wert)
    {
      if (string.IsNullOrEmpty(wert))
        return boolean_nichtzutreffend.nichtzutreffend;
      if ("X".Equals(wert))
        return boolean_nichtzutreffend.nichtzutreffend;
      if ("J".Equals(wert))
        return boolean_nichtzutreffend.@true;
      if ("N".Equals(wert))
        return boolean_nichtzutreffend.@false;
      return boolean_nichtzutreffend.nichtzutreffend;
    }

    /// <summary>
    /// Inverse of ConvertXBoolean for "J" and "N". Nichtzutreffend and any other value give null,
    /// not "X".
    /// </summary>
    public static string? XBooleanToStr(boolean_nichtzutreffend wert)
    {
      if (wert == boolean_nichtzutreffend.nichtzutreffend)
        return null;
      if (wert == boolean_nichtzutreffend.@false)
        return "N";
      if (wert == boolean_nichtzutreffend.@true)
        return "J";
      return null;
    }



    /// <summary>
    /// Writes "G" for every geblaese, whether it was read from "G" or "B", and null for any value
    /// other than the two known members.
    /// </summary>
    internal static string? ConvertBrennerTyp(anlageDatenblattTypeBrennerArt v)
    {
      if (v == anlageDatenblattTypeBrennerArt.geblaese)
        return "G";
      if (v == anlageDatenblattTypeBrennerArt.atmosphaerisch)
        return "A";
      return null;
    }

    /// <summary>
    /// Each code is followed by ";", for example "EG;OH;". A sonstiges entry writes the free text
    /// instead of "SO", and "SO" if that text is null or empty.
    /// </summary>
    public static string? ConvertBrennstoffliste(energietraegerType[]? brennstoffliste, string? sonstigerBrennstoff)
    {
      if (brennstoffliste == null)
        return null;

      var sb = new StringBuilder();
      // Elements are written in array order, and a repeated element is written again.
      foreach (var e in brennstoffliste)
      {
        switch (e)
        {
          case energietraegerType.scheitholz:
            sb.Append("SH;");
            break;
          case energietraegerType.hackschnitzel:
            sb.Append("HS;");
            break;
          case energietraegerType.kohle:
            sb.Append("KK;");
            break;
          case energietraegerType.pellets:
            sb.Append("PL;");
            break;
          case energietraegerType.heizoelextraleichtschwefelfrei:
            sb.Append("OS;");
            break;
          case energietraegerType.heizoelextraleicht:
            sb.Append("OH;");
            break;
          case energietraegerType.heizoelleicht:
            sb.Append("HL;");
            break;
          case energietraegerType.erdgas:
            sb.Append("EG;");
            break;
          case energietraegerType.fluessiggas:
            sb.Append("FL;");
            break;
          case energietraegerType.sonstiges:
            sb.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";");
            break;
        }
      }
      return sb.ToString();
    }

    /// <summary>
    /// Writes the long labels the forward overload reads, with "Blockheizkraftwerk" for bhkw even
    /// if "BHKW" was read. Sonstiges returns artSonstiges as given, null included, and unknown
    /// values give null.
    /// </summary>
    internal static string? ConcvertHeizkesselType(heizkesselType kesselart, string? artSonstiges)
    {
      switch (kesselart)
      {
        case heizkesselType.bhkw:
          return "Blockheizkraftwerk";
        case heizkesselType.brennwert:
          return "Brennwertkessel";
        case heizkesselType.niedertemperatur:
          return "Niedertemperaturkessel";
        case heizkesselType.standardkessel:
          return "Standardkessel";
        case heizkesselType.wechselbrand:
          return "Wechsel od. Umstellbrandkessel";
        case heizkesselType.zweikammer:
          return "Zweikammerkessel";
        case heizkesselType.sonstiges:
          return artSonstiges;
      }
      return null;
    }

    /// <summary>
    /// Inverse of the forward overload, except that values outside the three known members give
    /// null instead of throwing.
    /// </summary>
    public static string? ConvertBrennerBetriebsweise(anlageDatenblattTypeBrennerBetriebsweise betriebsweise)
    {
      switch (betriebsweise)
      {
        case anlageDatenblattTypeBrennerBetriebsweise.einstufig:
          return "1";
        case anlageDatenblattTypeBrennerBetriebsweise.mehrstufig:
          return "2";
        case anlageDatenblattTypeBrennerBetriebsweise.modulierend:
          return "3";
      }
      return null;
    }

    /// <summary>
    /// Returns the code of the first element that matches a known member, so [erdgas, pellets]
    /// gives "EG". Null gives null, while an empty array or one with no known member gives "SO";
    /// sonstiges is always written as "SO" here, never as free text.
    /// </summary>
    public static string? ConvertBrennstoffTyp(energietraegerType[]? brennstoffliste)
    {
      if (brennstoffliste == null)
        return null;

      foreach (var e in brennstoffliste)
      {
        switch (e)
        {
          case energietraegerType.scheitholz:
            return "SH";
          case energietraegerType.hackschnitzel:
            return "HS";
          case energietraegerType.kohle:
            return "KK";
          case energietraegerType.pellets:
            return "PL";
          case energietraegerType.heizoelextraleichtschwefelfrei:
            return "OS";
          case energietraegerType.heizoelextraleicht:
            return "OH";
          case energietraegerType.heizoelleicht:
            return "HL";
          case energietraegerType.erdgas:
            return "EG";
          case energietraegerType.fluessiggas:
            return "FL";
          case energietraegerType.sonstiges:
            return "SO";
        }
      }
      return "SO";
    }

    /// <summary>
    /// A detail counts only when both its value and its Specified flag are set. Both details give
    /// "B", hot water alone "W", heating alone "H" and neither "J"; the result is null when
    /// waermepumpe is false.
    /// </summary>
    public static string? ConvertWaermepumpe(anlageDatenblattTypeSonstigeanlagen sonstige)
    {
      if (!sonstige.waermepumpe)
        return null;

      if (sonstige.waermepumpewarmwasser && sonstige.waermepumpewarmwasserSpecified)
      {
        if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified)
        {
          return "B";
        }
        else
        {
          return "W";
        }
      }
      if (sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified)
        return "H";
      return "J";
    }

    /// <summary>
    /// 12, 24 and 36 give "1" to "3". Other values give whole years by integer division, so 0 gives
    /// "0", 48 gives "4" and 6 also gives "0".
    /// </summary>
    public static string? ConvertMessIntervall(short? aufgabePeriode)
    {
      if (!aufgabePeriode.HasValue)
        return null;
      if (aufgabePeriode.Value == 12)
        return "1";
      if (aufgabePeriode.Value == 24)
        return "2";
      if (aufgabePeriode.Value == 36)
        return "3";
      return (aufgabePeriode.Value / 12).ToString("D");
    }

    /// <summary>
    /// Takes the first date present in the order Basisdatum, Letztedurchfuehrung, Faelligbis, and
    /// returns null when the task is null or none of the three is set.
    /// </summary>
    public static DateTime? GetStichtag(EAufgaben? messAufgabe)
    {
      if (messAufgabe == null)
        return null;
      if (messAufgabe.Basisdatum.HasValue)
        return messAufgabe.Basisdatum.Value;
      if (messAufgabe.Letztedurchfuehrung.HasValue)
        return messAufgabe.Letztedurchfuehrung.Value;
      if (messAufgabe.Faelligbis.HasValue)
        return messAufgabe.Faelligbis.Value;
      return null;
    }
  }
}
