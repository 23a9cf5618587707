/*
 * Data holder for a row with a description, a date, an order string, a year and a mobile field;
 * EPool wraps it, loads it from a reader and checks its Datum and Mobile values.
 */
using System;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiPool : DiId
    {
        #region Properties

            [DbProperty]
            public string Bezeichnung { get; set; }

            [DbProperty]
            public DateTime? Datum { get; set; }

            [DbProperty]
            public string Orderstring { get; set; }

            [DbProperty]
            public short? Jahr { get; set; }

            [DbProperty]
            public string Mobile { get; set; }

            #endregion
    }
}
