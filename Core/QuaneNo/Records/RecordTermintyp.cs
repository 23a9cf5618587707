/*
 * Makes ETermintypen selectable: the key is Id, or -1 if it is missing, the short text is always
 * empty and the long text is Kategorie.
 */
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace QuaneNo.Records
{
    public class RecordTermintyp : ETermintypen, IRecKennung
    {
        #region IRecKennung Members
        public int RecId()
        {
            return Id.GetValueOrDefault(-1);
        }
        public string Kurz()
        {
            return "";
        }
        public string Lang()
        {
            return Kategorie;
        }
        #endregion
    }
}
