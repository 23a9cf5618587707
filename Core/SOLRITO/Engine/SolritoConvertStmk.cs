/*
 * Translates between the codes and free text of SOLRITO records and the enum and unit types of
 * ServiceRefStmk, in both directions. The forward methods take one- or two-letter codes,
 * descriptive strings and nullable numbers and return service enums, arrays or unit wrappers.
 * Overloads further down turn service values back into codes. The class holds no state, so every
 * method can be called on its own; ConvertBrennstoffVerbrauch alone chains ConvertBrennstoff,
 * SetBrennstoffVerbrauch and ConvertEinheit for each entry. Unknown input is handled per method:
 * some throw SolritoException, others fall back to a default such as sonstiges, nichtzutreffend or
 * Item1.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SOLRITO.Engine
{
	/// <summary>
	/// Only static mapping methods and no fields, so callers share nothing and the call order
	/// between methods does not matter.
	/// </summary>
	static class SolritoConvertStmk
	{
		/// <summary>
		/// Matching is exact and case-sensitive, so "f" or " F" is rejected like any other value.
		/// Null and empty strings also fail all three tests and throw, with the value appended to
		/// the message.
		/// </summary>
		internal static ServiceRefStmk.brennstoffType ConvertBrennstoffArt(string v)
		{
			if( v == "F" )
				return ServiceRefStmk.brennstoffType.fest;
			if( v == "G" )
				return ServiceRefStmk.brennstoffType.gasfoermig;
			if( v == "Ö" )
				return ServiceRefStmk.brennstoffType.fluessig;
			throw new SolritoException("Brennstoffangabe ungültig: " + v);
		}

		/// <summary>
		/// Both "G" and "B" become geblaese. Every other input, null and empty included, falls
		/// through to atmosphaerisch, so this method never throws.
		/// </summary>
		internal static ServiceRefStmk.anlageDatenblattTypeBrennerArt ConvertBrennerTyp(String v)
		{
			if( v == "G" )
				return ServiceRefStmk.anlageDatenblattTypeBrennerArt.geblaese;
			if( v == "A" )
				return ServiceRefStmk.anlageDatenblattTypeBrennerArt.atmosphaerisch;
			if( v == "B" )
				return ServiceRefStmk.anlageDatenblattTypeBrennerArt.geblaese;
			return ServiceRefStmk.anlageDatenblattTypeBrennerArt.atmosphaerisch;
		}

		/// <summary>
		/// Only exact "J" and "N" are recognised. Anything else, null included, becomes
		/// nichtzutreffend rather than an error.
		/// </summary>
		internal static ServiceRefStmk.boolean_nichtzutreffend ConvertSolritoBooelan(string v)
		{
			if( v == "J" )
				return ServiceRefStmk.boolean_nichtzutreffend.@true;
			if( v == "N" )
				return ServiceRefStmk.boolean_nichtzutreffend.@false;
			return ServiceRefStmk.boolean_nichtzutreffend.nichtzutreffend;
		}

		/// <summary>
		/// Compares the whole text exactly. "BHKW" and "Blockheizkraftwerk" both give bhkw, and the
		/// reverse overload always writes the long form, so a round trip turns "BHKW" into
		/// "Blockheizkraftwerk". Unknown text becomes sonstiges and is not kept here; the reverse
		/// overload takes it separately as artSonstiges.
		/// </summary>
		internal static ServiceRefStmk.heizkesselType ConcvertHeizkesselType(string kesselart)
		{
			if( kesselart == "BHKW" ) return ServiceRefStmk.heizkesselType.bhkw;
			else if( kesselart == "Blockheizkraftwerk" ) return ServiceRefStmk.heizkesselType.bhkw;
			else if( kesselart == "Brennwertkessel" ) return ServiceRefStmk.heizkesselType.brennwert;
			else if( kesselart == "Niedertemperaturkessel" ) return ServiceRefStmk.heizkesselType.niedertemperatur;
			else if( kesselart == "Standardkessel" ) return ServiceRefStmk.heizkesselType.standardkessel;
			else if( kesselart == "Wechsel od. Umstellbrandkessel" ) return ServiceRefStmk.heizkesselType.wechselbrand;
			else if( kesselart == "Zweikammerkessel" ) return ServiceRefStmk.heizkesselType.zweikammer;
			return ServiceRefStmk.heizkesselType.sonstiges;
		}

		/// <summary>
		/// Only 0, 12, 24 and 36 are accepted, mapped in that order to Item0 through Item3. Null or
		/// any other value, for example 6, ends at the throw below.
		/// </summary>
		public static ServiceRefStmk.anlageTypeMessintervall ConvertMessintervall(Int16? aufgabenPeriode)
		{
			if( aufgabenPeriode != null )
			{
				// Switching on the nullable value matches the constants directly; null has already
				// been excluded by the check above.
				switch( aufgabenPeriode )
				{
					case 0:
						return ServiceRefStmk.anlageTypeMessintervall.Item0;
					case 12:
						return ServiceRefStmk.anlageTypeMessintervall.Item1;
					case 24:
						return ServiceRefStmk.anlageTypeMessintervall.Item2;
					case 36:
						return ServiceRefStmk.anlageTypeMessintervall.Item3;
				}
			}
			// For a null argument the message ends right after the colon, because concatenation
			// renders a null nullable as an empty string.
			throw new SolritoException("Messintervall ungültig: " + aufgabenPeriode);
		}

		/// <summary>
		/// Exact "1", "2" and "3" only; null, empty or any other text throws, unlike the reverse
		/// overload, which returns null for unmatched values.
		/// </summary>
		public static ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise ConvertBrennerBetriebsweise(string betriebsweise)
		{
			switch( betriebsweise )
			{
				case "1":
					return ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.einstufig;
				case "2":
					return ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.mehrstufig;
				case "3":
					return ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.modulierend;
			}
			throw new SolritoException("Brennerbetriebsweise ist ungültig: " + betriebsweise);
		}

		/// <summary>
		/// Splits on ';' and drops empty pieces, so "SH;;PL;" reads like "SH;PL". Known codes add
		/// their enum each time they appear, duplicates included. Null or empty input returns null
		/// and leaves the out value null.
		/// </summary>
		public static ServiceRefStmk.energietraegerType[] ConvertBrennstoffliste(string brennstoffliste, out string sonstigerBrennstoff)
		{
			sonstigerBrennstoff = null;
			if( string.IsNullOrEmpty(brennstoffliste) )
				return null;

			List<ServiceRefStmk.energietraegerType> liste = new List<ServiceRefStmk.energietraegerType>();

			// Pieces are not trimmed, so "SH; PL" yields " PL", which misses every case and is
			// handled as free text.
			string[] sp = brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			foreach( string item in sp )
			{
				if( string.IsNullOrEmpty(item) )
					continue;
				switch( item )
				{
					case "SH": // Scheitholz (Brennholz)
						liste.Add(ServiceRefStmk.energietraegerType.scheitholz);
						break;
					case "HS": // Hackschnitzel 
						liste.Add(ServiceRefStmk.energietraegerType.hackschnitzel);
						break;
					case "KK": // Kohle 
						liste.Add(ServiceRefStmk.energietraegerType.kohle);
						break;
					case "PL": // Pellets
						liste.Add(ServiceRefStmk.energietraegerType.pellets);
						break;
					case "OH": // Heizöl Extraleicht 		
						liste.Add(ServiceRefStmk.energietraegerType.heizoelextraleicht);
						break;
					case "OS": // Heizöl Extraleicht Schwefelfrei
						liste.Add(ServiceRefStmk.energietraegerType.heizoelextraleichtschwefelfrei);
						break;
					case "HL": // Heizöl Leicht
						liste.Add(ServiceRefStmk.energietraegerType.heizoelleicht);
						break;
					case "EG": // Erdgas
						liste.Add(ServiceRefStmk.energietraegerType.erdgas);
						break;
					case "FL": // Flüssiggas
						liste.Add(ServiceRefStmk.energietraegerType.fluessiggas);
						break;
					// "SO" adds sonstiges without the Contains check below, so "XY;SO" gives
					// sonstiges twice, while "SO;XY" gives it once.
					case "SO": // Sonstiges
						liste.Add(ServiceRefStmk.energietraegerType.sonstiges);
						break;
					// An unknown code counts as free text: sonstiges is added at most once here,
					// and the text is returned through the out value. With several unknown codes
					// only the last one survives, e.g. "SH;AB;CD" gives [scheitholz, sonstiges]
					// and "CD".
					default:
						if( !liste.Contains(ServiceRefStmk.energietraegerType.sonstiges) )
							liste.Add(ServiceRefStmk.energietraegerType.sonstiges);
						sonstigerBrennstoff = item;
						break;
				}

			}
			return liste.ToArray();
		}

		/// <summary>
		/// waermepumpe is reset to false before anything else, so an empty or unknown code leaves
		/// it false. The two sub-flags and their Specified flags are left as they were in those
		/// cases. "B" sets both, "H" heating only, "W" warm water only.
		/// </summary>
		public static void ConvertWaermepumpe(string waermePumpeKennung, ServiceRefStmk.anlageDatenblattTypeSonstigeanlagen sonstige)
		{
			sonstige.waermepumpe = false;
			if( string.IsNullOrEmpty(waermePumpeKennung) )
				return;
			if( waermePumpeKennung.Equals("B") )
			{
				sonstige.waermepumpe = true;
				sonstige.waermepumpewarmwasser = true; sonstige.waermepumpewarmwasserSpecified = true;
				sonstige.waermepumpeheizung = true; sonstige.waermepumpeheizungSpecified = true;
			}
			else
			if( waermePumpeKennung.Equals("H") )
			{
				sonstige.waermepumpe = true;
				sonstige.waermepumpewarmwasser = false; sonstige.waermepumpewarmwasserSpecified = true;
				sonstige.waermepumpeheizung = true; sonstige.waermepumpeheizungSpecified = true;
			}
			else
			if( waermePumpeKennung.Equals("W") )
			{
				sonstige.waermepumpe = true;
				sonstige.waermepumpewarmwasser = true; sonstige.waermepumpewarmwasserSpecified = true;
				sonstige.waermepumpeheizung = false; sonstige.waermepumpeheizungSpecified = true;
			}
			// Not joined to the chain by else, but the Equals tests are mutually exclusive, so at
			// most one branch runs. "J" marks a heat pump with both sub-flags false but specified;
			// the reverse method turns that back into "J".
			if( waermePumpeKennung.Equals("J") )
			{
				sonstige.waermepumpe = true;
				sonstige.waermepumpewarmwasser = false; sonstige.waermepumpewarmwasserSpecified = true;
				sonstige.waermepumpeheizung = false; sonstige.waermepumpeheizungSpecified = true;
			}
		}

		/// <summary>
		/// Compares lower-cased prefixes, so "Erstprüfung" and "ERST" both match "erst".
		/// "außerordentlich" and "erst…" give ausserordentlich; "nachkontrolle…" and "mängel…" give
		/// maengel. Null, empty and all other text give wiederkehrend.
		/// </summary>
		public static ServiceRefStmk.anlassType ConvertMessAnlass(string anlass)
		{
			if( string.IsNullOrEmpty(anlass) )
				return ServiceRefStmk.anlassType.wiederkehrend;
			if( anlass.ToLower().StartsWith("außerordentlich") )
				return ServiceRefStmk.anlassType.ausserordentlich;
			if( anlass.ToLower().StartsWith("erst") )
				return ServiceRefStmk.anlassType.ausserordentlich;
			if( anlass.ToLower().StartsWith("nachkontrolle") )
				return ServiceRefStmk.anlassType.maengel;
			if( anlass.ToLower().StartsWith("mängel") )
				return ServiceRefStmk.anlassType.maengel;
			return ServiceRefStmk.anlassType.wiederkehrend;
		}

		/// <summary>
		/// Fuels are paired by position with verbrauch1 to verbrauch3, and only the first three
		/// codes are used; a fourth is dropped. Fuel codes go through ConvertBrennstoff, not the
		/// table of ConvertBrennstoffliste. Example: "OH;PL" with "1200" and "" gives [hel with
		/// 1200 l, pellets with no consumption].
		/// </summary>
		public static ServiceRefStmk.brennstoffverbrauchType[] ConvertBrennstoffVerbrauch(string brennstoffliste, string verbrauch1, string verbrauch2, string verbrauch3)
		{
			if( string.IsNullOrEmpty(brennstoffliste) )
				return null;
			string[] sp = brennstoffliste.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			// The array length is the number of codes capped at three, so every slot created is
			// filled by one of the blocks below.
			var liste = new ServiceRefStmk.brennstoffverbrauchType[Math.Min(sp.Length, 3)];
			if( sp.Length >= 1 )
			{
				liste[0] = new ServiceRefStmk.brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(sp[0]) };
				// Any exception from reading the consumption is swallowed here, so the entry keeps
				// its fuel and simply has no consumption, or the value set before the failure.
				try { SetBrennstoffVerbrauch(liste[0], verbrauch1); }
				catch { }
			}
			if( sp.Length >= 2 )
			{
				liste[1] = new ServiceRefStmk.brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(sp[1]) };
				try { SetBrennstoffVerbrauch(liste[1], verbrauch2); }
				catch { }
			}
			if( sp.Length >= 3 )
			{
				liste[2] = new ServiceRefStmk.brennstoffverbrauchType() { brennstoff = ConvertBrennstoff(sp[2]) };
				try { SetBrennstoffVerbrauch(liste[2], verbrauch3); }
				catch { }
			}
			return liste;
		}

		/// <summary>
		/// An empty value leaves verbrauch unset. The unit always comes from the fuel via
		/// ConvertEinheit, never from the letters in the text, so "1200kg" of erdgas is stored as
		/// 1200 m3.
		/// </summary>
		private static void SetBrennstoffVerbrauch(ServiceRefStmk.brennstoffverbrauchType brennstoff, string verbrauch)
		{
			if( string.IsNullOrEmpty(verbrauch) )
				return;
			// Text with no letter, such as "1200", is read as a whole.
			if( !verbrauch.Any(Char.IsLetter) )
				brennstoff.verbrauch = new ServiceRefStmk.einheit_string() { Value = decimal.Parse(verbrauch), einheit = ConvertEinheit(brennstoff.brennstoff) };
			// Each letter triggers a parse of the text before it. For "1200kg" the letter at index
			// 4 stores 1200; at index 5 the prefix "1200k" fails to parse and throws. The caller's
			// catch leaves 1200 in place. A leading letter parses an empty prefix and throws
			// before anything is stored.
			for( int i = 0; i < verbrauch.Length; i++ )
			{
				if( Char.IsLetter(verbrauch[i]) )
				{
					brennstoff.verbrauch = new ServiceRefStmk.einheit_string()
					{
						Value = decimal.Parse(verbrauch.Substring(0, i)),
						einheit = ConvertEinheit(brennstoff.brennstoff)
					};
				}
			}
		}

		/// <summary>
		/// Picks the unit string from the fuel: liquids in "l", gases in "m3", solids in "kg", with
		/// "srm" and "rm" for hackgut and stueckholz. sonstiges and any other value give "*".
		/// </summary>
		private static string ConvertEinheit(ServiceRefStmk.brennstoffverbrauchTypeBrennstoff brennstoff)
		{
			switch( brennstoff )
			{
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.biodiesel:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.biogas:
					return "m3";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.deponiegas:
					return "m3";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.diesel:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.erdgas:
					return "m3";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.fluessiggas:
					return "kg";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hackgut:
					return "srm";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hel:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.helschwefelarm:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hl:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.holzgas:
					return "m3";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.klaergas:
					return "m3";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.kohle:
					return "kg";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.pellets:
					return "kg";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.pflanzenoel:
					return "l";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.stueckholz:
					return "rm";
				case ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.sonstiges:
					return "*";
				default:
					return "*";
			}
		}

		/// <summary>
		/// Case-sensitive two-letter table used by ConvertBrennstoffVerbrauch. It knows more codes
		/// than ConvertBrennstoffliste, such as "BD", "DI" or "PÖ". Unknown codes, null included,
		/// become sonstiges without keeping the text.
		/// </summary>
		public static ServiceRefStmk.brennstoffverbrauchTypeBrennstoff ConvertBrennstoff(string brst)
		{
			switch( brst )
			{
				case "OH": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hel;
				case "PL": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.pellets;
				case "BD":
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.biodiesel;
				case "BG":
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.biogas;
				case "DG":
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.deponiegas;
				case "DI":
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.diesel;
				case "EG": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.erdgas;
				case "FL": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.fluessiggas;
				case "HS": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hackgut;
				case "OS": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.helschwefelarm;
				case "HL": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.hl;
				case "HG": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.holzgas;
				case "KG": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.klaergas;
				case "KK": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.kohle;
				case "PÖ": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.pflanzenoel;
				case "SO": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.sonstiges;
				case "SH": 
					return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.stueckholz;
			}
			return ServiceRefStmk.brennstoffverbrauchTypeBrennstoff.sonstiges;
		}

		/// <summary>
		/// A null reading gives no element at all instead of a wrapper with an empty value;
		/// ConvertProzent, ConvertPpm and ConvertDruck below follow the same pattern.
		/// </summary>
		public static ServiceRefStmk.einheit_gradcelsius ConvertTemperatur(float? temperatur)
		{
			if( temperatur == null )
				return null;
			return new ServiceRefStmk.einheit_gradcelsius()
			{
				Value = SolritoConvert.ToDecimal(temperatur)
			};
		}

		/// <summary>
		/// The limit may be null even when a measured value is present, and then both go through
		/// SolritoConvert.ToDecimal; the whole block is left out only when the measured value is null.
		/// </summary>
		public static ServiceRefStmk.pruefberichtTypeMesswerteAbgasverlust ConvertAbgasverlust(double? verlust, double? grenzwert)
		{
			if( verlust == null )
				return null;
			return new ServiceRefStmk.pruefberichtTypeMesswerteAbgasverlust()
			{
				beurteilungswert = new ServiceRefStmk.einheit_prozent() { Value = SolritoConvert.ToDecimal(verlust) },
				grenzwert = new ServiceRefStmk.einheit_prozent() { Value = SolritoConvert.ToDecimal(grenzwert) },
			};
		}

		public static ServiceRefStmk.einheit_prozent ConvertProzent(float? proz)
		{
			if( proz == null )
				return null;
			return new ServiceRefStmk.einheit_prozent()
			{
				Value = SolritoConvert.ToDecimal(proz)
			};
		}

		public static ServiceRefStmk.einheit_ppm ConvertPpm(float? coWert)
		{
			if( coWert == null )
				return null;
			return new ServiceRefStmk.einheit_ppm()
			{
				Value = SolritoConvert.ToDecimal(coWert)
			};
		}

		/// <summary>
		/// Only the measured value decides whether the block exists; the limit goes through
		/// SolritoConvert.ToDecimal even when null. ConvertCoBezug3, 6 and 11 below follow the same
		/// shape, differing only in the result type.
		/// </summary>
		public static ServiceRefStmk.pruefberichtTypeMesswerteCogehalt ConvertCoMmg(double? comg, double? comgGrenz)
		{
			if( comg == null ) return null;
			var comgM = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(comg) };
			var comgMgrenz = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(comgGrenz) };
			return new ServiceRefStmk.pruefberichtTypeMesswerteCogehalt() { beurteilungswert = comgM, grenzwert = comgMgrenz };
		}

		public static ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei3o2 ConvertCoBezug3(double? coBezug, double? grenzwert)
		{
			if( coBezug == null ) return null;
			var comgM = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
			var Grenz = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
			return new ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei3o2() { beurteilungswert = comgM, grenzwert = Grenz };
		}

		public static ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei6o2 ConvertCoBezug6(double? coBezug, double? grenzwert)
		{
			if( coBezug == null ) return null;
			var comgM = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
			var Grenz = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
			return new ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei6o2() { beurteilungswert = comgM, grenzwert = Grenz };
		}

		public static ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei11o2 ConvertCoBezug11(double? coBezug, double? grenzwert)
		{
			if( coBezug == null ) return null;
			var comgM = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(coBezug) };
			var Grenz = new ServiceRefStmk.einheit_mg_m3() { Value = SolritoConvert.ToDecimal(grenzwert) };
			return new ServiceRefStmk.pruefberichtTypeMesswerteCogehaltbei11o2() { beurteilungswert = comgM, grenzwert = Grenz };
		}

		public static ServiceRefStmk.einheit_pascal ConvertDruck(float? emDruck)
		{
			if( emDruck == null )
				return null;
			return new ServiceRefStmk.einheit_pascal()
			{
				Value = SolritoConvert.ToDecimal(emDruck)
			};
		}

		/// <summary>
		/// The average always divides by three; a missing reading goes through SolritoConvert.ToDecimal
		/// with the others, so readings 2, 3 and none give (2+3+ToDecimal(null))/3.
		/// </summary>
		public static ServiceRefStmk.pruefberichtTypeMesswerteRusszahl ConvertRusszahl(Int16? russ1, Int16? russ2, Int16? russ3)
		{
			// The block is left out only when all three readings are null; a single reading is
			// enough to create it with all three slots filled.
			if( russ1 == null && russ2 == null && russ3 == null )
				return null;
			return new ServiceRefStmk.pruefberichtTypeMesswerteRusszahl()
			{
				messung1 = SolritoConvert.ToDecimal(russ1),
				messung2 = SolritoConvert.ToDecimal(russ2),
				messung3 = SolritoConvert.ToDecimal(russ3),
				mittelwert = (SolritoConvert.ToDecimal(russ1) + SolritoConvert.ToDecimal(russ2) + SolritoConvert.ToDecimal(russ3)) / 3
			};
		}

		/// <summary>
		/// Digits 1, 2, 4, 5, 6, 7 and 9 map to the matching ItemN, and "A" and "B" to Item10 and
		/// Item11. Any other input, such as "3", "8" or null, falls back to Item1, the same result
		/// as "1".
		/// </summary>
		public static ServiceRefStmk.statusType ConcvertBetriebsstatus(string betrieb)
		{
			switch( betrieb )
			{
				case "1":
					return ServiceRefStmk.statusType.Item1;
				case "2":
					return ServiceRefStmk.statusType.Item2;
				case "4":
					return ServiceRefStmk.statusType.Item4;
				case "5":
					return ServiceRefStmk.statusType.Item5;
				case "6":
					return ServiceRefStmk.statusType.Item6;
				case "7":
					return ServiceRefStmk.statusType.Item7;
				case "9":
					return ServiceRefStmk.statusType.Item9;
				case "A":
					return ServiceRefStmk.statusType.Item10;
				case "B":
					return ServiceRefStmk.statusType.Item11;
			}
			return ServiceRefStmk.statusType.Item1;
		}

		/// <summary>
		/// Gives the same result as ConvertSolritoBooelan for every input; the empty and "X" checks
		/// only spell out two of the cases that become nichtzutreffend.
		/// </summary>
		public static ServiceRefStmk.boolean_nichtzutreffend ConvertXBoolean(string wert)
		{
			if( string.IsNullOrEmpty(wert) )
				return ServiceRefStmk.boolean_nichtzutreffend.nichtzutreffend;
			if( "X".Equals(wert) )
				return ServiceRefStmk.boolean_nichtzutreffend.nichtzutreffend;
			if( "J".Equals(wert) )
				return ServiceRefStmk.boolean_nichtzutreffend.@true;
			if( "N".Equals(wert) )
				return ServiceRefStmk.boolean_nichtzutreffend.@false;
			return ServiceRefStmk.boolean_nichtzutreffend.nichtzutreffend;
		}

		/// <summary>
		/// nichtzutreffend becomes null, not "X". Feeding the result back into ConvertXBoolean
		/// still returns the original value for each of the three members.
		/// </summary>
		public static string XBooleanToStr(ServiceRefStmk.boolean_nichtzutreffend wert)
		{
			if( wert == ServiceRefStmk.boolean_nichtzutreffend.nichtzutreffend )
				return null;
			if( wert == ServiceRefStmk.boolean_nichtzutreffend.@false )
				return "N";
			if( wert == ServiceRefStmk.boolean_nichtzutreffend.@true )
				return "J";
			return null;
		}


		/// <summary>
		/// geblaese always gives "G" and atmosphaerisch "A", so a burner read in as "B" is written
		/// back as "G". Any other enum value gives null.
		/// </summary>
		internal static string ConvertBrennerTyp(ServiceRefStmk.anlageDatenblattTypeBrennerArt v)
		{
			if( v == ServiceRefStmk.anlageDatenblattTypeBrennerArt.geblaese )
				return "G";
			if( v == ServiceRefStmk.anlageDatenblattTypeBrennerArt.atmosphaerisch )
				return "A";
			if( v == ServiceRefStmk.anlageDatenblattTypeBrennerArt.geblaese )
				return "B";
			return null;
		}

		/// <summary>
		/// Each code is followed by ";", a trailing one included, which the splitting in the
		/// forward method drops. Sonstiges writes the free text once for each sonstiges entry, and
		/// "SO" if that text is null or empty.
		/// </summary>
		public static string ConvertBrennstoffliste(ServiceRefStmk.energietraegerType[] brennstoffliste, string sonstigerBrennstoff)
		{
			StringBuilder sb = new StringBuilder();
			// A null list gives an empty string, not null, unlike ConvertBrennstoffTyp.
			if( brennstoffliste == null )
				return sb.ToString();
			foreach( ServiceRefStmk.energietraegerType typ in brennstoffliste )
			{
				switch( typ )
				{
					case ServiceRefStmk.energietraegerType.scheitholz:
						sb.Append("SH;");
						break;
					case ServiceRefStmk.energietraegerType.hackschnitzel:
						sb.Append("HS;");
						break;
					case ServiceRefStmk.energietraegerType.kohle:
						sb.Append("KK;");
						break;
					case ServiceRefStmk.energietraegerType.pellets:
						sb.Append("PL;");
						break;
					case ServiceRefStmk.energietraegerType.heizoelextraleichtschwefelfrei:
						sb.Append("OS;");
						break;
					case ServiceRefStmk.energietraegerType.heizoelextraleicht:
						sb.Append("OH;");
						break;
					case ServiceRefStmk.energietraegerType.heizoelleicht:
						sb.Append("HL;");
						break;
					case ServiceRefStmk.energietraegerType.erdgas:
						sb.Append("EG;");
						break;
					case ServiceRefStmk.energietraegerType.fluessiggas:
						sb.Append("FL;");
						break;
					case ServiceRefStmk.energietraegerType.sonstiges:
						// Example: [scheitholz, sonstiges] with "XY" gives "SH;XY;", which the
						// string overload reads back to the same list and the text "XY".
						sb.Append((string.IsNullOrEmpty(sonstigerBrennstoff) ? "SO" : sonstigerBrennstoff) + ";");
						break;
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// bhkw always gives the long form "Blockheizkraftwerk". sonstiges returns artSonstiges
		/// exactly as passed, null included; unmatched values give null.
		/// </summary>
		internal static string ConcvertHeizkesselType(ServiceRefStmk.heizkesselType kesselart, string artSonstiges)
		{
			switch( kesselart )
			{
				case ServiceRefStmk.heizkesselType.bhkw:
					return "Blockheizkraftwerk";
				case ServiceRefStmk.heizkesselType.brennwert:
					return "Brennwertkessel";
				case ServiceRefStmk.heizkesselType.niedertemperatur:
					return "Niedertemperaturkessel";
				case ServiceRefStmk.heizkesselType.standardkessel:
					return "Standardkessel";
				case ServiceRefStmk.heizkesselType.wechselbrand:
					return "Wechsel od. Umstellbrandkessel";
				case ServiceRefStmk.heizkesselType.zweikammer:
					return "Zweikammerkessel";
				case ServiceRefStmk.heizkesselType.sonstiges:
					return artSonstiges;
			}
			return null;
		}

		/// <summary>
		/// Inverse of the string overload above; a value outside the three known members returns
		/// null instead of throwing.
		/// </summary>
		public static string ConvertBrennerBetriebsweise(ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise betriebsweise)
		{
			switch( betriebsweise )
			{
				case ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.einstufig:
					return "1";
				case ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.mehrstufig:
					return "2";
				case ServiceRefStmk.anlageDatenblattTypeBrennerBetriebsweise.modulierend:
					return "3";
			}
			return null;
		}

		/// <summary>
		/// Returns only the code of the first recognised fuel; an empty list, or one with only
		/// unknown values, gives "SO", no list gives null.
		/// </summary>
		public static string ConvertBrennstoffTyp(ServiceRefStmk.energietraegerType[] brennstoffliste)
		{
			if( brennstoffliste == null )
				return null;
			foreach( ServiceRefStmk.energietraegerType typx in brennstoffliste )
			{
				switch( typx )
				{
					case ServiceRefStmk.energietraegerType.scheitholz:
						return "SH";
					case ServiceRefStmk.energietraegerType.hackschnitzel:
						return "HS";
					case ServiceRefStmk.energietraegerType.kohle:
						return "KK";
					case ServiceRefStmk.energietraegerType.pellets:
						return "PL";
					case ServiceRefStmk.energietraegerType.heizoelextraleichtschwefelfrei:
						return "OS";
					case ServiceRefStmk.energietraegerType.heizoelextraleicht:
						return "OH";
					case ServiceRefStmk.energietraegerType.heizoelleicht:
						return "HL";
					case ServiceRefStmk.energietraegerType.erdgas:
						return "EG";
					case ServiceRefStmk.energietraegerType.fluessiggas:
						return "FL";
					case ServiceRefStmk.energietraegerType.sonstiges:
						return "SO";
					default:
						break;
				}
			}
			return "SO";
		}

		/// <summary>
		/// A false waermepumpe gives null whatever the sub-flags say. Each sub-flag counts only
		/// when its Specified flag is also set, so a flag that is true but not specified is read as
		/// false. Both set give "B", warm water only "W", heating only "H", neither "J".
		/// </summary>
		public static string ConvertWaermepumpe(ServiceRefStmk.anlageDatenblattTypeSonstigeanlagen sonstige)
		{
			if( !sonstige.waermepumpe )
				return null;
			if( sonstige.waermepumpewarmwasser && sonstige.waermepumpewarmwasserSpecified )
			{
				if( sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified )
					return "B";
				else
					return "W";
			}
			else if( sonstige.waermepumpeheizung && sonstige.waermepumpeheizungSpecified )
				return "H";
			return "J";
		}
	}
}
