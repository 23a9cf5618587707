/*
 * Declares a data item with no logic whose public properties each carry a DbProperty attribute
 * from MeldaVex.DBConnection, marking them as database columns, and which inherits from DiId.
 * Values a row may lack are nullable (string, float?, short?, int?, double?, DateTime?). The seven
 * flags are plain bool tagged DataBaseTypes.Logical, so they always hold true or false. Sortfang
 * is the only property marked ReadOnly. Numbered runs such as Frei1 to Frei15, B01 to B15 and Z01
 * to Z15 sit between named fields, and the Frei run is split in two, so declaration order does not
 * follow the numbering.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    /// <summary>
    /// Every property is a plain auto-property with no checks, so this type accepts any value,
    /// including null strings and negative sizes, without complaint.
    /// </summary>
    public class DiRauchfang : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }
        [DbProperty]
        public string Bezeichnung { get; set; }
        [DbProperty]
        public string Typbezeichnung { get; set; }
        [DbProperty]
        public float? Durchmesser1 { get; set; }
        [DbProperty]
        public float? Durchmesser2 { get; set; }
        [DbProperty]
        public float? Fanghoehe { get; set; }
        [DbProperty]
        public string Fangart { get; set; }
        [DbProperty]
        public short? Waermeschutz { get; set; }
        /// <summary>
        /// Booleans are tagged with the explicit DataBaseTypes.Logical type; unlike the nullable
        /// columns they default to false on a new instance, so an unread flag cannot be told apart
        /// from a stored false.
        /// </summary>
        [DbProperty(DataBaseTypes.Logical)]
        public bool Befeuerung { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Kehrtuer { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Putztuer { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Zugang { get; set; }
        [DbProperty]
        public string Notiz { get; set; }
        [DbProperty]
        public string Lage { get; set; }
        [DbProperty]
        public string Fangart_druck { get; set; }
        [DbProperty]
        public string Nebenluft { get; set; }
        [DbProperty]
        public string Explosion { get; set; }
        [DbProperty]
        public string Baustoff { get; set; }
        [DbProperty]
        public string Kondensatablauf { get; set; }
        [DbProperty]
        public string Kopfausbildung { get; set; }
        [DbProperty]
        public string Klappeimfang { get; set; }
        [DbProperty]
        public string Lageputztuer { get; set; }
        [DbProperty]
        public string Lagekehrtuer { get; set; }
        [DbProperty]
        public string Kehrungvon { get; set; }
        [DbProperty]
        public string Anschluss { get; set; }
        [DbProperty]
        public short? Anzahl { get; set; }
        [DbProperty]
        public float? Wirkfanghoehe { get; set; }
        /// <summary>
        /// Frei1 to Frei9 are nine string columns; the numbering continues at Frei10 further down,
        /// after the Z block.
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
        public short? Gruppe { get; set; }
        [DbProperty]
        public string Fangsystem { get; set; }
        /// <summary>
        /// Sortfang is the only property flagged ReadOnly = true, yet its setter is still public,
        /// so code can assign it in memory like any other property.
        /// </summary>
        [DbProperty(ReadOnly = true)]
        public string Sortfang { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Cezeichenvorh { get; set; }
        [DbProperty]
        public string Cezeichen { get; set; }
        [DbProperty]
        public string Anrgeschosse { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Uazeichenvorh { get; set; }
        [DbProperty]
        public string Uazeichen { get; set; }
        /// <summary>
        /// Lastchangeid is an int? like the one on DiRoute and DiRoute_termine, so it may be null
        /// on a new item.
        /// </summary>
        [DbProperty]
        public int? Lastchangeid { get; set; }
        [DbProperty]
        public string Stringfeld { get; set; }
        [DbProperty]
        public short? Ftyp { get; set; }
        [DbProperty]
        public float? Laenge { get; set; }
        [DbProperty]
        public float? Hoehekalt { get; set; }
        [DbProperty]
        public float? Hoehedach { get; set; }
        [DbProperty]
        public float? Ringspalt { get; set; }
        /// <summary>
        /// B01 to B15 are fifteen string columns, directly followed by Z01 to Z15 as fifteen
        /// nullable float columns with the same numbering.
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
        /// Frei10 to Frei15 continue the numbering of Frei1 to Frei9 declared above.
        /// </summary>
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
        public string Bez1 { get; set; }
        [DbProperty]
        public string Bez2 { get; set; }
        [DbProperty]
        public string Bez3 { get; set; }
        [DbProperty]
        public short? Baujahr { get; set; }
        [DbProperty]
        public string Fabrikat { get; set; }
        [DbProperty]
        public string Fangtype { get; set; }
        [DbProperty]
        public string Temperaturklasse { get; set; }
        [DbProperty]
        public string Russbrandklasse { get; set; }
        [DbProperty]
        public string Kondensatklasse { get; set; }
        [DbProperty]
        public string Chkrussbrand { get; set; }
        [DbProperty]
        public string Chkfeuchte { get; set; }
        [DbProperty]
        public string Chkluft { get; set; }
        [DbProperty]
        public string Chkrueckstrom { get; set; }
        [DbProperty]
        public string Chkpruefoeffnung { get; set; }
        /// <summary>
        /// Kesaherstellerid through Rauchfanggruppeid are six nullable int columns, so each may be
        /// null rather than 0 when no value is set.
        /// </summary>
        [DbProperty]
        public int? Kesaherstellerid { get; set; }
        [DbProperty]
        public int? Kesatypid { get; set; }
        [DbProperty]
        public int? Herstellerid { get; set; }
        [DbProperty]
        public int? Parteiid { get; set; }
        [DbProperty]
        public int? Stockwerkid { get; set; }
        [DbProperty]
        public int? Rauchfanggruppeid { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Aussen { get; set; }
        /// <summary>
        /// Projektguid and Guid are held as plain strings, not System.Guid, so no format is checked
        /// when they are assigned.
        /// </summary>
        [DbProperty]
        public string Projektguid { get; set; }
        [DbProperty]
        public string Guid { get; set; }
        /// <summary>
        /// Leckratesoll and Leckrateist are the only double? columns; the other measures use
        /// float?, so arithmetic mixing the two widens float to double.
        /// </summary>
        [DbProperty]
        public double? Leckratesoll { get; set; }
        [DbProperty]
        public double? Leckrateist { get; set; }
        /// <summary>
        /// Bearbeitungdatum is the only DateTime? property and the reason for the using System
        /// directive.
        /// </summary>
        [DbProperty]
        public DateTime? Bearbeitungdatum { get; set; }
        [DbProperty]
        public string Bearbeitungkz { get; set; }
    }
}
