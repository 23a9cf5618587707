/*
 * Data holder wrapped by EPreisklasse: a Name plus two nullable double minimums that the wrapper
 * starts at 0.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiPreisklasse : DiId
    {
        #region Properties

            [DbProperty]
            public string Name { get; set; }

            [DbProperty]
            public double? Mindestbetragmonat { get; set; }

            [DbProperty]
            public double? Mindestbetragjahr { get; set; }

            #endregion
    }
}
