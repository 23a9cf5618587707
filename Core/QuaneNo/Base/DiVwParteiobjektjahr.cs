/*
 * Mirrors one row of a per-year view as a long, flat list of properties marked with [DbProperty],
 * with no methods of its own. Apart from single columns such as year, staff, routes and dates, it
 * holds numbered series: fifteen B strings, fifteen Z floats, fifteen Frei strings, seven
 * Letztertermin dates, six Tour shorts and six Sort doubles. Every value type is nullable, so a
 * column without a value stays null instead of turning into zero or a default date.
 */
using System;
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base
{
    /// <summary>
    /// Derives from DiId, as DiVwPartei does; Objekt and Kunde also appear in DiVwParteiobjekt,
    /// here alongside the per-year columns.
    /// </summary>
    public class DiVwParteiobjektjahr : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }
        
        [DbProperty]
        public string Kunde { get; set; }
        
        [DbProperty]
        public int? Bewohner { get; set; }
        
        [DbProperty]
        public short? Preisklasse { get; set; }
        
        /// <summary>
        /// Nullable DateTime, so a missing date reads as null rather than DateTime.MinValue.
        /// </summary>
        [DbProperty]
        public DateTime? Bearbeitung { get; set; }
        
        [DbProperty]
        public string Aliquot { get; set; }
        
        /// <summary>
        /// Firma and Modus are nullable shorts, limited to -32768 to 32767.
        /// </summary>
        [DbProperty]
        public short? Firma { get; set; }
        
        [DbProperty]
        public short? Modus { get; set; }
        
        [DbProperty]
        public string Kehrbuch { get; set; }
        
        /// <summary>
        /// Mitarbeiter, Mitarbeiter2 and Mitarbeiter3 are three independent string slots; any of
        /// them may be null.
        /// </summary>
        [DbProperty]
        public string Mitarbeiter { get; set; }
        
        [DbProperty]
        public string Mitarbeiter2 { get; set; }
        
        [DbProperty]
        public string Mitarbeiter3 { get; set; }
        
        /// <summary>
        /// Wegzeit is a float, which keeps about seven significant digits, while Pauschalbetrag
        /// below is a double with about fifteen; for example, 12345.678 stored as a float reads
        /// back as 12345.677734375.
        /// </summary>
        [DbProperty]
        public float? Wegzeit { get; set; }
        
        [DbProperty]
        public double? Pauschalbetrag { get; set; }
        
        [DbProperty]
        public string Abrechnen { get; set; }
        
        [DbProperty]
        public string Suchcode { get; set; }
        
        [DbProperty]
        public string Freitext { get; set; }
        
        [DbProperty]
        public string Jahrestext { get; set; }
        
        [DbProperty]
        public int? Baujahr { get; set; }
        
        [DbProperty]
        public short? Geohoehe { get; set; }
        
        [DbProperty]
        public string Objekttyp { get; set; }
        
        [DbProperty]
        public int? Besitzer { get; set; }
        
        [DbProperty]
        public float? Objgeb { get; set; }
        
        /// <summary>
        /// Declared as a plain string, whereas DiVwPartei maps Kehrkarte to a bool through a
        /// CHARACTER column, so code comparing the two must convert explicitly.
        /// </summary>
        [DbProperty]
        public string Kehrkarte { get; set; }
        
        [DbProperty]
        public string Text { get; set; }
        
        [DbProperty]
        public DateTime? Aufnahme { get; set; }
        
        [DbProperty]
        public string Jahresabschluss { get; set; }
        
        /// <summary>
        /// Route, Route2 and Route3 are parallel nullable ints, filled independently.
        /// </summary>
        [DbProperty]
        public int? Route { get; set; }
        
        [DbProperty]
        public int? Route2 { get; set; }
        
        [DbProperty]
        public int? Route3 { get; set; }
        
        [DbProperty]
        public string Quittierung { get; set; }
        
        [DbProperty]
        public int? Gemeindenr { get; set; }
        
        [DbProperty]
        public string Drucktermine { get; set; }
        
        [DbProperty]
        public DateTime? Feuerbeschau { get; set; }
        
        [DbProperty]
        public DateTime? Messung { get; set; }
        
        [DbProperty]
        public string Vereinbarung { get; set; }
        
        [DbProperty]
        public string Druckkehrtermine { get; set; }
        
        [DbProperty]
        public string Ktmail { get; set; }
        
        [DbProperty]
        public int? Gwz1 { get; set; }
        
        [DbProperty]
        public int? Gwz2 { get; set; }
        
        [DbProperty]
        public int? Gwz3 { get; set; }
        
        [DbProperty]
        public string Stringfeld { get; set; }
        
        [DbProperty]
        public short? Hk { get; set; }
        
        [DbProperty]
        public string Aktiviert { get; set; }
        
        /// <summary>
        /// Jahr is a nullable short; a four-digit year fits well within its maximum of 32767.
        /// </summary>
        [DbProperty]
        public short? Jahr { get; set; }
        
        [DbProperty]
        public string Sammelnr { get; set; }
        
        [DbProperty]
        public string Objektart { get; set; }
        
        [DbProperty]
        public string Internebezeichnung { get; set; }
        
        [DbProperty]
        public string Peradresse { get; set; }
        
        [DbProperty]
        public string Kehrkunde { get; set; }
        
        /// <summary>
        /// Vonzeit and Biszeit are nullable shorts; nothing in this class checks that one is not
        /// after the other.
        /// </summary>
        [DbProperty]
        public short? Vonzeit { get; set; }
        
        [DbProperty]
        public short? Biszeit { get; set; }
        
        [DbProperty]
        public short? Fbjahr { get; set; }
        
        [DbProperty]
        public string Fbart { get; set; }
        
        [DbProperty]
        public int? Kennfarbe { get; set; }
        
        /// <summary>
        /// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat are nullable shorts; no range check is
        /// made here, so any short value can be stored.
        /// </summary>
        [DbProperty]
        public short? Vonmonat { get; set; }
        
        [DbProperty]
        public short? Abrmonat { get; set; }
        
        [DbProperty]
        public short? Abrmonatmax { get; set; }
        
        [DbProperty]
        public short? Objgebmonat { get; set; }
        
        [DbProperty]
        public string Selektion { get; set; }
        
        /// <summary>
        /// Letztertermin1 to Letztertermin7 form a series of seven nullable dates, each of which
        /// may be null on its own.
        /// </summary>
        [DbProperty]
        public DateTime? Letztertermin1 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin2 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin3 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin4 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin5 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin6 { get; set; }
        
        [DbProperty]
        public DateTime? Letztertermin7 { get; set; }
        
        [DbProperty]
        public string Kennung { get; set; }
        
        /// <summary>
        /// B01 to B15 are fifteen string columns that match the fifteen numeric Z columns and the
        /// fifteen Frei columns below by number.
        /// </summary>
        [DbProperty]
        public string B01 { get; set; }
        
        [DbProperty]
        public string B02 { get; set; }
        
        [DbProperty]
        public string B03 { get; set; }
        
        [DbProperty]
        public string B04 { get; set; }
        
        [DbProperty]
        public string B05 { get; set; }
        
        [DbProperty]
        public string B06 { get; set; }
        
        [DbProperty]
        public string B07 { get; set; }
        
        [DbProperty]
        public string B08 { get; set; }
        
        [DbProperty]
        public string B09 { get; set; }
        
        [DbProperty]
        public string B10 { get; set; }
        
        [DbProperty]
        public string B11 { get; set; }
        
        [DbProperty]
        public string B12 { get; set; }
        
        [DbProperty]
        public string B13 { get; set; }
        
        [DbProperty]
        public string B14 { get; set; }
        
        [DbProperty]
        public string B15 { get; set; }
        
        /// <summary>
        /// Z01 to Z15 are floats with about seven significant digits, so larger or finer values
        /// lose precision; 0.1 stored as a float is 0.100000001490116.
        /// </summary>
        [DbProperty]
        public float? Z01 { get; set; }
        
        [DbProperty]
        public float? Z02 { get; set; }
        
        [DbProperty]
        public float? Z03 { get; set; }
        
        [DbProperty]
        public float? Z04 { get; set; }
        
        [DbProperty]
        public float? Z05 { get; set; }
        
        [DbProperty]
        public float? Z06 { get; set; }
        
        [DbProperty]
        public float? Z07 { get; set; }
        
        [DbProperty]
        public float? Z08 { get; set; }
        
        [DbProperty]
        public float? Z09 { get; set; }
        
        [DbProperty]
        public float? Z10 { get; set; }
        
        [DbProperty]
        public float? Z11 { get; set; }
        
        [DbProperty]
        public float? Z12 { get; set; }
        
        [DbProperty]
        public float? Z13 { get; set; }
        
        [DbProperty]
        public float? Z14 { get; set; }
        
        [DbProperty]
        public float? Z15 { get; set; }
        
        /// <summary>
        /// Frei1 to Frei15 are fifteen string columns with no type or length constraint in this
        /// class.
        /// </summary>
        [DbProperty]
        public string Frei1 { get; set; }
        
        [DbProperty]
        public string Frei2 { get; set; }
        
        [DbProperty]
        public string Frei3 { get; set; }
        
        [DbProperty]
        public string Frei4 { get; set; }
        
        [DbProperty]
        public string Frei5 { get; set; }
        
        [DbProperty]
        public string Frei6 { get; set; }
        
        [DbProperty]
        public string Frei7 { get; set; }
        
        [DbProperty]
        public string Frei8 { get; set; }
        
        [DbProperty]
        public string Frei9 { get; set; }
        
        [DbProperty]
        public string Frei10 { get; set; }
        
        [DbProperty]
        public string Frei11 { get; set; }
        
        [DbProperty]
        public string Frei12 { get; set; }
        
        [DbProperty]
        public string Frei13 { get; set; }
        
        [DbProperty]
        public string Frei14 { get; set; }
        
        [DbProperty]
        public string Frei15 { get; set; }
        
        [DbProperty]
        public string Subdir { get; set; }
        
        /// <summary>
        /// Subdircreated is a string, not a bool, so its stored text has to be interpreted wherever
        /// it is read.
        /// </summary>
        [DbProperty]
        public string Subdircreated { get; set; }
        
        [DbProperty]
        public string Kehrplanankunde { get; set; }
        
        [DbProperty]
        public string Terminanmerkung { get; set; }
        
        [DbProperty]
        public string Kehrplantext { get; set; }
        
        /// <summary>
        /// Wunschtag is a nullable short; no day range is enforced here.
        /// </summary>
        [DbProperty]
        public short? Wunschtag { get; set; }
        
        [DbProperty]
        public string Mitarbeiternotiz { get; set; }
        
        /// <summary>
        /// Tour1 to Tour6 are six nullable shorts; Kehrgang and Tourfolge that follow are plain
        /// strings.
        /// </summary>
        [DbProperty]
        public short? Tour1 { get; set; }
        
        [DbProperty]
        public short? Tour2 { get; set; }
        
        [DbProperty]
        public short? Tour3 { get; set; }
        
        [DbProperty]
        public short? Tour4 { get; set; }
        
        [DbProperty]
        public short? Tour5 { get; set; }
        
        [DbProperty]
        public short? Tour6 { get; set; }
        
        [DbProperty]
        public string Kehrgang { get; set; }
        
        [DbProperty]
        public string Tourfolge { get; set; }
        
        /// <summary>
        /// Sort1 to Sort6 are doubles rather than floats, which keeps about fifteen significant
        /// digits for sorting keys.
        /// </summary>
        [DbProperty]
        public double? Sort1 { get; set; }
        
        [DbProperty]
        public double? Sort2 { get; set; }
        
        [DbProperty]
        public double? Sort3 { get; set; }
        
        [DbProperty]
        public double? Sort4 { get; set; }
        
        [DbProperty]
        public double? Sort5 { get; set; }
        
        [DbProperty]
        public double? Sort6 { get; set; }
        
        /// <summary>
        /// The last column of the row, a plain string like the other text columns.
        /// </summary>
        [DbProperty]
        public string Insketchchim { get; set; }
    }
}
