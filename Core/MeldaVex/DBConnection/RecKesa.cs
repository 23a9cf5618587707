/*
 * A record with Id, Herstellerid and two name strings. GetKey returns Id, while GetName and
 * Anzeige both return Bezeichnung.
 */
using LorleVel;

namespace MeldaVex.DBConnection
{
    public class RecKesa : IKesaHersteller
    {

        public object? GetKey()
        {
            return this.Id;
        }
        public object? GetName()
        {
            return this.Bezeichnung;
        }
        #region IRecAnzeige
        public string? Anzeige => this.Bezeichnung;
        #endregion

        public int? Id { get; set; }
        public int? Herstellerid { get; set; }
        public string? Bezeichnung { get; set; }
        public string? Kurzbezeichnung { get; set; }
    }
}
