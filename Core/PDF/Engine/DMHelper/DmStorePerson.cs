/*
 * Saves a person together with address and place inside a given transaction. StorePerson takes
 * copies of the three records, and only if the address or place changed does it validate them and
 * find or create the place and then the street address. Ids are passed forward: the place id goes
 * into SAdresse.Ort, and the address id into SPerson.Adresse. Then the person is inserted or
 * updated. Rollback copies the saved snapshots back into the holder in memory only, and
 * ErrorMessage holds the reason for the last failure.
 */
using System;
using LorleVel;
using QuaneNo.Base;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;

namespace PDF.Engine.DMHelper
{
    public class DmStorePerson : DbConnectionBase
    {
        /// <summary>
        /// Snapshots taken at the start of each StorePerson; Rollback restores the most recent
        /// ones.
        /// </summary>
        private EAdresse oldAdresse;
        private EOrt oldOrt;
        private EPerson oldPerson;

        public DmStorePerson(DbController cont) : base(cont)
        {

        }

        private string errorMessage;
        public string ErrorMessage => errorMessage;

        public bool StorePerson(IDataTransaction trans, IRecPersonHolder personHolder)
        {
            // Reset on each call, though OrtChanged can set it again even on a successful run.
            errorMessage = null;

            if (personHolder == null)
            {
                errorMessage = "Keine Personendaten vorhanden";
                return false;
            }

            // Copies are taken before anything changes ids, so Rollback puts back the values from
            // before this call.
            oldPerson = new EPerson();
            oldPerson.CopyFrom(personHolder.SPerson);
            oldAdresse = new EAdresse();
            oldAdresse.CopyFrom(personHolder.SAdresse);
            oldOrt = new EOrt();
            oldOrt.CopyFrom(personHolder.SOrt);

            // Without an address change the person is stored with its current Adresse id.
            if (AdressChanged(personHolder))
            {
                if (!CheckValidAdress(trans, personHolder))
                    return false;
                if (StoreNewAdress(trans, personHolder) == false)
                    return false;
            }

            if (ChangePerson(trans, personHolder))
            {
                // The Id may be new, since CreatePerson writes the generated id back into SPerson.
                personHolder.SetPersonId(personHolder.SPerson.Id);
                return true;
            }

            return false;
        }

        public void Rollback(IRecPersonHolder personHolder)
        {
            personHolder.SPerson.CopyFrom(oldPerson);
            personHolder.SAdresse.CopyFrom(oldAdresse);
            personHolder.SOrt.CopyFrom(oldOrt);
        }

        private bool CheckValidAdress(IDataTransaction trans, IRecPersonHolder personHolder)
        {
            // A postal code needs at least 4 characters, and null counts as 0; for example "123"
            // fails and "1234" passes.
            if ((personHolder.SOrt.Plz?.Length ?? 0) < 4)
            {
                errorMessage = "PLZ ungültig";
                trans.ErrorHandler.WriteError(new Exception(ErrorMessage), personHolder.SOrt);
                return false;
            }

            // A street name needs at least 2 characters, and null counts as 0.
            if ((personHolder.SAdresse.Strasse?.Length ?? 0) < 2)
            {
                errorMessage = "Keine Strasse angegeben oder Strassenname leer";
                trans.ErrorHandler.WriteError(new Exception(ErrorMessage), personHolder.SAdresse);
                return false;
            }

            return true;
        }


        private bool ChangePerson(IDataTransaction trans, IRecPersonHolder personHolder)
        {
            // A new row is created only when there is no Id and Name1 is not empty. Without an Id
            // and with an empty Name1, the record goes to PostUpdates as it is.
            if (personHolder.SPerson.Id == null && !string.IsNullOrEmpty(personHolder.SPerson.Name1))
                return CreatePerson(trans, personHolder.SPerson);

            return trans.PostUpdates(personHolder.SPerson);
        }

        private bool CreatePerson(IDataTransaction trans, EPerson person)
        {
            var newPerson = new EPerson();

            // Works on a copy so the given record keeps its own table and state; only the new Id
            // is written back.
            newPerson.CopyFrom(person);
            newPerson.Table = TableFactory.GetTablePerson(Controller.DevInfo.DbLoader.DbVersion);
            newPerson.Id = GetNextId(trans);
            newPerson.UpdateState = UpdateStates.New;

            if (!trans.PostUpdates(newPerson))
                return false;

            person.Id = newPerson.Id;

            // Success needs both the post and a positive id.
            return newPerson.Id > 0;
        }

