/*
 * Keeps the options table in memory as name/value records, loaded once in the constructor and
 * reloaded whenever the base class calls ReloadTables. Lookups match the name exactly with
 * string.Equals, so they are case-sensitive. SetStrOption changes only the in-memory list, and
 * nothing is written until SaveOptions posts it.
 */
using System.Linq;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;

namespace MeldaVex.DBLoader
{
    public class DataModulOptionen : DataModulBase, IDataOptionen, IDataModul
    {
        public RecordList<EOptions> Optionen { get;}

        public DataModulOptionen(DbController cont) : base(cont)
        {
            Optionen = new RecordList<EOptions>(DbConn, TableFactoryApp.GetTableOptions());
            Optionen.Load();
        }
        
        public bool GetBoolOption(string optionName)
        {
            var opt = Optionen.FirstOrDefault(p => p.Name.Equals(optionName));
            // A missing option gives false, and so does any Wert other than exactly "J".
            return opt !=null && "J".Equals (opt.Wert);
        }

        public string GetStrOption(string optionName)
        {
            var opt = Optionen.FirstOrDefault(p => p.Name.Equals(optionName));
            return  opt?.Wert;
        }

        public int? GetIntOption(string optionName)
        {
            var opt = Optionen.FirstOrDefault(p => p.Name.Equals(optionName));
            // Gives null both for a missing option and for a value that is not an integer, for
            // example "12a".
            if (int.TryParse(opt?.Wert, out var outVal))
                return outVal;

            return null;
        }

        public void SetStrOption(string optionName, string optionValue)
        {
            // Only the first record with this name is updated. An unknown name adds a new record
            // that is stored on the next SaveOptions.
            var opt = Optionen.FirstOrDefault(p => p.Name.Equals(optionName));

            if (opt == null)
            {
                var newOption = new EOptions
                {
                    Name = optionName,
                    Wert = optionValue
                };

                Optionen.Add(newOption);
            }
            else { 
                opt.Wert = optionValue;
            }
        }

        public void SaveOptions(IDataTransaction trans)
        {
            // Without a transaction Post is called on its own; otherwise the records are posted
            // inside trans with the flag set to false.
            if (trans == null)
                Optionen.Post();
            else
                Optionen.Post(trans, false);
        }

        protected override void ReloadTables()
        {
            base.ReloadTables();
            // The null check is needed because the base constructor subscribes to notifications
            // before this constructor assigns Optionen.
            Optionen?.Load();
        }

    }
}
