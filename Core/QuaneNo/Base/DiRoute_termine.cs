/*
 * Data item with no logic whose properties become columns through DbProperty: a Route int?, Jahr,
 * Anzahlkehrungen, a Mitarbeiter string and twelve nullable DateTime slots Termin1 to Termin12.
 * Nothing here ties Anzahlkehrungen to how many Termin slots are filled, so the two can disagree.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiRoute_termine : DiId
    {
        /// <summary>
        /// Route is a plain int? here, not a DiRoute reference, so loading this item yields a
        /// number only.
        /// </summary>
        [DbProperty]
        public int? Route { get; set; }
        [DbProperty]
        public short? Jahr { get; set; }
        [DbProperty]
        public short? Anzahlkehrungen { get; set; }
        [DbProperty]
        public string Mitarbeiter { get; set; }
        [DbProperty]
        public DateTime? Termin1 { get; set; }
        [DbProperty]
        public DateTime? Termin2 { get; set; }
        [DbProperty]
        public DateTime? Termin3 { get; set; }
        [DbProperty]
        public DateTime? Termin4 { get; set; }
        [DbProperty]
        public DateTime? Termin5 { get; set; }
        [DbProperty]
        public DateTime? Termin6 { get; set; }
        [DbProperty]
        public DateTime? Termin7 { get; set; }
        [DbProperty]
        public DateTime? Termin8 { get; set; }
        [DbProperty]
        public DateTime? Termin9 { get; set; }
        [DbProperty]
        public DateTime? Termin10 { get; set; }
        [DbProperty]
        public DateTime? Termin11 { get; set; }
        [DbProperty]
        public DateTime? Termin12 { get; set; }
        [DbProperty]
        public int? Lastchangeid { get; set; }
    }
}