        private bool StoreNewAdress(IDataTransaction trans, IRecPersonHolder personHolder)
        {
            // The place is looked up again only when OrtChanged; otherwise SAdresse.Ort keeps its
            // value.
            if (OrtChanged(personHolder))
            {
                // If the place cannot be found or created this is null, and CreateStrasse then
                // refuses to insert.
                personHolder.SAdresse.Ort = StoreOrt(trans, personHolder); 
                personHolder.SOrt.Id = personHolder.SAdresse.Ort;
            }

            return StoreAdresse(trans, personHolder);
        }


        private int? StoreOrt(IDataTransaction trans, IRecPersonHolder person)
        {
            // An existing place with the same Ort and Plz is reused, and a new row is inserted
            // only when none matches.
            var id = FindOrt(trans, person.SOrt);
            if (id == null)
                return CreateOrt(trans, person.SOrt);

            return id;
        }

        private int? FindOrt(IDataTransaction trans, EOrt sOrt)
        {
            var list = new RecordList<EOrt>(DbConn, TableFactory.GetTableOrt(Controller.DevInfo.DbLoader.DbVersion));
            list.Table.SqlCondition = "WHERE Ort=@Ort AND Plz=@Plz";
            list.Table.GetParameterByName("@Ort").Value = sOrt.Ort;
            list.Table.GetParameterByName("@Plz").Value = sOrt.Plz;

            list.Load(trans);

            if (list.Count == 0)
                return null;

            // When several rows match, the first one loaded wins.
            return list[0].Id;
        }


        private int? CreateOrt(IDataTransaction trans, EOrt sOrt)
        {
            var newOrt = new EOrt();
            newOrt.Table = TableFactory.GetTableOrt(Controller.DevInfo.DbLoader.DbVersion);
            newOrt.CopyValues(sOrt);
            newOrt.UpdateState = UpdateStates.New;
            // The id is set after CopyValues so the copied values cannot replace it.
            newOrt.Id = GetNextId(trans);


            if (!trans.PostUpdates(newOrt))
                return null;

            return newOrt.Id;
        }

        private bool StoreAdresse(IDataTransaction trans, IRecPersonHolder personHolder)
        {
            var id = FindStrasse(trans, personHolder.SAdresse);
            // Looks for the street first and creates it only when it is not found.
            id = id ?? CreateStrasse(trans, personHolder.SAdresse);

            // A null id makes this comparison false, so a failed lookup and creation returns false
            // without changing any ids.
            if (id > 0)
            {
                personHolder.SPerson.Adresse = id;
                personHolder.SAdresse.Id = id;
            }

            return id > 0;
        }

        private int? FindStrasse(IDataTransaction trans, EAdresse sAdresse)
        {
            var list = new RecordList<EAdresse>(DbConn, TableFactory.GetTableAdresse(Controller.DevInfo.DbLoader.DbVersion));
            // Matches by street name and place id, so the same street in two places gives two
            // rows.
            list.Table.SqlCondition = "WHERE Strasse=@Strasse AND Ort=@Ort";
            list.Table.GetParameterByName("@Strasse").Value = sAdresse.Strasse;
            list.Table.GetParameterByName("@Ort").Value = sAdresse.Ort;

            list.Load(trans);

            if (list.Count == 0)
                return null;

            return list[0].Id;
        }
        
        private  int? CreateStrasse(IDataTransaction trans, EAdresse sAdresse)

        {
            // Nothing is inserted without a place id.
            if (sAdresse.Ort == null)
                return null;

            var newAdresse = new EAdresse();
            newAdresse.Table = TableFactory.GetTableAdresse(Controller.DevInfo.DbLoader.DbVersion);
            newAdresse.CopyValues(sAdresse);
            newAdresse.UpdateState = UpdateStates.New;
            newAdresse.Id = GetNextId(trans);


            if (!trans.PostUpdates(newAdresse))
                return null;

            return newAdresse.Id;
        }

        private bool AdressChanged(IRecPersonHolder person)
        {
            // && binds tighter than ||, so this is true when the street changed and is not empty,
            // or when OrtChanged is true.
            return person.SAdresse.ChangedRecords.Contains("Strasse") && !string.IsNullOrEmpty(person.SAdresse.Strasse) ||
                   OrtChanged(person);
        }

        private bool OrtChanged(IRecPersonHolder person)
        {
            // When neither Plz nor Ort was changed, it returns false and leaves this message in
            // errorMessage.
            if (!person.SOrt.ChangedRecords.Contains("Plz") && !person.SOrt.ChangedRecords.Contains("Ort"))
            {
                errorMessage = "Keine PLZ oder kein Ort angegeben";
                return false;
            }

            // Both the place name and the postal code must be non-empty to count as a change.
            return !string.IsNullOrEmpty(person.SOrt.Ort) && !string.IsNullOrEmpty(person.SOrt.Plz);
        }
    }
}
