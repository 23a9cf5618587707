/*
 * Holds a record's columns as [DbProperty] auto-properties on DiId. They are an Objekt string, an
 * int? Rechnung, double? Betrag and Ust, a name and address block, and a date followed by four
 * Bestellung text lines.
 */
using System;
using System.Data;
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public partial class DiObjektabrechnung : DiId
    {
// ReSharper disable InconsistentNaming
        [DbProperty] public string Objekt{ get; set; }
        [DbProperty] public int? Rechnung{ get; set; }
        [DbProperty] public double? Betrag{ get; set; }
        [DbProperty] public double? Ust{ get; set; }
        [DbProperty] public string Arbeitsgruppe{ get; set; }
        [DbProperty] public string Anrede{ get; set; }
        [DbProperty] public string Titel{ get; set; }
        [DbProperty] public string Vorname{ get; set; }
        [DbProperty] public string Name1{ get; set; }
        [DbProperty] public string Name2{ get; set; }
        [DbProperty] public string Name3{ get; set; }
        [DbProperty] public string Strasse{ get; set; }
        /// <summary>
        /// The numeric Hnr (short?) and the text Hnrtxt are separate columns. DiVwRechnung repeats
        /// this split as Kundehnr and Kundehnrtxt.
        /// </summary>
        [DbProperty] public short? Hnr{ get; set; }
        [DbProperty] public string Hnrtxt{ get; set; }
        /// <summary>
        /// Plz is a string, not a number, so leading zeros are kept as entered.
        /// </summary>
        [DbProperty] public string Plz{ get; set; }
        [DbProperty] public string Ort{ get; set; }
        [DbProperty] public string Staat{ get; set; }
        [DbProperty] public int? Lastchangeid{ get; set; }
        [DbProperty] public DateTime? Bestelldatum{ get; set; }
        [DbProperty] public string Bestellung1{ get; set; }
        [DbProperty] public string Bestellung2{ get; set; }
        [DbProperty] public string Bestellung3{ get; set; }
        [DbProperty] public string Bestellung4{ get; set; }
    }
}
