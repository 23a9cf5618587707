/*
 * View model for address-book entries, built on the shared person logic. It loads input rows of
 * types 1, 17 and 45, ordered by WERT, and exposes the type-45 rows as categories. When a new
 * entry is posted, it takes its ids from the person record saved by the base class and then posts
 * it.
 */
using System.Linq;
using PDF.Records.EntityEnhanced;
using PDF.ViewModel.ViewModels;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.ViewModel
{
    public class VmAdressbuch : VmPersonBase
    {
        public VmAdressbuch(DbController ctrl) : base(ctrl)
        {
        }

        public System.Collections.Generic.IList<EEingabe> Adressbuchkategorien
        {
            // Filters the loaded Eingabe rows again on each read, so each access returns a new
            // list.
            get { return Eingabe.Where(p => p.Typ == 45).ToList(); }
        }

        protected override RecordList<EEingabe> LoadEingabe()
        {
            var eingabe = new RecordList<EEingabe>(DbConn, TableFactory.GetTableEingabe(Controller.DevInfo.DbLoader.DbVersion))
                {
                    Table = { SqlOrder =  "ORDER BY WERT" , SqlCondition = "WHERE Typ=1 OR Typ=17 OR Typ=45"}
                };
            eingabe.Load();

            return eingabe;
        }

        protected override bool InternalPostData(IDataTransaction trans)
        {
            // The base post runs first so that Person.SPerson has its id before the address-book
            // record copies it.
            if (!base.InternalPostData(trans))
                return false;

            var adrReal = Person as PAdressbuch;
            // Only a record in the NewId state gets its ids. Personhistoryid is set only on
            // non-mobile databases.
            if (adrReal != null && adrReal.UpdateState == UpdateStates.NewId)
            {
                adrReal.Id = Person.SPerson.Id;
                if (!Controller.DevInfo.DbLoader.DbVersion.Mobile)
                {
                    adrReal.Personhistoryid = Person.SPerson.Id;
                }

                adrReal.Person = Person.SPerson.Id;
            }

            bool    ret= trans.PostUpdates(Person);
            if (!ret)
            {
                // The message comes from the transaction's last exception and is null when there
                // is none.
                SetErrorMessage(trans.LastException?.Message);
            }
            return ret;

        }

        protected override IRecPersonHolder CreateNewPerson()
        {
            return new PAdressbuch {Table = TableFactory.GetTableAdressbuch(Controller.DevInfo.DbLoader.DbVersion)};
        }

    }


}
