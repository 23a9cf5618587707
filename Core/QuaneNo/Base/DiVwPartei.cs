/*
 * Carries one row of a view as a flat set of properties marked with [DbProperty], covering naming,
 * contact, street and place columns together with object, staircase and floor values. The class
 * declares no methods. Code outside this class fills and reads these properties, keyed by the
 * attribute. Nullable value types mark the columns that may hold no value.
 */
using System.Data.Common;
using MeldaVex.DBConnection;
using LorleVel;

namespace QuaneNo.Base
{
    /// <summary>
    /// Derives from DiId, as DiVwParteiobjektjahr does, whereas DiVwParteiobjekt derives from
    /// DiBase; whatever DiId adds is part of every row of this type.
    /// </summary>
    public class DiVwPartei : DiId
    {
        [DbProperty]
        public string Objekt { get; set; }
        
        [DbProperty]
        public int? Parteiid { get; set; }
        
        [DbProperty]
        public string Stiege { get; set; }
        
        [DbProperty]
        public string Geschoss { get; set; }
        
        [DbProperty]
        public string Wgsnr { get; set; }
        
        /// <summary>
        /// A short holds -32768 to 32767, so a value outside that range cannot be carried here.
        /// </summary>
        [DbProperty]
        public short? Lfdnr { get; set; }
        
        /// <summary>
        /// The attribute names CHARACTER as the column type while the property is a non-nullable
        /// bool, so the mapping has to turn the stored character into true or false; a value never
        /// set reads as false. DiVwParteiobjektjahr declares its Kehrkarte as a plain string
        /// instead.
        /// </summary>
        [DbProperty(DataBaseTypes.CHARACTER)]
        public bool Kehrkarte { get; set; }
        
        [DbProperty]
        public string Objekttyp { get; set; }
        
        [DbProperty]
        public string Freitext { get; set; }
        
        /// <summary>
        /// Same CHARACTER-to-bool pairing as Kehrkarte, and likewise false when unset.
        /// </summary>
        [DbProperty(DataBaseTypes.CHARACTER)]
        public bool Parteinameaufrechnung { get; set; }
        
        /// <summary>
        /// Gwz1, Gwz2 and Gwz3 are three parallel nullable slots; each may be null independently of
        /// the others.
        /// </summary>
        [DbProperty]
        public int? Gwz1 { get; set; }
        
        [DbProperty]
        public int? Gwz2 { get; set; }
        
        [DbProperty]
        public int? Gwz3 { get; set; }
        
        [DbProperty]
        public string Titelname { get; set; }
        
        [DbProperty]
        public string Name1 { get; set; }
        
        [DbProperty]
        public string Name2 { get; set; }
        
        [DbProperty]
        public string Name3 { get; set; }
        
        [DbProperty]
        public string Vorname { get; set; }
        
        [DbProperty]
        public string Titel { get; set; }
        
        [DbProperty]
        public string Anrede { get; set; }
        
        [DbProperty]
        public int? Adresseid { get; set; }
        
        [DbProperty]
        public string Tel1 { get; set; }
        
        [DbProperty]
        public string Tel2 { get; set; }
        
        [DbProperty]
        public string Tel3 { get; set; }
        
        [DbProperty]
        public string Email { get; set; }
        
        [DbProperty]
        public string Email2 { get; set; }
        
        [DbProperty]
        public string Fax { get; set; }
        
        [DbProperty]
        public string Www { get; set; }
        
        /// <summary>
        /// Smsindex and Emailpermission are nullable shorts rather than bools, so they can hold
        /// more than two states plus null.
        /// </summary>
        [DbProperty]
        public short? Smsindex { get; set; }
        
        [DbProperty]
        public short? Emailpermission { get; set; }
        
        [DbProperty]
        public string Strasse { get; set; }
        
        [DbProperty]
        public string Gebiet { get; set; }
        
        [DbProperty]
        public int? Strassenkennziffer { get; set; }
        
        /// <summary>
        /// The house number is kept three ways: Hnr as a nullable short, and Hnrtxt and Hausnr as
        /// free strings that do not have to agree with it.
        /// </summary>
        [DbProperty]
        public short? Hnr { get; set; }
        
        [DbProperty]
        public string Hnrtxt { get; set; }
        
        [DbProperty]
        public string Hausnr { get; set; }
        
        [DbProperty]
        public string Anschrift { get; set; }
        
        [DbProperty]
        public int? Ortid { get; set; }
        
        [DbProperty]
        public string Plz { get; set; }
        
        [DbProperty]
        public string Ort { get; set; }
        
        [DbProperty]
        public string Staat { get; set; }
        
        [DbProperty]
        public string Bezirk { get; set; }
        
        [DbProperty]
        public int? Gemeindenr { get; set; }
        
        [DbProperty]
        public string Vorwahl { get; set; }
        
        [DbProperty]
        public int? Ortkennziffer { get; set; }
    }
}
