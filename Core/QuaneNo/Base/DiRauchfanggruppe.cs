/*
 * Data item with two columns, Gebaeudeid as int? and Bezeichnung as string, on top of DiId.
 */
using LorleVel;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    public class DiRauchfanggruppe : DiId
    {
        [DbProperty]
        public int? Gebaeudeid { get; set; }
        [DbProperty]
        public string Bezeichnung { get; set; }
    }
}
