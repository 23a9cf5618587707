/*
 * Loads the address book records when the module is constructed and looks up a name against three
 * text fields, returning the matching record's id, or null when the name is null, empty or
 * unmatched.
 */
using System.Linq;

using QuaneNo.Base;
using QuaneNo.Records.TablesEnhanced;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace SOLRITO.Engine
{
    // ReSharper disable once InconsistentNaming
    public class DataModulAdressbuch : DataModulBase
    {
        private RecordList<EVwAdrbuch> Adressbuch { get; }

        public DataModulAdressbuch(DbController cont) : base(cont)
        {
            Adressbuch = new RecordList<EVwAdrbuch>(DbConn, TableFactoryWinchim.GetAdressbuch());
            Adressbuch.Load();
        }

        public int? FindByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            // Matching is exact and case-sensitive, and the first record in list order wins; with
            // no match FirstOrDefault yields null, so the cast and ?.Id give null.
            return ((RecordId)Adressbuch.FirstOrDefault(p => name.Equals(p.Bezeichnung) || name.Equals(p.Name1) || name.Equals(p.Titelname)))?.Id;
        }
    }
}
