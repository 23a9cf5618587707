/*
 * Writes a boiler record and the data that hangs off it through a transaction the caller supplies.
 * There are two entry points: PostKessel and WriteToWinchim. Both first insert any changed owner
 * or Verfueger as a new person and link the new id. They then post the boiler record and finish by
 * writing its flagged tasks. Person inserts run before the record is posted, so the ids set on the
 * record are already in place when PostUpdates sends it.
 */
using System;
using MeldaVex.DBLoader;
using MeldaVex.DBConnection;
using LorleVel;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;
using QuaneNo.Records;

namespace SOLRITO.Engine.Helper
{
    /// <summary>
    /// Database writer for boiler records; every write goes through the IDataTransaction passed to
    /// each method.
    /// </summary>
    public class DMStoreKessel : DbConnectionBase
    {
        /// <summary>
        /// The controller is kept by the base class; FindAdressbuch later reads the Adressbuch data
        /// module through Controller.DataProvider.
        /// </summary>
        public DMStoreKessel(DbController cont)
            :base(cont)
        {
        }

       
        /// <summary>
        /// Runs in this order: persons, optional generator swap, boiler post, each measurement,
        /// tasks. A failed post rolls back the whole transaction and returns before the tasks are
        /// written; failures in the person writes or the task writes do not stop this method.
        /// </summary>
        public void PostKessel(IDataTransaction trans, RecordKessel d)
        {
            // Only a person flagged Updated is written; if the insert fails the flag is cleared
            // and no id is linked to the boiler.
            if (d.Eigentuemer != null && d.Eigentuemer.Updated)
            {
                int? id = WriteNewPerson(trans, d.Eigentuemer);
                if(id != null)
                    StoreEigentuemerId(trans, d, id);
                else
                    d.Eigentuemer.Updated = false;
            }
            if (d.Verfueger != null && d.Verfueger.Updated)
            {
                int? id = WriteNewPerson(trans, d.Verfueger);
                if (id != null)
                    StoreVerfuegerId(trans, d, id);
                else
                    d.Verfueger.Updated = false;
            }

            // Sollte Status in TABCONF von Gebrauchsfertigkeitsmeldung auf normale Meldung rück gesetzt sein
            // dann setzen wir diesen Status neu
            if (d.AnlageZuerstInSolritoErfasst && d.SolritoStartStatus != d.Hdbstatus && d.Hdbstatus == "3")
            {
                // All three conditions must hold, for example SolritoStartStatus "2" and Hdbstatus
                // "3" on a record first captured in Solrito; the Feuerstaette generator then
                // builds the change SQL for the following post.
                d.Table.SqlGenerator = TableFactory.GetDsTableFeuerstaette();
                d.Table.AutoGenerateChangeSql = true;
            }
                            
            // On failure the transaction is rolled back and measurements and tasks are skipped.
            if (!trans.PostUpdates(d))
            {
                trans.Rollback();
                return;
            }

            // The measurements' states (sent, or the service's error) go with the boiler (their
            // table MESSUNGEN writes state, date, message and the report's links).
            foreach (var m in d.Messungen)
            {
                // Measurements are posted one by one; the first failure rolls back everything,
                // including the boiler posted above.
                if (!trans.PostUpdates(m))
                {
                    trans.Rollback();
                    return;
                }
            }

            // Reached only after the boiler and every measurement posted successfully.
            StoreAufgaben(trans, d);
        }

        /// <summary>
        /// Takes a fresh id from GetNextId before running the procedure and returns that id on
        /// success or null on failure. The id is used up either way, so a failed insert leaves a
        /// gap.
        /// </summary>
        public int? WriteNewPerson(IDataTransaction trans, IRecAnschrift person)
        {
            SqlCommand command = new SqlCommand(@"EXECUTE PROCEDURE INSUPD_PERSON1(@Id, @Titel, @Anrede, @Vorname, @Name1, @Name2, @Name3, @Tel1, @Email, @Strasse, @Hnr, @Hnrtxt, @Staat, @Plz, @Ort)");

            // InsertId aus Generator holen
            int id = GetNextId(trans);
            command.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, 0, id));
            command.Parameters.Add(new SqlParameterData("@Titel", System.Data.DbType.String, person.Titel));
            command.Parameters.Add(new SqlParameterData("@Anrede", System.Data.DbType.String, person.Anrede));
            command.Parameters.Add(new SqlParameterData("@Vorname", System.Data.DbType.String, person.Vorname));
            command.Parameters.Add(new SqlParameterData("@Name1", System.Data.DbType.String, person.Name1));
            command.Parameters.Add(new SqlParameterData("@Name2", System.Data.DbType.String, person.Name2));
            command.Parameters.Add(new SqlParameterData("@Name3", System.Data.DbType.String, person.Name3));
            command.Parameters.Add(new SqlParameterData("@Tel1", System.Data.DbType.String, person.Tel1));
            command.Parameters.Add(new SqlParameterData("@Email", System.Data.DbType.String, person.Email));
            command.Parameters.Add(new SqlParameterData("@Strasse", System.Data.DbType.String, person.Strasse));
            command.Parameters.Add(new SqlParameterData("@Hnr", System.Data.DbType.Int16, 0, person.Hnr));
            command.Parameters.Add(new SqlParameterData("@Hnrtxt", System.Data.DbType.String, person.Hnrtxt));
            // A null country is sent as "A".
            command.Parameters.Add(new SqlParameterData("@Staat", System.Data.DbType.String, person.Staat ?? "A"));
            command.Parameters.Add(new SqlParameterData("@Plz", System.Data.DbType.String, person.Plz));
            command.Parameters.Add(new SqlParameterData("@Ort", System.Data.DbType.String, person.Ort));

