/*
 * Data item with no logic whose properties become columns through DbProperty; ERoute wraps it and
 * fills each column into it by name. Aktiviert is the only non-nullable property and is stored
 * with DataBaseTypes.Logical, while Kehrtag and the twelve short? slots may be null.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiRoute : DiId
    {
        [DbProperty]
        public string Kurzbezeichnung { get; set; }
        [DbProperty]
        public string Routenname { get; set; }
        [DbProperty]
        public string Planungstyp { get; set; }
        [DbProperty]
        public short? Kehrtag { get; set; }
        [DbProperty]
        public int? Lastchangeid { get; set; }
        [DbProperty(DataBaseTypes.Logical)]
        public bool Aktiviert { get; set; }
        /// <summary>
        /// M1 to M12 are read with ReadShortValue in ERoute.LoadProperty, so stored values must fit
        /// the short range of -32768 to 32767.
        /// </summary>
        [DbProperty]
        public short? M1 { get; set; }
        [DbProperty]
        public short? M2 { get; set; }
        [DbProperty]
        public short? M3 { get; set; }
        [DbProperty]
        public short? M4 { get; set; }
        [DbProperty]
        public short? M5 { get; set; }
        [DbProperty]
        public short? M6 { get; set; }
        [DbProperty]
        public short? M7 { get; set; }
        [DbProperty]
        public short? M8 { get; set; }
        [DbProperty]
        public short? M9 { get; set; }
        [DbProperty]
        public short? M10 { get; set; }
        [DbProperty]
        public short? M11 { get; set; }
        [DbProperty]
        public short? M12 { get; set; }
    }
}
