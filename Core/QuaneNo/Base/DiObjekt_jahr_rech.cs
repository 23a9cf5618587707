/*
 * Holds one record's columns as [DbProperty] auto-properties on DiId. They are an Objekt string, a
 * short? year, several short? month columns, and numbered series of amounts and counts. All value
 * columns are nullable, so a missing entry reads as null, not zero.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiObjekt_jahr_rech : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Objekt{ get; set; }
        [DbProperty] public short? Jahr{ get; set; }
        /// <summary>
        /// Vonmonat, Abrmonat, Abrmonatmax and Objgebmonat are short?. Vonmonat and Objgebmonat
        /// recur with the same type in DiVwRechnung.
        /// </summary>
        [DbProperty] public short? Vonmonat{ get; set; }
        [DbProperty] public short? Abrmonat{ get; set; }
        [DbProperty] public short? Abrmonatmax{ get; set; }
        [DbProperty] public short? Objgebmonat{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        /// <summary>
        /// Netto is followed by Netto1 to Netto12, thirteen double? columns in all. Numbering
        /// starts at 1 and leaves the plain Netto outside the numbered range.
        /// </summary>
        [DbProperty] public double? Netto{ get; set; }
        [DbProperty] public double? Netto1{ get; set; }
        [DbProperty] public double? Netto2{ get; set; }
        [DbProperty] public double? Netto3{ get; set; }
        [DbProperty] public double? Netto4{ get; set; }
        [DbProperty] public double? Netto5{ get; set; }
        [DbProperty] public double? Netto6{ get; set; }
        [DbProperty] public double? Netto7{ get; set; }
        [DbProperty] public double? Netto8{ get; set; }
        [DbProperty] public double? Netto9{ get; set; }
        [DbProperty] public double? Netto10{ get; set; }
        [DbProperty] public double? Netto11{ get; set; }
        [DbProperty] public double? Netto12{ get; set; }
        /// <summary>
        /// Betrag0 to Betrag5 count from 0, unlike the Netto series above, and give six double?
        /// columns.
        /// </summary>
        [DbProperty] public double? Betrag0{ get; set; }
        [DbProperty] public double? Betrag1{ get; set; }
        [DbProperty] public double? Betrag2{ get; set; }
        [DbProperty] public double? Betrag3{ get; set; }
        [DbProperty] public double? Betrag4{ get; set; }
        [DbProperty] public double? Betrag5{ get; set; }
        /// <summary>
        /// Anz0 to Anz5 are float?, whereas Betrag0 to Betrag5 are double?. Both series use indices
        /// 0 to 5, but a float keeps only about seven significant digits.
        /// </summary>
        [DbProperty] public float? Anz0{ get; set; }
        [DbProperty] public float? Anz1{ get; set; }
        [DbProperty] public float? Anz2{ get; set; }
        [DbProperty] public float? Anz3{ get; set; }
        [DbProperty] public float? Anz4{ get; set; }
        [DbProperty] public float? Anz5{ get; set; }
    }
}
