/*
 * Holds one row of priced service data as auto-properties tagged DbProperty: prices, quantities, a
 * month range, units, texts and several numeric codes. The identifier Id comes from the DiId base.
 * ELeistungsabrechnung creates one instance, fills it from a data reader in its LoadProperty, and
 * changes it through its own property setters. A column added here is not handled by that record's
 * LoadProperty switch until a matching case is added there.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base {
    public class DiLeistungsabrechnung : DiId {
        [DbProperty]
        public String Objekt { get; set; }
        [DbProperty]
        public Int32? Rechnung { get; set; }
        [DbProperty]
        public Int32? Kehrbuch { get; set; }
        [DbProperty]
        public Int32? Kontoname { get; set; }
        [DbProperty]
        public String Tarifbez { get; set; }
        [DbProperty]
        public Int16? Tariftyp { get; set; }
        /// <summary>
        /// The prices are Double?, while Zuschlag, Stk, Gm and Anzahl are Single?. The reader calls
        /// in ELeistungsabrechnung.LoadProperty use the matching double and float reads, so a type
        /// change here needs the same change there.
        /// </summary>
        [DbProperty]
        public Double? Hlpreis { get; set; }
        [DbProperty]
        public Double? Nlpreis { get; set; }
        [DbProperty]
        public Double? Mindestpreis { get; set; }
        [DbProperty]
        public Single? Zuschlag { get; set; }
        [DbProperty]
        public Int32? Vonmonat { get; set; }
        [DbProperty]
        public Int32? Bismonat { get; set; }
        [DbProperty]
        public Single? Stk { get; set; }
        [DbProperty]
        public Single? Gm { get; set; }
        [DbProperty]
        public Int16? Kennzahl { get; set; }
        [DbProperty]
        public String Einheithl { get; set; }
        [DbProperty]
        public String Einheitnl { get; set; }
        [DbProperty]
        public Int32? Parteiid { get; set; }
        [DbProperty]
        public String Tarif { get; set; }
        [DbProperty]
        public Single? Anzahl { get; set; }
        [DbProperty]
        public Int16? Isbrutto { get; set; }
        [DbProperty]
        public String Detailtext { get; set; }
        [DbProperty]
        public Int16? Lfdnr { get; set; }
        [DbProperty]
        public String Rechnungstext { get; set; }
        [DbProperty]
        public String Probe { get; set; }
        /// <summary>
        /// This is the only column whose DbProperty carries an argument,
        /// DataBaseTypes.OnlyProvider. It is also the only non-nullable value here, and it starts
        /// as false.
        /// </summary>
        [DbProperty(DataBaseTypes.OnlyProvider)]
        public Boolean Extraleistung { get; set; } = false;
        [DbProperty]
        public Double? Ekpreis { get; set; }
        [DbProperty]
        public Double? Eknebenpreis { get; set; }
        [DbProperty]
        public String Kehrtag { get; set; }
        [DbProperty]
        public String Mitarbeiter { get; set; }
        [DbProperty]
        public Int32? Lastchangeid { get; set; }
        [DbProperty]
        public Int16? Abrextra { get; set; }
    }
}
