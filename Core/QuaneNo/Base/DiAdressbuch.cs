using MeldaVex.DBConnection;
using System;

namespace QuaneNo.Base
{
    /// <summary>
    /// Db-Interface für die Tabelle Adressbuch.
    /// </summary>
    public class DiAdressbuch : DiId
    {

        /// <summary>
        /// Beschreibung.
        /// </summary>
        [DbProperty]
        public string Bezeichnung { get; set; }


        /// <summary>
        /// W-interne Id der zugehörigen Person.
        /// </summary>
        [DbProperty]
        public int? Person { get; set; }


        /// <summary>
        /// Eintragstyp.
        /// </summary>
        [DbProperty]
        public string Eintragstyp { get; set; }


        /// <summary>
        /// Id of the last change to this entry. It has no documented meaning beyond being mapped as
        /// a nullable database column.
        /// </summary>
        [DbProperty]
        public int? Lastchangeid { get; set; }


        /// <summary>
        /// Reference to a person history record, stored as a nullable id.
        /// </summary>
        [DbProperty]
        public int? Personhistoryid { get; set; }

        /// <summary>
        /// Verweis auf Verwendung
        /// </summary>
        [DbProperty]
        public int? Verwendung { get; set; }
        

        /// <summary>
        /// Mapped with DataBaseTypes.Boolean so that the database column is converted to and from
        /// bool. It is a non-nullable property, so a missing value reads as false.
        /// </summary>
        [DbProperty(DataBaseTypes.Boolean)]
        public bool Aktiviert { get; set; }


    }
}
