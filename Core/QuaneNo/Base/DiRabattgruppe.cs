/*
 * Data holder made of DbProperty-tagged auto-properties with no logic of its own: two description
 * strings, a nullable int Lieferid and Lastchangeid, and a nullable float Rabatt.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiRabattgruppe : DiId
    {
        #region Properties

            [DbProperty]
            public string Kurzbezeichnung { get; set; }

            [DbProperty]
            public string Bezeichnung { get; set; }

            [DbProperty]
            public int? Lieferid { get; set; }

            [DbProperty]
            public float? Rabatt { get; set; }

            [DbProperty]
            public int? Lastchangeid { get; set; }

            #endregion
    }
}
