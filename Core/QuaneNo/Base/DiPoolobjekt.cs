/*
 * Data holder wrapped by EPoolobjekt, carrying a nullable Poolid, an Objekt string and a nullable
 * Sortnr that is read as a short.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiPoolobjekt : DiId
    {
        #region Properties

            [DbProperty]
            public int? Poolid { get; set; }

            [DbProperty]
            public string Objekt { get; set; }

            [DbProperty]
            public short? Sortnr { get; set; }

            #endregion
    }
}