            if (trans.ExecuteCommand(command, false))
                return id;
            else
                return null;
        }

        /// <summary>
        /// Does nothing when no plant exists or when an error is already recorded on the change.
        /// Otherwise it stamps the year, assigns a missing insert id, writes persons, maps company
        /// names to address book ids, and posts the record. The result goes into Ok, Error and
        /// ErrorMess.
        /// </summary>
        public void WriteToWinchim(IDataTransaction trans, SolritoChanges change)
        {
            if (!change.AnlageVorhanden)
                return;

            if (change.Error)
                return;

            // Zeitpunkt der Änderung merken
            change.Feuerstaette.Jahr = (Int16)DateTime.Today.Year;

            // A new id is drawn only for a record still being inserted without an id; an existing
            // id is kept.
            if (change.Feuerstaette.Id == null && change.Feuerstaette.UpdateState == UpdateStates.Insert)
            {
                // Id kann sich durch Lagesichern geändert haben, also hier ein letztes Mal erzeugen, auch wenn es unnötigen
                // Lücken im Nummernkreis gibt.
                change.Feuerstaette.Id = GetGenerator(trans, "FEUER$ID");
            }

            // Falls es NEUE Adressen gibt, werden die zuerst geschrieben
            // davor NULL setzen, da ein Fehler beim Schreiben ansonsten nicht bemerkt wird
            // Danach die Id's in Anlagedaten einfügen
            if (change.Feuerstaette.Eigentuemer != null && change.Feuerstaette.Eigentuemer.Updated)
            {
                int? id = WriteNewPerson(trans, change.Feuerstaette.Eigentuemer);
                if (id != null)
                    StoreEigentuemerId(trans, change.Feuerstaette, id);
                else
                    change.Feuerstaette.Eigentuemer.Updated = false;
            }
            if (change.Feuerstaette.Verfueger != null && change.Feuerstaette.Verfueger.Updated)
            {
                int? id = WriteNewPerson(trans, change.Feuerstaette.Verfueger);
                if (id != null)
                    StoreVerfuegerId(trans, change.Feuerstaette, id);
                else
                    change.Feuerstaette.Verfueger.Updated = false;
            }

            // In WinCheck sind die Installationsfirmen durch Adressbuch geregelt
            // Solrito kennt aber nur einen Firmennamenstring
            // Hier die Übersetzung von Firma zu Adressbuch!
            if (change.Feuerstaette.Installateur != null)
            {
                // FindAdressbuch returns null when the Adressbuch module is unavailable, so the
                // stored company id is then overwritten with null.
                change.Feuerstaette.Installationsfirma = FindAdressbuch(change.Feuerstaette.Installateur.Titelname);
            }
            if (change.Feuerstaette.Aenderung != null)
            {
                change.Feuerstaette.Aenderungid = FindAdressbuch(change.Feuerstaette.Aenderung.Titelname);
            }
      
            // ACHTUNG: KEINE Generic version von PostUpdates, da die Anlage auch immer von einem Datamodul bearbeitet wird
            // und Änderungsprozeduren getriggert werden müssen, außerdem wird der Datensatz gesperrt
            change.Ok = trans.PostUpdates(change.Feuerstaette);
            // Unlike PostKessel, no rollback happens here; the failure is handed back through
            // Error and the exception message.
            if (!change.Ok)
            {
                change.Error = true;
                change.ErrorMess = trans.LastException.Message;
                return;
            }

            // Tasks are written only after a successful post.
            StoreAufgaben(trans, change.Feuerstaette);
        }

        /// <summary>
        /// Writes up to two tasks: the general one and the main inspection. Each is written only
        /// when its AuxilaryData is a boxed Int32 equal to 1. Int32.Equals(object) returns false
        /// for other types, so a boxed short 1 does not match. The results of StoreAufgabe are not
        /// checked.
        /// </summary>
        private void StoreAufgaben(IDataTransaction trans, RecordKessel d)
        {
            if (d.Aufgaben != null)
            {
                if (1.Equals(d.Aufgaben.AuxilaryData))
                    StoreAufgabe(trans, d, d.Aufgaben.Periode, d.Aufgaben.Text, d.Aufgaben.Termintyp, d.Aufgaben.Faelligbis);
            }
            // 12.12.22 HalfSync: auch Terminaufgaben gesendet werden
            if (d.HaInspektion != null)
            {
                if (1.Equals(d.HaInspektion.AuxilaryData))
                    StoreAufgabe(trans, d, d.HaInspektion.Periode, d.HaInspektion.Text, d.HaInspektion.Termintyp, d.HaInspektion.Faelligbis);
            }
        }

        private bool StoreAufgabe(IDataTransaction trans, RecordKessel feuerstaette, Int16? periode, string text, Int16? termintyp, DateTime? faellig)
        {
            // Identifies the plant by Objekt and the boiler's Id, and passes the task's period,
            // text, date type and due date.
            SqlCommand command = new SqlCommand("EXECUTE PROCEDURE INSUPD_ANLAGEAUFGABE (@Objekt, 2, @Refid, @Periode, @Bezeichnung, @Termintyp, @Faelligam)");

            command.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, feuerstaette.Objekt));
            command.Parameters.Add(new SqlParameterData("@RefId", System.Data.DbType.Int32, feuerstaette.Id));
            command.Parameters.Add(new SqlParameterData("@Periode", System.Data.DbType.Int16, periode));
            command.Parameters.Add(new SqlParameterData("@Bezeichnung", System.Data.DbType.String, text));
            command.Parameters.Add(new SqlParameterData("@Termintyp", System.Data.DbType.Int16, 0, termintyp));
            command.Parameters.Add(new SqlParameterData("@Faelligam", System.Data.DbType.DateTime, faellig));

            return trans.ExecuteCommand(command, false);
        }

        /// <summary>
        /// Sets the id on the record in memory and updates the Feuerstaette row matched by Objekt
        /// and Bezeichnung; the command's result is not checked.
        /// </summary>
        private void StoreEigentuemerId(IDataTransaction trans, RecordKessel d, int? id)
        {
            d.Eigentuemerid = id;

            SqlCommand command = new SqlCommand("UPDATE Feuerstaette SET EigentuemerId=@Eigentuemerid WHERE Objekt=@Objekt AND Bezeichnung=@Bezeichnung");
            command.Parameters.Add(new SqlParameterData("@Eigentuemerid", System.Data.DbType.Int32, d.Eigentuemerid));
            command.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, d.Objekt));
            command.Parameters.Add(new SqlParameterData("@Bezeichnung", System.Data.DbType.String, d.Bezeichnung));

            trans.ExecuteCommand(command, false);
        }

        /// <summary>
        /// With a Partei present, the person becomes that party's Person, matched by Objekt and
        /// Parteiid. Without one, the person becomes the object's Bewohner and the object's Jahr is
        /// set to the current year. In both cases the in-memory record is updated as well, and
        /// command results are not checked.
        /// </summary>
        private void StoreVerfuegerId(IDataTransaction trans, RecordKessel d, int? id)
        {
            SqlCommand command;

            if (d.Partei != null)
            {
                d.Partei.Person = id;

                command = new SqlCommand("UPDATE Partei SET Person=@Personid WHERE Objekt=@Objekt AND Id=@Id");
                command.Parameters.Add(new SqlParameterData("@Personid", System.Data.DbType.Int32, id));
                command.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, d.Objekt));
                command.Parameters.Add(new SqlParameterData("@Id", System.Data.DbType.Int32, d.Parteiid));

                trans.ExecuteCommand(command, false);
            }
            else
            {
                d.Objektdaten.Bewohner = id;

                command = new SqlCommand("UPDATE Objekt SET Bewohner=@Personid, Jahr=@Jahr WHERE Nummer=@Objekt");
                command.Parameters.Add(new SqlParameterData("@Personid", System.Data.DbType.Int32, id));
                command.Parameters.Add(new SqlParameterData("@Objekt", System.Data.DbType.String, d.Objekt));
                command.Parameters.Add(new SqlParameterData("@Jahr", System.Data.DbType.Int32, 0, DateTime.Today.Year));

                trans.ExecuteCommand(command, false);
            }
        }

        /// <summary>
        /// Returns null when no data module named "Adressbuch" exists or it is not a
        /// DataModulAdressbuch; otherwise it returns whatever FindByName yields for the name.
        /// </summary>
        private int? FindAdressbuch(String adrBuchName)
        {
            DataModulAdressbuch modul = Controller.DataProvider.GetDataModul("Adressbuch") as DataModulAdressbuch;
            if (modul == null)
                return null;

            return modul.FindByName(adrBuchName);
        }
    }
}
